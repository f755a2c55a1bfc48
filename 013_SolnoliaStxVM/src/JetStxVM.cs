/*
 * Wraps a native STX virtual machine DLL behind the IJetStxVM service interface. InitSolnoliaVM
 * registers native callbacks and starts the VM, StartInterpreter and TerminateInterpreter switch
 * the interpreter and its callbacks on and off, and DeinitSolnoliaVM shuts everything down. The
 * nested EventHandler turns native callbacks into calls on an IJetStxVMCallback client. It also
 * answers the VM's I/O reads and writes from two 16-entry bool arrays that it shares with the
 * outer class, and SetInput writes those arrays too. A background poller caches the program name
 * and run state every 750 ms and offers the client a notification each cycle. EventHandler.Enabled
 * ties these parts together: turning it on registers the callbacks, and turning it off unregisters
 * them and ends the poller.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;

namespace Solnolia.StxVM
{
    /// <summary>
    /// The poller thread and the native callbacks write fields that service calls read, so instance
    /// state is shared across threads.
    /// </summary>
    internal class JetStxVM : IJetStxVM
    {
        #region Constructor/Destuctor

        /// <summary>
        /// Leaves the callback null, so InitSolnoliaVM later takes it from the current WCF
        /// operation context.
        /// </summary>
        public JetStxVM() :
            this(null)
        {
        }

        /// <summary>
        /// The field initializers for the two I/O arrays run before this body, so both arrays
        /// already exist when they are handed to EventHandler.
        /// </summary>
        public JetStxVM(IJetStxVMCallback callback)
        {
            _isIntialized = false;

            // Starting from an empty string rather than null lets UpdateProgramState call Equals
            // on the old name without a null check.
            _programName = String.Empty;
            _isProgramRunning = false;

            // Passing the fields by ref only hands over the array references, so EventHandler and
            // this class read and write the very same two arrays.
            _eventHandler = new EventHandler(ref _inputs, ref _outputs);
            // May be null here; InitSolnoliaVM fills it in if it is still null then.
            _eventHandler.Callback = callback;
        }

        #endregion

        #region IJetStxVM Members

        /// <summary>
        /// Returns true only when the native init returns 0; a repeat call after a success returns
        /// false without touching the VM.
        /// </summary>
        public bool InitSolnoliaVM(string strAppDir, Int32 nPcomPortDefault, Int32 nDebugPortDefault, string id)
        {
            // Check if the VM engine is already initialized
            if (_isIntialized)
            {
                // False here means "already initialized", which callers cannot tell apart from a
                // failed init.
                return false;
            }

            // Display client info
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "STX-VM used by " + id);

            // Set before the VM is ready, so a poll that runs at any point after this queries the
            // native program info instead of reporting "<unknown>".
            _bController = true;

            // Set the controller ID
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Setting Controller ID");
            // The controller ID is passed to the DLL before InitSolnoliaVM, and its return value
            // is not checked.
            DllJetStxVM.SetControllerID((uint)Common.Hardware.ControllerID.JetSTX_VM);

            // Get the client call back
            if (_eventHandler.Callback == null)
            {
                // OperationContext.Current exists only while a WCF operation is executing, so this
                // path needs InitSolnoliaVM to be called as a service operation on a duplex
                // channel.
                var callback = OperationContext.Current.GetCallbackChannel<IJetStxVMCallback>();
                _eventHandler.Callback = callback;
            }

            // Enable all events
            string deviceName = "STX-VM";
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Enable events");
            // Enabling first registers the native callbacks and makes CanNotify true, which the
            // LogMessage call on the next line needs in order to reach the client.
            _eventHandler.Enabled = true;
            // Goes through the same path as native logger messages, with code 0.
            _eventHandler.LogMessage($"Initializing {deviceName}...{Environment.NewLine}");

            // Set the STX-VM initialization parameters
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Initialize STX-VM");
            // Fields are marshalled in declaration order. The struct layout and the LPStr string
            // fields must match what the native InitSolnoliaVM expects.
            DllJetStxVM.STJetvmdllPara stInitPara = new DllJetStxVM.STJetvmdllPara
            {
                nVersion = 2,
                szRootDir = strAppDir,
                szHomeDir = strAppDir,
                nPcomPort = nPcomPortDefault,
                nDebugPort = nDebugPortDefault,
                dwFlags = 1u,
                ulPrioInterpreter = 0u,
                ulPrioTimeBase = 0u,
                ulPrioSysIdle = 0u
            };

            // 0 means success; any other value is kept as the error code traced below.
            Int32 iRetCode = DllJetStxVM.InitSolnoliaVM(ref stInitPara);
            if (iRetCode != 0)
            {
                // Without a working VM, callbacks are switched off again and no poller is started.
                _eventHandler.Enabled = false;
            }

            // The poller starts only after a successful init, and it keeps running only while
            // Enabled stays true.
            if (iRetCode == 0)
            {
                StartUpdateThread();
            }

            // Check if the VM is initialized
            _isIntialized = (iRetCode == 0);
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && !_isIntialized,
                              "*** ERROR (Initializing STX-VM): " + iRetCode);

            // True only for return code 0.
            return _isIntialized;
        }

        /// <summary>
        /// Returns whether the native deinit returned 0; _isIntialized is cleared either way, so
        /// InitSolnoliaVM can be called again even after a failed deinit.
        /// </summary>
        public bool DeinitSolnoliaVM()
        {
            // Disable all events
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Deinitialize STX-VM");
            // Unregisters the callbacks and makes the poller leave its loop at its next check.
            _eventHandler.Enabled = false;

            // If the poller is still mid-cycle, clearing this makes its last pass report
            // "<unknown>" and not running instead of calling into the DLL.
            _bController = false;

            // No more callbacks
            TerminateInterpreter();

            // Deinitialize the client
            Int32 iRetCode = DllJetStxVM.DeinitSolnoliaVM();
            // Cleared regardless of iRetCode.
            _isIntialized = false;
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && iRetCode != 0,
                "*** ERROR (Deinitializing STX-VM): " + iRetCode);

            // False when the native deinit returned any nonzero code.
            return iRetCode == 0;
        }

        /// <summary>
        /// On success, callbacks are registered and a new poller is started; on failure, nothing on
        /// the managed side changes.
        /// </summary>
        public bool StartInterpreter()
        {
            // Start the interpreter and enable callback function.
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Start Interpreter");
            // 0 means the interpreter started.
            var retCode = DllJetStxVM.StartInterpreter();
            if (retCode == 0)
            {
                // Callbacks are registered only after a successful start. On failure, the event
                // state is left as it was. Terminate ended the poller, so it is started again.
                ChangeCallback(true);
                // If a poller is still running, it sees that _updateThread now names a newer
                // thread and exits, so only one poller keeps going.
                StartUpdateThread();
            }
            else
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError, "*** ERROR (Start Interpreter): " + retCode);
            }

            // True only when the native start returned 0.
            return retCode == 0;
        }

        /// <summary>
        /// If the interpreter is not running, this returns true and leaves callbacks and the poller
        /// untouched.
        /// </summary>
        public bool TerminateInterpreter()
        {
            if (!IsInterpreterRunning())
            {
                return true;
            }

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Terminate Interpreter");
            // Unregisters callbacks before the native terminate, and setting Enabled to false also
            // ends the poller.
            ChangeCallback(false);
            // 0 means the interpreter was terminated.
            Int32 iRetCode = DllJetStxVM.TerminateInterpreter();
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && iRetCode != 0,
                "*** ERROR (Terminate Interpreter): " + iRetCode);

            // True only when the native terminate returned 0.
            return iRetCode == 0;
        }

        /// <summary>
        /// The native call returns nonzero while the interpreter runs, so any nonzero value counts
        /// as running.
        /// </summary>
        public bool IsInterpreterRunning()
        {
            Int32 iRetCode = DllJetStxVM.InterpreterIsRunning();
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && iRetCode != 0, "*** ERROR (Interpreter Running): " + iRetCode);

            return iRetCode != 0;
        }

        /// <summary>
        /// nr is a zero-based index into the 16 inputs, for example nr 3 sets the value the VM
        /// reads at address 104 in OnInputProc.
        /// </summary>
        public void SetInput(int nr, bool state)
        {
            // Out-of-range indices such as -1 or 16 are ignored without any error.
            if (0 > nr || nr >= _inputs.Length)
            {
                return;
            }

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, $"Input {nr} set to {state}");
            // Locks the same array object that OnInputProc and OnOutputProc lock, because the
            // arrays are shared.
            lock (_inputs)
            {
                _inputs[nr] = state;
            }
        }

        /// <summary>
        /// Returns the name cached by the poller, which may be up to one poll interval old, and an
        /// empty string before the first poll.
        /// </summary>
        public string GetStxProgramName()
        {
            return _programName;
        }

        /// <summary>
        /// Cached by the poller like the program name, and false before the first poll.
        /// </summary>
        public bool IsProgramRunning()
        {
            return _isProgramRunning;
        }

        /// <summary>
        /// Performs no checks, so a true result only shows that the service answered the call.
        /// </summary>
        public bool IsAlive() 
        { 
            return true; 
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each call creates a new thread and stores it in _updateThread before starting it, so the
        /// loop's identity check already sees its own thread on the first pass.
        /// </summary>
        private void StartUpdateThread()
        {
            // The poller keeps running only while events are enabled. Setting Enabled to false,
            // through TerminateInterpreter or DeinitSolnoliaVM, ends the loop within about 750 ms.
            // A poller replaced by a newer one ends at its next check.
            _updateThread = new Thread(() =>
            {
                // A poller ends when events are disabled or when a later call has replaced
                // _updateThread with a newer thread.
                while (_eventHandler.Enabled && _updateThread == Thread.CurrentThread)
                {
                    UpdateProgramState();
                    Thread.Sleep(750);
                }
                // Clears the field only if it still names this thread, so a finishing old poller
                // never erases the reference to its replacement.
                Interlocked.CompareExchange(ref _updateThread, null, Thread.CurrentThread);
            });
            _updateThread.Start();
        }

        /// <summary>
        /// Sets Enabled, which registers or unregisters the native callbacks and also starts or
        /// stops the poller.
        /// </summary>
        private void ChangeCallback(bool bEnable)
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback " + (bEnable ? "ON" : "OFF"));
            _eventHandler.Enabled = bEnable;
        }

        /// <summary>
        /// Runs on the poller thread; it refreshes the cached name and state, traces any change,
        /// and always sends a notification.
        /// </summary>
        private void UpdateProgramState()
        {
            // The previous values are kept so that a change can be detected after the refresh.
            var currentName = _programName;
            var currentIsRunning = _isProgramRunning;

            if (!_bController)
            {
                // Used once this instance no longer controls the VM, so the cached state shows
                // nothing running.
                _programName = "<unknown>";
                _isProgramRunning = false;
            }
            else
            {
                try
                {
                    // Both the buffer capacity and the length passed to the DLL are 255.
                    StringBuilder sb = new StringBuilder(255);
                    UInt32 uiState = 0;
                    DllJetStxVM.GetProgramInfo(sb, 255, ref uiState);
                    _programName = sb.ToString();
                    // Only bit 0 of the state counts, for example uiState 3 gives running and
                    // uiState 2 gives not running.
                    _isProgramRunning = (uiState & 0x1u) != 0;
                }
                catch (Exception)
                {
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError, "*** ERROR (Program Name Update)");
                }
            }

            // Traces only when the name or the running flag has changed since the previous poll.
            if (currentIsRunning != _isProgramRunning || !currentName.Equals(_programName))
            {
                var msg = $"STX Program Name: {_programName} - Status: {(_isProgramRunning ? string.Empty : "not ")}running";
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, msg);
            }

            // Sent on every poll, changed or not, so while CanNotify holds the client receives a
            // notification about every 750 ms.
            _eventHandler.SendNotification();
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Holds the native entry points, the callback delegate types and the init parameter
        /// struct, all using the cdecl calling convention.
        /// </summary>
        private class DllJetStxVM
        {
            #region Import DLL

            private const string SZ_DLL_IMPORT_NAME = "JetStxVM.dll";

            #region External Functions

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "InitSolnoliaVM", CallingConvention = CallingConvention.Cdecl)]
            public static extern int InitSolnoliaVM(ref STJetvmdllPara pstInitParameters);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "DeinitSolnoliaVM", CallingConvention = CallingConvention.Cdecl)]
            public static extern int DeinitSolnoliaVM();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "StartInterpreter", CallingConvention = CallingConvention.Cdecl)]
            public static extern int StartInterpreter();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "TerminateInterpreter", CallingConvention = CallingConvention.Cdecl)]
            public static extern int TerminateInterpreter();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "InterpreterIsRunning", CallingConvention = CallingConvention.Cdecl)]
            public static extern int InterpreterIsRunning();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetControllerID", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 SetControllerID(UInt32 dwControllerID);

            /// <summary>
            /// The name is returned as ANSI text into a caller-sized StringBuilder buffer.
            /// </summary>
            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "GetProgramInfo", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetProgramInfo(StringBuilder lpszPrgName, int nLength, ref UInt32 pState);

            /// <summary>
            /// The five SetCallback imports all bind the same native entry point; they differ only
            /// in the delegate type, which fixes the signature the native side calls back with. The
            /// reason code picks the event.
            /// </summary>
            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnNotify(uint ulReason, JetVMCallbackProcOnNotify pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnLogger(uint ulReason, JetVMCallbackProcOnLogger pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnInput(uint ulReason, JetVMCallbackProcOnInput pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnOutput(uint ulReason, JetVMCallbackProcOnOutput pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnLedStatusUpdate(uint ulReason, JetVMCallbackProcOnLedStatusUpdate pfCall);

            #endregion

            #region Delegates

            /// <summary>
            /// Input and output callbacks share this shape; pValue is passed by reference so the
            /// handler can fill or read the I/O value.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnInput(Int32 nType, Int32 nAddr, Int32 nMask, ref Int32 pValue);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnLedStatusUpdate(byte byLed, byte byMode, string strMsg);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnLogger(Int32 nCode, string lpszMsg);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnNotify(Int32 nCode);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnOutput(Int32 nType, Int32 nAddr, Int32 nMask, ref Int32 pValue);

            #endregion

            #region Data

            /// <summary>
            /// Managed Interpreter Parameters to be used by external method InitSolnoliaVM
            /// </summary>
            public struct STJetvmdllPara
            {
                /// <summary>
                /// Indicates the version of the Solnolia Virtual Machine to load
                /// </summary>
                public Int32 nVersion;

                /// <summary>
                /// Marshalled as a pointer to a null-terminated ANSI string.
                /// </summary>
                [MarshalAs(UnmanagedType.LPStr)]
                public String szRootDir;

                [MarshalAs(UnmanagedType.LPStr)]
                public String szHomeDir;

                public Int32 nPcomPort;

                public Int32 nDebugPort;

                /// <remarks>
                /// Used for various debugging flags
                /// </remarks>
                public UInt32 dwFlags;

                /// <remarks>
                /// Thread priority of the interpreter thread
                /// </remarks>
                public UInt32 ulPrioInterpreter;

                /// <remarks>
                /// Thread priority of the time scheduler thread
                /// </remarks>
                public UInt32 ulPrioTimeBase;

                /// <remarks>
                /// Thread priority of the system tasks thread
                /// </remarks>
                public UInt32 ulPrioSysIdle;
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// Bridges native callbacks to the client callback; it holds the delegates and the shared
        /// I/O arrays, and it gates every forward to the client on CanNotify.
        /// </summary>
        private class EventHandler
        {
            /// <summary>
            /// The arrays are stored as references, not copied, so the outer class and this handler
            /// work on the same arrays.
            /// </summary>
            public EventHandler(ref bool[] inputs, ref bool[] outputs)
            {
                this._inputs = inputs;
                this._outputs = outputs;

                _enabled = false;

                // The delegates are created once and kept in fields, so the same instances stay
                // referenced for as long as the native side holds pointers to them.
                _onNotify = OnNotifyProc;
                _onLogger = OnLoggerProc;
                _onInput = OnInputProc;
                _onOutput = OnOutputProc;
                _onLedStatusUpdate = OnLedStatusUpdate;
            }

            #region Data Properties

            /// <summary>
            /// The getter takes no lock; the setter takes one so that a switch on and a switch off
            /// cannot interleave their SetCallback calls.
            /// </summary>
            public bool Enabled
            {
                get { return _enabled; }
                set
                {
                    lock (this)
                    {
                        // Setting the current value again does nothing, so callbacks are never
                        // registered twice and the poller's stop condition is unaffected.
                        if (_enabled == value)
                        {
                            return;
                        }

                        _enabled = value;
                        if (_enabled)
                        {
                            StartListening();
                        }
                        else
                        {
                            StopListening();
                        }
                    }
                }
            }

            /// <summary>
            /// Reason codes 0, 1, 2, 3 and 8 select the logger, notify, input, output and LED
            /// callbacks; StopListening has to use the same codes.
            /// </summary>
            private void StartListening()
            {
                DllJetStxVM.SetCallbackOnLogger(0, _onLogger);
                DllJetStxVM.SetCallbackOnNotify(1, _onNotify);
                DllJetStxVM.SetCallbackOnInput(2, _onInput);
                DllJetStxVM.SetCallbackOnOutput(3, _onOutput);
                DllJetStxVM.SetCallbackOnLedStatusUpdate(8, _onLedStatusUpdate);
            }

            /// <summary>
            /// Passing null for each reason code unregisters that callback.
            /// </summary>
            private void StopListening()
            {
                DllJetStxVM.SetCallbackOnLogger(0, null);
                DllJetStxVM.SetCallbackOnNotify(1, null);
                DllJetStxVM.SetCallbackOnInput(2, null);
                DllJetStxVM.SetCallbackOnOutput(3, null);
                DllJetStxVM.SetCallbackOnLedStatusUpdate(8, null);
            }

            public IJetStxVMCallback Callback
            {
                get { return _callbackHandler; }
                set { _callbackHandler = value; }
            }

            /// <summary>
            /// Client calls are made only while events are enabled and a callback is set.
            /// </summary>
            private bool CanNotify => Enabled && _callbackHandler != null;

            #endregion

            #region Event Handling

            /// <summary>
            /// Ultra dirty hack that captures all telnet messages and converts them to STX-VM call back LoggerMessage events
            /// </summary>
            /// <param name="data"></param>
            /// <remarks>
            /// This should be removed once debugging of a STX program is no longer needed in the field
            /// </remarks>
            private void TelnetSocketOnDataReceived(string data)
            {
                // "No app directory." is rather useless so do not generate an event
                if (data.Contains("No app directory."))
                {
                    return;
                }

                // Unlike OnLoggerProc, this path checks only for a handler and not for Enabled, so
                // it forwards even while events are disabled.
                const int kTelnetLoggerCode = -1111;

                LoggerEventArgs arg = new LoggerEventArgs(kTelnetLoggerCode, data);
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Telnet: " + arg);

                if (_callbackHandler != null)
                {
                    try
                    {
                        _callbackHandler.OnLoggerMessage(arg);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'OnLoggerMessage' failed: " + ex);
                    }
                }
            }

            public void SendNotification()
            {
                // The poller's notifications carry this fixed code, while the native side passes
                // its own code to OnNotifyProc.
                const int kSendNotifyCode = -3333;
                OnNotifyProc(kSendNotifyCode);
            }

            public void LogMessage(string msg)
            {
                // Code 0 with the given text; dropped unless CanNotify holds.
                OnLoggerProc(0, msg);
            }

            /// <summary>
            /// Always returns 0 to the native caller, whether or not the client was called or the
            /// call threw.
            /// </summary>
            private int OnNotifyProc(Int32 nCode)
            {
                if (CanNotify)
                {
                    NotifyEventArgs arg = new NotifyEventArgs(nCode);
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: Notify - " + arg);

                    try
                    {
                        _callbackHandler.OnNotification(arg);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'OnNotification' failed: " + ex);
                    }
                }

                return 0;
            }

            /// <summary>
            /// Exceptions from the client are traced and swallowed, so they never propagate back
            /// into the native caller.
            /// </summary>
            private int OnLoggerProc(Int32 nCode, string lpszMsg)
            {
                if (CanNotify)
                {
                    LoggerEventArgs arg = new LoggerEventArgs(nCode, lpszMsg);
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: LoggerMessage - " + arg);
                    
                    try
                    {
                        _callbackHandler.OnLoggerMessage(arg);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'OnLoggerMessage' failed: " + ex);
                    }
                }

                return 0;
            }

            /// <summary>
            /// Wraps the LED number, mode and message for the client; like the other handlers it
            /// returns 0.
            /// </summary>
            private int OnLedStatusUpdate(byte byLed, byte byMode, string strMsg)
            {
                if (CanNotify)
                {
                    LedStatusEventArgs arg = new LedStatusEventArgs(byLed, byMode, strMsg);
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: LedStatusUpdate - " + arg);

                    try
                    {
                        _callbackHandler.LedStatusChanged(arg);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'LedStatusChanged' failed: " + ex);
                    }
                }

                return 0;
            }

            /// <summary>
            /// Called when the VM writes an I/O value; it stores that value in the shared arrays
            /// and reports it to the client.
            /// </summary>
            private int OnOutputProc(Int32 nType, Int32 nAddr, Int32 nMask, ref Int32 pValue)
            {
                // convert STX-VM index into zero based index 
                const int kBaseAddr = 101;
                // For example address 101 maps to index 0 and address 116 maps to index 15;
                // address 117 and anything below 101 are ignored.
                Int32 addr = nAddr - kBaseAddr;

                // check for valid address (just 16 public outputs)
                if (0 <= addr && addr < _outputs.Length)
                {
                    THARDWARE hardwareType = (THARDWARE)nType;
                    // Any nonzero value means on.
                    bool state = pValue != 0;

                    // update input buffers if STX-VM macro modified an IO value
                    IOStateEventArgs arg = null;
                    // Only input and output types are stored; any other type leaves arg null, so
                    // no event is sent.
                    switch (hardwareType)
                    {
                        case THARDWARE.hwINPUT:
                            lock (_inputs) {_inputs[addr] = state;}
                            arg = new IOStateEventArgs(false, addr, state);
                            break;
                        case THARDWARE.hwOUTPUT:
                            lock (_outputs) { _outputs[addr] = state;}
                            arg = new IOStateEventArgs(true, addr, state);
                            break;
                    }
                    
                    if (CanNotify && arg != null)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: IOStateChanged - " + arg);
                        try
                        {
                            _callbackHandler.IOStateChanged(arg);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                                "Callback 'IOStateChanged' failed: " + ex);
                        }
                    }
                
                }

                // Returns the type code unchanged, whatever the address.
                return nType;
            }

            /// <summary>
            /// Called when the VM reads a value: inputs and outputs come from the shared arrays,
            /// and addresses 2911 to 2917 of type int or variant return the current local time.
            /// </summary>
            private int OnInputProc(Int32 nType, Int32 nAddr, Int32 nMask, ref Int32 pValue)
            {
                THARDWARE hardwareType = (THARDWARE)nType;

                // convert STX-VM address into zero based index 
                const int kBaseAddr = 101;
                // For example address 105 reads input index 4.
                int addr = nAddr - kBaseAddr;
                // Realtime addresses lie far outside the 101 to 116 I/O range, so they are flagged
                // here to skip the range check below.
                bool isRealtimeVar = (hardwareType == THARDWARE.hwINT || hardwareType == THARDWARE.hwVARIANT)
                                     && nAddr >= 2911 && nAddr <= 2917;
                // Out-of-range non-realtime reads leave pValue untouched and return the type
                // unchanged.
                if (!isRealtimeVar && (addr < 0 || addr >= _inputs.Length))
                {
                    return nType;
                }

                // depending on which type of hardware type it is, return a variable
                switch (hardwareType)
                {
                    case THARDWARE.hwINPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: input[" + addr + "] = " + (_inputs[addr] ? "ON" : "OFF"));
                        lock (_inputs) { pValue = _inputs[addr] ? 1 : 0; }
                        break;
                    case THARDWARE.hwOUTPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: output[" + addr + "] = " + (_outputs[addr] ? "ON" : "OFF"));
                        lock (_outputs) {pValue = _outputs[addr] ? 1 : 0; }
                        break;
                    case THARDWARE.hwINT:
                    // An int or variant read at an in-range I/O address such as 105 matches no
                    // inner case, so pValue stays as it was, while hwINT is still returned.
                    case THARDWARE.hwVARIANT:
                        // return the realtime in variables 2911 to 2917
                        DateTime dtn = DateTime.Now;
                        switch (nAddr)
                        {
                            case 2911:
                                pValue = dtn.Second;
                                break;
                            case 2912:
                                pValue = dtn.Minute;
                                break;
                            case 2913:
                                pValue = dtn.Hour;
                                break;
                            case 2914:
                                // .NET numbers the days Sunday 0 through Saturday 6.
                                pValue = (int)dtn.DayOfWeek;
                                break;
                            case 2915:
                                pValue = dtn.Day;
                                break;
                            case 2916:
                                pValue = dtn.Month;
                                break;
                            case 2917:
                                // The year is given as two digits, for example 2024 becomes 24 and
                                // 1999 becomes 99.
                                if(dtn.Year >= 2000)
                                {
                                    pValue = dtn.Year - 2000;
                                } else
                                {
                                    pValue = dtn.Year - 1900;
                                }
                                break;
                        }

                        // Realtime reads always report hwINT (4), even when a variant was
                        // requested.
                        return (int)THARDWARE.hwINT;
                }
                
                return nType;
            }
            #endregion

            #region Data Enumerations

            /// <summary>
            /// nType is cast straight to this enum, so declaration order sets the codes: hwFLAG 0,
            /// hwINPUT 1, hwOUTPUT 2, hwBIT 3, hwINT 4, hwFLOAT 5, hwSTRING 6, hwVARIANT 7.
            /// </summary>
            private enum THARDWARE { hwFLAG, hwINPUT, hwOUTPUT, hwBIT, hwINT, hwFLOAT, hwSTRING, hwVARIANT };

            #endregion

            #region Data Members
            
            // Delegates
            private readonly DllJetStxVM.JetVMCallbackProcOnNotify _onNotify;
            /// <summary>
            /// These fields hold the exact delegate instances passed to SetCallback in
            /// StartListening.
            /// </summary>
            private readonly DllJetStxVM.JetVMCallbackProcOnLogger _onLogger;
            private readonly DllJetStxVM.JetVMCallbackProcOnInput _onInput;
            private readonly DllJetStxVM.JetVMCallbackProcOnOutput _onOutput;
            private readonly DllJetStxVM.JetVMCallbackProcOnLedStatusUpdate _onLedStatusUpdate;

            // Reference to STX-VM inputs/outputs
            private readonly bool[] _inputs;
            /// <summary>
            /// The same array object as the outer class's _outputs.
            /// </summary>
            private readonly bool[] _outputs;

            // The C# interface to get called-backed on
            private IJetStxVMCallback _callbackHandler;

            // Is the program to fire events?
            private bool _enabled;

            #endregion
        }

        #region Data Members

        //
        // Program Parameters
        //
        private Thread _updateThread;

        /// <summary>
        /// True if this program is in charge of starting up/shutting down the VM
        /// </summary>
        private bool _bController;

        /// <summary>
        /// Has the VM engine been initialized?
        /// </summary>
        private bool _isIntialized;

        /// <summary>
        /// Sets the size of both the shared input array and the valid address range 101 to 116 used
        /// in the handlers.
        /// </summary>
        private const int INPUT_COUNT = 16;
        private readonly bool[] _inputs = new bool[INPUT_COUNT];
        
        /// <summary>
        /// Must stay equal to INPUT_COUNT, because OnOutputProc checks only _outputs.Length before
        /// writing into either array.
        /// </summary>
        private const int OUTPUT_COUNT = 16;
        private readonly bool[] _outputs = new bool[OUTPUT_COUNT];

        /// <summary>
        /// Object for raising call backs
        /// </summary>
        private readonly EventHandler _eventHandler;

        /// <summary>
        /// Written by the poller thread and read by service calls with no lock.
        /// </summary>
        private string _programName;
        private bool _isProgramRunning;

        #endregion

        #endregion
    }
}
