// Stand-in of the controller's EtherCAT master as its RAS server sees it (a device, which cannot be had here): a
// simulated master on a TCP endpoint (127.0.0.1 in runs and tests) holding the slaves of an ENI file
// (EtherCATConfig/Config/Slave/Info). It answers the requests CEcWrapper's RAS link sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace EcWrapperDotNet
{
    public sealed class SimulatedMaster : IDisposable
    {
        public sealed class Slave
        {
            public string Name;
            public ushort StationAddress;
            public uint VendorId, ProductCode, RevisionNo, SerialNo;
            public bool CoE;
            public ushort State = (ushort)DN_EC_T_STATE.eEcatState_INIT;
            public ushort ReqState = (ushort)DN_EC_T_STATE.eEcatState_INIT;
        }

        private readonly TcpListener _listener;
        private readonly object _lock = new object();
        public List<Slave> Slaves { get; } = new List<Slave>();
        public DN_EC_T_STATE State { get; private set; } = DN_EC_T_STATE.eEcatState_INIT;
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>Loads the slaves of the ENI file, brings the bus to OP and listens on ip:port (0 = any free port).</summary>
        public SimulatedMaster(string eniFile, IPAddress ip, int port)
        {
            ushort addr = 1001;
            foreach (var info in XDocument.Load(eniFile).Descendants("Slave").Select(s => s.Element("Info")).Where(i => i != null))
            {
                Slaves.Add(new Slave
                {
                    Name = (string)info.Element("Name") ?? "",
                    StationAddress = (ushort)Num(info.Element("PhysAddr"), addr),
                    VendorId = Num(info.Element("VendorId"), 0),
                    ProductCode = Num(info.Element("ProductCode"), 0),
                    RevisionNo = Num(info.Element("RevisionNo"), 0),
                    SerialNo = Num(info.Element("SerialNo"), 0),
                    CoE = info.Parent.Element("Mailbox")?.Element("CoE") != null
                });
                addr++;
            }
            SetState(DN_EC_T_STATE.eEcatState_OP);
            _listener = new TcpListener(ip, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private static uint Num(XElement e, uint dflt)
        {
            string s = ((string)e)?.Trim();
            if (string.IsNullOrEmpty(s)) return dflt;
            if (s.StartsWith("#x", StringComparison.OrdinalIgnoreCase) || s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return uint.Parse(s.Substring(2), NumberStyles.HexNumber);
            return (uint)long.Parse(s);
        }

        private void SetState(DN_EC_T_STATE state)
        {
            State = state;
            // The master and every slave take the requested state at once here, with state and
            // requested state always equal; on a real bus the EtherCAT state machine passes
            // through the intermediate states, and a slave can refuse or lag behind the request.
            foreach (var s in Slaves) s.State = s.ReqState = (ushort)state;
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var c = _listener.AcceptTcpClient();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Serve(TcpClient c)
        {
            using (c)
            {
                try
                {
                    var r = new StreamReader(c.GetStream());
                    var w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\n" };
                    string line;
                    while ((line = r.ReadLine()) != null)
                        lock (_lock) { w.WriteLine(string.Join("\t", Answer(line.Split(' ')))); }
                }
                catch (IOException) { }
            }
        }

        private static string Ok(params object[] v) => string.Join("\t", new object[] { 0 }.Concat(v));
        private static string Fail(ECError e) => ((uint)e).ToString();

        private object[] Answer(string[] a)
        {
            Slave s;
            switch (a[0])
            {
                case "HELLO": return new object[] { Ok() };
                case "MSTATE": return new object[] { Ok((ushort)State) };
                case "SETMSTATE": SetState((DN_EC_T_STATE)ushort.Parse(a[1])); return new object[] { Ok() };
                case "NCFG":
                case "NCON": return new object[] { Ok(Slaves.Count) };
                case "SLAVEID":
                    int i = Slaves.FindIndex(x => x.StationAddress == ushort.Parse(a[1]));
                    return new object[] { Ok(i < 0 ? uint.MaxValue : (uint)i) };
                case "SLAVEIDPOS":
                    int p = (0x10000 - ushort.Parse(a[1])) & 0xFFFF;
                    return new object[] { Ok(p < Slaves.Count ? (uint)p : uint.MaxValue) };
                case "SSTATE":
                    if ((s = ById(a[1])) == null) return new object[] { Fail(ECError.EC_E_NOTFOUND) };
                    return new object[] { Ok(s.State, s.ReqState) };
                case "SETSSTATE":
                    if ((s = ById(a[1])) == null) return new object[] { Fail(ECError.EC_E_NOTFOUND) };
                    s.State = s.ReqState = ushort.Parse(a[2]);
                    return new object[] { Ok() };
                case "BUSINFO":
                    int idx = a[1] == "1" ? Slaves.FindIndex(x => x.StationAddress == ushort.Parse(a[2])) : (0x10000 - ushort.Parse(a[2])) & 0xFFFF;
                    if (idx < 0 || idx >= Slaves.Count) return new object[] { Fail(ECError.EC_E_NOTFOUND) };
                    s = Slaves[idx];
                    // In the EtherCAT mailbox protocol bits 0x04 means CoE; a real slave also
                    // reports its other mailbox protocols, such as EoE or FoE, but this stub sets
                    // only the CoE bit.
                    return new object[] { Ok(idx, s.StationAddress, (ushort)(0x10000 - idx), s.VendorId, s.ProductCode, s.RevisionNo, s.SerialNo, s.CoE ? 0x04 : 0) };
                case "PROP":
                    if ((s = ById(a[1])) == null) return new object[] { Fail(ECError.EC_E_NOTFOUND) };
                    int n = Slaves.IndexOf(s);
                    return new object[] { Ok(s.StationAddress, (ushort)(0x10000 - n), s.Name) };
                case "SDO":
                    // Object dictionary: only 0x1008 (device name) of CoE slaves.
                    if ((s = ById(a[1])) == null) return new object[] { Fail(ECError.EC_E_NOTFOUND) };
                    // A real CoE slave's object dictionary also holds mandatory objects such as
                    // 0x1000 (device type) and 0x1018 (identity), which fail here with the index
                    // abort code.
                    if (!s.CoE || ushort.Parse(a[2]) != 0x1008) return new object[] { Fail(ECError.EC_E_SDO_ABORTCODE_INDEX) };
                    return new object[] { Ok(Convert.ToBase64String(Encoding.ASCII.GetBytes(s.Name))) };
                default: return new object[] { Fail(ECError.EC_E_NOTSUPPORTED) };
            }
        }

        private Slave ById(string id)
        {
            uint i = uint.Parse(id);
            return i < Slaves.Count ? Slaves[(int)i] : null;
        }

        public void Dispose() => _listener.Stop();
    }
}
