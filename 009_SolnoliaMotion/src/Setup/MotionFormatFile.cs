/*
 * Maps the XML content nodes of a per-module format file onto setup data items, then copies values
 * from the file into the items (Load) or from the items into the file (Save). A static table,
 * built once, chooses an xpath-to-item-ID map by the module's setup group, and Get returns the
 * matching instance. Both Load and Save go through LoadXml, which always rewrites the file from an
 * embedded template and then carries over any values the old file held for nodes the template also
 * has. Each map entry is handled inside its own try block, so one bad entry only logs a warning
 * and the rest still run.
 */
namespace Solnolia.Motion.Setup
{
    using Solnolia.Common;
    using Solnolia.Common.DataTypes.Serialization;
    using Solnolia.Common.Hardware;
    using Solnolia.Common.Setup;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;

    internal class MotionFormatFile
    {
        /// <summary>
        /// Chapter name and string ID fill the two placeholders, e.g. ("Format", "Speed") gives
        /// //chapter[name='Format']/string[ID='Speed']/content.
        /// </summary>
        private const string XpathTemplate = "//chapter[name='{0}']/string[ID='{1}']/content";

        /// <summary>
        /// Keyed by setup group name; several groups share one instance, so a map must not be
        /// changed after construction.
        /// </summary>
        private static readonly IDictionary<string, MotionFormatFile> maps;

        /// <summary>
        /// Key is a full xpath into the format file, value is the ID of the data item it feeds.
        /// </summary>
        private readonly IDictionary<string, string> map;

        static MotionFormatFile()
        {
            maps = new Dictionary<string, MotionFormatFile>();

            // Elemente für jedes Konfigurations-Gerät
            var commonMap = new Dictionary<string, string>
                            {
                                { string.Format(XpathTemplate, "Settings", "update-cycle"), "VIRT.Config.UpdateCycle" },
                                { string.Format(XpathTemplate, "Settings", "LastActivePage"), "VIRT.Config.CurrentPage" },
                                { string.Format(XpathTemplate, "Format", "Gear"), "VIRT.Config.Format.Gear" },
                                { string.Format(XpathTemplate, "Format", "Ratio"), "VIRT.Config.Format.Ratio" },
                                { string.Format(XpathTemplate, "Format", "Position"), "VIRT.Config.Format.Position" },
                                { string.Format(XpathTemplate, "Format", "Speed"), "VIRT.Config.Format.Speed" },
                                { string.Format(XpathTemplate, "Format", "Acceleration"), "VIRT.Config.Format.Acceleration" },
                                { string.Format(XpathTemplate, "Format", "Jerk"), "VIRT.Config.Format.Jerk" },
                                { string.Format(XpathTemplate, "Format", "Current"), "VIRT.Config.Format.Current" },
                            };

            // Elemente für standard Motor Axis (JM200)
            var motorMap = new Dictionary<string, string>
                            {
                                { string.Format(XpathTemplate, "Motor", "MotorType"), "VIRT.LastCalc.MotorType" },
                                { string.Format(XpathTemplate, "Motor", "MaximumMotorSpeed"), "VIRT.LastCalc.MaximumMotorSpeed" },
                                { string.Format(XpathTemplate, "Motor", "MomentOfInertia"), "VIRT.LastCalc.MomentOfInertia" },
                                { string.Format(XpathTemplate, "Motor", "ThermalTimeConstant"), "VIRT.LastCalc.ThermalTimeConstant" },
                                { string.Format(XpathTemplate, "Motor", "NominalCurrent"), "VIRT.LastCalc.NominalCurrent" },
                                { string.Format(XpathTemplate, "Motor", "OverloadFaktor"), "VIRT.LastCalc.OverloadFactor" },
                                { string.Format(XpathTemplate, "Motor", "CurrentLimitation"), "VIRT.LastCalc.CurrentLimitation" },
                                { string.Format(XpathTemplate, "Motor", "CurrentControllerKp"), "VIRT.LastCalc.CurrentControllerKp" },
                                { string.Format(XpathTemplate, "Motor", "CurrentControllerTn"), "VIRT.LastCalc.CurrentControllerTn" },
                                { string.Format(XpathTemplate, "Motor", "NominalDCLinkVoltage"), "VIRT.Drive.NominalDCLinkVoltage" },
                                { string.Format(XpathTemplate, "Motor", "SpeedControllerKp"), "VIRT.LastCalc.SpeedControllerKp" },
                            };

            // Elemente für PTP Achsen, Techno Achse
            var ptpMap = new Dictionary<string, string>
                            {
                                { string.Format(XpathTemplate, "PtpReverse", "SetupTime"), "VIRT.MCAxis.ReversingTime" },
                                { string.Format(XpathTemplate, "PtpReverse", "SetupPos1"), "VIRT.MCAxis.ReversingLimitMin" },
                                { string.Format(XpathTemplate, "PtpReverse", "SetupPos2"), "VIRT.MCAxis.ReversingLimitMax" },
                                { string.Format(XpathTemplate, "PtpReverse", "MonitorRelPos"), "VIRT.MCAxis.MovePtpStep" },
                            };

            // JM200
            var j2Map = commonMap.Concat(motorMap).ToDictionary(s => s.Key, s => s.Value);
            // This key is not in the common or motor maps, so Add does not throw; here it targets
            // VIRT.Setup.MovePtpStep, while the MC maps send the same xpath to
            // VIRT.MCAxis.MovePtpStep.
            j2Map.Add(string.Format(XpathTemplate, "PtpReverse", "MonitorRelPos"), "VIRT.Setup.MovePtpStep");
            var j2MapInstance = new MotionFormatFile(j2Map);
            maps.Add("JM2xx", j2MapInstance);

            // PTP/MC
            var ptpMap2 = commonMap.Concat(motorMap).Concat(ptpMap).ToDictionary(s => s.Key, s => s.Value);
            // One shared instance serves all four MC groups below, with common, motor and PTP
            // entries.
            var mcMapInstance = new MotionFormatFile(ptpMap2);
            maps.Add("MC-JM2xx", mcMapInstance);
            maps.Add("MC-JM600", mcMapInstance);
            maps.Add("MC-VirtualAxis", mcMapInstance);
            maps.Add("MC-Techno", mcMapInstance);

            // Achsen ohne einstellbare Parameter
            var noMap = new MotionFormatFile(new Dictionary<string, string>());
            maps.Add("MC-ShadowAxis", noMap);
            maps.Add("MC-ExternalAxis", noMap);
            maps.Add("MC-ExternalAxisJX2", noMap);

            // externe Netzteil
            var yblMap2 = commonMap.Concat(ptpMap).ToDictionary(s => s.Key, s => s.Value);
            var mcYblInstance = new MotionFormatFile(yblMap2);
            maps.Add("MC-JM1xxx", mcYblInstance);
            maps.Add("MC-ANG", mcYblInstance);

            // Geometriegruppe Deltapod, 3TS, 3KSS, Scara
            var geoMap = new Dictionary<string, string>
                            {
                                { string.Format(XpathTemplate, "Settings", "update-cycle"), "VIRT.Config.UpdateCycle" },
                                { string.Format(XpathTemplate, "Settings", "LastActivePage"), "VIRT.Config.CurrentPage" },
                                { string.Format(XpathTemplate, "Format", "Position"), "VIRT.Config.Format.Position" },
                                { string.Format(XpathTemplate, "Format", "Orientation"), "VIRT.Config.Format.Orientation" },
                                { string.Format(XpathTemplate, "Format", "Speed"), "VIRT.Config.Format.Speed" },
                                { string.Format(XpathTemplate, "Format", "Acceleration"), "VIRT.Config.Format.Acceleration" },
                                { string.Format(XpathTemplate, "Format", "Jerk"), "VIRT.Config.Format.Jerk" },
                            };
            // The geometry map lists its own subset and adds Orientation, which no other map has.
            maps.Add("MC-Geo", new MotionFormatFile(geoMap));
        }

        /// <summary>all private</summary>
        /// <param name="map">mapping xpath -> item id</param>
        private MotionFormatFile(IDictionary<string, string> map)
        {
            this.map = map;
        }

        /// <summary>Load format file</summary>
        /// <param name="xmlFile">format file</param>
        /// <param name="dataModel">setup data model</param>
        public void Load(string xmlFile, ISetupDataModel dataModel)
        {
            // A missing file leaves every item unchanged; unlike Save, Load never creates the
            // file.
            if (File.Exists(xmlFile))
            {
                // LoadXml rewrites the file on disk from the template before returning, so Load
                // also saves.
                XmlDocument doc = LoadXml(xmlFile, dataModel.JetModule);
                IJetDataItemGroup group = dataModel.CreateGroup("*FormatGroup*");
                foreach (string xpath in map.Keys)
                {
                    try
                    {
                        XmlNode node = doc.SelectSingleNode(xpath);
                        // A missing node or empty text skips the entry and leaves the item at its
                        // current value.
                        string value = node == null ? string.Empty : node.InnerText;
                        if (string.IsNullOrEmpty(value))
                        {
                            // nix zu tun
                            continue;
                        }

                        string ID = map[xpath];
                        IJetDataItemBase dataItem = group.GetDataItem(ID);
                        // The item's generic value type decides how the text is parsed; int.Parse
                        // throws on text such as "1.5", which is caught below.
                        if (dataItem is IJetDataItem<int>)
                        {
                            int newValue = int.Parse(value);
                            IJetDataItem<int> intItem = (IJetDataItem<int>)dataItem;
                            // Only for this item is the parsed value first checked with
                            // IsValidValue; an invalid value is dropped silently, without a
                            // warning.
                            if (dataItem.ItemInfo.ID.Equals("VIRT.Drive.NominalDCLinkVoltage"))
                            {
                                // Forbid faulty readings from fyt file that cause an Exception when writing them.
                                if (intItem.IsValidValue(newValue))
                                {
                                    intItem.Value = int.Parse(value);
                                }
                            }
                            else
                            {
                                intItem.Value = int.Parse(value);
                            }
                        }
                        else if (dataItem is IJetDataItem<double>)
                        {
                            ((IJetDataItem<double>)dataItem).Value = value.ParseDouble();
                        }
                        else if (dataItem is IJetDataItem<string>)
                        {
                            ((IJetDataItem<string>)dataItem).Value = value;
                        }
                        else
                        {
                            // Any other item type throws here, and the catch below turns that into
                            // a warning, so loading continues.
                            throw new ApplicationException("Unexpected item type: " + dataItem);
                        }
                    }
                    catch
                    {
                        // Every failure in an entry, including a missing item ID or a parse error,
                        // ends up here and is logged without stopping the loop.
                        Trace.TraceWarning(string.Format("Failed to access {0} when reading file {1}", xpath, xmlFile));
                    }
                }
            }
        }

        /// <summary>Save format file</summary>
        /// <param name="xmlFile">format file</param>
        /// <param name="dataModel">setup data model</param>
        public void Save(string xmlFile, ISetupDataModel dataModel)
        {
            // If the file does not exist, LoadXml creates it from the template, so Save always has
            // a document to fill.
            XmlDocument doc = LoadXml(xmlFile, dataModel.JetModule);
            IJetDataItemGroup group = dataModel.CreateGroup("*FormatGroup*");
            foreach (string xpath in map.Keys)
            {
                try
                {
                    string ID = map[xpath];
                    string text = null;
                    IJetDataItemBase dataItem = group.GetDataItem(ID);
                    // Items are tested in the order int, double, string; any other type leaves
                    // text null, so its node is cleared.
                    if (dataItem is IJetNumericDataItem<int>)
                    {
                        IJetNumericDataItem<int> intItem = (IJetNumericDataItem<int>)dataItem;
                        text = Convert.ToString(((IJetDataItem<int>)intItem).Value);
                    }
                    else if (dataItem is IJetNumericDataItem<double>)
                    {
                        IJetNumericDataItem<double> fltItem = (IJetNumericDataItem<double>)dataItem;
                        // The double is passed through MotionUtilities.GetFormattedValue with the
                        // group before it is turned into text.
                        double value = MotionUtilities.GetFormattedValue(fltItem, group);

                        text = value.DoubleToString();
                    }
                    else if (dataItem is IJetDataItem<string>)
                    {
                        text = ((IJetDataItem<string>)dataItem).Value;
                    }

                    text = text ?? "";
                    XmlNode node = doc.SelectSingleNode(xpath);
                    // If the template has no node for this xpath, node is null and the exception
                    // is caught as a warning for that entry.
                    node.InnerText = text;
                }
                catch
                {
                    Trace.TraceWarning(string.Format("Failed to access {0} when saving file {1}", xpath, xmlFile));
                }
            }

            // The document is written once, after all entries, even if some of them failed.
            doc.Save(xmlFile);
        }

        private static XmlDocument LoadXml(string xmlFile, IJetModule jetModule)
        {
            // doc stays null when the file is missing or cannot be parsed; in the parse-failure
            // case the bad file is moved aside first.
            XmlDocument doc = null;
            if (File.Exists(xmlFile))
            {
                doc = new XmlDocument();
                try
                {
                    doc.Load(xmlFile);
                }
                catch (Exception ex)
                {
                    doc = null;
                    BackupFile(xmlFile);
                    Trace.TraceError("Reading format file failed. " + ex);
                }
            }

            // if not present or faulty, start with standard file
            // this is equivalet with a factory reset of the file
            InitFormatFile(xmlFile, jetModule);

            // load file from disk
            XmlDocument doc2 = new XmlDocument();
            // Reloading from disk picks up the freshly written template as doc2.
            doc2.Load(xmlFile);

            // restore individual values
            if (doc != null)
            {
                // Each old content node is matched by its chapter name two levels up and its
                // sibling ID; nodes the template lacks are dropped.
                XmlNodeList nodes = doc.SelectNodes("//content");
                foreach (XmlNode node in nodes)
                {
                    string chapter = XmlUtilities.GetValue<string>(node, "../../name", null);
                    string xmlID = XmlUtilities.GetValue<string>(node, "../ID", null);
                    var node2 = doc2.SelectSingleNode(string.Format(XpathTemplate, chapter, xmlID));
                    if (node2 != null)
                    {
                        node2.InnerText = node.InnerText;
                    }
                }
                // Written back only when old values existed; otherwise the plain template stays on
                // disk.
                doc2.Save(xmlFile);
            }

            return doc2;
        }

        /// <summary>existing file gets new name</summary>
        /// <param name="xmlFile">format file name with path</param>
        private static void BackupFile(string xmlFile)
        {
            try
            {
                string bakFile = xmlFile + ".bak";
                int j = 0;
                // Picks the first free name, e.g. with x.bak and x.bak1 present the file moves to
                // x.bak2.
                while (File.Exists(bakFile))
                {
                    ++j;
                    bakFile = xmlFile + ".bak" + j;
                }

                Trace.TraceInformation(string.Format("Backup format file {0} -> {1}", xmlFile, bakFile));
                FileInfo info = new FileInfo(xmlFile);
                info.MoveTo(bakFile);
            }
            catch (Exception)
            {
                // delete format file if backupping is impossible
                if (File.Exists(xmlFile))
                {
                    // If the move fails, the file is deleted so that InitFormatFile can write a
                    // fresh one in its place.
                    File.Delete(xmlFile);
                }
            }
        }

        /// <summary>create format file from the standard file</summary>
        /// <param name="xmlFile">format file name with path</param>
        private static void InitFormatFile(string xmlFile, IJetModule jetModule)
        {
            SourceLevels logLevel = SpecialOptions.Eval.LogLevel;
            Stopwatch watch = new Stopwatch();
            // The stopwatch runs only when logging is enabled, matching the timing message at the
            // end.
            if (logLevel != SourceLevels.Off)
            {
                watch.Start();
            }

            // create the root folder
            string folder = Path.GetDirectoryName(xmlFile);
            // Creates the target folder, and any missing parents, if it does not exist yet.
            Directory.CreateDirectory(folder);

            // copy xml dtd if necessary
            Stream dtdStream = GetFormatDtd(jetModule);
            string dtdFile = Path.Combine(folder, "format_strings.dtd");
            // An existing DTD is kept as is; only a missing one is copied from the embedded
            // resource.
            if (!File.Exists(dtdFile))
            {
                using (FileStream target = File.Create(dtdFile))
                {
                    dtdStream.Seek(0, SeekOrigin.Begin);
                    dtdStream.CopyTo(target);
                }

                // allow program to overwrite this file
                File.SetAttributes(dtdFile, File.GetAttributes(dtdFile) & ~FileAttributes.ReadOnly);
            }

            // copy xml to target file
            {
                Stream objStream = GetFormatXml(jetModule);
                // File.Create overwrites the target, so any earlier content is replaced by the
                // template.
                using (FileStream target = File.Create(xmlFile))
                {
                    objStream.Seek(0, SeekOrigin.Begin);
                    objStream.CopyTo(target);
                }

                // overwrite any existing read only attribute
                File.SetAttributes(xmlFile, File.GetAttributes(xmlFile) & ~FileAttributes.ReadOnly);

                if (logLevel != SourceLevels.Off)
                {
                    watch.Stop();
                    Trace.TraceInformation(string.Format("Create new format file {0} Elapsed Time = {1} ms", xmlFile, watch.ElapsedMilliseconds));
                }
            }
        }

        private static Stream GetFormatXml(IJetModule jetModule)
        {
            // The template resource is chosen by module kind: MC modules get the MC variant, all
            // others the JM variant.
            string type = jetModule.IsMC() ? "MC" : "JM";
            // Resource names are built from the namespace of MotionParameterFile, e.g.
            // <namespace>.MotionFormatFile_MC.xml.
            string resName = string.Format("{0}.MotionFormatFile_{1}.xml", typeof(MotionParameterFile).Namespace, type);
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream objStream = assembly.GetManifestResourceStream(resName);
            return objStream;
        }

        private static Stream GetFormatDtd(IJetModule jetModule)
        {
            // A single DTD resource serves every module; the jetModule argument is not used.
            string resName = string.Format("{0}.MotionFormatFile.dtd", typeof(MotionParameterFile).Namespace);
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream objStream = assembly.GetManifestResourceStream(resName);
            return objStream;
        }

        /// <summary>return the map for the specified module</summary>
        /// <param name="module">hardware module</param>
        /// <returns>format file map of the module's setup group</returns>
        public static MotionFormatFile Get(IJetModule module)
        {
            string group = module.GetSetupGroup();
            // The dictionary indexer throws KeyNotFoundException for a setup group that has no
            // entry in the table.
            return maps[group];
        }
    }
}
