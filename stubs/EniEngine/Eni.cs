// Stand-in of the ENI engine's network model (EcEniFile, EcEniDevice, EcEniSlave and their data
// parts), written from the calls in part 014: slaves are made from the ESI cache, joined into a
// line topology and written as an ENI file (EtherCATConfig/Config with Master and Slave elements).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using EcEniEngine.Xml.Esi;
using static EcResources.Logger;

namespace EcEniEngine
{
    /// <summary>
    /// EcEniFile stores the given file I/O in the static GlobalIoManager and builds one ESI manager
    /// and one device, whose engine passes notifications to the handler. The device keeps its
    /// slaves in a list in which each added slave's PreviousPort points at a port of an earlier
    /// slave, and it checks that addresses are unique. GenerateEni writes the master settings, the
    /// slaves and the groups, giving the slaves auto-increment addresses 0, -1, -2 and so on. If
    /// any exception occurs, it logs the error and returns false.
    /// </summary>
    public class EcEniFile
    {
        public interface IErrorHandler { void HandleEniEngineNotification(EcEniEngineCode code, params object[] args); }

        public static IEcEniFileIo GlobalIoManager { get; private set; }

        public EcEniFile(IErrorHandler errorHandler, IEcEniFileIo ioManager)
        {
            GlobalIoManager = ioManager;
            EsiManager = new EcEsiManager(ioManager);
            Device = new EcEniDevice(this, new EcEniEngine(errorHandler));
        }

        public EcEsiManager EsiManager { get; }
        public EcEniDevice Device { get; }
        public bool HideErrors { get; set; }
    }

    /// <summary>The engine instance: routes notifications to the error handler.</summary>
    public class EcEniEngine
    {
        private readonly EcEniFile.IErrorHandler _handler;
        internal EcEniEngine(EcEniFile.IErrorHandler handler) { _handler = handler; }
        public void Notify(EcEniEngineCode code, params object[] args) => _handler?.HandleEniEngineNotification(code, args);
    }

    public class EcEniEngineAppInstance
    {
        internal EcEniEngineAppInstance(EcEniEngine engine) { EniEngine = engine; }
        public EcEniEngine EniEngine { get; }
    }

    public class EcEniDeviceSettings
    {
        public class CyclicTask { public string TaskId; public uint CycleTime; public string Comment; }
        public uint CycleTimeUs;
        public EcEniDevice.SettingsDcMode DcMode = EcEniDevice.SettingsDcMode.EDcModeBusShift;
        public bool SyncWindowMonitoring;
        public bool SystemTime64Bit;
        public List<CyclicTask> CyclicTasks = new List<CyclicTask> { new CyclicTask { TaskId = "0" } };
    }

    public class EcEniDeviceSettingsData
    {
        public EcEniDeviceSettings Settings { get; private set; } = new EcEniDeviceSettings();
        public void Write(EcEniDeviceSettings settings) => Settings = settings;
    }

    public class EcEniDeviceCyclicTasks
    {
        public class MasterSyncUnit { public ushort SyncUnitId; public string TaskId; public string Name; public bool UseFixedOffsets; public uint InputOffset; public uint OutputOffset; }
        public class SyncUnitPair { public uint SyncUnit; public uint SlaveAddress; public int SlaveSu; }
        public List<MasterSyncUnit> MasterSyncUnits { get; private set; } = new List<MasterSyncUnit>();
        public List<SyncUnitPair> SyncUnitPairs { get; private set; } = new List<SyncUnitPair>();
        public void Write(List<MasterSyncUnit> units, List<SyncUnitPair> pairs) { MasterSyncUnits = units; SyncUnitPairs = pairs; }
    }

    public class EcEniDeviceGroups
    {
        public class Group
        {
            public string Name; public EcEniSlave HeadSlave; public uint GroupMemberCnt; public ushort TaskId; public bool PinGroup;
            public bool UseSeparateInOutOffset; public uint PdiOffset, PdiInOffset, PdiOutOffset; public ushort HcIdentificationValue;
        }
        public List<Group> Groups { get; } = new List<Group>();
        public void Add(Group group, bool verify) => Groups.Add(group);
        /// <summary>A hot-connect head that has no previous port is kept outside the line.</summary>
        public static void AddAsDetachedHcNode(EcEniSlave slave) => slave.Device.DetachedSlaves.Add(slave);
    }

    public class EcEniDeviceTraceData
    {
        public class Variable { public string Name; public uint BitOffset; public uint BitSize; public string DataType; }
        public List<Variable> Variables { get; } = new List<Variable>();
        public void AddVariable(Variable v) => Variables.Add(v);
    }

    public class EcEniDeviceSlaveToSlave
    {
        public class PdoInfo { public uint PdoIndex; public uint PdoEntryIndex; public uint PdoEntrySubIndex; public uint AliasOffset; }
        public class Link { public EcEniSlave Src, Dst; public PdoInfo SrcPdo, DstPdo; public uint SrcOffset, DstOffset, BitSize; public bool InCycle; }
        public List<Link> Links { get; } = new List<Link>();
        public void ApplyLinkWithPdoInfo(EcEniSlave src, EcEniSlave dst, PdoInfo srcPdo, PdoInfo dstPdo, uint bitSize) => ApplyLinkWithPdoInfo2(src, dst, srcPdo, dstPdo, bitSize, false);
        public void ApplyLinkWithPdoInfo2(EcEniSlave src, EcEniSlave dst, PdoInfo srcPdo, PdoInfo dstPdo, uint bitSize, bool inCycle)
            => Links.Add(new Link { Src = src, Dst = dst, SrcPdo = srcPdo, DstPdo = dstPdo, BitSize = bitSize, InCycle = inCycle });
        public void ApplyLinkWithRelativeOffsets(EcEniSlave src, EcEniSlave dst, uint srcOffset, uint dstOffset, uint bitSize)
            => Links.Add(new Link { Src = src, Dst = dst, SrcOffset = srcOffset, DstOffset = dstOffset, BitSize = bitSize });
    }

    public class EcEniDevice
    {
        public enum EUpdateDependencyMode { EDefault, ENoVerifications }
        public enum SettingsDcMode { EDcModeBusShift, EDcModeMasterShift, EDcModeExternalSync }

        private readonly EcEniFile _file;
        private readonly List<EcEniSlave> _line = new List<EcEniSlave>();
        internal readonly List<EcEniSlave> DetachedSlaves = new List<EcEniSlave>();

        internal EcEniDevice(EcEniFile file, EcEniEngine engine)
        {
            _file = file;
            AppInstance = new EcEniEngineAppInstance(engine);
            RootSlave = new EcEniSlave(this, null, 0, 0, 0) { Name = "Master" };
        }

        public string Name { get; set; }
        public EcEniEngineAppInstance AppInstance { get; }
        public EcEniSlave RootSlave { get; }
        public EUpdateDependencyMode UpdateDependencyMode { get; set; }
        public EcEniDeviceSettingsData SettingsData2 { get; } = new EcEniDeviceSettingsData();
        public EcEniDeviceCyclicTasks CyclicTasksData { get; } = new EcEniDeviceCyclicTasks();
        public EcEniDeviceGroups GroupsData { get; } = new EcEniDeviceGroups();
        public EcEniDeviceTraceData TraceData { get; } = new EcEniDeviceTraceData();
        public EcEniDeviceSlaveToSlave SlaveToSlaveData { get; } = new EcEniDeviceSlaveToSlave();

        /// <summary>The slaves in bus order (line, then detached hot-connect heads).</summary>
        public List<EcEniSlave> Slaves => _line.Concat(DetachedSlaves).ToList();

        public EcEniSlave CreateSlave(uint vendorId, uint productCode, uint revisionNo) => CreateSlave(vendorId, productCode, revisionNo, false, null);

        /// <summary>A slave from the ESI cache (IsEsiInfoValid false when not found). An SCI name asks for a device whose type carries that name.</summary>
        public EcEniSlave CreateSlave(uint vendorId, uint productCode, uint revisionNo, bool temporary, string sciName)
        {
            var candidates = _file.EsiManager.GetDevices(vendorId, productCode, revisionNo);
            var esi = sciName == null ? candidates.FirstOrDefault() : candidates.FirstOrDefault(d => d.Type == sciName);
            return new EcEniSlave(this, esi, vendorId, productCode, revisionNo);
        }

        public void AddSlave(EcEniSlave slave)
        {
            slave.PreviousPort = _line.Count == 0 ? null : _line[_line.Count - 1].Ports.First(p => p.Name == EcEniSlave.SlavePort.PortName.EPortB);
            _line.Add(slave);
        }

        /// <summary>Connects slave behind port of previous (inserted after previous and its followers on that branch).</summary>
        public void AddSlave(EcEniSlave previous, EcEniSlave.SlavePort port, EcEniSlave slave)
        {
            slave.PreviousPort = port;
            int at = _line.IndexOf(previous);
            if (at < 0) { _line.Add(slave); return; }
            int end = at + 1;
            while (end < _line.Count && IsBehind(_line[end], previous)) end++;
            _line.Insert(end, slave);
        }

        private static bool IsBehind(EcEniSlave s, EcEniSlave ancestor)
        {
            for (var p = s.PreviousPort?.Owner; p != null; p = p.PreviousPort?.Owner) if (p == ancestor) return true;
            return false;
        }

        public void VerifyUpdateDependencies() { }

        /// <summary>Variable names are made unique per device by numbering repeats.</summary>
        public void VerifyUniqueVariableNames(IEnumerable<EcEniSlave> slaves)
        {
            var seen = new HashSet<string>();
            foreach (var e in slaves.SelectMany(s => s.PdosData.Pdos.SelectMany(p => p.PdoEntries.Select(x => new { s, p, x }))).Where(e => e.x.Name != null))
            {
                string name = e.s.Name + "." + e.p.Name + "." + e.x.Name, unique = name;
                for (int n = 1; !seen.Add(unique); n++) unique = name + "_" + n;
                if (unique != name) e.x.Name += unique.Substring(name.Length);
            }
        }

        /// <summary>Each slave must have a unique address and each previous port must belong to a slave of this device.</summary>
        public bool VerifyValidTopology(out EcEniSlave invalidSlave, out string errorMessage)
        {
            var all = Slaves;
            foreach (var s in all)
            {
                if (all.Count(o => o.Address == s.Address) > 1) { invalidSlave = s; errorMessage = "duplicate address"; return false; }
                if (s.PreviousPort != null && !all.Contains(s.PreviousPort.Owner)) { invalidSlave = s; errorMessage = "previous port not in this network"; return false; }
            }
            invalidSlave = null; errorMessage = null;
            return true;
        }

        /// <summary>Writes the ENI file.</summary>
        public bool GenerateEni(string file)
        {
            try
            {
                int autoInc = 0;
                var settings = SettingsData2.Settings;
                var doc = new XDocument(new XElement("EtherCATConfig",
                    EcEniEngineDefaults.WriteVersionStringToEni ? new XAttribute("Version", EcEniEngineDefaults.AssemblyVersionString) : null,
                    new XElement("Config",
                        new XElement("Master",
                            new XElement("Info", new XElement("Name", Name ?? "")),
                            new XElement("CycleTime", settings.CycleTimeUs),
                            new XElement("Dc", new XAttribute("Mode", settings.DcMode.ToString().Replace("EDcMode", "")),
                                new XAttribute("SyncWindowMonitoring", settings.SyncWindowMonitoring ? 1 : 0), new XAttribute("SystemTime64Bit", settings.SystemTime64Bit ? 1 : 0))),
                        Slaves.Select(s => s.ToXml(autoInc--)),
                        GroupsData.Groups.Select(g => new XElement("Group", new XAttribute("Name", g.Name ?? ""), new XAttribute("Head", g.HeadSlave?.Address ?? 0), new XAttribute("Members", g.GroupMemberCnt))))));
                doc.Save(file);
                AppInstance.EniEngine.Notify(EcEniEngineCode.EInfEniWritten, file);
                return true;
            }
            catch (Exception ex)
            {
                LogManager.GlobalLogger.LogMsg(LogLevel.EError, "Failed to write " + file + ": " + ex.Message);
                return false;
            }
        }
    }
}
