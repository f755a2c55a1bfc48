/*
 * Keeps more than one instance from running by holding a named, system-wide mutex, with every
 * mutex operation done on one private background thread. Callers get the singleton from Create and
 * Instance, then call Enter and Leave. Each call locks the object, starts the worker if needed,
 * posts a command on one concurrent queue and polls a second queue every 100 ms for the worker's
 * answer. The worker owns the Mutex object and the flag saying whether it holds it, because a
 * mutex can only be released by the thread that acquired it. Dispose stops the worker.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

namespace Solnolia.StxVM
{
    #region Mutex Class

    internal class MutexStxVM : IDisposable
    {

        #region Member Data

        /// <summary>
        /// These are the commands that Enter and Leave post to the worker thread, which answers
        /// each one with a MutexResults value on the result queue.
        /// </summary>
        private enum MutexCommands
        {
            EnterMutex,
            LeaveMutex
        }

        /// <summary>
        /// Enter treats CanEnter and AbandonedMutex as success (AbandonedMutex through its default
        /// branch). Leave treats everything except UnauthorizedAccess and WaitHandleCannotBeOpened
        /// as success.
        /// </summary>
        private enum MutexResults
        {
            CanEnter,
            CannotEnter,
            MutexReleased,
            UnauthorizedAccess,
            AbandonedMutex,
            WaitHandleCannotBeOpened
        }

        //--------------------------------
        //   Cross class data - threadsafe
        //--------------------------------
        private readonly ThreadStart _mutexThreadStart;
        /// <summary>
        /// Commands flow from the caller to the worker. Enter and Leave hold lock(this) while they
        /// wait, so only one command is pending at a time and the next result always belongs to the
        /// current caller.
        /// </summary>
        private readonly ConcurrentQueue<MutexCommands> _mutexQueue;
        private readonly ConcurrentQueue<MutexResults> _mutexResultQueue;
        /// <summary>
        /// It is volatile so the worker loop sees the false written by Dispose on another thread.
        /// </summary>
        private volatile bool _bShouldBeRunning;

        //--------------------------
        //   Private Thread Data
        //--------------------------
        private readonly string _appName;
        /// <summary>
        /// This is true only while the worker thread owns the mutex, after a successful or
        /// abandoned wait. Leave releases only when it is set, because calling ReleaseMutex on a
        /// mutex the thread does not own throws ApplicationException.
        /// </summary>
        private bool _bCanReleaseMutex;
        private Mutex _stxvmMutex;
        /// <summary>
        /// The name has no Global\ or Local\ prefix, so it lives in the current session's namespace
        /// and the check covers processes in the same session.
        /// </summary>
        private const string StrMutexName = "SolnoliaAG_STXVM";

        //-------------------------
        //      Thread Oject
        //-------------------------
        private readonly Thread _mutexThread;

        /// <summary>
        /// This is null until Create is called.
        /// </summary>
        private static MutexStxVM _instance;

        public static MutexStxVM Instance
        {
            get { return _instance; }
        }

        #endregion Member Data

        #region Implement IDisposable

        /// <summary>
        ///     Dispose
        /// </summary>
        /// <remarks>Shutdown our running thread.</remarks>
        public void Dispose()
        {
            // If the worker was never started or has already ended, there is nothing to stop.
            if (_mutexThread.IsAlive == false)
            {
                return;
            }
            _bShouldBeRunning = false;
            // Dispose waits up to one second. The worker sleeps 500 ms per pass, so it normally
            // sees the cleared flag within that time.
            bool wentDownGracefully = _mutexThread.Join(1000);
            if (wentDownGracefully == false)
            {
                // If the worker has not finished in time, it is forced down.
                _mutexThread.Abort();
            }
        }

        #endregion Implement IDisposable

        #region Externally Usable Methods

        public static void Create()
        {
            // Only the first call builds the instance; later calls keep it. "JetSym" is used only
            // as the message box caption for construction errors.
            if (_instance == null)
            {
                _instance = new MutexStxVM("JetSym");
            }
        }

        /// <summary>
        ///     MutexEnter
        /// </summary>
        /// <remarks>
        ///     This is what you call when you want to enter a mutex.
        /// </remarks>
        public void Enter()
        {
            MutexResults nResults;
            // The lock serializes Enter and Leave, so each result taken from the queue matches the
            // command this call posted.
            lock (this)
            {
                if (_mutexThread.IsAlive == false)
                {
                    // The worker starts lazily on the first Enter or Leave.
                    _mutexThread.Start();
                }
                _mutexQueue.Enqueue(MutexCommands.EnterMutex);
                bool bWaiting = true;
                while (bWaiting)
                {
                    // The wait can take about a second. For example, a command posted just as the
                    // worker begins its 500 ms sleep waits up to 500 ms to be dequeued, then up to
                    // 500 ms more in WaitOne.
                    if (_mutexResultQueue.TryDequeue(out nResults))
                    {
                        switch (nResults)
                        {
                            case MutexResults.CanEnter:
                                bWaiting = false;
                                break;

                            // CannotEnter means another holder kept the mutex for the whole 500 ms
                            // wait.
                            case MutexResults.CannotEnter:

                                // throw exception - there there is already
                                // an instance running
                                throw new StxVMException(StxVMException.FailureReason.MoreThanOneInstance);

                            case MutexResults.UnauthorizedAccess:
                              
                                throw new StxVMException(StxVMException.FailureReason.UnauthorizedAccess);
                        
                            // AbandonedMutex ends up here: the worker now owns the mutex, so Enter
                            // returns normally.
                            default:
                                bWaiting = false;
                                break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
            }
        }

        /// <summary>
        ///     MutexLeave
        /// </summary>
        /// <remarks>
        ///     This is what you call when you want to leave the mutex.
        /// </remarks>
        public void Leave()
        {
            MutexResults nResults;
            lock (this)
            {
                // A Thread object cannot be restarted, so Start on a thread that has finished
                // throws. Leave then traces the error and returns without releasing anything.
                if (_mutexThread.IsAlive == false)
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
                bool bWaiting = true;
                while (bWaiting)
                {
                    if (_mutexResultQueue.TryDequeue(out nResults))
                    {
                        switch (nResults)
                        {
                            case MutexResults.UnauthorizedAccess:
                                throw new StxVMException(StxVMException.FailureReason.UnauthorizedAccess);

                            case MutexResults.WaitHandleCannotBeOpened:
                                throw new ApplicationException("Wait handle Cannot be opened.");
                            
                            // MutexReleased is the normal answer. The worker also sends it when
                            // this instance held nothing.
                            default:
                                bWaiting = false;
                                break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
            }
        }

        #endregion Externally Usable Methods

        #region Private Methods

        /// <summary>
        ///     MutexThread
        /// </summary>
        /// <remarks>This is our entry point for MutexThread.</remarks>
        private void RunMutexThread()
        {
            // The loop handles at most one command per pass and runs until Dispose clears the
            // flag.
            _bShouldBeRunning = true;
            while (_bShouldBeRunning)
            {
                MutexCommands nCommand;
                if (_mutexQueue.TryDequeue(out nCommand))
                {
                    switch (nCommand)
                    {
                        case MutexCommands.EnterMutex:
                         
                            try
                            {
                                // try to open the mutex.  That will tell us if
                                // there is already another instance of
                                // this application running.
                                _stxvmMutex = Mutex.OpenExisting(StrMutexName);
                            }
                            catch (WaitHandleCannotBeOpenedException)
                            {
                                // the mutex cannot be opened because it
                                // does not exist.  At this point, we create
                                // the mutex ourselves.
                                _stxvmMutex = new Mutex(false, StrMutexName);
                            }
                            catch (UnauthorizedAccessException)
                            {
                                _mutexResultQueue.Enqueue(MutexResults.UnauthorizedAccess);
                                // The worker reports the error, then returns, which ends the
                                // worker thread.
                                return;
                            }

                            try
                            {
                                // The wait lasts up to 500 ms. A true result means this worker
                                // thread now owns the mutex and must be the one to release it.
                                bool retval = _stxvmMutex.WaitOne(500);
                                _bCanReleaseMutex = retval;
                                _mutexResultQueue.Enqueue(retval ? MutexResults.CanEnter : MutexResults.CannotEnter);
                            }
                            catch (AbandonedMutexException)
                            {
                                // the previous owner exited without releasing it;
                                // this thread now owns the mutex
                                _bCanReleaseMutex = true;
                                _mutexResultQueue.Enqueue(MutexResults.AbandonedMutex);
                            }
                            
                            break;

                        case MutexCommands.LeaveMutex:
                         
                            try
                            {
                                // when we wanted to leave the mutex, we assume
                                // we have exclusive access to the mutex
                                _stxvmMutex = Mutex.OpenExisting(StrMutexName);
                            }
                            catch (WaitHandleCannotBeOpenedException)
                            {
                                _mutexResultQueue.Enqueue(MutexResults.WaitHandleCannotBeOpened);
                                // As in the Enter branch, the worker reports the error and
                                // returns, which ends the thread.
                                return;
                            }
                            catch (UnauthorizedAccessException)
                            {
                                _mutexResultQueue.Enqueue(MutexResults.UnauthorizedAccess);
                                return;
                            }
                            // This releases only what Enter acquired on this same thread.
                            // Otherwise Leave just reports MutexReleased.
                            if (_bCanReleaseMutex)
                            {
                                _stxvmMutex.ReleaseMutex();
                                _bCanReleaseMutex = false;
                            }
                            _mutexResultQueue.Enqueue(MutexResults.MutexReleased);
                            
                            break;
                    }
                }
                // The pause happens on every pass, whether or not a command was handled, and sets
                // how fast commands are picked up.
                Thread.Sleep(500);
            }
        }

        #endregion Private Methods

        #region Construction

        /// <summary>
        ///     MutexStxVM Constructor
        /// </summary>
        private MutexStxVM(string appName)
        {
            _appName = appName;

            _mutexQueue = new ConcurrentQueue<MutexCommands>();
            _mutexResultQueue = new ConcurrentQueue<MutexResults>();

            // try to launch our thread
            try
            {
                _mutexThreadStart = RunMutexThread;
                // The thread is a background thread so it does not keep the process alive on its
                // own, and it runs in a single-threaded apartment.
                _mutexThread = new Thread(_mutexThreadStart)
                {
                    IsBackground = true,
                    Name = "JetSymMutex"
                };
                _mutexThread.SetApartmentState(ApartmentState.STA);
            }
            catch (Exception ex)
            {
                // Construction errors are shown in a message box captioned with the app name and
                // also traced.
                MessageBox.Show(ex.Message, _appName);
                Trace.WriteLine(ex.ToString());
            }
        }

        #endregion Construction
    }

    #endregion Mutex Class
}
