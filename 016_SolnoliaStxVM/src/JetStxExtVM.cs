/*
 * Wraps a native interpreter library, loaded through JetVmNativeLoader, behind the IJetStxVM
 * interface and relays its events to an IJetStxVMCallback. InitSolnoliaVM sets the controller ID,
 * registers the native callbacks through the nested EventHandler and, on success, starts a thread
 * that polls program name and state every 750 ms. Native code calls back into EventHandler to read
 * and write 16 input and 16 output flags, which it shares with SetInput, and to read clock values.
 * Disabling events, in TerminateInterpreter or DeinitSolnoliaVM, unregisters the callbacks and
 * ends the poller, and StartInterpreter turns both on again.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Solnolia.Common.Hardware;

namespace Solnolia.StxVM
{
    /// <summary>
    /// Each instance owns one set of I/O flags and one event handler, but every instance calls the
    /// same static native bindings.
    /// </summary>
    internal class JetStxExtVM : IJetStxVM
    {
        #region DLL import and declaration

        /// <summary>
        /// Binds each native entry point lazily, so the lookup for a function happens on its first
        /// call rather than when the class loads; each public wrapper only invokes the bound
        /// delegate.
        /// </summary>
        private class DllJetStxExtVM
        {
            #region Fields

            public const string SZ_DLL_IMPORT_NAME = "JetVM.dll";

            /// <summary>
            /// Lazy&lt;T&gt; built from a factory alone is thread-safe, so concurrent first calls
            /// resolve an entry point only once.
            /// </summary>
            private static Lazy<T> Bind<T>(string entryPoint) where T : class
            {
                return new Lazy<T>(() => JetVmNativeLoader.GetRequiredFunction<T>(SZ_DLL_IMPORT_NAME, entryPoint));
            }

            private static readonly Lazy<InitSolnoliaVMFn> _initSolnoliaVM = Bind<InitSolnoliaVMFn>("InitSolnoliaVM");
            private static readonly Lazy<DeinitSolnoliaVMFn> _deinitSolnoliaVM = Bind<DeinitSolnoliaVMFn>("DeinitSolnoliaVM");
            private static readonly Lazy<StartInterpreterFn> _startInterpreter = Bind<StartInterpreterFn>("StartInterpreter");
            private static readonly Lazy<TerminateInterpreterFn> _terminateInterpreter = Bind<TerminateInterpreterFn>("TerminateInterpreter");
            private static readonly Lazy<InterpreterIsRunningFn> _interpreterIsRunning = Bind<InterpreterIsRunningFn>("InterpreterIsRunning");
            private static readonly Lazy<SetControllerIDFn> _setControllerID = Bind<SetControllerIDFn>("SetControllerID");
            private static readonly Lazy<GetProgramInfoFn> _getProgramInfo = Bind<GetProgramInfoFn>("GetProgramInfo");
            /// <summary>
            /// All five callback setters bind the same SetCallback export under different delegate
            /// types; the first argument picks the callback slot, as StartListening shows with 0,
            /// 1, 2, 3 and 8.
            /// </summary>
            private static readonly Lazy<SetCallbackOnNotifyFn> _setCallbackOnNotify = Bind<SetCallbackOnNotifyFn>("SetCallback");
            private static readonly Lazy<SetCallbackOnLoggerFn> _setCallbackOnLogger = Bind<SetCallbackOnLoggerFn>("SetCallback");
            private static readonly Lazy<SetCallbackOnInputFn> _setCallbackOnInput = Bind<SetCallbackOnInputFn>("SetCallback");
            private static readonly Lazy<SetCallbackOnOutputFn> _setCallbackOnOutput = Bind<SetCallbackOnOutputFn>("SetCallback");
            private static readonly Lazy<SetCallbackOnLedStatusUpdateFn> _setCallbackOnLedStatusUpdate = Bind<SetCallbackOnLedStatusUpdateFn>("SetCallback");

            #endregion

            #region Nativ function import

            /// <summary>
            /// Every delegate here is Cdecl, which must match the calling convention of the native
            /// export or the stack is unbalanced on return.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int InitSolnoliaVMFn(ref STJetvmdllPara pstInitParameters);

            public static int InitSolnoliaVM(ref STJetvmdllPara pstInitParameters)
            {
                return _initSolnoliaVM.Value(ref pstInitParameters);
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int DeinitSolnoliaVMFn();

            public static int DeinitSolnoliaVM()
            {
                return _deinitSolnoliaVM.Value();
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int StartInterpreterFn();

            public static int StartInterpreter()
            {
                return _startInterpreter.Value();
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int TerminateInterpreterFn();

            public static int TerminateInterpreter()
            {
                return _terminateInterpreter.Value();
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int InterpreterIsRunningFn();

            public static int InterpreterIsRunning()
            {
                return _interpreterIsRunning.Value();
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetControllerIDFn(uint dwControllerID);

            public static int SetControllerID(uint dwControllerID)
            {
                return _setControllerID.Value(dwControllerID);
            }
            
            /// <summary>
            /// With the Ansi CharSet the StringBuilder is marshaled as a char buffer the native
            /// side fills; nLength passes its size, so callers must give the builder at least that
            /// capacity, as UpdateProgramState does with 255.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            private delegate int GetProgramInfoFn(StringBuilder lpszPrgName, int nLength, ref uint pState);

            public static int GetProgramInfo(StringBuilder lpszPrgName, int nLength, ref uint pState)
            {
                return _getProgramInfo.Value(lpszPrgName, nLength, ref pState);
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetCallbackOnNotifyFn(uint ulReason, JetVMCallbackProcOnNotify pfCall);

            public static int SetCallbackOnNotify(uint ulReason, JetVMCallbackProcOnNotify pfCall)
            {
                return _setCallbackOnNotify.Value(ulReason, pfCall);
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetCallbackOnLoggerFn(uint ulReason, JetVMCallbackProcOnLogger pfCall);

            public static int SetCallbackOnLogger(uint ulReason, JetVMCallbackProcOnLogger pfCall)
            {
                return _setCallbackOnLogger.Value(ulReason, pfCall);
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetCallbackOnInputFn(uint ulReason, JetVMCallbackProcOnInput pfCall);

            public static int SetCallbackOnInput(uint ulReason, JetVMCallbackProcOnInput pfCall)
            {
                return _setCallbackOnInput.Value(ulReason, pfCall);
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetCallbackOnOutputFn(uint ulReason, JetVMCallbackProcOnOutput pfCall);

            public static int SetCallbackOnOutput(uint ulReason, JetVMCallbackProcOnOutput pfCall)
            {
                return _setCallbackOnOutput.Value(ulReason, pfCall);
            }

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetCallbackOnLedStatusUpdateFn(uint ulReason, JetVMCallbackProcOnLedStatusUpdate pfCall);
            
            public static int SetCallbackOnLedStatusUpdate(uint ulReason, JetVMCallbackProcOnLedStatusUpdate pfCall)
            {
                return _setCallbackOnLedStatusUpdate.Value(ulReason, pfCall);
            }

            #endregion

            #region Nativ structures

            /// <summary>
            /// Marshaled by value with the default sequential layout, so field order and types must
            /// match the native parameter structure exactly; both strings go across as ANSI char
            /// pointers.
            /// </summary>
            public struct STJetvmdllPara
            {
                public int nVersion;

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

            #endregion

            #region Nativ callback prototypes

            /// <summary>
            /// These types describe functions the native library calls; each instance handed to a
            /// setter must stay referenced from managed code while registered, since a collected
            /// delegate leaves native code holding a dangling pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnNotify(int nCode);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnLogger(int nCode, string lpszMsg);

            /// <summary>
            /// Input and output callbacks share one shape: a type code, an address, a mask, and a
            /// value the callee may read or overwrite through the reference.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnInput(
                int nType, int nAddr, int nMask, ref int pValue);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnOutput(
                int nType, int nAddr, int nMask, ref int pValue);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int JetVMCallbackProcOnLedStatusUpdate(
                byte byLed, byte byMode, string strMsg);

            #endregion
        }

        #endregion

        #region Internal controller

        /// <summary>
        /// Used by InitSolnoliaVM to get the controller type whose ID goes to SetControllerID, and
        /// as the non-null marker that UpdateProgramState checks before calling native code.
        /// </summary>
        private class ControllerStxVM : EthernetController
        {
            private const int STXEXT_VM_CONTROLLER_ID = 76;

            /// <summary>
            /// Targets the loopback address on the debug port passed to InitSolnoliaVM, with fixed
            /// values for the remaining settings.
            /// </summary>
            public ControllerStxVM(int port) : base(STXEXT_VM_CONTROLLER_ID, IPAddress.Loopback, port, 2000, false, true, false)
            {

            }
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Turns native callbacks into IJetStxVMCallback calls and answers the VM's I/O reads and
        /// writes from arrays it shares with the outer class. Its Enabled flag both gates event
        /// forwarding and controls native registration, and the outer poller loop watches it as
        /// well.
        /// </summary>
        private class EventHandler
        {
            #region Nativ enumerations

            /// <summary>
            /// Declaration order gives the values 0 to 7 that native type codes are cast to, so
            /// members must not be reordered or inserted.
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
            };

            #endregion

            #region Fields

            /// <summary>
            /// Holding the delegates in fields keeps them alive while native code has them
            /// registered; passing method groups straight to the setters would create delegates the
            /// garbage collector could reclaim.
            /// </summary>
            private readonly DllJetStxExtVM.JetVMCallbackProcOnNotify _onNotify;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnLogger _onLogger;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnInput _onInput;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnOutput _onOutput;
            private readonly DllJetStxExtVM.JetVMCallbackProcOnLedStatusUpdate _onLedStatusUpdate;
            /// <summary>
            /// These are the same array instances as the outer fields, so SetInput and the native
            /// callbacks see each other's writes; both sides lock on the array object itself.
            /// </summary>
            private readonly bool[] _inputs;
            private readonly bool[] _outputs;
            private bool _enabled;

            private IJetStxVMCallback _callbackHandler;

            #endregion

            /// <summary>
            /// The arrays are stored, not copied; Callback is assigned separately, and nothing is
            /// registered until Enabled becomes true.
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

            #region Properties

            public bool Enabled
            {
                get { return _enabled; }
                set
                {
                    // The lock keeps one toggle from interleaving with another, and the early
                    // return makes a repeated set a no-op, so callbacks are not registered twice
                    // in a row.
                    lock (this)
                    {
                        if (_enabled == value) return;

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
            /// The numbers are the reason codes that select each native slot; StopListening has to
            /// use the same codes to clear them.
            /// </summary>
            private void StartListening()
            {
                DllJetStxExtVM.SetCallbackOnLogger(0, _onLogger);
                DllJetStxExtVM.SetCallbackOnNotify(1, _onNotify);
                DllJetStxExtVM.SetCallbackOnInput(2, _onInput);
                DllJetStxExtVM.SetCallbackOnOutput(3, _onOutput);
                DllJetStxExtVM.SetCallbackOnLedStatusUpdate(8, _onLedStatusUpdate);
            }

            /// <summary>
            /// A null delegate marshals as a null function pointer, which clears each slot.
            /// </summary>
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
            /// Every forwarding callback checks this, so events are dropped silently while disabled
            /// or while no callback is set.
            /// </summary>
            private bool CanNotify
            {
                get { return Enabled && _callbackHandler != null; }
            }

            #endregion

            #region Callbacks

            private void TelnetSocketOnDataReceived(string data)
            {
                if (data.Contains("No app directory."))
                    return;

                var args = new LoggerEventArgs(-1111, data);
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Telnet: " + args);
                if (_callbackHandler != null)
                {
                    try
                    {
                        _callbackHandler.OnLoggerMessage(args);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback 'OnLoggerMessage' failed: " + ex);
                    }
                }
            }

            /// <summary>
            /// Sends code -3333 down the ordinary notify path, so it is dropped whenever CanNotify
            /// is false; UpdateProgramState calls this on every poll.
            /// </summary>
            public void SendNotification()
            {
                OnNotifyProc(-3333);
            }

            /// <summary>
            /// Managed messages take the same path as native logger output, using code 0.
            /// </summary>
            public void LogMessage(string msg)
            {
                OnLoggerProc(0, msg);
            }

            /// <summary>
            /// Exceptions thrown by the client callback are caught and traced so none propagates
            /// into the native caller, which always gets 0 back.
            /// </summary>
            private int OnNotifyProc(int nCode)
            {
                if (CanNotify)
                {
                    var args = new NotifyEventArgs(nCode);
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: Notify - " + args);
                    try
                    {
                        _callbackHandler.OnNotification(args);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                            "Callback 'OnNotification' failed: " + ex);
                    }
                }
                return 0;
            }

            private int OnLoggerProc(int nCode, string lpszMsg)
            {
                if (CanNotify)
                {
                    var args = new LoggerEventArgs(nCode, lpszMsg);
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: LoggerMessage - " + args);
                    try
                    {
                        _callbackHandler.OnLoggerMessage(args);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                            "Callback 'OnLoggerMessage' failed: " + ex);
                    }
                }
                return 0;
            }

            /// <summary>
            /// Same pattern as the notify and logger callbacks: forwarded only when CanNotify
            /// holds, failures traced, 0 returned.
            /// </summary>
            private int OnLedStatusUpdate(byte byLed, byte byMode, string strMsg)
            {
                if (CanNotify)
                {
                    var args = new LedStatusEventArgs(byLed, byMode, strMsg);
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: LedStatusUpdate - " + args);
                    try
                    {
                        _callbackHandler.LedStatusChanged(args);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                            "Callback 'LedStatusChanged' failed: " + ex);
                    }
                }
                return 0;
            }

            /// <summary>
            /// Called when the VM writes a value. Addresses 101 to 116 map to indices 0 to 15, so
            /// nAddr 105 writes index 4; other addresses are ignored. Only the input and output
            /// types change state and raise IOStateChanged, with true marking an output, and nType
            /// is returned as given.
            /// </summary>
            private int OnOutputProc(int nType, int nAddr, int nMask, ref int pValue)
            {
                var i = nAddr - 101;
                // This bound is applied to the input array too, so INPUT_COUNT must not be smaller
                // than OUTPUT_COUNT.
                if (0 <= i && i < OUTPUT_COUNT)
                {
                    var dHardware = (THARDWARE)nType;
                    // Any nonzero value counts as on, so 2 and -1 both set the flag.
                    var bVal = pValue != 0;

                    IOStateEventArgs args = null;

                    switch (dHardware)
                    {
                        case THARDWARE.hwINPUT:
                            lock (_inputs)
                                _inputs[i] = bVal;
                            args = new IOStateEventArgs(false, i, bVal);
                            break;
                        case THARDWARE.hwOUTPUT:
                            lock (_outputs)
                                _outputs[i] = bVal;
                            args = new IOStateEventArgs(true, i, bVal);
                            break;
                    }


                    // The flag is stored even with no callback set; only the notification depends
                    // on CanNotify.
                    if (CanNotify && args != null)
                    {
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose, "Event: IOStateChanged - " + args);

                        try
                        {
                            _callbackHandler.IOStateChanged(args);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                                "Callback 'IOStateChanged' failed: " + ex);
                        }
                    }
                }
                return nType;
            }

            /// <summary>
            /// Called when the VM reads a value; it fills pValue and returns a type code. In-range
            /// input and output reads give the stored flag as 1 or 0, and clock reads always return
            /// hwINT whatever type was asked for.
            /// </summary>
            private int OnInputProc(int nType, int nAddr, int nMask, ref int pValue)
            {
                var i = nAddr - 101;
                var dHardware = (THARDWARE) nType;
                // Addresses outside 101 to 116 return immediately with pValue left as native code
                // supplied it, except the clock registers 2911 to 2917.
                var isRealtimeVar = (dHardware == THARDWARE.hwINT || dHardware == THARDWARE.hwVARIANT)
                                    && nAddr >= 2911 && nAddr <= 2917;
                if (!isRealtimeVar && (i < 0 || i > 15)) return nType;

                // Types other than the ones below, such as hwFLAG, leave pValue untouched and
                // return nType.
                switch (dHardware)
                {
                    case THARDWARE.hwINPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                            string.Format("Event: input[{0}] = {1}", i,
                                _inputs[i] ? "ON" : "OFF"));
                        lock (_inputs)
                            pValue = _inputs[i] ? 1 : 0;
                        break;
                    case THARDWARE.hwOUTPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                            string.Format("Event: output[{0}] = {1}", i,
                                _outputs[i] ? "ON" : "OFF"));
                        lock (_outputs)
                            pValue = _outputs[i] ? 1 : 0;
                        break;
                    // An INT or VARIANT read at 101 to 116 also lands here, matches none of the
                    // addresses below, leaves pValue unchanged and still returns hwINT.
                    case THARDWARE.hwINT:
                    case THARDWARE.hwVARIANT:
                        // Local time, taken freshly on each callback, so every clock register
                        // comes from its own read.
                        var now = DateTime.Now;
                        switch (nAddr)
                        {
                            case 2911: // stime_sec
                                pValue = now.Second;
                                break;
                            case 2912: // stime_min
                                pValue = now.Minute;
                                break;
                            case 2913: // stime_hour
                                pValue = now.Hour;
                                break;
                            // DayOfWeek counts Sunday as 0 through Saturday as 6.
                            case 2914: // stime_GMT_wday
                                pValue = (int) now.DayOfWeek;
                                break;
                            case 2915: // stime_day
                                pValue = now.Day;
                                break;
                            case 2916: // stime_month
                                pValue = now.Month;
                                break;
                            case 2917: // stime_year
                                // Two-digit year: 2024 gives 24 and 1999 gives 99.
                                pValue = now.Year >= 2000 ? now.Year - 2000 : now.Year - 1900;
                                break;
                        }
                        return (int) THARDWARE.hwINT;
                }
                return nType;
            }

            #endregion
        }

        #endregion

        #region Constants / Fields

        /// <summary>
        /// The callbacks address these arrays as 101 plus the index.
        /// </summary>
        private const int INPUT_COUNT = 16;
        private const int OUTPUT_COUNT = 16;

        private readonly bool[] _inputs = new bool[INPUT_COUNT];
        private readonly bool[] _outputs = new bool[OUTPUT_COUNT];
        /// <summary>
        /// Created once in the constructor and never replaced, so its Enabled flag is the one
        /// switch shared by the poller, TerminateInterpreter and DeinitSolnoliaVM.
        /// </summary>
        private readonly EventHandler _eventHandler = null;
        /// <summary>
        /// Set by InitSolnoliaVM and cleared by DeinitSolnoliaVM; while null, a poll reports
        /// "&lt;unknown&gt;" instead of calling native code.
        /// </summary>
        private IController _controller;

        /// <summary>
        /// Cached by UpdateProgramState for the two getters below; they start as an empty name and
        /// false.
        /// </summary>
        private bool _isProgramRunning;
        private string _programName;
        /// <summary>
        /// Names the current poller; a poll thread keeps looping only while this field still points
        /// at it.
        /// </summary>
        private Thread _updateThread;

        /// <summary>
        /// Becomes true only when native init returns 0, and DeinitSolnoliaVM clears it whatever
        /// its own result.
        /// </summary>
        private bool _isIntialized;

        #endregion
        
        /// <summary>
        /// With no callback given here, InitSolnoliaVM takes one from the current WCF operation.
        /// </summary>
        public JetStxExtVM() : this(null)
        {
        }

        public JetStxExtVM(IJetStxVMCallback callback)
        {
            // Preloading and the load report run before any entry point is bound, so the trace
            // shows where the library will be searched for.
            var vm = JetVmNativeLoader.EnsurePreloaded(DllJetStxExtVM.SZ_DLL_IMPORT_NAME);
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                "STXEXT-VM DLL directory (will look for " + DllJetStxExtVM.SZ_DLL_IMPORT_NAME + " there): " + vm.ProfileDir);
            foreach (var loadMessage in JetVmNativeLoader.BuildReport(DllJetStxExtVM.SZ_DLL_IMPORT_NAME))
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "STXEXT-VM: " + loadMessage);
            }

            _isIntialized = false;

            _programName = String.Empty;
            _isProgramRunning = false;

            _eventHandler = new EventHandler(ref _inputs, ref _outputs);
            _eventHandler.Callback = callback;
        }

        /// <summary>
        /// A second call while initialized returns false and does nothing. The controller ID is set
        /// and events are enabled before native init, so logger output during init can already
        /// reach the callback.
        /// </summary>
        public bool InitSolnoliaVM(string strAppDir, int nPcomPortDefault, int nDebugPortDefault, string id)
        {
            if (_isIntialized) return false;

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "STXEXT-VM used by " + id);

            _controller = new ControllerStxVM(nDebugPortDefault);
            ControllerType ctype = _controller.ControllerType;
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, string.Format("Setting Controller ID to {0}", (uint) ctype.ID));
            DllJetStxExtVM.SetControllerID((uint) ctype.ID);

            const string deviceName = "STXEXT-VM";

            if (_eventHandler.Callback == null)
            {
                // Requires a current WCF operation with a duplex callback contract; outside a
                // service call OperationContext.Current is null.
                var callback = OperationContext.Current.GetCallbackChannel<IJetStxVMCallback>();
                _eventHandler.Callback = callback;
            }
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Enable events");
            
            _eventHandler.Enabled = true;
            _eventHandler.LogMessage(string.Format("Initializing {0}...{1}", deviceName, Environment.NewLine));
            foreach (var loadMessage in JetVmNativeLoader.BuildReport(DllJetStxExtVM.SZ_DLL_IMPORT_NAME))
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "STXEXT-VM: " + loadMessage);
                _eventHandler.LogMessage(loadMessage + Environment.NewLine);
            }

            DllJetStxExtVM.STJetvmdllPara jtvmdllPara;
            // Version and flags are fixed constants, both directory fields receive strAppDir, and
            // the debug port is the same one given to the controller.
            jtvmdllPara.nVersion = 2;

            jtvmdllPara.szRootDir = strAppDir;
            jtvmdllPara.szHomeDir = strAppDir;
            jtvmdllPara.nPcomPort = nPcomPortDefault;
            jtvmdllPara.nDebugPort = nDebugPortDefault;

            jtvmdllPara.dwFlags = 1u;
            jtvmdllPara.ulPrioInterpreter = 0;
            jtvmdllPara.ulPrioTimeBase = 0;
            jtvmdllPara.ulPrioSysIdle = 0;

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Initialize STXEXT-VM");
            var nRes = DllJetStxExtVM.InitSolnoliaVM(ref jtvmdllPara);

            // Without a working VM, callbacks are switched off again and no poller is started.
            if (nRes != 0)
                _eventHandler.Enabled = false;
            else
                StartUpdateThread();
            _isIntialized = (nRes == 0);
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (!_isIntialized), "*** ERROR (Initializing STXEXT-VM): " + nRes);
            return _isIntialized;
        }

        /// <summary>
        /// Order matters: events are disabled first, which unregisters callbacks and stops the
        /// poller at its next check, then a running interpreter is stopped, then the native VM is
        /// shut down. The result reflects only the native deinit call.
        /// </summary>
        public bool DeinitSolnoliaVM()
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Deinitialize STXEXT-VM");
            _eventHandler.Enabled = false;
            // A poll that runs after this point reports "<unknown>" instead of querying a VM being
            // shut down.
            _controller = null;
            TerminateInterpreter();
            var nRes = DllJetStxExtVM.DeinitSolnoliaVM();
            _isIntialized = false;
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (nRes != 0), "*** ERROR (Deinitializing STX-VM): " + nRes);
            return nRes == 0;
        }

        /// <summary>
        /// Does not check _isIntialized; the native result alone decides success.
        /// </summary>
        public bool StartInterpreter()
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Start Interpreter");
            var nRes = DllJetStxExtVM.StartInterpreter();
            // Callbacks are only re-registered after a successful start. Terminate ended the
            // polling thread, so it is started again.
            if (nRes == 0)
            {
                ChangeCallback(true);
                StartUpdateThread();
            }
            else
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError, "*** ERROR (Start Interpreter): " + nRes);
            }
            return nRes == 0;
        }

        /// <summary>
        /// Returns true at once when nothing is running, which lets DeinitSolnoliaVM call it
        /// unconditionally. Callbacks are switched off before the native terminate, which also lets
        /// the poller leave its loop.
        /// </summary>
        public bool TerminateInterpreter()
        {
            if (!IsInterpreterRunning()) return true;

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Terminate Interpreter");
            ChangeCallback(false);
            int res = DllJetStxExtVM.TerminateInterpreter();
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (res != 0), "*** ERROR (Terminate Interpreter): " + res);
            return res == 0;
        }

        /// <summary>
        /// Any nonzero native result counts as running.
        /// </summary>
        public bool IsInterpreterRunning()
        {
            int res = DllJetStxExtVM.InterpreterIsRunning();
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && (res != 0), "*** ERROR (Interpreter Running): " + res);
            return res != 0;
        }

        /// <summary>
        /// Out-of-range numbers are ignored without error. No event is raised; native code sees the
        /// new value on its next input read through OnInputProc.
        /// </summary>
        public void SetInput(int nr, bool state)
        {
            if (0 > nr || nr >= _inputs.Length) return;
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, string.Format("Input {0} set to {1}", nr, state));
            lock (_inputs)
                _inputs[nr] = state;
        }

        /// <summary>
        /// Returns the value from the last poll, so it can lag the VM by up to one 750 ms interval
        /// and keeps its last value once polling stops.
        /// </summary>
        public string GetStxProgramName()
        {
            return _programName;
        }

        /// <summary>
        /// Cached like the program name and updated only by the poller.
        /// </summary>
        public bool IsProgramRunning()
        {
            return _isProgramRunning;
        }

        public bool IsAlive()
        {
            return true;
        }

        #region Private Methods

        private void StartUpdateThread()
        {
            // Polls program state every 750 ms for as long as events stay enabled. Disabling
            // events, either through DeinitSolnoliaVM or TerminateInterpreter, ends the loop, and
            // a thread replaced by a newer one ends at its next check.
            _updateThread = new Thread(() =>
            {
                while (_eventHandler.Enabled && _updateThread == Thread.CurrentThread)
                {
                    UpdateProgramState();
                    Thread.Sleep(750);
                }
                // Clears the field only if it still names this thread, so a newer poller started
                // meanwhile is not lost.
                Interlocked.CompareExchange(ref _updateThread, null, Thread.CurrentThread);
            });
            // Created as a foreground thread, so it keeps the process alive until events are
            // disabled.
            _updateThread.Start();
        }

        /// <summary>
        /// Goes through Enabled, so the toggle also registers or unregisters the native callbacks
        /// and, when off, stops the poller.
        /// </summary>
        private void ChangeCallback(bool bEnable)
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback " + (bEnable ? "ON" : "OFF"));
            _eventHandler.Enabled = bEnable;
        }

        /// <summary>
        /// Reads name and state from native code when a controller exists, traces only when either
        /// changed, and sends a notification on every call, so the client hears from each poll even
        /// without a change.
        /// </summary>
        private void UpdateProgramState()
        {
            string oldProgramName = _programName;
            bool oldRunning = _isProgramRunning;

            if (_controller == null)
            {
                _programName = "<unknown>";
                _isProgramRunning = false;
            }
            else
            {
                try
                {
                    // Capacity 255 matches the length passed to the native call.
                    var sb = new StringBuilder(255);
                    uint nState = 0;
                    // The native return code is ignored; if an exception is thrown, the previous
                    // name and state remain.
                    DllJetStxExtVM.GetProgramInfo(sb, 255, ref nState);
                    _programName = sb.ToString();
                    // Only bit 0 means running: a state of 0x03 gives true, and 0x02 gives false.
                    _isProgramRunning = (nState & 0x01) != 0;
                }
                catch (Exception)
                {
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError, "*** ERROR (Program Name Update)");
                }
            }

            if (oldRunning != _isProgramRunning || !oldProgramName.Equals(_programName))
            {
                var msg = string.Format("STX Program Name: {0} - Status: {1}running", _programName,
                    _isProgramRunning ? string.Empty : "not ");
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, msg);
            }

            // Still sent after a failed read, carrying the unchanged code, and dropped by the
            // handler when events are off.
            _eventHandler.SendNotification();
        }

        #endregion
    }
}
