using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Threading;

using Solnolia.Common.Hardware;

namespace Solnolia.StxVM
{
    /// <summary>This is a wrapper of JetStxVM.dll.</summary>
    internal partial class JetStxVM : IJetStxVM
    {
        #region Data Members

        /// <summary>
        /// The native register window starting at address 101 is mapped onto these 16 slots, so
        /// addresses 101 to 116 are served.
        /// </summary>
        private const int INPUT_COUNT = 16;
        private const int OUTPUT_COUNT = 16;

        private readonly JetEventHandler _eventHandler;
        private IController _controller;
        private bool _isProgramRunning;
        private string _programName;
        private Thread _updateThread;
        private bool _isIntialized;

        /// <summary>
        /// These arrays are shared by reference with the event handler and used as lock objects;
        /// they must never be replaced.
        /// </summary>
        private readonly bool[] _inputs = new bool[INPUT_COUNT];
        private readonly bool[] _outputs = new bool[OUTPUT_COUNT];

        #endregion // Data Members


        #region Ctors

        /// <summary>Konstruktor ohne Zuweisung einer Callback-Schnittstelle.</summary>
        public JetStxVM() : this(null)
        {
        }

        /// <summary>Konstruktor mit Zuweisung einer Callback-Schnittstelle.</summary>
        /// <param name="callback">Schnittstelle für Ereignisse.</param>
        public JetStxVM(IJetStxVMCallback callback)
        {
            _isIntialized = false;
            _programName = string.Empty;
            _isProgramRunning = false;
            // The handler must exist before init because its Enabled setter registers the native
            // callbacks.
            _eventHandler = new JetEventHandler(ref _inputs, ref _outputs);
            _eventHandler.Callback = callback;
        }

        #endregion // Ctors

        #region IJetStxVM

        /// <summary>Initialisiert das STX-VM.</summary>
        /// <param name="strAppDir">Directory für die Interpreter-Dateien.</param>
        /// <param name="nPcomPortDefault">Default-COM-Port.</param>
        /// <param name="nDebugPortDefault">Debug-Port (z.B.: 7776).</param>
        /// <param name="id">Client-ID.</param>
        /// <returns>Gibt <c>true</c>, wenn die Initialisierung erfolgreich war.</returns>
        public bool InitSolnoliaVM(string strAppDir, int nPcomPortDefault, int nDebugPortDefault, string id)
        {
            // A second init without deinit is rejected and returns false rather than
            // reinitializing the native library.
            if (_isIntialized)
            {
                return false;
            }

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "STX-VM used by " + id);
            _controller = new ControllerStxVM(nDebugPortDefault);

            #region Setup Notification & Callbacks

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Setting Controller ID");
            // The controller id must reach the native library before the VM is initialized with
            // the parameter block.
            VM_FUNC._SetControllerID((uint)((IBusNode)_controller).ControllerType.ID);

            // Without a callback from the constructor, the current WCF caller's duplex channel is
            // used; this needs an operation context, so init must be called through the service.
            if (_eventHandler.Callback == null)
            {
                var callback = OperationContext.Current.GetCallbackChannel<IJetStxVMCallback>();
                _eventHandler.Callback = callback;
            }

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Enable events");
            // Enabling registers all native callbacks; it also keeps the update thread's loop
            // running.
            _eventHandler.Enabled = true;

            _eventHandler.LogMessage(string.Format("Initializing {0}...", ((IBusNode)_controller).ControllerType.DisplayName));

            #endregion // Setup Notification & Callbacks

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Initialize STX-VM");
            // Directories are marshalled as ANSI strings; flag 1 starts the interpreter as group
            // member, and priority 0 is highest for all three threads.
            var para = new NET_VM_STRUCT.STJetvmdllPara
            {
                nVersion = 2,
                szRootDir = strAppDir,  // root
                szHomeDir = strAppDir,  // home
                nPcomPort = nPcomPortDefault,
                nDebugPort = nDebugPortDefault,
                dwFlags = 0x00000001u,  // 0x00000001 - interpreter als member der group starten etc...
                                        // 0x00000002 - logging aktivieren
                ulPrioInterpreter = 0u, // highest priority
                ulPrioTimeBase = 0u,    // highest priority
                ulPrioSysIdle = 0u      // highest priority
            };

            var result = VM_FUNC._InitSolnoliaVM(ref para);
            if (result != 0)
            {
                // Without a working VM, callbacks are switched off again and no poller is started.
                _eventHandler.Enabled = false;
            }

            // Polls program name and state every 750 ms and pushes a notification until events are
            // disabled, then clears its own field.
            _updateThread = new Thread(() =>
            {
                while (_eventHandler.Enabled && _updateThread == Thread.CurrentThread)
                {
                    UpdateProgramState();
                    Thread.Sleep(750);
                }

                Interlocked.CompareExchange(ref _updateThread, null, Thread.CurrentThread);
            });

            // The thread starts only when native init succeeds, and runs until deinit or
            // interpreter termination disables events.
            if (result == 0)
            {
                _updateThread.Start();
            }
            // The native init returns 0 on success.
            _isIntialized = result == 0;


            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && !_isIntialized,
                "*** ERROR (Initializing STX-VM): " + result);

            return _isIntialized;
        }

        /// <summary>Deinitialisiert das STX-VM.</summary>
        /// <returns>Gibt <c>true</c>, wenn die Deinitialisierung erfolgreich war.</returns>
        public bool DeinitSolnoliaVM()
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Deinitialize STX-VM");

            // Disabling events first unregisters the native callbacks and ends the polling thread
            // on its next pass.
            _eventHandler.Enabled = false;
            // With no controller, the poll reports the program as unknown and not running.
            _controller = null;

            // Terminate is skipped when the interpreter is not running, so deinit works after a
            // failed start.
            TerminateInterpreter();
            var result = VM_FUNC._DeinitSolnoliaVM();
            _isIntialized = false;

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && result != 0,
                "*** ERROR (Deinitializing STX-VM): " + result);

            return result == 0;
        }

        /// <summary>Aktiviert das STX-VM.</summary>
        /// <returns>Gibt <c>true</c>, wenn die Aktivierung erfolgreich war.</returns>
        public bool StartInterpreter()
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Start Interpreter");
            var result = VM_FUNC._StartInterpreter();
            if (result == 0)
            {
                // On success the callbacks are re-registered, since terminate unregisters them.
                ChangeCallback(true);

                // Terminate disables events, which ends the polling thread, so it is recreated here.
                var thread = _updateThread;
                if (thread == null || !thread.IsAlive)
                {
                    _updateThread = new Thread(() =>
                    {
                        while (_eventHandler.Enabled && _updateThread == Thread.CurrentThread)
                        {
                            UpdateProgramState();
                            Thread.Sleep(750);
                        }

                        Interlocked.CompareExchange(ref _updateThread, null, Thread.CurrentThread);
                    });
                    _updateThread.Start();
                }
            }
            else
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError,
                    "*** ERROR (Start Interpreter): " + result);
            }
            return result == 0;
        }

        /// <summary>Deaktiviert das STX-VM.</summary>
        /// <returns>Gibt <c>true</c>, wenn die Deaktivierung erfolgreich war.</returns>
        public bool TerminateInterpreter()
        {
            if (!IsInterpreterRunning())
            {
                return true;
            }

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Terminate Interpreter");
            // Callbacks are removed before stopping, so the native side cannot call back during
            // shutdown.
            ChangeCallback(false);
            var result = VM_FUNC._TerminateInterpreter();

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && result != 0,
                "*** ERROR (Terminate Interpreter): " + result);

            return result == 0;
        }

        /// <summary>Prüft, ob das STX-VM aktiviert ist.</summary>
        /// <returns>Gibt <c>true</c>, wenn das STX-VM aktiviert ist.</returns>
        public bool IsInterpreterRunning()
        {
            var retval = VM_FUNC._InterpreterIsRunning();
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError && retval != 0,
                "*** ERROR (Interpreter Running): " + retval);
            // Any nonzero value means running; the error trace also fires for that running case.
            return retval != 0;
        }

        /// <summary>Speichert den VM-Zustand in der angegebenen Datei.</summary>
        /// <param name="strFile">Datei, eine voll-qualifizierter Datei-Pfad.</param>
        public void SaveNVRAM(string strFile)
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Save NVRAM");
            var result = VM_FUNC._SaveNVRAM(strFile);
            if (result != 0)
            {
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError,
                    "*** ERROR (Saving NVRAM): " + result);
            }
        }

        /// <summary>Erzeugt einen Eingangswert im STX-VM.</summary>
        /// <param name="nr">Nummer des Eingangs.</param>
        /// <param name="state">Wert des Eingangs, Ein-/Aus.</param>
        public void SetInput(int nr, bool state)
        {
            // Out-of-range numbers are ignored silently; valid numbers are 0 to 15.
            if (nr < 0 || nr >= _inputs.Length)
            {
                return;
            }

            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, 
                string.Format("Input {0} set to {1}", nr, state));

            // Locks on the shared array because the native input callback reads it on another
            // thread.
            lock (_inputs)
            {
                _inputs[nr] = state;
            }
        }

        /// <summary>Gibt den Namen des aktuell geladenen STX-VM-Programms.</summary>
        /// <returns>Gibt den Namen eines STX-VM Programms.</returns>
        public string GetStxProgramName()
        {
            // Holds the name from the latest poll, empty before the first poll.
            return _programName;
        }

        /// <summary>Prüft, ob das aktuell geladenen Steuerungsprogramm ausgeführt wird.</summary>
        /// <returns>Gibt <b>true</b>, wenn ein STX-VM Programm geladen und eine STX-VM-Programm 
        /// gerade ausgeführt wird; andernfalls <b>false</b>.</returns>
        public bool IsProgramRunning()
        {
            return _isProgramRunning;
        }

        /// <summary>Prüft, ob der Prozess erreichbar ist.</summary>
        /// <returns>Gibt immer <b>true</b>.</returns>
        public bool IsAlive()
        {
            // Reaching this method at all proves the process answers, so it always returns true.
            return true;
        }

        #endregion // IJetStxVM

        #region Methods

        /// <summary>
        /// Toggling this registers or unregisters every native callback at once.
        /// </summary>
        private void ChangeCallback(bool bEnable)
        {
            Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, "Callback " + (bEnable ? "ON" : "OFF"));
            _eventHandler.Enabled = bEnable;
        }

        private void UpdateProgramState()
        {
            // Old values are kept to trace only real changes, not every 750 ms pass.
            var oldProgramName = _programName;
            var wasProgramRunning = _isProgramRunning;

            if (_controller == null)
            {
                _programName = "<unknown>";
                _isProgramRunning = false;
            }
            else
            {
                try
                {
                    // The buffer holds up to 255 characters, and the same size is passed to the
                    // native call so it cannot write past it.
                    var programName = new StringBuilder(255);
                    uint state = 0u;
                    VM_FUNC._GetProgramInfo(programName, 255, ref state);
                    _programName = programName.ToString();
                    // Only bit 0 of the native state word means the program is running.
                    _isProgramRunning = (state & 1u) != 0u;
                }
                catch (Exception)
                {
                    Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceError, "*** ERROR (Program Name Update)");
                }
            }

            if (wasProgramRunning != _isProgramRunning || !oldProgramName.Equals(_programName))
            {
                var msg = string.Format("STX Program Name: {0} - Status: {1}running",
                    _programName, _isProgramRunning ? string.Empty : "not ");
                Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo, msg);
            }

            // Sent on every pass whether or not anything changed, so clients get a steady
            // heartbeat.
            _eventHandler.SendNotification();
        }

        #endregion // Methods

        #region NET_VM_FUNC

        /// <summary>Proxy auf die JetStxVM.dll.</summary>
        /// <status>ok</status>
        private static class VM_FUNC
        {
            /// <summary>
            /// Every import resolves this library by name at first call; all entry points use
            /// cdecl.
            /// </summary>
            private const string SZ_DLL_IMPORT_NAME = "JetStxVM.dll";

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "InitSolnoliaVM", CallingConvention = CallingConvention.Cdecl)]
            public static extern int _InitSolnoliaVM(ref NET_VM_STRUCT.STJetvmdllPara pstInitParameters);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "DeinitSolnoliaVM", CallingConvention = CallingConvention.Cdecl)]
            public static extern int _DeinitSolnoliaVM();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "StartInterpreter", CallingConvention = CallingConvention.Cdecl)]
            public static extern int _StartInterpreter();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "TerminateInterpreter", CallingConvention = CallingConvention.Cdecl)]
            public static extern int _TerminateInterpreter();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "InterpreterIsRunning", CallingConvention = CallingConvention.Cdecl)]
            public static extern int _InterpreterIsRunning();

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetControllerID", CallingConvention = CallingConvention.Cdecl)]
            public static extern int _SetControllerID(uint dwControllerID);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SaveNVRAM", CallingConvention = CallingConvention.Cdecl)]
            public static extern int _SaveNVRAM(string strFile);

            /// <summary>
            /// ANSI is required so the native name is read into the StringBuilder as single-byte
            /// text.
            /// </summary>
            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "GetProgramInfo",
                CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
            public static extern int _GetProgramInfo(StringBuilder lpszPrgName, int nLength, ref uint pState);

            #region SetCallback

            /// <summary>
            /// One native entry point takes every callback kind; overloads differ only by delegate
            /// type, and the reason value selects the slot.
            /// </summary>
            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnNotify(uint ulReason, NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnNotify pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnLogger(uint ulReason, NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnLogger pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnInput(uint ulReason, NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnInput pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnOutput(uint ulReason, NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnOutput pfCall);

            [DllImport(SZ_DLL_IMPORT_NAME, EntryPoint = "SetCallback", CallingConvention = CallingConvention.Cdecl)]
            public static extern int SetCallbackOnLedStatusUpdate(uint ulReason, NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnLedStatusUpdate pfCall);

            #endregion // SetCallback
        }

        #endregion // NET_VM_FUNC

        #region NET_VM_STRUCT

        /// <summary>Proxy auf die Parameter der JetStxVM.dll.</summary>
        /// <status>ok</status>
        private static class NET_VM_STRUCT
        {
            /// <summary>Startup-Parameter des VM Interpreter-Thread.</summary>
            public struct STJetvmdllPara
            {
                /// <summary>Versionsnummer der Parameter. <b>Muss auf 1 oder 2 gesetzt sein!</b></summary>
                public int nVersion;
                /// <summary>Root Dir.</summary>
                [MarshalAs(UnmanagedType.LPStr)]
                public string szRootDir;
                /// <summary>Home Dir.</summary>
                [MarshalAs(UnmanagedType.LPStr)]
                public string szHomeDir;
                /// <summary>Com-Port</summary>
                public int nPcomPort;
                /// <summary>Debug-Port - In Version 2.x nun jederzeit !!!</summary>
                public int nDebugPort;
                /// <summary>STX-VM Flag.</summary>
                public uint dwFlags;
                /// <summary>STX-VM Interpreter Prio.</summary>
                public uint ulPrioInterpreter;
                /// <summary>STX-VM TimeBase-Thread Prio.</summary>
                public uint ulPrioTimeBase;
                /// <summary>STX-VM SysIdle-Thread Prio.</summary>
                public uint ulPrioSysIdle;
            }
        }

        #endregion // NET_VM_STRUCT

        #region delegate methods

        /// <summary>Delegate methods to handle Stx VM events.</summary>
        /// <status>like dll 1.x - naked single-threaded</status>
        private class NET_VM_TYPE
        {
            /// <summary>Stellato callback methods.</summary>
            public class JetVMCallbackProc
            {
                /// <summary>Callback für eine Statusmeldung.
                /// <list type="table">
                /// <listheader><term>Button</term>
                ///             <description>Info</description></listheader>
                /// <item><term>JVM_NOTIFY_PROGRAM_LOADED = 0x0001</term>
                ///       <description>Programm wurde geladen.</description></item>
                /// <item><term>JVM_NOTIFY_PROGRAM_STARTED = 0x0002</term>
                ///       <description>Programm/Interpreter wurde gestartet.</description></item>
                /// <item><term>JVM_NOTIFY_PROGRAM_ENDED = 0x0003</term>
                ///       <description>Programmablauf wurde beendet.</description></item>
                /// <item><term>JVM_NOTIFY_SYSTEM_ERROR = 0x0004</term>
                ///       <description>Systemfehler.</description></item>
                /// <item><term>JVM_NOTIFY_UNDEFINED_SYMBOL = 0x0005</term>
                ///       <description>Undefiniertes Symbol.</description></item>
                /// <item><term>JVM_NOTIFY_CALLBACK_INSTALLED = 0x0006</term>
                ///       <description>Callbacks wurde installiert.</description></item>
                /// <item><term>JVM_NOTIFY_INTERPRETER_STARTED = 0x0007</term>
                ///       <description>Interpreter wurde gestartet.</description></item>
                /// <item><term>JVM_NOTIFY_INTERPRETER_ENDED = 0x0008</term>
                ///       <description>Interpreter wurde beendet.</description></item>
                /// </list>
                /// </summary>
                /// <param name="nCode">Code der Meldung:<br/>
                /// <table><tr><td>JVM_NOTIFY_PROGRAM_LOADED</td><td>0x0001</td></tr>
                /// <tr><td>JVM_NOTIFY_PROGRAM_STARTED</td><td>0x0002</td></tr>
                /// <tr><td>JVM_NOTIFY_PROGRAM_ENDED</td><td>0x0003</td></tr>
                /// <tr><td>JVM_NOTIFY_SYSTEM_ERROR</td><td>0x0004</td></tr>
                /// <tr><td>JVM_NOTIFY_UNDEFINED_SYMBOL</td><td>0x0005</td></tr>
                /// <tr><td>JVM_NOTIFY_CALLBACK_INSTALLED</td><td>0x0006</td></tr>
                /// <tr><td>JVM_NOTIFY_INTERPRETER_STARTED</td><td>0x0007</td></tr>
                /// <tr><td>JVM_NOTIFY_INTERPRETER_ENDED</td><td>0x0008</td></tr></table>
                /// <remarks><b>0x0005</b> - noch nicht definierter Variable,
                /// <b>0x0006</b> - erfolgreich Anmeldung bei Aufruf <see cref="VM_FUNC.SetCallbackOnNotify"/>
                ///	<b>0x0007/0x0008</b> - Start/Stop wird durch die Methoden 
                ///		<see cref="VM_FUNC._StartInterpreter()"/> und
                ///		<see cref="VM_FUNC._TerminateInterpreter()"/> ausgelöst.</remarks>
                /// </param>
                /// <returns>Muss immer <b>0</b> sein.</returns>
                /// <status>ok</status>
                [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
                public delegate int JetVMCallbackProcOnNotify(int nCode);

                /// <summary>Callback für eine Logger-Meldung.</summary>
                /// <param name="nCode">Code der Meldung – 0(null) für allg. Info,
                ///		sonst Fehlercode gemäß den Stellato-Library - Funktionen bzw.
                ///		dem beiliegenden STX-VM Wiki Handbuch.</param>
                /// <param name="lpszMsg">Logger-Meldung.</param>
                /// <returns>Muss immer <b>0</b> sein.</returns>
                /// <status>ok</status>
                [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
                public delegate int JetVMCallbackProcOnLogger(int nCode, [In, MarshalAs(UnmanagedType.LPStr)]string lpszMsg);

                /// <summary>Callback für eine Input-Status-Abfrage.</summary>
                /// <param name="nType">Typ der aktuellen Variable: hwInput, hwOutput, hwBit, hwInt, 
                /// hwFloat, hwString, hwVariant.</param>
                /// <param name="nAddr">Register-Addresse der abzufragenden Variable.</param>
                /// <param name="nMask">Bit-Maske des Register der abzufragenden Variable; 
                ///     <b>1</b> für type = hwBit, gemäß den Stellato-Library - Funktionen bzw.
                ///		dem beiliegenden STX-VM Wiki Handbuch, nur aktuell nur hwINPUT 
                ///		(Socket-Adr. = 101 + , abgefrag. Variablen-Wert = V + 0x100).</param>
                /// <param name="pValue">Rückgabewert der abgefragten Variable, der RegisterWert 
                ///		des Ports bei hwInput und bei Variable pVar->nValue
                ///		(nNumber botom up von V II).</param>
                /// <returns>Im Fall von <c>hwEVENT</c>: <c>0</c>, wenn eine Behandlung erfolgreich 
                /// ist; Sonst der der aktuelle Aufrufstyp:<br/>
                /// <table><tr><td>cfNumber = 0</td><td>identify 32-bit variable</td>
                /// <td>hwBIT, hwINT</td></tr><tr><td>cfFloat = 1</td><td>identify 
                /// 32-bit floating variable</td><td>hwFLOAT</td></tr><tr><td>cfFlag = 2</td>
                /// <td>identify 32-bit flagword variable</td><td>hwFLAG</td></tr><tr>
                /// <td>cfString = 4</td><td>identify pointer type (string type)</td>
                /// <td>hwSTRING</td></tr><tr><td>cfVariant = 8</td><td>all klse var. parm.</td>
                /// <td>hwVARIANT</td></tr></table></returns> 
                /// <status>ok</status>
                [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
                public delegate int JetVMCallbackProcOnInput (int nType, int nAddr, int nMask, [In, Out]ref int pValue);

                /// <summary>Callback für eine Output-Status-Abfrage.</summary>
                /// <param name="nType">Typ der aktuellen Variable: hwInput, hwOutput, hwBit, hwInt,
                ///		hwFloat, hwString, hwVariant.</param>
                /// <param name="nAddr">Register-Addresse der abzufragenden Variable.</param>
                /// <param name="nMask">Bit-Maske des Register der abzufragenden Variable;
                ///		<b>1</b> für type = hwBit, gemäß den Stellato-Library - Funktionen bzw.
				///		dem beiliegenden STX-VM Wiki Handbuch, nur aktuell nur hwINPUT 
				///		(Socket-Adr. = 101 + , abgefrag. Variablen-Wert = V + 0x100).</param>
                /// <param name="pValue">Wert der abzuspeichernden Variable, bei hwOutput
				///		der RegisterWert des Ports, sonst der von der Variable pVar->nValue
				///		(nNumber botom up von V II).</param>
                /// <returns>Im Fall von <c>hwEVENT</c>: <c>0</c>, wenn erfolgreich; Sonst der
                ///		der aktuelle Aufrufstyp:<br/>
                /// <table><tr><td>cfNumber = 0</td><td>identify 32-bit variable</td>
                /// <td>hwBIT, hwINT</td></tr><tr><td>cfFloat = 1</td><td>identify 
                /// 32-bit floating variable</td><td>hwFLOAT</td></tr><tr><td>cfFlag = 2</td>
                /// <td>identify 32-bit flagword variable</td><td>hwFLAG</td></tr><tr>
                /// <td>cfString = 4</td><td>identify pointer type (string type)</td>
                /// <td>hwSTRING</td></tr><tr><td>cfVariant = 8</td><td>all klse var. parm.</td>
                /// <td>hwVARIANT</td></tr></table></returns>
                /// <status>ok</status>
                [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
                public delegate int JetVMCallbackProcOnOutput (int nType, int nAddr, int nMask, [In, Out]ref int pValue);

                /// <summary>Callback für LED-Status-Änderung.</summary>
                /// <param name="byLed">Byte-Wert der LED, 1..4</param>
                /// <param name="byMode">Funktion der LED:<br/>
                /// <b>0</b> – aus<br/>
                /// <b>1</b> – ein<br/>
                /// <b>2</b> – blinkt mit 1Hz<br/>
                /// <b>3</b> – blinkt mit 10Hz</param>
                /// <param name="strMsg">Beschreibung</param>
                /// <returns>Muss immer <b>0</b> sein.</returns>
                /// <status>ok</status>
                [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
                public delegate int JetVMCallbackProcOnLedStatusUpdate (byte byLed,	byte byMode, [In, MarshalAs(UnmanagedType.LPStr)]string strMsg);
            }
        }

        #endregion // delegate methods

        /// <summary>
        /// Connects to the VM's debug port on the local machine with the fixed controller id 38.
        /// </summary>
        private class ControllerStxVM : EthernetController
        {
            private const int STX_VM_CONTROLLER_ID = 38;

            public ControllerStxVM(int port) : 
                base(STX_VM_CONTROLLER_ID, 
                    System.Net.IPAddress.Loopback, port, 2000, false, true, false)
            {
            }
        }
    }
}
