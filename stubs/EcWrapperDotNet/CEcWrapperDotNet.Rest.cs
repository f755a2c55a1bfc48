// Stand-in: the rest of the EtherCAT master .NET wrapper's partial class CEcWrapperDotNet (part 012 holds
// InitInstanceInt/DeinitInstance/PerfMeas*). Fields and helpers 012 uses, plus the master calls the RAS
// client (part 005) makes; in RAS client mode these go to the master over CEcWrapper's TCP link.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EcWrapperDotNet
{
    public partial class CEcWrapperDotNet
    {
        /// <summary>
        /// In RAS client mode, a master call becomes one space-joined text request with decimal
        /// arguments, so reading object 0x6000:1 of slave 3 sends "SDO 3 24576 1" through
        /// CEcWrapper.ecwRasRequest for this instance. Field 0 of the tab-separated answer is
        /// parsed as the error code and any later fields as values. On error the getters fall back
        /// to 0, uint.MaxValue or eEcatState_UNKNOWN. Outside RasClient mode, every request answers
        /// EC_E_INVALIDSTATE.
        /// </summary>
        public const uint ECWRAPPER_API_VERSION = CEcWrapper.ApiVersion;

        private delegate void NativDbgMsgDelegate(int type, int severity, IntPtr msg);
        private delegate void NativRasDelegate(IntPtr ctxt, uint code, IntPtr data);

        private static readonly object m_oInstancesLock = new object();
        private static readonly List<CEcWrapperDotNet> m_oInstances = new List<CEcWrapperDotNet>();
        private static uint m_dwRasConnectionCounter;
        private static CEcWrapperDotNet m_oRasConnectionInstance;
        private static uint m_dwMbxGatewayConnectionCounter;
        private static CEcWrapperDotNet m_oMbxGatewayConnectionInstance;

        protected EcRunMode m_tRunMode = EcRunMode.None;
        protected uint m_dwMasterInstanceId;
        private IntPtr m_pvTimingEvent;
        private bool m_TimingTaskRunning;
        private IntPtr _motionHandle = IntPtr.Zero;
        private readonly NativDbgMsgDelegate m_pfNativDbgMsgEvent;
        private readonly NativRasDelegate m_pfNativRasEvent;
        private uint m_dwRasTimeout = 2000;

        /// <summary>When set, every error code is thrown as CEcWrapperDotNetException.</summary>
        public bool EnableExceptionHandling { get; set; }

        public event RasNotificationHandler OnRasNotification;
        public event EcNotificationHandler OnEcNotification;
        public event DbgMsgNotificationHandler OnDbgMsgNotification;
        public event AppNotificationHandler OnAppNotification;
        public event PerfNotificationHandler OnPerfNotification;
        public event TranslateNotificationHandler OnTranslateNotification;

        public CEcWrapperDotNet()
        {
            m_pfNativDbgMsgEvent = (t, s, m) => ReportDbgMsgNotification((DN_EC_LOG_TYPE)t, (DN_EC_LOG_LEVEL)s, System.Runtime.InteropServices.Marshal.PtrToStringAnsi(m));
            m_pfNativRasEvent = (c, code, d) => { };
            lock (m_oInstancesLock) { m_oInstances.Add(this); }
        }

        public ECError InitInstance(DN_EC_T_INIT_PARMS oParms) => InitInstanceInt(oParms, true);
        protected ECError InitInstance(DN_EC_T_INIT_PARMS oParms, bool bStartTimingTask) => InitInstanceInt(oParms, bStartTimingTask);

        public void Dispose()
        {
            if (m_tRunMode != EcRunMode.None) DeinitInstance();
            lock (m_oInstancesLock) { m_oInstances.Remove(this); }
        }

        private static string GetInstallDir() => AppDomain.CurrentDomain.BaseDirectory;

        private void EnableTranslation(bool bEnable) { }

        protected void ReportDbgMsgNotification(DN_EC_LOG_TYPE type, DN_EC_LOG_LEVEL level, string msg)
            => OnDbgMsgNotification?.Invoke(type, level, msg ?? "");

        protected void ReportRasNotification(DN_RasNotifyCode code, string msg)
            => OnRasNotification?.Invoke(DN_NotifyType.Info, code, null, new[] { msg });

        /// <summary>
        /// This gives the enum name and hex code, not the master's descriptive error text.
        /// </summary>
        public string GetErrorText(ECError code) => code == ECError.EC_E_NOERROR ? "No error" : code + string.Format(" (0x{0:X8})", (uint)code);

        // ---- servers and gateways: not offered by this stand-in ----
        private ECError RasSrvStart(DN_EC_T_INITRASPARAMS o) => ECError.EC_E_NOTSUPPORTED;
        private ECError RasSrvStop(int timeout) => ECError.EC_NOERROR;
        private ECError SimulatorRasSrvStart(DN_EC_T_INITRASPARAMS o) => ECError.EC_E_NOTSUPPORTED;
        private ECError SimulatorRasSrvStop(int timeout) => ECError.EC_NOERROR;
        private ECError MonitorRasSrvStart(DN_EC_T_INITRASPARAMS o) => ECError.EC_E_NOTSUPPORTED;
        private ECError MonitorRasSrvStop(int timeout) => ECError.EC_NOERROR;
        private ECError MbxGatewaySrvStart(uint id, DN_EC_T_INIT_MBXGATEWAY_PARMS o) => ECError.EC_E_NOTSUPPORTED;
        private ECError MbxGatewaySrvStop(int timeout) => ECError.EC_NOERROR;
        private ECError MbxGatewayClntAddConnection(DN_EC_T_INIT_MBXGATEWAY_PARMS o) => ECError.EC_E_NOTSUPPORTED;
        private ECError MbxGatewayClntRemoveConnection() => ECError.EC_NOERROR;
        private ECError DeinitMotion() { _motionHandle = IntPtr.Zero; return ECError.EC_NOERROR; }

        // ---- RAS client connection ----
        private ECError RasClntAddConnection(DN_EC_T_INITRASPARAMS o)
        {
            m_dwRasTimeout = o.dwCommunicationTimeout;
            var res = ConvResAsError(CEcWrapper.ecwRasClntAddConnection(m_dwMasterInstanceId, o.abyIpAddr, o.wPort, o.dwCommunicationTimeout));
            if (res == ECError.EC_NOERROR)
                ReportRasNotification(DN_RasNotifyCode.eRasNotify_INFO, "connected");
            else
                ReportLastWrapperError(DN_EC_LOG_TYPE.RASCLIENT);
            return res;
        }

        private ECError RasClntRemoveConnection(int timeout)
        {
            var res = ConvResAsError(CEcWrapper.ecwRasClntRemoveConnection(m_dwMasterInstanceId, (uint)timeout));
            ReportRasNotification(DN_RasNotifyCode.eRasNotify_INFO, "disconnected");
            return res;
        }

        /// <summary>One request to the master; field 0 of the answer is the error code.</summary>
        private string[] Request(string cmd, params object[] args)
        {
            if (m_tRunMode != EcRunMode.RasClient) return new[] { ((uint)ECError.EC_E_INVALIDSTATE).ToString() };
            return CEcWrapper.ecwRasRequest(m_dwMasterInstanceId, string.Join(" ", new object[] { cmd }.Concat(args)));
        }
        private ECError Err(string[] a) => ConvResAsError(uint.Parse(a[0]));

        // ---- master calls ----
        public DN_EC_T_STATE GetMasterState()
        {
            var a = Request("MSTATE");
            return Err(a) == ECError.EC_NOERROR ? (DN_EC_T_STATE)ushort.Parse(a[1]) : DN_EC_T_STATE.eEcatState_UNKNOWN;
        }
        /// <summary>
        /// dwTimeout is not used here, whereas the native call waits up to that long for the state
        /// change.
        /// </summary>
        public ECError SetMasterState(uint dwTimeout, DN_EC_T_STATE eReqState) => Err(Request("SETMSTATE", (ushort)eReqState));
        public uint GetNumConfiguredSlaves() { var a = Request("NCFG"); return Err(a) == 0 ? uint.Parse(a[1]) : 0; }
        public uint GetNumConnectedSlaves() { var a = Request("NCON"); return Err(a) == 0 ? uint.Parse(a[1]) : 0; }
        public uint GetSlaveId(ushort wStationAddress) { var a = Request("SLAVEID", wStationAddress); return Err(a) == 0 ? uint.Parse(a[1]) : uint.MaxValue; }
        public uint GetSlaveIdAtPosition(ushort wAutoIncAddress) { var a = Request("SLAVEIDPOS", wAutoIncAddress); return Err(a) == 0 ? uint.Parse(a[1]) : uint.MaxValue; }

        public ECError GetSlaveState(uint dwSlaveId, out ushort pwCurrDevState, out ushort pwReqDevState)
        {
            var a = Request("SSTATE", dwSlaveId);
            var e = Err(a);
            pwCurrDevState = e == 0 ? ushort.Parse(a[1]) : (ushort)0;
            pwReqDevState = e == 0 ? ushort.Parse(a[2]) : (ushort)0;
            return e;
        }
        public ECError SetSlaveState(uint dwSlaveId, ushort wNewReqDevState, uint dwTimeout) => Err(Request("SETSSTATE", dwSlaveId, wNewReqDevState));

        public ECError GetBusSlaveInfo(bool bFixedAddressing, ushort wSlaveAddress, out DN_EC_T_BUS_SLAVE_INFO info)
        {
            info = null;
            var a = Request("BUSINFO", bFixedAddressing ? 1 : 0, wSlaveAddress);
            var e = Err(a);
            if (e == ECError.EC_NOERROR)
                info = new DN_EC_T_BUS_SLAVE_INFO
                {
                    dwSlaveId = uint.Parse(a[1]), wStationAddress = ushort.Parse(a[2]), wAutoIncAddress = ushort.Parse(a[3]),
                    dwVendorId = uint.Parse(a[4]), dwProductCode = uint.Parse(a[5]), dwRevisionNumber = uint.Parse(a[6]),
                    dwSerialNumber = uint.Parse(a[7]), wMbxSupportedProtocols = ushort.Parse(a[8])
                };
            return e;
        }

        public bool GetSlaveProp(uint dwSlaveId, out DN_EC_T_SLAVE_PROP prop)
        {
            var a = Request("PROP", dwSlaveId);
            prop = new DN_EC_T_SLAVE_PROP();
            if (Err(a) != ECError.EC_NOERROR) return false;
            prop.wStationAddress = ushort.Parse(a[1]);
            prop.wAutoIncAddr = ushort.Parse(a[2]);
            prop.achName = a[3];
            return true;
        }

        /// <summary>
        /// dwTimeout and dwFlags are not passed on; the master is asked only for slave id, index
        /// and subindex.
        /// </summary>
        public ECError CoeSdoUpload(uint dwSlaveId, ushort wObIndex, byte byObSubIndex, byte[] pbyData, uint dwDataLen, out uint pdwOutDataLen, uint dwTimeout, uint dwFlags)
        {
            pdwOutDataLen = 0;
            var a = Request("SDO", dwSlaveId, wObIndex, byObSubIndex);
            var e = Err(a);
            if (e != ECError.EC_NOERROR) return e;
            byte[] data = Convert.FromBase64String(a[1]);
            pdwOutDataLen = (uint)Math.Min(Math.Min(data.Length, dwDataLen), pbyData.Length);
            Array.Copy(data, pbyData, pdwOutDataLen);
            return e;
        }

        /// <summary>
        /// This goes over the RAS link with the station address taken as the slave id, not through
        /// a mailbox gateway client.
        /// </summary>
        public ECError MbxGatewayCoeSdoUpload(ushort wSlaveAddress, ushort wObIndex, byte byObSubIndex, byte[] pbyData, uint dwDataLen, out uint pdwOutDataLen, uint dwTimeout, uint dwFlags)
            => CoeSdoUpload(wSlaveAddress, wObIndex, byObSubIndex, pbyData, dwDataLen, out pdwOutDataLen, dwTimeout, dwFlags);

        /// <summary>Master strings are single-byte, zero-terminated.</summary>
        public string ConvertMasterStringFromBytes(byte[] data, int offset, int length)
        {
            string s = Encoding.Default.GetString(data, offset, length);
            int z = s.IndexOf('\0');
            return z >= 0 ? s.Substring(0, z) : s;
        }
    }
}
