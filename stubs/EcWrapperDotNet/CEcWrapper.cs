// Stand-in of the EtherCAT master's native wrapper library (the ecw* functions behind CEcWrapper):
// plain managed code. Master/simulator/monitor/DAQ instances are only counted; the RAS client side
// keeps one TCP connection to a (simulated) master, see SimulatedMaster.cs. Written from the
// calls in part 012 and in CEcWrapperDotNet.Rest.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace EcWrapperDotNet
{
    /// <summary>
    /// Instance ids come from one counter under a shared lock and stay in a set until they are
    /// released. The calls that set up a master, simulator, monitor, DAQ recorder or reader just
    /// return 0. Each RAS connection is a TCP link per instance id. The master must answer "HELLO"
    /// with "0"; after that each request is one line, and the answer is split at tabs. A zero
    /// timeout means 2000 ms. An IOException while reading maps to EC_E_TIMEOUT, and any other
    /// failure to ATEMRASERR_NOT_CONNECTED.
    /// </summary>
    public static class CEcWrapper
    {
        public const uint ApiVersion = 0x31000005;
        private static readonly object _lock = new object();
        private static uint _nextInstance = 1;
        private static readonly HashSet<uint> _instances = new HashSet<uint>();
        private static string _lastError = "";
        private static bool _rasClientOpen;
        private static readonly Dictionary<uint, RasLink> _rasByInstance = new Dictionary<uint, RasLink>();

        public static void ecwSetInstallDir(string dir) { }
        public static uint ecwGetApiVer() => ApiVersion;
        public static void ecwOsDbgMsg(string msg) => System.Diagnostics.Trace.WriteLine(msg);

        private static uint NewInstance(ref uint id)
        {
            lock (_lock) { id = _nextInstance++; _instances.Add(id); }
            return 0;
        }
        private static uint Release(uint id)
        {
            lock (_lock) { return _instances.Remove(id) ? 0u : (uint)ECError.EC_E_NOTFOUND; }
        }

        public static uint ecwInit(uint dwInstanceId, bool bRasClient, ref uint dwInstanceIdOut) => ecwInit2(dwInstanceId, bRasClient, false, ref dwInstanceIdOut);
        public static uint ecwInit2(uint dwInstanceId, bool bRasClient, bool bMbxGatewayClient, ref uint dwInstanceIdOut)
        {
            if (bRasClient && !_rasClientOpen) { _lastError = "RAS client not initialised"; return (uint)ECError.ATEMRASERR_INIT; }
            return NewInstance(ref dwInstanceIdOut);
        }
        public static uint ecwDone(uint id) { lock (_lock) { _rasByInstance.Remove(id); } return Release(id); }
        /// <summary>
        /// The parameters are ignored and no master is set up here, whereas the native call
        /// initialises the master stack with them.
        /// </summary>
        public static uint ecwInitMaster2(uint id, ref InternalTypes.SDN_EC_T_INIT_MASTER_PARMS p) => 0;
        public static uint ecwDeinitMaster(uint id) => 0;
        public static uint ecwStartTimingTask(uint id, int cycleNsec, ref IntPtr evt) => 0;
        public static uint ecwStopTimingTask(uint id) => 0;
        public static uint ecwSimulatorInit(uint id, ref uint idOut) => NewInstance(ref idOut);
        public static uint ecwInitSimulator2(uint id, ref InternalTypes.SDN_EC_T_SIMULATOR_INIT_PARMS p) => 0;
        public static uint ecwDeinitSimulator(uint id) => 0;
        public static uint ecwSimulatorDeinit(uint id) => Release(id);
        public static uint ecwMonitorInit(uint id, ref uint idOut) => NewInstance(ref idOut);
        public static uint ecwInitMonitor2(uint id, ref InternalTypes.SDN_EC_T_MONITOR_INIT_PARMS p) => 0;
        public static uint ecwDeinitMonitor(uint id) => 0;
        public static uint ecwMonitorDeinit(uint id) => Release(id);
        public static uint ecwDaqInit(ref uint idOut) => NewInstance(ref idOut);
        public static uint ecwDaqRecCreate2(uint id, ref InternalTypes.SDN_EC_T_DAQ_INIT_PARMS p) => 0;
        public static uint ecwDaqReaderCreate2(uint id, ref InternalTypes.SDN_EC_T_DAQ_READER_PARMS p) => 0;
        public static uint ecwDaqRecDelete(uint id) => 0;
        public static uint ecwDaqReaderDelete(uint id) => 0;
        public static uint ecwDaqDeinit(uint id) => Release(id);
        public static uint ecwMbxGatewayClntInit(ref InternalTypes.SDN_EC_T_MBX_GATEWAY_CLNT_PARMS p) => 0;
        public static uint ecwMbxGatewayClntDeinit(uint timeout) => 0;
        public static uint ecwConnectPorts2(uint id, ushort fixedAddress1, byte port1, ushort fixedAddress2, byte port2) => (uint)ECError.EC_E_NOTSUPPORTED;

        public static int ecwGetLastWrapperError(ref InternalTypes.SDN_EC_STRING_HLP s) { s.Data = _lastError; return 0; }

        // ---- performance measurement: not kept by this stand-in ----
        public static uint ecwPerfMeasAppCreate(uint id, ref InternalTypes.SDN_EC_T_PERF_MEAS_APP_PARMS p, ref IntPtr pv) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasAppDelete(uint id, IntPtr pv) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasAppStart(uint id, IntPtr pv, uint idx) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasAppEnd(uint id, IntPtr pv, uint idx) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasAppReset(uint id, IntPtr pv, uint idx) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasAppGetRaw(uint id, IntPtr pv, uint idx, byte[] vals, byte[] hist, uint n) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasAppGetInfo(uint id, IntPtr pv, uint idx, byte[] info, uint n) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasAppGetNumOf(uint id, IntPtr pv, ref uint n) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwPerfMeasResetByTaskId(uint id, uint task, uint idx) => (uint)ECError.EC_E_NOTSUPPORTED;
        public static uint ecwGetObjectByIdx(IntPtr arr, uint idx, int size, ref IntPtr p) { p = arr + (int)idx * size; return 0; }
        public static void ecwFreeObject(IntPtr p) { }

        // ---- RAS client ----
        public static uint ecwRasClntInit(ref InternalTypes.SDN_ECMASTERRAS_T_CLNTPARMS p, bool b) { _rasClientOpen = true; return 0; }
        public static uint ecwRasClntClose(uint timeout)
        {
            lock (_lock) { foreach (var l in _rasByInstance.Values) l.Close(); _rasByInstance.Clear(); _rasClientOpen = false; }
            return 0;
        }

        /// <summary>Opens the connection of a master instance to the RAS server at ip:port.</summary>
        public static uint ecwRasClntAddConnection(uint id, byte[] ip, ushort port, uint timeoutMs)
        {
            try
            {
                var link = new RasLink(new IPAddress(ip), port, (int)timeoutMs);
                lock (_lock) { _rasByInstance[id] = link; }
                return 0;
            }
            catch (Exception ex)
            {
                _lastError = "RAS connect failed: " + ex.Message;
                return (uint)ECError.ATEMRASERR_INIT;
            }
        }
        public static uint ecwRasClntRemoveConnection(uint id, uint timeout)
        {
            lock (_lock) { if (_rasByInstance.TryGetValue(id, out var l)) { l.Close(); _rasByInstance.Remove(id); } }
            return 0;
        }

        /// <summary>Sends one request line to the master behind instance id; returns the answer fields (field 0 = error code).</summary>
        public static string[] ecwRasRequest(uint id, string request)
        {
            RasLink l;
            lock (_lock) { _rasByInstance.TryGetValue(id, out l); }
            if (l == null) return new[] { ((uint)ECError.ATEMRASERR_NOT_CONNECTED).ToString() };
            try { return l.Request(request); }
            catch (IOException) { return new[] { ((uint)ECError.EC_E_TIMEOUT).ToString() }; }
            catch (Exception) { return new[] { ((uint)ECError.ATEMRASERR_NOT_CONNECTED).ToString() }; }
        }

        private sealed class RasLink
        {
            private readonly TcpClient _client;
            private readonly StreamReader _reader;
            private readonly StreamWriter _writer;

            public RasLink(IPAddress ip, int port, int timeoutMs)
            {
                _client = new TcpClient();
                if (!_client.ConnectAsync(ip, port).Wait(timeoutMs > 0 ? timeoutMs : 2000)) throw new TimeoutException("connect");
                _client.ReceiveTimeout = timeoutMs > 0 ? timeoutMs : 2000;
                var s = _client.GetStream();
                _reader = new StreamReader(s);
                _writer = new StreamWriter(s) { AutoFlush = true, NewLine = "\n" };
                if (Request("HELLO")[0] != "0") throw new IOException("no master");
            }

            public string[] Request(string line)
            {
                lock (this)
                {
                    _writer.WriteLine(line);
                    string answer = _reader.ReadLine() ?? throw new IOException("closed");
                    return answer.Split('\t');
                }
            }

            public void Close() => _client.Close();
        }
    }
}
