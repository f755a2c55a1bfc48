/*
 * Wraps one process-wide CEcRasClientDotNet instance, created by Init and torn down by Release,
 * and exposes its EtherCAT master and slave queries as plain methods and as callback-style Async
 * methods. All shared state is static and guarded by one lock taken with Monitor.TryEnter and a
 * bounded wait, so a busy lock yields a timeout code or a default value instead of blocking
 * indefinitely. Most Async methods run the work inline on any thread other than the registered UI
 * thread and hand it to Task.Run only when called from that UI thread, reporting the result
 * through the supplied callback either way. Native notifications are traced, and a few are turned
 * into Notification events. Slave names, submodule counts and module idents are read through CoE
 * SDO uploads, with fallbacks between object indices.
 */
using EcWrapperDotNet;
using RASClient.Contracts.EthercatRasClient;
using RASClient.Contracts.EthercatRasClient.Wrapper;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace RASClient.Impl.EthercatRasClient.Wrapper
{
    /// <summary>
    /// Because the client, lock, worker task and UI thread id are static, every instance of this
    /// class shares one native client and one busy indicator.
    /// </summary>
    public class CEcRasClientDotNetWrapper : ICEcRasClientDotNetWrapper
    {
        /// <summary>
        /// This one lock serialises client creation, release, validity checks and task scheduling
        /// across all instances. Monitor is reentrant, so a thread that already holds it re-enters
        /// without waiting, for example when DoOpenAsync calls DoOpen, which then reads IsValid.
        /// </summary>
        private static readonly object _Lock = new object();
        /// <summary>
        /// This is null until Init succeeds and again after Release. Every query checks IsValid
        /// first and returns its own fallback value while this is null.
        /// </summary>
        private static CEcRasClientDotNet _ValvoviaRasClientDotNet = null;
        /// <summary>
        /// Set when an Async method hands work to Task.Run and cleared in that task's finally
        /// block. IsBusy reports whether it is non-null.
        /// </summary>
        private static Task _CurrentWorkerTask = null;

        /// <summary>
        /// This is the wait used by every TryEnter on _Lock. DoOpen raises it to TimeoutLockForOpen
        /// while the open runs and restores TimeoutLockDefault in its finally block. Calls on this
        /// same instance that arrive during an open therefore wait up to 15 s instead of 2 s.
        /// </summary>
        private int TimeoutLockCurrent = TimeoutLockDefault;
        private const int TimeoutLockForOpen = 15 * 1000;
        private const int TimeoutLockDefault = 2 * 1000;

        /// <summary>
        /// Gates the output of TraceWarning and TraceError. It is readonly and initialised to true.
        /// </summary>
        private readonly bool activateTrace = true;
        /// <summary>
        /// Holds the managed thread id of the UI thread and is shared by all instances. 0 means
        /// unset: isUIThread is then false, and every Async method runs its work synchronously on
        /// the caller.
        /// </summary>
        private static int _UIThreadId;

        public event EventHandler<EcRasNotificationArgs> Notification;

        /// <summary>
        /// The backing field is static, so setting this from any instance changes the dispatch of
        /// all instances.
        /// </summary>
        public int UIThreadId
        {
            get { return _UIThreadId; }
            set { _UIThreadId = value; }
        }

        /// <summary>
        /// True only when a non-zero UI thread id has been registered and the current thread
        /// matches it. This is the test that decides whether an Async method hands its work to
        /// Task.Run.
        /// </summary>
        private bool isUIThread
        {
            get
            {
                if(_UIThreadId == 0)
                    return false;

                return System.Threading.Thread.CurrentThread.ManagedThreadId == _UIThreadId;
            }
        }

        private bool _isConnecting = false;
        /// <summary>
        /// True only while DoOpen holds the lock around the native open and registration. DoOpen
        /// resets it in its finally block even if the open throws.
        /// </summary>
        public bool IsConnecting => _isConnecting;

        /// <summary>
        /// Checks under the lock, with the current lock timeout, that the shared client exists. A
        /// timeout is traced and reported as false, so callers treat a congested lock the same as a
        /// missing client.
        /// </summary>
        private bool IsValid
        {
            get
            {
                if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
                {
                    try
                    {
                        return _ValvoviaRasClientDotNet != null;
                    }
                    finally
                    {
                        Monitor.Exit(_Lock);
                    }
                }
                else
                {
                    TraceError($"IsValid.get() => Timeout lock!");
                    return false;
                }

            }
        }
        /// <summary>
        /// Creates the shared client once and subscribes this instance's handlers to its six
        /// notification events. A second call while a client exists changes nothing and returns
        /// true. It returns false when the lock cannot be taken in time.
        /// </summary>
        public bool Init()
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(_ValvoviaRasClientDotNet == null)
                    {
                        _ValvoviaRasClientDotNet = new CEcRasClientDotNet();
                        _ValvoviaRasClientDotNet.OnRasNotification += OnRasNotification;
                        _ValvoviaRasClientDotNet.OnEcNotification += OnEcNotification;
                        _ValvoviaRasClientDotNet.OnDbgMsgNotification += OnOnDbgMsgNotification;
                        _ValvoviaRasClientDotNet.OnAppNotification += OnAppNotification;
                        _ValvoviaRasClientDotNet.OnPerfNotification += OnPerfNotification;
                        _ValvoviaRasClientDotNet.OnTranslateNotification += OnTranslateNotification;
                    }
                    return _ValvoviaRasClientDotNet != null;
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"InitRasClient() => Timeout lock!");
                return false;
            }
        }
        /// <summary>
        /// Tears the shared client down in order: UnregisterClient, unsubscribe the handlers,
        /// Close, Dispose, then clear the field so a later Init builds a fresh client. It does
        /// nothing if no client exists. On a lock timeout the client stays alive and only an error
        /// is traced.
        /// </summary>
        public void Release()
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(_ValvoviaRasClientDotNet != null)
                    {
                        _ValvoviaRasClientDotNet.UnregisterClient();
                        _ValvoviaRasClientDotNet.OnRasNotification -= OnRasNotification;
                        _ValvoviaRasClientDotNet.OnEcNotification -= OnEcNotification;
                        _ValvoviaRasClientDotNet.OnDbgMsgNotification -= OnOnDbgMsgNotification;
                        _ValvoviaRasClientDotNet.OnAppNotification -= OnAppNotification;
                        _ValvoviaRasClientDotNet.OnPerfNotification -= OnPerfNotification;
                        _ValvoviaRasClientDotNet.OnTranslateNotification -= OnTranslateNotification;
                        _ValvoviaRasClientDotNet.Close();
                        _ValvoviaRasClientDotNet.Dispose();
                        _ValvoviaRasClientDotNet = null;
                    }
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"ReleaseRasClient() => Timeout lock!");
            }
        }

        /// <summary>
        /// Only traces the code and message. msg is passed by ref but left unchanged.
        /// </summary>
        private void OnTranslateNotification(uint code, ref string msg)
        {
            string message = $"Code: {code}, msg:  {msg}";
            TraceInfo($"OnTranslateNotification() => {message}");
        }

        private void OnPerfNotification(string functionname, uint usedtime)
        {
            string message = $"Functionname: {functionname}, usedtime:  {usedtime}";
            TraceInfo($"OnPerfNotification() => {message}");
        }

        /// <summary>
        /// Answers every application notification with an empty output buffer and traces the code.
        /// inData is not read.
        /// </summary>
        private void OnAppNotification(uint code, byte[] inData, out byte[] outData)
        {
            outData = new byte[] { };
            TraceInfo($"OnAppNotification() => Code: {code}");
        }

        /// <summary>
        /// Traces every debug message. It also raises Notification with Error_Timeout when an
        /// API-type, error-level message contains the return-code text in the condition. All other
        /// messages are only traced.
        /// </summary>
        private void OnOnDbgMsgNotification(DN_EC_LOG_TYPE type, DN_EC_LOG_LEVEL severity, string msg)
        {
            string t = type.ToString();
            string s = severity.ToString();
            string m = $"Type: {t}, Severity:  {s}, Message: {msg}";

            if((type == DN_EC_LOG_TYPE.eEcLogType_API) && (severity == DN_EC_LOG_LEVEL.eEcLogLevel_Error) && msg.Contains("Returning 0x98110010"))
            {
                Notification?.Invoke(this, new EcRasNotificationArgs(NotificationType.EthercatError, "Timeout") { Code = NotificationCode.Error_Timeout });
            }

            TraceInfo($"OnOnDbgMsgNotification() => {m}");
        }

        /// <summary>
        /// Builds one text from the type, the code and each message followed by a newline, for
        /// example "Type: T, Code: C, Message(s): a\nb\n". The text is only traced; no Notification
        /// is raised here.
        /// </summary>
        private void OnEcNotification(DN_NotifyType type, DN_NotifyCode code, object data, string[] errMsgs)
        {
            string t = type.ToString();
            string c = code.ToString();
            string m = $"Type: {t}, Code: {c}, Message(s): ";

            foreach(var errMsg in errMsgs)
            {
                m += $"{errMsg}\n";
            }

            TraceInfo($"OnEcNotification() => {m}");
        }

        /// <summary>
        /// Traces like OnEcNotification and maps INFO codes to connection events. If the first
        /// message contains "disconnected" (string.Contains is ordinal, so case-sensitive),
        /// Info_Disconnected is raised; otherwise Info_Connected is raised, including when the
        /// message array is empty. Other codes are only traced. Both events use
        /// NotificationType.EthercatError and are raised synchronously on the thread running this
        /// callback.
        /// </summary>
        private void OnRasNotification(DN_NotifyType type, DN_RasNotifyCode code, object data, string[] errMsgs)
        {
            string t = type.ToString();
            string c = code.ToString();
            string m = $"Type: {t}, Code: {c}, Message(s): ";
            foreach(var errMsg in errMsgs)
            {
                m += $"{errMsg}\n";
            }

            if(code == DN_RasNotifyCode.eRasNotify_INFO)
            {
                if(errMsgs.Length != 0 && errMsgs[0].Contains("disconnected"))
                {
                    Notification?.Invoke(this, new EcRasNotificationArgs(NotificationType.EthercatError, "Disconnected") { Code = NotificationCode.Info_Disconnected });
                }
                else
                {
                    Notification?.Invoke(this, new EcRasNotificationArgs(NotificationType.EthercatError, "Connected") { Code = NotificationCode.Info_Connected });
                }
            }

            TraceInfo($"OnRasNotification() => {m}");
        }

        /// <summary>
        /// True while a task handed to Task.Run has been scheduled and has not yet reached its
        /// finally block. Inline runs never set it.
        /// </summary>
        public bool IsBusy => _CurrentWorkerTask != null;

        /// <summary>
        /// Returns UNKNOWN when no client exists, otherwise the native master state.
        /// </summary>
        private DN_EC_T_STATE GetMasterState()
        {
            if(!IsValid) { return DN_EC_T_STATE.eEcatState_UNKNOWN; }
            return _ValvoviaRasClientDotNet.GetMasterState();
        }
        /// <summary>
        /// Unlike the other Async methods, the path for a non-UI thread runs before the lock is
        /// taken, so this method never reports a lock timeout on that path. Only IsValid inside
        /// GetMasterState waits for the lock. From the UI thread the lock is held just long enough
        /// to schedule the task.
        /// </summary>
        public void GetMasterStateAsync(Action<DN_EC_T_STATE> actionResult)
        {
            if(!isUIThread)
            {
                DN_EC_T_STATE t = GetMasterState();
                actionResult?.Invoke(t);
                return;
            }

            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    // The callback runs from the finally block on a pool thread, so it fires even
                    // if GetMasterState throws, with UNKNOWN in that case. A callback that touches
                    // UI state has to marshal back to the UI thread itself.
                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        DN_EC_T_STATE res = DN_EC_T_STATE.eEcatState_UNKNOWN;
                        try
                        {
                            res = GetMasterState();
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"GetMasterStateAsync() => Timeout lock!");
                // A lock timeout is reported through the same callback as UNKNOWN, so the caller
                // cannot tell it apart from a missing client.
                actionResult?.Invoke(DN_EC_T_STATE.eEcatState_UNKNOWN);
                return;
            }
        }

        /// <summary>
        /// Returns EC_E_ERROR when no client exists. dwTimeout is passed to the native call
        /// unchanged.
        /// </summary>
        private ECError SetMasterState(uint dwTimeout, DN_EC_T_STATE eReqState)
        {
            if(!IsValid) { return ECError.EC_E_ERROR; }
            return _ValvoviaRasClientDotNet.SetMasterState(dwTimeout, eReqState);
        }
        /// <summary>
        /// On a non-UI thread the native SetMasterState runs while _Lock is held. For as long as
        /// the state change takes, other wrapper calls wait up to the lock timeout (2 s by default)
        /// and then fall back to their timeout result. From the UI thread only the scheduling
        /// happens under the lock, and the worker takes the lock only briefly inside IsValid.
        /// </summary>
        public void SetMasterStateAsync(uint dwTimeout, DN_EC_T_STATE eReqState, Action<ECError> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        ECError r = SetMasterState(dwTimeout, eReqState);
                        actionResult?.Invoke(r);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        ECError res = ECError.EC_E_NOERROR;
                        try
                        {
                            res = SetMasterState(dwTimeout, eReqState);
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"SetMasterStateAsync() => Timeout lock!");
                // A lock timeout maps to EC_E_TIMEOUT, which callers can tell apart from the
                // EC_E_ERROR returned for a missing client.
                actionResult?.Invoke(ECError.EC_E_TIMEOUT);
                return;
            }
        }

        /// <summary>
        /// A synchronous passthrough. uint.MaxValue signals that no client exists.
        /// </summary>
        public uint GetSlaveIdAtPosition(ushort wAutoIncAddress)
        {
            if(!IsValid) { return uint.MaxValue; }
            return _ValvoviaRasClientDotNet.GetSlaveIdAtPosition(wAutoIncAddress);
        }
        /// <summary>
        /// Both out values are zeroed first, so they are defined when the client is missing and
        /// EC_E_ERROR is returned.
        /// </summary>
        private ECError GetSlaveState(uint dwSlaveId, out ushort pwCurrDevState, out ushort pwReqDevState)
        {
            pwCurrDevState = 0;
            pwReqDevState = 0;
            if(!IsValid) { return ECError.EC_E_ERROR; }

            return _ValvoviaRasClientDotNet.GetSlaveState(dwSlaveId, out pwCurrDevState, out pwReqDevState);
        }
        /// <summary>
        /// Uses the same dispatch as SetMasterStateAsync. The callback receives the error code, the
        /// current state and the requested state. On a lock timeout it receives EC_E_TIMEOUT with
        /// both states 0.
        /// </summary>
        public void GetSlaveStateAsync(uint dwSlaveId, Action<ECError, ushort, ushort> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        ECError r;
                        ushort c;
                        ushort p;
                        r = GetSlaveState(dwSlaveId, out c, out p);
                        actionResult?.Invoke(r, c, p);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        ECError res = ECError.EC_E_NOERROR;
                        ushort pwCurrDevState = 0;
                        ushort pwReqDevState = 0;
                        try
                        {
                            res = GetSlaveState(dwSlaveId, out pwCurrDevState, out pwReqDevState);
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res, pwCurrDevState, pwReqDevState);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"SetMasterStateAsync() => Timeout lock!");
                actionResult?.Invoke(ECError.EC_E_TIMEOUT, 0, 0);
                return;
            }
        }

        /// <summary>
        /// Reports true only if every connected slave answers GetSlaveState without error and its
        /// current state equals OP. A count of 0 gives true because the loop never runs. A missing
        /// client gives false at once. resAction is invoked without a null check, so callers must
        /// pass one.
        /// </summary>
        public void GetAllSubDevicesInStatOperationalAsync(Action<bool> resAction)
        {
            if(!IsValid)
            {
                resAction.Invoke(false);
                return;
            }

            // The count comes through GetNumConnectedSlavesAsync, so the loop runs inline or on a
            // pool thread depending on the caller. Each loop index is used directly as the slave
            // id for GetSlaveState. The first failing slave ends the loop: with 3 slaves where
            // slave 1 is in SAFEOP, slave 2 is never queried.
            GetNumConnectedSlavesAsync((count) =>
            {
                // Benutz initialiserten Wert
                bool slaveInit = true;

                for(ushort i = 0; i < count; i++)
                {
                    ECError res;
                    ushort ctState = 0, reqState = 0;
                    res = GetSlaveState(i, out ctState, out reqState);
                    if(res != ECError.EC_E_NOERROR || ctState != (ushort)(DN_EC_T_STATE.eEcatState_OP))
                    {
                        slaveInit = false;
                        break;
                    }
                }

                resAction.Invoke(slaveInit);
            });
        }

        /// <summary>
        /// Calls the native DoOpen with true as its second argument and, on success,
        /// RegisterClient, whose results are not used. Init must have run first, otherwise the
        /// result is EC_E_NOTSUPPORTED. An exception from the native calls is swallowed and also
        /// reported as EC_E_NOTSUPPORTED. A lock timeout gives EC_E_TIMEOUT.
        /// </summary>
        private ECError DoOpen(DN_EC_T_INIT_PARMS_RAS_CLIENT param)
        {
            if(!IsValid) { return ECError.EC_E_NOTSUPPORTED; }

            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                // The flag and the longer lock timeout are set only after this thread holds the
                // lock.
                _isConnecting = true;
                // This is an instance field, so only other calls on this same wrapper instance get
                // the 15 s wait.
                TimeoutLockCurrent = TimeoutLockForOpen;

                try
                {
                    try
                    {
                        ECError res = _ValvoviaRasClientDotNet.DoOpen(param, true);
                        if(res != ECError.EC_E_NOERROR)
                        {
                            TraceError($"DoOpen() failed! => {res}");
                        }
                        else
                        {
                            _ValvoviaRasClientDotNet.RegisterClient(out DN_EC_T_REGISTERRESULTS Res);
                        }
                        return res;
                    }
                    catch(Exception) { }
                    return ECError.EC_E_NOTSUPPORTED;
                }
                finally
                {
                    // The default timeout is restored and the flag cleared before the lock is
                    // released, so the next lock owner sees the normal settings.
                    TimeoutLockCurrent = TimeoutLockDefault;
                    _isConnecting = false;
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"DoOpen() => Timeout lock!");
                return ECError.EC_E_TIMEOUT;
            }
        }
        /// <summary>
        /// From a non-UI thread, DoOpen runs inline while this method already holds _Lock, and
        /// DoOpen's own TryEnter re-enters it. From the UI thread, the open runs on a pool thread
        /// that must take the lock itself after this method releases it.
        /// </summary>
        public void DoOpenAsync(DN_EC_T_INIT_PARMS_RAS_CLIENT param, Action<ECError> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        ECError r = DoOpen(param);
                        actionResult?.Invoke(r);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        ECError res = ECError.EC_E_NOERROR;
                        try
                        {
                            res = DoOpen(param);
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"DoOpenAsync() => Timeout lock!");
                actionResult?.Invoke(ECError.EC_E_TIMEOUT);
                return;
            }
        }

        /// <summary>
        /// Returns an empty string when no client exists.
        /// </summary>
        public string GetErrorText(ECError error)
        {
            if(!IsValid) { return ""; }
            return _ValvoviaRasClientDotNet.GetErrorText(error);
        }
        /// <summary>
        /// Uses the same dispatch as SetMasterStateAsync. On a lock timeout the callback receives a
        /// fixed timeout message in place of an error text.
        /// </summary>
        public void GetErrorTextAsync(ECError error, Action<string> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        string r = GetErrorText(error);
                        actionResult?.Invoke(r);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        string errText = "";
                        try
                        {
                            errText = GetErrorText(error);
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(errText);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"GetErrorTextAsync() => Timeout lock!");
                actionResult?.Invoke($"GetErrorTextAsync() => Timeout lock!");
                return;
            }
        }

        /// <summary>
        /// Returns 0 when no client exists, the same value as an empty bus.
        /// </summary>
        private uint GetNumConnectedSlaves()
        {
            if(!IsValid) { return 0; }
            return _ValvoviaRasClientDotNet.GetNumConnectedSlaves();
        }
        /// <summary>
        /// Uses the same dispatch as SetMasterStateAsync. A missing client and a lock timeout both
        /// report 0 connected slaves.
        /// </summary>
        public void GetNumConnectedSlavesAsync(Action<uint> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        uint r = GetNumConnectedSlaves();
                        actionResult?.Invoke(r);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        uint res = 0;
                        try
                        {
                            res = GetNumConnectedSlaves();
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"GetNumConnectedSlavesAsync() => Timeout lock!");
                actionResult?.Invoke(0);
                return;
            }
        }

        /// <summary>
        /// Unlike GetNumConnectedSlaves, this catches exceptions from the native call, traces them
        /// and reports 0.
        /// </summary>
        private uint GetNumConfiguredSlaves()
        {
            if(!IsValid) { return 0; }
            try
            {
                return _ValvoviaRasClientDotNet.GetNumConfiguredSlaves();
            }
            catch(Exception ex)
            {
                TraceError($"CEcRasClientDotNetWrapper.GetNumConfiguredSlaves() => exception occured! => Message: {ex.Message}");
            }
            return 0;
        }
        /// <summary>
        /// Uses the same dispatch as SetMasterStateAsync. A missing client, an exception and a lock
        /// timeout all report 0.
        /// </summary>
        public void GetNumConfiguredSlavesAsync(Action<uint> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        uint r = GetNumConfiguredSlaves();
                        actionResult?.Invoke(r);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        uint res = 0;
                        try
                        {
                            res = GetNumConfiguredSlaves();
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"GetNumConfiguredSlavesAsync() => Timeout lock!");
                actionResult?.Invoke(0);
                return;
            }
        }

        /// <summary>
        /// Returns uint.MaxValue when no client exists.
        /// </summary>
        private uint GetSlaveId(ushort address)
        {
            if(!IsValid) { return uint.MaxValue; }

            return _ValvoviaRasClientDotNet.GetSlaveId(address);
        }
        /// <summary>
        /// The fallbacks differ: a missing client gives uint.MaxValue through GetSlaveId, while a
        /// lock timeout gives 0.
        /// </summary>
        public void GetSlaveIdAsync(ushort address, Action<uint> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        uint r = GetSlaveId(address);
                        actionResult?.Invoke(r);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        uint res = 0;
                        try
                        {
                            res = GetSlaveId(address);
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"GetSlaveIdAsync() => Timeout lock!");
                actionResult?.Invoke(0);
                return;
            }
        }

        /// <summary>
        /// Returns EC_E_ERROR when no client exists. Otherwise the slave id, the requested state
        /// and the timeout go straight to the native call.
        /// </summary>
        private ECError SetSlaveState(uint slaveId, ushort newState, uint dwTimeout)
        {
            if(!IsValid) { return ECError.EC_E_ERROR; }

            return _ValvoviaRasClientDotNet.SetSlaveState(slaveId, newState, dwTimeout);
        }
        /// <summary>
        /// Uses the same dispatch as SetMasterStateAsync. On a non-UI thread the native state
        /// change runs while the lock is held.
        /// </summary>
        public void SetSlaveStateAsync(uint slaveId, ushort newState, uint dwTimeout, Action<ECError> actionResult)
        {
            if(Monitor.TryEnter(_Lock, TimeSpan.FromMilliseconds(TimeoutLockCurrent)))
            {
                try
                {
                    if(!isUIThread)
                    {
                        ECError r = SetSlaveState(slaveId, newState, dwTimeout);
                        actionResult?.Invoke(r);
                        return;
                    }

                    _CurrentWorkerTask = Task.Run(() =>
                    {
                        ECError res = ECError.EC_E_NOERROR;
                        try
                        {
                            res = SetSlaveState(slaveId, newState, dwTimeout);
                        }
                        finally
                        {
                            _CurrentWorkerTask = null;
                            actionResult?.Invoke(res);
                        }
                    });
                }
                finally
                {
                    Monitor.Exit(_Lock);
                }
            }
            else
            {
                TraceError($"SetSlaveStateAsync() => Timeout lock!");
                actionResult?.Invoke(ECError.EC_E_TIMEOUT);
                return;
            }
        }


        /// <summary>
        /// Builds a display name for the slave at an auto-increment position, trying in order: the
        /// slave property name, then a CoE SDO read of object 0x1008 subindex 0 when the master and
        /// slave states allow it, then a vendor and product text. It returns "Vendor: Unknown,
        /// Product: Unknown" when the bus info lookup fails. It returns "?!?" when no client exists
        /// or an exception is thrown.
        /// </summary>
        public string GetSlaveName(ushort autoincrement)
        {
            string deviceName = "?!?";
            if (!IsValid)
            {
                return deviceName;
            }

            try
            {
                DN_EC_T_BUS_SLAVE_INFO info;
                // false is passed as-is as the first argument, and autoincrement selects the bus
                // position. The info it fills supplies the slave id, mailbox protocols, vendor and
                // product used below.
                var res = _ValvoviaRasClientDotNet.GetBusSlaveInfo(false, autoincrement, out info);
                if (res != ECError.EC_E_NOERROR || info == null)
                {
                    TraceError($"GetSlaveName: GetBusSlaveInfo failed for slave {autoincrement}");
                    return "Vendor: Unknown, Product: Unknown";
                }

                // Both states are read before GetSlaveProp. The return code of GetSlaveState is
                // ignored.
                DN_EC_T_STATE masterState = GetMasterState();
                ushort slaveState;
                ushort slaveStateReq;
                _ValvoviaRasClientDotNet.GetSlaveState(info.dwSlaveId, out slaveState, out slaveStateReq);
                DN_EC_T_SLAVE_PROP prop;
                // A successful property read returns achName at once, so the state checks and the
                // SDO read below run only when GetSlaveProp returns false.
                if (_ValvoviaRasClientDotNet.GetSlaveProp(info.dwSlaveId, out prop) == true)
                    return prop.achName;

                // The comparisons rely on the numeric order of DN_EC_T_STATE values. The SDO path
                // is tried only when the master is at SAFEOP or above and the slave at PREOP or
                // above.
                if (masterState >= DN_EC_T_STATE.eEcatState_SAFEOP && slaveState >= (ushort)DN_EC_T_STATE.eEcatState_PREOP)
                {
                    // The code treats bit 0x04 of the supported mailbox protocols as CoE support,
                    // as the warning in the else branch shows.
                    if ((info.wMbxSupportedProtocols & 0x04) != 0)
                    {
                        const ushort index = 0x1008;
                        const byte subIndex = 0;
                        byte[] buf = new byte[256];
                        var bufLen = (uint)buf.Length;
                        uint validInBytes;

                        // The slave id is cast to ushort for the gateway call. The 256-byte buffer
                        // bounds the name, 5000 is passed as the timeout and 0 as the last
                        // argument.
                        var errSdo = _ValvoviaRasClientDotNet.MbxGatewayCoeSdoUpload((ushort)info.dwSlaveId, index, subIndex, buf, bufLen, out validInBytes, 5000, 0);
                        if (errSdo == ECError.EC_E_NOERROR && validInBytes > 0)
                        {
                            // Only the validInBytes reported by the upload are converted, so the
                            // unused tail of the buffer is not part of the name.
                            deviceName = _ValvoviaRasClientDotNet.ConvertMasterStringFromBytes(buf, 0, (int)validInBytes);
                            return deviceName;
                        }
                        else
                        {
                            TraceError($"GetSlaveName: CoE SDO Upload failed with {errSdo}");
                        }
                    }
                    else
                    {
                        TraceWarning($"GetSlaveName: Slave {info.dwSlaveId} does not support CoE");
                    }
                }

                // This fallback is used when neither the property read nor the SDO read gives a
                // name. For example, vendor 2 and product 0x1234 give "Vendor: 0x2, Product:
                // 0x1234".
                deviceName = $"Vendor: 0x{info.dwVendorId:X}, Product: 0x{info.dwProductCode:X}";
            }
            catch (Exception ex)
            {
                // An exception leaves deviceName at its initial "?!?", which is then returned.
                TraceError($"GetSlaveName: Exception: {ex.Message}");
            }

            return deviceName;
        }

        /// <summary>
        /// Looks up the station address for a bus position. The uint position is cast to ushort,
        /// which keeps only the low 16 bits, so 65537 reads position 1. Returns 0 for a missing
        /// client or a failed lookup.
        /// </summary>
        public ushort GetSlaveAddress(uint autoincrement)
        {
            if(!IsValid) { return 0; }

            DN_EC_T_BUS_SLAVE_INFO info;
            var res = _ValvoviaRasClientDotNet.GetBusSlaveInfo(false, (ushort)autoincrement, out info);
            if(res != ECError.EC_E_NOERROR || info == null)
            {
                TraceError($"GetSlaveAddress(autoincrement: {autoincrement}) => failed.");
                return 0;
            }

            return info.wStationAddress;
        }

        /// <summary>
        /// Uses the same lookup and cast as GetSlaveAddress and returns the vendor id. Returns 0
        /// for a missing client or a failed lookup.
        /// </summary>
        public uint GetSlaveVendorId(uint autoincrement)
        {
            if(!IsValid) { return 0; }

            DN_EC_T_BUS_SLAVE_INFO info;
            var res = _ValvoviaRasClientDotNet.GetBusSlaveInfo(false, (ushort)autoincrement, out info);
            if(res != ECError.EC_E_NOERROR || info == null)
            {
                TraceError($"GetSlaveAddress(autoincrement: {autoincrement}) => failed.");
                return 0;
            }

            return info.dwVendorId;
        }

        /// <summary>
        /// Uses the same lookup and cast as GetSlaveAddress and returns the product code, or 0 on
        /// failure.
        /// </summary>
        public uint GetSlaveProductCode(uint autoincrement)
        {
            if(!IsValid) { return 0; }

            DN_EC_T_BUS_SLAVE_INFO info;
            var res = _ValvoviaRasClientDotNet.GetBusSlaveInfo(false, (ushort)autoincrement, out info);
            if(res != ECError.EC_E_NOERROR || info == null)
            {
                TraceError($"GetSlaveAddress(autoincrement: {autoincrement}) => failed.");
                return 0;
            }

            return info.dwProductCode;
        }

        /// <summary>
        /// Uses the same lookup and cast as GetSlaveAddress and returns the revision number, or 0
        /// on failure.
        /// </summary>
        public uint GetSlaveRevisionNo(uint autoincrement)
        {
            if(!IsValid) { return 0; }

            DN_EC_T_BUS_SLAVE_INFO info;
            var res = _ValvoviaRasClientDotNet.GetBusSlaveInfo(false, (ushort)autoincrement, out info);
            if(res != ECError.EC_E_NOERROR || info == null)
            {
                TraceError($"GetSlaveAddress(autoincrement: {autoincrement}) => failed.");
                return 0;
            }

            return info.dwRevisionNumber;
        }

        /// <summary>
        /// A synchronous variant keyed by slave id that returns only the current state. 0 stands
        /// for both a missing client and a failed query.
        /// </summary>
        public ushort GetSlaveState(uint slaveId)
        {
            if(!IsValid) { return 0; }

            ushort pCurrState, pReqState;
            var res = _ValvoviaRasClientDotNet.GetSlaveState(slaveId, out pCurrState, out pReqState);
            if(res != ECError.EC_E_NOERROR)
            {
                TraceError($"GetSlaveState(slaveId: {slaveId}) => failed.");
                return 0;
            }

            return pCurrState;
        }

        public uint GetSlaveWKC(uint slaveId)
        {
            return 0;
        }

        /// <summary>
        /// Reduces TryGetSubModuleCount to a plain value, so 0 covers both a real count of zero and
        /// any failure.
        /// </summary>
        public uint GetSubModuleCount(ushort slaveId)
        {
            uint result;
            ECError _;
            if(!TryGetSubModuleCount(slaveId, out result, out _))
            {
                return 0;
            }

            return result;
        }

        /// <summary>
        /// Reads the submodule count only after confirming the slave is at PREOP or higher. It
        /// tries object 0xF050 first and, if that fails, 0xF030. error holds the outcome of the
        /// last step taken: the GetSlaveState error, the fixed code for a slave below PREOP, the
        /// last SDO error, or EC_E_ERROR for a missing client or an exception.
        /// </summary>
        public bool TryGetSubModuleCount(ushort slaveId, out uint subModuleCount, out ECError error)
        {
            subModuleCount = 0;
            error = ECError.EC_E_ERROR;

            if (!IsValid) { return false; }

            try
            {
                // Ensure slave is at least in PREOP; SDO is not available in INIT
                ECError stateError;
                ushort ctrlState;
                ushort statusState;

                // The first out value, named ctrlState here, is the one compared with PREOP below.
                stateError = _ValvoviaRasClientDotNet.GetSlaveState(slaveId, out ctrlState, out statusState);
                if (stateError != ECError.EC_E_NOERROR)
                {
                    error = stateError;
                    TraceError($"TryGetSubModuleCount: GetSlaveState failed for slaveId {slaveId} with {stateError}");
                    return false;
                }

                if (ctrlState < (ushort)DN_EC_T_STATE.eEcatState_PREOP)
                {
                    // This fixed error code is reported for a slave below PREOP, and no SDO
                    // request is sent in that case.
                    error = (ECError)0x98110007u;
                    TraceWarning($"TryGetSubModuleCount: slaveId {slaveId} is not in PREOP or higher. Current state: {ctrlState}");
                    return false;
                }

                // If the read of 0xF050 succeeds, 0xF030 is not tried. When both fail,
                // subModuleCount and error come from the 0xF030 attempt.
                if (!TryReadSubModuleCount(slaveId, 0xF050, out subModuleCount, out error))
                {
                    // Fallback: 0xF030
                    if (!TryReadSubModuleCount(slaveId, 0xF030, out subModuleCount, out error))
                    {
                        TraceWarning($"TryGetSubModuleCount: failed to read submodule count for slaveId {slaveId}. Last error: {error}");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                TraceError($"TryGetSubModuleCount: Exception: {ex.Message}");
                error = ECError.EC_E_ERROR;
                return false;
            }
        }

        /// <summary>
        /// Uploads subindex 0 of the given object into a 4-byte buffer, passing 5000 as the
        /// timeout, and decodes the reply as a little-endian integer of 1, 2 or 4 bytes. An upload
        /// error, an empty reply or any other length returns false with subModuleCount left at 0.
        /// </summary>
        private bool TryReadSubModuleCount(ushort slaveId, ushort index, out uint subModuleCount, out ECError error)
        {
            subModuleCount = 0;
            error = ECError.EC_E_ERROR;

            // IMPORTANT:
            // Using Subindex 0 returns the number of submodules (max. index), not modulIdent.

            byte subIndex = 0x00;

            byte[] buf = new byte[4];
            var bufLen = (uint)buf.Length;
            uint actualInBytes;

            // The slave id is passed directly here, unlike the mailbox gateway call in
            // GetSlaveName.
            error = _ValvoviaRasClientDotNet.CoeSdoUpload(
                slaveId,
                index,
                subIndex,
                buf,
                bufLen,
                out actualInBytes,
                5000,
                0);

            if (error != ECError.EC_E_NOERROR)
            {
                TraceWarning($"TryReadSubModuleCount: CoE SDO upload failed for slaveId {slaveId}, index 0x{index:X4} with {error}");
                return false;
            }

            if (actualInBytes == 0)
            {
                TraceWarning($"TryReadSubModuleCount: empty response for slaveId {slaveId}, index 0x{index:X4}");
                error = ECError.EC_E_ERROR;
                return false;
            }

            // For example, a 2-byte reply {0x03, 0x00} gives 3 | (0 << 8) = 3, and a 4-byte reply
            // {0x10, 0x00, 0x00, 0x00} gives 16. A 3-byte reply falls through to the error branch.
            if (actualInBytes == 1)
                subModuleCount = buf[0];
            else if (actualInBytes == 2)
                subModuleCount = (uint)buf[0] | ((uint)buf[1] << 8);
            else if (actualInBytes == 4)
                subModuleCount = (uint)buf[0] | ((uint)buf[1] << 8) | ((uint)buf[2] << 16) | ((uint)buf[3] << 24);
            else
            {
                TraceWarning($"TryReadSubModuleCount: unexpected response length {actualInBytes} for slaveId {slaveId}, index 0x{index:X4}");
                error = ECError.EC_E_ERROR;
                return false;
            }

            error = ECError.EC_E_NOERROR;
            return true;
        }

        /// <summary>
        /// Reads the ident of one slot from object 0xF050 and falls back to 0xF030. When both fail
        /// it traces a warning and returns 0, so 0 also stands for failure.
        /// </summary>
        public uint GetModuleIdent(ushort slaveId, byte SlotIndex)
        {
            var ident = 0u;
            if (!TryReadModuleIdent(0xF050, slaveId, SlotIndex, out ident))
            {
                if (!TryReadModuleIdent(0xF030, slaveId, SlotIndex, out ident))
                {
                    ident = 0;
                    TraceWarning($"GetModuleIdent: failed to read submodule ident for slaveId {slaveId}.");
                }
            }

            return ident;
        }

        /// <summary>
        /// The slot index is used as the SDO subindex, so slot 2 reads subindex 2 of the given
        /// object. The reply is decoded little-endian from 1, 2 or 4 bytes. An upload error, an
        /// empty reply, any other length or an exception returns false with modulIdent 0. The
        /// parameter order puts index before slaveId, the reverse of TryReadSubModuleCount.
        /// </summary>
        private bool TryReadModuleIdent(ushort index, ushort slaveId, byte SlotIndex, out uint modulIdent)
        {
            try
            {
                var subIndex = SlotIndex;
                var buf = new byte[4];
                var bufLen = (uint)buf.Length;
                uint validInBytes;

                var errMasterAtS = _ValvoviaRasClientDotNet.CoeSdoUpload(slaveId, index, subIndex, buf, bufLen, out validInBytes, 5000, 0);

                if (errMasterAtS == ECError.EC_E_NOERROR && validInBytes > 0)
                {
                    if (validInBytes == 1)
                    {
                        modulIdent = buf[0];
                        return true;
                    }
                    else if (validInBytes == 2)
                    {
                        modulIdent = (uint)buf[0] | ((uint)buf[1] << 8);
                        return true;
                    }
                    else if (validInBytes == 4)
                    {
                        modulIdent = (uint)buf[0] | ((uint)buf[1] << 8) | ((uint)buf[2] << 16) | ((uint)buf[3] << 24);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceError($"TryReadModuleIdent: Exception: {ex.Message}");
            }

            modulIdent = 0;
            return false;
        }

        #region TRACE

        private void TraceInfo(string msg)
        {
            if(activateTrace == true)
            {
            }
        }
        /// <summary>
        /// Writes through System.Diagnostics.Trace, so the output reaches whatever trace listeners
        /// the process has configured.
        /// </summary>
        private void TraceWarning(string msg)
        {
            if(activateTrace == true)
            {
                Trace.TraceWarning(TracePrefix + msg);
            }
        }
        private void TraceError(string msg)
        {
            if(activateTrace == true)
            {
                Trace.TraceError(TracePrefix + msg);
            }
        }
        /// <summary>
        /// The prefix is built on each call from the current local time in long time format, the
        /// managed thread id and the class name, joined by "|", so each traced line shows which
        /// thread wrote it.
        /// </summary>
        private string TracePrefix
        {
            get
            {
                var ManagedThreadId = Thread.CurrentThread.ManagedThreadId;
                return DateTime.Now.ToLongTimeString() + $"|" + $"{ManagedThreadId}" + $"|CEcRasClientDotNetWrapper.";
            }
        }

        #endregion
    }
}
