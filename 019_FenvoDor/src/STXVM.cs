/*
 * Wraps one shared client of an external STX virtual machine. It tracks initialisation,
 * interpreter state, a 16-input and 16-output image, the error LED mode and a capped log, and it
 * forwards client notifications through the static StateChanged event, tagged with the current ID.
 * InitSolnoliaVM must run first: it creates the client, initialises the VM in a per-project folder
 * and can start the interpreter. CloseSolnoliaVM stops and deinitialises the VM, and Dispose drops
 * the client and resets every field. If the alive signal reports a lost connection, the client is
 * closed and dropped and a restart is flagged. Most state changes lock the instance; the log list
 * has its own lock.
 */
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.StxVM;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace FenvoDor
{
    public class STXVM : IDisposable
    {
        public delegate void StateChangeEventHandler(object sender, string ID, System.EventArgs e);
        /// <summary>
        /// Static, so subscribers need no instance; the ID argument is the project\config key from
        /// CreateID, or empty after Dispose.
        /// </summary>
        public static event StateChangeEventHandler StateChanged;
        /// <summary>
        /// Once 250 messages are stored, an ellipsis entry is added and later messages are dropped,
        /// so the log holds at most 251 entries.
        /// </summary>
        private const int LOG_LIMIT = 250;

        /// <summary>
        /// Created eagerly through the private constructor; every caller shares this one instance.
        /// </summary>
        private static readonly STXVM StxVM = new STXVM();

        public static STXVM Instance
        {
            get { return StxVM; }
        }

        /// <summary>
        /// Copied onto the client only in Dispose, just before the client is torn down.
        /// </summary>
        public bool DisposeMutexThread { get; set; }

        private readonly List<string> _loggerMsgs;
        private readonly List<bool> _inputs;
        private readonly List<bool> _outputs;
        private JetVMClient _vmClient;
        private bool _bIsJetVMInitialized;
        private int _nErrorLedStatus;
        private bool _bInterpreterRunning;
        private bool _bRestartRequired;
        private string _strID;

        /// <summary>
        /// For example, project A and configuration B give A\B.
        /// </summary>
        public static string CreateID(string projectName, string configName)
        {
            return $@"{projectName}\{configName}";
        }

        STXVM()
        {
            _strID = string.Empty;
            _bIsJetVMInitialized = false;
            _bRestartRequired = false;
            _loggerMsgs = new List<string>();
            // The capacity is only a hint; ResetIO fills both lists to 16 entries.
            _inputs = new List<bool>(16);
            _outputs = new List<bool>(16);
            ResetIO();
        }

        /// <summary>
        /// Does not deinitialise the VM. It drops the client, resets every field and raises
        /// StateChanged. The singleton can then be initialised again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (_vmClient != null)
                {
                    _vmClient.DisposeMutexThread = DisposeMutexThread;
                }
                DisposeClient();
                _strID = string.Empty;
                _bIsJetVMInitialized = false;
                _bInterpreterRunning = false;
                _nErrorLedStatus = 0;
                _bRestartRequired = false;
                _loggerMsgs.Clear();
                ResetIO();
                RaiseStateChanged(new NotifyEventArgs(0));
            }
        }

        /// <summary>
        /// Rebuilds both lists with 16 false entries; OnIOChanged indexes them by e.No, so event
        /// numbers must lie in 0..15.
        /// </summary>
        void ResetIO()
        {
            lock (this)
            {
                _inputs.Clear();
                _outputs.Clear();
                for (var i = 0; i < 16; i++)
                {
                    _inputs.Add(false);
                    _outputs.Add(false);
                }
            }
        }

        public string ID
        {
            get { return _strID; }
        }

        public IEnumerable<string> GetLogMessages()
        {
            // Returns a snapshot taken under the log lock, so callers can enumerate it while
            // handlers keep adding.
            lock (_loggerMsgs)
            {
                return _loggerMsgs.ToArray();
            }
        }

        public bool IsInitialized()
        {
            return _bIsJetVMInitialized;
        }

        /// <summary>
        /// Does nothing if a client already exists, so the port and flags of a later call are
        /// ignored until DisposeClient runs.
        /// </summary>
        void CreateClient(int port, bool IsJetSTXEXTVM, bool mutex=true)
        {
            if (_vmClient != null)
                return;

            _vmClient = JetVMClient.Create(port, IsJetSTXEXTVM, mutex);
            _vmClient.AliveStateEvent += OnAliveStateChanged;
            _vmClient.NotifyEvent += OnNotifyChanged;
            _vmClient.LoggerEvent += OnLoggerChanged;
            _vmClient.IOEvent += OnIOChanged;
            _vmClient.LedStatusEvent += OnLedStatusChanged;
        }

        /// <summary>
        /// Handlers are detached before disposal so the released client cannot call back into this
        /// instance.
        /// </summary>
        void DisposeClient()
        {
            if (_vmClient == null)
                return;

            _vmClient.AliveStateEvent -= OnAliveStateChanged;
            _vmClient.NotifyEvent -= OnNotifyChanged;
            _vmClient.LoggerEvent -= OnLoggerChanged;
            _vmClient.IOEvent -= OnIOChanged;
            _vmClient.LedStatusEvent -= OnLedStatusChanged;
            _vmClient.Dispose();
            _vmClient = null;
        }

        /// <summary>
        /// On any exception, including the ones thrown inside, the catch below runs Dispose so the
        /// singleton ends reset, then rethrows to the caller.
        /// </summary>
        public void InitSolnoliaVM(string strPrjPath, string strPrjName, string strConfig, JetConnectionParam.Ethernet ethConn, bool IsJetSTXEXTVM, bool startInterpreter, bool mutex = true)
        {
            try
            {
                lock (this)
                {
                    _strID = CreateID(strPrjName, strConfig);

                    System.Diagnostics.Trace.WriteLine(IsJetSTXEXTVM ? "STXEXT-VM for " + _strID : "STX-VM for " + _strID);

                    // VM files live in a subfolder of the project path, named after the VM kind.
                    var strFilePath = Path.Combine(strPrjPath, IsJetSTXEXTVM ? "STXEXT-VM" : "STX-VM");
                    if (!Directory.Exists(strFilePath))
                    {
                        if (!Directory.CreateDirectory(strFilePath).Exists)
                        {
                            throw new DirectoryNotFoundException(strFilePath);
                        }
                    }
                    // Checked after the folder is created, so the folder may already exist when
                    // this throws.
                    if (ethConn == null)
                    {
                        throw new System.ApplicationException("Missing connection parameters");
                    }
                    try
                    {
                        CreateClient(ethConn.Port, IsJetSTXEXTVM, mutex);
                    }
                    catch (StxVMException ex)
                    {
                        throw ToApplicationException(ex);
                    }
                    try
                    {
                        // An existing client is reused, so a repeated init call goes straight to
                        // the client's own initialisation.
                        if (_vmClient.InitSolnoliaVM(strFilePath, _strID))
                        {
                            _bIsJetVMInitialized = true;
                            _bRestartRequired = false;

                            // Starts the interpreter only when it is requested and not already
                            // running; both operands just read flags.
                            if (!InterpreterRunning() & startInterpreter)
                            {
                                StartInterpreter();
                            }
                        }
                        else
                        {
                            _bIsJetVMInitialized = false;
                            throw new System.ApplicationException(string.Format(Properties.Resources.STXVirtualMachineCannotBeInitialized, false));
                        }
                    }
                    catch (EndpointNotFoundException ex)
                    {
                        throw new System.ApplicationException("STX-VM (init) - endpoint not found: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Dispose();
                System.Diagnostics.Trace.TraceWarning(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Removes only the STX-VM folder, recursively, whether or not the VM is initialised.
        /// </summary>
        public void ResetFileSystem(string strPrjPath)
        {
            var strFilePath = Path.Combine(strPrjPath, "STX-VM");
            if (Directory.Exists(strFilePath))
            {
                Directory.Delete(strFilePath, true);
            }
        }

        /// <summary>
        /// Does nothing when the VM is not initialised. A failed stop is rethrown only when
        /// bInterpreterOnly is true; otherwise deinitialisation still runs. The state is reset if
        /// deinit succeeds or a restart was flagged; if not, only a trace line is written and the
        /// instance stays marked as initialised. The client is kept for later reuse.
        /// </summary>
        public void CloseSolnoliaVM(bool bInterpreterOnly)
        {
            lock (this)
            {
                if (!_bIsJetVMInitialized)
                {
                    return;
                }
                try
                {
                    StopInterpreter();
                }
                catch (Exception)
                {
                    if (bInterpreterOnly)
                    {
                        throw;
                    }
                }
                if (_vmClient.DeinitSolnoliaVM() || _bRestartRequired)
                {
                    ResetIO();
                    _bIsJetVMInitialized = false;
                    _loggerMsgs.Clear();
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(Properties.Resources.STXVirtualMachineCannotBeClosed);
                }
            }
        }

        /// <summary>
        /// Needs the client created by InitSolnoliaVM; the flag follows the client's reply, and a
        /// false reply throws.
        /// </summary>
        public void StartInterpreter()
        {
            _bInterpreterRunning = _vmClient.StartInterpreter();

            if (!_bInterpreterRunning)
            {
                throw new System.ApplicationException(Properties.Resources.STXInterpreterCannotBeStarted);
            }
        }

        /// <summary>
        /// Asks the client first, so an idle interpreter is not terminated; the flag turns false
        /// only when termination reports success.
        /// </summary>
        void StopInterpreter()
        {
            if (!_vmClient.InterpreterIsRunning())
            {
                return;
            }
            _bInterpreterRunning = !_vmClient.TerminateInterpreter();

            if (_bInterpreterRunning)
            {
                throw new System.ApplicationException(Properties.Resources.STXInterpreterCannotBeStopped);
            }
        }

        /// <summary>
        /// Ignored unless the VM is initialised and the interpreter is running; _inputs changes
        /// only through OnIOChanged.
        /// </summary>
        public void SetInput(int nr, bool state)
        {
            if (_bIsJetVMInitialized && _bInterpreterRunning)
            {
                _vmClient.SetInput(nr, state);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers see later updates and share the same
        /// object.
        /// </summary>
        public List<bool> GetInputs()
        {
            return _inputs;
        }

        public List<bool> GetOutputs()
        {
            return _outputs;
        }

        public int GetErrorLedStatus()
        {
            return _nErrorLedStatus;
        }

        public bool InterpreterRunning()
        {
            return _bInterpreterRunning;
        }

        /// <summary>
        /// Queries the client on each call; returns false when there is no client.
        /// </summary>
        public bool IsProgramRunning()
        {
            return (_vmClient != null) && _vmClient.IsProgramRunning();
        }

        public bool IsRestartRequired() 
        {
            return _bRestartRequired;
        }

        public string GetSTXProgramName()
        {
            if (_vmClient != null)
            {
                return _vmClient.GetStxProgramName();
            }
            return string.Empty;
        }

        void RaiseStateChanged(System.EventArgs e)
        {
            if (StateChanged != null)
            {
                StateChanged(this, _strID, e);
            }
        }

        private void OnAliveStateChanged(object sender, AliveStateEventArgs e)
        {
            // A lost connection marks a restart as required before closing, so CloseSolnoliaVM
            // resets the state even though deinit on a dead client may fail.
            if (!e.IsAlive && _vmClient != null)
            {
                _bRestartRequired = true;
                try
                {
                    CloseSolnoliaVM(false);
                }
                catch (Exception) { }
                finally
                {
                    // The finally block forces both flags false and drops the client whether or
                    // not closing succeeded; _bRestartRequired stays true for IsRestartRequired.
                    _bIsJetVMInitialized = false;
                    _bInterpreterRunning = false;
                    _vmClient.Dispose();
                    _vmClient = null;
                }
                // Alive events are forwarded only on a loss while a client exists.
                RaiseStateChanged(e);
            }
        }

        private void OnNotifyChanged(object sender, NotifyEventArgs e)
        {
            RaiseStateChanged(e);
        }

        private void OnLoggerChanged(object sender, LoggerEventArgs e)
        {
            lock (_loggerMsgs)
            {
                // With 249 stored, the 250th message is added, the count reaches 250 and "..."
                // makes it 251; the next message fails the count test and is dropped. Empty
                // messages are skipped but still raise StateChanged.
                if (!string.IsNullOrEmpty(e.Message) && _loggerMsgs.Count < LOG_LIMIT)
                {
                    _loggerMsgs.Add(e.Message);
                    if (_loggerMsgs.Count >= LOG_LIMIT)
                    {
                        _loggerMsgs.Add("...");
                    }
                }
            }
            RaiseStateChanged(e);
        }

        private void OnLedStatusChanged(object sender, LedStatusEventArgs e)
        {
            if (e.Led == 1) // Error-LED
            {
                _nErrorLedStatus = e.Mode;
            }
            RaiseStateChanged(e);
        }

        private void OnIOChanged(object sender, IOStateEventArgs e)
        {
            // If an event is flagged as both input and output, only the input image is updated.
            if (e.IsInput)
            {
                _inputs[e.No] = e.Value;
            }
            else  if (e.IsOutput)
            {
                _outputs[e.No] = e.Value;
            }
            RaiseStateChanged(e);
        }

        /// <summary>
        /// Known failure reasons map to resource messages, one of them formatted with the
        /// application name; any other reason keeps the exception's own message.
        /// </summary>
        private static ApplicationException ToApplicationException(StxVMException ex)
        {
            switch (ex.Reason)
            {
                case StxVMException.FailureReason.MoreThanOneInstance:
                    return new ApplicationException(string.Format(Properties.Resources.STXVM_MoreThanOneInstance, ApplicationInfo.ApplicationName));
                case StxVMException.FailureReason.UnauthorizedAccess:
                    return new ApplicationException(Properties.Resources.STXVM_UnauthorizedAccess);
                default:
                    return new ApplicationException(ex.Message);
            }
        }
    }
}
