// Stand-in of the ENI engine's slave model (EcEniSlave and its PDO, DC, CoE/SoE, EoE, settings,
// variables and gateway parts), written from the calls in part 014. A slave takes its PDOs, mailbox
// protocols and DC modes from its ESI device and writes them into the ENI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using EcEniEngine.Xml.Esi;

namespace EcEniEngine
{
    /// <summary>
    /// An EcEniSlave built from an ESI device gets mailbox sync managers only when the device has
    /// CoE, EoE or SoE, followed by output and input sync managers. ChangeAssignment(pdo, true)
    /// therefore puts each PDO on sync manager 2 or 3 with a mailbox, and on 0 or 1 without. Its DC
    /// modes take their Sync0, Sync1 and SyncOut flags from AssignActivate bits 0x200, 0x400 and
    /// 0x100, and the first mode becomes the selected one. ToXml writes the info, settings, process
    /// data, mailbox and DC elements. Without an ESI device, a slave has ports but no sync
    /// managers, PDOs or modes.
    /// </summary>
    public class EcEniSlaveSettings
    {
        public enum CheckType { NoCheck, EEqual, EHwEq, ELwEq }
        public CheckType CheckRevisionNo = CheckType.EEqual;
        public bool UseLrdLwr, CheckVendorId = true, CheckProductCode = true, CheckSerialNo, ActivatedAsPotentialRefClock;
        public ushort IdentificationAdo;
        public uint WatchdogMultiplier, PdiWatchdog, SmWatchdog, MailboxAccessTimout, PreopTimeout, SafeopOpTimeout, BackToInitTimeout, BackToSafeopTimeout, MailBoxOutputSize, MailBoxInputSize;
    }

    public class EcEniSlaveSettingsData
    {
        public EcEniSlaveSettings Settings { get; private set; } = new EcEniSlaveSettings();
        public void Write(EcEniSlaveSettings settings) => Settings = settings;
    }

    public class EcEniSlavePdo
    {
        public class PdoEntry { public uint Index; public uint? Subindex; public uint BitLen; public string Name; public string Datatype; public string Comment; }

        public class Pdo
        {
            public uint Index; public string Name; public bool IsOutput; public bool MdpGenerated;
            public uint? SyncManager;
            public List<PdoEntry> PdoEntries = new List<PdoEntry>();
        }

        public class SyncManager
        {
            public enum ManagerType { MailboxOut, MailboxIn, Output, Input }
            public ManagerType Type;
        }

        public List<Pdo> Pdos { get; } = new List<Pdo>();
        public IEnumerable<Pdo> InputPdos => Pdos.Where(p => !p.IsOutput);
        public IEnumerable<Pdo> OutputPdos => Pdos.Where(p => p.IsOutput);
        public List<SyncManager> SyncManagers { get; } = new List<SyncManager>();
        public List<uint> SyncUnits { get; } = new List<uint> { 0 };

        private uint? DefaultSm(bool output) { var sm = SyncManagers.FindIndex(s => s.Type == (output ? SyncManager.ManagerType.Output : SyncManager.ManagerType.Input)); return sm < 0 ? (uint?)null : (uint)sm; }

        public void Add(Pdo pdo, object excludes, List<PdoEntry> entries, bool isOutput)
        {
            pdo.IsOutput = isOutput;
            if (entries != null) pdo.PdoEntries = entries;
            Pdos.Add(pdo);
        }

        /// <summary>Assigns the PDO to its direction's sync manager, or takes it off.</summary>
        public void ChangeAssignment(Pdo pdo, bool assign) => pdo.SyncManager = assign ? DefaultSm(pdo.IsOutput) : null;

        public bool ChangeAssignment(Pdo pdo, uint? syncManager)
        {
            if (syncManager != null && syncManager >= SyncManagers.Count) return false;
            pdo.SyncManager = syncManager;
            return true;
        }

        public void Delete(Pdo pdo) => Pdos.Remove(pdo);
        public void Write(Pdo pdo) { }
        public void Write(Pdo pdo, object excludes, List<PdoEntry> entries) => pdo.PdoEntries = entries;
        public void Sort(bool ascending) { var s = ascending ? Pdos.OrderBy(p => p.Index).ToList() : Pdos.OrderByDescending(p => p.Index).ToList(); Pdos.Clear(); Pdos.AddRange(s); }
    }

    public class EcEniSlaveDc
    {
        public class Sm { public uint No; public uint Offset; }
        public class RegisterHelper { public bool Sync0Enabled, Sync1Enabled, SyncOutEnabled, Latch0Enabled, Latch1Enabled; }
        public class OpModeEntry
        {
            public string Name, Description; public bool IsUserDefined; public uint AssignActivate;
            public uint CycleTimeSync0, CycleTimeSync1; public int ShiftTimeSync0, ShiftTimeSync1;
            public int? FactorCycleTimeSync0, FactorShiftTimeSync0, FactorCycleTimeSync1, FactorShiftTimeSync1;
            public RegisterHelper RegHelper = new RegisterHelper();
            public List<Sm> SmList;
        }
        public class DcSettings { public OpModeEntry OpMode; }
        public List<OpModeEntry> OpModes { get; } = new List<OpModeEntry>();
        public DcSettings Settings { get; private set; } = new DcSettings();
        public void Write(DcSettings settings) => Settings = settings;
    }

    public class EcEniSlaveInitCmd
    {
        public enum ETransition { EInvalid, EIP, EPS, ESO, EOS, ESP, EPI, ESI, EOI, EOP, EIB, EBI }
        public static class ETransitionHelper
        {
            public static ETransition Parse(string t) => Enum.TryParse("E" + (t ?? "").Trim().ToUpperInvariant(), out ETransition r) ? r : ETransition.EInvalid;
        }
        public List<ETransition> Transition { get; } = new List<ETransition>();
        public byte[] Data;
        public string Comment;
    }

    public class EcEniSlaveCoe
    {
        public class InitCmd : EcEniSlaveInitCmd { public uint Index; public uint SubIndex; public uint Ccs; public bool CompleteAccess; }
        public List<InitCmd> InitCmds { get; } = new List<InitCmd>();
        public void AddInitCmd(InitCmd cmd) => InitCmds.Add(cmd);
        public void EditInitCmd(InitCmd cmd) { }
        public void RemoveInitCmd(InitCmd cmd, bool all) => InitCmds.Remove(cmd);
    }

    public class EcEniSlaveSoe
    {
        public class InitCmd : EcEniSlaveInitCmd { public uint Idn; public uint Chn; }
        public List<InitCmd> InitCmds { get; } = new List<InitCmd>();
        public void AddInitCmd(InitCmd cmd) => InitCmds.Add(cmd);
        public void EditInitCmd(InitCmd cmd) { }
        public void RemoveInitCmd(InitCmd cmd) => InitCmds.Remove(cmd);
    }

    public class EcEniSlaveEoe
    {
        public class EoeSettings
        {
            public bool VirtualSwitchPortEnabled, UserdefinedMacAddress, TimeStampSupported, IpAddressAssigned, EoESetIpRequest;
            public byte[] MacAddress = new byte[6];
            public IPAddress IpAddress, SubnetMask, DefaultGateway, DnsServerIpAddress;
            public string DnsName;
        }
        public EoeSettings Settings { get; private set; } = new EoeSettings();
        public void Write(EoeSettings settings) => Settings = settings;

        /// <summary>A locally administered address from the slave address: 02-00-00-00-hi-lo.</summary>
        public static void GenerateDefaultMacAddress(uint address, byte[] mac)
        {
            mac[0] = 0x02; mac[1] = mac[2] = mac[3] = 0;
            mac[4] = (byte)(address >> 8); mac[5] = (byte)address;
        }
        public static string MacAddressToString(byte[] mac) => string.Join("-", mac.Select(b => b.ToString("X2")));
        public static byte[] MacAddressFromString(string s)
        {
            var parts = (s ?? "").Split('-', ':');
            try { return parts.Select(p => Convert.ToByte(p, 16)).ToArray(); } catch (FormatException) { return null; }
        }
    }

    public class EcEniSlaveVariables
    {
        public class Alias { public uint PdoIndex, EntryIndex, EntrySubIndex, Offset, Size; public bool IsOutput; public string Name, DataType; }
        public List<Alias> Aliases { get; } = new List<Alias>();
        public void AddAlias(uint pdoIndex, uint entryIndex, uint entrySubIndex, bool isOutput, uint offset, string name, string dataType, uint size)
            => Aliases.Add(new Alias { PdoIndex = pdoIndex, EntryIndex = entryIndex, EntrySubIndex = entrySubIndex, IsOutput = isOutput, Offset = offset, Name = name, DataType = dataType, Size = size });
    }

    /// <summary>Gateway (modular device) part of a slave; the stand-in's ESI reading makes none.</summary>
    public class EcEniGateway
    {
        public enum EGatewayType { EMdp, EGeneric }
        public class OdSubEntry { public string Name; public string Value; }
        public class OdEntry { public string Name; public List<OdSubEntry> SubEntries = new List<OdSubEntry>(); }
        public class SlotModuleData
        {
            public List<EcEniGatewayMdp.Slot> Slots = new List<EcEniGatewayMdp.Slot>();
            public List<KeyValuePair<EcEniGatewayMdp.Slot, EcEniGatewayMdp.ModuleEntry>> Pairs = new List<KeyValuePair<EcEniGatewayMdp.Slot, EcEniGatewayMdp.ModuleEntry>>();
            public List<EcEniGatewayMdp.ModuleEntry> Modules = new List<EcEniGatewayMdp.ModuleEntry>();
        }
        public EGatewayType Type { get; protected set; } = EGatewayType.EGeneric;
        public virtual bool GatewayIsSupported(EcEniGatewayDevice.EGatewayFeature feature) => false;
        public virtual List<OdEntry> ReadOdEntries() => null;
        public virtual bool WriteOdSubEntry(List<OdEntry> entries, OdSubEntry sub, string value) { sub.Value = value; return true; }
        public virtual bool WriteOdEntries(List<OdEntry> entries) => true;
        public virtual SlotModuleData ReadSlotModuleData() => null;
        public virtual bool ApplySlot(EcEniGatewayMdp.Slot slot, EcEniGatewayMdp.ModuleEntry module) => false;
    }

    public static class EcEniGatewayDevice
    {
        public enum EGatewayFeature { EOdEntries, ESlotModuleData }
        public static EcEniGatewayMdp.ModuleEntry FindModuleEntry(EcEniGateway.SlotModuleData data, string type, bool input = false)
            => data.Modules.FirstOrDefault(m => m.Type == type);
    }

    public class EcEniGatewayMdp : EcEniGateway
    {
        public class Slot { public uint Nr; public uint Index; public bool IsModuleAssigned; public string CustomName; }
        public class ModuleEntry { public uint Ident; public string Type; public uint PdoIndexIncrement, InitCmdIndexIncrement; }
        public class SlotModulePair { public Slot Slot; public ModuleEntry ModuleEntry; }

        public EcEniGatewayMdp() { Type = EGatewayType.EMdp; }
        public List<Slot> Slots { get; } = new List<Slot>();
        public List<ModuleEntry> Modules { get; } = new List<ModuleEntry>();
        public List<SlotModulePair> SlotModulePairs { get; } = new List<SlotModulePair>();

        public Slot FindSlot(uint nr) => Slots.FirstOrDefault(s => s.Nr == nr);
        public ModuleEntry FindModuleEntry(uint ident) => Modules.FirstOrDefault(m => m.Ident == ident);
        public void ClearSlot(Slot slot) { SlotModulePairs.RemoveAll(p => p.Slot == slot); slot.IsModuleAssigned = false; }
        public void ApplySlotAndMoveSubsequentAssignments(Slot slot, ModuleEntry module) { SlotModulePairs.Add(new SlotModulePair { Slot = slot, ModuleEntry = module }); slot.IsModuleAssigned = true; }
        public void SetCustomModuleName(Slot slot, string name) => slot.CustomName = name;

        /// <summary>Module-relative index moved to the slot: index + slot number * increment (0 when the module has none).</summary>
        public static uint RelocatePdoIndex(Slot slot, ModuleEntry module, uint index) => module.PdoIndexIncrement == 0 ? 0 : index + slot.Nr * module.PdoIndexIncrement;
        public static uint RelocatePdoEntryIndex(Slot slot, ModuleEntry module, uint pdoIndex, uint entryIndex) => module.PdoIndexIncrement == 0 ? 0 : entryIndex + slot.Nr * module.PdoIndexIncrement;
        public static uint RelocateInitCmdIndex(Slot slot, ModuleEntry module, uint index) => module.InitCmdIndexIncrement == 0 ? 0 : index + slot.Nr * module.InitCmdIndexIncrement;
    }

    public class EcEniSlaveGateways
    {
        public List<EcEniGateway> Gateways { get; } = new List<EcEniGateway>();
        public EcEniGateway GetByType(EcEniGateway.EGatewayType type) => Gateways.FirstOrDefault(g => g.Type == type);
    }

    public class EcEniSlave
    {
        public enum EFeature { EDc, EMdp, ECoe, ESoe, EEoe, EChangeProcessDataMode }

        public class SlavePort
        {
            public enum PortName { EPortA, EPortB, EPortC, EPortD }
            internal SlavePort(EcEniSlave owner, PortName name) { Owner = owner; Name = name; }
            public EcEniSlave Owner { get; }
            public PortName Name { get; }
            public static PortName ParseShortName(string s) => Enum.TryParse("EPort" + (s ?? "").Trim().ToUpperInvariant(), out PortName p) ? p : PortName.EPortA;
        }

        private readonly EcEsiFile.DeviceInfo _esi;

        internal EcEniSlave(EcEniDevice device, EcEsiFile.DeviceInfo esi, uint vendorId, uint productCode, uint revisionNo)
        {
            Device = device; _esi = esi; VendorId = vendorId; ProductCode = productCode; RevisionNo = revisionNo;
            Ports = Enum.GetValues(typeof(SlavePort.PortName)).Cast<SlavePort.PortName>().Select(n => new SlavePort(this, n)).ToList();
            if (esi == null) return;
            Name = esi.Name;
            if (esi.CoE || esi.EoE || esi.SoE)
            {
                PdosData.SyncManagers.Add(new EcEniSlavePdo.SyncManager { Type = EcEniSlavePdo.SyncManager.ManagerType.MailboxOut });
                PdosData.SyncManagers.Add(new EcEniSlavePdo.SyncManager { Type = EcEniSlavePdo.SyncManager.ManagerType.MailboxIn });
            }
            PdosData.SyncManagers.Add(new EcEniSlavePdo.SyncManager { Type = EcEniSlavePdo.SyncManager.ManagerType.Output });
            PdosData.SyncManagers.Add(new EcEniSlavePdo.SyncManager { Type = EcEniSlavePdo.SyncManager.ManagerType.Input });
            foreach (var p in esi.Pdos)
            {
                var pdo = new EcEniSlavePdo.Pdo { Index = p.Index, Name = p.Name, IsOutput = p.IsOutput,
                                                  PdoEntries = p.Entries.Select(e => new EcEniSlavePdo.PdoEntry { Index = e.Index, Subindex = e.SubIndex, BitLen = e.BitLen, Name = e.Name, Datatype = e.DataType }).ToList() };
                PdosData.Pdos.Add(pdo);
                PdosData.ChangeAssignment(pdo, true);
            }
            DcData.OpModes.AddRange(esi.OpModes.Select(o => new EcEniSlaveDc.OpModeEntry { Name = o.Name, Description = o.Desc, AssignActivate = o.AssignActivate,
                CycleTimeSync0 = o.CycleTimeSync0, ShiftTimeSync0 = o.ShiftTimeSync0, CycleTimeSync1 = o.CycleTimeSync1, ShiftTimeSync1 = o.ShiftTimeSync1,
                RegHelper = { Sync0Enabled = (o.AssignActivate & 0x200) != 0, Sync1Enabled = (o.AssignActivate & 0x400) != 0, SyncOutEnabled = (o.AssignActivate & 0x100) != 0 } }));
            DcData.Settings.OpMode = DcData.OpModes.FirstOrDefault();
        }

        public EcEniDevice Device { get; }
        public bool IsEsiInfoValid => _esi != null;
        public uint VendorId { get; }
        public uint ProductCode { get; }
        public uint RevisionNo { get; }
        public uint Address { get; set; }
        public string Name { get; set; }
        public List<SlavePort> Ports { get; }
        public SlavePort PreviousPort { get; internal set; }
        public EcEniSlaveSettingsData SettingsData { get; } = new EcEniSlaveSettingsData();
        public EcEniSlavePdo PdosData { get; } = new EcEniSlavePdo();
        public EcEniSlaveDc DcData { get; } = new EcEniSlaveDc();
        public EcEniSlaveCoe CoeData { get; } = new EcEniSlaveCoe();
        public EcEniSlaveSoe SoeData { get; } = new EcEniSlaveSoe();
        public EcEniSlaveEoe EoeData { get; } = new EcEniSlaveEoe();
        public EcEniSlaveVariables VariablesData { get; } = new EcEniSlaveVariables();
        public EcEniSlaveGateways Gateways { get; } = new EcEniSlaveGateways();

        public bool IsSupported(EFeature feature)
        {
            switch (feature)
            {
                case EFeature.EDc: return DcData.OpModes.Count > 0;
                case EFeature.EMdp: return Gateways.GetByType(EcEniGateway.EGatewayType.EMdp) != null;
                case EFeature.ECoe: return _esi?.CoE == true;
                case EFeature.ESoe: return _esi?.SoE == true;
                case EFeature.EEoe: return _esi?.EoE == true;
                default: return _esi != null;
            }
        }

        private static string H(uint v) => EcXmlUtility.Hex(v);

        internal XElement ToXml(int autoInc)
        {
            var s = SettingsData.Settings;
            return new XElement("Slave",
                new XElement("Info", new XElement("Name", Name ?? ""), new XElement("PhysAddr", Address), new XElement("AutoIncAddr", (ushort)autoInc),
                    new XElement("VendorId", VendorId), new XElement("ProductCode", H(ProductCode)), new XElement("RevisionNo", H(RevisionNo)),
                    PreviousPort == null ? null : new XElement("PreviousPort", new XElement("Port", PreviousPort.Name.ToString().Substring(5)), new XElement("PhysAddr", PreviousPort.Owner.Address))),
                new XElement("Settings", new XAttribute("CheckVendorId", s.CheckVendorId ? 1 : 0), new XAttribute("CheckProductCode", s.CheckProductCode ? 1 : 0),
                    new XAttribute("CheckRevisionNo", s.CheckRevisionNo.ToString()), new XAttribute("CheckSerialNo", s.CheckSerialNo ? 1 : 0)),
                new XElement("ProcessData",
                    PdosData.Pdos.Select(p => new XElement(p.IsOutput ? "RxPdo" : "TxPdo", p.SyncManager == null ? null : new XAttribute("Sm", p.SyncManager),
                        new XElement("Index", H(p.Index)), new XElement("Name", p.Name ?? ""),
                        p.PdoEntries.Select(e => new XElement("Entry", new XElement("Index", H(e.Index)), new XElement("SubIndex", e.Subindex ?? 0), new XElement("BitLen", e.BitLen),
                            e.Name == null ? null : new XElement("Name", e.Name), e.Datatype == null ? null : new XElement("DataType", e.Datatype)))))),
                IsSupported(EFeature.ECoe) || IsSupported(EFeature.EEoe) || IsSupported(EFeature.ESoe)
                    ? new XElement("Mailbox",
                        IsSupported(EFeature.ECoe) ? new XElement("CoE", CoeData.InitCmds.Select(c => new XElement("InitCmd", new XElement("Transition", c.Transition.Select(t => t.ToString().Substring(1))),
                            new XElement("Index", c.Index), new XElement("SubIndex", c.SubIndex), new XElement("Data", BitConverter.ToString(c.Data ?? new byte[0]).Replace("-", ""))))) : null,
                        IsSupported(EFeature.EEoe) ? new XElement("EoE", new XElement("MacAddress", EcEniSlaveEoe.MacAddressToString(EoeData.Settings.MacAddress)),
                            EoeData.Settings.IpAddress == null ? null : new XElement("IpAddress", EoeData.Settings.IpAddress)) : null,
                        IsSupported(EFeature.ESoe) ? new XElement("SoE") : null)
                    : null,
                DcData.Settings.OpMode == null ? null : new XElement("DC", new XElement("Name", DcData.Settings.OpMode.Name), new XElement("AssignActivate", H(DcData.Settings.OpMode.AssignActivate)),
                    new XElement("CycleTime0", DcData.Settings.OpMode.CycleTimeSync0), new XElement("ShiftTime0", DcData.Settings.OpMode.ShiftTimeSync0)));
        }
    }
}
