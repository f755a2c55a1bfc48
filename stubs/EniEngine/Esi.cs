// Stand-in of the ENI engine's ESI handling (device descriptions, EcEniEngine.Xml.Esi): reads the
// EtherCATInfo XML files the file I/O lists (vendor, devices with type, name, PDOs, mailbox, DC
// operation modes) into a cache the builder looks devices up in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace EcEniEngine.Xml.Esi
{
    /// <summary>
    /// EcEsiFile.Parse turns one EtherCATInfo document into vendor and device records, reading hex
    /// values through EcXmlUtility and giving a PDO sync manager 2 for RxPdo or 3 for TxPdo when it
    /// has no Sm attribute. EcEsiManager.LoadCache rebuilds its device list from the file I/O's ESI
    /// set plus the paths added with AddEsi, logging a warning for and skipping any file that fails
    /// to parse; GetDevices then filters that list.
    /// </summary>
    public class EcEsiFile
    {
        public interface IErrorHandler { void HandleEsiEngineNotification(EcEsiEngineCode code, params object[] args); }

        public class VendorInfo { public uint Id { get; internal set; } public string Name { get; internal set; } public string FileVersion { get; internal set; } }

        public class PdoEntryInfo { public uint Index; public uint SubIndex; public uint BitLen; public string Name; public string DataType; }
        public class PdoInfo { public uint Index; public string Name; public bool IsOutput; public int Sm; public List<PdoEntryInfo> Entries = new List<PdoEntryInfo>(); }
        public class OpModeInfo { public string Name; public string Desc; public uint AssignActivate; public uint CycleTimeSync0; public int ShiftTimeSync0; public uint CycleTimeSync1; public int ShiftTimeSync1; }

        public class DeviceInfo
        {
            public uint VendorId { get; internal set; }
            public uint ProductCode { get; internal set; }
            public uint RevisionNo { get; internal set; }
            public string Name { get; internal set; }
            public string Type { get; internal set; }
            public bool CoE { get; internal set; }
            public bool EoE { get; internal set; }
            public bool SoE { get; internal set; }
            public List<PdoInfo> Pdos { get; } = new List<PdoInfo>();
            public List<OpModeInfo> OpModes { get; } = new List<OpModeInfo>();
        }

        public class Content
        {
            public VendorInfo Vendor { get; internal set; }
            public List<DeviceInfo> Devices { get; } = new List<DeviceInfo>();
        }

        public string FileName { get; internal set; }
        public Content EsiFile { get; } = new Content();

        private static uint Hex(XElement e, uint dflt = 0) => e == null ? dflt : EcXmlUtility.ParseHexIntB(e.Value) ?? dflt;
        private static uint Hex(XAttribute a, uint dflt = 0) => a == null ? dflt : EcXmlUtility.ParseHexIntB(a.Value) ?? dflt;

        internal static EcEsiFile Parse(string name, Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            var v = root.Element("Vendor");
            var f = new EcEsiFile { FileName = name };
            f.EsiFile.Vendor = new VendorInfo { Id = Hex(v?.Element("Id")), Name = (string)v?.Element("Name"), FileVersion = (string)v?.Attribute("FileVersion") ?? "" };
            foreach (var d in root.Descendants("Device").Where(d => d.Element("Type") != null))
            {
                var type = d.Element("Type");
                var mbx = d.Element("Mailbox");
                var dev = new DeviceInfo
                {
                    VendorId = f.EsiFile.Vendor.Id, ProductCode = Hex(type.Attribute("ProductCode")), RevisionNo = Hex(type.Attribute("RevisionNo")),
                    Type = type.Value.Trim(), Name = (string)d.Elements("Name").FirstOrDefault() ?? type.Value.Trim(),
                    CoE = mbx?.Element("CoE") != null, EoE = mbx?.Element("EoE") != null, SoE = mbx?.Element("SoE") != null
                };
                foreach (var p in d.Elements().Where(e => e.Name == "RxPdo" || e.Name == "TxPdo"))
                    dev.Pdos.Add(new PdoInfo
                    {
                        Index = Hex(p.Element("Index")), Name = (string)p.Element("Name") ?? "", IsOutput = p.Name == "RxPdo", Sm = (int)Hex(p.Attribute("Sm"), p.Name == "RxPdo" ? 2u : 3u),
                        Entries = p.Elements("Entry").Select(e => new PdoEntryInfo { Index = Hex(e.Element("Index")), SubIndex = Hex(e.Element("SubIndex")), BitLen = Hex(e.Element("BitLen")), Name = (string)e.Element("Name"), DataType = (string)e.Element("DataType") }).ToList()
                    });
                foreach (var o in d.Element("Dc")?.Elements("OpMode") ?? Enumerable.Empty<XElement>())
                    dev.OpModes.Add(new OpModeInfo
                    {
                        Name = (string)o.Element("Name"), Desc = (string)o.Element("Desc"), AssignActivate = Hex(o.Element("AssignActivate")),
                        CycleTimeSync0 = Hex(o.Element("CycleTimeSync0")), ShiftTimeSync0 = (int)Hex(o.Element("ShiftTimeSync0")),
                        CycleTimeSync1 = Hex(o.Element("CycleTimeSync1")), ShiftTimeSync1 = (int)Hex(o.Element("ShiftTimeSync1"))
                    });
                f.EsiFile.Devices.Add(dev);
            }
            return f;
        }
    }

    /// <summary>The device cache built from the ESI files of the file I/O plus those added by path.</summary>
    public class EcEsiManager
    {
        private readonly List<string> _added = new List<string>();
        private readonly List<EcEsiFile.DeviceInfo> _cache = new List<EcEsiFile.DeviceInfo>();

        internal EcEsiManager(IEcEniFileIo io) { IoManager = io; }

        public IEcEniFileIo IoManager { get; }

        public EcEsiFile ParseEsiFile(string esiName, string language, EcEsiFile.IErrorHandler errorHandler, bool full, object filter, object progress)
        {
            using (var s = IoManager.GetReadEsiStream(esiName) ?? (File.Exists(esiName) ? File.OpenRead(esiName) : null))
            {
                if (s == null) throw new FileNotFoundException("ESI file not found", esiName);
                return EcEsiFile.Parse(esiName, s);
            }
        }

        public bool AddEsi(string path)
        {
            if (!File.Exists(path)) return false;
            _added.Add(path);
            return true;
        }

        public void BuildCache(string language) => LoadCache(language, true);

        public void LoadCache(string language, bool rebuild)
        {
            _cache.Clear();
            foreach (var name in (IoManager.GetEsiSet() ?? new HashSet<string>()).Concat(_added))
            {
                try { _cache.AddRange(ParseEsiFile(name, language, null, true, null, null).EsiFile.Devices); }
                catch (Exception ex) { EcResources.Logger.LogManager.GlobalLogger.LogMsg(EcResources.Logger.LogLevel.EWarn, string.Format(EcEsiEngineCodeHelper.GetName(EcEsiEngineCode.EErrParseEsi), name, ex.Message)); }
            }
        }

        /// <summary>Devices of vendor and product; any revision when revision is null.</summary>
        public EcEsiFile.DeviceInfo[] GetDevices(uint vendorId, uint productCode, uint? revisionNo)
            => _cache.Where(d => d.VendorId == vendorId && d.ProductCode == productCode && (revisionNo == null || d.RevisionNo == revisionNo)).ToArray();
    }
}
