// Stand-in of the EtherCAT master .NET wrapper's types (EcWrapperDotNet): error codes, run modes,
// log/notification enums and the DN_EC_T_* parameter and result types, with the members the callers
// (012, 017, 005, 019) use. Written from those callers; not the vendor's library.
using System;
using System.Runtime.InteropServices;

namespace EcWrapperDotNet
{
    /// <summary>Result codes (0 = no error; RAS codes in the 0x9811xxxx range).</summary>
    public enum ECError : uint
    {
        EC_NOERROR = 0,
        EC_E_NOERROR = 0,
        ATEMRAS_NOERROR = 0,
        EC_E_ERROR = 0x98110000,
        EC_E_NOTSUPPORTED = 0x98110001,
        EC_INVALIDPARM = 0x98110002,
        EC_E_INVALIDPARM = 0x98110002,
        EC_NOTFOUND = 0x98110003,
        EC_E_NOTFOUND = 0x98110003,
        EC_E_INVALIDSTATE = 0x98110004,
        EC_E_TIMEOUT = 0x98110010,
        ATEMRASERR_INIT = 0x98110011,
        ATEMRASERR_NOT_CONNECTED = 0x98110012,
        ATEMRAS_GEN_LICENCE_ERROR = 0x98110013,
        EC_E_SDO_ABORTCODE_INDEX = 0x98110014,
    }

    public enum EcRunMode
    {
        None, Master, RasClient, RasServer, MbxGateway, MbxGatewaySrv, SimulatorSil, SimulatorHil,
        SimulatorRasServer, Monitor, MonitorRasServer, Daq, DaqReader, LibAccess
    }

    public enum DN_EC_LOG_TYPE
    {
        UNKNOWN, MASTER, RASCLIENT, RASSERVER, MBXGATEWAY, MBXGATEWAYSERVER, SIMULATOR, SIMULATORRASSERVER,
        MONITOR, MONITORRASSERVER, DAQ, DAQREADER, eEcLogType_API
    }

    public enum DN_EC_LOG_LEVEL
    {
        SILENT = 0, ATEMLL_ERROR = 2, eEcLogLevel_Error = 2, ERROR = 2, ATEMLL_WARNING = 3, ATEMLL_INFO = 4, ATEMLL_VERBOSE = 5
    }

    /// <summary>Bus states; single bits as the contracts' StateOfEtherCat keeps them.</summary>
    public enum DN_EC_T_STATE : ushort
    {
        eEcatState_UNKNOWN = 0, eEcatState_INIT = 1, eEcatState_PREOP = 2, eEcatState_SAFEOP = 4, eEcatState_OP = 8,
        /// <summary>
        /// The EtherCAT standard codes bootstrap in the AL state register as 3 rather than as a bit
        /// of its own; the 0x10 here is this stub's own value.
        /// </summary>
        eEcatState_BOOTSTRAP = 0x10
    }

    public enum DN_NotifyType { Generic, Error, Info }
    public enum DN_NotifyCode { STATECHANGED, SLAVE_STATECHANGED, UNKNOWN }
    public enum DN_RasNotifyCode { eRasNotify_INFO, eRasNotify_ERROR }

    public delegate void RasNotificationHandler(DN_NotifyType type, DN_RasNotifyCode code, object data, string[] errMsgs);
    public delegate void EcNotificationHandler(DN_NotifyType type, DN_NotifyCode code, object data, string[] errMsgs);
    public delegate void DbgMsgNotificationHandler(DN_EC_LOG_TYPE type, DN_EC_LOG_LEVEL severity, string msg);
    public delegate void AppNotificationHandler(uint code, byte[] inData, out byte[] outData);
    public delegate void PerfNotificationHandler(string functionname, uint usedtime);
    public delegate void TranslateNotificationHandler(uint code, ref string msg);

    public class CEcWrapperDotNetException : Exception
    {
        public ECError ErrorCode { get; }
        public CEcWrapperDotNetException(ECError code, string text) : base(text) { ErrorCode = code; }
    }

    // ---- init parameter sets (InitInstanceInt tests each type on its own) ----
    public class DN_EC_T_INIT_PARMS { }
    public class DN_EC_T_INITRASPARAMS
    {
        public byte[] abyIpAddr = new byte[] { 127, 0, 0, 1 };
        public ushort wPort = 6000;
        public uint dwCommunicationTimeout = 2000;
        public DN_EC_LOG_LEVEL dwLogLevel = DN_EC_LOG_LEVEL.ATEMLL_ERROR;
    }
    public class DN_EC_T_INIT_MASTER_PARMS { public uint dwBusCycleTimeUsec = 1000; }
    public class DN_EC_T_INIT_MBXGATEWAY_PARMS { public DN_EC_LOG_LEVEL dwLogLevel; }
    public class DN_EC_T_SIMULATOR_INIT_PARMS { }
    public class DN_EC_T_MONITOR_INIT_PARMS { }
    public class DN_EC_T_DAQ_INIT_PARMS { }
    public class DN_EC_T_DAQ_READER_PARMS { }
    public class DN_EC_T_INIT_PARMS_MASTER : DN_EC_T_INIT_PARMS { public uint dwMasterInstanceId; public DN_EC_T_INIT_MASTER_PARMS oMaster = new DN_EC_T_INIT_MASTER_PARMS(); }
    public class DN_EC_T_INIT_PARMS_MASTER_RAS_SERVER : DN_EC_T_INIT_PARMS { public DN_EC_T_INITRASPARAMS oRas = new DN_EC_T_INITRASPARAMS(); }
    public class DN_EC_T_INIT_PARMS_RAS_CLIENT : DN_EC_T_INIT_PARMS { public uint dwMasterInstanceId; public DN_EC_T_INITRASPARAMS oRas = new DN_EC_T_INITRASPARAMS(); }
    public class DN_EC_T_INIT_PARMS_MBXGATEWAY_CLIENT : DN_EC_T_INIT_PARMS { public DN_EC_T_INIT_MBXGATEWAY_PARMS oMbxGateway = new DN_EC_T_INIT_MBXGATEWAY_PARMS(); }
    public class DN_EC_T_INIT_PARMS_MBXGATEWAY_SERVER : DN_EC_T_INIT_PARMS { public uint dwMasterInstanceId; public DN_EC_T_INIT_MBXGATEWAY_PARMS oMbxGateway = new DN_EC_T_INIT_MBXGATEWAY_PARMS(); }
    public class DN_EC_T_INIT_PARMS_SIMULATOR : DN_EC_T_INIT_PARMS { public uint dwSimulatorInstanceId; public DN_EC_T_SIMULATOR_INIT_PARMS oSimulator; }
    public class DN_EC_T_INIT_PARMS_SIMULATOR_RAS_SERVER : DN_EC_T_INIT_PARMS { public DN_EC_T_INITRASPARAMS oRas = new DN_EC_T_INITRASPARAMS(); }
    public class DN_EC_T_INIT_PARMS_MONITOR : DN_EC_T_INIT_PARMS { public uint dwMonitorInstanceId; public DN_EC_T_MONITOR_INIT_PARMS oMonitor = new DN_EC_T_MONITOR_INIT_PARMS(); }
    public class DN_EC_T_INIT_PARMS_MONITOR_RAS_SERVER : DN_EC_T_INIT_PARMS { public DN_EC_T_INITRASPARAMS oRas = new DN_EC_T_INITRASPARAMS(); }
    public class DN_EC_T_INIT_PARMS_DAQ : DN_EC_T_INIT_PARMS { public DN_EC_T_DAQ_INIT_PARMS oDaq = new DN_EC_T_DAQ_INIT_PARMS(); }
    public class DN_EC_T_INIT_PARMS_DAQ_READER : DN_EC_T_INIT_PARMS { public DN_EC_T_DAQ_READER_PARMS oDaqReader = new DN_EC_T_DAQ_READER_PARMS(); }

    // ---- results ----
    public class DN_EC_T_BUS_SLAVE_INFO
    {
        public uint dwSlaveId;
        public ushort wStationAddress;
        public ushort wAutoIncAddress;
        public uint dwVendorId;
        public uint dwProductCode;
        public uint dwRevisionNumber;
        public uint dwSerialNumber;
        public ushort wMbxSupportedProtocols;
    }
    public struct DN_EC_T_SLAVE_PROP { public ushort wStationAddress; public ushort wAutoIncAddr; public string achName; }
    public struct DN_EC_T_REGISTERRESULTS { public uint dwClntId; }

    // ---- performance measurement (012's PerfMeas* members) ----
    public class DN_EC_T_PERF_MEAS_APP_PARMS { public uint dwNumMeas; }
    public struct DN_EC_T_PERF_MEAS_VAL { public ulong qwMinTicks; public ulong qwMaxTicks; public ulong qwAvgTicks; }
    public struct DN_EC_T_PERF_MEAS_HISTOGRAM { public IntPtr aBins; public uint dwBinCount; public UInt32[] aBinsObj; }
    public struct DN_EC_T_PERF_MEAS_INFO { public ulong qwFrequency; public uint dwBinCount; }

    /// <summary>Structures as the native layer takes them (same field names as the DN_ types).</summary>
    public static class InternalTypes
    {
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_SIMULATOR_INIT_PARMS { public IntPtr pfLogMsgCallBack; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_MONITOR_INIT_PARMS { public IntPtr pfLogMsgCallBack; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_DAQ_INIT_PARMS { public IntPtr pfLogMsgCallBack; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_DAQ_READER_PARMS { public IntPtr pfLogMsgCallBack; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_INIT_MASTER_PARMS { public uint dwBusCycleTimeUsec; public IntPtr pfLogMsgCallBack; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_MBX_GATEWAY_CLNT_PARMS { public IntPtr pfLogMsgCallBack; public uint dwLogLevel; }
        [StructLayout(LayoutKind.Sequential)]
        public struct SDN_ECMASTERRAS_T_CLNTPARMS
        {
            public ulong cpuAffinityMask; public uint dwAdmStackSize; public uint dwAdmPrio; public uint dwCommThreadStackSize;
            public IntPtr pfNotification; public IntPtr pvNotifCtxt; public IntPtr pfLogMsgCallBack; public uint dwLogLevel;
        }
        public struct SDN_EC_STRING_HLP { public string Data; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_PERF_MEAS_APP_PARMS { public uint dwNumMeas; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_PERF_MEAS_VAL { public ulong qwMinTicks; public ulong qwMaxTicks; public ulong qwAvgTicks; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_PERF_MEAS_HISTOGRAM { public IntPtr aBins; public uint dwBinCount; }
        [StructLayout(LayoutKind.Sequential)] public struct SDN_EC_T_PERF_MEAS_INFO { public ulong qwFrequency; public uint dwBinCount; }
    }

    /// <summary>Conversion between the public DN_ types and the InternalTypes.SDN_ structures (same-named fields).</summary>
    public static class CEcWrapperTypes
    {
        public static object Conv(object o)
        {
            if (o == null || o.GetType().IsPrimitive || o is IntPtr || o is string) return o;
            Type t = o.GetType();
            if (t.IsArray)
            {
                Array src = (Array)o;
                Type et = Counterpart(t.GetElementType());
                Array dst = Array.CreateInstance(et, src.Length);
                for (int i = 0; i < src.Length; i++) dst.SetValue(Conv(src.GetValue(i)), i);
                return dst;
            }
            object r = Activator.CreateInstance(Counterpart(t));
            foreach (var f in t.GetFields())
            {
                var g = r.GetType().GetField(f.Name);
                if (g != null && g.FieldType == f.FieldType) g.SetValue(r, f.GetValue(o));
            }
            return r;
        }

        private static Type Counterpart(Type t)
        {
            string n = t.Name.StartsWith("SDN_") ? typeof(CEcWrapperTypes).Namespace + "." + t.Name.Substring(1)
                                                 : typeof(InternalTypes).FullName + "+S" + t.Name;
            return typeof(CEcWrapperTypes).Assembly.GetType(n, true);
        }

        public static byte[] ConvStructArrayToBytes(Array a)
        {
            int size = Marshal.SizeOf(a.GetType().GetElementType());
            byte[] bytes = new byte[size * a.Length];
            IntPtr p = Marshal.AllocHGlobal(Math.Max(size, 1));
            try
            {
                for (int i = 0; i < a.Length; i++) { Marshal.StructureToPtr(a.GetValue(i), p, false); Marshal.Copy(p, bytes, i * size, size); }
            }
            finally { Marshal.FreeHGlobal(p); }
            return bytes;
        }

        public static Array ConvStructArrayFromBytes(byte[] bytes, Array a)
        {
            Type et = a.GetType().GetElementType();
            int size = Marshal.SizeOf(et);
            IntPtr p = Marshal.AllocHGlobal(Math.Max(size, 1));
            try
            {
                for (int i = 0; i < a.Length; i++) { Marshal.Copy(bytes, i * size, p, size); a.SetValue(Marshal.PtrToStructure(p, et), i); }
            }
            finally { Marshal.FreeHGlobal(p); }
            return a;
        }
    }
}
