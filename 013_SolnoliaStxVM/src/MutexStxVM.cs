/*
 * Makes sure only one process holds a named system mutex. Every open, wait and release runs on one
 * dedicated background STA thread, which keeps acquiring and ReleaseMutex on the same thread,
 * since mutex ownership is per thread. Enter and Leave each put a command on _mutexQueue. They
 * then poll _mutexResultQueue every 100 ms until the worker, which checks for commands every 500
 * ms, posts the matching result. Create must run before Instance is non-null, and the worker
 * starts lazily on the first Enter or Leave.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace Solnolia.StxVM
{
    class MutexStxVM : IDisposable
    {
        #region Fields

        static MutexStxVM _instance;

        const string StrMutexName = "SolnoliaAG_STXVM";
        readonly Thread _mutexThread;
        readonly ThreadStart _mutexThreadStart;
        readonly ConcurrentQueue<MutexCommands> _mutexQueue;
        readonly ConcurrentQueue<MutexResults> _mutexResultQueue;
        readonly string _appName;
        /// <summary>
        /// True only while the worker thread owns the mutex, after a successful or abandoned wait.
        /// It is read and written only on that thread.
        /// </summary>
        bool _bCanReleaseMutex;
        /// <summary>
        /// Volatile because Dispose clears it from another thread while the worker loop reads it.
        /// </summary>
        volatile bool _bShouldBeRunning;
        Mutex _stxvmMutex;

        enum MutexCommands { EnterMutex, LeaveMutex }
        enum MutexResults { CanEnter, CannotEnter, MutexReleased, UnauthorizedAccess, AbandonedMutex, WaitHandleCannotBeOpened }

        #endregion Fields

        #region Properties

        public static MutexStxVM Instance => _instance;

        #endregion Properties

        #region Public Functions

        /// <summary>
        /// Not synchronized. Later calls keep the first instance.
        /// </summary>
        public static void Create()
        {
            if (_instance == null)
                _instance = new MutexStxVM("JetSym");
        }

        MutexStxVM(string appName)
        {
            _appName = appName;

            _mutexQueue = new ConcurrentQueue<MutexCommands>();
            _mutexResultQueue = new ConcurrentQueue<MutexResults>();

            try
            {
                _mutexThreadStart = RunMutexThread;
                // A background thread, so it does not keep the process alive. The apartment state
                // must be set before Start.
                _mutexThread = new Thread(_mutexThreadStart) { IsBackground = true, Name = "JetSymMutex" };
                _mutexThread.SetApartmentState(ApartmentState.STA);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        public void Dispose()
        {
            if (!_mutexThread.IsAlive) return;

	        _bShouldBeRunning = false;

            // The worker checks the flag once per 500 ms sleep, so a one-second join normally sees
            // it exit; otherwise the thread is aborted.
            if (!_mutexThread.Join(1000))
                _mutexThread.Abort();
        }

        public void Enter()
        {
            // Locking serializes Enter and Leave, so each polled result belongs to the command
            // just queued.
            lock (this)
            {
                if (!_mutexThread.IsAlive)
                    _mutexThread.Start();

                _mutexQueue.Enqueue(MutexCommands.EnterMutex);

                // wait till we have the result
                var bDone = false;
                while (!bDone)
                {
	                if (_mutexResultQueue.TryDequeue(out var result))
	                {
		                switch (result)
		                {
							// CannotEnter means another owner held the mutex for the whole 500 ms
							// wait.
							case MutexResults.CannotEnter:
								throw new StxVMException(StxVMException.FailureReason.MoreThanOneInstance);
							case MutexResults.UnauthorizedAccess:
								throw new StxVMException(StxVMException.FailureReason.UnauthorizedAccess);
							case MutexResults.CanEnter:
							// An abandoned mutex still hands ownership to this thread, so it
							// counts as success.
							case MutexResults.AbandonedMutex:
							default:
								bDone = true;
								continue;
						}
					}

	                Thread.Sleep(100);
                }
            }
        }

        public void Leave()
        {
            lock (this)
            {
                if (!_mutexThread.IsAlive)
                {
                    try
                    {
                        _mutexThread.Start();
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                        return;
                    }
                }

                _mutexQueue.Enqueue(MutexCommands.LeaveMutex);

                var bDone = false;
                while (!bDone)
                {
	                if (_mutexResultQueue.TryDequeue(out var result))
	                {
		                switch (result)
		                {
							case MutexResults.UnauthorizedAccess:
								throw new StxVMException(StxVMException.FailureReason.UnauthorizedAccess);
							// No mutex with the name exists, so there was nothing to release.
							case MutexResults.WaitHandleCannotBeOpened:
								throw new ApplicationException("Wait handle Cannot be opened.");
							case MutexResults.MutexReleased:
							default:
								bDone = true;
								continue;
						}
	                }

	                Thread.Sleep(100);
                }
            }
        }

        #endregion

        void RunMutexThread()
        {
            _bShouldBeRunning = true;
            while (_bShouldBeRunning)
            {
	            if (_mutexQueue.TryDequeue(out var command))
	            {
		            switch (command)
		            {
						case MutexCommands.EnterMutex:
							try
							{
								// The mutex is opened by name if it exists. Otherwise it is
								// created without initial ownership, and ownership is then taken
								// by WaitOne.
								_stxvmMutex = Mutex.OpenExisting(StrMutexName);
							}
							catch (WaitHandleCannotBeOpenedException)
							{
								_stxvmMutex = new Mutex(false, StrMutexName);
							}
							catch (UnauthorizedAccessException)
							{
								_mutexResultQueue.Enqueue(MutexResults.UnauthorizedAccess);
								// Returning here ends the worker loop, so no later commands are
								// processed.
								return;
							}

							bool bEnteredWithoutTimeout;
							try
							{
								// Example: if another process holds the mutex, WaitOne returns
								// false after 500 ms. CannotEnter is posted, and Enter throws
								// MoreThanOneInstance.
								bEnteredWithoutTimeout = _stxvmMutex.WaitOne(500);
							}
							catch (AbandonedMutexException)
							{
								_bCanReleaseMutex = true;
								_mutexResultQueue.Enqueue(MutexResults.AbandonedMutex);
								break;
							}

							_bCanReleaseMutex = bEnteredWithoutTimeout;

							_mutexResultQueue.Enqueue(bEnteredWithoutTimeout
								? MutexResults.CanEnter
								: MutexResults.CannotEnter);

							break;
						case MutexCommands.LeaveMutex:
							try
							{
								_stxvmMutex = Mutex.OpenExisting(StrMutexName);
							}
							catch (WaitHandleCannotBeOpenedException)
							{
								_mutexResultQueue.Enqueue(MutexResults.WaitHandleCannotBeOpened);
								break;
							}
							catch (UnauthorizedAccessException)
							{
								_mutexResultQueue.Enqueue(MutexResults.UnauthorizedAccess);
								break;
							}

							// ReleaseMutex runs only when this thread owns the mutex.
							// MutexReleased is posted either way.
							if (_bCanReleaseMutex)
							{
								_stxvmMutex.ReleaseMutex();
								_bCanReleaseMutex = false;
							}

							_mutexResultQueue.Enqueue(MutexResults.MutexReleased);
							break;
					}
	            }

                //
                // Sleep some time until things happen.
                //
                Thread.Sleep(500);
            }
        }
    }
}
