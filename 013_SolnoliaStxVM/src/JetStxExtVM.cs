/*
 * Exposes a native virtual-machine DLL as a WCF service. The outer class implements IJetStxVM by
 * calling the P/Invoke wrappers in DllJetStxExtVM. The nested EventHandler registers managed
 * callbacks with that DLL and forwards what the DLL reports to an IJetStxVMCallback client. Two
 * 16-entry bool arrays are shared by both classes: clients write inputs through SetInput, and the
 * DLL reads inputs and reports outputs through the input and output callbacks, with each store and
 * each value handed back taken under a lock on the array. InitSolnoliaVM must run first, and
 * TerminateInterpreter and DeinitSolnoliaVM switch events off, which also ends the background
 * polling.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;

using System.Threading;
using System.Text;

using System.Runtime.InteropServices;


namespace Solnolia.StxVM
{
    /// <summary>
    /// WCF returns the text of any exception thrown by these service methods to the client inside
    /// the fault, rather than a generic fault message.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    internal class JetStxExtVM : IJetStxVM
    {
        /// <summary>
        /// Static P/Invoke declarations for the native DLL. Every entry point uses the cdecl
        /// calling convention and returns an int status, which the outer class treats as success
        /// when it is 0, except InterpreterIsRunning.
        /// </summary>
        private class DllJetStxExtVM
        {
            /// <summary>
            /// The DLL is loaded by this name through the normal DLL search path, which the outer
            /// constructor widens with SetDllDirectory.
            /// </summary>
            private const string SZ_DLL_IMPORT_NAME = "JetVM.dll";


            #region JetVM.dll Wrapper

            /// <summary>
            /// Takes the parameter block by reference, so the native side gets a pointer to a
            /// marshaled copy of the struct.
            /// </summary>
            [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int InitSolnoliaVM(ref STJetvmdllPara pstInitParameters);

            /// <summary>
            /// Marshaled to native code in declaration order, because a C# struct defaults to
            /// sequential layout. Fields must therefore stay in this order and keep these types to
            /// match the native struct; reordering them shifts every following field.
            /// </summary>
            public struct STJetvmdllPara
            {
                public int nVersion;
                /// <summary>
                /// Passed to native code as a pointer to a null-terminated ANSI string.
                /// </summary>
                [MarshalAs(UnmanagedType.LPStr)]
                public string szRootDir;
                [MarshalAs(UnmanagedType.LPStr)]
                public string szHomeDir;
                public int nPcomPort;
                public int nDebugPort;
                public uint dwFlags;
                public uint ulPrioInterpreter;
                public uint ulPrioTimeBase;
                public uint ulPrioSysIdle;
            }

            [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
            public static extern int DeinitSolnoliaVM();

            [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
            public static extern int StartInterpreter();

            [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
            public static extern int TerminateInterpreter();

            [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
            public static extern int InterpreterIsRunning();

            /// <summary>
            /// Called by InitSolnoliaVM before the native init call, with the class constant
            /// JET_STX_EXT_VM_ID.
            /// </summary>
            [DllImport(SZ_DLL_IMPORT_NAME, CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetControllerID(uint dwControllerID);

            /// <summary>
            /// The caller supplies a StringBuilder with capacity nLength, and the native side
            /// writes the ANSI program name into it. pState receives a bit field, and
            /// UpdateProgramState reads bit 0 of it as the running flag.
            /// </summary>
            [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetProgramInfo(StringBuilder lpszPrgName, int nLength, ref uint pState);

            #endregion

            #region "Callback functions"

            /// <summary>
            /// Each delegate type describes a native function pointer the DLL calls back into; the
            /// int returned is passed back to the DLL.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnNotify(int nCode);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnLogger(int nCode, string lpszMsg);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnInput(int nType, int nAddr, int nMask, ref int pValue);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnOutput(int nType, int nAddr, int nMask, ref int pValue);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnLedStatusUpdate(byte byLed, byte byMode, string strMsg);

            /// <summary>
            /// All five SetCallback imports bind to the same native export and differ only in the
            /// delegate type marshaled. ulReason selects the callback slot, and StartListening
            /// pairs each reason number with one handler. Passing null instead of a delegate is
            /// what StopListening uses to unregister.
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

        }

        /// <summary>
        /// Owns the managed callbacks the DLL invokes and turns them into calls on the client
        /// callback. It also stores I/O states reported by the DLL into the arrays it shares with
        /// the outer class, and answers the DLL's reads from those arrays and from the system
        /// clock.
        /// </summary>
        private class EventHandler
        {
            #region "Prviate types"

            /// <summary>
            /// Cast directly from the native nType argument, so member order fixes the numbers:
            /// hwFLAG is 0, hwINPUT 1, hwOUTPUT 2, hwINT 4 and hwVARIANT 7. Inserting or reordering
            /// members changes which native types are recognised.
            /// </summary>
            private enum THARDWARE
            {
                hwFLAG,
                hwINPUT,
                hwOUTPUT,
                hwBIT,
                hwINT,
                hwFLOAT,
                hwSTRING,
                hwVARIANT,
            }

            #endregion


            /// <summary>
            /// Each delegate is created once and kept in a field for the lifetime of the handler.
            /// The same objects are then passed to the DLL on every StartListening, so the
            /// delegates stay reachable while native code holds function pointers to them.
            /// </summary>
            private readonly DllJetStxExtVM.JetVMCallbackProcOnNotify _onNotify = null;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnLogger _onLogger = null;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnInput _onInput = null;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnOutput _onOutput = null;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnLedStatusUpdate _onLedStatusUpdate = null;

            /// <summary>
            /// The same array instances as the outer class's _inputs and _outputs, not copies, so
            /// SetInput and the native callbacks see each other's writes. They are also used as
            /// lock objects.
            /// </summary>
            private readonly bool[] _inputs = null;
            private readonly bool[] _outputs = null;

            /// <summary>
            /// Set before events are enabled, either from the constructor argument or from the WCF
            /// callback channel in InitSolnoliaVM. While it is null, CanNotify is false and the DLL
            /// callbacks only update state.
            /// </summary>
            private IJetStxVMCallback _callbackHandler = null;

            private bool _enabled = false;



            /// <summary>
            /// The arrays are passed by ref, but only the references are kept. Callbacks stay
            /// unregistered until Enabled is first set to true.
            /// </summary>
            public EventHandler(ref bool[] inputs, ref bool[] outputs)
            {
                _inputs = inputs;
                _outputs = outputs;

                _enabled = false;

                _onNotify = OnNotifyProc;
                _onLogger = OnLoggerProc;
                _onInput = OnInputProc;
                _onOutput = OnOutputProc;
                _onLedStatusUpdate = OnLedStatusUpdate;
            }

            public bool Enabled
            {
                get { return _enabled; }
                // Registration happens only on a real change, so setting the same value twice does
                // not register or unregister again. The lock on this instance keeps two concurrent
                // toggles from interleaving their five SetCallback calls.
                set
                {
                    lock (this)
                    {
                        if (_enabled == value)
                            return;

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
            /// Registers all five handlers under reason codes 0, 1, 2, 3 and 8. The logger is
            /// registered first, and StopListening uses the same codes in the same order.
            /// </summary>
            private void StartListening()
            {
                DllJetStxExtVM.SetCallbackOnLogger(0, _onLogger);
                DllJetStxExtVM.SetCallbackOnNotify(1, _onNotify);
                DllJetStxExtVM.SetCallbackOnInput(2, _onInput);
                DllJetStxExtVM.SetCallbackOnOutput(3, _onOutput);
                DllJetStxExtVM.SetCallbackOnLedStatusUpdate(8, _onLedStatusUpdate);
            }

            private void StopListening()
            {
                DllJetStxExtVM.SetCallbackOnLogger(0, null);
                DllJetStxExtVM.SetCallbackOnNotify(1, null);
                DllJetStxExtVM.SetCallbackOnInput(2, null);
                DllJetStxExtVM.SetCallbackOnOutput(3, null);
                DllJetStxExtVM.SetCallbackOnLedStatusUpdate(8, null);
            }

            public IJetStxVMCallback Callback
            {
                get { return _callbackHandler; }
                set { _callbackHandler = value; }
            }

            /// <summary>
            /// Both conditions are needed: events must be enabled and a client callback must exist,
            /// otherwise every handler skips the forwarding step.
            /// </summary>
            private bool CanNotify => (Enabled) && (!(_callbackHandler == null));


            #region "Internal callback management"

            /// <summary>
            /// Drops any message containing the text "No app directory." and forwards the rest as
            /// logger messages with code -1111. Unlike the other handlers, it checks only for a
            /// client callback and not Enabled, and it logs client exceptions instead of letting
            /// them reach the caller.
            /// </summary>
            private void TelnetSocketOnDataReceived(string data)
            {
                if (data.Contains("No app directory."))
                    return;

                LoggerEventArgs kEventArgs = new LoggerEventArgs(-1111, data);

                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Telnet: " + kEventArgs.ToString());

                if (_callbackHandler != null)
                {
                    try
                    {
                        _callbackHandler.OnLoggerMessage(kEventArgs);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'OnLoggerMessage' failed: " + ex.ToString());
                    }
                }
            }

            #endregion


            #region "Send custom events"

            /// <summary>
            /// Runs the notify handler directly with code -3333. It is called after every polling
            /// cycle, so while events are on the client receives this notification about every 750
            /// ms.
            /// </summary>
            public void SendNotification()
            {
                OnNotifyProc(-3333);
            }

            /// <summary>
            /// Routes a managed message through the same path as native logger output with code 0,
            /// so it reaches the client only while CanNotify is true. This is why InitSolnoliaVM
            /// enables events before logging.
            /// </summary>
            public void LogMessage(string msg)
            {
                OnLoggerProc(0, msg);
            }

            #endregion



            #region "STXEXT-VM callback handler"

            /// <summary>
            /// Wraps the native code in NotifyEventArgs and hands it to the client. Any client
            /// exception is traced and swallowed so it never propagates back into the native
            /// caller, and 0 is always returned.
            /// </summary>
            private int OnNotifyProc(int nCode)
            {
                // Is information required?
                if (CanNotify)
                {
                    // Pass information to callback
                    NotifyEventArgs kEventArgs = new NotifyEventArgs(nCode);

                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                        "Event: Notify - " + kEventArgs.ToString());

                    try
                    {
                        _callbackHandler.OnNotification(kEventArgs);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'OnNotification' failed: " + ex.ToString());
                    }
                }

                return 0;
            }



            /// <summary>
            /// Handles native logger output the same way as the notify handler: it forwards only
            /// when CanNotify is true, swallows client exceptions and always returns 0.
            /// </summary>
            private int OnLoggerProc(int nCode, string lpszMsg)
            {
                if (CanNotify)
                {
                    LoggerEventArgs kEventArgs = new LoggerEventArgs(nCode, lpszMsg);

                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                        "Event: LoggerMessage - " + kEventArgs.ToString());

                    try
                    {
                        _callbackHandler.OnLoggerMessage(kEventArgs);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'OnLoggerMessage' failed: " + ex.ToString());
                    }
                }

                return 0;
            }



            /// <summary>
            /// Passes the LED number, mode and message to the client unchanged, with the same
            /// forwarding and exception rules as the other handlers.
            /// </summary>
            private int OnLedStatusUpdate(byte byLed, byte byMode, string strMsg)
            {
                if (CanNotify)
                {
                    LedStatusEventArgs kEventArgs = new LedStatusEventArgs(byLed, byMode, strMsg);

                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                        "Event: LedStatusUpdate - " + kEventArgs.ToString());

                    try
                    {
                        _callbackHandler.LedStatusChanged(kEventArgs);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'LedStatusChanged' failed: " + ex.ToString());
                    }
                }

                return 0;
            }



            /// <summary>
            /// The DLL reports an I/O state through this handler; any non-zero pValue counts as ON.
            /// For example, nAddr 117 gives index 16, so nothing is stored and no event is sent,
            /// but nType is still returned.
            /// </summary>
            private int OnOutputProc(int nType, int nAddr, int nMask, ref int pValue)
            {
                // DO Mapping: A101 -> 0, ... A116 -> 15
                int nOutputIndex = nAddr - 101;

                // Sanity check: valid input range [A101, ..., A116]
                if ((nOutputIndex >= 0) && (nOutputIndex < 16))
                {
                    // Only hwINPUT and hwOUTPUT are handled. Any other type leaves kEventArgs
                    // null, so neither the arrays nor the client are touched.
                    THARDWARE enHardwareType = (THARDWARE)nType;
                    bool bState = (0 != pValue);

                    IOStateEventArgs kEventArgs = null;


                    switch (enHardwareType)
                    {
                        // An input reported by the DLL overwrites the value last set by SetInput
                        // for that index.
                        case THARDWARE.hwINPUT:
                            lock (_inputs)
                            {
                                _inputs[nOutputIndex] = bState;
                            }
                            // The first argument tells the client which array changed: false for
                            // inputs, true for outputs.
                            kEventArgs = new IOStateEventArgs(false, nOutputIndex, bState);
                            break;

                        case THARDWARE.hwOUTPUT:
                            lock (_outputs)
                            {
                                _outputs[nOutputIndex] = bState;
                            }
                            kEventArgs = new IOStateEventArgs(true, nOutputIndex, bState);
                            break;
                    }

                    // Is information required?
                    if (CanNotify && (kEventArgs != null))
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                            "Event: IOStateChanged - " + kEventArgs.ToString());

                        try
                        {
                            _callbackHandler.IOStateChanged(kEventArgs);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                                "Callback 'IOStateChanged' failed: " + ex.ToString());
                        }
                    }
                }

                return nType;
            }



            /// <summary>
            /// The DLL reads a value through this handler: the answer is written into pValue, and
            /// the return value states its type. For example, an hwINPUT read of nAddr 105 gives
            /// index 4 and returns _inputs[4] as 1 or 0.
            /// </summary>
            private int OnInputProc(int nType, int nAddr, int nMask, ref int pValue)
            {
                // DO Mapping: E101 -> 0, ... E116 -> 15
                int nInputIndex = nAddr - 101;

                // Sanity check: valid input range [E101, ..., E116]; integer or variant reads go
                // on to the clock registers below.
                if (((nInputIndex < 0) || (nInputIndex > 15)) && (nType != (int)THARDWARE.hwINT) && (nType != (int)THARDWARE.hwVARIANT))
                    return nType;

                // Past the range check, hwINPUT and hwOUTPUT always have an index from 0 to 15.
                // hwINT and hwVARIANT may carry any address.
                THARDWARE enHardwareType = (THARDWARE)nType;

                switch (enHardwareType)
                {
                    case THARDWARE.hwINPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                            $"Event: input[{nInputIndex}] = {(_inputs[nInputIndex] ? "ON" : "OFF")}");

                        lock (_inputs)
                        {
                            // Converted to the integer 1 or 0 because pValue is an int shared with
                            // native code.
                            pValue = _inputs[nInputIndex] ? 1 : 0;
                        }
                        break;

                    case THARDWARE.hwOUTPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                            $"Event: output[{nInputIndex}] = {(_outputs[nInputIndex] ? "ON" : "OFF")}");

                        lock (_outputs)
                        {
                            pValue = _outputs[nInputIndex] ? 1 : 0;
                        }
                        break;

                    // Integer and variant reads are served from the local clock by address. An
                    // address outside 2911 to 2917 leaves pValue as the DLL passed it, yet hwINT
                    // is still returned.
                    case THARDWARE.hwINT:
                    case THARDWARE.hwVARIANT:
                        DateTime kNow = DateTime.Now;

                        switch (nAddr)
                        {
                            case 2911:
                                // Seconds 0 to 59. The other addresses give minute, hour (0 to
                                // 23), weekday, day of month and month (1 to 12).
                                pValue = kNow.Second;
                                break;

                            case 2912:
                                pValue = kNow.Minute;
                                break;

                            case 2913:
                                pValue = kNow.Hour;
                                break;

                            case 2914:
                                // The .NET DayOfWeek numbering is used, with Sunday as 0 through
                                // Saturday as 6.
                                pValue = ((int)kNow.DayOfWeek);
                                break;

                            case 2915:
                                pValue = kNow.Day;
                                break;

                            case 2916:
                                pValue = kNow.Month;
                                break;

                            // The year is returned as an offset: years from 2000 on give the
                            // number of years since 2000, and earlier years the number since 1900.
                            case 2917:
                                if (kNow.Year >= 2000)
                                    pValue = kNow.Year - 2000;
                                else
                                    pValue = kNow.Year - 1900;
                                break;
                        }

                        // Both hwINT and hwVARIANT requests are answered as hwINT.
                        return (int)THARDWARE.hwINT;
                }

                // Reached for input and output reads and for any type the switch does not handle;
                // the request type is echoed back.
                return nType;
            }

            #endregion
        }


        #region Debugging

        // Needed for debugging within Visual Studio (script parameters might only be relative paths, like 'pcom.ini')
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool SetDllDirectory(string lpPathName);
        #endregion



        /// <summary>
        /// Handed to the DLL through SetControllerID at the start of InitSolnoliaVM.
        /// </summary>
        private const uint JET_STX_EXT_VM_ID = 0x4C;
        private const int INPUT_COUNT = 16;
        private const int OUTPUT_COUNT = 16;

        /// <summary>
        /// Index 0 to 15 of each array maps to addresses 101 to 116 in the native callbacks.
        /// </summary>
        private readonly bool[] _inputs = new bool[INPUT_COUNT];
        private readonly bool[] _outputs = new bool[OUTPUT_COUNT];

        private readonly EventHandler _eventHandler;

        /// <summary>
        /// Written only by the polling thread in UpdateProgramState and read by client calls, so
        /// clients see the state from the last poll.
        /// </summary>
        private bool _isProgramRunning;
        private string _programName;
        private Thread _updateThread;
        /// <summary>
        /// Guards _updateThread: both creating the thread and clearing it when the loop exits
        /// happen under this lock, so at most one polling thread is recorded at a time.
        /// </summary>
        private readonly object _updateLock = new object();

        private bool _isIntialized;
		
        public JetStxExtVM() : this(null)
        {
        }
        /// <summary>
        /// SetDllDirectory adds the user profile folder to the process DLL search path, so the
        /// later P/Invoke calls can find the native DLL placed there. The callback may be null;
        /// InitSolnoliaVM then falls back to the WCF callback channel.
        /// </summary>
        public JetStxExtVM(IJetStxVMCallback callback) 
        {

            #region "Debugging"

            // Needed for debugging within Visual Studio (script parameters might only be relative paths, like 'pcom.ini')
            string strUserProfileDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);

            SetDllDirectory(strUserProfileDir);

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "STXEXT-VM DLL directory (will look for JetVM[d].dll there): " + strUserProfileDir);

            #endregion


            _isIntialized = false;
            _programName = String.Empty;
            _isProgramRunning = false;

            // Both arrays are shared with the handler by reference, so state written on either
            // side is visible to the other.
            _eventHandler = new EventHandler(ref _inputs, ref _outputs);
            _eventHandler.Callback = callback;
        }

        /// <summary>
        /// Order matters here. The controller ID is set before native init, and the client callback
        /// is resolved and events enabled before the init call, so logger and notify output
        /// produced during initialization reaches the client. Returns true only when the native
        /// init returned 0.
        /// </summary>
        public bool InitSolnoliaVM(string strAppDir, int nPcomPortDefault, int nDebugPortDefault, string id)
        {
            // A second call after a successful initialization is refused. A failed init leaves the
            // flag false, so it can be retried; the update thread starts only on success.
            if (_isIntialized)
                return false;

			Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "STXEXT-VM used by " + id);			

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, string.Format("Setting Controller ID to {0}", JET_STX_EXT_VM_ID));
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, string.Format("strAppDir: {0}", strAppDir));

            DllJetStxExtVM.SetControllerID(JET_STX_EXT_VM_ID);


            if (_eventHandler.Callback == null)
            {
                // Without a constructor callback, this uses the duplex callback channel of the WCF
                // client making the current call, so the method must run inside a service
                // operation in that case.
                IJetStxVMCallback kCallback =
                    OperationContext.Current.GetCallbackChannel<IJetStxVMCallback>();

                _eventHandler.Callback = kCallback;
            }


            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Enable events");

            string strVMMesg = "STXEXT-VM";

            _eventHandler.Enabled = true;
            _eventHandler.LogMessage(String.Format("Initializing {0}...{1}", strVMMesg, Environment.NewLine));

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Initialize STXEXT-VM");


            // Root and home directory both receive strAppDir. The port arguments are passed
            // through unchanged.
            var st_para = new DllJetStxExtVM.STJetvmdllPara
            {
                nVersion = 2,
                szRootDir = strAppDir,
                szHomeDir = strAppDir,
                nPcomPort = nPcomPortDefault,
                nDebugPort = nDebugPortDefault,
                dwFlags = 0x00000001,
                ulPrioInterpreter = 0,
                ulPrioTimeBase = 0,
                ulPrioSysIdle = 0
            };
            int nRetVal = DllJetStxExtVM.InitSolnoliaVM(ref st_para);

            // Start background thread for updating program info
            // (unfortunately the driver has no callback function for it :-/ )
            if (nRetVal == 0)
                EnsureUpdateThread();

            // The thread is started only when native init succeeds, so polling runs until events
            // are disabled.
            _isIntialized = (nRetVal == 0);

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (!_isIntialized), "*** ERROR (Initializing STXEXT-VM): " + nRetVal.ToString());

            return _isIntialized;
        }

        /// <summary>
        /// Events are disabled first, so no more callbacks reach the client and the polling thread
        /// stops at its next check. Then any running interpreter is terminated before the DLL is
        /// deinitialized. _isIntialized is cleared even when the native call fails, which permits a
        /// new InitSolnoliaVM.
        /// </summary>
        public bool DeinitSolnoliaVM()
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Deinitialize STXEXT-VM");

            _eventHandler.Enabled = false;
            TerminateInterpreter();

            int nRetVal = DllJetStxExtVM.DeinitSolnoliaVM();

            _isIntialized = false;

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (0 != nRetVal), "*** ERROR (Deinitializing STX-VM): " + nRetVal.ToString());

            return nRetVal == 0;
        }

        /// <summary>
        /// On a 0 return, events and polling are switched back on. On failure, the events state is
        /// left unchanged.
        /// </summary>
        public bool StartInterpreter()
        {


            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Start Interpreter");

            int nRetVal = DllJetStxExtVM.StartInterpreter();

            if (nRetVal == 0)
            {
                // Starting the interpreter enables events again after an earlier terminate. It
                // also restarts the polling thread if that has exited.
                ChangeCallback(true);
                EnsureUpdateThread();
            }
            else
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError, "*** ERROR (Start Interpreter): " + nRetVal.ToString());
            }

            return nRetVal == 0;
        }

        /// <summary>
        /// Returns true at once when the interpreter is not running. Otherwise events are switched
        /// off before the native terminate call, which also ends the polling thread.
        /// </summary>
        public bool TerminateInterpreter()
        {
            if (!IsInterpreterRunning())
                return true;


            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Terminate Interpreter");

            ChangeCallback(false);

            int nRetVal = DllJetStxExtVM.TerminateInterpreter();

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (0 != nRetVal), "*** ERROR (Terminate Interpreter): " + nRetVal.ToString());

            return nRetVal == 0;
        }

        /// <summary>
        /// The native call reports running as any non-zero value, so 0 means stopped.
        /// </summary>
        public bool IsInterpreterRunning()
        {
            int nRetVal = DllJetStxExtVM.InterpreterIsRunning();

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (0 != nRetVal), "*** ERROR (Interpreter Running): " + nRetVal.ToString());

            return nRetVal != 0;
        }

        /// <summary>
        /// Indices outside 0 to 15 are ignored silently; for example, nr 16 changes nothing. The
        /// stored value is what OnInputProc hands to the DLL on the next hwINPUT read of address
        /// 101 + nr.
        /// </summary>
        public void SetInput(int nr, bool state)
        {
            if ((nr < 0) || (INPUT_COUNT <= nr))
                return;

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, string.Format("Input {0} set to {1}", nr, state));

            lock (_inputs)
            {
                _inputs[nr] = state;
            }
        }

        /// <summary>
        /// Returns the name cached by the polling thread; it is empty until the first successful
        /// poll.
        /// </summary>
        public string GetStxProgramName()
        {
            return _programName;
        }

        public bool IsProgramRunning()
        {
            return _isProgramRunning;
        }

        /// <summary>
        /// Always returns true; it does not query the native VM.
        /// </summary>
        public bool IsAlive()
        {
            return true;
        }


        #region "Local helper functions"

        /// <summary>
        /// Starts a polling thread unless one is already recorded. The thread polls program info
        /// and sleeps 750 ms between cycles. It is a foreground thread, so the process keeps
        /// running until events are disabled and the loop exits.
        /// </summary>
        private void EnsureUpdateThread()
        {
            lock (_updateLock)
            {
                if (_updateThread != null)
                    return;

                _updateThread = new Thread(() =>
                {
                    // The loop ends when events are disabled, by DeinitSolnoliaVM or
                    // TerminateInterpreter. StartInterpreter starts it again.
                    while (true)
                    {
                        lock (_updateLock)
                        {
                            // Checking Enabled and clearing the field under the same lock used for
                            // creation lets a later EnsureUpdateThread start a fresh thread once
                            // this one has exited.
                            if (!_eventHandler.Enabled)
                            {
                                _updateThread = null;
                                return;
                            }
                        }

                        UpdateProgramState();

                        Thread.Sleep(750);
                    }
                });

                _updateThread.Start();
            }
        }

        /// <summary>
        /// A thin wrapper that traces the change and sets Enabled; the setter registers or
        /// unregisters the native callbacks.
        /// </summary>
        private void ChangeCallback(bool bEnable)
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback " + (bEnable ? "ON" : "OFF"));

            _eventHandler.Enabled = bEnable;

        }

        /// <summary>
        /// Reads name and state from the DLL, traces a line only when either changed since the last
        /// poll, and always sends a notification afterwards.
        /// </summary>
        private void UpdateProgramState()
        {
            string strOldProgramName = _programName;

            bool bOldState = _isProgramRunning;

            try
            {
                // The buffer capacity and the length passed to the DLL are both 255, so the native
                // side is told how much room it has.
                StringBuilder sb = new StringBuilder(255);
                uint ulState = 0;

                DllJetStxExtVM.GetProgramInfo(sb, 255, ref ulState);

                _programName = sb.ToString();

                // Only bit 0 of the state is used; for example, a state of 3 or 1 means running
                // and 2 means not running.
                _isProgramRunning = ((ulState & 1) != 0);
            }
            catch (Exception)
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError, "*** ERROR (Program Name Update)");
            }

            if ((bOldState != _isProgramRunning) || (!strOldProgramName.Equals(_programName)))
            {
                string strStateMessage = string.Format("STX Program Name: {0} - Status: {1}running",
                                        _programName,
                                        _isProgramRunning ? string.Empty : "not ");

                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, strStateMessage);
            }

            // Sent on every cycle, whether or not anything changed; the client can then query the
            // cached name and state.
            _eventHandler.SendNotification();
        }
        #endregion

    }
}
