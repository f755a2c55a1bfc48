/*
 * Reads, writes, re-addresses and checks per-axis parameter files, and turns axis settings into
 * STX initialisation functions. It handles two formats: a register list that starts with SD1001
 * and holds RS/QS lines, and an INI-like list of $AXIS, %DRIVE and &DRIVE lines for MC axes. A
 * static constructor parses an embedded XML resource into configMap, which maps each module type
 * to ordered Sections of SectionEntry items, and every read, write and lookup walks these lists.
 * The public static methods pick the MC or register-list implementation from the axis info and
 * delegate to it. Values to save come from GetSaveItems, which reads every configured item from
 * the data model online or offline. Loading parses the file into item IDs and typed values and
 * writes them back through SetValues.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Text;
using System.Xml;

using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Data;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Properties;
using DriveType = Solnolia.Common.Hardware.DriveType;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using JetDataItemUtilities = Solnolia.Common.Setup.JetDataItemUtilities;

namespace Solnolia.Motion.Setup.Model {

  /// <summary>
  /// Holds only static members and nested helpers. The format-specific work lives in
  /// AxisParameterFile and MCAxisParameterFile, while the lookup tables and value readers shared by
  /// both sit at this level.
  /// </summary>
  public class MotionParameterFile : ParameterFile {

    /// <summary>
    /// When an entry's ValueTargetID equals this marker, both ReadFromFile methods drop the line's
    /// value instead of loading it into an item.
    /// </summary>
    private const string NO_TARGET = "---";

    /// <summary>
    /// Filled once by the static constructor and keyed by each trimmed module type name from the
    /// XML. Each key maps to a read-only, ordered section list. A lookup with an unknown key throws
    /// KeyNotFoundException rather than returning null.
    /// </summary>
    private static readonly Dictionary<string, IList<Section>> configMap = new Dictionary<string, IList<Section>>();

    /// <summary>
    /// Minimum number of optional decimals used when doubles are written to a parameter file.
    /// </summary>
    public const int NumberOfFloatDigits = 5;

    /// <summary>
    /// Yields "0.#####": up to five decimals with trailing zeros dropped, so 1.50000 prints as 1.5.
    /// </summary>
    public static readonly string FloatRegFormat = "0." + new string('#', NumberOfFloatDigits);

    /// <summary>
    /// Gets a format string (for usage in .ToString methods) used to convert a double
    /// value to a string for array of properties.
    /// It ensures a minimum float digit precision and sufficient decimals for the item value.
    /// </summary>
    internal static string GetDoubleFormatString(IValueInfo valueInfo, IJetDataItemGroup itemGroup) {
      // Takes the larger of the five-digit floor and the item's own decimals. An item with 3
      // decimals gives 5 and "0.#####"; one with 7 gives "0.#######". The '#' placeholders drop
      // trailing zeros, so a value of 2 is written as "2".
      int formatDecimals = Math.Max(NumberOfFloatDigits, MotionUtilities.GetItemFormatDecimals(valueInfo, itemGroup));
      return "0." + new string('#', formatDecimals);
    }

    /// <summary>
    /// Deletes a temporary axis file specified by the axis name and the content type (DA, INI)
    /// from the project directory.
    /// </summary>
    /// <param name="projectPath"></param>
    /// <param name="configName"></param>
    /// <param name="axisName"></param>
    public static void DeleteTempFile(string projectPath, string configName, string axisName) {
      // The suffixes also serve as file extensions. Axis "X1" gives Temp_X1.da_ and Temp_X1.ini_
      // under the configuration's Temp folder in the project directory.
      string[] contentTypes = new[] { "da_", "ini_" };
      string tempPath = Path.Combine(projectPath, configName);
      tempPath = Path.Combine(tempPath, "Temp");

      foreach (var contentType in contentTypes) {
        var fileName = string.Format("Temp_{0}.{1}", axisName, contentType);
        var filePath = Path.Combine(tempPath, fileName);
        // Files that do not exist are skipped, so calling this for an axis without temp files does
        // nothing.
        if (File.Exists(filePath)) {
          File.Delete(filePath);
        }
      }
    }

    /// <summary>
    /// Strips a leading 'V' or 'v' before parsing, so "V1.23" becomes 1.23. A null axis or an empty
    /// version gives an empty Version (0.0). If the text does not parse, Version.TryParse sets
    /// axisVersion to null, so callers may receive null.
    /// </summary>
    private static Version GetAxisOsVersion(IAxis axis) {
      var axisVersion = new Version();
      if (axis != null && !string.IsNullOrEmpty(axis.Version)) {
        Version.TryParse(axis.Version.TrimStart(new[] { 'V', 'v' }), out axisVersion);
      }

      return axisVersion;
    }

    /// <summary>
    /// Reads the device manager root version item DM000101 from the model. Any failure, including
    /// an empty result list, is traced and leaves 0.0.0.0. Online DM items whose required version
    /// is above that value are then treated as unavailable by MCAxisParameterFile.Save.
    /// </summary>
    private static Version GetDeviceManagerVersion(IAxisSetupDataModel dataModel, bool online) {
      Version version = new Version(0, 0, 0, 0);

      try {
        IJetDataItemInfo itemInfo = DevicePropertyInfo.GetItem("DM000101");
        var dmRootVersion = dataModel.GetValues(new List<IJetDataItemInfo> { itemInfo }, online)[0].Value;
        if (dmRootVersion is int) {
          version = NumberUtilities.IntToVersion(Convert.ToInt32(dmRootVersion));
        }
      } catch (Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
      }

      return version;
    }

    /// <summary>
    /// Builds one ParameterFileInfo per axis and per axis group. System-bus dummy axes are left
    /// out, and so are modules for which GetFileName returns no name. Each local path gets a
    /// trailing underscore, so a name ending in .da or .ini becomes .da_ or .ini_, the extensions
    /// GetMetaData reads.
    /// </summary>
    public static IEnumerable<ParameterFileInfo> GetParameterFiles(DirectoryInfo localRootDir, IHardwareConfiguration hardwareConfig) {
      IController controller = hardwareConfig.Controller;
      List<IJetModule> modules = new List<IJetModule>();
      modules.AddRange(hardwareConfig.GetAxisList().Where(ax => !ax.Info.IsSystembusDummy));
      modules.AddRange(hardwareConfig.GetAxisGroupList());
      List<ParameterFileInfo> result = new List<ParameterFileInfo>();
      foreach (IJetModule module in modules) {
        string fileName = GetFileName(controller.ControllerType.ID, module, FileTarget.HardwareConfigurationFile);
        if (!string.IsNullOrEmpty(fileName)) {
          string remoteDir = GetRemoteFilePath(controller.ControllerType.ID, module);
          string localPath = Path.Combine(localRootDir.FullName, fileName + "_");
          ParameterFileInfo.MetaData paramFileMetaData = GetMetaData(module, localPath);
          // MC modules are compared as MC files and all other modules as DA register files.
          FileComparer comparer = HardwareConfigurationUtilities.IsMC(module) ? FileComparer.MCFile : FileComparer.DAFile;
          ParameterFileInfo info = new ParameterFileInfo(new FileInfo(localPath), controller, remoteDir, DownloadConstraint.None, "\\Parameter", comparer, paramFileMetaData);
          result.Add(info);
        }
      }
      return result;
    }

    /// <summary>
    /// Reads a few header lines of an existing local file to report the module kind, the module
    /// name, the module name recorded on disk and whether the DA header is recognised. Every
    /// failure is swallowed, so a missing, short or unreadable file leaves "?" fields and
    /// compatibility true.
    /// </summary>
    private static ParameterFileInfo.MetaData GetMetaData(IJetModule module, string localPath) {
      string axisLbl = Properties.Resources.Label_Axis;
      string groupLbl = Properties.Resources.Label_AxisGroup;
      string moduleKind = "?";
      string moduleName = "?";
      string diskFileModuleName = "?";
      bool compatibility = true;
      try {
        if (module is IAxis) moduleKind = axisLbl;
        else if (module is IAxisGroup) moduleKind = groupLbl;

        moduleName = module.Name;

        if (!string.IsNullOrEmpty(localPath) && File.Exists(localPath)) {
          using (StreamReader sr = new StreamReader(localPath)) {
            string ext = Path.GetExtension(localPath).ToLowerInvariant();
            switch (ext) {
              case ".da":
              case ".da_":
                // A DA file counts as compatible only if its first line, trimmed and upper-cased,
                // is SD1001. The second line is skipped. The third line holds the path written by
                // Save, so "; out\Axis1.da" yields "Axis1.da".
                compatibility = sr.ReadLine().Trim().ToUpperInvariant().Equals("SD1001");
                sr.ReadLine();
                diskFileModuleName = Path.GetFileName(sr.ReadLine().Trim().TrimStart(new[] { ';', ' ' }).Trim());
                break;
              case ".ini":
              case ".ini_":
                // In the INI layout the first line is the Version header and the second is the
                // full path, so only the file name from line two is kept.
                sr.ReadLine();
                diskFileModuleName = Path.GetFileName(sr.ReadLine().Trim());
                break;
            }
          }
        }
      } catch (Exception) {
        // For the moment we ignore exceptions while reading meta data
      }
      return new ParameterFileInfo.MetaData(moduleKind, moduleName, diskFileModuleName, compatibility);
    }

    /// <summary>
    /// Callback for user-facing messages; Load does not use its return value.
    /// </summary>
    public delegate int MessageHandler(string message);

    /// <summary>
    /// Returns the section list for a module type and throws KeyNotFoundException for a type the
    /// XML resource does not define.
    /// </summary>
    internal static IList<Section> Get(string jetModule) {
      return configMap[jetModule];
    }

    /// <summary>
    /// Handles the register-list format. It consists of an SD1001 header, comment lines starting
    /// with ';', and RS (integer) or QS (floating) lines of the form 'RS &lt;register&gt;
    /// &lt;value&gt;'. Registers are stored as absolute numbers and map to DR item IDs through
    /// their last three digits.
    /// </summary>
    private class AxisParameterFile {

      /// <summary>
      /// Key into configMap that every register-list axis uses, whatever the axis's SetupGroup is.
      /// </summary>
      private const string ModuleType = "JM2xx";

      /// <summary>
      /// Reads only the first line, which must equal "SD1001" exactly and is not trimmed. A null or
      /// missing file gives false.
      /// </summary>
      public static bool IsParameterFile(FileInfo file, IAxisSetupDataModel dataModel) {
        string firstLine = null;
        if (file != null && file.Exists) {
          using (StreamReader dataStream = new StreamReader(file.FullName)) {
            firstLine = dataStream.ReadLine();
          }
        }

        return firstLine != null && firstLine.Equals("SD1001");
      }

      /// <summary>
      /// True when the file's '; Offset' line differs from the register base the controller assigns
      /// to this axis, meaning the file was written for another axis slot.
      /// </summary>
      public static bool RequiresPatch(FileInfo file, IAxisSetupDataModel dataModel) {
        if (!IsParameterFile(file, dataModel)) return false;

        using (StreamReader sr = new StreamReader(file.FullName)) {
          string line;
          int offset = -1;
          while ((line = sr.ReadLine()) != null) {
            if (line.StartsWith("; Offset ")) {
              // "; Offset " is nine characters, so Substring(8) keeps a leading space: "; Offset
              // 12000" gives " 12000", which int.Parse accepts. Without such a line offset stays
              // -1. Comparing a uint with an int widens both to long, so -1 never matches and a
              // patch is reported.
              offset = int.Parse(line.Substring(8));
              break;
            }
          }
          return dataModel.Controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis) != offset;
        }
      }

      /// <summary>
      /// Writes a copy of the source file into a new temp file, with registers moved to this axis's
      /// base. The caller owns the temp file and must delete it. Blank lines are dropped and every
      /// other line is trimmed.
      /// </summary>
      public static FileInfo CreateFile(FileInfo srcFile, IAxisSetupDataModel dataModel) {

        string[] lines;
        using (StreamReader sr = new StreamReader(srcFile.FullName)) {
          // we expect one line "SD1001" and one line "; Version 0905A V1.00     06.02.03 09:40:14"
          lines = sr.ReadToEnd().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        // For an empty file, Split with RemoveEmptyEntries returns an empty array rather than
        // null, so the length test is what rejects it.
        if (lines == null || lines.Length < 1) {
          throw new ArgumentException("Invalid file format: 'SD1001' expected");
        }

        if (!lines[0].Trim().Equals("SD1001")) {
          throw new ArgumentException("Invalid file format: 'SD1001' expected");
        }

        // Register base of the target axis, used both for the Offset header and for re-addressing
        // every RS/QS line.
        uint offset = dataModel.Controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis);
        var file = new FileInfo(Path.GetTempFileName());
        using (StreamWriter sw = new StreamWriter(file.FullName)) {
          foreach (string l in lines) {
            string line = l.Trim();
            // The prefix tests look at the untrimmed line, so a line with leading spaces is only
            // trimmed and not rewritten.
            if (l.StartsWith("; Offset ")) {
              line = string.Format("; Offset {0}", offset);
            } else if (l.StartsWith("; Version ")) {
              // The Version line is replaced with format version 1.1 and the current time in the
              // long 'F' date pattern.
              line = string.Format("; Version 1.1     {0}", DateTime.Now.ToString("F"));
            } else if (l.StartsWith("RS") || l.StartsWith("QS")) {
              string[] item = l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
              // Keeps only the last three digits and adds the new base. With base 12000, "RS 11502
              // 3" becomes "RS 12502 3". Any tokens after the value are dropped.
              uint regNo = offset + uint.Parse(item[1]) % 1000u;
              line = string.Format("{0} {1} {2}", item[0], regNo, item[2]);
            }

            sw.WriteLine(line);
          }
        }

        return file;
      }

      /// <summary>
      /// Turns each RS/QS line into an item ID and a typed value and ignores all other lines,
      /// including section names and comments. Values stay in file order, so an ID that is repeated
      /// appears more than once.
      /// </summary>
      private static List<KeyValuePair<string, object>> ReadFromFile(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder problemReport) {
        var itemList = new List<KeyValuePair<string, object>>();
        using (var sr = new StreamReader(file.FullName)) {
          string line;
          while ((line = sr.ReadLine()) != null) {
            if (line.StartsWith("RS") || line.StartsWith("QS")) {
              try {
                string[] item = line.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // The register is reduced to its last three digits, so "QS 12502 4.5" maps to
                // DR502.
                int regNo = int.Parse(item[1]) % 1000;
                string itemId = string.Format("DR{0}", regNo);
                SectionEntry entry = FindEntryByJetID(ModuleType, itemId);
                // Registers with no entry in the JM2xx configuration are skipped without a report.
                if (entry == null) continue;
                // ValueTargetID sends the value to another item; the "---" target discards it.
                itemId = string.IsNullOrEmpty(entry.ValueTargetID) ? itemId : entry.ValueTargetID;
                if (itemId.Equals(NO_TARGET)) continue;

                string value = item[2];
                switch (dataModel.GetDataItemInfo(itemId).Type) {
                  case "int":
                    // Parsed as a double and truncated, so "3.9" loads as 3.
                    int intVal = (int)NumberUtilities.ParseDouble(value);
                    itemList.Add(new KeyValuePair<string, object>(itemId, intVal));
                    break;
                  case "float":
                  case "double":
                    itemList.Add(new KeyValuePair<string, object>(itemId, NumberUtilities.ParseDouble(value)));
                    break;
                  case "bool":
                    itemList.Add(new KeyValuePair<string, object>(itemId, bool.Parse(value)));
                    break;
                  case "string":
                    itemList.Add(new KeyValuePair<string, object>(itemId, value));
                    break;
                  // Item types not handled here are reported and skipped, and reading continues
                  // with the next line.
                  default:
                    string msg = string.Format("Entry ignored: {0} = {1}  (line: {2} in file {3})",
                      item[1], item[2], line, file.FullName);
                    System.Diagnostics.Trace.TraceWarning(msg);
                    if (problemReport != null) {
                      problemReport.AppendLine(msg);
                    }
                    break;
                }
              } catch (Exception ex) {
                System.Diagnostics.Trace.TraceWarning("Error while reading line '{0}' in file '{1}': {2}",
              line, file.FullName, ex.Message);
                // Any parse or lookup failure is logged together with the line and then rethrown,
                // so one bad RS/QS line aborts the whole read.
                throw;
              }
            }
          }
        }
        return itemList;
      }

      /// <summary>
      /// Appends an issue when the offset is wrong and when the axis type or mode does not match.
      /// The result is true only if issueReport is empty afterwards, so text the caller already put
      /// in it also makes this false. Errors from ReadFromFile propagate to the caller.
      /// </summary>
      public static bool IsCompatible(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder issueReport) {
        if (RequiresPatch(file, dataModel)) {
          string issue = MotionResources.Strings.GetString(70109);
          issueReport.AppendLine(issue);
        }

        CheckAxisDefinition(ReadFromFile(file, dataModel, null), dataModel, issueReport);

        return issueReport.Length == 0;
      }

      /// <summary>
      /// Compares the file's DR191 (type) and DR192 (mode) with the axis: linear is 1 and any other
      /// axis 2; normal is 0 and any other axis 1. Single throws if either ID is missing or
      /// repeated. The casts need boxed ints, which ReadFromFile produces for int-typed items.
      /// </summary>
      private static void CheckAxisDefinition(IEnumerable<KeyValuePair<string, object>> list, IAxisSetupDataModel dataModel, StringBuilder issueReport) {

        int fileAxisType = (int)list.Single(kvp => kvp.Key.Equals("DR191")).Value;
        int fileAxisMode = (int)list.Single(kvp => kvp.Key.Equals("DR192")).Value;
        int dataModelAxisType = dataModel.Axis.IsLinear ? 1 : 2;
        int dataModeAxisMode = dataModel.Axis.IsNormal ? 0 : 1;

        if (fileAxisType != dataModelAxisType) {
          string issue = MotionResources.Strings.GetString(70100);
          issueReport.AppendLine(issue);
        }
        if (fileAxisMode != dataModeAxisMode) {
          string issue = MotionResources.Strings.GetString(70101);
          issueReport.AppendLine(issue);
        }
      }

      /// <summary>
      /// Reads the file, optionally checks the axis definition, writes all loadable values to the
      /// model, then reads them back to log any mismatch.
      /// </summary>
      public static void Load(FileInfo file, IAxisSetupDataModel dataModel, MessageHandler messageHandler, bool online) {
        StringBuilder problemReport = new StringBuilder();
        var list = ReadFromFile(file, dataModel, problemReport);
        // The definition check runs only when a handler is given. Online, a mismatch throws before
        // anything is written. Offline, the user is told and loading continues.
        if (messageHandler != null) {
          // check the axis definition only for user info
          StringBuilder definitionReport = new StringBuilder();
          CheckAxisDefinition(list, dataModel, definitionReport);
          if (!string.IsNullOrEmpty(definitionReport.ToString())) {
            if (online) {
              throw new ApplicationException(definitionReport.ToString());
            } else {
              messageHandler(definitionReport.ToString());
            }
          }
        }

        var itemList = new List<KeyValuePair<IJetDataItemInfo, object>>();

        // The software ID "DR130" (device driver version) is a read only item
        // The bus IDs or the drive types should not change when loading a file
        // because the user can change it in the UI and a change during the
        // resume is not allowed

        foreach (var kvp in list) {
          // DR191 and DR192 are excluded as well, so the file never overwrites the axis type and
          // mode the configuration defines.
          if (!kvp.Key.Equals("DR130") && !kvp.Key.Equals("DR227") && !kvp.Key.Equals("DR191") && !kvp.Key.Equals("DR192")) {
            var itemInfo = dataModel.GetDataItemInfo(kvp.Key);
            itemList.Add(new KeyValuePair<IJetDataItemInfo, object>(itemInfo, kvp.Value));

            // DR502 holds the old form of the resolution. Its value is also converted into DR618
            // by dividing it by the current DR619: DR502 = 4096 and DR619 = 1024 give DR618 = 4.0.
            // If reading DR619 returns an empty list, the conversion is skipped.
            if (kvp.Key.Equals("DR502")) {
              var encoderResInfo = dataModel.GetDataItemInfo("DR619");
              // convert encoder resolution from old to new
              var encoderResList = dataModel.GetValues(new List<IJetDataItemInfo> { encoderResInfo }, online);
              if (encoderResList.Count != 0) {
              // Both casts need boxed doubles. The DR502 value is a double only if its item type
              // was read as float or double.
              var encoderRes = (double)encoderResList.Last(x => x.Key.ID.Equals("DR619")).Value;
                 var res = (double)kvp.Value;
                 var resInfo = dataModel.GetDataItemInfo("DR618");
                 double val = res / encoderRes;
              itemList.Add(new KeyValuePair<IJetDataItemInfo, object>(resInfo, val));
              }
            }
          }
        }

        // Values are written in one call and then verified; the verification step never throws.
        dataModel.SetValues(itemList, online);
        CheckLoad(dataModel, itemList, online);
      }

      /// <summary>
      /// Reads back every written item and logs each value that differs. The reference is the last
      /// written pair for an item, because an ID can appear twice in itemList.
      /// </summary>
      private static void CheckLoad(IAxisSetupDataModel dataModel, List<KeyValuePair<IJetDataItemInfo, object>> itemList, bool online) {
        try {
          // get the values -> compare them with itemList
          var listGet = dataModel.GetValues(itemList.Select(kvp => kvp.Key).ToList(), online);
          foreach (KeyValuePair<IJetDataItemInfo, object> kvpGet in listGet) {
            KeyValuePair<IJetDataItemInfo, object> kvpSet = itemList.Last(kvp => kvp.Key.Equals(kvpGet.Key));
            // NOTE: Converting values from one type to another could produce round errors!
            bool ok = kvpSet.Value.Equals(kvpGet.Value);
            if (kvpSet.Value is double) {
              // Doubles are compared through NumberUtilities.AreEqual with 3 as its extra argument
              // instead of exact equality, to absorb rounding from type conversions.
              double setValue = (double)Convert.ChangeType(kvpSet.Value, typeof(double));
              double getValue = (double)Convert.ChangeType(kvpGet.Value, typeof(double));
              ok = NumberUtilities.AreEqual(setValue, getValue, 3);
            } else if (kvpSet.Value is int) {
              // For ints whose entry has a bits attribute, only the masked bits count. Bits "0,3"
              // give mask 9, so writing 9 and reading 11 still matches because 9 & 9 equals 11 &
              // 9.
              int bitMask = MotionParameterFile.FindEntryByJetID(ModuleType, kvpSet.Key.ID).BitMask;
              if (bitMask > 0) {
                int setValue = (int)Convert.ChangeType(kvpSet.Value, typeof(int));
                int getValue = (int)Convert.ChangeType(kvpGet.Value, typeof(int));
                ok = (setValue & bitMask) == (getValue & bitMask);
              }
            }
            if (!ok) {
              System.Diagnostics.Trace.TraceWarning(string.Format("Loading parameter failed for {0}: expected {1} but was {2}",
                kvpGet.Key.ID, kvpSet.Value, kvpGet.Value));
            }
          }
        } catch (Exception ex) {
          // Any failure during verification is only traced, so this step never reports the load as
          // failed.
          System.Diagnostics.Trace.TraceWarning(ex.StackTrace);
        }
      }

      /// <summary>
      /// Writes a new register-list file. It contains the SD1001 header, comment lines and optional
      /// extended parameters, then one RS or QS line per configured entry in section order.
      /// </summary>
      public static void Save(FileInfo file, IAxisSetupDataModel dataModel, bool online) {
        IController controller = dataModel.Controller;
        IAxis axis = dataModel.Axis;

        // create group for getting key items
        var itemGroup = dataModel.CreateGroup("MotionParameterFile");
        // All values are read once up front, and each entry below looks up its value in this list
        // by ID.
        List<KeyValuePair<IJetDataItemInfo, object>> values = GetSaveItems(dataModel, online);

        IList<Section> sections = configMap[ModuleType];

        // An existing file is overwritten, because append is false.
        using (StreamWriter ds = new StreamWriter(file.FullName, false, ConfigBuilder.JavaScriptCompatibleEncoding)) {
          ds.WriteLine("SD1001");
          ds.WriteLine(string.Format("; {0} DATA FILE - Solnolia AG", controller.ControllerType.Name));
          // Third header line: the full path, which GetMetaData reads back as the module name
          // recorded on disk.
          ds.WriteLine(string.Format("; {0}", file.FullName));
          ds.WriteLine(string.Format("; Version 1.1     {0}", DateTime.Now.ToString("F")));
          // When the file is loaded for another axis, RequiresPatch compares this base with that
          // axis's base.
          ds.WriteLine(string.Format("; Offset {0}", controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis)));
          ds.WriteLine(";");

          // Fill with file contents of extended parameter file
          var extFileName = file.FullName.Replace(".da", "_ExtPara.txt");

          // The Replace leaves the name unchanged when it contains no ".da", and the inequality
          // test then skips the extended file. For "X1.da" the extended file is "X1_ExtPara.txt".
          if (extFileName != file.FullName && File.Exists(extFileName)) {
            // append content of extended parameter fil
            using (StreamReader sr = new StreamReader(extFileName)) {
              uint registerNumber = controller.ControllerType.Motion.JX2.GetRegister(dataModel.Axis);
              ds.WriteLine("; Extended Parameters");

              string line;
              while ((line = sr.ReadLine()) != null) {
                // Only RS and QS lines are copied. The register base divided by 1000 is placed in
                // front of the relative number, so with base 12000 "RS 502 5" becomes "RS 12502
                // 5". All other lines of the extended file are dropped.
                string refactorLine = line.Replace("RS ", "RS " + (registerNumber / 1000));
                if (!refactorLine.Equals(line)) {
                  ds.WriteLine(refactorLine);
                }

                refactorLine = line.Replace("QS ", "QS " + (registerNumber / 1000));
                if (!refactorLine.Equals(line)) {
                  ds.WriteLine(refactorLine);
                }
              }
            }
          }

          DriveType drive = axis.Info.DriveType;
          Version osVersion = GetAxisOsVersion(axis);
          // These three IDs are written even when the register table marks them unavailable for
          // this drive and OS version.
          List<string> exceptions = new List<string>() { "DR116", "DR196", "DR619" };

          foreach (Section section in sections) {
            // The section name is written as a bare line. ReadFromFile ignores it because it
            // starts with neither RS nor QS.
            ds.WriteLine(section.Name);
            foreach (SectionEntry entry in section.Entries) {
              try {
                // for new item use false in GetRegisterNo
                IJetDataItemBase item = itemGroup.GetDataItem(entry.ID);

                if (!JM2xxRegisterInfo.IsAvailable(item.ItemInfo.ID, drive, osVersion)
                    && !exceptions.Contains(item.ItemInfo.ID)) continue;

                if (item.ItemInfo.ID.Equals("DR117")) {
                  // DR117 is written only when the encoder type in DR577 has an editable
                  // resolution. DR577 defaults to -1 if it is missing, and an unknown encoder type
                  // also skips DR117.
                  EncoderType encoderType = EncoderType.Get(GetValue(values, "DR577", -1));
                  if (encoderType == null || !encoderType.IsResolutionEditable) continue;
                }

                if (item.ItemInfo.ID.Equals("DR502")) {
                  // DR502 is left out when DR618 exists for this drive, so only one of the two
                  // resolution forms is saved. Load converts DR502 into DR618 when it reads older
                  // files.
                  if (JM2xxRegisterInfo.IsAvailable("DR618", drive, osVersion)) continue;
                }

                if (item.ItemInfo.ID.Equals("DR228") || item.ItemInfo.ID.Equals("DR229")) {
                  // DR228 and DR229 are saved only when DR508 is 16. A missing DR508 defaults to
                  // 16, so in that case they are written.
                  if (GetValue(values, "DR508", 16) != 16) continue;
                }

                // Absolute register number of this item for this axis.
                uint registerNumber = JM2xxRegisterInfo.GetRegisterNo(dataModel.Controller.ControllerType, dataModel.Axis, item.ItemInfo, false);
                // An entry can take its value from another item (valueSource) and still be saved
                // under its own register.
                IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(entry.ValueSourceID) ? item : itemGroup.GetDataItem(entry.ValueSourceID);
                if (item is IJetNumericDataItem<int>) {
                  var sourceItem = (IJetNumericDataItem<int>)valueSourceItem;
                  // Fixed entries write their XML text as is. Otherwise the last value read for
                  // the source item is written, so the source must be among the save items; if it
                  // is not, Last throws and the catch below skips the entry.
                  var sourceItemValue = entry.FixValue ? null : values.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                  string value = entry.FixValue ? entry.Value : sourceItemValue.ToString();
                  ds.WriteLine(string.Format("RS {0} {1}", registerNumber, value));
                } else if (item is IJetNumericDataItem<double>) {
                  string value = string.Empty;
                  if (entry.FixValue) {
                    value = entry.Value;
                  } else {
                    var sourceItem = (IJetNumericDataItem<double>)valueSourceItem;
                    var sourceItemValue = (double)values.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                    var formatString = GetDoubleFormatString(sourceItem.ItemInfo.ValueInfo, itemGroup);
                    // Doubles are written with at least five optional decimals; see
                    // GetDoubleFormatString.
                    value = NumberUtilities.DoubleToString(sourceItemValue, formatString);
                  }
                  ds.WriteLine("QS {0} {1}", registerNumber, value);
                }
              } catch (Exception ex) {
                // A failing entry is traced and left out, and the rest of the file is still
                // written.
                System.Diagnostics.Trace.TraceWarning("Saving parameter failed for {0}\n{1}", entry.ID, ex.StackTrace);
              }
            }
          }
        }
      }

      /// <summary>
      /// Builds STX source for a function that assigns each writable saved parameter through its
      /// name in the API reference. Returns an empty string when the model has no API reference.
      /// With genericFunction set, the function takes a pointer parameter named ax instead of using
      /// the axis's global name.
      /// </summary>
      public static string ToStxFunction(bool genericFunction, IAxisSetupDataModel dataModel, bool online) {
        ApiReference apiReference = dataModel.GetApiReference();
        if (apiReference == null) return string.Empty;

        IAxis axis = dataModel.Axis;

        // create group for getting key items
        var itemGroup = dataModel.CreateGroup("MotionParameterFile");
        List<KeyValuePair<IJetDataItemInfo, object>> values = GetSaveItems(dataModel, online);

        IList<Section> sections = configMap[ModuleType];
        StringBuilder strBuilder = new StringBuilder();
        string axisGlobalName = genericFunction ? "ax" : axis.Name;

        // start file - function header
        if (genericFunction) {
          // The generic form gives "function InitializeAxis(ax : pointer to Axis)"; otherwise an
          // axis named Axis1 gives "function InitializeAxis1()".
          strBuilder.AppendLine(string.Format("function InitializeAxis({0} : pointer to Axis)", axisGlobalName));
        }
        else {
          strBuilder.AppendLine(string.Format("function Initialize{0}()", axisGlobalName));
        }

        DriveType drive = axis.Info.DriveType;
        Version osVersion = GetAxisOsVersion(axis);
        List<string> exceptions = new List<string>() { "DR116", "DR196", "DR619" };

        foreach (Section section in sections) {
          StringBuilder sectionBuilder = new StringBuilder();
          foreach (SectionEntry entry in section.Entries) {
            try {
              // for new item use false in GetRegisterNo
              IJetDataItemBase item = itemGroup.GetDataItem(entry.ID);
              // Read-only items cannot be assigned, so they produce no line. Save does not apply
              // this filter.
              if (item.ItemInfo.IsReadOnly) continue;
              // The same availability and dependency rules as in Save decide which entries appear.
              if (!JM2xxRegisterInfo.IsAvailable(item.ItemInfo.ID, drive, osVersion)
                  && !exceptions.Contains(item.ItemInfo.ID)) continue;

              if (item.ItemInfo.ID.Equals("DR117")) {
                EncoderType encoderType = EncoderType.Get(GetValue(values, "DR577", -1));
                if (encoderType == null || !encoderType.IsResolutionEditable) continue;
              }

              if (item.ItemInfo.ID.Equals("DR502")) {
                if (JM2xxRegisterInfo.IsAvailable("DR618", drive, osVersion)) continue;
              }

              if (item.ItemInfo.ID.Equals("DR228") || item.ItemInfo.ID.Equals("DR229")) {
                if (GetValue(values, "DR508", 16) != 16) continue;
              }

              IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(entry.ValueSourceID) ? item : itemGroup.GetDataItem(entry.ValueSourceID);
              if (item is IJetNumericDataItem<int>) {
                var sourceItemValue = entry.FixValue ? null : values.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                string value = entry.FixValue ? entry.Value : sourceItemValue.ToString();
                // Items without an STX name in the API reference are skipped.
                string stxItem = apiReference[valueSourceItem.ItemInfo.ID].GetStx(axis);
                if (!string.IsNullOrEmpty(stxItem)) {
                  // first do a replacement if the global name should be axN
                  if (genericFunction && stxItem.StartsWith(axis.Name)) {
                    var axisRegex = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(axis.Name));
                    stxItem = axisRegex.Replace(stxItem, axisGlobalName, 1);
                  }

                  IJetEnumItem enumItem = valueSourceItem.ItemInfo.ValueInfo.EnumItem;
                  // Enum-valued items are written as EnumID.OptionID instead of a number, so the
                  // value must parse as an int.
                  if (enumItem != null) {
                    var enOption = enumItem.GetOption(int.Parse(value));
                    value = string.Format("{0}.{1}", enumItem.ID, enOption.ID);
                  }

                  sectionBuilder.AppendLine(string.Format("    {0} := {1};", stxItem, value));
                }
              } else if (item is IJetNumericDataItem<double>) {
                string value = string.Empty;
                if (entry.FixValue) {
                  value = entry.Value;
                } else {
                  var sourceItem = (IJetNumericDataItem<double>)valueSourceItem;
                  var sourceItemValue = (double)values.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
                  // Here the double goes through MotionUtilities.GetFormattedValue and is printed
                  // without a format string, unlike in Save.
                  sourceItemValue = MotionUtilities.GetFormattedValue(sourceItem.ItemInfo.ValueInfo, sourceItemValue, itemGroup);
                  value = NumberUtilities.DoubleToString(sourceItemValue);
                }

                string stxItem = apiReference[valueSourceItem.ItemInfo.ID].GetStx(axis);
                if (!string.IsNullOrEmpty(stxItem)) {
                  // first do a replacement if the global name should be axN
                  if (genericFunction && stxItem.StartsWith(axis.Name)) {
                    var axisRegex = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(axis.Name));
                    stxItem = axisRegex.Replace(stxItem, axisGlobalName, 1);
                  }

                  sectionBuilder.AppendLine(string.Format("    {0} := {1};", stxItem, value));
                }
              }
            } catch (Exception ex) {
              System.Diagnostics.Trace.TraceWarning("Saving parameter failed for {0}\n{1}", entry.ID, ex.StackTrace);
            }
          }

          // A section that produced no assignment is omitted together with its comment line.
          if (sectionBuilder.Length > 0) {
            strBuilder.AppendLine(string.Format("    // {0}", section.Name));
            strBuilder.AppendLine(sectionBuilder.ToString());
          }
        }

        // end function
        strBuilder.AppendLine("end_function\n\n");

        return strBuilder.ToString();
      }
    }

    /// <summary>
    /// Handles the INI-like MC format. It holds a Version header, the file path, and lines of these
    /// forms: '$AXIS [n] fct-param name value', '%DRIVE [n] register name value', '&amp;DRIVE [n]
    /// or [n-k] main-sub name value', and '#INFO' lines. Here n is the axis object number and k a
    /// super-axis index.
    /// </summary>
    private class MCAxisParameterFile {

      /// <summary>
      /// Accepts a file only if it has an $AXIS line and also the drive lines this axis kind needs.
      /// Virtual, shadow and external axes need none, JX2-compatible axes need %DRIVE, and EtherCAT
      /// or CANopen axes need &amp;DRIVE. Any other axis kind, and any read error, gives false.
      /// </summary>
      public static bool IsParameterFile(FileInfo file, IAxisSetupDataModel dataModel) {
        bool result = false;
        if (file != null && file.Exists) {
          try {
            List<string> lines = File.ReadAllLines(file.FullName).Select(l => l.Trim()).Where(l => !string.IsNullOrEmpty(l)).ToList();
            var axisLines = lines.Where(l => l.StartsWith("$AXIS ")).ToList();
            var stdDriveLines = lines.Where(l => l.StartsWith("%DRIVE ")).ToList();
            var extDriveLines = lines.Where(l => l.StartsWith("&DRIVE ")).ToList();
            if (axisLines.Any()) {
              // check according to axis type
              AxisType axisInfo = dataModel.Axis.Info;
              if (axisInfo.IsVirtualAxis || axisInfo.IsShadowAxis || axisInfo.IsExternalAxis) {
                result = true;
              } else if (axisInfo.CompatibilityJX2 || axisInfo.IsExternalAxisJX2) {
                result = stdDriveLines.Any();
              } else if (axisInfo.CompatibilityEtherCAT || axisInfo.CompatibilityCANopen) {
                result = extDriveLines.Any();
              }
            }
          } catch (Exception) {
            // ignore exception
          }
        }
        return result;
      }

      public static bool IsCompatible(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder issueReport) {
        if (RequiresPatch(file, dataModel)) {
          string issue = MotionResources.Strings.GetString(70109);
          issueReport.AppendLine(issue);
        }
        return issueReport.Length == 0;
      }

      /// <summary>
      /// Looks only at the first axis or drive line and compares its axis number with this axis's
      /// object number. A file without such lines needs no patch.
      /// </summary>
      public static bool RequiresPatch(FileInfo file, IAxisSetupDataModel dataModel) {
        if (!IsParameterFile(file, dataModel)) return false;

        using (StreamReader sr = new StreamReader(file.FullName)) {
          string line;
          while ((line = sr.ReadLine()) != null) {
            if (line.StartsWith("$AXIS ") || line.StartsWith("%DRIVE ") || line.StartsWith("&DRIVE ")) {
              string[] arr = line.Split(new[] { ' ', '\t' },3, StringSplitOptions.RemoveEmptyEntries);
              // The brackets are trimmed and any super-axis suffix is cut off, so both "[5-2]" and
              // "[5]" give "5".
              var no = arr[1].Trim(new[] { '[', ']' });
              var noParts = no.Split(new[] { '-' },3, StringSplitOptions.RemoveEmptyEntries);
              if (noParts.Length > 1) {
                no = noParts[0];
              }
              return int.Parse(no) != dataModel.Axis.ObjectNumber;
            }
          }
        }
        return false;
      }

      /// <summary>
      /// Copies the file into a new temp file with every axis and drive line re-addressed to this
      /// axis's object number. Throws ArgumentException if the source is not a parameter file this
      /// axis accepts. The caller owns the temp file.
      /// </summary>
      public static FileInfo CreateFile(FileInfo srcFile, IAxisSetupDataModel dataModel) {
        if (!IsParameterFile(srcFile, dataModel)) {
          throw new ArgumentException("Invalid parameter file");
        }

        string[] lines;
        using (StreamReader sr = new StreamReader(srcFile.FullName)) {
          // Splits on '\n' only. The Trim below removes any '\r', and empty lines are kept.
          lines = sr.ReadToEnd().Split(new[] { '\n' });
        }

        string axisNo = Convert.ToString(dataModel.Axis.ObjectNumber);

        var file = new FileInfo(Path.GetTempFileName());

        using (StreamWriter sw = new StreamWriter(file.FullName)) {
          foreach (string l in lines) {
            string line = l.Trim();
            // The tests use the untrimmed line, so indented lines are only trimmed and not
            // rewritten.
            if (l.StartsWith("Version ")) {
              line = string.Format("Version 1.1     {0}", DateTime.Now.ToString("F"));
            }else if (l.StartsWith("$AXIS ") || l.StartsWith("%DRIVE ") || l.StartsWith("&DRIVE ")) {
              string[] lineParts = l.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
              string[] varNameParts = lineParts[1].Split(new[] { '[', '-', ']' }, 3, StringSplitOptions.RemoveEmptyEntries);
              // The super-axis index survives re-addressing. With object number 5, "&DRIVE [3-2]
              // 41-16 Name 7" becomes "&DRIVE [5-2]", four padding spaces and the rest of the
              // line. Without an index, six spaces pad the column.
              var superAxisIdx = varNameParts.Length > 1 ? string.Format("-{0}", varNameParts[1]) : string.Empty;
              var spacesCount = 6 - superAxisIdx.Length;
              line =
                $"{lineParts[0]} [{axisNo}{superAxisIdx}]{new string(' ', spacesCount)}{lineParts[2]}";
            }

            sw.WriteLine(line.Trim());
          }
        }

        return file;
      }

      /// <summary>
      /// Maps each recognised line to an item ID from the axis's SetupGroup configuration and
      /// parses its value by item type. It skips unknown lines, lines without a configured entry,
      /// fixed-value entries and entries whose target is "---".
      /// </summary>
      private static IEnumerable<KeyValuePair<string, object>> ReadFromFile(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder problemReport) {
        string jetModule = dataModel.Axis.Info.SetupGroup;
        var itemList = new List<KeyValuePair<string, object>>();
        using (var sr = new StreamReader(file.FullName)) {
          string line;
          while ((line = sr.ReadLine()) != null) {
            if (!string.IsNullOrEmpty(line)) {
              try {
                string[] item = line.Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                string itemId = null;

                switch (item[0]) {
                  case "$AXIS":
                    // Category (e.g. 38-[1]) or
                    // variable check (e.g. 12-0-[1])
                    string[] categoryIdx = item[2].Split(new Char[] { '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    int catNo = int.Parse(categoryIdx[0]);
                    int arrayIdx = int.Parse(categoryIdx[1]);
                    // Function and parameter numbers become two-digit pairs, so "38-1" gives
                    // MC013801.
                    itemId = string.Format("MC01{0:00}{1:00}", catNo, arrayIdx);
                    break;
                  case "%DRIVE":
                    // JM2xx devices
                    int regNo = int.Parse(item[2]);
                    // The register number is used unchanged, so "502" gives DR502.
                    itemId = string.Format("DR{0}", regNo);
                    break;
                  case "&DRIVE":
                    // Device manager items
                    string superAxixIdx;
                    string[] arrayIndices = item[1].TrimStart(new[] { '[' }).TrimEnd(new[] { ']' }).Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    if (arrayIndices.Length > 1) {
                      // A super-axis index becomes an X suffix: "[5-2]" gives X02, and "41-16"
                      // then yields DM044116X02. Without an index the ID is DM044116.
                      superAxixIdx = string.Format("X{0:00}", int.Parse(arrayIndices[1]));
                    } else {
                      superAxixIdx = string.Empty;
                    }
                    string[] indices = item[2].Split(new Char[] { '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    var subDevice = int.Parse(indices[0]);
                    var channel = int.Parse(indices[1]);
                    itemId = string.Format("DM04{0:00}{1:00}{2:00}", subDevice, channel, superAxixIdx);
                    break;
                  case "#INFO":
                    // The items are not in the XML file
                    SectionEntry iniInfoEntry = FindEntryByName(jetModule, item[3]);
                    itemId = iniInfoEntry == null ? null : iniInfoEntry.ID;
                    break;
                }

                if (itemId == null) continue;

                // Find item with the given id in XML file.
                // Also find entry with reference in the value source element
                SectionEntry entry = FindEntryByJetID(jetModule, itemId);
                if (entry == null) continue;

                // Fixed-value entries keep their XML value and are never loaded from the file.
                if (entry.FixValue) continue;

                // The value target is used for backward compatibility reasons.
                itemId = string.IsNullOrEmpty(entry.ValueTargetID) ? itemId : entry.ValueTargetID;
                if (itemId.Equals(NO_TARGET)) continue;

                // The value is the fifth whitespace-separated token, or empty if the line has
                // fewer tokens; bool.Parse throws on an empty string.
                string value = item.Length > 4 ? item[4] : string.Empty;
                IJetDataItemInfo itemInfo = dataModel.GetDataItemInfo(itemId);

                if (JetDataItemUtilities.IsIntType(itemInfo)) {
                  // Int items are parsed as a double and truncated, as in the register format.
                  var intVal = (int)NumberUtilities.ParseDouble(value);
                  itemList.Add(new KeyValuePair<string, object>(itemId, intVal));
                } else if (JetDataItemUtilities.IsDoubleType(itemInfo)) {
                  itemList.Add(new KeyValuePair<string, object>(itemId, NumberUtilities.ParseDouble(value)));
                } else if (itemInfo.Type.Equals("bool")) {
                  itemList.Add(new KeyValuePair<string, object>(itemId, bool.Parse(value)));
                } else if (itemInfo.Type.Equals("string")) {
                  itemList.Add(new KeyValuePair<string, object>(itemId, value));
                } else {
                  string msg = string.Format("Entry ignored: {0} = {1}  (line: {2} in file {3})",
                    item[2], item[4], line, file.FullName);
                  System.Diagnostics.Trace.TraceWarning(msg);
                  if (problemReport != null) {
                    problemReport.AppendLine(msg);
                  }
                }
              } catch (Exception ex) {
                System.Diagnostics.Trace.TraceWarning("Error while reading line '{0}' in file '{1}': {2}",
                  line, file.FullName, ex.Message);
                // Failures are logged and rethrown, which aborts the whole load.
                throw;
              }
            }
          }
        }

        return itemList;
      }

      /// <summary>
      /// Reads the file and writes every non-fixed value to the model. Online on a simulation axis,
      /// MC parameters go to the controller first and all other items only to the offline model.
      /// </summary>
      public static void Load(FileInfo file, IAxisSetupDataModel dataModel, MessageHandler messageHandler, bool online) {

        string jetModule = dataModel.Axis.Info.SetupGroup;
        StringBuilder fileReadReport = new StringBuilder();
        var list = ReadFromFile(file, dataModel, fileReadReport);
        if (messageHandler != null) {
          StringBuilder definitionReport = new StringBuilder();

          if (!string.IsNullOrEmpty(definitionReport.ToString())) {
            if (online) {
              throw new ApplicationException(definitionReport.ToString());
            } else {
              messageHandler(definitionReport.ToString());
            }
          }
        }

        var itemList = new List<KeyValuePair<IJetDataItemInfo, object>>();

        foreach (var kvp in list) {
          var entry = MotionParameterFile.FindEntryByJetID(jetModule, kvp.Key);
          if (!entry.FixValue) {
            var itemInfo = dataModel.GetDataItemInfo(kvp.Key);
            itemList.Add(new KeyValuePair<IJetDataItemInfo, object>(itemInfo, kvp.Value));
          }
        }

        // The two-step write applies only online on simulation axes. In every other case all items
        // are written in one call with the given online flag.
        if (online && dataModel.Axis.IsSimulationAxis) {
          // Set MC parameters first, because others could depend on them
          var mcItems = itemList.Where(kvp => kvp.Key.ID.StartsWith("MC")).ToList();
          dataModel.SetValues(mcItems, online);

          // Now set others
          var otherItems = itemList.Where(kvp => !kvp.Key.ID.StartsWith("MC")).ToList();
          dataModel.SetValues(otherItems, false);
          // controller not needed
        } else {
          dataModel.SetValues(itemList, online);
        }
      }

      /// <summary>
      /// Writes a new INI-like file for this axis: the header, optional extended parameters, then
      /// one line per entry for each section that the configured MCX version supports.
      /// </summary>
      public static void Save(FileInfo file, IAxisSetupDataModel dataModel, bool online) {
        // Used only to gate DM items when online; see the check further down.
        Version deviceManagerVersion = GetDeviceManagerVersion(dataModel, online);
        IAxis axis = dataModel.Axis;
        Version osVersion = GetAxisOsVersion(axis);

        // GetAxisOsVersion gives 0.0 for an empty version string, so that case is checked as well.
        if ((osVersion == (Version)null || string.IsNullOrEmpty(axis.Version)) && axis.Info.IsExternalAxisJX2) {
          //No OS version found. Search in AxisCompatiblity.xml for MaxOSVersion of NC-Axes
          List<Version> verSortedList = new List<Version>(axis.Info.OSVersions);
          // For an external JX2 axis without a usable OS version, the highest version in the axis
          // info's OS version list is used instead. First throws if that list is empty.
          verSortedList.Sort();
          verSortedList.Reverse();
          osVersion = verSortedList.First();
        }

        // Takes one snapshot of all save values; every non-fixed entry below is formatted from it.
        DataProvider dataProvider = new DataProvider(dataModel, online);

        IList<Section> sections = configMap[axis.Info.SetupGroup];

        // Creates the target directory when it does not exist yet.
        if (file.Directory != null && !Directory.Exists(file.Directory.FullName)) {
          Directory.CreateDirectory(file.Directory.FullName);
        }

        using (StreamWriter ds = new StreamWriter(file.FullName, false, ConfigBuilder.JavaScriptCompatibleEncoding)) {

          // write header
          var version = HardwareConfigurationUtilities.IsMcxV3(dataModel.ConfiguredMcxVersion) ? new Version(3, 0) : new Version(1, 2);
          // MCX V3 configurations get "Version 3.0" and all others "Version 1.2", followed by the
          // current time in the long 'F' pattern. GetMetaData reads the path on the second line.
          ds.WriteLine(String.Format("Version {0}     {1:F}", version.ToString(2), DateTime.Now));
          ds.WriteLine("{0}", file.FullName);
          ds.WriteLine("");

          // Fill with file contents of extended parameter file
          var extFileName = file.FullName.Replace(".ini", "_ExtPara.txt");

          // As in the register format, ".ini" is swapped for "_ExtPara.txt". The extended file is
          // used only if the name changed and the file exists.
          if (extFileName != file.FullName && File.Exists(extFileName)) {
            // append content of extended parameter fil
            using (StreamReader sr = new StreamReader(extFileName)) {
              ds.WriteLine("-----------------------------------------------------");
              ds.WriteLine("(-) Extended Parameters");
              ds.WriteLine("-----------------------------------------------------");
              string line;
              while ((line = sr.ReadLine()) != null) {
                string extLine = line;
                // Every line is copied, with the axis address inserted after each tag. For object
                // number 5, "$AXIS 38-1 X 5" becomes "$AXIS [5]" followed by two tabs and the rest
                // of the line.
                extLine = extLine.Replace("$AXIS", string.Format("$AXIS [{0}]\t\t", axis.ObjectNumber));
                extLine = extLine.Replace("%DRIVE", string.Format("%DRIVE [{0}]\t\t", axis.ObjectNumber));
                extLine = extLine.Replace("&DRIVE", string.Format("&DRIVE [{0}]\t\t", axis.ObjectNumber));

                ds.WriteLine(extLine);
              }
            }
          }

          foreach (Section section in sections) {

            // A section is left out entirely when its first MC item needs an axis function that
            // the configured MCX version lacks.
            if (!MotionParameterFile.IsSectionSupported(section, dataModel.ConfiguredMcxVersion)) {
              continue;
            }

            ds.WriteLine("");
            ds.WriteLine("-----------------------------------------------------");
            ds.WriteLine(section.Name);
            ds.WriteLine("-----------------------------------------------------");
            foreach (SectionEntry entry in section.Entries) {
              string jetID = entry.ID;
              string entryName = entry.Name;
              string entryValue = string.Empty;
              switch (jetID) {
                // Unit-related entries are taken from the axis, not from the data model. Linear
                // unit items carry the axis units only on linear axes and rotary unit items only
                // on rotary axes; in the other case the entry's XML text is written.
                case "MC014002":
                  entryValue = Convert.ToString(axis.UnitSpeedSpecifiedIn);
                  break;
                case "MC014004":
                  entryValue = Convert.ToString(axis.UnitAccelerationSpecifiedIn);
                  break;
                case "MC018501":
                  entryValue = axis.IsLinear ? Convert.ToString(axis.UnitPosition) : entry.Value;
                  break;
                case "MC018502":
                  entryValue = axis.IsLinear ? Convert.ToString(axis.UnitSpeed) : entry.Value;
                  break;
                case "MC018503":
                  entryValue = axis.IsLinear ? Convert.ToString(axis.UnitAcceleration) : entry.Value;
                  break;
                case "MC018504":
                  entryValue = axis.IsLinear ? Convert.ToString(axis.UnitJerk) : entry.Value;
                  break;
                case "MC018505":
                  entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitPosition) : entry.Value;
                  break;
                case "MC018506":
                  entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitSpeed) : entry.Value;
                  break;
                case "MC018507":
                  entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitAcceleration) : entry.Value;
                  break;
                case "MC018508":
                  entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitJerk) : entry.Value;
                  break;
                default:
                  entryValue = entry.FixValue ? entry.Value : dataProvider.GetValueAsString(entry);
                  break;
              }

              // When online, DM items that need a newer device manager than the connected one are
              // left out. DM041116 is written as an #INFO line instead, so its name and value
              // still appear.
              if (online && jetID.StartsWith("DM")) {
                var requiredVersion = DevicePropertyInfo.GetRequiredMinVersion(jetID);
                if (deviceManagerVersion.CompareTo(requiredVersion) < 0) {
                  if (!jetID.Equals("DM041116")) {
                    // DM041116 could be used as header, due to the fact it does not exists 
                    continue;
                  } else {
                    // The number column of #INFO lines holds the text XXX; ReadFromFile resolves
                    // such lines by name.
                    ds.WriteLine("#INFO  [{0}]      {1}        {2,-40}{3}", axis.ObjectNumber, "XXX", entryName, entryValue);
                    continue;
                  }
                }
              }

              // The line format depends on the item's ID prefix; see WriteMCAxisIniFileItem.
              WriteMCAxisIniFileItem(ds, axis, osVersion, dataModel.GetDataItemInfo(jetID), entryName, entryValue);
            }
          }
        }

      }

      /// <summary>
      /// Writes one line for an item and picks the tag from the ID prefix: DR gives %DRIVE, DM
      /// gives &amp;DRIVE, VIRT. gives #INFO, and any other ID is parsed as an MC parameter and
      /// gives $AXIS. DR and DM lines are written only if the item exists for the axis's drive type
      /// and OS version. The symbolic name takes precedence over the entry's name.
      /// </summary>
      private static void WriteMCAxisIniFileItem(StreamWriter writer, IAxis axis, Version osVersion, IJetDataItemInfo itemInfo, string defaultName, string value) {
        string jetId = itemInfo.ID;
        string itemName = string.IsNullOrEmpty(itemInfo.SymbolicName) ? defaultName : itemInfo.SymbolicName;
        if (jetId.StartsWith("DR")) {
          // Device drive item
          string itemNo = jetId.Substring(2);
          if (JM2xxRegisterInfo.IsAvailable(jetId, axis.Info.DriveType, osVersion)) {
            writer.WriteLine("%DRIVE [{0}]      {1}       {2,-40}{3}", axis.ObjectNumber, itemNo, itemName, value);
          }
        } else if (jetId.StartsWith("DM")) {
          // Device manager item
          string mainVarIdx = jetId.Substring(4, 2);
          // Characters 4-5 and 6-7 of the ID are the two indices, so DM044116 gives 41 and 16, the
          // reverse of the ID that ReadFromFile builds.
          string subVarIdx = jetId.Substring(6, 2);
          if (DevicePropertyInfo.IsAvailable(jetId, axis.Info.DriveType, osVersion)) {
            // An X suffix marks a super-axis item: DM044116X02 splits into two parts and is
            // written as "&DRIVE [5-2]" with index 2.
            string[] jetIdParts = jetId.Split(new[] { 'X' }, StringSplitOptions.RemoveEmptyEntries);
            if (jetIdParts.Length > 1) {
              // Super axis
              writer.WriteLine("&DRIVE [{0}-{5}]    {1,2}-{2,-2}      {3,-40}{4}", axis.ObjectNumber, mainVarIdx, subVarIdx, itemName, value, int.Parse(jetIdParts[1]));
            } else {
              writer.WriteLine("&DRIVE [{0}]      {1,2}-{2,-2}      {3,-40}{4}", axis.ObjectNumber, mainVarIdx, subVarIdx, itemName, value);
            }
          }
        } else if (jetId.StartsWith("VIRT.")) {
          // Virtual variable. Not used in setup.
          writer.WriteLine("#INFO  [{0}]      {1}        {2,-40}{3}", axis.ObjectNumber, "XXX", itemName, value);
        } else {
          // MC axis item
          MCDataItemInfo.MCParamUID uid = MCDataItemInfo.MCParamUID.Parse(jetId);
          // Function and parameter numbers come from the parsed MC ID. They are written as
          // 'fct-param', right- and left-aligned in two-character fields.
          var catIdx = uid.FctNo;
          var varIdx = uid.ParamNo;
          // InitMotionAPI function needs no axis check
          writer.WriteLine("$AXIS [{0}]       {1,2}-{2,-2}      {3,-40}{4}", axis.ObjectNumber, catIdx, varIdx, itemName, value);
        }
      }

      /// <summary>
      /// Generates STX like the register-axis version, but over the SetupGroup's sections filtered
      /// by MCX version. Values are formatted by DataProvider, unit entries are taken from the
      /// axis, and read-only items are skipped. The generic form takes a pointer to MCAxis.
      /// </summary>
      public static string ToStxFunction(bool genericFunction, IAxisSetupDataModel dataModel, bool online) {
        ApiReference apiReference = dataModel.GetApiReference();
        if (apiReference == null) return string.Empty;

        var axis = dataModel.Axis;
        DataProvider dataProvider = new DataProvider(dataModel, online);

        string jetModule = axis.Info.SetupGroup;

        IList<Section> sections = configMap[jetModule];

        string axisGlobalName = genericFunction ? "ax" : axis.Name;
        StringBuilder strBuilder = new StringBuilder();

        // start file - function header
        if (genericFunction) {
          strBuilder.AppendLine(string.Format("function InitializeAxis({0} : pointer to MCAxis)", axisGlobalName));
        }
        else {
          strBuilder.AppendLine(string.Format("function Initialize{0}()", axisGlobalName));
        }
        foreach (Section section in sections) {
          if (!MotionParameterFile.IsSectionSupported(section, dataModel.ConfiguredMcxVersion)) {
            continue;
          }

          StringBuilder sectionBuilder = new StringBuilder();
          foreach (SectionEntry entry in section.Entries) {
            var itemInfo = dataModel.GetDataItemInfo(entry.ID);
            if (itemInfo.IsReadOnly) continue;

            string jetID = entry.ID;
            string entryValue = string.Empty;
            switch (jetID) {
              case "MC014002":
                entryValue = Convert.ToString(axis.UnitSpeedSpecifiedIn);
                break;
              case "MC014004":
                entryValue = Convert.ToString(axis.UnitAccelerationSpecifiedIn);
                break;
              case "MC018501":
                entryValue = axis.IsLinear ? Convert.ToString(axis.UnitPosition) : entry.Value;
                break;
              case "MC018502":
                entryValue = axis.IsLinear ? Convert.ToString(axis.UnitSpeed) : entry.Value;
                break;
              case "MC018503":
                entryValue = axis.IsLinear ? Convert.ToString(axis.UnitAcceleration) : entry.Value;
                break;
              case "MC018504":
                entryValue = axis.IsLinear ? Convert.ToString(axis.UnitJerk) : entry.Value;
                break;
              case "MC018505":
                entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitPosition) : entry.Value;
                break;
              case "MC018506":
                entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitSpeed) : entry.Value;
                break;
              case "MC018507":
                entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitAcceleration) : entry.Value;
                break;
              case "MC018508":
                entryValue = axis.IsRotatory ? Convert.ToString(axis.UnitJerk) : entry.Value;
                break;
              default:
                entryValue = entry.FixValue ? entry.Value : dataProvider.GetValueAsString(entry);
                break;
            }

            // Entries without an STX name produce nothing, although the value is still computed
            // for every writable entry.
            string stxItem = apiReference[jetID].GetStx(axis);
            if (!string.IsNullOrEmpty(stxItem)) {
              // first do a replacement if the global name should be axN
              if (genericFunction && stxItem.StartsWith(axis.Name)) {
                var axisRegex = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(axis.Name));
                stxItem = axisRegex.Replace(stxItem, axisGlobalName, 1);
              }

              // check for enum values
              IJetEnumItem enumItem = itemInfo.ValueInfo.EnumItem;
              if (enumItem != null) {
                // Enum items need an integer value here; a non-integer value throws
                // FormatException out of ToStxFunction.
                var enOption = enumItem.GetOption(int.Parse(entryValue));
                entryValue = string.Format("{0}.{1}", enumItem.ID, enOption.ID);
              }

              sectionBuilder.AppendLine(string.Format("    {0} := {1};", stxItem, entryValue));
            }
          }

          if (sectionBuilder.Length > 0) {
            strBuilder.AppendLine(string.Format("    // {0}", section.Name));
            strBuilder.AppendLine(sectionBuilder.ToString());
          }
        }

        // end function
        strBuilder.AppendLine("end_function\n\n");

        return strBuilder.ToString();
      }
    }

    /// <summary>
    /// One Section element of the XML resource: its name, an optional indexedItems flag that
    /// defaults to false, a label number, and its Item children in document order.
    /// </summary>
    internal class Section {

      public Section(XmlNode sectionNode) {
        Name = sectionNode.GetValue<string>("@name");
        IndexedItems = sectionNode.GetValue<bool>("@indexedItems", false);
        LabelNo = sectionNode.GetValue<int>("@labelNo");
        var entryList = new List<SectionEntry>();
        foreach (XmlNode entryNode in sectionNode.SelectNodes("./Item")) {
          SectionEntry entry = new SectionEntry(entryNode);
          entryList.Add(entry);
        }
        // Entries are exposed read-only in XML order, and that order sets the order of the lines
        // that Save writes.
        Entries = entryList.AsReadOnly();
      }

      public string Name { get; private set; }

      public int LabelNo { get; private set; }

      public bool IndexedItems { get; private set; }

      public IList<SectionEntry> Entries { get; private set; }
    }

    /// <summary>
    /// One Item element: its id, the optional valueSource, valueTarget and name attributes (empty
    /// when absent), the element text as a fixed value, and a bit mask built from the bits
    /// attribute.
    /// </summary>
    internal class SectionEntry {
      public SectionEntry(XmlNode entryNode) {
        ID = entryNode.GetValue<string>("@id");
        ValueSourceID = entryNode.GetValue("@valueSource", "");
        ValueTargetID = entryNode.GetValue("@valueTarget", "");
        Name = entryNode.GetValue("@name", "");
        Value = entryNode.GetValue<string>(".");
        BitMask = 0;
        string bitsValue = entryNode.GetValue<string>("@bits", "");
        // The bits attribute lists bit numbers, so "0,3" gives mask 1 | 8 = 9. A non-numeric entry
        // throws, which makes the static constructor fail.
        string[] bits = bitsValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (var bit in bits) {
          var nbr = int.Parse(bit);
          BitMask |= (1 << nbr);
        }
      }

      public string ID { get; private set; }

      public string Name { get; private set; }

      public string Value { get; private set; }

      public string ValueSourceID { get; private set; }

      public string ValueTargetID { get; private set; }

      /// <summary>
      /// Any non-empty element text makes the entry fixed. That text is written instead of a model
      /// value, and MC files never load the entry.
      /// </summary>
      public bool FixValue {
        get { return !string.IsNullOrEmpty(this.Value); }
      }

      public int BitMask {
        get;
        private set;
      }
    }

    /// <summary>
    /// Runs once before the class is first used. It loads the embedded MotionParameterFile.xml and
    /// registers each Module under every name in its comma-separated type attribute. An exception
    /// here shows up as TypeInitializationException on every later use of the class.
    /// </summary>
    static MotionParameterFile() {
      var resDesc = new XmlUtilities.ResourceDescriptor(Assembly.GetExecutingAssembly(),
        "MotionParameterFile.xml",
        typeof(MotionParameterFile).Namespace + ".MotionParameterFile.xml");

      XmlDocument doc = new XmlDocument();
      using (Stream s = XmlUtilities.GetStream(resDesc)) {
        doc.Load(s);
      }
      foreach (XmlNode node in doc.SelectNodes("//MotionParameterFile/Module")) {
        // A type attribute of "A, B" registers two keys after trimming, each with its own parsed
        // copy of the sections. A key that appears twice makes Add throw.
        string[] keys = node.Attributes["type"].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string key in keys) {
          List<Section> secList = new List<Section>();
          foreach (XmlNode sec in node.SelectNodes("./Section")) {
            Section section = new Section(sec);
            secList.Add(section);
          }
          configMap.Add(key.Trim(), secList.AsReadOnly());
        }
      }
    }

    /// <summary>
    /// Linear search in section order that returns the first entry with this ID, or null. Throws
    /// KeyNotFoundException for an unknown module.
    /// </summary>
    private static SectionEntry FindEntryByJetID(string module, string jetID) {
      foreach (Section section in configMap[module]) {
        foreach (SectionEntry entry in section.Entries) {
          if (entry.ID.Equals(jetID)) {
            return entry;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Same search as FindEntryByJetID, but by name. Entries without a name attribute have an empty
    /// name and never match a non-empty one.
    /// </summary>
    private static SectionEntry FindEntryByName(string module, string name) {
      foreach (Section section in configMap[module]) {
        foreach (SectionEntry entry in section.Entries) {
          if (entry.Name.Equals(name)) {
            return entry;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Each public entry point below chooses the MC implementation when the axis info reports IsMC
    /// and the register-list implementation otherwise.
    /// </summary>
    public static bool IsParameterFile(FileInfo file, IAxisSetupDataModel dataModel) {
      if (dataModel.Axis.Info.IsMC) {
        return MCAxisParameterFile.IsParameterFile(file, dataModel);
      } else {
        return AxisParameterFile.IsParameterFile(file, dataModel);
      }
    }

    public static bool RequiresPatch(FileInfo file, IAxisSetupDataModel dataModel) {
      if (dataModel.Axis.Info.IsMC) {
        return MCAxisParameterFile.RequiresPatch(file, dataModel);
      } else {
        return AxisParameterFile.RequiresPatch(file, dataModel);
      }
    }

    public static bool IsCompatible(FileInfo file, IAxisSetupDataModel dataModel, StringBuilder issueReport) {
      if (dataModel.Axis.Info.IsMC) {
        return MCAxisParameterFile.IsCompatible(file, dataModel, issueReport);
      } else {
        return AxisParameterFile.IsCompatible(file, dataModel, issueReport);
      }
    }

    public static FileInfo CreateFile(FileInfo srcFile, IAxisSetupDataModel dataModel) {
      if (dataModel.Axis.Info.IsMC) {
        return MCAxisParameterFile.CreateFile(srcFile, dataModel);
      } else {
        return AxisParameterFile.CreateFile(srcFile, dataModel);
      }
    }


    public static void Load(FileInfo file, IAxisSetupDataModel dataModel, MessageHandler messageHandler, bool online) {
      if (dataModel.Axis.Info.IsMC) {
        MCAxisParameterFile.Load(file, dataModel, messageHandler, online);
      } else {
        AxisParameterFile.Load(file, dataModel, messageHandler, online);
      }
    }

    public static void Save(FileInfo file, IAxisSetupDataModel dataModel, bool online) {
      if (dataModel.Axis.Info.IsMC) {
        MCAxisParameterFile.Save(file, dataModel, online);
      } else {
        AxisParameterFile.Save(file, dataModel, online);
      }
    }

    /// <summary>
    /// Reads all save items from the controller and writes them to the offline model; a null model
    /// does nothing.
    /// </summary>
    internal static void CopyOnlineToOffline(IAxisSetupDataModel dataModel) {
      if (dataModel != null) {
        var saveItemList = GetSaveItems(dataModel, true);
        dataModel.SetValues(saveItemList, false);
      }
    }

    public static string ToStxFunction(bool genericFunction, IAxisSetupDataModel dataModel, bool onlineValues) {
      if (dataModel.Axis.Info.IsMC) {
        return MCAxisParameterFile.ToStxFunction(genericFunction, dataModel, onlineValues);
      } else {
        return AxisParameterFile.ToStxFunction(genericFunction, dataModel, onlineValues);
      }
    }

    /// <summary>
    /// Rereads every save item on each call, whereas DataProvider keeps one snapshot. Fixed entries
    /// return their XML text, int items use ToString, double items go through GetFormattedValue,
    /// and any other item type gives an empty string.
    /// </summary>
    internal static string GetValueAsString(IAxisSetupDataModel dataModel, IJetDataItemGroup itemGroup, SectionEntry entry, bool online) {
      var values = GetSaveItems(dataModel, online);
      var item = itemGroup.GetDataItem(entry.ID);
      IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(entry.ValueSourceID) ? item : itemGroup.GetDataItem(entry.ValueSourceID);
      string value = string.Empty;
      if (entry.FixValue) {
        value = entry.Value;
      } else if (item is IJetNumericDataItem<int>) {
        var sourceItemValue = values.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
        value = sourceItemValue.ToString();
      } else if (item is IJetNumericDataItem<double>) {
        var sourceItem = (IJetNumericDataItem<double>)valueSourceItem;
        var sourceItemValue = (double)values.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
        sourceItemValue = MotionUtilities.GetFormattedValue(sourceItem.ItemInfo.ValueInfo, sourceItemValue, itemGroup);
        value = NumberUtilities.DoubleToString(sourceItemValue);
      }

      return value;
    }

    /// <summary>
    /// Collects the item of every entry, or its value source if one is set, in section order and
    /// reads all values in one call. With MCX V3 fixed entries are left out; otherwise they are
    /// read too. The same ID can occur several times, which is why callers take the last match.
    /// </summary>
    private static List<KeyValuePair<IJetDataItemInfo, object>> GetSaveItems(IAxisSetupDataModel dataModel, bool online) {
      string jetModule = dataModel.Axis.Info.SetupGroup;
      var itemInfoList = new List<IJetDataItemInfo>();

      IList<Section> sections = configMap[jetModule];
      bool mcV3 = HardwareConfigurationUtilities.IsMcxV3(dataModel.ConfiguredMcxVersion);
      foreach (Section section in sections) {
        foreach (SectionEntry entry in section.Entries) {
          if (!entry.FixValue || !mcV3) {
            var id = string.IsNullOrEmpty(entry.ValueSourceID) ? entry.ID : entry.ValueSourceID;
            var itemInfo = dataModel.GetDataItemInfo(id);
            itemInfoList.Add(itemInfo);
          }
        }
      }

      return dataModel.GetValues(itemInfoList, online);
    }

    /// <summary>
    /// A null or empty section counts as supported. Otherwise only the first entry decides, and
    /// only when its ID starts with MC: its function number is checked against the MCX version.
    /// </summary>
    private static bool IsSectionSupported(Section section, Version mcxVersion) {
      bool ok = true;
      if (section != null && section.Entries.Any()) {
        // Only the first item (that must exists) is relevant for checking the availability
        string itemId = section.Entries[0].ID;
        // Sample item of the actual profile variant MCV1002: "MC020410"
        if (itemId.StartsWith("MC")) {
          ok = McxUtilities.IsSupported((AxisFunction)MCDataItemInfo.MCParamUID.Parse(itemId).FctNo, mcxVersion);
        }
      }

      return ok;
    }

    /// <summary>
    /// Returns the last value for the ID converted to T. If the ID is absent (Last throws) or the
    /// value cannot be converted, it traces a warning and returns defaultValue.
    /// </summary>
    private static T GetValue<T>(IEnumerable<KeyValuePair<IJetDataItemInfo, object>> items, string itemID, T defaultValue) {
      T val = defaultValue;
      try {
        val = (T)Convert.ChangeType(items.Last(kvp => kvp.Key.ID.Equals(itemID)).Value, typeof(T));
      } catch (Exception) {
        System.Diagnostics.Trace.TraceWarning(string.Format("Value for item {0} not found.", itemID));
      }
      return val;
    }

    /// <summary>
    /// Holds a snapshot of all save values and a data item group, both taken at construction. It
    /// formats entries for MC files and STX output.
    /// </summary>
    internal class DataProvider {

      private readonly List<KeyValuePair<IJetDataItemInfo, object>> _itemValues;
      private readonly IJetDataItemGroup _itemGroup;

      public DataProvider(IAxisSetupDataModel dataModel, bool online) {
        _itemValues = GetSaveItems(dataModel, online);
        _itemGroup = dataModel.CreateGroup("MotionParameterFile");
      }

      /// <summary>
      /// Returns the availability flag of the group's item.
      /// </summary>
      public bool IsAvailable(string jetId) {
        return _itemGroup.GetDataItem(jetId).IsAvailable;
      }

      /// <summary>
      /// Does not check FixValue; callers do that. Ints use ToString, doubles use
      /// GetDoubleFormatString with at least five decimals, and string items return the source
      /// item's current value from the group rather than from the snapshot. Any other item type
      /// gives an empty string.
      /// </summary>
      public string GetValueAsString(SectionEntry entry) {
        var item = _itemGroup.GetDataItem(entry.ID);
        IJetDataItemBase valueSourceItem = string.IsNullOrEmpty(entry.ValueSourceID) ? item : _itemGroup.GetDataItem(entry.ValueSourceID);
        string value = string.Empty;
        if (item is IJetNumericDataItem<int>) {
          var sourceItemValue = _itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
          value = sourceItemValue.ToString();
        } else if (item is IJetNumericDataItem<double>) {
          var sourceItem = (IJetNumericDataItem<double>)valueSourceItem;
          var sourceItemValue = (double)_itemValues.Last(kvp => kvp.Key.ID.Equals(valueSourceItem.ItemInfo.ID)).Value;
          string formatString = GetDoubleFormatString(sourceItem.ItemInfo.ValueInfo, _itemGroup);
          value = NumberUtilities.DoubleToString(sourceItemValue, formatString);
        } else if (item is IJetDataItem<string>) {
          value = ((IJetDataItem<string>)valueSourceItem).Value;
        }
        return value;
      }
    }
  }
}
