/*
 * Connects the native interpreter's callbacks to a managed IJetStxVMCallback. JetEventHandler
 * creates one delegate per callback kind up front; setting Enabled to true registers them with the
 * native SetCallback entry, and setting it to false clears them again. Notify, logger and LED
 * callbacks are forwarded only while enabled and while a handler is set, and handler exceptions
 * are traced and dropped. The output callback writes I/O states into boolean arrays shared with
 * the owning JetStxVM and raises IOStateChanged, while the input callback reads those arrays back
 * or serves clock values for integer and variant reads.
 */
using System;
using System.Diagnostics;


namespace Solnolia.StxVM
{
    /// <summary>This is a wrapper of JetStxVM.dll.</summary>
    partial class JetStxVM
    {
        #region JetEventHandler

        /// <summary>
        /// Numeric type codes that native callbacks pass as nType; OnInputProc and OnOutputProc
        /// cast nType to this enum to choose a branch.
        /// </summary>
        private enum THARDWARE
        {
            hwFLAG = 0,
            hwINPUT = 1,
            hwOUTPUT = 2,
            hwBIT = 3,
            hwINT = 4,
            hwFLOAT = 5,
            hwSTRING = 6,
            hwVARIANT = 7
        }

        /// <summary>
        /// Reason codes passed to SetCallback to pick the callback slot; all five registrations go
        /// through the same native entry point, each with its own delegate type.
        /// </summary>
        private static class JVM_CALLBACK_TYPE
        {
            public const uint logger = 0u;
            public const uint notify = 1u;
            public const uint input = 2u;
            public const uint output = 3u;
            public const uint ledStatusUpdate = 8u;
        }

        private class JetEventHandler
        {
            /// <summary>
            /// The delegates are created once and held in fields, so the instances handed to native
            /// code stay reachable for as long as this handler lives, and StartListening always
            /// registers the same objects.
            /// </summary>
            private readonly NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnNotify _onNotify;
            private readonly NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnLogger _onLogger;
            private readonly NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnInput _onInput;
            private readonly NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnOutput _onOutput;
            private readonly NET_VM_TYPE.JetVMCallbackProc.JetVMCallbackProcOnLedStatusUpdate _onLedStatusUpdate;
            /// <summary>
            /// These are the owner's arrays, not copies; SetInput writes them and the callbacks
            /// below read and write them, always under a lock on the array itself.
            /// </summary>
            private readonly bool[] _inputs;
            private readonly bool[] _outputs;

            private IJetStxVMCallback _callbackHandler;
            private bool _enabled;

            /// <summary>
            /// The ref parameters are only read to store the array references. Because _enabled
            /// starts false, nothing is registered until Enabled is set to true.
            /// </summary>
            public JetEventHandler(ref bool[] inputs, ref bool[] outputs)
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

            /// <summary>
            /// The getter reads without the lock. The setter returns early when the value is
            /// unchanged, so registration never repeats. For example, DeinitSolnoliaVM sets false
            /// and then TerminateInterpreter sets false again, and the second set does nothing.
            /// </summary>
            public bool Enabled
            {
                get
                {
                    return _enabled;
                }
                set
                {
                    lock (this)
                    {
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

            private void StartListening()
            {
                VM_FUNC.SetCallbackOnLogger(JVM_CALLBACK_TYPE.logger, _onLogger);
                VM_FUNC.SetCallbackOnNotify(JVM_CALLBACK_TYPE.notify, _onNotify);
                VM_FUNC.SetCallbackOnInput(JVM_CALLBACK_TYPE.input, _onInput);
                VM_FUNC.SetCallbackOnOutput(JVM_CALLBACK_TYPE.output, _onOutput);
                VM_FUNC.SetCallbackOnLedStatusUpdate(JVM_CALLBACK_TYPE.ledStatusUpdate, _onLedStatusUpdate);
            }

            /// <summary>
            /// Passing null in each slot detaches the managed delegates from the native side.
            /// </summary>
            private void StopListening()
            {
                VM_FUNC.SetCallbackOnLogger(JVM_CALLBACK_TYPE.logger, null);
                VM_FUNC.SetCallbackOnNotify(JVM_CALLBACK_TYPE.notify, null);
                VM_FUNC.SetCallbackOnInput(JVM_CALLBACK_TYPE.input, null);
                VM_FUNC.SetCallbackOnOutput(JVM_CALLBACK_TYPE.output, null);
                VM_FUNC.SetCallbackOnLedStatusUpdate(JVM_CALLBACK_TYPE.ledStatusUpdate, null);
            }

            /// <summary>
            /// May be null; InitSolnoliaVM fills it from the WCF callback channel when no handler
            /// was given to the constructor.
            /// </summary>
            public IJetStxVMCallback Callback
            {
                get
                {
                    return _callbackHandler;
                }
                set
                {
                    _callbackHandler = value;
                }
            }

            /// <summary>
            /// Gate for the notify, logger, LED and I/O events: both events enabled and a handler
            /// present.
            /// </summary>
            private bool CanNotify
            {
                get
                {
                    return Enabled && _callbackHandler != null;
                }
            }

            /// <summary>
            /// Text containing the given substring is dropped; other text goes out as a logger
            /// message with code -1111. This path checks only for a handler, not Enabled, and a
            /// failing handler is traced and ignored.
            /// </summary>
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
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceInfo,
                            "Callback 'OnLoggerMessage' failed: " + ex);
                    }
                }
            }

            /// <summary>
            /// UpdateProgramState calls this on every poll, about every 750 ms, sending code -3333
            /// through the same CanNotify gate as native notifications.
            /// </summary>
            public void SendNotification()
            {
                OnNotifyProc(-3333);
            }

            /// <summary>
            /// Uses code 0 and goes through the same path as a native log line, so it is dropped
            /// while events are disabled.
            /// </summary>
            public void LogMessage(string msg)
            {
                OnLoggerProc(0, msg);
            }

            #region Callbacks

            /// <summary>
            /// Always returns 0, and the handler's exceptions are caught here so they never reach
            /// the native caller.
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
                    // Surrounding whitespace is trimmed and one newline is appended, so "
                    // started\r\n" becomes "started" followed by Environment.NewLine.
                    var args = new LoggerEventArgs(nCode, lpszMsg.Trim() + Environment.NewLine);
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

            private int OnLedStatusUpdate(byte byLed, byte byMode, string strMsg)
            {
                if (CanNotify)
                {
                    LedStatusEventArgs args = new LedStatusEventArgs(byLed, byMode, strMsg);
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
            /// Maps register addresses to slots by subtracting 101: address 101 is slot 0 and 116
            /// is slot 15, while 100 or 117 are ignored. Both arrays have 16 entries, so the one
            /// bound covers both. Returns nType in every case.
            /// </summary>
            private int OnOutputProc(int nType, int nAddr, int nMask, ref int pValue)
            {
                const int REG_DOUT_BASE = 101;
                int nr = nAddr - REG_DOUT_BASE;

                // For output
                if (0 <= nr && nr < OUTPUT_COUNT)
                {
                    var t = (THARDWARE)nType;
                    // Any nonzero register value counts as ON.
                    var b = pValue != 0;
                    IOStateEventArgs args = null;

                    // Buffering
                    switch (t)
                    {
                        case THARDWARE.hwINPUT:
                            lock (_inputs)
                            {
                                _inputs[nr] = b;
                            }

                            args = new IOStateEventArgs(false, nr, b);
                            break;

                        case THARDWARE.hwOUTPUT:
                            lock (_outputs)
                            {
                                _outputs[nr] = b;
                            }

                            args = new IOStateEventArgs(true, nr, b);
                            break;
                    }

                    // Emit Event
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
            /// Reads back slot nAddr - 101 for input and output types. Other types with an in-range
            /// slot fall through to return nType, leaving pValue unchanged.
            /// </summary>
            private int OnInputProc(int nType, int nAddr, int nMask, ref int pValue)
            {
                int nr = nAddr - 101;
                // Only slots 0 to 15 are served for inputs and outputs; integer or variant reads go
                // on to the clock registers below.
                if ((nr < 0 || nr > 15) && nType != (int)THARDWARE.hwINT && nType != (int)THARDWARE.hwVARIANT)
                {
                    return nType;
                }

                THARDWARE t = (THARDWARE)nType;
                switch (t)
                {
                    case THARDWARE.hwINPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                            string.Format("Event: input[{0}] = {1}", nr, _inputs[nr] ? "ON" : "OFF"));
                        lock (_inputs)
                        {
                            pValue = _inputs[nr] ? 1 : 0;
                        }

                        break;
                    case THARDWARE.hwOUTPUT:
                        Trace.WriteLineIf(Settings.TraceSwitchStxVM.TraceVerbose,
                            string.Format("Event: output[{0}] = {1}", nr, _outputs[nr] ? "ON" : "OFF"));
                        lock (_outputs)
                        {
                            pValue = _outputs[nr] ? 1 : 0;
                        }

                        break;
                    case THARDWARE.hwINT:
                    case THARDWARE.hwVARIANT:
                        // For integer and variant reads the address, not a slot, selects a clock
                        // field of local time; unmatched addresses leave pValue unchanged.
                        DateTime dt = DateTime.Now;

                        switch (nAddr)
                        {
                            case 2911: pValue = dt.Second; break;
                            case 2912: pValue = dt.Minute; break;
                            case 2913: pValue = dt.Hour; break;
                            // DayOfWeek counts from Sunday, so Sunday yields 0 and Saturday yields
                            // 6.
                            case 2914: pValue = (int)dt.DayOfWeek; break;
                            case 2915: pValue = dt.Day; break;
                            case 2916: pValue = dt.Month; break;
                            case 2917:
                                // Two-digit year: 2024 yields 24 and 1999 yields 99.
                                if (dt.Year >= 2000)
                                {
                                    pValue = dt.Year - 2000;
                                }
                                else
                                {
                                    pValue = dt.Year - 1900;
                                }

                                break;
                        }

                        // Integer and variant reads return 4 instead of nType, whether or not the
                        // address matched.
                        return 4;
                }

                return nType;
            }

            #endregion // Callbacks
        }

        #endregion // JetEventHandler
    }
}
