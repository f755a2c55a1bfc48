/*
 * Gives callers one client object for a VM that runs an interpreter, whether the VM lives in this
 * process or in a helper process reached over a WCF named pipe. Create can enter the shared
 * MutexStxVM, picks the variant from Settings.StartOutOfProcess, and calls Leave again if
 * construction throws. Each public VM method checks the variant's IsCommunicationOK, calls the
 * IJetStxVM held in StxVM, and turns an exception into a default return value. The VM reports back
 * through a callback object that forwards to the protected Raise methods, which fire the public
 * events until Dispose starts. Dispose clears subscribers, lets the variant release its resources,
 * raises a final not-alive event and leaves the mutex.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ServiceModel;
using Solnolia.Common;
using System.Threading;
using System.ServiceModel.Channels;
using System.Windows.Forms;

namespace Solnolia.StxVM
{
    /// <summary>
    /// Base for the two private variants below; only Create builds instances, so callers never pick
    /// the variant directly.
    /// </summary>
    public abstract class JetVMClient : IDisposable
    {
        /// <summary>
        /// File name of the helper executable that StartProcess looks for, first next to the
        /// running executable and then in the application directory.
        /// </summary>
        private const string StxVMProcessName = "StxVMProcess32.exe";

        /// <summary>
        /// Represents the method that will handle the <see cref="AliveStateEvent"/> event.
        /// </summary>
        public delegate void AliveStateEventHandler(object sender, AliveStateEventArgs e);

        /// <summary>
        /// Represents the method that will handle the <see cref="IOEvent"/> event.
        /// </summary>
        public delegate void IOEventHandler(object sender, IOStateEventArgs e);

        /// <summary>
        /// Represents the method that will handle the <see cref="LedStatusEvent"/> event.
        /// </summary>
        public delegate void LedStatusEventHandler(object sender, LedStatusEventArgs e);
        /// <summary>
        /// Represents the method that will handle the <see cref="LoggerEvent"/> event.
        /// </summary>
        public delegate void LoggerEventHandler(object sender, LoggerEventArgs e);

        /// <summary>
        /// Represents the method that will handle the <see cref="NotifyEvent"/> event.
        /// </summary>
        public delegate void NotifyEventHandler(object sender, NotifyEventArgs e);

        /// <summary>
        /// Kept only so InitSolnoliaVM can derive the remote and local port pair.
        /// </summary>
        private readonly int _port;
        /// <summary>
        /// Set once at the start of Dispose and never reset; it makes a second Dispose return at
        /// once and makes the Raise methods drop incoming callbacks during teardown.
        /// </summary>
        private bool _isDisposing;
        /// <summary>
        /// Holds the VM proxy or object; the out-of-process variant reads it directly in
        /// IsCommunicationOK and clears it through StxVM in DoDispose.
        /// </summary>
        private IJetStxVM _stxVm;
        
        /// <summary>
        /// Gates every VM call below: false makes the call return its default without touching
        /// StxVM.
        /// </summary>
        protected abstract bool IsCommunicationOK { get; }
        /// <summary>
        /// Called from Dispose after the event subscribers are cleared and before the final
        /// AliveStateEvent is raised.
        /// </summary>
        protected abstract void DoDispose();

        /// <summary>
        /// Exceptions from the variant constructors propagate to the caller; with mutex false no
        /// mutex call is made at all.
        /// </summary>
        public static JetVMClient Create(int port, bool isJetSTXEXTVM, bool mutex = true)
        {
            try
            {
                if (mutex)
                {
                    // Enter is called before the variant is built, so the helper process or
                    // in-process VM is only created after it returns.
                    MutexStxVM.Create();
                    MutexStxVM.Instance.Enter();
                }
                if (Settings.StartOutOfProcess)
                    return new JetVMClientOutOfProcess(port, isJetSTXEXTVM);
                else
                    return new JetVMClientInProcess(port, isJetSTXEXTVM);
            }
            catch (Exception)
            {
                // Pairs the Enter above with a Leave when construction fails, so a failed Create
                // does not keep the mutex entered.
                if (mutex)
                {
                    try
                    {
                        MutexStxVM.Instance.Leave();
                    }
                    catch (Exception ex)
                    {
                        // A failing Leave is only traced, so the original construction exception
                        // is still the one rethrown below.
                        Trace.TraceWarning(ex.ToString());
                    }
                }
                // A bare throw keeps the original stack trace of the construction failure.
                throw;
            }
        }

        /// <summary>
        /// If set the static mutext thread will be disposed with the instance dispose
        /// </summary>
        public bool DisposeMutexThread { get; set; }

        /// <summary>
        /// The port is kept for InitSolnoliaVM. Zero or a negative value there selects the default
        /// port pair.
        /// </summary>
        protected JetVMClient( int port )
        {
            // No VM call happens here; the subclasses set StxVM in their own constructors after
            // this runs.
            _port = port;
            _isDisposing = false;
        }

        /// <summary>
        /// Set by both subclasses in their constructors; the out-of-process variant also replaces
        /// it with a new channel after a fault and sets it to null in DoDispose.
        /// </summary>
        protected IJetStxVM StxVM
        {
            get
            {
                return _stxVm;
            }
            set
            {
                _stxVm = value;
            }
        }

        /// <remarks>
        /// Dispose-Implementierung gemaess IDisposable.
        /// <see cref="IDisposable"/>
        /// </remarks>
        public void Dispose()
        {
            // Makes Dispose a no-op on the second call, including the call that OnChannelFaulted
            // makes when the helper process has exited.
            if (_isDisposing)
                return;
            try
            {
                // Set before anything else so that callbacks arriving while the channel and
                // process are torn down are dropped by the Raise methods.
                _isDisposing = true;
                NotifyEvent = null;
                LoggerEvent = null;
                IOEvent = null;
                LedStatusEvent = null;
                // If DoDispose throws, the not-alive event below is skipped, but the finally block
                // still leaves the mutex.
                DoDispose();
                // Raised after DoDispose so subscribers see not-alive only once the variant has
                // released its resources; RaiseAliveStateChanged has no disposing check, so this
                // still reaches them.
                RaiseAliveStateChanged(new AliveStateEventArgs(false));
                AliveStateEvent = null;
            }
            finally
            {
                try
                {
                    // Runs whether or not the try block threw, so the mutex entered in Create is
                    // always given back once Dispose gets past the first check.
                    if (MutexStxVM.Instance != null)
                        MutexStxVM.Instance.Leave();
                    // Dispose on the mutex instance happens only when the caller opted in through
                    // DisposeMutexThread.
                    if (MutexStxVM.Instance != null && DisposeMutexThread)
                        MutexStxVM.Instance.Dispose(); //shut down worker thread.
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning(ex.ToString());
                }
            }
        }

        #region VM Backing Methods
        /// <summary>
        /// Returns false when communication is down or the call throws; the exception itself is
        /// swallowed.
        /// </summary>
        public bool InitSolnoliaVM(string strAppDir, string id)
        {
            bool rc = false;
            try
            {
                int remotePort = 50000;
                int localPort = 52000;
                // Example: _port 52500 gives remotePort 50500 and localPort 52500; _port 0 or
                // negative keeps 50000 and 52000, which are the same 2000 apart.
                if (_port > 0)
                {
                    remotePort = _port - 2000;
                    localPort = _port;
                }
                if (IsCommunicationOK)
                    rc = StxVM.InitSolnoliaVM(strAppDir, remotePort, localPort, id);
            }
            catch (Exception)
            {
            }
            return rc;
        }

        public bool DeinitSolnoliaVM()
        {
            // Starts as true so that a thrown exception leaves true as the result, while a closed
            // channel gives false through the short-circuit below.
            bool rc = true;
            try
            {
                rc = IsCommunicationOK && StxVM.DeinitSolnoliaVM();
            }
            catch (Exception)
            {
            }
            return rc;
        }

        /// <summary>
        /// Returns false when communication is down or the VM call throws.
        /// </summary>
        public bool StartInterpreter()
        {
            bool rc = false;
            try
            {
                if (IsCommunicationOK)
                    rc = StxVM.StartInterpreter();
            }
            catch (Exception)
            {
            }
            return rc;
        }

        public bool TerminateInterpreter()
        {
            // Same pattern as DeinitSolnoliaVM: false when communication is down, true kept if the
            // call throws.
            bool rc = true;
            try
            {
                rc = IsCommunicationOK && StxVM.TerminateInterpreter();
            }
            catch (Exception)
            {
            }
            return rc;
        }

        /// <summary>
        /// Returns false when communication is down, so callers cannot tell a stopped interpreter
        /// from an unreachable VM.
        /// </summary>
        public bool InterpreterIsRunning()
        {
            bool rc = false;
            try
            {
                if (IsCommunicationOK)
                    rc = StxVM.IsInterpreterRunning();
            }
            catch (Exception)
            {
            }
            return rc;
        }

        /// <summary>
        /// Nothing is reported back: when communication is down or the call throws, the input
        /// change is silently lost.
        /// </summary>
        public void SetInput(int nr, bool state)
        {
            try
            {
                if (IsCommunicationOK)
                    StxVM.SetInput(nr, state);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Fires once on an internal event.
        /// </summary>
        public event AliveStateEventHandler AliveStateEvent;

        /// <summary>
        /// Notify about communication state change
        /// </summary>
        public event NotifyEventHandler NotifyEvent;

        /// <summary>
        /// Represents the event that will be fired when an logger message is called
        /// </summary>
        public event LoggerEventHandler LoggerEvent;

        /// <summary>
        /// Ext Template, statefull IO
        /// Fires when the VM has manipulated the status of the external IO.
        /// </summary>
        public event IOEventHandler IOEvent;

        /// <summary>
        /// Fires when the VM has changed the led status of the controller.
        /// </summary>
        public event LedStatusEventHandler LedStatusEvent;

        /// <summary>
        /// Rises the <see cref="AliveStateEvent"/> event.
        /// </summary>
        /// <param name="e">An <see cref="AliveStateEventArgs"/> that contains the event data. </param>
        protected void RaiseAliveStateChanged( AliveStateEventArgs e )
        {
            // No disposing check here, unlike the other Raise methods, because Dispose itself
            // raises the not-alive event after setting the disposing flag.
            if (AliveStateEvent != null)
                AliveStateEvent.Invoke( this, e );
        }

        /// <summary>
        /// Rises the <see cref="NotifyEvent"/> event.
        /// </summary>
        /// <param name="e">An <see cref="NotifyEventArgs"/> that contains the event data. </param>
        protected void RaiseNotifyChanged(NotifyEventArgs e)
        {
            // Callbacks that arrive once Dispose has begun are dropped rather than forwarded to
            // subscribers.
            if (_isDisposing)
                return;
            if (NotifyEvent != null)
                NotifyEvent.Invoke(this, e);
        }

        /// <summary>
        /// Rises the <see cref="LoggerEvent"/> event.
        /// </summary>
        /// <param name="e">An <see cref="LoggerEventArgs"/> that contains the event data. </param>
        protected void RaiseLoggerChanged(LoggerEventArgs e)
        {
            if (_isDisposing)
                return;
            if (LoggerEvent != null)
                LoggerEvent.Invoke(this, e);
        }

        /// <summary>
        /// Rises the <see cref="LedStatusEvent"/> event.
        /// </summary>
        /// <param name="e">An <see cref="LedStatusEventArgs"/> that contains the event data. </param>
        protected void RaiseLedStatusChanged(LedStatusEventArgs e)
        {
            if (_isDisposing)
                return;
            if (LedStatusEvent != null)
                LedStatusEvent.Invoke(this, e);
        }

        /// <summary>
        /// Rises the <see cref="IOEvent"/> event.
        /// </summary>
        /// <param name="e">An <see cref="IOStateEventArgs"/> that contains the event data. </param>
        protected void RaiseIOStateChanged(IOStateEventArgs e)
        {
            if (_isDisposing)
                return;
            if (IOEvent != null)
                IOEvent.Invoke(this, e);
        }

        /// <summary>
        /// Only tests whether StxVM is set, not whether the channel is open; for the in-process
        /// variant it stays true after Dispose, since its DoDispose leaves StxVM in place.
        /// </summary>
        public bool IsAlive()
        {
            return StxVM != null;
        }

        /// <summary>
        /// StxProgramName
        /// </summary>
        public string GetStxProgramName()
        {
            // Empty string is the result when communication is down or the VM call throws.
            string rc = string.Empty;
            try
            {
                if (IsCommunicationOK)
                    rc = StxVM.GetStxProgramName();
            }
            catch (Exception)
            {
            }
            return rc;
        }

        /// <summary>
        /// STXProgram is running
        /// </summary>
        public bool IsProgramRunning()
        {
            // Returns false when communication is down or the VM call throws.
            bool rc = false;
            try
            {
                if (IsCommunicationOK)
                    rc = StxVM.IsProgramRunning();
            }
            catch (Exception)
            {
            }
            return rc;
        }

        /// <summary>
        /// Runs the VM in a separate helper process and talks to it through a duplex WCF channel
        /// over a named pipe; VM callbacks arrive on the callback handler and are forwarded to the
        /// base Raise methods.
        /// </summary>
        private class JetVMClientOutOfProcess : JetVMClient
        {
            private const string PipeName = "PipeJetStxVM";

            /// <summary>
            /// Shared by every channel factory this variant creates, including the ones rebuilt
            /// while retrying, so callbacks always reach this client.
            /// </summary>
            private readonly IJetStxVMCallback _callbackHandler;
            private DuplexChannelFactory<IJetStxVM> _pipeFactory;
            private Process _vmProcess;
            private readonly bool _isJetSTXEXTVM;

            /// <summary>
            /// The order matters: the callback handler must exist before the channel factory is
            /// built, and the helper must be started before CreateChannel, whose retry loop checks
            /// whether that process has exited.
            /// </summary>
            public JetVMClientOutOfProcess( int port, bool isJetSTXEXTVM ) : base( port )
            {
                _isJetSTXEXTVM = isJetSTXEXTVM;

                _callbackHandler = new JetStxVMCallback( this );
                _vmProcess = StartProcess();
                StxVM = CreateChannel();

                // Only the first channel gets the fault handler here; OnChannelFaulted hooks each
                // replacement channel itself.
                var communicationObject = StxVM as ICommunicationObject;
                if ( communicationObject != null )
                    communicationObject.Faulted += OnChannelFaulted;

            }

            private IJetStxVM CreateChannel()
            {
                // The same fixed pipe name is passed to the helper on its command line, so both
                // sides meet on this address.
                _pipeFactory = new DuplexChannelFactory<IJetStxVM>( _callbackHandler, new NetNamedPipeBinding(), new EndpointAddress( string.Format( "net.pipe://localhost/{0}", PipeName ) ) );
                _pipeFactory.Open();
                var channel = _pipeFactory.CreateChannel();

                var ctxChannel = channel as IContextChannel;
                if ( ctxChannel != null )
                {
                    // Each VM call may take up to 10 minutes before WCF gives up with a timeout.
                    ctxChannel.OperationTimeout = new TimeSpan( 0, 10, 0 );
                    if ( ctxChannel.State != CommunicationState.Opened )
                    {
                        bool isOpen = false;
                        // Retries every 100 ms for as long as the endpoint is not found and the
                        // helper is still running. If the helper runs but never listens, the
                        // constructor blocks. Any other exception ends the loop by propagating.
                        while ( !isOpen )
                        {
                            try
                            {
                                ctxChannel.Open();
                            }
                            catch ( EndpointNotFoundException )
                            {
                                _vmProcess.Refresh();
                                // A helper that has already exited will never open the pipe, so
                                // the endpoint error is rethrown instead of retrying.
                                if ( _vmProcess.HasExited )
                                    throw;
                                Thread.Sleep( 100 );
                                Trace.WriteLine( "*** Re-Creating WCF channel..." );
                                // The old factory is aborted and a fresh factory and channel are
                                // built for the next attempt, each with the same 10-minute
                                // timeout.
                                _pipeFactory.Abort();
                                _pipeFactory = new DuplexChannelFactory<IJetStxVM>( _callbackHandler, new NetNamedPipeBinding(), new EndpointAddress( string.Format( "net.pipe://localhost/{0}", PipeName ) ) );
                                _pipeFactory.Open();
                                channel = _pipeFactory.CreateChannel();
                                ctxChannel = channel as IContextChannel;
                                ctxChannel.OperationTimeout = new TimeSpan( 0, 10, 0 );
                                continue;
                            }
                            // Reached only when Open succeeded, because the catch block ends with
                            // continue.
                            isOpen = true;
                        }
                    }
                }

                return channel;
            }

            /// <summary>
            /// True only while the current proxy is in the Opened state; a faulted, closed or null
            /// proxy gives false, and any exception from reading the state also gives false.
            /// </summary>
            protected override bool IsCommunicationOK
            {
                get
                {
                    bool rc = false;
                    try
                    {
                        ICommunicationObject proxy = _stxVm as ICommunicationObject;
                        rc = (proxy != null) && ( proxy.State == CommunicationState.Opened );
                    }
                    catch (Exception)
                    {
                    }
                    return rc;
                }
            }

            private Process StartProcess()
            {
                // The directory of the running executable is checked first for the helper.
                string dir = Path.GetDirectoryName(Application.ExecutablePath);
                if (string.IsNullOrEmpty(dir))
                {
                    throw new ApplicationException("Failed to start process: executable path not available");
                }
                string exePath = Path.Combine(dir, JetVMClient.StxVMProcessName);
                if (!File.Exists(exePath))
                {
                    // Falls back to the application directory when the helper is not beside the
                    // running executable.
                    exePath = Path.Combine(ApplicationInfo.ApplicationDir.FullName, JetVMClient.StxVMProcessName);
                    Trace.TraceInformation("STX-VM: " + exePath);
                }
                if (!File.Exists(exePath))
                {
                    // A missing helper is only logged here; the start attempt below is where the
                    // failure surfaces.
                    Trace.TraceError("ERROR: File not found: " + exePath);
                }

                // Passes the pipe name, this process's id, the ShowWindow setting and the
                // extended-VM flag to the helper.
                CommandLineArguments args = new CommandLineArguments();
                args.Add("PipeName", PipeName);
                args.Add("ParentProcess", Process.GetCurrentProcess().Id);
                args.Add("ShowWindow", Settings.ShowWindow);
                args.Add("JetSTXEXTVM", _isJetSTXEXTVM);
                // Use ProcessStartInfo class
                ProcessStartInfo startInfo = new ProcessStartInfo(exePath, args.ToString())
                {
                    UseShellExecute = false,
                    CreateNoWindow = false,
                    WorkingDirectory = ApplicationInfo.ApplicationDir.FullName
                };

                string path = startInfo.EnvironmentVariables["Path"];
                // Puts the application directory first on the helper's Path, so files there are
                // found before other Path entries.
                path = ApplicationInfo.ApplicationDir.FullName + ";" + path;
                startInfo.EnvironmentVariables["Path"] = path;

                Process proc = new Process { StartInfo = startInfo };
                try
                {
                    if ( !proc.Start() )
                        throw new ApplicationException( "Failed to start process" );
                }
                catch (Exception ex)
                {
                    // The start failure is printed to the console and then rethrown, which makes
                    // the client constructor, and so Create, fail.
                    Console.WriteLine(ex);
                    throw;
                }

                return proc;
            }

            /// <summary>
            /// Runs when the current channel faults: the channel is unhooked and aborted, then the
            /// client either disposes itself or reconnects, depending on whether the helper is
            /// still running. Any exception during this is swallowed.
            /// </summary>
            private void OnChannelFaulted(object sender, EventArgs e)
            {
                try
                {
                    if (sender is ICommunicationObject)
                    {
                        var channel = (ICommunicationObject)sender;
                        // Unhooked before Abort so this handler is not entered again for the same
                        // channel.
                        channel.Faulted -= OnChannelFaulted;
                        channel.Abort();

                        _vmProcess.Refresh();
                        // Refresh is needed before HasExited so the process state is read again
                        // rather than taken from cached data.
                        if (_vmProcess.HasExited)
                        {
                            Dispose(); // assume process died, abandon control
                        }
                        else if (sender is IJetStxVM)
                        {
                            // Reuses the existing factory for a fresh channel and opens it, so
                            // IsCommunicationOK reports true again once it is open. It is opened
                            // before the handler is hooked, as a failed open faults it again.
                            StxVM = _pipeFactory.CreateChannel();
                            var communicationObject = StxVM as ICommunicationObject;
                            if (communicationObject != null)
                            {
                                communicationObject.Open();
                                communicationObject.Faulted += OnChannelFaulted;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            protected override void DoDispose()
            {
                // The lock on this instance is taken while the channel, factory and process are
                // released and nulled one after the other.
                lock (this)
                {
                    if (StxVM != null)
                    {
                        try
                        {
                            // The cast assumes StxVM is a WCF client channel; a failed cast or
                            // close lands in the empty catch, and StxVM is cleared in either case.
                            var stxVmChannel = (IClientChannel)StxVM;
                            stxVmChannel.Close();
                            stxVmChannel.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            StxVM = null;
                        }
                    }
                    if (_pipeFactory != null)
                    {
                        try
                        {
                            // A factory that cannot close gracefully is aborted instead, and the
                            // field is cleared either way.
                            _pipeFactory.Close();
                        }
                        catch (Exception)
                        {
                            _pipeFactory.Abort();
                        }
                        finally
                        {
                            _pipeFactory = null;
                        }
                    }
                    if (_vmProcess != null)
                    {
                        try
                        {
                            _vmProcess.Refresh();
                            if (!_vmProcess.HasExited)
                            {
                                _vmProcess.Kill();
                                // Polls every 200 ms for at most 50 rounds, so it waits about 10
                                // seconds for the helper to exit after Kill.
                                for (int i = 0; (i < 50) && (!_vmProcess.HasExited); ++i)
                                {
                                    Thread.Sleep(200);
                                    _vmProcess.Refresh();
                                }
                                _vmProcess.Refresh();
                                // A helper that is still running after the wait is only traced as
                                // an error; disposal continues.
                                if (!_vmProcess.HasExited)
                                {
                                    Trace.TraceError("STX-VM process did not terminate as expected");
                                }
                            }
                            _vmProcess.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // maybe the process was already terminated...
                            Trace.TraceWarning(ex.ToString());
                        }
                        finally
                        {
                            _vmProcess = null;
                        }
                    }
                }
            }

            // implements IJetStxVMCallback and forwards all events
            private class JetStxVMCallback : IJetStxVMCallback
            {
                /// <summary>
                /// The client that receives every forwarded callback; each forwarded call goes
                /// through a Raise method that drops it once Dispose has begun.
                /// </summary>
                private readonly JetVMClient _client;

                public JetStxVMCallback( JetVMClient client )
                {
                    _client = client;
                }

                public void OnNotification( NotifyEventArgs e )
                {
                    _client.RaiseNotifyChanged( e );
                }

                public void OnLoggerMessage( LoggerEventArgs e )
                {
                    _client.RaiseLoggerChanged( e );
                }

                public void LedStatusChanged( LedStatusEventArgs e )
                {
                    _client.RaiseLedStatusChanged( e );
                }

                public void IOStateChanged( IOStateEventArgs e )
                {
                    _client.RaiseIOStateChanged( e );
                }
            }
        }

        /// <summary>
        /// Hosts the VM object directly in this process: there is no channel, so communication
        /// always counts as working, and callbacks reach the base Raise methods through
        /// CallbackHandler.
        /// </summary>
        private class JetVMClientInProcess : JetVMClient
        {
            private readonly IJetStxVMCallback _callbackHandler;

            public JetVMClientInProcess( int port, bool ext) : base( port )
            {
                _callbackHandler = new CallbackHandler( this );
                // The ext flag chooses between the extended VM type and the plain one; both get
                // the same callback handler.
                if (ext)
                {
                    StxVM = new JetStxExtVM(_callbackHandler);
                }
                else
                {
                    StxVM = new JetStxVM(_callbackHandler);
                }
            }

            protected override bool IsCommunicationOK
            {
                // Always true, so every public VM call goes straight to the VM object and only its
                // exceptions produce default results.
                get { return true; }
            }

            /// <summary>
            /// Nothing to release here: StxVM stays set, and Dispose still clears events, raises
            /// the not-alive event and leaves the mutex.
            /// </summary>
            protected override void DoDispose()
            { }

            // implements IJetStxVMCallback and forwards all events
            private class CallbackHandler : IJetStxVMCallback
            {
                /// <summary>
                /// The client whose Raise methods receive the VM's callbacks, filtered by its
                /// disposing flag.
                /// </summary>
                private readonly JetVMClient _client;

                public CallbackHandler( JetVMClient client )
                {
                    _client = client;
                }

                public void OnNotification( NotifyEventArgs e )
                {
                    _client.RaiseNotifyChanged( e );
                }

                public void OnLoggerMessage( LoggerEventArgs e )
                {
                    _client.RaiseLoggerChanged( e );
                }

                public void LedStatusChanged( LedStatusEventArgs e )
                {
                    _client.RaiseLedStatusChanged( e );
                }

                public void IOStateChanged( IOStateEventArgs e )
                {
                    _client.RaiseIOStateChanged( e );
                }
            }
        }
    }
}
