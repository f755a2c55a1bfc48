// Stand-in of the ENI engine's builder configuration (EcEniEngine.Xml.Ebi): the EBI model of a bus
// master and its slaves that part 014 fills from the hardware configuration, saved to and loaded from
// an XML file. Written from the calls in 014; the XML layout is this stand-in's own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using static EcResources.Logger;

namespace EcEniEngine.Xml.Ebi
{
    /// <summary>A node of the EBI file; log messages name it.</summary>
    public abstract class EcEbiNode
    {
        internal abstract string Describe();
    }

    public class EcEbiDevice : EcEbiNode
    {
        public class DeviceDcInfo
        {
            public string DcMode;
            public bool SyncWindowMonitoring;
            public bool SystemTime64Bit;
        }

        public string Name { get; set; }
        public uint CycleTimeUs { get; set; }
        public DeviceDcInfo DcInfo { get; set; } = new DeviceDcInfo();
        public List<Dictionary<string, string>> CyclicTasks { get; } = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> MasterSyncUnits { get; } = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> SyncUnitPairs { get; } = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> Groups { get; } = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> TraceVariables { get; } = new List<Dictionary<string, string>>();
        public List<Dictionary<string, string>> CopyLinks { get; } = new List<Dictionary<string, string>>();
        internal override string Describe() => "MainDevice '" + Name + "'";
    }

    public class EcEbiSlave : EcEbiNode
    {
        public class SlavePreviousPort { public uint PhysAddr; public string Port; }

        public class SlaveDcInfo
        {
            public string OperationMode;
            public bool OverwriteMode;
            public uint CycleTimeSync0, CycleTimeSync1;
            public int ShiftTimeSync0, ShiftTimeSync1;
        }

        /// <summary>Entries to add, edit and remove, plus list-wide settings.</summary>
        public class GenericDataList
        {
            public List<Dictionary<string, string>> DataToAdd { get; set; } = new List<Dictionary<string, string>>();
            public List<Dictionary<string, string>> DataToEdit { get; set; } = new List<Dictionary<string, string>>();
            public List<Dictionary<string, string>> DataToRemove { get; set; } = new List<Dictionary<string, string>>();
            public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();
            internal bool IsEmpty => DataToAdd.Count + DataToEdit.Count + DataToRemove.Count + Settings.Count == 0;
        }

        public class TypeSpecificDataList
        {
            public List<Dictionary<string, string>> Inputs { get; } = new List<Dictionary<string, string>>();
            public List<Dictionary<string, string>> Outputs { get; } = new List<Dictionary<string, string>>();
            public List<Dictionary<string, string>> Settings { get; } = new List<Dictionary<string, string>>();
        }

        public uint VendorId { get; set; }
        public uint ProductCode { get; set; }
        public uint RevisionNo { get; set; }
        public uint StationAddress { get; set; }
        public string Name { get; set; }
        public string SciName { get; set; }
        public bool? PreferSci { get; set; }
        public SlavePreviousPort PreviousPort { get; set; }
        public SlaveDcInfo DcInfo { get; set; }
        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> Eoe { get; } = new Dictionary<string, string>();
        public GenericDataList Pdos { get; } = new GenericDataList();
        public GenericDataList PdoEntries { get; } = new GenericDataList();
        public GenericDataList ExcludePdos { get; } = new GenericDataList();
        public GenericDataList AliasVariables { get; } = new GenericDataList();
        public GenericDataList InitCmds { get; } = new GenericDataList();
        public GenericDataList SoeInitCmds { get; } = new GenericDataList();
        public GenericDataList CopyLinks { get; } = new GenericDataList();
        public GenericDataList Mdp { get; } = new GenericDataList();
        public TypeSpecificDataList TypeSpecific { get; } = new TypeSpecificDataList();
        internal override string Describe() => "SubDevice " + StationAddress + " '" + Name + "'";
    }

    /// <summary>The whole EBI: master device, slaves and the ENI file to write.</summary>
    public class EcEniBuilderConfig
    {
        public EcEbiDevice Device { get; private set; } = new EcEbiDevice();
        public List<EcEbiSlave> Slaves { get; private set; } = new List<EcEbiSlave>();
        public string EniFileName { get; set; }

        // ---- messages ----
        public static void LogError(string msg) => LogManager.GlobalLogger.LogMsg(LogLevel.EError, msg);
        public static void LogError(EcEbiNode node, string msg, params object[] args) => LogManager.GlobalLogger.LogMsg(LogLevel.EError, node.Describe() + ": " + string.Format(msg, args));
        public static void LogWarn(EcEbiNode node, string msg, params object[] args) => LogManager.GlobalLogger.LogMsg(LogLevel.EWarn, node.Describe() + ": " + string.Format(msg, args));

        // ---- reading values of a list entry; a missing value is an error unless optional ----
        public static bool ReadValue(EcEbiNode node, Dictionary<string, string> data, string list, string name, bool optional, out string value)
        {
            if (data != null && data.TryGetValue(name, out value) && value != null) return true;
            value = null;
            if (!optional) LogError(node, "{0} not found for {1}", name, list);
            return false;
        }

        public static bool ReadValueAsHexInt(EcEbiNode node, Dictionary<string, string> data, string list, string name, bool optional, out uint value)
        {
            value = 0;
            if (!ReadValue(node, data, list, name, optional, out string s)) return false;
            uint? v = EcXmlUtility.ParseHexIntB(s);
            if (v == null) { LogError(node, "Wrong format for {0} of {1}", name, list); return false; }
            value = v.Value;
            return true;
        }

        public static bool ReadValueAsHexIntB(EcEbiNode node, Dictionary<string, string> data, string list, string name, bool optional, out uint value)
            => ReadValueAsHexInt(node, data, list, name, optional, out value);

        public static bool ReadValueAsBoolean(EcEbiNode node, Dictionary<string, string> data, string list, string name, bool optional, out bool value)
        {
            value = false;
            if (!ReadValue(node, data, list, name, optional, out string s)) return false;
            value = EcXmlUtility.ParseBoolean(s);
            return true;
        }

        public static EcEniSlaveSettings.CheckType ConvertCheckType(string text)
        {
            switch ((text ?? "").Trim().ToLowerInvariant())
            {
                case "0": case "false": case "nocheck": return EcEniSlaveSettings.CheckType.NoCheck;
                case "hweq": return EcEniSlaveSettings.CheckType.EHwEq;
                case "lweq": return EcEniSlaveSettings.CheckType.ELwEq;
                default: return EcEniSlaveSettings.CheckType.EEqual;
            }
        }

        /// <summary>Reads the child elements of node as one name/value entry (attributes included).</summary>
        public static Dictionary<string, string> ParseParameterList(XmlNode node)
        {
            var d = new Dictionary<string, string>();
            foreach (XmlAttribute a in node.Attributes) d[a.Name] = a.Value;
            foreach (XmlNode c in node.ChildNodes) if (c is XmlElement) d[c.Name] = c.InnerText;
            return d;
        }

        // ---- file ----
        public void SaveConfiguration(string file)
        {
            var doc = new XElement("EBI", EniFileName == null ? null : new XAttribute("EniFile", EniFileName),
                new XElement("MainDevice", new XAttribute("Name", Device.Name ?? ""), new XAttribute("CycleTimeUs", Device.CycleTimeUs),
                    new XElement("Dc", new XAttribute("Mode", Device.DcInfo?.DcMode ?? ""), new XAttribute("SyncWindowMonitoring", Device.DcInfo?.SyncWindowMonitoring ?? false),
                                       new XAttribute("SystemTime64Bit", Device.DcInfo?.SystemTime64Bit ?? false)),
                    Lists(("CyclicTask", Device.CyclicTasks), ("MasterSyncUnit", Device.MasterSyncUnits), ("SyncUnitPair", Device.SyncUnitPairs),
                          ("Group", Device.Groups), ("TraceVariable", Device.TraceVariables), ("CopyLink", Device.CopyLinks))),
                Slaves.Select(s => new XElement("SubDevice",
                    new XAttribute("PhysAddr", s.StationAddress), new XAttribute("Name", s.Name ?? ""),
                    new XAttribute("VendorId", s.VendorId), new XAttribute("ProductCode", s.ProductCode), new XAttribute("RevisionNo", s.RevisionNo),
                    s.SciName == null ? null : new XAttribute("SciName", s.SciName),
                    s.PreferSci == null ? null : new XAttribute("PreferSci", s.PreferSci),
                    s.PreviousPort == null ? null : new XElement("PreviousPort", new XAttribute("PhysAddr", s.PreviousPort.PhysAddr), new XAttribute("Port", s.PreviousPort.Port ?? "")),
                    s.DcInfo == null ? null : new XElement("Dc", new XAttribute("OperationMode", s.DcInfo.OperationMode ?? ""), new XAttribute("OverwriteMode", s.DcInfo.OverwriteMode),
                        new XAttribute("CycleTimeSync0", s.DcInfo.CycleTimeSync0), new XAttribute("ShiftTimeSync0", s.DcInfo.ShiftTimeSync0),
                        new XAttribute("CycleTimeSync1", s.DcInfo.CycleTimeSync1), new XAttribute("ShiftTimeSync1", s.DcInfo.ShiftTimeSync1)),
                    Entry("Settings", s.Settings), Entry("Eoe", s.Eoe),
                    Generic("Pdos", s.Pdos), Generic("PdoEntries", s.PdoEntries), Generic("ExcludePdos", s.ExcludePdos), Generic("AliasVariables", s.AliasVariables),
                    Generic("InitCmds", s.InitCmds), Generic("SoeInitCmds", s.SoeInitCmds), Generic("CopyLinks", s.CopyLinks), Generic("Mdp", s.Mdp),
                    new XElement("TypeSpecific", Lists(("Setting", s.TypeSpecific.Settings), ("Input", s.TypeSpecific.Inputs), ("Output", s.TypeSpecific.Outputs))))));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            doc.Save(file);
        }

        private static XElement Entry(string name, Dictionary<string, string> d) => new XElement(name, d.Select(kv => new XElement("Value", new XAttribute("Name", kv.Key), kv.Value)));
        private static IEnumerable<XElement> Lists(params (string name, List<Dictionary<string, string>> list)[] lists) => lists.SelectMany(l => l.list.Select(d => Entry(l.name, d)));
        private static XElement Generic(string name, EcEbiSlave.GenericDataList g)
            => g.IsEmpty ? null : new XElement(name, Entry("Settings", g.Settings), Lists(("Add", g.DataToAdd), ("Edit", g.DataToEdit), ("Remove", g.DataToRemove)));

        private static Dictionary<string, string> ReadEntry(XElement e) => e == null ? new Dictionary<string, string>() : e.Elements("Value").ToDictionary(v => (string)v.Attribute("Name"), v => v.Value);
        private static void ReadLists(XElement parent, string name, List<Dictionary<string, string>> into) { if (parent != null) into.AddRange(parent.Elements(name).Select(ReadEntry)); }
        private static void ReadGeneric(XElement e, EcEbiSlave.GenericDataList g)
        {
            if (e == null) return;
            foreach (var kv in ReadEntry(e.Element("Settings"))) g.Settings[kv.Key] = kv.Value;
            ReadLists(e, "Add", g.DataToAdd); ReadLists(e, "Edit", g.DataToEdit); ReadLists(e, "Remove", g.DataToRemove);
        }

        public bool LoadConfiguration(string file, bool validate)
        {
            try
            {
                var root = XDocument.Load(file).Root;
                EniFileName = (string)root.Attribute("EniFile");
                var m = root.Element("MainDevice");
                Device = new EcEbiDevice { Name = (string)m.Attribute("Name"), CycleTimeUs = (uint)m.Attribute("CycleTimeUs") };
                var dc = m.Element("Dc");
                if (dc != null) Device.DcInfo = new EcEbiDevice.DeviceDcInfo { DcMode = (string)dc.Attribute("Mode"), SyncWindowMonitoring = (bool)dc.Attribute("SyncWindowMonitoring"), SystemTime64Bit = (bool)dc.Attribute("SystemTime64Bit") };
                ReadLists(m, "CyclicTask", Device.CyclicTasks); ReadLists(m, "MasterSyncUnit", Device.MasterSyncUnits); ReadLists(m, "SyncUnitPair", Device.SyncUnitPairs);
                ReadLists(m, "Group", Device.Groups); ReadLists(m, "TraceVariable", Device.TraceVariables); ReadLists(m, "CopyLink", Device.CopyLinks);
                Slaves = new List<EcEbiSlave>();
                foreach (var e in root.Elements("SubDevice"))
                {
                    var s = new EcEbiSlave
                    {
                        StationAddress = (uint)e.Attribute("PhysAddr"), Name = (string)e.Attribute("Name"), VendorId = (uint)e.Attribute("VendorId"),
                        ProductCode = (uint)e.Attribute("ProductCode"), RevisionNo = (uint)e.Attribute("RevisionNo"), SciName = (string)e.Attribute("SciName"),
                        PreferSci = (bool?)e.Attribute("PreferSci")
                    };
                    var pp = e.Element("PreviousPort");
                    if (pp != null) s.PreviousPort = new EcEbiSlave.SlavePreviousPort { PhysAddr = (uint)pp.Attribute("PhysAddr"), Port = (string)pp.Attribute("Port") };
                    var sdc = e.Element("Dc");
                    if (sdc != null)
                        s.DcInfo = new EcEbiSlave.SlaveDcInfo
                        {
                            OperationMode = (string)sdc.Attribute("OperationMode"), OverwriteMode = (bool)sdc.Attribute("OverwriteMode"),
                            CycleTimeSync0 = (uint)sdc.Attribute("CycleTimeSync0"), ShiftTimeSync0 = (int)sdc.Attribute("ShiftTimeSync0"),
                            CycleTimeSync1 = (uint)sdc.Attribute("CycleTimeSync1"), ShiftTimeSync1 = (int)sdc.Attribute("ShiftTimeSync1")
                        };
                    foreach (var kv in ReadEntry(e.Element("Settings"))) s.Settings[kv.Key] = kv.Value;
                    foreach (var kv in ReadEntry(e.Element("Eoe"))) s.Eoe[kv.Key] = kv.Value;
                    ReadGeneric(e.Element("Pdos"), s.Pdos); ReadGeneric(e.Element("PdoEntries"), s.PdoEntries); ReadGeneric(e.Element("ExcludePdos"), s.ExcludePdos);
                    ReadGeneric(e.Element("AliasVariables"), s.AliasVariables); ReadGeneric(e.Element("InitCmds"), s.InitCmds); ReadGeneric(e.Element("SoeInitCmds"), s.SoeInitCmds);
                    ReadGeneric(e.Element("CopyLinks"), s.CopyLinks); ReadGeneric(e.Element("Mdp"), s.Mdp);
                    var ts = e.Element("TypeSpecific");
                    ReadLists(ts, "Setting", s.TypeSpecific.Settings);
                    ReadLists(ts, "Input", s.TypeSpecific.Inputs); ReadLists(ts, "Output", s.TypeSpecific.Outputs);
                    Slaves.Add(s);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogError("Failed to load " + file + ": " + ex.Message);
                return false;
            }
        }
    }
}
