/*
 * Derives the names of axis and axis-group parameter files for each storage target, and reads
 * backed-up parameter files into XML. GetFileName dispatches on whether the module is an axis or a
 * group. An MC axis file is named from its object number (.ini), any other axis from address and
 * register (.da), and a group from its geo or techno kind and an object-number offset. A backup
 * name is the controller name plus '_'. ReadMotionControlParameterFiles uses these backup names to
 * locate files in a directory, and ReadFromFileAsXml turns each file's lines into Parameter
 * elements under one ParameterSet.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Solnolia.Common.Hardware
{
    /// <summary>
    /// Common static functions for the numerical value files.
    /// At the moment only for axis and axis-group config files.
    /// </summary>
    public class ParameterFile
    {
        /// <summary>
        /// The aliases share values with the first four members, so e.g. TempBackup and
        /// OfflineParameterData both produce the Temp_ name.
        /// </summary>
        public enum FileTarget
        {
            /// <summary>
            /// Local is named after the module, LocalTemp adds a Temp_ prefix and a trailing '_',
            /// LocalBackup is the controller name plus '_', and Controller and
            /// HardwareConfigurationFile produce the same name.
            /// </summary>
            Local, LocalTemp, LocalBackup, Controller,
            /// <summary>The controller's name, for the copy kept beside the hardware configuration.</summary>
            HardwareConfigurationFile,
            // Names the motion setup (009) uses for the same files: the offline copy in the temp directory,
            // the backup written after loading a file, the copy of what was saved to the controller, the ini file.
            OfflineParameterData = LocalTemp, TempBackup = LocalTemp, LastSavedToController = LocalBackup, IniFile = Controller
        }

        public static string GetRemoteFilePath(int controllerType, IJetModule module)
        {
            // For an MC axis with object number 5 this gives '/Motion/MCAxis_5.ini' when IsMC
            // accepts the module; otherwise the name goes straight under '/'.
            var fileName = GetFileName(controllerType, module, FileTarget.Controller);
            // CT-11282 Achse nach Hardware-Scan (wenn nicht im Programm) nicht löschbar/parametrierbar
            return string.Format("/{0}{1}", HardwareConfigurationUtilities.IsMC(module) ? "Motion/" : string.Empty, fileName);
        }

        /// <summary>
        /// Gets the file name of a parameter file for a certain jet module.
        /// </summary>
        /// <param name="module">Either an axis or axes group.</param>
        /// <param name="target">When set to <see cref="FileTarget.Controller"/> a name valid for the remote device storage is returned, otherwise a local filename is returned.</param>
        /// <returns>Valid file name.</returns>
        public static string GetFileName(int controllerType, IJetModule module, FileTarget target = FileTarget.Local)
        {
            // A null module, or one that is neither IAxis nor IAxisGroup, ends in an
            // ApplicationException.
            if (module is IAxis)
            {
                return GetFileName(controllerType, (IAxis)module, target);
            }
            else if (module is IAxisGroup)
            {
                return GetFileName(controllerType, (IAxisGroup)module, target);
            }
            else
            {
                throw new ApplicationException("Unexpected type of jet module: " + module);
            }
        }

        private static string GetFileName(int controllerType, IAxis axis, FileTarget target)
        {
            string file = null;
            var fileExtension = axis.Info.IsMC ? "ini" : "da";
            switch (target)
            {
                case FileTarget.Local:
                    file = String.Format("{0}.{1}", axis.Name, fileExtension);
                    break;

                case FileTarget.LocalTemp:
                    // Axis 'X1' of MC type gives 'Temp_X1.ini_'.
                    file = String.Format("Temp_{0}.{1}_", axis.Name, fileExtension);
                    break;

                case FileTarget.LocalBackup:
                    // Built from the Controller name, e.g. 'MCAxis_7.ini_'.
                    file = GetFileName(controllerType, axis, FileTarget.Controller) + "_";
                    break;

                case FileTarget.Controller:
                case FileTarget.HardwareConfigurationFile:
                    if (axis.Info.IsMC)
                    {
                        // Object number 7 gives 'MCAxis_7.ini'.
                        file = String.Format("MCAxis_{0}.{1}", axis.ObjectNumber, fileExtension);
                    }
                    else
                    {
                        // Non-Ethernet axes leave the address part empty, giving
                        // 'Data_-<register>.da'; the register comes from the controller type's JX2
                        // motion settings.
                        string ip = axis.IsEthernetAxis ? axis.IPAddress : "";
                        var reg = ControllerType.Get(controllerType).Motion.JX2.GetRegister(axis);
                        file = String.Format("Data_{0}-{1}.{2}", ip, reg, fileExtension);
                    }
                    break;
            }
            // Null only for a target outside the enum's defined values.
            return file;
        }

        private static string GetFileName(int controllerType, IAxisGroup axisGroup, FileTarget target)
        {
            string file = null;
            switch (target)
            {
                case FileTarget.Local:
                    file = String.Format("{0}.{1}", axisGroup.Name, "ini");
                    break;
                case FileTarget.LocalTemp:
                    file = String.Format("Temp_{0}.{1}_", axisGroup.Name, "ini");
                    break;
                case FileTarget.LocalBackup:
                    file = GetFileName(controllerType, axisGroup, FileTarget.Controller) + "_";
                    break;

                case FileTarget.Controller:
                case FileTarget.HardwareConfigurationFile:
                    if (HardwareConfigurationUtilities.IsMCGeo(axisGroup))
                    {
                        // The group's object number is made relative to the controller type's
                        // offset, e.g. object 1003 with offset 1000 gives 'MCGeo_3.ini'.
                        int id = axisGroup.ObjectNumber - ControllerType.Get(controllerType).Motion.MC.OffsetGeoID;
                        file = String.Format("MCGeo_{0}.{1}", id, "ini");
                    }
                    else if (HardwareConfigurationUtilities.IsMCTechno(axisGroup))
                    {
                        int id = axisGroup.ObjectNumber - ControllerType.Get(controllerType).Motion.MC.OffsetTechnoID;
                        file = String.Format("MCTechno_{0}.{1}", id, "ini");
                    }
                    // Groups that are neither geo nor techno get no controller name (null).
                    break;
            }
            return file;
        }

        /// <summary>
        /// Returns the file selection filter for the parameter files of a module.
        /// Restricted to *.ini and *.da files.
        /// </summary>
        /// <returns></returns>
        public static string GetFileFilter(IJetModule module)
        {
            if (module is IAxis)
            {
                if (((IAxis)module).Info.IsMC)
                {
                    // Dialog filter syntax: the text before '|' is shown and the part after it is
                    // the match pattern.
                    return "(*.ini)|*.ini";
                }
                else
                {
                    return "(*.da)|*.da";
                }
            }
            else if (module is IAxisGroup)
            {
                // Axis groups are not handled and throw.
                throw new ApplicationException("Not yet implemented for IAxisGroup");
            }
            else
            {
                throw new ApplicationException("Unexpected type of jet module: " + module);
            }
        }

        /// <summary>
        /// Liest die bei einem Hardwarescan in einem Controller gefundenen Parameterdateien 
        /// unter einem bestimmten Verzeichnis aus, wandelt jede Datei in ein XML-Element um
        /// und fügt es in ein Hardwarescan-XML-Element unter "ParameterSets" ein.
        /// </summary>
        /// <param name="hardwareConfig">Hardwarekonfiguration am Controller.</param>
        /// <param name="dirParameterFiles">Verzeichnis, in dem die Parameterdateien liegen.</param>
        /// <returns></returns>
        public static XElement ReadMotionControlParameterFiles(IHardwareConfiguration hardwareConfig, DirectoryInfo dirParameterFiles)
        {
            // Files are added in a fixed order: MC axes, then techno groups, then geo groups, each
            // sorted by object number. A module whose backup file is missing from the directory is
            // skipped, while a malformed file throws out of the whole call.
            var parameterSets = new XElement("ParameterSets");

            foreach (var axis in hardwareConfig.GetAxisList().Where(ax => ax.Info.IsMC).OrderBy(ax => ax.ObjectNumber).ToList())
            {
                // Looks for the LocalBackup name, e.g. 'MCAxis_7.ini_', not the plain controller
                // name.
                string paramFileName = GetFileName(hardwareConfig.Controller.ControllerType.ID, axis, FileTarget.LocalBackup);
                FileInfo paramFileInfo = new FileInfo(Path.Combine(dirParameterFiles.FullName, paramFileName));
                if (File.Exists(paramFileInfo.FullName))
                {
                    parameterSets.Add(ReadFromFileAsXml(paramFileInfo));
                }
            }

            foreach (var axGroup in hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCTechno).OrderBy(g => g.ObjectNumber).ToList())
            {
                string paramFileName = GetFileName(hardwareConfig.Controller.ControllerType.ID, axGroup, FileTarget.LocalBackup);
                FileInfo paramFileInfo = new FileInfo(Path.Combine(dirParameterFiles.FullName, paramFileName));
                if (File.Exists(paramFileInfo.FullName))
                {
                    parameterSets.Add(ReadFromFileAsXml(paramFileInfo));
                }
            }

            foreach (var axGroup in hardwareConfig.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGeo).OrderBy(g => g.ObjectNumber).ToList())
            {
                string paramFileName = GetFileName(hardwareConfig.Controller.ControllerType.ID, axGroup, FileTarget.LocalBackup);
                FileInfo paramFileInfo = new FileInfo(Path.Combine(dirParameterFiles.FullName, paramFileName));
                if (File.Exists(paramFileInfo.FullName))
                {
                    parameterSets.Add(ReadFromFileAsXml(paramFileInfo));
                }
            }
            return parameterSets;
        }

        private static XElement ReadFromFileAsXml(FileInfo file)
        {
            // '.ini_' counts as the extension, so 'MCAxis_7.ini_' gives the set name 'MCAxis_7'.
            string name = Path.GetFileNameWithoutExtension(file.Name);
            XElement parameterSet = new XElement("ParameterSet", new XAttribute("Name", name));

            using (var sr = new StreamReader(file.FullName))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (string.IsNullOrWhiteSpace(line))
                    {
                        continue;
                    }

                    try
                    {
                        // Tokens are split on spaces and tabs with empties dropped; a non-blank
                        // line always yields at least one token, but lines shorter than a case
                        // reads throw.
                        string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        // Lines whose first token is none of the keywords below, as well as #INFO
                        // lines, add nothing.
                        switch (fields[0])
                        {
                            case "$AXIS":
                            case "$TECHNO":
                            case "$GEO":
                                {
                                    // The third token joins group and parameter number with '-':
                                    // '$AXIS x 2-15 Speed 100' gives Group 2, ParamIndex 15, Name
                                    // Speed and value 100. Parsing and reconverting turns '02'
                                    // into '2', and only the fifth token becomes the value.
                                    var tmp = fields[2].Split(new char[] { '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                                    int GrpNr = int.Parse(tmp[0]);
                                    int ParNr = int.Parse(tmp[1]);
                                    parameterSet.Add(new XElement("Parameter", new XAttribute("Name", fields[3]), 
                                                                               new XAttribute("Group", Convert.ToString(GrpNr)), 
                                                                               new XAttribute("GroupIndex", Convert.ToString(0)), 
                                                                               new XAttribute("ParamIndex", Convert.ToString(ParNr)), 
                                                                               fields[4]));
                                }
                                break;

                            case "&DRIVE":
                                string grpIndex;
                                {
                                    // '[1-3]' loses its brackets and gives GroupIndex 'X03';
                                    // without a '-' part the GroupIndex is empty.
                                    var tmp = fields[1].TrimStart(new char[] { '[' }).TrimEnd(new char[] { ']' }).Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (tmp.Length > 1)
                                    {
                                        // Pads to at least two digits: 3 gives X03, 12 gives X12,
                                        // 123 gives X123.
                                        grpIndex = string.Format("X{0:00}", int.Parse(tmp[1]));
                                    }
                                    else
                                    {
                                        grpIndex = string.Empty;
                                    }
                                }

                                {
                                    var tmp = fields[2].Split(new char[] { '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                                    int GrpNr = int.Parse(tmp[0]);
                                    int ParNr = int.Parse(tmp[1]);
                                    parameterSet.Add(new XElement("Parameter", new XAttribute("Name", fields[3]), 
                                                                               new XAttribute("Group", Convert.ToString(GrpNr)), 
                                                                               new XAttribute("GroupIndex", grpIndex), 
                                                                               new XAttribute("ParamIndex", Convert.ToString(ParNr)), 
                                                                               fields[4]));
                                }
                                break;

                            case "#INFO":
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any parse or index error is logged with the line and file and then
                        // rethrown, so one bad line aborts this file and the
                        // ReadMotionControlParameterFiles call.
                        System.Diagnostics.Trace.TraceWarning("Error while reading line '{0}' in file '{1}': {2}",
                            line, file.FullName, ex.Message);
                        throw;
                    }
                }
            }
            return parameterSet;
        }
    }
}
