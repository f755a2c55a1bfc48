/*
 * Generates the controller configuration files MC.ini, MCSetup.ini, MotionControl.xml,
 * ConfigENI.xml, SysConfig.xml and VirtualSetup.xml from an IHardwareConfiguration, and describes
 * each result as a DownloadFileInfo for transfer to the controller. Each file type has one static
 * ConfigBuilder subclass instance, which adds itself to allConfigs when it is constructed. For
 * each bus node, the static Write overloads keep the builders whose IsSupportedBy accepts that
 * node, drop duplicates by name, and call the instance Write. The instance Write clears the local
 * file and runs the subclass's abstract Write; it then adds the remote path, group, download
 * constraint and file comparer taken from virtual hooks. Subclass writers catch their own
 * exceptions and report them through the message handler; ENI generation is delegated by
 * reflection to types in BeltaVia.dll, and SysConfig.xml embeds the element built by
 * MotionControlXml.ToXml.
 */
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Jet32;
using static Solnolia.Common.Jet32.JetConnectionParam;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.VelneNex;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using File = System.IO.File;

namespace Solnolia.Common.Hardware
{
    using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;
    /// <summary>
    /// Base type for one generated configuration file: the name, local path and remote path are
    /// fixed per subclass, and equality is by name only. Static members hold the registry of
    /// builders and the bus-node-level entry points.
    /// </summary>
    public abstract class ConfigBuilder
    {
        /// <summary>
        /// Late-bound wrapper around one type and method in BeltaVia.dll, found by reflection.
        /// Each nested subclass fixes the type and method name; callers must check IsAvailable
        /// before calling, because _builder and _write stay null when the library or type is
        /// missing.
        /// </summary>
        private abstract class BeltaVia
        {
            /// <summary>
            /// Loaded once, when BeltaVia is first initialized; it is null if the DLL could not be
            /// loaded. It is declared before the three wrapper instances below, so it is already
            /// set when their constructors read it.
            /// </summary>
            private static readonly Assembly beltaVia = LoadLib();

            /// <summary>
            /// Shared wrapper instances created during type initialization; whether each one is
            /// usable is fixed at that point and never rechecked.
            /// </summary>
            internal static readonly EsiReader esiReader = new EsiReader();
            internal static readonly ConfigBuilderEni etherCatConfigBuilder = new ConfigBuilderEni();
            internal static readonly ConfigBuilderEniBatch etherCatConfigBuilderBatch = new ConfigBuilderEniBatch();

            /// <summary>
            /// Loads the DLL from the application directory with Assembly.LoadFrom; any failure
            /// (missing file, bad image) is traced and turns into a null result instead of an
            /// exception.
            /// </summary>
            private static Assembly LoadLib()
            {
                var libName = "BeltaVia.dll";
                Assembly assembly = null;
                try
                {
                    assembly = Assembly.LoadFrom(Path.Combine(ApplicationInfo.ApplicationDir.FullName, libName));
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"Failed to load {libName}. {ex}");
                }
                return assembly;
            }


            /// <summary>
            /// Instance of the reflected builder type, and the method bound on it; either can be
            /// null after a failed lookup.
            /// </summary>
            private readonly object _builder;
            private readonly MethodInfo _write;

            /// <summary>
            /// Every failure is swallowed and leaves fields null: a null assembly, an unknown type
            /// name (GetType returns null, so CreateInstance throws), or a throwing constructor. If
            /// only the method is missing, _builder is set and _write stays null.
            /// </summary>
            private BeltaVia(string typeName, string methodName)
            {
                try
                {
                    var type = beltaVia.GetType(typeName);
                    _builder = Activator.CreateInstance(type);
                    var builderType = _builder.GetType();
                    // GetMethod by name alone throws AmbiguousMatchException when the type has
                    // overloads of that name; the catch below then reports the wrapper as
                    // unavailable.
                    _write = builderType.GetMethod(methodName);
                }
                catch (Exception) { }
            }

            /// <summary>
            /// Availability depends only on the bound method, so a created instance without the
            /// method still counts as unavailable.
            /// </summary>
            public bool IsAvailable => _write != null;

            public string Version
            {
                get
                {
                    // The version is read by reflection from a VersionString property of the
                    // created instance; "---" is returned when the type has no such property.
                    var versionProperty = _builder.GetType().GetProperty("VersionString");
                    return versionProperty != null ? versionProperty.GetValue(_builder) as string : "---";
                }
            }

            /// <summary>
            /// Binds GetDeviceInfo on the same EniBuilder type that ConfigBuilderEni uses, but
            /// through a separate instance.
            /// </summary>
            internal class EsiReader : BeltaVia
            {
                private const string TypeName = "Solnolia.CommonX.ConfigBuilderENI.EniBuilder";
                private const string MethodName = "GetDeviceInfo";

                internal EsiReader() : base(TypeName, MethodName) { }

                public IEnumerable<EtherCATDeviceInfo> GetDeviceInfo(DirectoryInfo esiDir, bool includeEmbeddedEsi)
                {
                    var args = new object[] { esiDir, includeEmbeddedEsi };
                    // The argument order must match the reflected method's parameters. The "as"
                    // cast yields null when the method returns some other type.
                    return _write.Invoke(_builder, args) as IEnumerable<EtherCATDeviceInfo>;
                }
            }

            /// <summary>
            /// Direct ENI generation from the in-memory hardware configuration; WriteConfigEni
            /// prefers this wrapper over the batch one.
            /// </summary>
            internal class ConfigBuilderEni : BeltaVia
            {
                private const string TypeName = "Solnolia.CommonX.ConfigBuilderENI.EniBuilder";
                private const string MethodName = "GenerateEni";
                internal ConfigBuilderEni() : base(TypeName, MethodName) { }

                public void GenerateEni(IHardwareConfiguration hardwareConfig, FileInfo fileConfigENI, Action<TraceLevel, string> msgHandler)
                {
                    var args = new object[] { hardwareConfig, fileConfigENI, msgHandler }; ;
                    // MethodInfo.Invoke wraps any exception thrown inside the library in a
                    // TargetInvocationException, which then reaches ConfigENI.Write's catch.
                    _write.Invoke(_builder, args);
                }
            }

            /// <summary>
            /// Batch variant on a different type: it takes a ConfigHW.xml file instead of the
            /// configuration object.
            /// </summary>
            internal class ConfigBuilderEniBatch : BeltaVia
            {
                private const string TypeName = "Solnolia.CommonX.ConfigBuilderENI.EniBuilderBatch";
                private const string MethodName = "GenerateEni";
                internal ConfigBuilderEniBatch() : base(TypeName, MethodName) { }

                /// <summary>
                /// fileConfigHW is whatever WriteConfigEni passes, which is null unless
                /// ConfigHW.xml generation is switched on.
                /// </summary>
                public void GenerateEni(FileInfo fileConfigHW, FileInfo fileConfigENI, Action<TraceLevel, string> msgHandler)
                {
                    var args = new object[] { fileConfigHW, fileConfigENI, msgHandler }; ;
                    _write.Invoke(_builder, args);
                }
            }
        }


        /// <summary>
        /// Public limits and paths for other code; the builders in this class do not check against
        /// them.
        /// </summary>
        public const string ETHERCAT_TARGET_PATH = "/SysConfig/JX4";
        public const int LIMIT_ETHERCAT_BUSNODES = 256;
        public const int LIMIT_MC_ETHERNET_AXES = 128;
        /// <summary>
        /// Assigned in the static constructor from the XSD, because the value must be read from a
        /// file at run time.
        /// </summary>
        public static readonly ValueRange GnnRange;

        /// <summary>
        /// Ranges are built as (min, max); e.g. EtherCAT ENN values are bounded by 1 and 99 here.
        /// </summary>
        public static readonly ValueRange EnnRange = new ValueRange(1, 99);
        public static readonly ValueRange DeviceIdRange = new ValueRange(1, 8191);
        public static readonly ValueRange CANopenNodeIdRange = new ValueRange(1, 127);

        /// <summary>
        /// Encoding.Default depends on the runtime and the system, so the bytes of the INI files
        /// written with it follow that setting.
        /// </summary>
        public static readonly Encoding JavaScriptCompatibleEncoding = Encoding.Default;

        /// <summary>
        /// Static field initializers run before this body, so GnnRange is assigned after the other
        /// ranges and after the builder instances exist.
        /// </summary>
        static ConfigBuilder()
        {
            GnnRange = GetGnnLimits();
        }

        /// <summary>
        /// The results are copied into a new list; when the reader is unavailable, the caller gets
        /// an empty list rather than null.
        /// </summary>
        public static IEnumerable<EtherCATDeviceInfo> GetDeviceInfo(DirectoryInfo esiDir, bool includeEmbeddedEsi)
        {
            var device = new List<EtherCATDeviceInfo>();
            if (BeltaVia.esiReader.IsAvailable)
            {
                device.AddRange(BeltaVia.esiReader.GetDeviceInfo(esiDir, includeEmbeddedEsi));
            }
            return device;
        }

        /// <summary>
        /// Reads the GNN bounds from the TypeGNN simple type in NetConsistency.xsd. It falls back
        /// to 0..199 when the file, the type or its restriction is missing, or when anything
        /// throws.
        /// </summary>
        private static ValueRange GetGnnLimits()
        {
            var valueRange = new ValueRange(0, 199);
            try
            {
                var xsdBaseDir = Path.Combine(ApplicationInfo.HardwareDir.FullName, "XSD");
                var fileName = Path.Combine(xsdBaseDir, "NetConsistency.xsd");

                // XmlResolver = null keeps the reader from fetching external resources referenced
                // by the schema file.
                var schema = XmlSchema.Read(new XmlTextReader(fileName) { XmlResolver = null }, null);
                foreach (var item in schema.Items)
                {
                    var simpleType = item as XmlSchemaSimpleType;
                    // Only the first top-level simple type named TypeGNN is used; the loop breaks
                    // after handling it.
                    if (simpleType != null && simpleType.Name.Equals("TypeGNN"))
                    {
                        var content = simpleType.Content as XmlSchemaSimpleTypeRestriction;
                        // A TypeGNN that is not a restriction (e.g. a list or union) keeps the
                        // default range.
                        if (content == null)
                            break;

                        var min = valueRange.Min;
                        var max = valueRange.Max;
                        // Facets start from the defaults, so a schema giving only maxInclusive 255
                        // yields (0, 255).
                        foreach (var f in content.Facets)
                        {
                            if (f is XmlSchemaMinInclusiveFacet)
                            {
                                // int.TryParse writes 0 to the out variable when parsing fails, so
                                // an unparsable facet value replaces the default with 0, not the
                                // prior value.
                                int.TryParse((f as XmlSchemaMinInclusiveFacet).Value, out min);
                            }
                            else if (f is XmlSchemaMaxInclusiveFacet)
                            {
                                int.TryParse((f as XmlSchemaMaxInclusiveFacet).Value, out max);
                            }
                        }
                        valueRange = new ValueRange(min, max);
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            return valueRange;
        }

        /// <summary>
        /// Copies the file to the same path with "_" appended, e.g. MC.ini to MC.ini_, overwriting
        /// any earlier backup; exceptions from the copy reach the caller.
        /// </summary>
        public static FileInfo CreateBackupFile(FileInfo configFile)
        {
            var bak = new FileInfo(configFile.FullName + "_");
            if (bak.Exists)
            {
                // Clears ReadOnly on an existing backup first, because CopyTo with overwrite fails
                // on a read-only destination.
                File.SetAttributes(bak.FullName, File.GetAttributes(bak.FullName) & ~FileAttributes.ReadOnly);
            }
            return configFile.CopyTo(bak.FullName, true);
        }

        /// <summary>
        /// Non-throwing variant: it returns false on any exception, and otherwise whether the copy
        /// exists.
        /// </summary>
        public static bool TryCreateBackupFile(FileInfo configFile)
        {
            var success = false;
            try
            {
                success = CreateBackupFile(configFile).Exists;
            }
            catch
            {
            }
            return success;
        }


        /// <summary>
        /// Must stay declared before the builder instances: static initializers run in textual
        /// order, and each ConfigBuilder constructor adds itself to this list.
        /// </summary>
        private static readonly List<ConfigBuilder> allConfigs = new List<ConfigBuilder>();
        /// <summary>
        /// Each instance registers itself in allConfigs, so Values and the all-builders Write cover
        /// all six builders, VIRT_SETUP_XML included.
        /// </summary>
        public static readonly ConfigBuilder MC_INI = new MCIni();
        public static readonly ConfigBuilder MC_SETUP_INI = new MCSetupIni();
        public static readonly ConfigBuilder MOTION_CONTROL_XML = new MotionControlXml();
        public static readonly ConfigBuilder CONFIG_ENI_XML = new ConfigENI();
        public static readonly ConfigBuilder SYS_CONFIG_XML = new SysConfigXml();
        public static readonly ConfigBuilder VIRT_SETUP_XML = new VirtualSetupXml();
        /// <summary>
        /// Subset of builders without VirtualSetup.xml, for callers that pass an explicit builder
        /// list.
        /// </summary>
        public static readonly ConfigBuilder[] MC_CONFIGS = { MC_INI, MC_SETUP_INI, MOTION_CONTROL_XML, CONFIG_ENI_XML, SYS_CONFIG_XML };

        /// <summary>
        /// Reads the version from the direct ENI wrapper; that requires the reflected instance to
        /// have been created.
        /// </summary>
        public static string EniBuilderVersion => BeltaVia.etherCatConfigBuilder.Version;

        /// <summary>
        /// Read-only view of the registry, so callers cannot add or remove builders.
        /// </summary>
        public static IEnumerable<ConfigBuilder> Values
        {
            get { return allConfigs.AsReadOnly(); }
        }


        /// <summary>
        /// Runs every registered builder against every bus node of the configuration; one
        /// DownloadFileInfo results per node and per supporting builder.
        /// </summary>
        public static IEnumerable<DownloadFileInfo> Write(DirectoryInfo localRootDir, IHardwareConfiguration hardwareConfig, Action<TraceLevel, string> messageHandler)
        {
            var downloadFiles = new List<DownloadFileInfo>();
            foreach (var busNode in hardwareConfig.BusNodes)
            {
                downloadFiles.AddRange(Write(localRootDir, hardwareConfig, busNode, allConfigs, messageHandler));
            }
            return downloadFiles;
        }

        /// <summary>
        /// Builders are filtered per node, and Distinct uses the name-based Equals/GetHashCode, so
        /// a builder listed twice produces one file. ToList fixes the set before any file is
        /// written.
        /// </summary>
        public static IEnumerable<DownloadFileInfo> Write(DirectoryInfo localRootDir, IHardwareConfiguration hardwareConfig, IBusNode busNode, IEnumerable<ConfigBuilder> configs, Action<TraceLevel, string> messageHandler)
        {
            var downloadFiles = new List<DownloadFileInfo>();
            foreach (var config in configs.Where(cfg => cfg.IsSupportedBy(busNode)).Distinct().ToList())
            {
                var fileDl = Write(localRootDir, hardwareConfig, busNode, config, messageHandler);
                downloadFiles.Add(fileDl);
            }
            return downloadFiles;
        }

        /// <summary>
        /// Gives outside callers access to the protected instance Write.
        /// </summary>
        public static DownloadFileInfo Write(DirectoryInfo localRootDir, IHardwareConfiguration hardwareConfig, IBusNode busNode, ConfigBuilder config, Action<TraceLevel, string> messageHandler)
        {
            return config.Write(hardwareConfig, busNode, localRootDir, messageHandler);
        }


        /// <summary>
        /// Identity and default paths. The local path is relative to the local root directory
        /// passed to Write; the remote path is the controller-side target.
        /// </summary>
        private readonly String name;
        private readonly String localPath;
        private readonly String remotePath;

        /// <summary>
        /// Registration happens in the constructor, so any further instance of a subclass would
        /// also be added to allConfigs.
        /// </summary>
        protected ConfigBuilder(String name, String localPath, String remotePath)
        {
            this.name = name;
            this.localPath = localPath;
            this.remotePath = remotePath;

            allConfigs.Add(this);
        }

        /// <summary>
        /// Consistent with Equals: both use only the name, which is what Distinct relies on.
        /// </summary>
        public override int GetHashCode()
        {
            return name.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var config = obj as ConfigBuilder;
            return config != null && name.Equals(config.name);
        }

        /// <summary>
        /// Hooks that subclasses override per bus node. The defaults give the fixed paths, group
        /// "\", FileComparer.Default and no download constraint.
        /// </summary>
        public virtual string Name => name;
        protected virtual string GetLocalPath(IBusNode busNode) => localPath;
        protected virtual string GetRemotePath(IBusNode busNode) => remotePath;

        protected virtual string GetGroup(IBusNode busNode)
        {
            return "\\";
        }

        /// <summary>
        /// Decides whether this file is produced for a given bus node; the static Write overloads
        /// skip the builder when this returns false.
        /// </summary>
        public abstract bool IsSupportedBy(IBusNode busNode);

        protected virtual FileComparer GetFileComparer(IBusNode busNode)
        {
            return FileComparer.Default;
        }

        protected virtual DownloadConstraint GetDownloadConstraint(IBusNode busNode)
        {
            return DownloadConstraint.None;
        }

        /// <summary>
        /// Prepares the local file, runs the subclass writer and describes the result. The
        /// DownloadFileInfo is built even when writing failed, with a file that may not exist or a
        /// null file.
        /// </summary>
        protected DownloadFileInfo Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, DirectoryInfo localRootDir, Action<TraceLevel, string> messageHandler)
        {
            // Paths combine plainly; e.g. root "out" and local path "MC.ini" give out\MC.ini.
            var localFile = new FileInfo(Path.Combine(localRootDir.FullName, GetLocalPath(busNode)));
            // An old file is removed first so that a writer that fails early does not leave the
            // previous run's content behind. A failed delete is only a warning, and the writer
            // then overwrites the file.
            if (localFile.Exists)
            {
                try
                {
                    localFile.Delete();
                }
                catch (Exception)
                {
                    Trace.TraceWarning($"Failed to delete '{localFile.FullName}'");
                }
            }
            else if (!localFile.Directory.Exists)
            {
                // The directory is created only when the file did not exist, because an existing
                // file implies an existing directory.
                Directory.CreateDirectory(localFile.Directory.FullName);
            }

            try
            {
                // With no handler given, messages go to Trace as "Level: text", so subclass
                // writers can call messageHandler without a null check.
                Write(hardwareConfig, busNode, localFile, messageHandler ?? ((level, text) => Trace.WriteLine($"{level}: {text}")));
                // Refresh updates the cached Exists and Length, so the DownloadFileInfo sees the
                // freshly written file, or that no file was produced.
                localFile.Refresh();
            }
            catch (Exception)
            {
                // Only exceptions that escape the subclass writer land here, and they turn into a
                // null file in the result.
                localFile = null;
            }
            return new DownloadFileInfo(localFile, busNode, GetRemotePath(busNode), GetDownloadConstraint(busNode), GetGroup(busNode), GetFileComparer(busNode));
        }

        /// <summary>
        /// Implementations write targetFile and report problems through messageHandler, which the
        /// caller guarantees to be non-null.
        /// </summary>
        protected abstract void Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, FileInfo targetFile, Action<TraceLevel, string> messageHandler);


        /// <summary>
        /// Shared settings for the MC files: they are downloaded into the \Config group, compared
        /// with FileComparer.MCFile and require a reboot.
        /// </summary>
        private abstract class MCConfigBuilder : ConfigBuilder
        {
            protected MCConfigBuilder(String name, String localPath, String remotePath) : base(name, localPath, remotePath)
            {
            }

            public override bool IsSupportedBy(IBusNode busNode)
            {
                var controllerInfo = busNode.ConnectionParam.ControllerInfo;
                // MC files apply only to controllers with MC and without EtherCAT motion,
                // excluding controller ID 61. Object.Equals with a boxed int matches only when ID
                // is an int equal to 61.
                return controllerInfo.Motion.MC.IsSupported && !controllerInfo.Motion.EtherCAT.IsSupported && !Equals(61, controllerInfo.ID);
            }

            protected override string GetGroup(IBusNode busNode)
            {
                return @"\Config";
            }

            protected override FileComparer GetFileComparer(IBusNode busNode)
            {
                return FileComparer.MCFile;
            }

            protected override DownloadConstraint GetDownloadConstraint(IBusNode busNode)
            {
                return DownloadConstraint.Reboot;
            }
        }

        /// <summary>
        /// Writes MC.ini, a text file whose header carries format version 2.1, 2.2 or 2.3, chosen
        /// from the multicast setting and the Ethernet axis count.
        /// </summary>
        private class MCIni : MCConfigBuilder
        {
            /// <summary>
            /// Format versions compared with CompareTo below; later versions add lines to the file.
            /// </summary>
            private static readonly Version V21 = new Version(2, 1);
            private static readonly Version V22 = new Version(2, 2);
            private static readonly Version V23 = new Version(2, 3);

            public MCIni() : base("MC.ini", "MC.ini", "/Motion/MC.ini") { }

            /// <summary>
            /// Computes options and sysbus dummies before opening the file, so an unexpected JX2
            /// index aborts before any content is written. Every exception is reported as an error
            /// prefixed with the builder name.
            /// </summary>
            protected override void Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, FileInfo targetFile, Action<TraceLevel, string> messageHandler)
            {
                try
                {
                    var controllerInfo = hardwareConfig.Controller.ControllerType;
                    var glo = controllerInfo.Motion.MC.Globals;
                    // A controller without IControllerTimingSettings gives null here, and the next
                    // line then throws into the catch below.
                    var controllerTimingSettings = hardwareConfig.Controller as IControllerTimingSettings;
                    // A non-positive cycle time is reported as an error, but the file is still
                    // written with that value.
                    if (controllerTimingSettings.CycleTime <= 0)
                    {
                        messageHandler(TraceLevel.Error, "MC.ini: Timing = " + controllerTimingSettings.CycleTime);
                    }

                    // Options and dummy masks are computed up front; see GetMCOptions and
                    // GetFilteredSysbusDummies.
                    var options = GetMCOptions(hardwareConfig);
                    var sysbusDummies = GetFilteredSysbusDummies(hardwareConfig);

                    var fn = targetFile.FullName;
                    if (!targetFile.Directory.Exists)
                    {
                        Directory.CreateDirectory(targetFile.Directory.FullName);
                    }

                    // The checks run in order, so the later one wins: e.g. with multicast hidden
                    // and 70 Ethernet axes the version is 2.3, which also emits every 2.2 line.
                    var version = V21;
                    if (glo.MulticastNumberVisible)
                    {
                        version = V22;
                    }
                    if (HardwareConfigurationUtilities.GetMCEthernetAxesCount(hardwareConfig) > 64)
                    {
                        version = V23;
                    }

                    // append false truncates any existing file; the using block still disposes the
                    // writer on an exception, so lines written before the failure stay in the
                    // file.
                    using (var sw = new StreamWriter(fn, false, JavaScriptCompatibleEncoding))
                    {
                        var now = DateTime.Now;
                        // The header holds the version with two components, e.g. "2.3", and the
                        // local date and time in the current culture's long formats.
                        sw.WriteLine($"Version {version.ToString(2)}     {now.ToLongDateString()} {now.ToLongTimeString()}");
                        sw.WriteLine(fn);
                        sw.WriteLine();
                        // X4 pads to at least four hex digits and does not cut larger values: e.g.
                        // bits 0, 4, 5, 8 and 9 give 0x331, written "0331", while a set bit 26
                        // gives seven digits.
                        sw.WriteLine($"$Options:       {options.ToString("X4")} (hex)");
                        sw.WriteLine();
                        sw.WriteLine("// Submodule-Mask");
                        sw.WriteLine("// Bit 0:       Module 1 is for use by MC");
                        sw.WriteLine("// Bit 1:       Module 2 is for use by MC");
                        sw.WriteLine("// Bit 2:       Module 3 is for use by MC");
                        // Bit 3 and bits 26/27 are described only when the dummy list has more
                        // than three entries, matching the modules that can actually be used.
                        sw.WriteLine("// Bit 3:       " + (sysbusDummies.Length > 3 ? "Module 4 is for use by MC" : "-"));
                        sw.WriteLine();
                        sw.WriteLine("// Ini-File-Mask");
                        sw.WriteLine("// Bit 4:       Load Ini-File for SETUP");
                        sw.WriteLine("// Bit 5:       Load Ini-File for AXIS (all)");
                        sw.WriteLine("// Bit 6:       Load Ini-File for TECHNO (all)");
                        sw.WriteLine("// Bit 7:       Load Ini-File for GEO (all)");
                        sw.WriteLine();
                        sw.WriteLine("// Output-Mask");
                        sw.WriteLine("// Bit 8:       MC: Fast Inputs (1-16)");
                        sw.WriteLine("// Bit 9:       MC: Fast Outputs (1-16)");
                        sw.WriteLine();
                        sw.WriteLine("// Logger-Mask");
                        sw.WriteLine("// Bit 16:      Error");
                        sw.WriteLine("// Bit 17:      Write");
                        sw.WriteLine("// Bit 18:      Read");
                        sw.WriteLine("// Bit 19:      Host");
                        sw.WriteLine("// Bit 20:      Interface");
                        sw.WriteLine("// Bit 21:      Busy");
                        sw.WriteLine();
                        sw.WriteLine("// Bit 24-25:");
                        sw.WriteLine("// 0: PCOM-Logger");
                        sw.WriteLine("// 1: serieller Logger");
                        sw.WriteLine("// 2: Telnet-Logger");
                        sw.WriteLine();
                        // These lines appear only when GetFilteredSysbusDummies kept more than
                        // three entries.
                        if (sysbusDummies.Length > 3)
                        {
                            sw.WriteLine("// Bit 26:      Module 5 is for use by MC");
                            sw.WriteLine("// Bit 27:      Module 6 is for use by MC");
                            sw.WriteLine();
                        }

                        // The cycle time is divided by 1000 and formatted with the invariant
                        // culture, so the decimal point does not depend on locale; e.g. 1500 gives
                        // "1.5" and 2000 gives "2".
                        var s = Convert.ToString(controllerTimingSettings.CycleTime / 1000.0, CultureInfo.InvariantCulture);
                        sw.WriteLine("$Timing:        " + s + "   (dez)");
                        sw.WriteLine("// Interpolation cycle [ms]");
                        sw.WriteLine();

                        // One line per dummy entry, numbered from 1, e.g. "$CAN-Dummy 2:   251
                        // (dez)" for an entry with bit 2 cleared.
                        for (int i = 0; i < sysbusDummies.Length; i++)
                        {
                            sw.WriteLine("$CAN-Dummy {0}:   {1} (dez)", i + 1, sysbusDummies[i]);
                        }

                        // Negative multicast numbers are written as 0.
                        var multicast = controllerTimingSettings.MulticastNumber;
                        if (multicast < 0)
                        {
                            multicast = 0;
                        }

                        sw.WriteLine("// Dummy-Register 3m02024");
                        sw.WriteLine();
                        // Time supervisor, boot delay and motion group lines exist only from
                        // version 2.2; the second motion group exists only from 2.3.
                        if (version.CompareTo(V22) >= 0)
                        {
                            var timeSupervisor = controllerTimingSettings.IsSyncTimeMaster ? 1 : 0;
                            sw.WriteLine("$TimeSupervisor:   " + timeSupervisor + "   (dez)");
                        }
                        sw.WriteLine("$MultiCast:        " + multicast + "   (dez)");
                        if (version.CompareTo(V22) >= 0)
                        {
                            sw.WriteLine("$MultiCastBootDelay: " + controllerTimingSettings.MulticastBootDelay + "   (dez)");
                        }
                        sw.WriteLine("// JetSync MultiCast group number");
                        sw.WriteLine();
                        if (version.CompareTo(V22) >= 0)
                        {
                            // Negative motion group numbers are clamped to 0, like the multicast
                            // number above.
                            var mcgroup1 = Math.Max(0, controllerTimingSettings.MulticastMotion1);
                            sw.WriteLine("$MotionGroup:      " + mcgroup1);
                        }
                        if (version.CompareTo(V23) >= 0)
                        {
                            var mcgroup2 = Math.Max(0, controllerTimingSettings.MulticastMotion2);
                            sw.WriteLine("$MotionGroup2:     " + mcgroup2);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including one from GetMCOptions or the dummy masks, is reported
                    // with the builder name and not rethrown.
                    messageHandler(TraceLevel.Error, $"{Name}: {ex.Message}");
                }
            }

            /// <summary>
            /// Builds the $Options bit field: one module bit per JX2 index in use, plus techno and
            /// geo flags, plus bits 4, 5, 8 and 9, which are set on every call.
            /// </summary>
            private static int GetMCOptions(IHardwareConfiguration hardwareConfig)
            {
                var options = 0;

                // Only real MC axes count: virtual and Ethernet axes are excluded, and of the rest
                // only JX2-compatible ones.
                Func<IAxis, bool> predicate = ax => ax.Info.IsMC && !ax.Info.IsVirtualAxis && !ax.IsEthernetAxis;
                // The ObjectNumber ordering does not change the result, because the bits are ORed
                // together.
                foreach (var axis in hardwareConfig.GetAxisList().Where(predicate).OrderBy(ax => ax.ObjectNumber).ToList().Where(ax => ax.Info.CompatibilityJX2).ToList())
                {
                    var index = MCAxisConfigData.GetMCJX2Index(hardwareConfig.Controller, axis);
                    // Index -1 and 1 both set bit 0; indexes 2 to 4 set bits 1 to 3; 5 and 6 set
                    // bits 26 and 27.
                    switch (index)
                    {
                        case -1:
                        case 1:
                            options |= (1 << 0);
                            break;
                        case 2:
                            options |= (1 << 1);
                            break;
                        case 3:
                            options |= (1 << 2);
                            break;
                        case 4:
                            options |= (1 << 3);
                            break;
                        case 5:
                            options |= (1 << 26);
                            break;
                        case 6:
                            options |= (1 << 27);
                            break;
                        default:
                            // Any other index aborts the whole MC.ini write with a message naming
                            // the axis.
                            throw new ApplicationException($"{axis.Name} - Unexpected JX2 Index: {index}");
                    }
                }

                // Example: axes on indexes 1 and 5 plus one techno group give bits 0, 26, 6, 4, 5,
                // 8 and 9, which is 0x4000371.
                if (hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCTechno).Any())
                {
                    options |= (1 << 6);
                }

                if (hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGeo).Any())
                {
                    options |= (1 << 7);
                }

                // Set on every call, which matches the header text in MC.ini: SETUP, AXIS, fast
                // inputs and fast outputs.
                options |= (1 << 4);
                options |= (1 << 5);
                options |= (1 << 8);
                options |= (1 << 9);
                return options;
            }

            /// <summary>
            /// Builds one mask per JX2 module index. Each starts at 0xFF, and the bit of each
            /// sysbus dummy or simulation axis is cleared. The array has at least three entries,
            /// more when JX2.MaxCount is larger.
            /// </summary>
            private static int[] GetMCSysbusDummies(IHardwareConfiguration hardwareConfig)
            {
                Func<IAxis, bool> IsMCSimulationAxis = HardwareConfigurationUtilities.IsSimulationAxis;
                // The length is max(3, MaxCount), e.g. 3 when MaxCount is 2 and 6 when it is 6.
                var sysbusDummies = new int[Math.Max(3, hardwareConfig.Controller.ControllerType.Motion.JX2.MaxCount)];
                for (int i = 0; i < sysbusDummies.Length; i++)
                {
                    sysbusDummies[i] = 0xFF;
                }

                Func<IAxis, bool> predicate = ax => !ax.IsEthernetAxis;
                var axesWithoutEthernetAxis = hardwareConfig.GetAxisList().Where(predicate).ToList();
                // An axis qualifies when it is not on Ethernet, is JX2-compatible or a sysbus
                // dummy, and is a sysbus dummy or a simulation axis.
                foreach (var physicalAxis in axesWithoutEthernetAxis.Where(ax => ax.Info.CompatibilityJX2 || ax.Info.IsSystembusDummy).ToList().Where(ax => ax.Info.IsSystembusDummy || IsMCSimulationAxis(ax)).ToList())
                {
                    var index = MCAxisConfigData.GetMCJX2Index(hardwareConfig.Controller, physicalAxis);
                    // The index is 1-based and slave number 2 maps to bit 0: e.g. index 2 and
                    // SlaveNumber 4 change entry 1 from 0xFF to 0xFB (251).
                    sysbusDummies[index - 1] &= ~(1 << (physicalAxis.SlaveNumber - 2));
                }

                return sysbusDummies;
            }

            /// <summary>
            /// Trims the masks to the first three entries when modules above 3 are not used or are
            /// limited by an option; any exception in that check keeps the untrimmed array.
            /// </summary>
            private static int[] GetFilteredSysbusDummies(IHardwareConfiguration hardwareConfig)
            {
                var sysbusDummies = GetMCSysbusDummies(hardwareConfig);
                try
                {
                    // Arrays of three entries are returned as they are, because Take(3) would not
                    // change them.
                    if (sysbusDummies.Length > 3)
                    {
                        var physicalAxes = hardwareConfig.GetAxisList().Where(ax => ax.Info.CompatibilityJX2 && ax.Info.IsMC && !ax.Info.IsVirtualAxis && !ax.IsEthernetAxis).ToList();
                        // Trims when the MC_JX6SBI limit option is on, or when no physical MC JX2
                        // axis has an index above 3. E.g. with MaxCount 6 and all axes on indexes
                        // 1 to 3, three entries remain.
                        if (SpecialOptions.Motion.Eval.MC_JX6SBI_Limit_Enabled || !physicalAxes.Any(ax => MCAxisConfigData.GetMCJX2Index(hardwareConfig.Controller, ax) > 3))
                        {
                            sysbusDummies = sysbusDummies.Take(3).ToArray();
                        }
                    }
                }
                catch (Exception)
                {
                }

                return sysbusDummies;
            }
        }

        /// <summary>
        /// Writes MCSetup.ini, listing the MC axes and then, when the controller supports groups,
        /// the techno and geo groups, as fixed-width "$SETUP" lines.
        /// </summary>
        private class MCSetupIni : MCConfigBuilder
        {
            public MCSetupIni() : base(@"MCSetup.ini", @"MCSetup.ini", "/Motion/MCSetup.ini") { }

            /// <summary>
            /// An unverified geo group throws inside the try, so the whole write ends with one
            /// reported error and a partly written file.
            /// </summary>
            protected override void Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, FileInfo targetFile, Action<TraceLevel, string> messageHandler)
            {
                try
                {
                    var controller = hardwareConfig.Controller.ControllerType;
                    var fn = targetFile.FullName;
                    if (!targetFile.Directory.Exists)
                    {
                        Directory.CreateDirectory(targetFile.Directory.FullName);
                    }

                    using (var sw = new StreamWriter(fn, false, JavaScriptCompatibleEncoding))
                    {
                        var now = DateTime.Now;
                        // The format version is fixed at 2.1 here, unlike MC.ini.
                        sw.WriteLine("Version 2.1     {0} {1}", now.ToLongDateString(), now.ToLongTimeString());
                        sw.WriteLine(fn);
                        sw.WriteLine();
                        sw.WriteLine("-----------------------------------------------------");
                        sw.WriteLine(" Object: AXIS");
                        sw.WriteLine("-----------------------------------------------------");
                        sw.WriteLine();

                        // Axes are written in ObjectNumber order; axes whose type the controller
                        // rejects are skipped with trace warnings and no error.
                        var axisList = hardwareConfig.GetAxisList().Where((ax) => ax.Info.IsMC).OrderBy(ax => ax.ObjectNumber).ToList();
                        foreach (var axis in axisList)
                        {
                            if (!controller.Motion.IsValidAxisType(axis))
                            {
                                Trace.TraceWarning("Axis type '{0}' not supported by controller '{1}'.", axis.AxisType, controller.DisplayName);
                                Trace.TraceWarning("- Supported Axes types: {0}", String.Join(",", controller.Motion.AxisTypes.Select(x => x.Name).ToArray()));
                                continue;
                            }

                            var axisCfg = new MCAxisConfigData(hardwareConfig, axis);
                            // Some axes need the old mode encoding, and MCAxisConfigData decides
                            // which value applies.
                            var axisMode = axisCfg.RequiresOldAxisModeEncoding ? axisCfg.ModeOld : axisCfg.Mode;
                            // With the JX6SBI limit option on, JX2-compatible axes in slot 40 or
                            // above are left out; the same rule applies in MotionControl.xml.
                            if (axis.Info.CompatibilityJX2 && axisCfg.Slot >= 40 && SpecialOptions.Motion.Eval.MC_JX6SBI_Limit_Enabled)
                            {
                                Trace.TraceWarning("MC-Axis with slot no. {0} not supported.", axisCfg.Slot);
                                continue;
                            }
                            // Alignment specifiers keep columns fixed: {x,4} right-aligns in four
                            // characters and {ip,-15} left-aligns the IP address in fifteen.
                            var x = $"$SETUP  |AXIS {axisCfg.MCObjectNo,4}|     mode: {(int)axisMode,3}       type: {(int)axisCfg.AxisType,3}      |DRIVE {axisCfg.MCObjectNo,4}|     type: {(int)axisCfg.DriveType,4}       slot: {axisCfg.Slot,3}     ip: {axisCfg.IPAddress, -15}    gnn: {axisCfg.GNN,3}";
                            sw.WriteLine(x);
                        }

                        sw.WriteLine();
                        sw.WriteLine();

                        // The techno section is written only when there are techno groups and the
                        // controller supports MC groups.
                        var technoList = hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCTechno).OrderBy(tec => tec.ObjectNumber).ToList();
                        if (technoList.Any() && controller.Motion.MC.GroupsSupported)
                        {
                            sw.WriteLine("-----------------------------------------------------");
                            sw.WriteLine(" Object: TECHNO");
                            sw.WriteLine("-----------------------------------------------------");
                            sw.WriteLine();
                            foreach (var techno in technoList)
                            {
                                // Group numbers are relative to the controller's techno offset,
                                // e.g. object number 105 with offset 100 is written as TECHNO 5.
                                var technoIndex = techno.ObjectNumber - controller.Motion.MC.OffsetTechnoID;
                                // master-slave type in SETUP has different enum: MS = 1, otherwise = -1
                                var technoType = HardwareConfigurationUtilities.IsMasterFollower(techno) ? 1 : -1;
                                // Members whose axis name no longer resolves are dropped before
                                // sorting, so Axis is never null in the loop below.
                                var technoMembers = techno.Members.Select(m => new TechnoMember(hardwareConfig.GetAxisByName(m.Name), m)).ToList();
                                technoMembers.RemoveAll(m => m.Axis == null);
                                // if tec.Type == MasterSlave, then master must be first member (default) - sort to compensate wrong order
                                if (technoType == 1)
                                {
                                    technoMembers = TechnoMember.SortMasterSlave(technoMembers).ToList();
                                }
                                for (var i = 0; i < technoMembers.Count; i++)
                                {
                                    var technoMember = technoMembers[i];
                                    var axisObjectNo = technoMember.Axis.ObjectNumber;
                                    var technoMemberCouplingType = technoMember.CouplingType;
                                    if (i == 0)
                                    {
                                        // Only the first member line carries the TECHNO header
                                        // with the group number and type; it always shows axis
                                        // slot 1.
                                        sw.WriteLine("$SETUP  |TECHNO {0,2}|                     type: {1,3}    axis {2,2}: {3,3}       type: {4,3}", technoIndex, technoType, 1, axisObjectNo, technoMemberCouplingType);
                                    }
                                    else
                                    {
                                        // Follow-up members use "=========" continuation lines
                                        // numbered from 2 by list position.
                                        sw.WriteLine("$SETUP  |=========|                                  axis {0,2}: {1,3}       type: {2,3}", i + 1, axisObjectNo, technoMemberCouplingType);
                                    }
                                }
                                sw.WriteLine();
                                sw.WriteLine();
                            }
                        }

                        // Geo groups follow the same gating as techno groups. Serial 6-axis geos
                        // keep type -1 here, while MotionControl.xml maps them to 8.
                        var geoList = hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGeo).OrderBy(geo => geo.ObjectNumber).ToList();
                        if (geoList.Any() && controller.Motion.MC.GroupsSupported)
                        {
                            sw.WriteLine("-----------------------------------------------------");
                            sw.WriteLine(" Object: GEO");
                            sw.WriteLine("-----------------------------------------------------");
                            sw.WriteLine();
                            foreach (var geo in geoList)
                            {
                                // An unverified geo throws and ends the whole MCSetup.ini write,
                                // not just this group.
                                if (!geo.Verified)
                                {
                                    throw new Exception(string.Format(Properties.Resources.ErrorMsg_InvalidConfiguration, geo.Name));
                                }
                                // Members are sorted by coordinate so that gaps can be filled in
                                // order.
                                var geoMembers = geo.Members.OrderBy(m => m.Coordinate);
                                var geoIndex = geo.ObjectNumber - controller.Motion.MC.OffsetGeoID;
                                // Geo types that are not matched below are written as -1.
                                var geoMcType = -1;
                                if (HardwareConfigurationUtilities.IsCartesian(geo))
                                {
                                    geoMcType = 1;
                                }
                                else if (HardwareConfigurationUtilities.IsScara(geo))
                                {
                                    geoMcType = 2;
                                }
                                else if (HardwareConfigurationUtilities.IsDelta2D(geo))
                                {
                                    geoMcType = 6;
                                }
                                else if (HardwareConfigurationUtilities.IsDelta3D(geo))
                                {
                                    geoMcType = 7;
                                }
                                // Tracks the next coordinate slot to write, starting at 1.
                                var index = 1;
                                foreach (var geoMember in geoMembers)
                                {
                                    // Missing coordinates become placeholder lines with axis 0:
                                    // e.g. members at coordinates 1 and 3 give axis 1 with its
                                    // object number, axis 2 as 0, then axis 3.
                                    while (index < geoMember.Coordinate)
                                    {
                                        sw.WriteLine("$SETUP  |=========|                                  axis {0,2}: {1,3}", index++, 0);
                                    }

                                    var axis = hardwareConfig.GetAxisByName(geoMember.Name);
                                    if (axis != null)
                                    {
                                        var axisIndex = axis.ObjectNumber;
                                        // The GEO header with group number and type goes on the
                                        // first slot; later slots use continuation lines.
                                        if (index == 1)
                                        {
                                            sw.WriteLine("$SETUP  |GEO   {0,3}|                     type: {1,3}    axis {2,2}: {3,3}", geoIndex, geoMcType, index++, axisIndex);
                                        }
                                        else
                                        {
                                            sw.WriteLine("$SETUP  |=========|                                  axis {0,2}: {1,3}", index++, axisIndex);
                                        }
                                    }
                                }
                                sw.WriteLine();
                                sw.WriteLine();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported with the builder name and not rethrown, so the other
                    // builders still run.
                    messageHandler(TraceLevel.Error, $"{Name}: {ex.Message}");
                }
            }

            /// <summary>
            /// Pairs a resolved axis with its group membership data, for ordering and coupling
            /// codes in MCSetup.ini.
            /// </summary>
            private class TechnoMember
            {
                /// <summary>
                /// Swaps the last member with coupling 0 into first place. If no member has
                /// coupling 0, index 0 is swapped with itself and the order is unchanged. An empty
                /// list throws at tms[0].
                /// </summary>
                public static IEnumerable<TechnoMember> SortMasterSlave(IEnumerable<TechnoMember> technoMembers)
                {
                    var tms = technoMembers.ToArray();
                    var masterIdx = 0;
                    for (var i = 0; i < tms.Length; i++)
                    {
                        // The loop does not stop at the first match, so with several coupling-0
                        // members the last one is chosen.
                        if (tms[i].CouplingType == 0)
                            masterIdx = i;
                    }
                    // A swap rather than a move: couplings [1, 2, 0] become [0, 2, 1], not [0, 1,
                    // 2].
                    var oldMaster = tms[0];
                    tms[0] = tms[masterIdx];
                    tms[masterIdx] = oldMaster;
                    return tms.ToList();
                }

                public TechnoMember(IAxis axis, IAxisGroupMemberInfo memberInfo)
                {
                    Axis = axis;
                    MemberInfo = memberInfo;
                }

                public IAxis Axis { get; private set; }
                private IAxisGroupMemberInfo MemberInfo { get; set; }

                /// <summary>
                /// Coupling code written for a member: e.g. coupling 3 with ActualValue gives 31,
                /// coupling 3 without it gives 3, and coupling 0 stays 0 whatever ActualValue is.
                /// </summary>
                public int CouplingType
                {
                    get
                    {
                        var couplingType = MemberInfo.Coupling;
                        // if actual value is selected, output 'couplingValue*10+1' else output 'couplingValue*10+0'
                        if (couplingType != 0 && MemberInfo.ActualValue)
                        {
                            couplingType = couplingType * 10 + 1;
                        }
                        return couplingType;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the MotionControl XML element, which is written as its own file only under a test
        /// option and is also embedded by SysConfigXml.
        /// </summary>
        private class MotionControlXml : MCConfigBuilder
        {
            /// <summary>
            /// Both settings are read from SpecialOptions on each access, so a change takes effect
            /// on the next write.
            /// </summary>
            private static bool IncludeParameterSets => SpecialOptions.Eval.SysConfigIncludeParameterSets;

            internal static bool SimulationAxisAsDevice => SpecialOptions.Eval.SimulationAxisAsDevice;

            public MotionControlXml() : base("MotionControl.xml", "MotionControl.xml", "/Motion/MotionControl.xml") { }

            /// <summary>
            /// Unlike the other MC builders, the bus node is ignored: the file is produced for
            /// every node when the test option is on.
            /// </summary>
            public override bool IsSupportedBy(IBusNode busNode)
            {
                return SpecialOptions.Motion.Eval.TestMotionControlXml;
            }

            /// <summary>
            /// Wraps ToXml's element in a SystemConfig root and saves it; any exception is reported
            /// as an error.
            /// </summary>
            protected override void Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, FileInfo targetFile, Action<TraceLevel, string> messageHandler)
            {
                try
                {
                    var motionControl = ToXml(hardwareConfig, targetFile.Directory);

                    // The SystemConfig root carries version 1.0 and contains only the
                    // MotionControl element.
                    var systemConfig = new XElement("SystemConfig", new XAttribute("version", "1.0"));
                    systemConfig.Add(motionControl);

                    // The declaration says UTF-8 and standalone, and the processing instruction
                    // points viewers at the MotionControlXslExt.xml stylesheet.
                    var xmlDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                                    new XProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"MotionControlXslExt.xml\" "),
                                                    systemConfig);

                    var fn = targetFile.FullName;
                    if (!targetFile.Directory.Exists)
                    {
                        Directory.CreateDirectory(targetFile.Directory.FullName);
                    }

                    xmlDocument.Save(fn);
                }
                catch (Exception ex)
                {
                    messageHandler(TraceLevel.Error, $"{Name}: {ex.Message}");
                }
            }

            /// <summary>
            /// Shadow, external and virtual axes never get a DeviceId; MC simulation axes get none
            /// unless SimulationAxisAsDevice is set.
            /// </summary>
            internal static bool HasDeviceId(IAxis mcAxis)
            {
                var hasDeviceId = !mcAxis.Info.IsShadowAxis && !mcAxis.Info.IsExternalAxis && !mcAxis.Info.IsVirtualAxis;
                if (!SimulationAxisAsDevice && mcAxis.Info.IsMC)
                {
                    if (mcAxis.IsSimulationAxis)
                        hasDeviceId = false;
                }
                return hasDeviceId;
            }

            /// <summary>
            /// Builds the MotionControl element: settings, axes, techno and geo groups, optional
            /// cams and optional parameter sets, in that order. Parameter set data is read from
            /// dirParameterFiles.
            /// </summary>
            internal static XElement ToXml(IHardwareConfiguration hardwareConfig, DirectoryInfo dirParameterFiles)
            {
                // Devices are collected from every slave of the main controller's bus masters
                // except type None, so axes can be matched to devices by name.
                var busMasters = hardwareConfig.MainController.BusMasters.Where(bm => bm.Type != BusType.None).ToList();
                var devices = new List<IDevice>();
                foreach (var busMaster in busMasters.Select(busMaster => busMaster.Slaves.ToList()).SelectMany(busSlaves => busSlaves))
                {
                    devices.AddRange(busMaster.Devices);
                }
                // Sorted by IDevice's own comparison; lookups below are by name and do not depend
                // on this order.
                devices.Sort();

                // Returns the DeviceID of the device named like the axis, or 0 when there is none.
                // SingleOrDefault throws when two devices share the name, which aborts the whole
                // element.
                Func<string, int> getDeviceId = axName =>
                {
                    var device = devices.SingleOrDefault(d => Equals(d.Name, axName));
                    return device != null ? device.DeviceID : 0;
                };

                var controller = hardwareConfig.Controller.ControllerType;
                var controllerTimingSettings = hardwareConfig.Controller as IControllerTimingSettings;
                var motionControl = new XElement("MotionControl");

                var settings = new XElement("Settings");
                motionControl.Add(settings);

                // The raw CycleTime is written here, while MC.ini divides it by 1000.
                var interpolator = new XElement("Interpolator",
                    new XElement("CycleTime", Convert.ToString(controllerTimingSettings.CycleTime)));
                settings.Add(interpolator);

                var jetSync = new XElement("JetSync");
                settings.Add(jetSync);

                // The multicast number is written unclamped here, while MC.ini replaces negative
                // values with 0.
                var multicast = new XElement("Multicast", Convert.ToString(controllerTimingSettings.MulticastNumber));
                jetSync.Add(multicast);

                // Left as a lazy query; it is enumerated again for each external axis lookup
                // below.
                var axisList = hardwareConfig.GetAxisList().Where((ax) => ax.Info.IsMC).OrderBy(ax => ax.ObjectNumber);
                var axes = new XElement("Axes");
                motionControl.Add(axes);

                // Axes are skipped by the same rules as in MCSetup.ini (invalid type, slot limit),
                // but this element always uses Mode, never ModeOld.
                foreach (var axis in axisList)
                {
                    if (!controller.Motion.IsValidAxisType(axis))
                    {
                        Trace.TraceWarning("Axis type '{0}' not supported by controller '{1}'.", axis.AxisType, controller.DisplayName);
                        continue;
                    }

                    var axisCfg = new MCAxisConfigData(hardwareConfig, axis);

                    // With the JX6SBI limit option on, JX2-compatible axes in slot 40 or above are
                    // left out, as in MCSetup.ini.
                    if (axis.Info.CompatibilityJX2 && axisCfg.Slot >= 40 && SpecialOptions.Motion.Eval.MC_JX6SBI_Limit_Enabled)
                    {
                        Trace.TraceWarning("MC-Axis with slot no. {0} not supported.", axisCfg.Slot);
                        continue;
                    }

                    var xAxis = new XElement("Axis");
                    xAxis.Add(new XAttribute("Name", axis.Name));
                    xAxis.Add(new XAttribute("AxisObjNo", Convert.ToString(axisCfg.MCObjectNo)));
                    xAxis.Add(new XAttribute("Mode", Convert.ToString((int)axisCfg.Mode)));
                    xAxis.Add(new XAttribute("Type", Convert.ToString((int)axisCfg.AxisType)));
                    // DeviceId is added only where HasDeviceId allows it, and is 0 when no device
                    // matches the axis name.
                    if (HasDeviceId(axis))
                        xAxis.Add(new XAttribute("DeviceId", Convert.ToString(getDeviceId(axis.Name))));
                    // DataSource 0 on a shadow axis means "TimingDrum"; any other value is written
                    // as "AxisObjNo:n".
                    if (axis.Info.IsShadowAxis)
                    {
                        var dataSource = axisCfg.DataSource == 0 ? "TimingDrum" : $"AxisObjNo:{axisCfg.DataSource}";
                        xAxis.Add(new XAttribute("DataSource", dataSource));
                    }
                    else if (axis.Info.IsExternalAxis)
                    {
                        // For external axes, DataSource holds an MC object number. The axis with
                        // that number is looked up, then its device, and the result is written as
                        // "DeviceId:id", with 0 when either step finds nothing.
                        var mcObjNo = axisCfg.DataSource;
                        var refAxis = axisList.FirstOrDefault(ax => ax.ObjectNumber == mcObjNo);
                        var deviceId = refAxis == null ? null : devices.SingleOrDefault(d => Equals(d.Name, refAxis.Name));
                        var id = deviceId == null ? 0 : deviceId.DeviceID;
                        xAxis.Add(new XAttribute("DataSource", $"DeviceId:{id}"));
                    }
                    // Each axis refers either to an embedded parameter set named by its MC object
                    // number or to a remote parameter file path, depending on the option.
                    if (IncludeParameterSets)
                    {
                        xAxis.Add(new XAttribute("ParameterSet", $"MCAxis_{axisCfg.MCObjectNo}"));
                    }
                    else
                    {
                        xAxis.Add(new XAttribute("ParameterFile", ParameterFile.GetRemoteFilePath(hardwareConfig.Controller.ControllerType.ID, axis)));
                    }

                    axes.Add(xAxis);
                }

                // Techno groups use the same gating, member resolution and master-first swap as
                // MCSetup.ini.
                var technoList = hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCTechno).OrderBy(tec => tec.ObjectNumber).ToList();
                if (technoList.Any() && controller.Motion.MC.GroupsSupported)
                {
                    var technoType = new Dictionary<int, string>
                    {
                        { 0, "Masterachse" },
                        { 1, "Elektrisches Getriebe (Sollwertkopplung)" },
                        { 11, "Elektrisches Getriebe (Istwertkopplung)" },
                        { 2, "Tabelle (Sollwertkopplung)" },
                        { 21, "Tabelle (Istwertkopplung)" },
                        { 3, "Kurvenscheibe (Sollwertkopplung)" },
                        { 31, "Kurvenscheibe (Istwertkopplung)" },
                        { 4, "Elektrisches Getriebe NEU (Istwertkopplung)" },
                        { 41, "Elektrisches Getriebe NEU (Istwertkopplung)" }
                    };

                    // The TechnoGroups element is added only when at least one group exists and
                    // groups are supported.
                    var technoGroups = new XElement("TechnoGroups");
                    motionControl.Add(technoGroups);
                    foreach (var techno in technoList)
                    {
                        var technoIndex = techno.ObjectNumber - controller.Motion.MC.OffsetTechnoID;
                        var technoMcType = HardwareConfigurationUtilities.IsMasterFollower(techno) ? 1 : -1;
                        // As in MCSetup.ini, members whose axis name no longer resolves are
                        // dropped, so that the Axis property is never null below.
                        var technoMembers = techno.Members.Select(m => new TechnoMember(hardwareConfig.GetAxisByName(m.Name), m)).ToList();
                        technoMembers.RemoveAll(m => m.Axis == null);
                        // if tec.Type == MasterSlave, then master must be first member (default) - sort order to compensate wrong order
                        if (technoMcType == 1)
                        {
                            technoMembers = TechnoMember.SortMasterSlave(technoMembers).ToList();
                        }

                        // Attributes are TechnoObjNo (relative to OffsetTechnoID), Type 1 for
                        // master/follower or -1 otherwise, and a parameter set or file reference.
                        var xTecho = new XElement("Techno");
                        xTecho.Add(new XAttribute("Name", techno.Name));
                        xTecho.Add(new XAttribute("TechnoObjNo", Convert.ToString(technoIndex)));
                        xTecho.Add(new XAttribute("Type", Convert.ToString(technoMcType)));
                        if (IncludeParameterSets)
                        {
                            xTecho.Add(new XAttribute("ParameterSet", $"MCTechno_{technoIndex}"));
                        }
                        else
                        {
                            xTecho.Add(new XAttribute("ParameterFile", ParameterFile.GetRemoteFilePath(hardwareConfig.Controller.ControllerType.ID, techno)));
                        }
                        technoGroups.Add(xTecho);

                        // One Member per resolved axis, in list order, with the coupling code from
                        // TechnoMember.CouplingType.
                        for (int i = 0; i < technoMembers.Count; i++)
                        {
                            var technoMember = technoMembers[i];
                            var axisObjectNo = technoMember.Axis.ObjectNumber;
                            var technoMemberCouplingType = technoMember.CouplingType;
                            xTecho.Add(new XElement("Member", new XAttribute("AxisObjNo", Convert.ToString(axisObjectNo)), new XAttribute("Type", Convert.ToString(technoMemberCouplingType))));
                        }
                    }
                }

                // Geo groups are mapped to type codes 1, 2, 6, 7 or 8; members get a comment
                // looked up by slot in the table for that type.
                var geoList = hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGeo).OrderBy(geo => geo.ObjectNumber).ToList();
                if (geoList.Any() && controller.Motion.MC.GroupsSupported)
                {
                    // Each comment table is keyed by 1-based coordinate slot; a slot missing from
                    // the table throws KeyNotFoundException and aborts the whole element.
                    var geoType = new Dictionary<int, string>
                    {
                        { 2001, "Cartesian 2D" },
                        { 3001, "Cartesian 3D" },
                        { 2006, "Delta 2D" },
                        { 3007, "Delta 3D" },
                        { 4002, "Scara" },
                        { 6008, "Serial 6Ax" }
                    };
                    // E.g. a SCARA geo with members at coordinates 1, 2 and 4 gets "Shoulder",
                    // "Elbow", a "not used" filler for slot 3, then "Wrist".
                    var cartesian2DAxisComments = new Dictionary<int, string> { { 1, "X-Axis" }, { 2, "Y-Axis" }, { 3, "Z-Axis" }, { 4, "Wrist D" }, { 5, "Wrist E" }, { 6, "Wrist F" } };
                    var scara3DAxisComments = new Dictionary<int, string> { { 1, "Shoulder" }, { 2, "Elbow" }, { 3, "Z-Axis" }, { 4, "Wrist" }, { 5, "Wrist E" } };
                    var delta2DAxisComments = new Dictionary<int, string> { { 1, "Arm Left" }, { 2, "Arm Right" } };
                    var delta3DAxisComments = new Dictionary<int, string> { { 1, "Arm A" }, { 2, "Arm B" }, { 3, "Arm C" }, { 4, "Wrist D" }, { 5, "Wrist E" }, { 6, "Wrist F" } };
                    var serial6AxisComments = new Dictionary<int, string> { { 1, "Arm A" }, { 2, "Arm B" }, { 3, "Arm C" }, { 4, "Arm D" }, { 5, "Arm E" }, { 6, "Arm F" } };

                    var geoGroups = new XElement("GeoGroups");
                    motionControl.Add(geoGroups);
                    foreach (var geo in geoList)
                    {
                        // An unverified geo throws, which also ends SysConfig.xml generation when
                        // this element is embedded there.
                        if (!geo.Verified)
                        {
                            throw new Exception(string.Format(Properties.Resources.ErrorMsg_InvalidConfiguration, geo.Name));
                        }
                        var geoMembers = geo.Members.OrderBy(m => m.Coordinate);
                        var geoIndex = geo.ObjectNumber - controller.Motion.MC.OffsetGeoID;
                        // -1 stays for geo kinds not matched below, and those members get an empty
                        // comment.
                        var geoMcType = -1;
                        if (HardwareConfigurationUtilities.IsCartesian(geo))
                        {
                            geoMcType = 1;
                        }
                        else if (HardwareConfigurationUtilities.IsScara(geo))
                        {
                            geoMcType = 2;
                        }
                        else if (HardwareConfigurationUtilities.IsDelta2D(geo))
                        {
                            geoMcType = 6;
                        }
                        else if (HardwareConfigurationUtilities.IsDelta3D(geo))
                        {
                            geoMcType = 7;
                        }
                        else if (HardwareConfigurationUtilities.IsSerial6Ax(geo))
                        {
                            // Serial 6-axis geos exist only in this element; MCSetup.ini has no
                            // code for them.
                            geoMcType = 8;
                        }
                        // This slot counter drives both the gap fillers and the comment lookup.
                        var axisCommentIdx = 1;

                        var xGeo = new XElement("Geo");
                        xGeo.Add(new XAttribute("Name", geo.Name));
                        xGeo.Add(new XAttribute("GeoObjNo", Convert.ToString(geoIndex)));
                        xGeo.Add(new XAttribute("Type", Convert.ToString(geoMcType)));
                        if (IncludeParameterSets)
                        {
                            xGeo.Add(new XAttribute("ParameterSet", $"MCGeo_{geoIndex}"));
                        }
                        else
                        {
                            xGeo.Add(new XAttribute("ParameterFile", ParameterFile.GetRemoteFilePath(hardwareConfig.Controller.ControllerType.ID, geo)));
                        }
                        geoGroups.Add(xGeo);

                        foreach (var geoMember in geoMembers)
                        {
                            // Coordinate gaps become Member elements with AxisObjNo 0 and comment
                            // "not used".
                            while (axisCommentIdx < geoMember.Coordinate)
                            {
                                xGeo.Add(new XElement("Member", new XAttribute("AxisObjNo", Convert.ToString(0)), new XAttribute("Comment", "not used")));
                                axisCommentIdx++;
                            }

                            var axis = hardwareConfig.GetAxisByName(geoMember.Name);
                            if (axis != null)
                            {
                                var axisIndex = axis.ObjectNumber;
                                var axisComment = string.Empty;
                                // Every comment lookup uses the current slot, so a Delta 2D geo
                                // with a member at coordinate 3 throws, because its table has only
                                // slots 1 and 2.
                                switch (geoMcType)
                                {
                                    case 1:
                                        axisComment = cartesian2DAxisComments[axisCommentIdx];
                                        break;
                                    case 2:
                                        axisComment = scara3DAxisComments[axisCommentIdx];
                                        break;
                                    case 6:
                                        axisComment = delta2DAxisComments[axisCommentIdx];
                                        break;
                                    case 7:
                                        axisComment = delta3DAxisComments[axisCommentIdx];
                                        break;
                                    case 8:
                                        axisComment = serial6AxisComments[axisCommentIdx];
                                        break;
                                    // Types without a table leave the comment empty.
                                    default:
                                        break;
                                }
                                xGeo.Add(new XElement("Member", new XAttribute("AxisObjNo", Convert.ToString(axisIndex)), new XAttribute("Comment", axisComment)));
                                axisCommentIdx++;
                            }
                        }
                    }
                }

                // Cams are exported only for MCX v3 configurations with the cam disk editor option
                // enabled, and only when at least one cam exists.
                if (HardwareConfigurationUtilities.IsMcxV3(hardwareConfig) && SpecialOptions.Motion.Eval.Mcx3CamDiskEditorAvailable)
                {
                    var cams = CamConfiguration.Get(hardwareConfig).ToList();
                    if (cams.Any())
                    {
                        var xCams = new XElement("Cams");
                        motionControl.Add(xCams);

                        foreach (var cam in cams)
                        {
                            var xCam = new XElement("Cam");
                            xCam.Add(new XAttribute("ID", cam.ID));
                            xCam.Add(new XAttribute("Name", cam.Name));

                            // Segments are written in ascending No order, whatever order
                            // CamConfiguration returned them in.
                            foreach (var seg in cam.Segments.OrderBy(s => s.No).ToList())
                            {
                                var xSeg = new XElement("Segment");
                                xSeg.Add(new XAttribute("No", Convert.ToString(seg.No)));
                                xSeg.Add(new XAttribute("Name", seg.Name));
                                xSeg.Add(new XAttribute("Type", (int)seg.Type));
                                xSeg.Add(new XAttribute("Start", seg.Start));
                                xSeg.Add(new XAttribute("Option", (int)seg.Option));
                                xSeg.Add(new XAttribute("MasterOffset", seg.MasterOffset));
                                xSeg.Add(new XAttribute("FollowerOffset", seg.FollowerOffset));
                                // Exactly eight coefficients c0 to c7 are written: missing ones
                                // are padded with 0.0 and any beyond eight are dropped.
                                for (int i = 0; i < 8; i++)
                                {
                                    // XAttribute formats doubles through XmlConvert, so values do
                                    // not depend on the current culture.
                                    var coeff = i < seg.Coefficient.Length ? seg.Coefficient[i] : 0.0;
                                    xSeg.Add(new XAttribute("c" + i.ToString(), coeff));
                                }
                                xSeg.Add(new XAttribute("MasterCamRange", seg.MasterCamRange));

                                xCam.Add(xSeg);
                            }
                            xCams.Add(xCam);
                        }
                    }
                }

                // Parameter set contents are appended last, read from files in dirParameterFiles,
                // only when the ParameterSet references above were used.
                if (IncludeParameterSets)
                {
                    motionControl.Add(ParameterFile.ReadMotionControlParameterFiles(hardwareConfig, dirParameterFiles));
                }

                return motionControl;
            }

            /// <summary>
            /// Same ordering and coupling rules as MCSetupIni.TechnoMember, kept as a separate type
            /// for this builder.
            /// </summary>
            private class TechnoMember
            {
                /// <summary>
                /// Swaps the last coupling-0 member to the front, as in MCSetupIni; an empty list
                /// throws at tms[0].
                /// </summary>
                public static IEnumerable<TechnoMember> SortMasterSlave(IEnumerable<TechnoMember> technoMembers)
                {
                    var tms = technoMembers.ToArray();
                    var masterIdx = 0;
                    for (var i = 0; i < tms.Length; i++)
                    {
                        if (tms[i].CouplingType == 0)
                            masterIdx = i;
                    }
                    var oldMaster = tms[0];
                    tms[0] = tms[masterIdx];
                    tms[masterIdx] = oldMaster;
                    return tms.ToList();
                }

                public TechnoMember(IAxis axis, IAxisGroupMemberInfo memberInfo)
                {
                    Axis = axis;
                    MemberInfo = memberInfo;
                }

                public IAxis Axis { get; private set; }
                private IAxisGroupMemberInfo MemberInfo { get; set; }

                /// <summary>
                /// E.g. coupling 2 with ActualValue gives 21, which is the "Tabelle
                /// (Istwertkopplung)" entry of the technoType table above.
                /// </summary>
                public int CouplingType
                {
                    get
                    {
                        var couplingType = MemberInfo.Coupling;
                        // if actual value is selected, output 'couplingValue*10+1' else output 'couplingValue*10+0'
                        if (couplingType != 0 && MemberInfo.ActualValue)
                        {
                            couplingType = couplingType * 10 + 1;
                        }
                        return couplingType;
                    }
                }
            }

            /// <summary>
            /// Adds extra Member elements to generated cartesian Geo elements from
            /// SysConfig_GeoExtra.xml in dirParameterFiles, matching groups by GeoObjNo and Type.
            /// </summary>
            private static void AddExtraGeoAxis(XElement motionControl, IHardwareConfiguration hardwareConfig, DirectoryInfo dirParameterFiles)
            {
                // Compares attribute strings, so a generated Geo matches only when its GeoObjNo
                // and Type text equal the integers' ToString output.
                Func<int, int, XElement> findGeo = (objNo, type) =>
                {
                    foreach (var xGeo in motionControl.Descendants("Geo"))
                    {
                        if (Equals(xGeo.Attribute("GeoObjNo")?.Value, objNo.ToString()))
                        {
                            if (Equals(xGeo.Attribute("Type")?.Value, type.ToString()))
                            {
                                return xGeo;
                            }
                        }
                    }
                    return null;
                };

                // Without the file nothing changes; the file's own Geo elements are found anywhere
                // in it via the "//Geo[@Type='1']" XPath.
                var fn = Path.Combine(dirParameterFiles.FullName, "SysConfig_GeoExtra.xml");
                if (!File.Exists(fn)) return;
                var doc = new XmlDocument();
                doc.Load(fn);
                var cartesians = doc.DocumentElement?.SelectNodes("//Geo[@Type='1']");
                if (cartesians == null) return;

                foreach (XmlElement geo in cartesians)
                {
                    // -1 stands for a missing attribute: no generated Geo has GeoObjNo -1, so such
                    // entries are traced and skipped.
                    var idx = XmlUtilities.GetValue(geo, "@GeoObjNo", -1);
                    var type = XmlUtilities.GetValue(geo, "@Type", -1);

                    var xGeo = findGeo(idx, type);
                    if (xGeo == null)
                    {
                        Trace.WriteLine($"GeoExtra: Cartesian Geo with ObjNo={idx} not found.");
                        continue;
                    }
                    // Members are appended after the generated members, keeping the file's order.
                    foreach (XmlElement member in geo.SelectNodes("Member"))
                    {
                        var value = XmlUtilities.GetValue(member, "@AxisObjNo", -1);
                        var comment = XmlUtilities.GetValue(member, "@Comment", "Extra");
                        // A member without AxisObjNo is ignored; a missing Comment becomes
                        // "Extra".
                        if (value != -1)
                        {
                            xGeo.Add(new XElement("Member", new XAttribute("AxisObjNo", value), new XAttribute("Comment", comment)));
                        }
                    }
                }
            }

            /// <summary>
            /// Turns the options word into an Options element: hex flags, bits 4 to 7 as
            /// LoadParameterSet switches, bits 16 to 21 as logger switches and bits 24 and 25 as
            /// the logger type.
            /// </summary>
            private static XElement GetMotionControlOptions(IHardwareConfiguration hardwareConfig)
            {
                // True when the given bit is set; bit 31 would give a negative value and read as
                // false.
                Func<int, int, bool> isBitSet = (value, bitNo) => (value & (0x01 << bitNo)) > 0;

                var options = GetMCOptions(hardwareConfig);
                var loadParameterSet = new XElement("LoadParameterSet");
                loadParameterSet.Add(new XElement("Setup", isBitSet(options, 4)));
                loadParameterSet.Add(new XElement("Axis", isBitSet(options, 5)));
                loadParameterSet.Add(new XElement("Techno", isBitSet(options, 6)));
                loadParameterSet.Add(new XElement("Geo", isBitSet(options, 7)));

                var mcLogger = new XElement("Logger");
                mcLogger.Add(new XElement("Error", isBitSet(options, 16)));
                mcLogger.Add(new XElement("Write", isBitSet(options, 17)));
                mcLogger.Add(new XElement("Read", isBitSet(options, 18)));
                mcLogger.Add(new XElement("Host", isBitSet(options, 19)));
                mcLogger.Add(new XElement("Interface", isBitSet(options, 20)));
                mcLogger.Add(new XElement("Busy", isBitSet(options, 21)));
                // The logger type is the two-bit value (options >> 24) & 3, which is 0 for every
                // value GetMCOptions below can return.
                mcLogger.Add(new XElement("Type", Convert.ToString((options >> 24) & 0x03)));

                // E.g. techno groups present and no geo groups give 0x0370: Setup, Axis and Techno
                // true, Geo false, and every logger flag false.
                var xOptions = new XElement("Options", new XAttribute("flags", string.Format("0x{0:X4}", options)));
                xOptions.Add(loadParameterSet);
                xOptions.Add(mcLogger);
                return xOptions;
            }

            /// <summary>
            /// Same as MCIni.GetMCOptions without the per-module bits 0 to 3, 26 and 27: only the
            /// group flags and bits 4, 5, 8 and 9.
            /// </summary>
            private static int GetMCOptions(IHardwareConfiguration hardwareConfig)
            {
                var options = 0;

                if (hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCTechno).Any())
                {
                    options |= (1 << 6);
                }

                if (hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGeo).Any())
                {
                    options |= (1 << 7);
                }

                options |= (1 << 4);
                options |= (1 << 5);
                options |= (1 << 8);
                options |= (1 << 9);
                return options;
            }
        }

        /// <summary>
        /// Produces the EtherCAT ENI through BeltaVia. The direct builder is preferred; the batch
        /// builder works from a generated ConfigHW.xml.
        /// </summary>
        private class ConfigENI : ConfigBuilder
        {
            /// <summary>
            /// The local and remote names match the ENI path constants further down.
            /// </summary>
            public ConfigENI() : base("ConfigENI.xml", "ConfigENI.xml", "/SysConfig/JX4/ConfigENI.xml") { }

            /// <summary>
            /// Fallback templates when the hardware data has none. The "xxx" placeholders are
            /// overwritten: CycleTime in CreateConfigXmlFromTemplate, PhysAddr per slave.
            /// </summary>
            private static readonly XElement eniDefaultTemplateMaster = new XElement("Master",
                new XElement("CycleTime", "xxx"),
                new XElement("Dc",
                    new XAttribute("Mode", "BusShift"),
                    new XAttribute("SyncWindowMonitoring", 0),
                    new XAttribute("ContinuousRunTimeMeasuring", 0),
                    new XAttribute("SystemTime64Bit", 0)
                )
            );

            /// <summary>
            /// The slave fallback has no child elements, so Description is appended and no "Dc"
            /// node is found.
            /// </summary>
            private static readonly XElement eniDefaultTemplateSlave = new XElement("Slave",
                new XAttribute("PhysAddr", "xxx")
            );

            /// <summary>
            /// Needs EtherCAT support on the controller and at least one usable BeltaVia wrapper; a
            /// null controller info is not supported.
            /// </summary>
            public override bool IsSupportedBy(IBusNode busNode)
            {
                var controllerType = busNode.ConnectionParam.ControllerInfo;
                // The batch builder alone is enough for support, even though WriteConfigEni passes
                // it a ConfigHW file only when that option is on.
                var libAvailable = BeltaVia.etherCatConfigBuilder.IsAvailable || BeltaVia.etherCatConfigBuilderBatch.IsAvailable;
                var isSupported = (controllerType != null && controllerType.Motion.EtherCAT.IsSupported) && libAvailable;
                return isSupported;
            }

            protected override string GetGroup(IBusNode busNode)
            {
                return @"\Config";
            }

            protected override FileComparer GetFileComparer(IBusNode busNode)
            {
                return FileComparer.ENIFile;
            }

            protected override DownloadConstraint GetDownloadConstraint(IBusNode busNode)
            {
                return DownloadConstraint.Reboot;
            }

            /// <summary>
            /// The compatibility warning is issued only after a generation that did not throw; all
            /// exceptions are reported as errors with the builder name.
            /// </summary>
            protected override void Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, FileInfo targetFile, Action<TraceLevel, string> messageHandler)
            {
                try
                {
                    WriteConfigEni(hardwareConfig, targetFile, messageHandler);
                    CheckCompatibilty(hardwareConfig, messageHandler);
                }
                catch (Exception ex)
                {
                    messageHandler(TraceLevel.Error, $"{Name}: {ex.Message}");
                }
            }

            /// <summary>
            /// Produces ConfigENI.xml for the main controller's single EtherCAT master and reports
            /// an error when no file results.
            /// </summary>
            private void WriteConfigEni(IHardwareConfiguration hardwareConfig, FileInfo targetFile, Action<TraceLevel, string> messageHandler)
            {
                var controllerTimingSettings = hardwareConfig.Controller as IControllerTimingSettings;
                // SingleOrDefault throws when there are two EtherCAT masters; with none the method
                // returns quietly and no ENI file exists afterwards.
                var etherCatBusMaster = hardwareConfig.MainController.BusMasters.SingleOrDefault(bm => bm.Type == BusType.EtherCAT);
                if (etherCatBusMaster == null)
                {
                    return;
                }

                // Prefixes library messages with the builder name, e.g. "ConfigENI.xml: text".
                Action<TraceLevel, string> handler = (level, text) =>
                {
                    messageHandler(level, Name + ": " + text);
                };

                // ConfigHW.xml is written next to the ENI file only when the WriteConfigHW option
                // is on; otherwise configHW stays null.
                var configHW = SpecialOptions.Eval.WriteConfigHW ? CreateConfigHW(controllerTimingSettings.CycleTime, etherCatBusMaster, targetFile) : null;

                // Deleting first means the existence check below reflects this run; a failed
                // delete is reported, but generation still proceeds.
                if (!targetFile.TryDelete())
                {
                    handler(TraceLevel.Error, "Could not delete '" + targetFile.Name + "'");
                }
                // The direct builder wins whenever both wrappers are available; the batch builder
                // is only the fallback.
                if (BeltaVia.etherCatConfigBuilder.IsAvailable)
                {
                    BeltaVia.etherCatConfigBuilder.GenerateEni(hardwareConfig, targetFile, handler);
                }
                else if (BeltaVia.etherCatConfigBuilderBatch.IsAvailable)
                {
                    // The batch builder gets the ConfigHW file from above, which is null when the
                    // option is off.
                    BeltaVia.etherCatConfigBuilderBatch.GenerateEni(configHW, targetFile, handler);
                }

                // The library reports through the handler and may throw; a missing output file is
                // still flagged here as a separate error.
                if (!File.Exists(targetFile.FullName))
                    messageHandler(TraceLevel.Error, $"{Name}: failed to generate ENI file '{targetFile.FullName}'");
            }

            /// <summary>
            /// Warns when physically connected axes of the three drive families flagged below run
            /// on a controller that needs the legacy PDO configuration.
            /// </summary>
            private static void CheckCompatibilty(IHardwareConfiguration hardwareConfiguration, Action<TraceLevel, string> messageHandler)
            {
                // A drive type counts when any of the three IsJetMove properties is true.
                Predicate<DriveType> pdoChanged = dt => dt.IsJetMove10xx || dt.IsJetMove1xxx || dt.IsJetMove3xxx;
                var axesChanged = hardwareConfiguration.GetAxisList().Where(ax => pdoChanged(ax.Info.DriveType) && ax.IsPhysicallyConnected).ToList();
                var mainController = hardwareConfiguration.MainController;
                // The warning is built from the controller's current OS version and the minimum OS
                // version for the new PDO layout.
                if (axesChanged.Any() && CompatibilityCheck.EtherCAT.RequiresLegacyPdoConfig(mainController))
                {
                    var minVersion = NumberUtilities.ToSolnoliaShortVersionString(mainController.OSVersion);
                    var newVersion = NumberUtilities.ToSolnoliaShortVersionString(CompatibilityCheck.EtherCAT.GetMinOsVersionForNewPdoConfig(mainController));
                    var warning = string.Format(Properties.Resources.WarningMsg_PdoConfig, minVersion, newVersion);
                    messageHandler(TraceLevel.Warning, warning);
                }
            }

            /// <summary>
            /// Returns the /Master or /Slave node of the module's ENI template from hardware data,
            /// or the built-in default. The node belongs to a separate document, so callers must
            /// ImportNode it.
            /// </summary>
            private static XmlNode GetXmlTemplate(string hwID, bool master)
            {
                var path = master ? "/Master" : "/Slave";
                var defaultTemplate = master ? eniDefaultTemplateMaster : eniDefaultTemplateSlave;
                XmlNode template = null;
                // Lookup, load and XPath failures are all swallowed and lead to the default
                // template.
                try
                {
                    var xmlHardwareData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(hwID);
                    var doc = new XmlDocument();
                    doc.Load(xmlHardwareData.TemplateConfigENI);
                    // SelectSingleNode with an absolute path matches only when Master or Slave is
                    // the document's root element.
                    template = doc.SelectSingleNode(path);
                }
                catch (Exception)
                {
                }

                if (template == null)
                {
                    var doc = new XmlDocument();
                    // Converts the XElement default into an XmlDocument through its reader, so
                    // both branches return an XmlNode.
                    using (var reader = defaultTemplate.CreateReader())
                    {
                        doc.Load(reader);
                    }
                    template = doc.DocumentElement;
                }

                return template;
            }

            /// <summary>
            /// The file name for the intermediate ConfigHW file; the path constant matches the
            /// remote path given to the base constructor.
            /// </summary>
            private const string FILE_CONFIG_HW = @"ConfigHW.xml";
            private const string ENI_TARGET_PATH = @"/SysConfig/JX4/ConfigENI.xml";

            /// <summary>
            /// Writes ConfigHW.xml beside the ENI file and returns it. The ESI directory is taken
            /// relative to the parent of the ENI's directory, e.g. root\out\ConfigENI.xml gives
            /// root\resources\EtherCAT.
            /// </summary>
            private FileInfo CreateConfigHW(int cycleTime, IBusMaster busMaster, FileInfo fileConfigEni)
            {
                var configHW = new FileInfo(Path.Combine(fileConfigEni.Directory.FullName, FILE_CONFIG_HW));
                var esiDir = new DirectoryInfo(Path.Combine(fileConfigEni.Directory.Parent.FullName, @"resources\EtherCAT"));
                // Save writes the file at once, so a ConfigHW.xml exists even if the later ENI
                // generation fails.
                CreateConfigXmlFromTemplate(cycleTime, busMaster, esiDir.FullName, fileConfigEni.FullName).Save(configHW.FullName);
                return configHW;
            }

            /// <summary>
            /// Any exception is passed on to the caller.
            /// </summary>
            private static XmlDocument CreateConfigXmlFromTemplate(int cycleTimeUS, IBusMaster etherCatBusMaster, string esiPath, string eniFileName)
            {
                // The document holds Info, the master template with CycleTime filled in, and one
                // Slaves entry per EtherCAT module in ascending station address order.
                try
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.AppendChild(xmlDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\""));

                    var xmlRoot = xmlDoc.CreateElement("Config");
                    xmlDoc.AppendChild(xmlRoot);

                    // Info tells the batch builder where the ESI files are and which ENI file to
                    // produce; the file format version is fixed at 1.1.
                    var xmlInfo = xmlRoot.AddElement("Info");
                    xmlInfo.AddElement("EsiPath", esiPath);
                    xmlInfo.AddElement("EniFileName", eniFileName);
                    xmlInfo.AddElement("FileFormatVersion", "1.1");

                    var cycleTime = cycleTimeUS;
                    // Templates come from the module's hardware data by InternalID; see
                    // GetXmlTemplate for the fallback.
                    var xmlMasterTemplate = GetXmlTemplate(etherCatBusMaster.InternalID, true);
                    // ImportNode with deep copy is needed because the template lives in another
                    // XmlDocument.
                    var xmlMaster = xmlDoc.ImportNode(xmlMasterTemplate, true);
                    xmlRoot.AppendChild(xmlMaster);
                    // The master template must have a CycleTime child; otherwise SelectSingleNode
                    // returns null and this line throws to the caller. The value is the raw cycle
                    // time in microseconds.
                    xmlMaster.SelectSingleNode("./CycleTime").InnerText = Convert.ToString(cycleTime);

                    var xmlSlaves = xmlRoot.AddElement("Slaves");
                    // Simulated modules are kept only when physically connected; ordering by
                    // StationAddress keeps the ENI slave order and the PreviousPort chain
                    // consistent.
                    var etherCatSlaves = etherCatBusMaster.Slaves.OfType<IEtherCATModule>().Where(s => !s.IsSimulation || s.IsPhysicallyConnected).OrderBy(s => s.StationAddress).ToList();
                    foreach (var etherCatSlave in etherCatSlaves)
                    {
                        var statAddr = etherCatSlave.StationAddress;
                        var driveType = AxisType.GetByName(etherCatSlave.ProductName).DriveType;

                        // Each slave gets its own imported copy of its template, so setting
                        // attributes does not affect other slaves.
                        var xmlSlaveTemplate = GetXmlTemplate(etherCatSlave.InternalID, false);
                        var xmlSlave = (XmlElement)xmlDoc.ImportNode(xmlSlaveTemplate, true);
                        // PhysAddr replaces the template's placeholder with the station address.
                        xmlSlave.SetAttribute("PhysAddr", Convert.ToString(statAddr));

                        // Description goes before the template's first child. With no children the
                        // tag "Dc" is not found, and InsertBefore with a null reference appends at
                        // the end.
                        var afterTag = xmlSlave.HasChildNodes ? xmlSlave.FirstChild.Name : "Dc";
                        var description = InsertElementBefore(xmlSlave, afterTag, "Description");
                        // IDs are written as "#x" plus eight hex digits, e.g. vendor 0x2 gives
                        // "#x00000002".
                        description.AddElement("VendorId", $"#x{etherCatSlave.EtherCATConfig.VendorID:X8}");
                        description.AddElement("ProductCode", $"#x{etherCatSlave.EtherCATConfig.ProductCode:X8}");
                        description.AddElement("RevisionNo", $"#x{etherCatSlave.EtherCATConfig.RevisionNo:X8}");

                        // Slaves with a station address above 1001 get a PreviousPort entry for
                        // address statAddr - 1 on port B, e.g. 1003 links to 1002; 1001 itself
                        // gets none.
                        if (statAddr > 1001)
                        {
                            var previousPort = InsertElementAfter(xmlSlave, "Description", "PreviousPort");
                            previousPort.AddElement("PhysAddr", Convert.ToString(statAddr - 1));
                            previousPort.AddElement("Port", "B");
                        }
                        xmlSlaves.AppendChild(xmlSlave);
                    }

                    return xmlDoc;
                }
                catch (Exception)
                {
                    throw;
                }
                return null;
            }

            /// <summary>
            /// Creates an element, sets its text when value is given, and inserts it before the
            /// first child matching tagNodeAfter. With no match the reference is null and the
            /// element is appended at the end.
            /// </summary>
            private static XmlElement InsertElementBefore(XmlElement parent, string tagNodeAfter, string name, string value = null)
            {
                var e = parent.OwnerDocument.CreateElement(name);
                if (value != null) e.InnerText = value;
                var firstChild = parent.SelectSingleNode(tagNodeAfter);
                parent.InsertBefore(e, firstChild);
                return e;
            }

            /// <summary>
            /// Inserts after the first child matching tagNodeBefore. XmlNode.InsertAfter with a
            /// null reference inserts at the beginning, so a missing tag puts the element first.
            /// </summary>
            private static XmlElement InsertElementAfter(XmlElement parent, string tagNodeBefore, string name, string value = null)
            {
                var e = parent.OwnerDocument.CreateElement(name);
                if (value != null) e.InnerText = value;
                var tagBefore = parent.SelectSingleNode(tagNodeBefore);
                parent.InsertAfter(e, tagBefore);
                return e;
            }

            /// <summary>
            /// Describes an EtherCAT slave by identity and physical address; the comparison orders
            /// slaves by address.
            /// </summary>
            private interface IBusSlaveEtherCAT : IComparable<IBusSlaveEtherCAT>
            {
                string Name { get; }
                uint VendorID { get; }
                uint ProductCode { get; }
                uint RevisionNo { get; }
                uint PhysicalAddress { get; }
                XmlNode XmlConfig { get; }
            }

            /// <summary>
            /// The protected constructor means only derived types can create instances; the
            /// properties are set by those types.
            /// </summary>
            private class BusSlaveEtherCAT : IBusSlaveEtherCAT
            {
                protected BusSlaveEtherCAT() { }

                public string Name { get; protected set; }
                public uint VendorID { get; protected set; }
                public uint ProductCode { get; protected set; }
                public uint RevisionNo { get; protected set; }
                public uint PhysicalAddress { get; protected set; }
                public XmlNode XmlConfig { get; protected set; }

                /// <summary>
                /// Orders by PhysicalAddress alone, so two slaves with the same address compare
                /// equal.
                /// </summary>
                public int CompareTo(IBusSlaveEtherCAT other) { return PhysicalAddress.CompareTo(other.PhysicalAddress); }
            }
        }

        /// <summary>
        /// Writes SysConfig.xml: the bus master and slave tree, optionally with the MotionControl
        /// element. The format version depends on the controller and on the CANopen slaves present.
        /// </summary>
        private class SysConfigXml : ConfigBuilder
        {
            public SysConfigXml() : base("SysConfig.xml", "SysConfig.xml", "/SysConfig/SysConfig.xml") { }

            /// <summary>
            /// Supported for EtherCAT-capable controllers and controller ID 61. With
            /// SysConfigAllControllers on, STX-interpreter controllers are supported as well.
            /// </summary>
            public override bool IsSupportedBy(IBusNode busNode)
            {
                var controllerType = busNode.ConnectionParam.ControllerInfo;
                // A null controller info means no support; Equals with a boxed 61 matches only an
                // int ID of that value.
                var isSupported = (controllerType != null && (controllerType.Motion.EtherCAT.IsSupported || Equals(61, controllerType.ID)));
                if (SpecialOptions.Eval.SysConfigAllControllers)
                {
                    var isSTX = controllerType != null && (controllerType.InterpreterLanguage == InterpreterLanguage.STX);
                    return isSupported || isSTX;
                }

                return isSupported;
            }

            protected override string GetGroup(IBusNode busNode)
            {
                return @"\Config";
            }

            protected override FileComparer GetFileComparer(IBusNode busNode)
            {
                return FileComparer.DeviceConfigFile;
            }

            protected override DownloadConstraint GetDownloadConstraint(IBusNode busNode)
            {
                return DownloadConstraint.Reboot;
            }

            /// <summary>
            /// The SysConfig format versions; each selects its XSD file and the EtherCAT slave
            /// layout.
            /// </summary>
            private static readonly Version Version_1_0 = new Version(1, 0);
            private static readonly Version Version_1_1 = new Version(1, 1);
            private static readonly Version Version_1_2 = new Version(1, 2);

            /// <summary>
            /// Legacy controllers get 1.0 whatever else is configured; otherwise 1.2 when any
            /// top-level CANopen master has slaves, else 1.1.
            /// </summary>
            private static Version GetSysConfigVersion(IMainController controller)
            {
                bool rollbackV_1_0 = CompatibilityCheck.EtherCAT.RequiresLegacySysConfig(controller);
                // Only top-level masters are checked; CANopen masters behind gateways do not
                // change the version.
                var hasCANopenSlaves = controller.BusMasters.Any(bm => bm.Type == BusType.CANopen && bm.Slaves.Any());
                var version = Version_1_2;
                if (rollbackV_1_0)
                {
                    version = Version_1_0;
                }
                else if (!hasCANopenSlaves)
                {
                    version = Version_1_1;
                }
                return version;
            }

            /// <summary>
            /// Saves SysConfig.xml, validates it against the XSD for its version, then checks
            /// compatibility. Validation problems are reported but do not stop the write.
            /// </summary>
            protected override void Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, FileInfo targetFile, Action<TraceLevel, string> messageHandler)
            {
                try
                {
                    var sysConfigVersion = GetSysConfigVersion(hardwareConfig.MainController);

                    // FILE_CONFIG_MANAGER equals the local file name, so this writes the same file
                    // the base Write prepared.
                    var sysCfgFile = new FileInfo(Path.Combine(targetFile.Directory.FullName, FILE_CONFIG_MANAGER));
                    var sysConfigXmlDoc = CreateConfigXml(hardwareConfig, targetFile.Directory, sysConfigVersion);
                    sysConfigXmlDoc.Save(sysCfgFile.FullName);

                    // The inner try keeps validation failures, such as a missing XSD, from being
                    // reported as write errors; they become warnings.
                    try
                    {
                        ValidationEventHandler eventHandler = (object sender, ValidationEventArgs e) =>
                        {
                            switch (e.Severity)
                            {
                                case XmlSeverityType.Error:
                                    messageHandler(TraceLevel.Error, "SysConfig.xml: XML validation error - " + e.Message);
                                    break;
                                case XmlSeverityType.Warning:
                                    messageHandler(TraceLevel.Warning, "SysConfig.xml: XML validation warning - " + e.Message);
                                    break;
                            }
                        };
                        // The XSD is picked by the two-component version, e.g. SysConfig_v1.2.xsd
                        // from the hardware XSD directory.
                        var xsdFilePath = $"SysConfig_v{sysConfigVersion.ToString(2)}.xsd";
                        var fileName = Path.Combine(ApplicationInfo.HardwareDir.FullName, "XSD", xsdFilePath);
                        sysConfigXmlDoc.ValidateXml(fileName, eventHandler);
                    }
                    catch (Exception ex)
                    {
                        // Validation that cannot run at all becomes a warning, and the saved file
                        // is kept.
                        messageHandler(TraceLevel.Warning, "SysConfig.xml: XML validation error - " + ex.Message);
                    }
                    // Runs only when saving succeeded, because an exception above skips it.
                    CheckCompatibilty(hardwareConfig.MainController, messageHandler);
                }
                catch (Exception ex)
                {
                    messageHandler(TraceLevel.Error, $"{Name}: {ex.Message}");
                }
            }

            /// <summary>
            /// Warns when a legacy SysConfig controller has multi-device EtherCAT modules
            /// containing at least one simulated device.
            /// </summary>
            private static void CheckCompatibilty(IMainController mainController, Action<TraceLevel, string> messageHandler)
            {
                var etherCATMasters = mainController.BusMasters.Where(bm => bm.Type == BusType.EtherCAT).ToList();
                var multiDevModuleWithSimulatedDevice = new List<IEtherCATModule>();
                foreach (var master in etherCATMasters)
                {
                    // Only direct slaves of top-level EtherCAT masters are checked.
                    foreach (var multiDevModule in master.Slaves.OfType<IEtherCATModule>().Where(s => s.IsMultiDevice).ToList())
                    {
                        if (multiDevModule.Devices.OfType<IEtherCATDevice>().Any(d => d.IsSimulation))
                        {
                            multiDevModuleWithSimulatedDevice.Add(multiDevModule);
                        }
                    }
                }

                // The warning shows the controller's OS version and the minimum OS version for the
                // new SysConfig layout.
                var isLegacy = CompatibilityCheck.EtherCAT.RequiresLegacySysConfig(mainController);
                if (multiDevModuleWithSimulatedDevice.Any() && isLegacy)
                {
                    var minVersion = NumberUtilities.ToSolnoliaShortVersionString(mainController.OSVersion);
                    var newVersion = NumberUtilities.ToSolnoliaShortVersionString(CompatibilityCheck.EtherCAT.GetMinOsVersionForNewSysConfig(mainController));
                    var warning = string.Format(Properties.Resources.WarningMsg_SysConfig, minVersion, newVersion);
                    messageHandler(TraceLevel.Warning, warning);
                }
            }

            private const string FILE_CONFIG_MANAGER = @"SysConfig.xml";
            private const string CFG_TARGET_PATH = @"/SysConfig/SysConfig.xml";

            /// <summary>
            /// Builds the SysConfig document: a versioned root, a comment with the controller name,
            /// one Master per selected bus master, and the MotionControl element for MC
            /// controllers.
            /// </summary>
            private static XmlDocument CreateConfigXml(IHardwareConfiguration hardwareConfig, DirectoryInfo dirParameterFiles, Version versionSysConfig)
            {
                var mainController = hardwareConfig.MainController;
                var busMasters = mainController.BusMasters.Where(bm => bm.Type != BusType.None).ToList();

                var xmlDoc = new XmlDocument();
                xmlDoc.AppendChild(xmlDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\""));

                // The root's Version attribute uses two components, e.g. "1.1".
                var xmlRoot = xmlDoc.CreateElement("SysConfig");
                // SysConfig version
                xmlRoot.SetAttribute("Version", versionSysConfig.ToString(2));

                xmlDoc.AppendChild(xmlRoot);
                xmlRoot.AddComment(mainController.Name);

                // Without the SysConfigAllHardware option only EtherCAT and CANopen masters are
                // written; this filter applies to top-level masters only.
                if (!SpecialOptions.Eval.SysConfigAllHardware)
                {
                    busMasters = busMasters.Where(bm => bm.Type == BusType.EtherCAT || bm.Type == BusType.CANopen).ToList();
                }

                // Each master is written recursively, so gateways below it add nested Master
                // elements.
                foreach (var busMaster in busMasters)
                {
                    WriteMasterData(xmlRoot, busMaster, hardwareConfig);
                }

                // Embedding MotionControl means its exceptions, such as an unverified geo, also
                // abort SysConfig.xml.
                if (mainController.ControllerType.Motion.MC.IsSupported)
                {
                    // ToXmlElement converts the LINQ to XML element, and ImportNode then moves it
                    // into this document.
                    var motionControl = MotionControlXml.ToXml(hardwareConfig, dirParameterFiles).ToXmlElement();
                    var xmlMc = xmlDoc.ImportNode(motionControl, true);
                    xmlRoot.AppendChild(xmlMc);
                }

                return xmlDoc;
            }

            /// <summary>
            /// Writes one Master element with bus attributes and SlaveCount, then one Slave entry
            /// per slave using the writer for that bus type; gateways recurse into this method.
            /// </summary>
            private static void WriteMasterData(XmlElement parent, IBusMaster busMaster, IHardwareConfiguration hardwareConfig)
            {
                // This also applies to nested CANopen masters below gateways.
                if (busMaster.Type == BusType.CANopen && !busMaster.Slaves.Any())
                    // not required in system config
                    return;

                // A copy of the slave list, so JX3 filtering does not change the bus master.
                var busSlaves = busMaster.Slaves.ToList();
                if (busMaster.Type == BusType.JX3)
                {
                    // IO modules with a negative ModuleCode are removed on JX3 buses; they are not
                    // written and not counted in SlaveCount.
                    var ioModules = busSlaves.OfType<IIOModule>().Where(m => m.ModuleCode < 0).ToList();
                    busSlaves = busSlaves.Except(ioModules).ToList(); // Remove HG3-Backplane-"Master" Slave
                }

                var xmlMaster = parent.AddElement("Master");
                xmlMaster.SetAttribute("BusType", XmlHardwareData.BusTypeToString(busMaster.Type));
                // Index 0 is left out and only higher indexes are written.
                if (busMaster.Index > 0)
                    xmlMaster.SetAttribute("Index", Convert.ToString(busMaster.Index));
                // A CANopen master that does not implement IBusMasterCANopen gets no NodeId, baud
                // rate or cycle time attributes.
                if (busMaster.Type == BusType.CANopen)
                {
                    var canOpenMaster = busMaster as IBusMasterCANopen;
                    if (canOpenMaster != null)
                    {
                        xmlMaster.SetAttribute("NodeId", Convert.ToString(canOpenMaster.NodeId));
                        xmlMaster.SetAttribute("kBaud", Convert.ToString(canOpenMaster.Baudrate));
                        xmlMaster.SetAttribute("CycleTime", Convert.ToString(canOpenMaster.CycleTime));
                    }
                }
                // Counted before per-type filtering: non-EtherCAT or non-CANopen slaves on those
                // buses are counted but not written, and v1.0 expansion of sub-devices is not
                // reflected.
                xmlMaster.SetAttribute("SlaveCount", Convert.ToString(busSlaves.Count()));

                // Each bus type has its own slave layout; a bus type not listed leaves an empty
                // Master element.
                switch (busMaster.Type)
                {
                    case BusType.JX2:
                        foreach (var jx2Module in busSlaves)
                        {
                            WriteSlaveDataJx2(xmlMaster, jx2Module, hardwareConfig);
                        }
                        break;
                    case BusType.JetEth:
                        foreach (var busSlave in busSlaves)
                        {
                            WriteSlaveDataJx3Ethernet(xmlMaster, busSlave, hardwareConfig);
                        }
                        break;
                    case BusType.JX3:
                        foreach (var jx3Module in busSlaves)
                        {
                            WriteSlaveDataJx3Ultiwire(xmlMaster, jx3Module, hardwareConfig);
                        }
                        break;
                    case BusType.EtherCAT:
                        // The version is computed again per EtherCAT master from the main
                        // controller, so nested EtherCAT masters use the same layout as top-level
                        // ones.
                        var systemConfigVersion = GetSysConfigVersion(hardwareConfig.MainController);
                        foreach (var etherCatSlave in busSlaves.OfType<IEtherCATModule>())
                        {
                            WriteSlaveDataEtherCAT(xmlMaster, etherCatSlave, hardwareConfig, systemConfigVersion);
                        }
                        break;
                    case BusType.CANopen:
                        foreach (var canOpenSlave in busSlaves.OfType<ICANopenModule>())
                        {
                            WriteSlaveDataCANopen(xmlMaster, canOpenSlave, hardwareConfig);
                        }
                        break;
                    case BusType.JX6:
                        foreach (var jx6Module in busSlaves)
                        {
                            WriteSlaveDataJx6(xmlMaster, jx6Module, hardwareConfig);
                        }
                        break;
                    case BusType.PCI:
                        foreach (var jx6Module in busSlaves)
                        {
                            WriteSlaveDataPci(xmlMaster, jx6Module, hardwareConfig);
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// The first device of a slave stands for the slave itself; -1 means the slave has no
            /// devices.
            /// </summary>
            private static int GetDeviceID(IBusSlave busSlave)
            {
                var dev = busSlave.Devices.FirstOrDefault();
                return dev != null ? dev.DeviceID : -1;
            }

            /// <summary>
            /// The device ID of the first-level slave that this slave hangs under; see
            /// FindFirstLevelSlave.
            /// </summary>
            private static int GetNodeId(IBusSlave busSlave)
            {
                var firstSlave = FindFirstLevelSlave(busSlave);
                return GetDeviceID(firstSlave);
            }

            /// <summary>
            /// Walks up through hosting slaves until the host is not a bus slave or is a slave with
            /// ModuleCode 73.
            /// </summary>
            private static IBusSlave FindFirstLevelSlave(IBusSlave busSlave)
            {
                var master = busSlave.Master;
                var host = master?.Host;
                // E.g. a module on gateway G, where G sits on the main controller and has a
                // ModuleCode other than 73, returns G; if G's code is 73, the module itself is
                // returned.
                if (host is IBusSlave)
                {
                    var parent = host as IBusSlave;
                    if (parent.ModuleCode != 73)
                    {
                        return FindFirstLevelSlave(parent);
                    }
                }
                return busSlave;
            }

            /// <summary>
            /// Writes a JX2 Slave with DeviceId and module identity, and nested Master elements for
            /// gateways.
            /// </summary>
            private static void WriteSlaveDataJx2(XmlElement xmlParent, IBusSlave jx2Module, IHardwareConfiguration hardwareConfig)
            {
                xmlParent.AddComment(jx2Module.ProductName);

                var devID = GetDeviceID(jx2Module);
                var nodeID = GetNodeId(jx2Module);

                var slaveModule = jx2Module as ISlaveModule;
                var ioModule = jx2Module as IIOModule;
                var xmlSlave = xmlParent.AddElement("Slave");
                xmlSlave.SetAttribute("DeviceId", Convert.ToString(devID));
                if (slaveModule != null)
                {
                    xmlSlave.SetAttribute("ModuleCode", Convert.ToString(slaveModule.ModuleCode));
                    xmlSlave.SetAttribute("SlaveIndex", Convert.ToString(slaveModule.SlaveNo));
                }
                // A module that is both ISlaveModule and IIOModule keeps the IO module's
                // ModuleCode, because SetAttribute replaces the earlier value.
                if (ioModule != null)
                {
                    xmlSlave.SetAttribute("ModuleCode", Convert.ToString(ioModule.ModuleCode));
                    xmlSlave.SetAttribute("IOIndex", Convert.ToString(ioModule.IOIndex));
                }

                // Gateway slaves contain their own bus masters as child Master elements, built by
                // the same recursion.
                var gateway = jx2Module as IGateway;
                if (gateway != null)
                {
                    foreach (var busMaster in gateway.BusMasters)
                    {
                        WriteMasterData(xmlSlave, busMaster, hardwareConfig);
                    }
                }
            }

            /// <summary>
            /// Writes a JetEth Slave with DeviceId, PCOM module and type IDs and IPv4 address;
            /// non-bus-node slaves get zero IDs and a placeholder address.
            /// </summary>
            private static void WriteSlaveDataJx3Ethernet(XmlElement xmlParent, IBusSlave jx3EthSlave, IHardwareConfiguration hardwareConfig)
            {
                xmlParent.AddComment(jx3EthSlave.ProductName);

                var busNode = jx3EthSlave as IBusNode;
                // The IP comes only from Ethernet connection parameters; anything else gives null
                // here.
                var ethParam = busNode == null ? null : busNode.ConnectionParam as JetConnectionParam.Ethernet;
                var moduleId = busNode != null ? busNode.ControllerType.PcomModuleId : 0;
                var typeId = busNode != null ? busNode.ControllerType.PcomTypeId : 0;

                var devID = GetDeviceID(jx3EthSlave);
                var nodeID = GetNodeId(jx3EthSlave);

                var xmlSlave = xmlParent.AddElement("Slave");
                xmlSlave.SetAttribute("DeviceId", Convert.ToString(devID));
                // IDs are written as "0x" plus four hex digits, e.g. 26 becomes "0x001A".
                xmlSlave.SetAttribute("ModuleId", string.Format("0x{0:X4}", moduleId));
                xmlSlave.SetAttribute("TypeId", string.Format("0x{0:X4}", typeId));
                xmlSlave.SetAttribute("IpV4Address", ethParam == null ? "000.000.000.000" : ethParam.IP.ToString());

                var gateway = jx3EthSlave as IGateway;
                if (gateway != null)
                {
                    foreach (var busMaster in gateway.BusMasters)
                    {
                        WriteMasterData(xmlSlave, busMaster, hardwareConfig);
                    }
                }
            }

            /// <summary>
            /// Writes a JX3 Slave with DeviceId and the IO module code, or "-1" when the slave is
            /// not an IO module.
            /// </summary>
            private static void WriteSlaveDataJx3Ultiwire(XmlElement xmlParent, IBusSlave jx3Module, IHardwareConfiguration hardwareConfig)
            {
                xmlParent.AddComment(jx3Module.ProductName);

                var devID = GetDeviceID(jx3Module);
                var nodeID = GetNodeId(jx3Module);

                var ioModule = jx3Module as IIOModule;
                var xmlSlave = xmlParent.AddElement("Slave");
                xmlSlave.SetAttribute("DeviceId", Convert.ToString(devID));
                xmlSlave.SetAttribute("ModuleCode", ioModule == null ? "-1" : Convert.ToString(ioModule.ModuleCode));

                var gateway = jx3Module as IGateway;
                if (gateway != null)
                {
                    foreach (var busMaster in gateway.BusMasters)
                    {
                        WriteMasterData(xmlSlave, busMaster, hardwareConfig);
                    }
                }
            }

            /// <summary>
            /// Selects the slave layout by SysConfig version: 1.0 has its own writer, 1.1 and 1.2
            /// share one, and any other version throws.
            /// </summary>
            private static void WriteSlaveDataEtherCAT(XmlElement xmlParent, IEtherCATModule etherCatSlave, IHardwareConfiguration hardwareConfig, Version versionSysConfig)
            {
                if (versionSysConfig.Equals(Version_1_0))
                {
                    WriteSlaveDataEtherCAT_v1_0(xmlParent, etherCatSlave, hardwareConfig);
                }
                else if (versionSysConfig.Equals(Version_1_1) || versionSysConfig.Equals(Version_1_2))
                {
                    WriteSlaveDataEtherCAT_v1_1(xmlParent, etherCatSlave, hardwareConfig);
                }
                else
                {
                    // Reached only for a version GetSysConfigVersion cannot return; the exception
                    // ends the whole SysConfig.xml write.
                    throw new ApplicationException("Unexpected version of SysConfig.xml: " + versionSysConfig?.ToString());
                }
            }

            /// <summary>
            /// Version 1.1/1.2 layout: one Slave per module with optional StationAddress, ENN and
            /// Simulation, plus Device children for multi-device or listed MDP modules; gateways
            /// get nested masters instead.
            /// </summary>
            private static void WriteSlaveDataEtherCAT_v1_1(XmlElement xmlParent, IEtherCATModule etherCatSlave, IHardwareConfiguration hardwareConfig)
            {
                var staAddr = etherCatSlave.StationAddress;
                // The comment is still written for modules skipped below, so the XML shows them as
                // comments only.
                var comment = etherCatSlave.HasStationAddress ? etherCatSlave.ProductName : string.Format("{0}: SubDevice has no station address, but the SubDevice's devices", etherCatSlave.ProductName);
                xmlParent.AddComment(comment);
                // If an EtherCAT module does not have a station address - not and IO module -
                // it is required in PCOM but must not be written to the EtherCAT configuration (ENI file).
                if (!MotionControlXml.SimulationAxisAsDevice && etherCatSlave.IsSimulation && staAddr < 0)
                {
                    return;
                }

                var devID = GetDeviceID(etherCatSlave);

                var xmlSlave = xmlParent.AddElement("Slave");
                xmlSlave.SetAttribute("DeviceId", Convert.ToString(devID));
                xmlSlave.SetAttribute("VendorId", $"0x{etherCatSlave.EtherCATConfig.VendorID:X8}");
                xmlSlave.SetAttribute("ProductCode", $"0x{etherCatSlave.EtherCATConfig.ProductCode:X8}");
                xmlSlave.SetAttribute("RevisionNo", $"0x{etherCatSlave.EtherCATConfig.RevisionNo:X8}");
                // Optional attributes appear only when the module has them, so the XSD must treat
                // them as optional.
                if (etherCatSlave.HasStationAddress)
                {
                    xmlSlave.SetAttribute("StationAddress", Convert.ToString(staAddr));
                }
                if (etherCatSlave.HasENN)
                {
                    xmlSlave.SetAttribute("ENN", Convert.ToString(etherCatSlave.ENN));
                }
                if (etherCatSlave.IsSimulation)
                {
                    xmlSlave.SetAttribute("Simulation", Convert.ToString(1));
                }

                // Skip(1) drops the first device, which is the module itself; what remains are its
                // sub-devices.
                var etherCatDevices = etherCatSlave.Devices.Skip(1).OfType<IEtherCATDevice>().ToList();

                // Gateways never list Device children; their content comes from the nested masters
                // below.
                if (!(etherCatSlave is IGateway))
                {
                    // Multi-device modules list every sub-device with its own station address and
                    // simulation flag when present.
                    if (etherCatSlave.IsMultiDevice)
                    {
                        foreach (var dev in etherCatDevices)
                        {
                            var xDev = xmlSlave.AddElement("Device");
                            xDev.SetAttribute("DeviceId", Convert.ToString(dev.DeviceID));
                            if (dev.HasStationAddress)
                            {
                                xDev.SetAttribute("StationAddress", Convert.ToString(dev.StationAddress));
                            }
                            if (dev.IsSimulation)
                            {
                                xDev.SetAttribute("Simulation", Convert.ToString(1));
                            }
                        }
                    }
                    else if (etherCatSlave.IsMdp && SpecialOptions.Eval.SysConfigListMdpModules)
                    {
                        // MDP modules list sub-devices with their ModuleIdent as ModuleCode only
                        // when SysConfigListMdpModules is on.
                        foreach (var dev in etherCatDevices.OfType<IEtherCATDevice>())
                        {
                            var xDev = xmlSlave.AddElement("Device");
                            xDev.SetAttribute("DeviceId", Convert.ToString(dev.DeviceID));
                            xDev.SetAttribute("ModuleCode", Convert.ToString(dev.ModuleIdent));
                        }
                    }
                }

                // The pattern variable is needed because gateway slaves add nested Master elements
                // under this Slave.
                if (etherCatSlave is IGateway gateway)
                {
                    foreach (var busMaster in gateway.BusMasters)
                    {
                        WriteMasterData(xmlSlave, busMaster, hardwareConfig);
                    }
                }
            }

            /// <summary>
            /// Version 1.0 layout: modules without a station address are flattened into one Slave
            /// per sub-device, while other modules get one Slave with Device children.
            /// </summary>
            private static void WriteSlaveDataEtherCAT_v1_0(XmlElement xmlParent, IEtherCATModule etherCatSlave, IHardwareConfiguration hardwareConfig)
            {
                xmlParent.AddComment(etherCatSlave.ProductName);
                // If an EtherCAT module does not have a station address - not and IO module -
                // it is required in PCOM but must not be written to the EtherCAT configuration (ENI file).
                if (!MotionControlXml.SimulationAxisAsDevice && etherCatSlave.IsSimulation && etherCatSlave.StationAddress < 0)
                {
                    return;
                }
                var staAddr = etherCatSlave.StationAddress;
                var devID = GetDeviceID(etherCatSlave);
                var nodeID = GetNodeId(etherCatSlave);

                // The module itself is not written here; each sub-device becomes a sibling Slave
                // under the master, with the module's vendor, product and revision.
                if (!etherCatSlave.HasStationAddress)
                {
                    foreach (var dev in etherCatSlave.Devices.Skip(1).OfType<IEtherCATDevice>().ToList())
                    {
                        var xDev = xmlParent.AddElement("Slave");
                        xDev.SetAttribute("DeviceId", Convert.ToString(dev.DeviceID));
                        // In this flattened form NodeId equals the sub-device's own DeviceID.
                        xDev.SetAttribute("NodeId", Convert.ToString(dev.DeviceID));
                        xDev.SetAttribute("VendorId", $"0x{etherCatSlave.EtherCATConfig.VendorID:X8}");
                        xDev.SetAttribute("ProductCode", $"0x{etherCatSlave.EtherCATConfig.ProductCode:X8}");
                        xDev.SetAttribute("RevisionNo", $"0x{etherCatSlave.EtherCATConfig.RevisionNo:X8}");
                        xDev.SetAttribute("StationAddress", Convert.ToString(dev.StationAddress));
                        if (dev.IsSimulation)
                        {
                            xDev.SetAttribute("Simulation", Convert.ToString(1));
                        }
                    }
                }
                else
                {
                    // NodeId here is the device ID of the first-level slave, so modules behind
                    // gateways report their top-level node.
                    var xmlSlave = xmlParent.AddElement("Slave");
                    xmlSlave.SetAttribute("DeviceId", Convert.ToString(devID));
                    xmlSlave.SetAttribute("NodeId", Convert.ToString(nodeID));
                    xmlSlave.SetAttribute("VendorId", $"0x{etherCatSlave.EtherCATConfig.VendorID:X8}");
                    xmlSlave.SetAttribute("ProductCode", $"0x{etherCatSlave.EtherCATConfig.ProductCode:X8}");
                    xmlSlave.SetAttribute("RevisionNo", $"0x{etherCatSlave.EtherCATConfig.RevisionNo:X8}");
                    xmlSlave.SetAttribute("StationAddress", Convert.ToString(staAddr));

                    if (etherCatSlave.IsSimulation)
                    {
                        xmlSlave.SetAttribute("Simulation", Convert.ToString(1));
                    }

                    // nimmt alle Devices des ersten Levels, ausgenommen das Modul selbst per Skip(1)
                    var devices = etherCatSlave.Devices.Skip(1).ToList();
                    // Device children are written for non-gateways and all carry the module's
                    // NodeId.
                    if (!(etherCatSlave is IGateway))
                    {
                        foreach (var dev in devices)
                        {
                            var xDev = xmlSlave.AddElement("Device");
                            xDev.SetAttribute("DeviceId", Convert.ToString(dev.DeviceID));
                            xDev.SetAttribute("NodeId", Convert.ToString(nodeID));
                        }
                    }

                    if (etherCatSlave is IGateway gateway)
                    {
                        foreach (var busMaster in gateway.BusMasters)
                        {
                            WriteMasterData(xmlSlave, busMaster, hardwareConfig);
                        }
                    }
                }
            }

            /// <summary>
            /// Writes a CANopen Slave with DeviceId and identity. Simulated slaves get Simulation=1
            /// instead of a NodeId, so the two attributes never appear together.
            /// </summary>
            private static void WriteSlaveDataCANopen(XmlElement xmlParent, ICANopenModule canOpenSlave, IHardwareConfiguration hardwareConfig)
            {
                var comment = canOpenSlave.ProductName;
                xmlParent.AddComment(comment);

                var devID = GetDeviceID(canOpenSlave);

                var xmlSlave = xmlParent.AddElement("Slave");
                xmlSlave.SetAttribute("DeviceId", Convert.ToString(devID));
                xmlSlave.SetAttribute("VendorId", $"0x{canOpenSlave.CANopenSlaveConfig.VendorID:X8}");
                xmlSlave.SetAttribute("ProductCode", $"0x{canOpenSlave.CANopenSlaveConfig.ProductCode:X8}");
                xmlSlave.SetAttribute("RevisionNo", $"0x{canOpenSlave.CANopenSlaveConfig.RevisionNo:X8}");
                if (canOpenSlave.IsSimulation)
                {
                    xmlSlave.SetAttribute("Simulation", Convert.ToString(1));
                }
                else
                {
                    xmlSlave.SetAttribute("NodeId", Convert.ToString(canOpenSlave.CANopenSlaveConfig.NodeID));
                }
            }

            /// <summary>
            /// Same layout as the JX2 writer: DeviceId, module code with slave or IO index, and
            /// nested masters for gateways.
            /// </summary>
            private static void WriteSlaveDataJx6(XmlElement xmlParent, IBusSlave jx6Module, IHardwareConfiguration hardwareConfig)
            {
                xmlParent.AddComment(jx6Module.ProductName);

                var devID = GetDeviceID(jx6Module);
                var nodeID = GetNodeId(jx6Module);

                var xmlSlave = xmlParent.AddElement("Slave");
                xmlSlave.SetAttribute("DeviceId", Convert.ToString(devID));
                var slaveModule = jx6Module as ISlaveModule;
                var ioModule = jx6Module as IIOModule;
                if (slaveModule != null)
                {
                    xmlSlave.SetAttribute("ModuleCode", Convert.ToString(slaveModule.ModuleCode));
                    xmlSlave.SetAttribute("SlaveIndex", Convert.ToString(slaveModule.SlaveNo));
                }
                if (ioModule != null)
                {
                    xmlSlave.SetAttribute("ModuleCode", Convert.ToString(ioModule.ModuleCode));
                    xmlSlave.SetAttribute("IOIndex", Convert.ToString(ioModule.IOIndex));
                }

                var gateway = jx6Module as IGateway;
                if (gateway != null)
                {
                    foreach (var busMaster in gateway.BusMasters)
                    {
                        WriteMasterData(xmlSlave, busMaster, hardwareConfig);
                    }
                }
            }

            /// <summary>
            /// PCI carrier boards get an empty Slave element that only holds the nested masters of
            /// the board's gateway.
            /// </summary>
            private static void WriteSlaveDataPci(XmlElement xmlParent, IBusSlave carrierBoard, IHardwareConfiguration hardwareConfig)
            {
                xmlParent.AddComment(carrierBoard.ProductName);

                // No DeviceId is written for carrier boards.
                var xmlSlave = xmlParent.AddElement("Slave");

                var gateway = carrierBoard as IGateway;
                if (gateway != null)
                {
                    foreach (var busMaster in gateway.BusMasters)
                    {
                        WriteMasterData(xmlSlave, busMaster, hardwareConfig);
                    }
                }
            }

            /// <summary>
            /// True for JX3, CANopen and EtherCAT and false for every other bus type.
            /// </summary>
            private static bool IsBackplaneBus(BusType systemBus)
            {
                switch (systemBus)
                {
                    case BusType.JX3:
                    case BusType.CANopen:
                    case BusType.EtherCAT:
                        return true;
                    default:
                        break;
                }
                return false;
            }

            /// <summary>
            /// Resolves the axis named like the device and returns its remote parameter file path
            /// for the controller type; an unnamed device or a missing axis gives an empty string.
            /// </summary>
            private static string GetParameterFile(IHardwareConfiguration hardwareConfig, IDevice device)
            {
                IAxis axis = null;
                if (!string.IsNullOrEmpty(device.Name))
                {
                    axis = hardwareConfig.GetAxisByName(device.Name);
                }
                return axis != null ? axis.GetRemoteFilePath(hardwareConfig.Controller.ControllerType) : string.Empty;
            }
        }

        /// <summary>
        /// Writes VirtualSetup.xml for STX controllers: axis position registers and JX3 IO
        /// registers and bits, with symbol aliases.
        /// </summary>
        private class VirtualSetupXml : ConfigBuilder
        {
            /// <summary>
            /// The empty remote path goes into the DownloadFileInfo as it is.
            /// </summary>
            public VirtualSetupXml() : base("VirtualSetup.xml", "VirtualSetup.xml", "") { }

            /// <summary>
            /// Only STX-interpreter controllers get this file, and a null controller info means no
            /// support.
            /// </summary>
            public override bool IsSupportedBy(IBusNode busNode)
            {
                var controllerType = busNode.ConnectionParam.ControllerInfo;
                var isSupported = (controllerType != null && (controllerType.InterpreterLanguage == InterpreterLanguage.STX));
                return isSupported;
            }

            /// <summary>
            /// Placed in the \Backup group, compared as XML, and needs no reboot, unlike the
            /// configuration files.
            /// </summary>
            protected override string GetGroup(IBusNode busNode)
            {
                return @"\Backup";
            }

            protected override FileComparer GetFileComparer(IBusNode busNode)
            {
                return FileComparer.XmlFile;
            }

            protected override DownloadConstraint GetDownloadConstraint(IBusNode busNode)
            {
                return DownloadConstraint.None;
            }

            /// <summary>
            /// Saves the file and validates it against VirtualSetup.xsd; validation problems are
            /// reported and the file is kept.
            /// </summary>
            protected override void Write(IHardwareConfiguration hardwareConfig, IBusNode busNode, FileInfo targetFile, Action<TraceLevel, string> messageHandler)
            {
                try
                {
                    var sysCfgFile = new FileInfo(Path.Combine(targetFile.Directory.FullName, FILE_CONFIG_MANAGER));
                    var sysConfigXmlDoc = CreateVirtualSetupXml(hardwareConfig, targetFile.Directory);
                    // FILE_CONFIG_MANAGER equals the local file name, so this is the file the base
                    // Write prepared.
                    sysConfigXmlDoc.Save(sysCfgFile.FullName);

                    // Validation runs in its own try so that a missing or broken XSD is only a
                    // warning.
                    try
                    {
                        ValidationEventHandler eventHandler = (object sender, ValidationEventArgs e) =>
                        {
                            switch (e.Severity)
                            {
                                case XmlSeverityType.Error:
                                    messageHandler(TraceLevel.Error, "VirtualSetup.xml: XML validation error - " + e.Message);
                                    break;
                                case XmlSeverityType.Warning:
                                    messageHandler(TraceLevel.Warning, "VirtualSetup.xml: XML validation warning - " + e.Message);
                                    break;
                            }
                        };
                        var fileName = Path.Combine(ApplicationInfo.HardwareDir.FullName, "XSD", "VirtualSetup.xsd");
                        sysConfigXmlDoc.ValidateXml(fileName, eventHandler);
                    }
                    catch (Exception ex)
                    {
                        // The save succeeded at this point, so only a warning is given.
                        messageHandler(TraceLevel.Warning, "VirtualSetup.xml: XML validation error - " + ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    messageHandler(TraceLevel.Error, $"{Name}: {ex.Message}");
                }
            }

            private const string FILE_CONFIG_MANAGER = @"VirtualSetup.xml";
            private const string CFG_TARGET_PATH = @"";

            /// <summary>
            /// Builds the VirtualSetup root with version, the controller IP and a name comment,
            /// then adds the Axes and IOModules sections.
            /// </summary>
            private static XmlDocument CreateVirtualSetupXml(IHardwareConfiguration hardwareConfig, DirectoryInfo dirParameterFiles)
            {
                var mainController = hardwareConfig.MainController;

                var xmlDoc = new XmlDocument();
                xmlDoc.AppendChild(xmlDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\""));

                var xmlRoot = xmlDoc.CreateElement("VirtualSetup");
                xmlRoot.SetAttribute("Version", "1.0");
                // Controllers without Ethernet parameters get IPAddress.None, which prints as
                // 255.255.255.255.
                xmlRoot.SetAttribute("IP", GetIP(mainController).ToString());

                xmlDoc.AppendChild(xmlRoot);
                xmlRoot.AddComment(mainController.Name);

                WriteAxes(xmlRoot, hardwareConfig);
                WriteIOs(xmlRoot, hardwareConfig);

                return xmlDoc;
            }

            /// <summary>
            /// One Axis element per MC axis that is not a sysbus dummy, in ObjectNumber order, with
            /// two position registers.
            /// </summary>
            private static void WriteAxes(XmlElement parent, IHardwareConfiguration hardwareConfig)
            {
                var controller = hardwareConfig.MainController;
                // Sysbus dummy axes are left out, because they have no physical position.
                var isPhysicalAxis = new Func<IAxis, bool>(ax => !ax.Info.IsSystembusDummy);
                var physicalAxes = hardwareConfig.GetAxisList().Where(isPhysicalAxis).ToList();

                var xmlAxes = parent.AddElement("Axes");

                var axisList = physicalAxes.Where((ax) => ax.Info.IsMC).OrderBy(ax => ax.ObjectNumber).ToList();
                foreach (var axis in axisList)
                {
                    // Register numbers come from the controller's MC register layout for this axis
                    // object; the two calls differ only in the last argument.
                    var ea = controller.ControllerType.Motion.MC.GetRegister(axis.ObjectNumber, 92, 8);
                    var soll = controller.ControllerType.Motion.MC.GetRegister(axis.ObjectNumber, 92, 5);

                    var xmlAxis = xmlAxes.AddElement("Axis");
                    xmlAxis.SetAttribute("Name", axis.Name);

                    var xmlRegistergAxOffs = xmlAxis.AddElement("Register");
                    xmlRegistergAxOffs.SetAttribute("No", Convert.ToString(ea));
                    xmlRegistergAxOffs.SetAttribute("Name", "ActualPosition");

                    var xmlRegisterSollAxOffs = xmlAxis.AddElement("Register");
                    xmlRegisterSollAxOffs.SetAttribute("No", Convert.ToString(soll));
                    xmlRegisterSollAxOffs.SetAttribute("Name", "PositionSetpoint");
                }
            }

            /// <summary>
            /// Collects module register symbols of the project for alias lookup; any failure is
            /// traced and gives an empty list, so no aliases are written.
            /// </summary>
            private static IEnumerable<Symbol> GetRegisterSymbols(IHardwareConfiguration hardwareConfig)
            {
                var allSymbols = new List<Symbol>();
                try
                {
                    // The project is identified by the configuration's project and configuration
                    // names.
                    var projectSymbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new Workspace.ProjectConfig(hardwareConfig.ProjectName, hardwareConfig.Name)).Find.ModuleRegisters();
                    allSymbols.AddRange(projectSymbols);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return allSymbols;
            }

            /// <summary>
            /// Writes an Inputs section and then an Outputs section. Each lists the JX3 IO modules
            /// under JetEth that have entries for that direction, with their register and bit
            /// numbers and aliases.
            /// </summary>
            private static void WriteIOs(XmlElement parent, IHardwareConfiguration hardwareConfig)
            {
                var hardwareService = ServiceProvider.Get<IHardwareService>();

                var registerSymbols = GetRegisterSymbols(hardwareConfig);

                var xmlIOModules = parent.AddElement("IOModules");
                var controller = hardwareConfig.MainController;
                // The search starts from the main controller's JetEth masters.
                var busMaster = controller.BusMasters.Where(b => b.Type == BusType.JetEth).ToList();
                // GetBusMasters adds masters reachable through gateways, and only JX3 masters are
                // kept for IO export.
                var busMasters = GetBusMasters(busMaster.ToList()).Where(bm => bm.Type == BusType.JX3).ToList();

                var cntModules = 0;

                // Adds a Register element and takes its Alias from the first register symbol at
                // the same address, if any.
                Func<XmlElement, int, string, XmlElement> insertRegister = (xmlNode, regNo, name) =>
                {
                    var xmlRegister = xmlNode.AddElement("Register");
                    xmlRegister.SetAttribute("No", Convert.ToString(regNo));
                    xmlRegister.SetAttribute("Name", name);

                    // Only the first matching register symbol is used when several share an
                    // address.
                    var register = registerSymbols.FirstOrDefault(s => s.IsRegister() && s.Addr == regNo);
                    if (register != null)
                    {
                        xmlRegister.SetAttribute("Alias", register.Name.GetIdent());
                    }
                    return xmlRegister;
                };

                // Adds one Bit element per bit index from ioStartIdx to ioEndIdx, both inclusive;
                // a zero base means no IO number could be built, and no bits are written.
                Action<XmlElement, string, int, int, int> insertBits = (xmlNode, type, ioBase, ioStartIdx, ioEndIdx) =>
                {
                    if (ioBase == 0)
                    {
                        return;
                    }
                    for (int i = ioStartIdx; i <= ioEndIdx; i++)
                    {
                        // IO numbers are 1-based on the base: bit i gets ioBase + i + 1, so bits 0
                        // to 15 map to ioBase + 1 to ioBase + 16.
                        var ioNumber = ioBase + (i + 1);
                        var xmlBit = xmlNode.AddElement("Bit");
                        xmlBit.SetAttribute("No", Convert.ToString(i));
                        xmlBit.SetAttribute(type, Convert.ToString(ioNumber));

                        // The attribute name doubles as the direction, and the symbol must be an
                        // input for "Input" and an output for anything else.
                        Predicate<Symbol> checkType = (s) => Equals(type, "Input") ? s.IsInput() : (s.IsOutput());

                        var io = registerSymbols.FirstOrDefault(s => s.IsInOutBit() && s.Addr == ioNumber && checkType(s));
                        if (io != null)
                        {
                            xmlBit.SetAttribute("Alias", io.Name.GetIdent());
                        }
                    }
                };

                // Each filter adds a section named after its enum value, "Inputs" or "Outputs".
                var filters = new[] { IoFilter.Inputs, IoFilter.Outputs };
                foreach (var ioFilter in filters)
                {
                    var xmlDir = xmlIOModules.AddElement(Enum.GetName(typeof(IoFilter), ioFilter));
                    foreach (var busM in busMasters)
                    {
                        var busNode = busM.Host as IBusNode;
                        var busSlave = busNode as IBusSlave;
                        // Masters hosted by a slave are used only when that slave is simulated;
                        // masters not hosted by a slave, such as the controller's own, are always
                        // used.
                        if (!(busSlave == null || busSlave.IsSimulation)) continue;

                        // The physical variant of the controller type is looked up, and its IO
                        // number mask is used for masters on the main controller.
                        var phyController = hardwareService.HardwareData.GetControllerByPcomID(controller.ControllerType.ID, false /*nicht simuliert*/);

                        var isMainController = busNode == null || busNode.BusNodeID == 0;
                        // Register bases differ by node: 100000000 on the main controller, else
                        // 1000000000 + BusNodeID * 1000000, e.g. node 3 gives 1003000000.
                        var ioBase = isMainController ? 100000000 : 1000000000 + busNode.BusNodeID * 1000000;
                        // Remote nodes use a fixed mask pattern instead of the controller's own.
                        var regMask = isMainController ? phyController.IONumberMask : new RegisterIOMask("1bbb01mmzz");
                        var nodeId = isMainController ? -1 : busNode.BusNodeID;
                        // Only EtherCAT module hosts give an ENN; other hosts pass -1.
                        var ennId = busSlave is IEtherCATModule ? (busSlave as IEtherCATModule).ENN : -1;

                        var jx3Modules = busM.Slaves.OfType<IIOModule>().ToList();
                        foreach (var ioModule in jx3Modules)
                        {
                            var ioIndex = ioModule.IOIndex;
                            // The mask is filled with node, ENN and IO index to get the text of
                            // the module's IO number base.
                            var ioBaseText = regMask.FillIOMask(nodeId, ennId, ioIndex, 0, -1, -1, -1);
                            int iobase;
                            // int.TryParse leaves 0 when the text is not a number, and insertBits
                            // then writes no bits for this module.
                            int.TryParse(ioBaseText, out iobase);
                            // Register numbers step by 10000 per IO index, e.g. IO index 2 on the
                            // main controller gives 100020000, so the digital input register is
                            // 100020002.
                            var regIOBase = ioBase + ioIndex * 10000;
                            var xmlModule = xmlDir.AddElement("Module");
                            xmlModule.SetAttribute("Name", Convert.ToString(ioModule.UserName));
                            xmlModule.SetAttribute("Type", Convert.ToString(ioModule.ProductName));

                            var code = ioModule.ModuleCode;
                            // Module codes choose the registers and bit ranges; codes not handled
                            // produce no entries, and their empty Module element is removed below.
                            switch (code)
                            {
                                case 300: // 16DI
                                    if (ioFilter == IoFilter.Inputs)
                                    {
                                        var xmlContainer = insertRegister(xmlModule, regIOBase + 2, "DigitalInputs");
                                        insertBits(xmlContainer, "Input", iobase, 0, 15); // prefixed inputbits
                                    }
                                    break;
                                case 301: // 8DI/8DO
                                    if (ioFilter == IoFilter.Inputs)
                                    {
                                        var xmlContainer = insertRegister(xmlModule, regIOBase + 2, "DigitalInputs");
                                        insertBits(xmlContainer, "Input", iobase, 0, 15); // prefixed inputbits
                                    }
                                    if (ioFilter == IoFilter.Outputs)
                                    {
                                        var xmlContainer = insertRegister(xmlModule, regIOBase + 3, "DigitalOutputs");
                                        // The outputs of this module are bits 8 to 15, so their IO
                                        // numbers are iobase + 9 to iobase + 16.
                                        insertBits(xmlContainer, "Output", iobase, 8, 15);// prefixed outputbits
                                    }
                                    break;
                                case 302: // 16DO
                                    if (ioFilter == IoFilter.Outputs)
                                    {
                                        var xmlContainer = insertRegister(xmlModule, regIOBase + 3, "DigitalOutputs");
                                        insertBits(xmlContainer, "Output", iobase, 0, 15);// prefixed outputbits
                                    }
                                    break;
                                case 303: // 4AI + 340 
                                case 340: // 4AI
                                    if (ioFilter == IoFilter.Inputs)
                                    {
                                        insertRegister(xmlModule, regIOBase + 2, "AnalogInput 1");
                                        insertRegister(xmlModule, regIOBase + 3, "AnalogInput 2");
                                        insertRegister(xmlModule, regIOBase + 4, "AnalogInput 3");
                                        insertRegister(xmlModule, regIOBase + 5, "AnalogInput 4");
                                    }
                                    break;
                                case 304: // 4AO
                                    if (ioFilter == IoFilter.Outputs)
                                    {
                                        insertRegister(xmlModule, regIOBase + 2, "AnalogOutput 1");
                                        insertRegister(xmlModule, regIOBase + 3, "AnalogOutput 2");
                                        insertRegister(xmlModule, regIOBase + 4, "AnalogOutput 3");
                                        insertRegister(xmlModule, regIOBase + 5, "AnalogOutput 4");
                                    }
                                    break;
                                case 305: // 4F-I
                                case 310: // 4R-I
                                    {
                                        // Code 305 has 8 digital bits per direction and 310 has 4,
                                        // so the bit range ends at 7 or 3.
                                        var ioCountMask = (ioModule.ModuleCode == 305 ? 8/*Fast*/ : 4/*Rpi*/);
                                        if (ioFilter == IoFilter.Inputs)
                                        {
                                            insertRegister(xmlModule, regIOBase + 2, "AnalogInput 1");
                                            insertRegister(xmlModule, regIOBase + 3, "AnalogInput 2");
                                            insertRegister(xmlModule, regIOBase + 4, "AnalogInput 3");
                                            // Digital IO of these modules sits at offsets 256 and
                                            // 512 from the module's register base, not next to the
                                            // analog registers.
                                            var xmlContainer = insertRegister(xmlModule, regIOBase + 256, "DigitalInputs");
                                            insertBits(xmlContainer, "Input", iobase, 0, ioCountMask - 1); // prefixed inputbits
                                        }
                                        if (ioFilter == IoFilter.Outputs)
                                        {
                                            insertRegister(xmlModule, regIOBase + 5, "AnalogOutput 1");
                                            var xmlContainer = insertRegister(xmlModule, regIOBase + 512, "DigitalOutputs");
                                            insertBits(xmlContainer, "Output", iobase, 0, ioCountMask - 1);// prefixed outputbits
                                        }
                                        break;
                                    }
                                case 306: // 8F-I
                                case 307: // 8R-I
                                case 308: // 12F-I
                                case 309: // 12R-I
                                case 311: // 4F-O
                                case 312: // 4R-O
                                case 313: // 8F-O
                                case 314: // 8R-O
                                case 315: // 12F-O
                                case 316: // 12R-O
                                // These codes produce no register entries in either direction.
                                default: break;
                            }
                            // Modules with nothing for the current direction are removed, so each
                            // section lists only the modules that have entries for it.
                            if (xmlModule.HasChildNodes)
                            {
                                cntModules++;
                            }
                            else
                            {
                                xmlDir.RemoveChild(xmlModule);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the given masters followed by all masters reachable through gateway slaves,
            /// recursively, with each root's gateway subtrees appended after the full root list.
            /// </summary>
            private static IEnumerable<IBusMaster> GetBusMasters(IEnumerable<IBusMaster> rootBusMasters)
            {
                var allBM = rootBusMasters.ToList();
                var tmpBM = new List<IBusMaster>(allBM);
                // Only gateway slaves are followed; other slaves end the search.
                foreach (var busMaster in allBM)
                {
                    var gateways = busMaster.Slaves.OfType<IGateway>().ToList();
                    foreach (var gateway in gateways)
                    {
                        var gatewayBusMasters = GetBusMasters(gateway.BusMasters);
                        tmpBM.AddRange(gatewayBusMasters);
                    }
                }
                return tmpBM;
            }

            /// <summary>
            /// Returns the controller's IP from its Ethernet connection parameters, or
            /// IPAddress.None for other connection types.
            /// </summary>
            private static IPAddress GetIP(IBusNode controller)
            {
                var ethernet = controller.ConnectionParam as Ethernet;
                return ethernet != null ? ethernet.IP : IPAddress.None;
            }

            /// <summary>
            /// Enum values whose names become the section element names via Enum.GetName.
            /// </summary>
            private enum IoFilter
            {
                Inputs = 1,
                Outputs = 2,
            }
        }
    }
}
