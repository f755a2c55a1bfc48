/*
 * Reads, writes, patches and checks per-axis parameter files in two text formats. Non-MC axes use
 * register lines ("RS"/"QS") under an "SD1001" header; MC axes use "$AXIS", "%DRIVE", "&DRIVE" and
 * "#INFO" lines. The static constructor loads an embedded XML layout into configMap once. The
 * layout keys lists of sections and entries by module type or setup group, and every read, write
 * and code-generation path walks those lists. Each public entry point checks the axis' IsMC flag
 * and hands the call to MCAxisParameterFile or AxisParameterFile. The two nested providers list
 * the local parameter files and configuration files for the compare-and-download process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Setup;
using Solnolia.Controls;
using Solnolia.Motion.Data;


namespace Solnolia.Motion.Setup
{
    #region classes
    public partial class MotionParameterFile : ParameterFile
    {
        #region fields
        /// <summary>
        /// Smallest number of decimals used when doubles are written to a parameter file.
        /// GetDoubleFormatString raises this minimum when an item's own format asks for more.
        /// </summary>
        public const int NumberOfFloatDigits = 5;
        private const string NO_TARGET = "---";

        /// <summary>
        /// With 5 digits this gives "0.#####": up to five decimals with trailing zeros dropped. So
        /// 1.5 prints as "1.5" and 1.234567 rounds to "1.23457".
        /// </summary>
        public static readonly string FloatRegFormat = "0." + new string('#', NumberOfFloatDigits);

        /// <summary>
        /// Maps a module type or setup group name to its ordered, read-only section list. Only the
        /// static constructor fills it. Every lookup uses the indexer, so an unknown key throws
        /// KeyNotFoundException instead of returning null.
        /// </summary>
        private static readonly Dictionary<string, IList<Section>> configMap = new Dictionary<string, IList<Section>>();
        #endregion

        #region methods /constructors
        /// <summary>
        /// The decimal count is the larger of NumberOfFloatDigits and the item's format decimals.
        /// An item formatted with 3 decimals still gets "0.#####", and one with 7 gets "0.#######",
        /// so saved doubles never lose precision below five places.
        /// </summary>
        internal static string GetDoubleFormatString(IValueInfo valueInfo, IJetDataItemGroup itemGroup)
        {
            int decimals = Math.Max(NumberOfFloatDigits, MotionUtilities.GetItemFormatDecimals(valueInfo, itemGroup));
            string result = "0." + new string('#', decimals);
            return result;
        }


        /// <summary>
        /// Removes the working copies the compare-and-download process leaves under
        /// &lt;project&gt;/&lt;config&gt;/Temp. For axis "Axis1" it deletes Temp_Axis1.da_ and
        /// Temp_Axis1.ini_ when they exist; missing files are skipped without error.
        /// </summary>
        public static void DeleteTempFile(string projectPath, string configName, string axisName)
        {
            // delete temp files created during iterative compare & download process
            string[] extensions = { "da_", "ini_" };

            string root = Path.Combine(projectPath, configName);
            root = Path.Combine(root, "Temp");


            foreach (string ext in extensions)
            {
                string fileName = string.Format("Temp_{0}.{1}", axisName, ext);
                string fullPath = Path.Combine(root, fileName);
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
            }
        }

        /// <summary>
        /// Returns the axis firmware version, parsed from strings such as "V1.2.3" after the
        /// leading V or v is removed. A null axis or empty version gives an empty Version(). When
        /// the text does not parse, Version.TryParse sets the out value to null, so callers can
        /// receive null.
        /// </summary>
        private static Version GetAxisOsVersion(Common.Hardware.IAxis axis)
        {
            Version result = new Version();

            if (axis != null && !string.IsNullOrEmpty(axis.Version))
            {
                // strip leading 'V' or 'v'
                Version.TryParse(axis.Version.TrimStart('V', 'v'), out result);
            }

            return result;
        }


        /// <summary>
        /// Reads the device manager firmware item online or offline and turns its integer value
        /// into a Version. Any failure in the lookup or the read is only traced, and the caller
        /// gets 0.0.0.0. MCAxisParameterFile.Save compares this result against each DM item's
        /// minimum version.
        /// </summary>
        private static Version GetDeviceManagerVersion(IAxisSetupDataModel dataModel, bool online)
        {
            Version result = new Version(0, 0, 0, 0);

            try
            {
                // DM000101 Firmware version DeviceManager
                var DM000101 = DevicePropertyInfo.GetItem("DM000101");
                List<KeyValuePair<IJetDataItemInfo, object>> values = dataModel.GetValues(new List<IJetDataItemInfo> { DM000101 }, online);

                object obj = values[0].Value;
                if (obj is int)
                {
                    result = NumberUtilities.IntToVersion(Convert.ToInt32(obj));
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return result;
        }

        /// <summary>
        /// Builds one download entry per axis and axis group that has a parameter file on this
        /// controller. Each entry pairs a local file under localRootDir with its remote path, the
        /// compare strategy and metadata read from the local copy. Modules whose computed file name
        /// is empty are skipped.
        /// </summary>
        public static IEnumerable<ParameterFileInfo> GetParameterFiles(DirectoryInfo localRootDir, IHardwareConfiguration hardwareConfig)
        {
            IController controller = hardwareConfig.Controller;

            List<IJetModule> modules = new List<IJetModule>();
            // Axes flagged as system-bus dummies never get a parameter file. Axis groups are
            // appended after the axes, so the result lists axes first.
            modules.AddRange(hardwareConfig.GetAxisList().Where(ax => !ax.Info.IsSystembusDummy));
            modules.AddRange(hardwareConfig.GetAxisGroupList());

            List<ParameterFileInfo> result = new List<ParameterFileInfo>();
            foreach (IJetModule ax in modules)
            {
                // The returned value is the remote file name for this controller type. An empty
                // result means the module has no parameter file and is left out.
                string fileExtension = GetFileName(controller.ControllerType.ID, ax, FileTarget.Target);
                if (!string.IsNullOrEmpty(fileExtension))
                {
                    // use fileExtension as filter for remote path
                    string remoteFilePath = GetRemoteFilePath(controller.ControllerType.ID, ax);

                    // file name on local disk = remote file name + '_'
                    string localPath = Path.Combine(localRootDir.FullName, fileExtension + '_');

                    ParameterFileInfo.MetaData metaData = GetMetaData(ax, localPath);

                    // MC modules are compared with the MC file comparer and all others with the DA
                    // comparer, matching the two file formats written by Save.
                    var fileComparer = Common.Hardware.HardwareConfigurationUtilities.IsMC(ax) ? FileComparer.MCFile : FileComparer.DAFile;

                    ParameterFileInfo fileInfo = new ParameterFileInfo(new FileInfo(localPath), controller, remoteFilePath,
                        DownloadConstraint.UploadToOtherPath, @"\Parameter", fileComparer, metaData);
                    result.Add(fileInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// Collects display data for a parameter file: a localized module kind, the module name, a
        /// format tag and whether the header is valid. Every value starts as "?" or true. Any
        /// exception (unreadable file, too few lines) is swallowed and leaves whatever was already
        /// set.
        /// </summary>
        private static ParameterFileInfo.MetaData GetMetaData(IJetModule module, string localPath)
        {
            string strAxis = Controls.Properties.Resources.Label_Axis;
            string strAxisGroup = Controls.Properties.Resources.Label_AxisGroup;

            string type = "?";
            string axisName = "?";
            string formatTag = "?";
            bool isValidFormat = true;
            try
            {
                if (module is IAxis)
                {
                    type = strAxis;
                }
                else if (module is IAxisGroup)
                {
                    type = strAxisGroup;
                }
                axisName = module.Name;

                // A missing local file keeps formatTag "?" and isValidFormat true. Only an
                // existing file can be reported as invalid.
                if (!string.IsNullOrEmpty(localPath) && File.Exists(localPath))
                {
                    using (StreamReader stream = new StreamReader(localPath))
                    {
                        string extension = Path.GetExtension(localPath).ToLowerInvariant();
                        if (extension.Equals(".da") ||
                            extension.Equals(".da_"))
                        {
                            // The first line must read SD1001 in any letter case after trimming,
                            // which is the first header line AxisParameterFile.Save writes. On an
                            // empty file ReadLine returns null and the resulting exception lands
                            // in the catch below.
                            isValidFormat = stream.ReadLine().Trim().ToUpperInvariant().Equals("SD1001");
                            stream.ReadLine();
                            // The third line of a saved .da file is "; <full path>". Trimming ';'
                            // and spaces and taking the file name turns "; C:\dir\Axis1.da" into
                            // "Axis1.da" as the format tag.
                            string versionInfo = stream.ReadLine().Trim().TrimStart(';',' ').Trim();
                            formatTag = Path.GetFileName(versionInfo);
                        }
                        else if (extension.Equals(".ini") ||
                             extension.Equals(".ini_"))
                        {
                            // not validated yet
                            stream.ReadLine();
                            // MC files carry the full path on their second line, after the
                            // "Version" line, so the tag is the file name taken from that line.
                            string versionInfo = stream.ReadLine().Trim();
                            formatTag = Path.GetFileName(versionInfo);
                        }
                    }
                }
            }
            catch (Exception )
            {
                // ignore exceptions while collecting meta data
            }
            return new ParameterFileInfo.MetaData(type, axisName, formatTag, isValidFormat);
        }

        /// <summary>
        /// Returns the configured sections for a module type or setup group. Throws
        /// KeyNotFoundException when the key was not in the XML.
        /// </summary>
        internal static IList<Section> Get(string jetModule)
        {
            return configMap[jetModule];
        }

        /// <summary>
        /// Loads the embedded MotionParameterFile.xml resource of this namespace. Each Module node
        /// becomes one configMap entry per name in its comma-separated "type" attribute. Any
        /// failure here (missing resource, missing attribute, duplicate type) surfaces as a
        /// TypeInitializationException on the first use of the class.
        /// </summary>
        static MotionParameterFile()
        {
            XmlUtilities.ResourceDescriptor resource = new XmlUtilities.ResourceDescriptor(Assembly.GetExecutingAssembly(), "MotionParameterFile.xml", typeof(MotionParameterFile).Namespace + ".MotionParameterFile.xml");
            XmlDocument doc = new XmlDocument();
            using (System.IO.Stream stream = XmlUtilities.GetStream(resource))
            {
                doc.Load(stream);
            }

            XmlNodeList moduleNodes = doc.SelectNodes("//MotionParameterFile/Module");
            foreach (XmlNode moduleNode in moduleNodes)
            {
                // "A, B" yields the keys "A" and "B" (trimmed when added). Empty pieces from
                // doubled commas are dropped.
                string[] types = moduleNode.Attributes["type"].Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string type in types)
                {
                    // A fresh Section list is built for each type name, so types that share a
                    // Module node hold equal but separate Section objects.
                    List<Section> sections = new List<Section>();
                    XmlNodeList sectionNodes = moduleNode.SelectNodes("./Section");
                    foreach (XmlNode sectionNode in sectionNodes)
                    {
                        Section section = new Section(sectionNode);
                        sections.Add(section);
                    }
                    // Dictionary.Add throws when the same type name appears twice across Module
                    // nodes.
                    configMap.Add(type.Trim(), sections.AsReadOnly());
                }
            }
        }

        /// <summary>
        /// Returns the first entry with this ID, searching sections and entries in XML order, or
        /// null when no entry matches. An unknown module key throws instead of returning null.
        /// </summary>
        private static SectionEntry FindEntryByJetID(string module, string jetID)
        {
            foreach (Section section in configMap[module])
            {
                foreach (SectionEntry entry in section.Entries)
                {
                    if (entry.ID.Equals(jetID))
                    {
                        return entry;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as FindEntryByJetID but matches the entry's name attribute.
        /// MCAxisParameterFile uses it to map "#INFO" lines back to item IDs.
        /// </summary>
        private static SectionEntry FindEntryByName(string module, string name)
        {
            foreach (Section section in configMap[module])
            {
                foreach (SectionEntry entry in section.Entries)
                {
                    if (entry.Name.Equals(name))
                    {
                        return entry;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Like every public file operation below, this routes to the MC or the register-file
        /// implementation by the axis' IsMC flag. The two formats share no parsing code.
        /// </summary>
        public static bool IsParameterFile(FileInfo file, IAxisSetupDataModel dataModel)
        {
            if (dataModel.Axis.Info.IsMC)
            {
                return MCAxisParameterFile.IsParameterFile(file, dataModel);
            }
            return AxisParameterFile.IsParameterFile(file, dataModel);
        }

        /// <summary>
        /// True when the file is a parameter file for this axis kind but was written for another
        /// register offset or axis number.
        /// </summary>
        public static bool RequiresPatch(FileInfo file, IAxisSetupDataModel dataModel)
        {
            if (dataModel.Axis.Info.IsMC)
            {
                return MCAxisParameterFile.RequiresPatch(file, dataModel);
            }
            return AxisParameterFile.RequiresPatch(file, dataModel);
        }


        /// <summary>
        /// Appends issues to the caller's builder. The result is true only when the builder is
        /// empty afterwards, including text the caller put in before the call.
        /// </summary>
        public static bool IsCompatible(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder issueReport)
        {
            if (dataModel.Axis.Info.IsMC)
            {
                return MCAxisParameterFile.IsCompatible(file, dataModel, issueReport);
            }
            return AxisParameterFile.IsCompatible(file, dataModel, issueReport);
        }

        /// <summary>
        /// Returns a new temporary file adapted to this axis; srcFile is left unchanged.
        /// </summary>
        public static FileInfo CreateFile(FileInfo srcFile, IAxisSetupDataModel dataModel)
        {
            if (dataModel.Axis.Info.IsMC)
            {
                return MCAxisParameterFile.CreateFile(srcFile, dataModel);
            }
            return AxisParameterFile.CreateFile(srcFile, dataModel);
        }

        /// <summary>
        /// Writes the file's values into the data model, online or offline. messageHandler receives
        /// axis-definition problems on the register-file path.
        /// </summary>
        public static void Load(FileInfo file, IAxisSetupDataModel dataModel, MessageHandler messageHandler, bool online)
        {
            if (dataModel.Axis.Info.IsMC)
            {
                MCAxisParameterFile.Load(file, dataModel, messageHandler, online);
            }
            else
            {
                AxisParameterFile.Load(file, dataModel, messageHandler, online);
            }
        }

        /// <summary>
        /// Writes the axis' current values (online or offline) to the file, overwriting it.
        /// </summary>
        public static void Save(FileInfo file, IAxisSetupDataModel dataModel, bool online)
        {
            if (dataModel.Axis.Info.IsMC)
            {
                MCAxisParameterFile.Save(file, dataModel, online);
            }
            else
            {
                AxisParameterFile.Save(file, dataModel, online);
            }
        }
        /// <summary>
        /// Reads the online values of every configured item for the axis' setup group and writes
        /// them unchanged to the offline model. A null model does nothing.
        /// </summary>
        internal static void CopyOnlineToOffline(IAxisSetupDataModel dataModel)
        {
            if (dataModel != null)
            {
                var items = GetSaveItems(dataModel, true);
                dataModel.SetValues(items, false);
            }
        }

        /// <summary>
        /// Returns structured-text source that assigns the saved values, or an empty string when
        /// the model has no API reference.
        /// </summary>
        public static string ToStxFunction(bool genericFunction, IAxisSetupDataModel dataModel, bool onlineValues)
        {
            if (dataModel.Axis.Info.IsMC)
            {
                return MCAxisParameterFile.ToStxFunction(genericFunction, dataModel, onlineValues);
            }
            return AxisParameterFile.ToStxFunction(genericFunction, dataModel, onlineValues);
        }

        /// <summary>
        /// Formats one section entry's value as it would appear in a file. A fixed value returns
        /// the entry's own text. Int items return the value's ToString, and double items are passed
        /// through MotionUtilities.GetFormattedValue and then NumberUtilities.DoubleToString. Other
        /// item types give "". Each call reads the full set of configured values again.
        /// </summary>
        internal static string GetValueAsString(IAxisSetupDataModel dataModel, IJetDataItemGroup itemGroup, SectionEntry entry, bool online)
        {
            var itemValues = GetSaveItems(dataModel, online);

            IJetDataItemBase item = (itemGroup).GetDataItem(entry.ID);
            // When valueSource is set, the value is read from that item, while the type check
            // below still uses the entry's own item.
            IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(entry.ValueSourceID) ? item : (itemGroup).GetDataItem(entry.ValueSourceID);
            string value = string.Empty;
            if (entry.FixValue)
            {
                value = entry.Value;
            }
            else if (item is IJetNumericDataItem<Int32>)
            {
                // GetSaveItems can list the same ID more than once, so Last picks the final
                // occurrence. Last throws when the ID is missing.
                var kvp = itemValues.Last(x => x.Key.ID.Equals(valueSourceItem.ItemInfo.ID));
                object val = kvp.Value;
                value = val.ToString();
            }
            else if (item is IJetNumericDataItem<double>)
            {
                var doubleEntry = (IJetNumericDataItem<double>)valueSourceItem;
                double val = (double)itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                val = MotionUtilities.GetFormattedValue(doubleEntry.ItemInfo.ValueInfo, val, itemGroup);
                value = NumberUtilities.DoubleToString(val);
            }
            return value;
        }

        /// <summary>
        /// Collects values for every entry of the axis' setup group, in section and entry order.
        /// Each entry uses its valueSource ID when one is set, so the same ID can appear several
        /// times. That is why callers search the result with Last.
        /// </summary>
        private static List<KeyValuePair<IJetDataItemInfo, object>> GetSaveItems(IAxisSetupDataModel dataModel, bool online)
        {
            string itemGroup = dataModel.Axis.Info.SetupGroup;

            List<IJetDataItemInfo> infoList = new List<IJetDataItemInfo>();

            IList<Section> sections = configMap[itemGroup];
            foreach (Section section in sections)
            {
                foreach (SectionEntry entry in section.Entries)
                {
                    string id = string.IsNullOrEmpty(entry.ValueSourceID) ? entry.ID : entry.ValueSourceID;
                    IJetDataItemInfo info = dataModel.GetDataItemInfo(id);
                    infoList.Add(info);
                }
            }
            return dataModel.GetValues(infoList, online);
        }

        /// <summary>
        /// Returns the last value stored for itemID, converted to T, or defaultValue when it is
        /// missing or cannot be converted. A failure only writes a trace warning. For example, a
        /// stored double 16.0 converts to int 16.
        /// </summary>
        private static T GetValue<T>(IEnumerable<KeyValuePair<IJetDataItemInfo, object>> items, string itemID, T defaultValue)
        {
            T result = defaultValue;
            try
            {
                var kvp = items.Last((x) => x.Key.ID.Equals(itemID));
                object val = kvp.Value;

                result = (T)Convert.ChangeType(val, typeof(T));
            }
            catch (Exception)
            {
                System.Diagnostics.Trace.TraceWarning(string.Format("Value for item {0} not found.", itemID));
            }
            return result;
        }
        #endregion
    }
    #endregion

    #region NestedTypes
    public partial class MotionParameterFile
    {
        #region nested classes
        /// <summary>
        /// Download provider that writes the MC configuration files into the target directory and
        /// returns their infos. ConfigBuilder's trace output is forwarded to subscribers as
        /// messages.
        /// </summary>
        public class ConfigFileProvider : IDownloadFileProvider
        {
            private readonly DirectoryInfo _targetDirectory;
            private readonly IHardwareConfiguration _hardwareConfig;

            public event ProgressChangedEventHandler ProgressChanged;
            public event MessageEventHandler MessagePublished;

            public ConfigFileProvider(DirectoryInfo targetDirectory, IHardwareConfiguration hardwareConfig)
            {
                _targetDirectory = targetDirectory;
                _hardwareConfig = hardwareConfig;
            }

            public IEnumerable<DownloadFileInfo> GetConfigFileInfos()
            {
                // Only Error and Warning trace levels become messages; Info and Verbose output is
                // dropped.
                Action<System.Diagnostics.TraceLevel, string> traceHandler = (level, text) =>
                {
                    if (level == System.Diagnostics.TraceLevel.Error)
                    {
                        MessagePublished(new Message(MessageType.Error, text));
                    }
                    else if (level == System.Diagnostics.TraceLevel.Warning)
                    {
                        MessagePublished(new Message(MessageType.Warning, text));
                    }
                };
                return ConfigBuilder.Write(_targetDirectory, _hardwareConfig, _hardwareConfig.Controller, ConfigBuilder.MC_CONFIGS, traceHandler);
            }
        }

        /// <summary>
        /// Download provider that returns GetParameterFiles' list and can warn about local files
        /// whose header failed validation.
        /// </summary>
        public class ParameterFileProvider : IDownloadFileProvider
        {
            private readonly DirectoryInfo _localRootDir;
            private readonly IHardwareConfiguration _hardwareConfig;

            public event ProgressChangedEventHandler ProgressChanged;
            public event MessageEventHandler MessagePublished;

			public ParameterFileProvider(DirectoryInfo localRootDir, IHardwareConfiguration hardwareConfig)
            {
                _localRootDir = localRootDir;
                _hardwareConfig = hardwareConfig;
			}

			public IEnumerable<DownloadFileInfo> GetConfigFileInfos()
			{
			    // ToList runs the file scan once, so the warning pass and the caller see the same
			    // objects.
			    var list = GetParameterFiles(_localRootDir, _hardwareConfig).ToList();

                // Warnings are produced only when format checking is switched on and someone has
                // subscribed; otherwise the list is returned as is.
                if (SpecialOptions.CompareAndDownload.CheckParameterFileFormat &&
                    MessagePublished != null)
                {
                    foreach (var pf in list)
                    {
                        if (pf.MetaInfo != null)
                        {
                            if (!pf.MetaInfo.IsValidFormat)
                            {
                                string msg = string.Format("Parameter file '{0}': invalid format.", pf.LocalFile.Name);
                                MessagePublished(new Message(MessageType.Warning, msg));
                            }
                        }   
                    }
                }
			    return list;
			}
		}

        /// <summary>
        /// Receives a problem report from AxisParameterFile.Load when the file's axis type or mode
        /// differs from the configured axis.
        /// </summary>
        public delegate int MessageHandler(string message);

        /// <summary>
        /// One Item node of the XML layout, linking an item ID to its place in a section. Optional
        /// attributes redirect reading (valueSource), writing on load (valueTarget) and bit
        /// comparison (bits).
        /// </summary>
        internal class SectionEntry
        {
            public SectionEntry(XmlNode entryNode)
            {
                ID = XmlUtilities.GetValue<string>(entryNode, "@id");
                ValueSourceID = XmlUtilities.GetValue<string>(entryNode, "@valueSource", "");
                ValueTargetID = XmlUtilities.GetValue<string>(entryNode, "@valueTarget", "");
                Name = XmlUtilities.GetValue<string>(entryNode, "@name", "");
                // The element's text becomes Value; a non-empty text turns the entry into a fixed
                // value that is written as is and ignored on load.
                Value = XmlUtilities.GetValue<string>(entryNode, ".");

                BitMask = 0;
                // "bits" lists bit indexes; "0,3" gives BitMask 1 | 8 = 9. Without the attribute
                // the mask stays 0, and CheckLoad then compares the whole value.
                string[] bits = XmlUtilities.GetValue<string>(entryNode, "@bits", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string bit in bits)
                {
                    // A non-numeric index throws here and aborts the static constructor. An index
                    // of 31 sets the sign bit and makes the mask negative.
                    int index = int.Parse(bit);
                    BitMask |= (1 << index);
                }
            }

            public string ID
            {
                get;
                private set;

            }
            public string Name
            {
                get;
                private set;
            }
            public string Value
            {
                get;
                private set;

            }
            public string ValueSourceID
            {
                get;
                private set;
            }
            public string ValueTargetID
            {
                get;
                private set;
            }
            /// <summary>
            /// Fixed entries are written from Value instead of the model, and MCAxisParameterFile
            /// skips them when reading a file.
            /// </summary>
            public bool FixValue
            {
                get { return !string.IsNullOrEmpty(Value); }
            }

            public int BitMask
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// One Section node: a heading written into files and generated code, plus its entries in
        /// XML order.
        /// </summary>
        internal class Section
        {
            public Section(XmlNode sectionNode)
            {
                Name = XmlUtilities.GetValue<string>(sectionNode, "@name");
                // indexedItems is optional and defaults to false; name and labelNo use overloads
                // without a default.
                IndexedItems = XmlUtilities.GetValue<bool>(sectionNode, "@indexedItems", false);
                LabelNo = XmlUtilities.GetValue<int>(sectionNode, "@labelNo");

                List<SectionEntry> list = new List<SectionEntry>();
                XmlNodeList itemNodes = sectionNode.SelectNodes("./Item");
                foreach (XmlNode itemNode in itemNodes)
                {
                    SectionEntry item = new SectionEntry(itemNode);
                    list.Add(item);
                }
                Entries = list.AsReadOnly();
            }

            public string Name { get; private set; }
            public int LabelNo { get; private set; }
            public bool IndexedItems { get; private set; }
            public IList<SectionEntry> Entries { get; private set; }
        }

        /// <summary>
        /// Handles the register-based format. The header starts with "SD1001", followed by comment
        /// lines including "; Offset &lt;register&gt;", and each value is an "RS &lt;register&gt;
        /// &lt;int&gt;" or "QS &lt;register&gt; &lt;double&gt;" line. Register numbers are the
        /// axis' base register plus a three-digit item number.
        /// </summary>
        private class AxisParameterFile
        {
            /// <summary>
            /// configMap key for this format; all lookups in this class use it, not the axis' setup
            /// group.
            /// </summary>
            private const string ModuleType = "JM2xx";

            /// <summary>
            /// Only the first line is read and it must equal "SD1001" exactly. Unlike GetMetaData,
            /// there is no trimming and no case folding.
            /// </summary>
            public static bool IsParameterFile(FileInfo file, IAxisSetupDataModel dataModel)
            {
                string strFirst = null;
                if (file != null && file.Exists)
                {
                    using (StreamReader stream = new StreamReader(file.FullName))
                    {
                        strFirst = stream.ReadLine();
                    }
                }
                return strFirst != null && strFirst.Equals("SD1001");
            }

            /// <summary>
            /// Finds the "; Offset " header line and compares it with the axis' register number on
            /// this controller. A mismatch means CreateFile has to renumber the file before it can
            /// be loaded.
            /// </summary>
            public static bool RequiresPatch(FileInfo file, IAxisSetupDataModel dataModel)
            {
                if (!IsParameterFile(file, dataModel))
                {
                    return false;
                }
                using (StreamReader stream = new StreamReader(file.FullName))
                {
                    string line;

                    int offset = -1;


                    while ((line = stream.ReadLine()) != null)
                    {
                        if (line.StartsWith("; Offset "))
                        {
                            // Substring(8) keeps the space after "Offset", so "; Offset 102000"
                            // parses as " 102000", which int.Parse accepts. A non-numeric offset
                            // throws.
                            offset = int.Parse(line.Substring(8));
                            break;
                        }
                    }

                    // compare axis offset
                    IController controller = dataModel.Controller;
                    uint registerNo = controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis);

                    // The uint and int are compared as long. Without an offset line, -1 never
                    // equals a register number, so such a file always reports that it needs a
                    // patch.
                    return (registerNo != offset);
                }
            }

            /// <summary>
            /// Copies srcFile into a new temporary file renumbered for this axis and returns it;
            /// the caller owns and must delete the temp file. It rewrites the offset and version
            /// header lines and moves every RS/QS register onto the axis' register base.
            /// </summary>
            public static FileInfo CreateFile(FileInfo srcFile, IAxisSetupDataModel dataModel)
            {
                string[] lines;
                using (StreamReader stream = new StreamReader(srcFile.FullName))
                {
                    // Splitting on both '\n' and '\r' with RemoveEmptyEntries drops blank lines,
                    // so the copy has no empty lines.
                    lines = stream.ReadToEnd().Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                }
                if (lines == null || lines.Length < 1)
                {
                    throw new ArgumentException("Invalid file format: 'SD1001' expected");
                }
                // Only the first line is checked, after trimming. A file that fails throws
                // ArgumentException before any temp file is created.
                if (!lines[0].Trim().Equals("SD1001"))
                {
                    throw new ArgumentException("Invalid file format: 'SD1001' expected");
                }
                IController controller = dataModel.Controller;
                uint registerNo = controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis);

                FileInfo fileInfo = new FileInfo(Path.GetTempFileName());
                using (StreamWriter writer = new StreamWriter(fileInfo.FullName))
                {
                    foreach (string line in lines)
                    {
                        // Lines not matched below are copied trimmed; the StartsWith tests run on
                        // the untrimmed line, so indented header lines are copied unchanged.
                        string strLine = line.Trim();
                        if (line.StartsWith("; Offset "))
                        {
                            strLine = string.Format("; Offset {0}", registerNo);
                        }
                        else if (line.StartsWith("; Version "))
                        {
                            strLine = string.Format("; Version 1.1     {0}", DateTime.Now.ToString("F"));
                        }
                        else if (line.StartsWith("RS") || line.StartsWith("QS"))
                        {
                            string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            // % binds before +, so only the last three digits are kept and added
                            // to the base. With base 102000, "RS 100250 7" becomes register
                            // 102250.
                            uint reg = registerNo + uint.Parse(parts[1]) % 1000;

                            // Only the first three tokens are kept, so any trailing text on an
                            // RS/QS line is dropped.
                            strLine = string.Format("{0} {1} {2}", parts[0], reg, parts[2]);
                        }
                        writer.WriteLine(strLine);
                    }
                }

                return fileInfo;
            }

            /// <summary>
            /// Parses the RS/QS lines into (item ID, typed value) pairs, keeping file order. Lines
            /// whose item number is not configured, or whose target is "---", are skipped. A value
            /// of an unknown item type is traced and added to problemReport. Any other parse error
            /// is traced and rethrown, so a single bad line aborts the read.
            /// </summary>
            private static List<KeyValuePair<string, object>> ReadFromFile(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder problemReport)
            {
                List<KeyValuePair<string, object>> result = new List<KeyValuePair<string, object>>();
                using(StreamReader reader = new StreamReader(file.FullName))
                {
                    string line;
                    while((line = reader.ReadLine()) != null)
                    {
                        if (line.StartsWith("RS") || line.StartsWith("QS"))
                        {
                            try
                            {
                                string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                // The register base is removed again: "QS 102250 1.5" gives 250
                                // and item ID DR250, so the file can be read for any axis offset.
                                int number = int.Parse(parts[1]) % 1000;
                                string jetID = string.Format("DR{0}", number);

                                // Registers not in the JM2xx layout are silently ignored, which
                                // also drops extended-parameter lines the layout does not list.
                                SectionEntry entry = FindEntryByJetID(ModuleType, jetID);
                                if (entry == null)
                                {
                                    continue;
                                }

                                // valueTarget lets a file register load into another item; the
                                // value "---" (NO_TARGET) marks it as read-only in the file.
                                jetID = string.IsNullOrEmpty(entry.ValueTargetID) ? jetID : entry.ValueTargetID;
                                if (jetID.Equals(NO_TARGET))
                                {
                                    continue;
                                }

                                string strValue = parts[2];
                                IJetDataItemInfo info = dataModel.GetDataItemInfo(jetID);
                                switch (info.Type)
                                {
                                    case "int":
                                        {
                                            // Convert.ToInt32 doesn't work for values like 32e3 (Ethercat FSA Limitmon)
                                            double val = NumberUtilities.ParseDouble(strValue);
                                            // The cast truncates toward zero, so "2.7" loads as 2
                                            // and "-2.7" as -2.
                                            int iValue = (int)val;
                                            result.Add(new KeyValuePair<string, object>(jetID, iValue));
                                        }
                                        break;
                                    case "float": // for float values use "double" instead
                                    case "double":
                                        double dValue = NumberUtilities.ParseDouble(strValue);
                                        result.Add(new KeyValuePair<string, object>(jetID, dValue));
                                        break;
                                    case "bool":
                                        // bool.Parse accepts "True" or "False" in any case and
                                        // throws on anything else, which aborts the read.
                                        bool bValue = bool.Parse(strValue);
                                        result.Add(new KeyValuePair<string, object>(jetID, bValue));
                                        break;
                                    case "string":
                                        result.Add(new KeyValuePair<string, object>(jetID, strValue));
                                        break;
                                    // Types other than int, float, double, bool and string are not
                                    // loaded. The message names the register token and the raw
                                    // value.
                                    default:
                                        string msg = string.Format("Entry ignored: {0} = {1}  (line: {2} in file {3})", parts[1], parts[2], line, file.FullName);
                                        System.Diagnostics.Trace.TraceWarning(msg);
                                        if (problemReport != null)
                                        {
                                            problemReport.AppendLine(msg);
                                        }
                                        break;
                                }
                            }
                            catch (Exception e)
                            {
                                System.Diagnostics.Trace.TraceWarning("Error while reading line '{0}' in file '{1}': {2}", line, file.FullName, e.Message);
                                // The exception propagates to Load or IsCompatible, so nothing
                                // from the file has been written to the model yet.
                                throw;
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Reports an offset mismatch and any axis type or mode mismatch in issueReport.
            /// ReadFromFile runs without a problem report, so its parse errors throw instead of
            /// being listed.
            /// </summary>
            public static bool IsCompatible(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder issueReport)
            {
                if (RequiresPatch(file, dataModel))
                {
                    string msg = MotionResources.Strings.GetString(70109);
                    issueReport.AppendLine(msg);
                }

                // check for validity of file content
                var list = ReadFromFile(file, dataModel, null);

                CheckAxisDefinition(list, dataModel, issueReport);
                // Compatibility is judged only by whether the builder is empty, including text the
                // caller added before the call.
                return issueReport.Length == 0;
            }

            /// <summary>
            /// Compares the file's axis type (DR191) and axis mode (DR192) with the configured
            /// axis. Linear maps to type 1 and any other axis to 2; normal maps to mode 0 and any
            /// other to 1. Each mismatch appends its own localized message.
            /// </summary>
            private static void CheckAxisDefinition(IEnumerable<KeyValuePair<string, object>> list, IAxisSetupDataModel dataModel, StringBuilder issueReport)
            {
                // Single throws when the file has no DR191 entry or more than one, and the int
                // cast needs an int-typed item.
                var axisType = list.Single(kvp => kvp.Key.Equals("DR191"));
                int fileAxisType = (int)axisType.Value;


                var axisMode = list.Single(kvp => kvp.Key.Equals("DR192"));
                int fileAxisMode = (int)axisMode.Value;

                int axisType2 = dataModel.Axis.IsLinear ? 1 : 2;
                int axisMode2 = dataModel.Axis.IsNormal ? 0 : 1;

                // check Axis type
                if (fileAxisType != axisType2)
                {
                    string msg = MotionResources.Strings.GetString(70100);
                    issueReport.AppendLine(msg);
                }

                // check Axis mode
                if (fileAxisMode != axisMode2)
                {
                    string msg = MotionResources.Strings.GetString(70101);
                    issueReport.AppendLine(msg);
                }
            }

            /// <summary>
            /// Reads the file, optionally checks the axis definition, and writes all loaded values
            /// with a single SetValues call. CheckLoad then reads them back.
            /// </summary>
            public static void Load(FileInfo file, IAxisSetupDataModel dataModel, MessageHandler messageHandler, bool online)
            {
                StringBuilder problemReport = new StringBuilder();
                var list = ReadFromFile(file, dataModel, problemReport);

                // Without a handler the axis type and mode are not checked at all, and a file for
                // a different axis kind loads silently.
                if (messageHandler != null)
                {
                    StringBuilder report = new StringBuilder();
                    CheckAxisDefinition(list, dataModel, report);

                    if (!string.IsNullOrEmpty(report.ToString()))
                    {
                        // Online, a mismatch throws before anything is written to the controller;
                        // offline, the report goes to the handler and loading continues.
                        if (online)
                        {
                            throw new ApplicationException(report.ToString());
                        }
                        messageHandler(report.ToString());
                    }
                }

                List<KeyValuePair<IJetDataItemInfo, object>> itemValues = new List<KeyValuePair<IJetDataItemInfo, object>>();
                foreach (KeyValuePair<string, object> entry in list)
                {
                    // These four items are read from the file for checking but never written back
                    // to the model.
                    if (entry.Key.Equals("DR130") ||
                        entry.Key.Equals("DR227") ||
                        entry.Key.Equals("DR191") ||
                        entry.Key.Equals("DR192"))
                        continue;

                    IJetDataItemInfo info = dataModel.GetDataItemInfo(entry.Key);
                    itemValues.Add(new KeyValuePair<IJetDataItemInfo, object>(info, entry.Value));

                    // After DR502 is queued, DR618 is also set to DR502 divided by the current
                    // DR619 value. For example, 32000 with a unit of 1000 gives 32. A zero unit
                    // yields infinity; a missing DR619 value skips the extra item.
                    if (entry.Key.Equals("DR502")) // EtherCAT FSA Limitmon conversion factor
                    {
                        IJetDataItemInfo resultInfo = dataModel.GetDataItemInfo("DR619"); // Scaling Distance Result Unit
                        var currentResultUnitValue = dataModel.GetValues(new List<IJetDataItemInfo> { resultInfo }, online);

                        if (currentResultUnitValue.Count != 0)
                        {
                            double distUnit = (double)currentResultUnitValue.Last(x => x.Key.ID.Equals("DR619")).Value;

                            double value = (double)entry.Value;
                            IJetDataItemInfo distFactorInfo = dataModel.GetDataItemInfo("DR618"); // Scale Distance Factor
                            double scaleValue = value / distUnit;
                            itemValues.Add(new KeyValuePair<IJetDataItemInfo, object>(distFactorInfo, scaleValue));
                        }
                    }
                }
                // The whole list goes in one call, so its order matters only where the model
                // applies values one by one.
                dataModel.SetValues(itemValues, online);

                // Runs after writing so that the read-back reflects what the model or controller
                // accepted.
                CheckLoad(dataModel, itemValues, online);
            }

            /// <summary>
            /// Reads back each written item and traces a warning for any value that differs.
            /// Doubles are compared with NumberUtilities.AreEqual and precision argument 3. Ints
            /// with a configured bit mask compare only the masked bits. All other values use
            /// Equals. The first exception ends the whole check and is only traced.
            /// </summary>
            private static void CheckLoad(IAxisSetupDataModel dataModel, List<KeyValuePair<IJetDataItemInfo, object>> itemList, bool online)
            {
                // do some consistency checks

                try
                {
                    List<KeyValuePair<IJetDataItemInfo, object>> check = dataModel.GetValues(itemList.Select(kvp => kvp.Key).ToList(), online);

                    foreach (var kvpGet in check)
                    {
                        // Last matches the latest value sent for this item, in case the list holds
                        // it more than once.
                        var kvpSend = itemList.Last((kvp) => kvp.Key.Equals(kvpGet.Key));

                        bool ok = kvpSend.Value.Equals(kvpGet.Value);
                        if (kvpSend.Value is double)
                        {
                            double val1 = (double)Convert.ChangeType(kvpSend.Value, typeof(double));
                            double val2 = (double)Convert.ChangeType(kvpGet.Value, typeof(double));
                            ok = NumberUtilities.AreEqual(val1, val2, 3);
                        }
                        else if (kvpSend.Value is Int32)
                        {
                            // With mask 9 (bits 0 and 3), sent 9 and read 13 both give 9, so the
                            // other bits may differ without a warning.
                            int bitMask = FindEntryByJetID(ModuleType, kvpSend.Key.ID).BitMask;
                            if (bitMask > 0)
                            {
                                int val1 = (int)Convert.ChangeType(kvpSend.Value, typeof(int));
                                int val2 = (int)Convert.ChangeType(kvpGet.Value, typeof(int));
                                ok = (val1 & bitMask) == (val2 & bitMask);
                            }
                        }

                        if (!ok)
                        {
                            System.Diagnostics.Trace.TraceWarning(string.Format("Loading parameter failed for {0}: expected {1} but was {2}", kvpGet.Key.ID, kvpSend.Value, kvpGet.Value));
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.TraceWarning(e.StackTrace);
                }
            }

            /// <summary>
            /// Writes the register file for the axis. The header comes first, then any extended
            /// parameters from a sibling "_ExtPara.txt" file, then one heading per section followed
            /// by RS lines for ints and QS lines for doubles. An entry that cannot be written is
            /// traced and skipped; the rest of the file is still written.
            /// </summary>
            public static void Save(FileInfo file, IAxisSetupDataModel dataModel, bool online)
            {
                IController controller = dataModel.Controller;
                IAxis axis = dataModel.Axis;

                // Data items are resolved from this group, while the values come from the
                // GetSaveItems snapshot taken below.
                IJetDataItemGroup itemGroup = dataModel.CreateGroup("MotionParameterFile");

                var itemValues = GetSaveItems(dataModel, online);

                IList<Section> sections = configMap[ModuleType];

                using (StreamWriter writer = new StreamWriter(file.FullName,false, Common.Hardware.ConfigBuilder.JavaScriptCompatibleEncoding))
                {
					writer.WriteLine("SD1001");
                    writer.WriteLine(string.Format("; {0} DATA FILE - Solnolia AG", controller.ControllerType.Name));
                    writer.WriteLine(string.Format("; {0}", file.FullName));
                    writer.WriteLine(string.Format("; Version 1.1     {0}", DateTime.Now.ToString("F")));
                    writer.WriteLine(string.Format("; Offset {0}", controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis)));
                    writer.WriteLine(";");

                    // look for a source file name with extension "_ExtPara.txt" containing extended parameters
                    string extPara = file.FullName.Replace(".da", "_ExtPara.txt");
                    // "Axis1.da" maps to "Axis1_ExtPara.txt". When the name contains no ".da" the
                    // replacement changes nothing, and the comparison prevents reading the output
                    // file itself.
                    if (extPara != file.FullName && File.Exists(extPara))
                    {
                        using (StreamReader extendedReader = new StreamReader(extPara))
                        {
                            uint registerNo = controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis);

                            writer.WriteLine("; Extended Parameters");
                            string line;
                            while ((line = extendedReader.ReadLine()) != null)
                            {
                                // The register base divided by 1000 is put in front of the item
                                // number: with base 102000, "RS 250 5" becomes "RS 102250 5".
                                // Lines without "RS " or "QS " are not copied.
                                string strLine = line.Replace("RS ", "RS " + (registerNo / 1000));
                                if (!strLine.Equals(line))
                                {
                                    writer.WriteLine(strLine);
                                }
                                strLine = line.Replace("QS ", "QS " + (registerNo / 1000));
                                if (!strLine.Equals(line))
                                {
                                    writer.WriteLine(strLine);
                                }
                            }
                        }
                    }

                    // Drive type and firmware version decide below which registers exist on this
                    // axis.
                    var driveType = axis.Info.DriveType;
                    Version axisOsVersion = GetAxisOsVersion(axis);

                    // do not query version control registers in file -> surpress with error "Value for item ... not found"
                    List<string> IDs_OK = new List<string>() { "DR116", "DR196", "DR619" };

                    // Sections are written in XML order, and each heading is written even when
                    // none of its entries qualify.
                    foreach (Section section in sections)
                    {
                        writer.WriteLine(section.Name);
                        foreach (SectionEntry sectionEntry in section.Entries)
                        {
                            try
                            {
                                IJetDataItemBase item = itemGroup.GetDataItem(sectionEntry.ID);
                                // Registers that the drive type and firmware do not offer are
                                // skipped, except the three listed IDs, which are always written.
                                if (!JM2xxRegisterInfo.IsAvailable(item.ItemInfo.ID, driveType, axisOsVersion) && !IDs_OK.Contains(item.ItemInfo.ID))
                                {
                                    continue;
                                }

                                if (item.ItemInfo.ID.Equals("DR117")) // Encoder Resolution
                                {
                                    // DR117 is written only when DR577 names an encoder type whose
                                    // resolution is editable. An unknown type (default -1 when the
                                    // value is missing) also skips it.
                                    int encoderTypeID = MotionParameterFile.GetValue(itemValues, "DR577", -1); // DR577 Encoder type
                                    var encoderType = EncoderType.Get(encoderTypeID);
                                    if (encoderType == null || !encoderType.IsResolutionEditable)
                                    {
                                        continue;
                                    }
                                }

                                // When the firmware has DR618, DR502 is left out; Load then
                                // recomputes DR618 from DR502 only for files that contain it.
                                if (item.ItemInfo.ID.Equals("DR502") && JM2xxRegisterInfo.IsAvailable("DR618", driveType, axisOsVersion))
                                {
                                    continue; // only write for old firmware
                                }

                                if (item.ItemInfo.ID.Equals("DR228") || item.ItemInfo.ID.Equals("DR229"))
                                {
                                    // write only for RSynchronous-OperationMode 16 bit (DR508 = 16)
                                    int mode = GetValue(itemValues, "DR508", 16);
                                    // The default of 16 means these registers are still written
                                    // when DR508 cannot be read.
                                    if (mode != 16)
                                    {
                                        continue;
                                    }
                                }


                                // The absolute register for this axis is written, which
                                // ReadFromFile reduces back to the item number with % 1000.
                                uint registerNo = JM2xxRegisterInfo.GetRegisterNo(dataModel.Controller.ControllerType, dataModel.Axis, item.ItemInfo, false);
                                // A valueSource entry writes the source item's value under the
                                // entry's own register number.
                                IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(sectionEntry.ValueSourceID) ? item : itemGroup.GetDataItem(sectionEntry.ValueSourceID);

                                if (item is IJetNumericDataItem<Int32>)
                                {
                                    var intEntry = (IJetNumericDataItem<Int32>)valueSourceItem;
                                    object val = itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                                    // A fixed value replaces the model value, but the model value
                                    // is still looked up first, so a missing value throws and
                                    // skips the entry.
                                    string strValue = sectionEntry.FixValue ? sectionEntry.Value : val.ToString();
                                    writer.WriteLine(string.Format("RS {0} {1}", registerNo, strValue));
                                }
                                else if (item is IJetNumericDataItem<double>)
                                {
                                    string strValue = string.Empty;
                                    if (sectionEntry.FixValue)
                                    {
                                        strValue = sectionEntry.Value;
                                    }
                                    else
                                    {
                                        var doubleEntry = (IJetNumericDataItem<double>)valueSourceItem;
                                        double val = (double)itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                                        // At least five decimals are kept, as
                                        // GetDoubleFormatString shows.
                                        string floatFormatString = GetDoubleFormatString(doubleEntry.ItemInfo.ValueInfo, itemGroup);
                                        strValue = NumberUtilities.DoubleToString(val, floatFormatString);
                                    }
                                    // QS marks doubles and RS marks ints; ReadFromFile uses the
                                    // configured item type, not this prefix.
                                    writer.WriteLine("QS {0} {1}", registerNo, strValue);
                                }
                            }
                            catch (Exception e)
                            {
                                System.Diagnostics.Trace.TraceWarning("Saving parameter failed for {0}\n{1}", sectionEntry.ID, e.StackTrace);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Builds a structured-text function that assigns each writable, available configured
            /// value through the axis API names. With genericFunction the function takes an "ax"
            /// pointer and axis-specific names are rewritten; otherwise it is named
            /// Initialize&lt;axis name&gt;. The skip rules match Save, plus read-only items are
            /// left out.
            /// </summary>
            public static string ToStxFunction(bool genericFunction, IAxisSetupDataModel dataModel, bool online)
            {
                ApiReference apiRef = dataModel.GetApiReference();
                if (apiRef == null)
                {
                    return string.Empty;
                }
                IAxis axis = dataModel.Axis;

                IJetDataItemGroup itemGroup = dataModel.CreateGroup("MotionParameterFile");

                var itemValues = GetSaveItems(dataModel, online);

                IList<Section> sections = configMap[ModuleType];

                // "ax" becomes the parameter name of the generic function and replaces the axis
                // name at the start of each API name.
                string varAxisName = genericFunction ? "ax" : axis.Name;
                StringBuilder stxBuilder = new StringBuilder();
                if (genericFunction)
                {
                    stxBuilder.AppendLine(string.Format("function InitializeAxis({0} : pointer to Axis)", varAxisName));
                }
                else
                {
                    stxBuilder.AppendLine(string.Format("function Initialize{0}()", varAxisName));
                }
                var driveType = axis.Info.DriveType;
                Version axisOsVersion = GetAxisOsVersion(axis);

                // do not query version control registers in file -> surpress with error "Value for item ... not found"
                List<string> IDs_OK = new List<string>() { "DR116", "DR196", "DR619" };

                foreach (Section section in sections)
                {
                    StringBuilder sbSection = new StringBuilder();
                    foreach (SectionEntry sectionEntry in section.Entries)
                    {
                        try
                        {
                            IJetDataItemBase item = itemGroup.GetDataItem(sectionEntry.ID);
                            // Read-only items cannot be assigned in code, so they are skipped here
                            // even though Save writes them.
                            if (item.ItemInfo.IsReadOnly)
                                continue;

                            if (!JM2xxRegisterInfo.IsAvailable(item.ItemInfo.ID, driveType, axisOsVersion) && !IDs_OK.Contains(item.ItemInfo.ID))
                            {
                                continue;
                            }

                            if (item.ItemInfo.ID.Equals("DR117")) // Encoder Resolution
                            {
                                int encoderTypeID = MotionParameterFile.GetValue(itemValues, "DR577", -1); // DR577 Encoder type
                                var encoderType = EncoderType.Get(encoderTypeID);
                                if (encoderType == null || !encoderType.IsResolutionEditable)
                                {
                                    continue;
                                }
                            }

                            if (item.ItemInfo.ID.Equals("DR502") && JM2xxRegisterInfo.IsAvailable("DR618", driveType, axisOsVersion))
                            {
                                continue; // only write for old firmware
                            }

                            if (item.ItemInfo.ID.Equals("DR228") || item.ItemInfo.ID.Equals("DR229"))
                            {
                                // write only for RSynchronous-OperationMode 16 bit (DR508 = 16)
                                int mode = GetValue(itemValues, "DR508", 16);
                                if (mode != 16)
                                {
                                    continue;
                                }
                            }


                            IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(sectionEntry.ValueSourceID) ? item : itemGroup.GetDataItem(sectionEntry.ValueSourceID);

                            if (item is IJetNumericDataItem<Int32>)
                            {
                                object val = itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                                string strValue = sectionEntry.FixValue ? sectionEntry.Value : val.ToString();
                                // An empty API name means the item has no code equivalent and
                                // nothing is emitted for it.
                                string stxName = apiRef[valueSourceItem.ItemInfo.ID].GetStx(axis);
                                if (!string.IsNullOrEmpty(stxName))
                                {
                                    if (genericFunction && stxName.StartsWith(axis.Name))
                                    {
                                        // Only the first occurrence, which StartsWith places at
                                        // the start, is replaced: with axis "Axis1", "Axis1.Mode"
                                        // becomes "ax.Mode".
                                        Regex rx = new Regex(Regex.Escape(axis.Name));
                                        stxName = rx.Replace(stxName, varAxisName, 1);
                                    }
                                    var enumItem = valueSourceItem.ItemInfo.ValueInfo.EnumItem;
                                    if (enumItem != null)
                                    {
                                        // Enum values are emitted symbolically as
                                        // "<enum>.<option>"; a non-numeric fixed value makes
                                        // int.Parse throw, and the entry is skipped by the catch.
                                        var option = enumItem.GetOption(int.Parse(strValue));
                                        strValue = string.Format("{0}.{1}", enumItem.ID, option.ID);
                                    }
                                    sbSection.AppendLine(string.Format("    {0} := {1};", stxName, strValue));
                                }
                            }
                            else if (item is IJetNumericDataItem<double>)
                            {
                                string strValue = string.Empty;
                                if (sectionEntry.FixValue)
                                {
                                    strValue = sectionEntry.Value;
                                }
                                else
                                {
                                    var doubleEntry = (IJetNumericDataItem<double>)valueSourceItem;
                                    double val = (double)itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                                    val = MotionUtilities.GetFormattedValue(doubleEntry.ItemInfo.ValueInfo, val, itemGroup);
                                    strValue = NumberUtilities.DoubleToString(val);
                                }
                                string stxName = apiRef[valueSourceItem.ItemInfo.ID].GetStx(axis);
                                if (!string.IsNullOrEmpty(stxName))
                                {
                                    if (genericFunction && stxName.StartsWith(axis.Name))
                                    {
                                        Regex rx = new Regex(Regex.Escape(axis.Name));
                                        stxName = rx.Replace(stxName, varAxisName, 1);
                                    }
                                    sbSection.AppendLine(string.Format("    {0} := {1};", stxName, strValue));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.TraceWarning("Saving parameter failed for {0}\n{1}", sectionEntry.ID, e.StackTrace);
                        }
                    }
                    // Sections with no assignments are left out completely, heading included.
                    if (sbSection.Length > 0)
                    {
                        stxBuilder.AppendLine(string.Format("    // {0}", section.Name));
                        stxBuilder.AppendLine(sbSection.ToString());
                    }
                }

                // "end_function" is followed by blank lines so that several generated functions
                // can be concatenated.
                stxBuilder.AppendLine("end_function\n\n");
                return stxBuilder.ToString();
            }
        }

        /// <summary>
        /// Handles the MC text format. Lines are "$AXIS [n] mod-idx name value" for MC items,
        /// "%DRIVE [n] reg name value" for DR registers, "&amp;DRIVE [n] or [n-k] mod-idx name
        /// value" for DM items and "#INFO [n] XXX name value" for items without a target form.
        /// Entries come from configMap under the axis' setup group.
        /// </summary>
        private class MCAxisParameterFile
        {
            /// <summary>
            /// Needs at least one "$AXIS " line. Virtual, shadow and external axes accept that
            /// alone; JX2-compatible axes also need a "%DRIVE " line and EtherCAT-compatible axes
            /// an "&amp;DRIVE " line. Any other axis kind, or a read error, yields false.
            /// </summary>
            public static bool IsParameterFile(FileInfo file, IAxisSetupDataModel dataModel)
            {
                bool result = false;
                if (file != null && file.Exists)
                {
                    try
                    {
                        List<string> lines = File.ReadAllLines(file.FullName).Select(l => l.Trim()).ToList();
                        lines = lines.Where(l => !string.IsNullOrEmpty(l)).ToList();

                        List<string> lAxis = lines.Where(l => l.StartsWith("$AXIS ")).ToList();
                        List<string> lDRIVE = lines.Where(l => l.StartsWith("%DRIVE ")).ToList();
                        List<string> lDRIVE_EC = lines.Where(l => l.StartsWith("&DRIVE ")).ToList();

                        if (lAxis.Any())
                        {
                            var axisType = dataModel.Axis.Info;
                            // The first matching kind decides, so an axis that is both virtual and
                            // JX2-compatible needs no "%DRIVE " line.
                            if (axisType.IsVirtualAxis || axisType.IsShadowAxis || axisType.IsExternalAxis)
                            {
                                result = true;
                            }
                            else if (axisType.CompatibilityJX2 || axisType.IsExternalAxisJX2)
                            {
                                result = lDRIVE.Any();
                            }
                            else if(axisType.CompatibilityEtherCAT)
                            {
                                result = lDRIVE_EC.Any();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // keep signaling false
                    }
                }
                return result;
            }

            /// <summary>
            /// Only the axis number is checked here; unlike the register format, the values are not
            /// parsed.
            /// </summary>
            public static bool IsCompatible(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder issueReport)
            {
                if (RequiresPatch(file, dataModel))
                {
                    string msg = MotionResources.Strings.GetString(70109);
                    issueReport.AppendLine(msg);
                }
                return issueReport.Length == 0;
            }

            /// <summary>
            /// Compares the axis number of the first "$AXIS", "%DRIVE" or "&amp;DRIVE" line with
            /// the axis' object number. Only that first line counts, and a file without such lines
            /// needs no patch.
            /// </summary>
            public static bool RequiresPatch(FileInfo file, IAxisSetupDataModel dataModel)
            {
                if (!IsParameterFile(file, dataModel))
                {
                    return false;
                }
                using (StreamReader stream = new StreamReader(file.FullName))
                {
                    string line;
                    while ((line = stream.ReadLine()) != null)
                    {
                        if (line.StartsWith("$AXIS ") || line.StartsWith("%DRIVE ") || line.StartsWith("&DRIVE "))
                        {
                            // Splitting into at most three parts keeps the index in items[1], e.g.
                            // "[3-2]", and leaves the rest of the line whole.
                            string[] items = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                            string strAxis = items[1].Trim('[', ']');
                            
							// regard [1-1], [1-2] ... for non-simulation or face2face axes
							string[] s = strAxis.Split(new char[] { '-' }, 3, StringSplitOptions.RemoveEmptyEntries);
							// "[1-2]" reduces to "1", so only the axis part before the dash is
							// compared.
							if (s.Length > 1)
							{
								strAxis = s[0];
							}
							
							// int.Parse throws on a non-numeric index; the exception reaches the
							// caller.
							return (int.Parse(strAxis) != dataModel.Axis.ObjectNumber);
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Writes a temporary copy of srcFile with the "Version" line restamped and every axis,
            /// drive and DM line renumbered to this axis, keeping any "-k" suffix. The caller owns
            /// the returned temp file. Files that IsParameterFile rejects throw ArgumentException.
            /// </summary>
            public static FileInfo CreateFile(FileInfo srcFile, IAxisSetupDataModel dataModel)
            {
                if (!IsParameterFile(srcFile, dataModel))
                {
                    throw new ArgumentException("Invalid parameter file");
                }
                string[] lines;
                using (StreamReader stream = new StreamReader(srcFile.FullName))
                {
                    // Splitting on '\n' only leaves '\r' at line ends, which the Trim calls below
                    // remove.
                    lines = stream.ReadToEnd().Split('\n');
                }

                string axisNo = Convert.ToString(dataModel.Axis.ObjectNumber);

                FileInfo fileInfo = new FileInfo(Path.GetTempFileName());
                using (StreamWriter writer = new StreamWriter(fileInfo.FullName))
                {
                    foreach (string line in lines)
                    {
                        string strLine = line.Trim();
                        if (line.StartsWith("Version "))
                        {
                            strLine = string.Format("Version 1.1     {0}", DateTime.Now.ToString("F"));
                        }
                        else if (line.StartsWith("$AXIS ") || line.StartsWith("%DRIVE ") || line.StartsWith("&DRIVE "))
                        {
                            string[] items = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);

							// "[3-2]" splits into "3" and "2", so index becomes "-2"; "[3]" gives
							// no index.
							string[] s = items[1].Split(new char[] { '[', '-', ']' }, 3, StringSplitOptions.RemoveEmptyEntries);
							string index = (s.Length > 1) ? string.Format("-{0}", s[1]) : string.Empty;
							// The padding keeps the columns aligned: "-2" takes two of six
							// characters, leaving four spaces; without an index six spaces are
							// used.
							int fillLength = 6 - index.Length;

							// With axis 7, "$AXIS [3-2] 14-2 Name 5" becomes "$AXIS [7-2]    14-2
							// Name 5" (items[2] holds the rest of the line).
							strLine = string.Format("{0} [{1}{2}]{3}{4}", items[0], axisNo, index, new string(' ', fillLength), items[2]);
                        }
                        writer.WriteLine(strLine.Trim());
                    }
                }

                return fileInfo;
            }

            #region private methods

            /// <summary>
            /// Turns each recognized line into an (item ID, typed value) pair. The line's prefix
            /// selects how the ID is built; entries that are not configured for the setup group,
            /// fixed or targeted to "---" are skipped. The value is the fifth token or "" when
            /// absent. Unknown item types are traced and reported; any parse exception is traced
            /// and rethrown.
            /// </summary>
            private static IEnumerable<KeyValuePair<string, object>> ReadFromFile(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder problemReport)
            {
                string sectionName = dataModel.Axis.Info.SetupGroup;

                List<KeyValuePair<string, object>> result = new List<KeyValuePair<string, object>>();
                using (StreamReader reader = new StreamReader(file.FullName))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (string.IsNullOrWhiteSpace(line))
                        {
                            continue;
                        }
                        try
                        {
                            string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            string jetID = null;
                            switch (parts[0])
                            {
                                case "$AXIS": // MC axis
                                    {
                                        // "$AXIS [3] 14-2 Name 5" gives mod 14 and index 2, so the
                                        // ID is "MC011402", the same form WriteMCAxisIniFileItem
                                        // writes back as "14-2".
                                        string[] items = parts[2].Split(new char[] { '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                                        int mod = int.Parse(items[0]);
                                        int index = int.Parse(items[1]);
                                        jetID = string.Format("MC01{0:00}{1:00}", mod, index);
                                    }
                                    break;

                                case "%DRIVE": // valid for JX2
                                    {
                                        // "%DRIVE [3] 123 Name 5" maps to "DR123".
                                        int index = int.Parse(parts[2]);
                                        jetID = string.Format("DR{0}", index);
                                    }
                                    break;

                                case "&DRIVE":
                                    {
                                        // "&DRIVE [3-2] 4-11 Name 5" gives sub-index "X02" and ID
                                        // "DM040411X02"; "[3]" leaves the suffix empty and gives
                                        // "DM040411".
                                        string idx2 = parts[1].TrimStart('[').TrimEnd(']');

                                        string idx3 = string.Empty;
                                        string[] s = idx2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                        if (s.Length > 1)
                                        {
                                            idx3 = string.Format("X{0:00}", int.Parse(s[1]));
                                        }

                                        string strIdx = idx3;
                                        string[] items = parts[2].Split(new char[] { '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                                        int mod = int.Parse(items[0]);
                                        int index = int.Parse(items[1]);
                                        jetID = string.Format("DM04{0:00}{1:00}{2:00}", mod, index, strIdx);
                                    }
                                    break;

                                case "#INFO":
                                    {
                                        // #INFO lines carry no ID, so the written name (fourth
                                        // token) is looked up among the configured entry names; an
                                        // unmatched name skips the line.
                                        SectionEntry entry = FindEntryByName(sectionName, parts[3]);
                                        jetID = entry?.ID;
                                    }
                                    break;

                                default:
                                    break;
                            }
                            // Lines with other prefixes, such as headings and separators, fall
                            // through here.
                            if (jetID == null)
                            {
                                continue;
                            }

                            // The lookup uses the ID built from the line, before any valueTarget
                            // redirect.
                            SectionEntry sectionEntry = FindEntryByJetID(sectionName, jetID);
                            if (sectionEntry == null)
                            {
                                continue;
                            }
                            // ignore fix values
                            if (sectionEntry.FixValue)
                            {
                                continue;
                            }

                            // valueTarget redirects the value to another item; "---" marks an
                            // entry that is never loaded.
                            jetID = string.IsNullOrEmpty(sectionEntry.ValueTargetID) ? jetID : sectionEntry.ValueTargetID;
                            if (jetID.Equals(NO_TARGET))
                            {
                                continue;
                            }

                            // Names containing spaces shift the tokens, so the value is always
                            // taken from the fifth token.
                            string strValue = parts.Length > 4 ? parts[4] : string.Empty;

                            IJetDataItemInfo info = dataModel.GetDataItemInfo(jetID);
                            // Int items go through double parsing and truncation toward zero, as
                            // in the register format.
                            if (JetDataItemUtilities.IsIntType(info))
                            {
                                // Convert.ToInt32 doesn't work for values like 32e3 (Ethercat FSA Limitmon)
                                double val = NumberUtilities.ParseDouble(strValue);
                                int iValue = (int)val;
                                result.Add(new KeyValuePair<string, object>(jetID, iValue));
                            }
                            else if (JetDataItemUtilities.IsDoubleType(info))
                            {
                                double dValue = NumberUtilities.ParseDouble(strValue);
                                result.Add(new KeyValuePair<string, object>(jetID, dValue));
                            }
                            else if (info.Type.Equals("bool"))
                            {
                                bool bValue = bool.Parse(strValue);
                                result.Add(new KeyValuePair<string, object>(jetID, bValue));
                            }
                            else if (info.Type.Equals("string"))
                            {
                                result.Add(new KeyValuePair<string, object>(jetID, strValue));
                            }
                            else
                            {
                                // The message needs parts[4], so a line without a value throws
                                // here and aborts the read.
                                string msg = string.Format("Entry ignored: {0} = {1}  (line: {2} in file {3})", parts[2], parts[4], line, file.FullName);
                                System.Diagnostics.Trace.TraceWarning(msg);
                                if (problemReport != null)
                                {
                                    problemReport.AppendLine(msg);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.TraceWarning("Error while reading line '{0}' in file '{1}': {2}", line, file.FullName, e.Message);
                            throw;
                        }
                    }
                }
                return result;
            }


            /// <summary>
            /// Reads the file and writes its values to the model. On a simulation axis online, MC
            /// items go to the controller and all others to the offline model.
            /// </summary>
            public static void Load(FileInfo file, IAxisSetupDataModel dataModel, MessageHandler messageHandler, bool online)
            {
                string sectionName = dataModel.Axis.Info.SetupGroup;

                StringBuilder problemReport = new StringBuilder();
                var list = ReadFromFile(file, dataModel, problemReport);

                if (messageHandler != null)
                {
                    StringBuilder report = new StringBuilder();

                    if (!string.IsNullOrEmpty(report.ToString()))
                    {
                        if (online)
                        {
                            throw new ApplicationException(report.ToString());
                        }
                        messageHandler(report.ToString());
                    }
                }

                List<KeyValuePair<IJetDataItemInfo, object>> itemValues = new List<KeyValuePair<IJetDataItemInfo, object>>();
                foreach (KeyValuePair<string, object> entry in list)
                {
                    // Keys here can be valueTarget IDs; the fixed-value check runs on the entry
                    // found for that key.
                    SectionEntry sectionEntry = FindEntryByJetID(sectionName, entry.Key);

                    if (sectionEntry.FixValue)
                    {
                        // ignore entries with fix values
                        continue;
                    }

                    IJetDataItemInfo info = dataModel.GetDataItemInfo(entry.Key);
                    itemValues.Add(new KeyValuePair<IJetDataItemInfo, object>(info, entry.Value));
                }
                // For an online simulation axis, only "MC" items are sent online; the remaining
                // items update the offline model instead.
                if (online && dataModel.Axis.IsSimulationAxis)
                {
                    // handle real axis first -> online only
                    var mcItems = itemValues.Where(kvp => kvp.Key.ID.StartsWith("MC")).ToList();
                    dataModel.SetValues(mcItems, online);

                    var axItems = itemValues.Where(kvp => !kvp.Key.ID.StartsWith("MC")).ToList();
                    dataModel.SetValues(axItems, false);
                }
                else
                {
                    dataModel.SetValues(itemValues, online);
                }
            }

            /// <summary>
            /// Writes the MC text file for the axis. The version header is followed by any extended
            /// parameters from a sibling "_ExtPara.txt" file, then each section with a dashed frame
            /// and one line per entry. Unit entries take their values from the axis settings, the
            /// others from the fixed value or a value snapshot. Online, DM items newer than the
            /// device manager firmware are left out.
            /// </summary>
            public static void Save(FileInfo file, IAxisSetupDataModel dataModel, bool online)
            {
                // Read before writing so that each DM item can be checked against its required
                // minimum version.
                Version deviceManagerVersion = GetDeviceManagerVersion(dataModel, online);
                IAxis axis = dataModel.Axis;
                Version axisOsVersion = GetAxisOsVersion(axis);

                // fix missing version for ExtAxes -> assume Version close to MC
                if ((axisOsVersion == null || string.IsNullOrEmpty(axis.Version)) && axis.Info.IsExternalAxisJX2)
                {
                    // External JX2 axes without a version use the highest listed OS version; First
                    // throws when the list is empty.
                    var vers = new List<Version>(axis.Info.OSVersions);
                    vers.Sort();
                    vers.Reverse();
                    axisOsVersion = vers.First();
                }



                // Takes one snapshot of all configured values, so every line reflects the same
                // moment.
                DataProvider dataProvider = new DataProvider(dataModel, online);
                string sectionName = axis.Info.SetupGroup;

                IList<Section> sections = configMap[sectionName];

                // Creates the target folder first, since the StreamWriter cannot create missing
                // directories.
                if (file.Directory != null && !Directory.Exists(file.Directory.FullName))
                {
                    Directory.CreateDirectory(file.Directory.FullName);
                }

                using (StreamWriter writer = new StreamWriter(file.FullName, false, Common.Hardware.ConfigBuilder.JavaScriptCompatibleEncoding))
                {
                    writer.WriteLine("Version 1.2     {0}", DateTime.Now.ToString("F"));
                    writer.WriteLine("{0}", file.FullName);
                    writer.WriteLine("");

                    // look for a source file name with extension "_ExtPara.txt" containing extended parameters
                    string extPara = file.FullName.Replace(".ini", "_ExtPara.txt");
                    // "Axis1.ini" maps to "Axis1_ExtPara.txt"; a name without ".ini" is left
                    // unchanged and the comparison skips it.
                    if (extPara != file.FullName && File.Exists(extPara))
                    {
                        using (StreamReader extendedReader = new StreamReader(extPara))
                        {
                            writer.WriteLine("-----------------------------------------------------");
                            writer.WriteLine("(-) Extended Parameters");
                            writer.WriteLine("-----------------------------------------------------");

                            string line;
                            while ((line = extendedReader.ReadLine()) != null)
                            {
                                string strLine = line;
                                // The axis number is inserted after each keyword: for axis 3,
                                // "$AXIS 14-2 Name 5" becomes "$AXIS [3]\t\t 14-2 Name 5". Other
                                // lines are copied as they are.
                                strLine = strLine.Replace("$AXIS", string.Format("$AXIS [{0}]\t\t", axis.ObjectNumber));
                                strLine = strLine.Replace("%DRIVE", string.Format("%DRIVE [{0}]\t\t", axis.ObjectNumber));
                                strLine = strLine.Replace("&DRIVE", string.Format("&DRIVE [{0}]\t\t", axis.ObjectNumber));
                                writer.WriteLine(strLine);
                            }
                        }
                    }

                    foreach (Section section in sections)
                    {
                        writer.WriteLine("");
                        writer.WriteLine("-----------------------------------------------------");
                        writer.WriteLine(section.Name);
                        writer.WriteLine("-----------------------------------------------------");

                        foreach (SectionEntry sectionEntry in section.Entries)
                        {
                            string jetID = sectionEntry.ID;
                            string itemName = sectionEntry.Name;
                            string value = string.Empty;

                            // Unit items are taken from the axis' unit settings rather than from
                            // the model. The linear-unit items apply to linear axes and the
                            // rotary-unit items to rotary axes; otherwise the entry's configured
                            // Value is written.
                            switch (jetID)
                            {
                                case "MC014002":

                                    value = Convert.ToString(axis.UnitSpeedSpecifiedIn);
                                    break;
                                case "MC014004":
                                    value = Convert.ToString(axis.UnitAccelerationSpecifiedIn);
                                    break;

                                case "MC018501":
                                    value = (axis.IsLinear) ? Convert.ToString(axis.UnitPosition) : sectionEntry.Value;
                                    break;

                                case "MC018502":    // UnitSpeed
                                    value = axis.IsLinear ? Convert.ToString(axis.UnitSpeed) : sectionEntry.Value;
                                    break;
                                case "MC018503":    // UnitAcceleration
                                    value = axis.IsLinear ? Convert.ToString(axis.UnitAcceleration) : sectionEntry.Value;
                                    break;

                                case "MC018504":    // UnitJerk
                                    value = axis.IsLinear ? Convert.ToString(axis.UnitJerk) : sectionEntry.Value;
                                    break;

                                case "MC018505":
                                    value = axis.IsRotatory ? Convert.ToString(axis.UnitPosition) : sectionEntry.Value;
                                    break;

                                case "MC018506":    // UnitSpeed
                                    value = axis.IsRotatory ? Convert.ToString(axis.UnitSpeed) : sectionEntry.Value;
                                    break;
                                case "MC018507":    // UnitAcceleration
                                    value = axis.IsRotatory ? Convert.ToString(axis.UnitAcceleration) : sectionEntry.Value;
                                    break;

                                case "MC018508":    // UnitJerk
                                    value = axis.IsRotatory ? Convert.ToString(axis.UnitJerk) : sectionEntry.Value;
                                    break;

                                default:
                                    // All other entries use the fixed value when present, or the
                                    // snapshot formatted by DataProvider.
                                    value = sectionEntry.FixValue ? sectionEntry.Value : dataProvider.GetValueAsString(sectionEntry);
                                    break;
                            }
                            if (online)
                            {
                                // Only online saves compare DM items against the device manager
                                // firmware; offline saves write them all.
                                if (jetID.StartsWith("DM"))
                                {
                                    var minVersion = DevicePropertyInfo.GetRequiredMinVersion(jetID);
                                    if (deviceManagerVersion.CompareTo(minVersion) < 0)
                                    {
                                        // Items newer than the firmware are left out, except
                                        // DM041116, which is written as an "#INFO" line that
                                        // ReadFromFile maps back by name.
                                        if (!jetID.Equals("DM041116")) // kick
                                        {
                                            continue;
                                        }
                                        // replace non-compatible kick-time by dummy
                                        writer.WriteLine("#INFO  [{0}]      {1}        {2,-40}{3}", axis.ObjectNumber, "XXX", itemName, value);
                                        continue;
                                    }
                                }
                            }

                            // Availability and the line form are decided from the ID; entries not
                            // available on this drive and firmware produce no line.
                            WriteMCAxisIniFileItem(writer, axis, axisOsVersion, dataModel.GetDataItemInfo(jetID), itemName, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Writes one entry in the line form that matches its ID prefix, so that ReadFromFile
            /// can map it back. DR items become "%DRIVE", DM items "&amp;DRIVE" and "VIRT." items
            /// "#INFO" with a placeholder; any other ID is written as an "$AXIS" line. DR and DM
            /// lines are written only when available for the drive type and firmware.
            /// </summary>
            private static void WriteMCAxisIniFileItem(StreamWriter writer, IAxis axis, Version osVersion, IJetDataItemInfo itemInfo, string defaultName, string value)
            {
                string ID = itemInfo.ID;
                // The item's symbolic name takes priority over the layout name; #INFO lines are
                // later matched by this name.
                string itemName = string.IsNullOrEmpty(itemInfo.SymbolicName) ? defaultName : itemInfo.SymbolicName;

                if (ID.StartsWith("DR"))
                {
                    // "DR123" is written as register "123", which ReadFromFile turns back into
                    // "DR123".
                    string regNo = ID.Substring(2);

                    if (JM2xxRegisterInfo.IsAvailable(ID, axis.Info.DriveType, osVersion))
                    {
                        writer.WriteLine("%DRIVE [{0}]      {1}       {2,-40}{3}", axis.ObjectNumber, regNo, itemName, value);
                    }
                }
                else if (ID.StartsWith("DM"))
                {
                    // "DM040411X02" gives mid "04" and idx "11"; the "X02" tail becomes the "-2"
                    // sub-index in the axis bracket.
                    string mid = ID.Substring(4, 2);
                    string idx = ID.Substring(6, 2);

                    if (DevicePropertyInfo.IsAvailable(ID, axis.Info.DriveType, osVersion))
                    {
                        // Without an 'X', the ID gives a single part and the plain "[n]" form is
                        // written.
                        string[] parts2 = ID.Split(new char[] { 'X' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts2.Length > 1)
                        {
                            // For axis 3 this writes "&DRIVE [3-2]    04-11 ..." followed by the
                            // name padded to 40 characters and the value.
                            writer.WriteLine("&DRIVE [{0}-{5}]    {1,2}-{2,-2}      {3,-40}{4}", axis.ObjectNumber, mid, idx, itemName, value, int.Parse(parts2[1]));
                        }
                        else
                        {
							writer.WriteLine("&DRIVE [{0}]      {1,2}-{2,-2}      {3,-40}{4}", axis.ObjectNumber, mid, idx, itemName, value);
                        }
                    }
                }
                else if (ID.StartsWith("VIRT."))
                {
                    // MC-Shadow, MC-Virt
                    // target does not support virtual items
                    writer.WriteLine("#INFO  [{0}]      {1}        {2,-40}{3}", axis.ObjectNumber, "XXX", itemName, value);
                }
                else
                {
                    // must be MC-item
                    int mod = int.Parse(ID.Substring(4, 2));
                    // "MC011402" gives mod 14 and idx 2 (Substring(6) takes the rest); non-numeric
                    // parts throw.
                    int idx = int.Parse(ID.Substring(6));

                    // "{1,2}-{2,-2}" writes "14-2 " and keeps the name column aligned.
                    writer.WriteLine("$AXIS [{0}]       {1,2}-{2,-2}      {3,-40}{4}", axis.ObjectNumber, mod, idx, itemName, value);
                }
            }

            /// <summary>
            /// Generates the initialization function for an MC axis using the same value sources as
            /// Save. Read-only items and items without an API name are left out, enum values are
            /// written symbolically, and empty sections are dropped. The generic form takes "ax" as
            /// a pointer to MCAxis.
            /// </summary>
            public static string ToStxFunction(bool genericFunction, IAxisSetupDataModel dataModel, bool online)
            {
                ApiReference apiRef = dataModel.GetApiReference();
                if (apiRef == null)
                {
                    return string.Empty;
                }
                IAxis axis = dataModel.Axis;
                DataProvider dataProvider = new DataProvider(dataModel, online);
                string sectionName = axis.Info.SetupGroup;

                IList<Section> sections = configMap[sectionName];

                string varAxisName = genericFunction ? "ax" : axis.Name;
                StringBuilder stxBuilder = new StringBuilder();
                if (genericFunction)
                {
                    stxBuilder.AppendLine(string.Format("function InitializeAxis({0} : pointer to MCAxis)", varAxisName));
                }
                else
                {
                    stxBuilder.AppendLine(string.Format("function Initialize{0}()", varAxisName));
                }
                foreach (Section section in sections)
                {
                    StringBuilder sbSection = new StringBuilder();
                    foreach (SectionEntry sectionEntry in section.Entries)
                    {
                        // Unlike Save, this path applies no firmware or device-manager
                        // availability check; only the read-only flag filters items.
                        IJetDataItemInfo itemInfo = dataModel.GetDataItemInfo(sectionEntry.ID);
                        // exclude read-only values
                        if (itemInfo.IsReadOnly)
                            continue;

                        string jetID = sectionEntry.ID;
                        string value = string.Empty;

                        switch (jetID)
                        {
                            case "MC014002":

                                value = Convert.ToString(axis.UnitSpeedSpecifiedIn);
                                break;
                            case "MC014004":
                                value = Convert.ToString(axis.UnitAccelerationSpecifiedIn);
                                break;

                            case "MC018501":
                                value = (axis.IsLinear) ? Convert.ToString(axis.UnitPosition) : sectionEntry.Value;
                                break;

                            case "MC018502":    // UnitSpeed
                                value = axis.IsLinear ? Convert.ToString(axis.UnitSpeed) : sectionEntry.Value;
                                break;
                            case "MC018503":    // UnitAcceleration
                                value = axis.IsLinear ? Convert.ToString(axis.UnitAcceleration) : sectionEntry.Value;
                                break;

                            case "MC018504":    // UnitJerk
                                value = axis.IsLinear ? Convert.ToString(axis.UnitJerk) : sectionEntry.Value;
                                break;

                            case "MC018505":
                                value = axis.IsRotatory ? Convert.ToString(axis.UnitPosition) : sectionEntry.Value;
                                break;

                            case "MC018506":    // UnitSpeed
                                value = axis.IsRotatory ? Convert.ToString(axis.UnitSpeed) : sectionEntry.Value;
                                break;
                            case "MC018507":    // UnitAcceleration
                                value = axis.IsRotatory ? Convert.ToString(axis.UnitAcceleration) : sectionEntry.Value;
                                break;

                            case "MC018508":    // UnitJerk
                                value = axis.IsRotatory ? Convert.ToString(axis.UnitJerk) : sectionEntry.Value;
                                break;

                            default:
                                value = sectionEntry.FixValue ? sectionEntry.Value : dataProvider.GetValueAsString(sectionEntry);
                                break;
                        }

                        // The API reference is indexed by the entry ID itself, with no valueSource
                        // redirect, unlike the register-format generator.
                        string stxName = apiRef[jetID].GetStx(axis);
                        if (!string.IsNullOrEmpty(stxName))
                        {
                            if (genericFunction && stxName.StartsWith(axis.Name))
                            {
                                Regex rx = new Regex(Regex.Escape(axis.Name));
                                stxName = rx.Replace(stxName, varAxisName, 1);
                            }
                            var enumItem = itemInfo.ValueInfo.EnumItem;
                            if (enumItem != null)
                            {
                                // The value must be an integer option number; a unit value or
                                // fixed text that does not parse makes int.Parse throw.
                                var option = enumItem.GetOption(int.Parse(value));
                                value = string.Format("{0}.{1}", enumItem.ID, option.ID);
                            }
                            sbSection.AppendLine(string.Format("    {0} := {1};", stxName, value));
                        }
                    }
                    if (sbSection.Length > 0)
                    {
                        stxBuilder.AppendLine(string.Format("    // {0}", section.Name));
                        stxBuilder.AppendLine(sbSection.ToString());
                    }
                }

                stxBuilder.AppendLine("end_function\n\n");
                return stxBuilder.ToString();
            }
            #endregion
        }

        /// <summary>
        /// Snapshot of all configured values for one save or code generation, plus a data item
        /// group for type and format lookups. Every value comes from the snapshot taken in the
        /// constructor, except string items, which read the item's current Value.
        /// </summary>
        internal class DataProvider
        {
            private readonly List<KeyValuePair<IJetDataItemInfo, object>> _itemValues;
            private readonly IJetDataItemGroup _itemGroup;

            public DataProvider(IAxisSetupDataModel dataModel, bool online)
            {
                // GetSaveItems lists the values in configuration order, possibly with repeated
                // IDs, so lookups below use Last.
                _itemValues = GetSaveItems(dataModel, online);
                _itemGroup = dataModel.CreateGroup("MotionParameterFile");
            }

            public bool IsAvailable(string jetId)
            {
                var item = _itemGroup.GetDataItem(jetId);
                return item.IsAvailable;
            }

            /// <summary>
            /// Formats an entry's value for an MC file: ints with ToString, doubles with at least
            /// five decimals via GetDoubleFormatString, strings as stored. Other item types return
            /// "". A value missing from the snapshot makes Last throw.
            /// </summary>
            public string GetValueAsString(SectionEntry entry)
            {
                IJetDataItemBase item = _itemGroup.GetDataItem(entry.ID);
                IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(entry.ValueSourceID) ? item : _itemGroup.GetDataItem(entry.ValueSourceID);
                string value = string.Empty;
                if (item is IJetNumericDataItem<Int32>)
                {
                    var kvp = _itemValues.Last(x => x.Key.ID.Equals(valueSourceItem.ItemInfo.ID));
                    object val = kvp.Value;
                    value = val.ToString();
                }
                else if (item is IJetNumericDataItem<double>)
                {
                    var doubleEntry = (IJetNumericDataItem<double>)valueSourceItem;
                    double val = (double)_itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                    string floatFormatString = MotionParameterFile.GetDoubleFormatString(doubleEntry.ItemInfo.ValueInfo, _itemGroup);
                    value = NumberUtilities.DoubleToString(val, floatFormatString);
                }
                else if (item is IJetDataItem<string>)
                {
                    var strEntry = (IJetDataItem<string>)valueSourceItem;
                    // This reads the live item value, not the snapshot taken in the constructor.
                    value = strEntry.Value;
                }
                return value;
            }
        }
        #endregion
    }
    #endregion
}
