/*
 * Copies motion format settings between an XML format file and the data items of a "*FormatGroup*"
 * group. A static table built once holds one instance per setup group name. Each instance maps an
 * XPath into the file to a data item ID, and Get picks the instance from the module's setup group.
 * Load and Save both first go through LoadXml. LoadXml rewrites the file from an embedded template
 * and keeps any values the old file held. Load then copies the node texts into the items, and Save
 * writes the item values back into the nodes. A failure on one entry is only traced as a warning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

using Common = Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Motion.Setup.Model
{
  #region class MotionFormatFile
  class MotionFormatFile {
    /// <summary>
    /// Example: ("Format", "Speed") gives "//chapter[name='Format']/string[ID='Speed']/content",
    /// the content of the string with that ID inside the named chapter.
    /// </summary>
    private const string XpathTemplate = "//chapter[name='{0}']/string[ID='{1}']/content";

    /// <summary>
    /// Keyed by setup group name and filled only in the static constructor. Several groups share
    /// one instance.
    /// </summary>
    private static readonly IDictionary<string, MotionFormatFile> maps;

    /// <summary>
    /// Maps an XPath in the format file to a data item ID. Its keys also set which entries Load and
    /// Save touch.
    /// </summary>
    private readonly IDictionary<string, string> map;
  
    #region public methods

    public static MotionFormatFile Get(IJetModule module)
    {
      string setupGroup = HardwareConfigurationUtilities.GetSetupGroup(module);
      // An unlisted setup group throws KeyNotFoundException from the indexer.
      return maps[setupGroup];
    }

    #endregion

    #region construction and destruction
    static MotionFormatFile()
    {
      maps = new Dictionary<string, MotionFormatFile>();

      IDictionary<string, string> map_format = new Dictionary<string, string>
      {
        { string.Format(XpathTemplate, "Settings", "update-cycle"), "VIRT.Config.UpdateCycle"},
        { string.Format(XpathTemplate, "Settings", "LastActivePage"), "VIRT.Config.CurrentPage"},
        { string.Format(XpathTemplate, "Format", "Gear"), "VIRT.Config.Format.Gear"},
        { string.Format(XpathTemplate, "Format", "Ratio"), "VIRT.Config.Format.Ratio"},
        { string.Format(XpathTemplate, "Format", "Position"), "VIRT.Config.Format.Position"},
        { string.Format(XpathTemplate, "Format", "Speed"), "VIRT.Config.Format.Speed"},
        { string.Format(XpathTemplate, "Format", "Acceleration"), "VIRT.Config.Format.Acceleration"},
        { string.Format(XpathTemplate, "Format", "Jerk"), "VIRT.Config.Format.Jerk"},
        { string.Format(XpathTemplate, "Format", "Current"), "VIRT.Config.Format.Current"}
      };


      IDictionary<string, string> map_motor = new Dictionary<string, string>
      {
        { string.Format(XpathTemplate, "Motor", "MotorType"), "VIRT.LastCalc.MotorType"},
        { string.Format(XpathTemplate, "Motor", "MaximumMotorSpeed"), "VIRT.LastCalc.MaximumMotorSpeed"},
        { string.Format(XpathTemplate, "Motor", "MomentOfInertia"), "VIRT.LastCalc.MomentOfInertia"},
        { string.Format(XpathTemplate, "Motor", "ThermalTimeConstant"), "VIRT.LastCalc.ThermalTimeConstant"},
        { string.Format(XpathTemplate, "Motor", "NominalCurrent"), "VIRT.LastCalc.NominalCurrent"},
        { string.Format(XpathTemplate, "Motor", "OverloadFaktor"), "VIRT.LastCalc.OverloadFactor"},
        { string.Format(XpathTemplate, "Motor", "CurrentLimitation"), "VIRT.LastCalc.CurrentLimitation"},
        { string.Format(XpathTemplate, "Motor", "CurrentControllerKp"), "VIRT.LastCalc.CurrentControllerKp"},
        { string.Format(XpathTemplate, "Motor", "CurrentControllerTn"), "VIRT.LastCalc.CurrentControllerTn"},
        { string.Format(XpathTemplate, "Motor", "NominalDCLinkVoltage"), "VIRT.Drive.NominalDCLinkVoltage"},
        { string.Format(XpathTemplate, "Motor", "SpeedControllerKp"), "VIRT.LastCalc.SpeedControllerKp"},
      };

      IDictionary<string, string> map_reverse = new Dictionary<string, string>
      {
        { string.Format(XpathTemplate, "PtpReverse", "SetupTime"), "VIRT.MCAxis.ReversingTime"},
        { string.Format(XpathTemplate, "PtpReverse", "SetupPos1"), "VIRT.MCAxis.ReversingLimitMin"},
        { string.Format(XpathTemplate, "PtpReverse", "SetupPos2"), "VIRT.MCAxis.ReversingLimitMax"},
        { string.Format(XpathTemplate, "PtpReverse", "MonitorRelPos"), "VIRT.MCAxis.MovePtpStep"},
      };

      // ToDictionary copies the entries, so the Add below leaves map_format untouched. For JM2xx,
      // MonitorRelPos is the only PtpReverse entry, and it maps to VIRT.Setup.MovePtpStep instead
      // of the MCAxis item.
      Dictionary<string, string> map_reverse_mc = map_format.Concat(map_motor).ToDictionary(s => s.Key, s => s.Value);
      map_reverse_mc.Add(string.Format(XpathTemplate, "PtpReverse", "MonitorRelPos"), "VIRT.Setup.MovePtpStep");

      MotionFormatFile mapData = new MotionFormatFile(map_reverse_mc);
      maps.Add("JM2xx", mapData);

      // ToDictionary throws on a duplicate key, so the three source maps must keep distinct
      // XPaths.
      MotionFormatFile mapData_mc = new MotionFormatFile(map_format.Concat(map_motor).Concat(map_reverse).ToDictionary(s => s.Key, s => s.Value));
      maps.Add("MC-JM2xx", mapData_mc);
      maps.Add("MC-VirtualAxis", mapData_mc);
      maps.Add("MC-Techno", mapData_mc);

      // With an empty map, Load and Save copy no values, but Save still regenerates and writes the
      // file.
      MotionFormatFile mapDataVoid = new MotionFormatFile(new Dictionary<string, string>  () );
      maps.Add("MC-ShadowAxis", mapDataVoid);
      maps.Add("MC-ExternalAxis", mapDataVoid);
      maps.Add("MC-ExternalAxisJX2", mapDataVoid);

      // Format and reversing entries only, with no motor entries.
      MotionFormatFile mapData_mcMotor = new MotionFormatFile(map_format.Concat(map_reverse).ToDictionary(s => s.Key, s => s.Value));
      maps.Add("MC-JM1xxx", mapData_mcMotor);
      maps.Add("MC-ANG", mapData_mcMotor);

      // Built separately from map_format: it adds Orientation and leaves out Gear, Ratio and
      // Current.
      IDictionary<string, string> map_format_geo = new Dictionary<string, string>
      {
        { string.Format(XpathTemplate, "Settings", "update-cycle"), "VIRT.Config.UpdateCycle"},
        { string.Format(XpathTemplate, "Settings", "LastActivePage"), "VIRT.Config.CurrentPage"},
        { string.Format(XpathTemplate, "Format", "Position"), "VIRT.Config.Format.Position"},
        { string.Format(XpathTemplate, "Format", "Orientation"), "VIRT.Config.Format.Orientation"},
        { string.Format(XpathTemplate, "Format", "Speed"), "VIRT.Config.Format.Speed"},
        { string.Format(XpathTemplate, "Format", "Acceleration"), "VIRT.Config.Format.Acceleration"},
        { string.Format(XpathTemplate, "Format", "Jerk"), "VIRT.Config.Format.Jerk"},
      };
      maps.Add("MC-Geo", new MotionFormatFile(map_format_geo));
    }

    private MotionFormatFile(IDictionary<string, string> map)
    {
      this.map = map;
    }

    #endregion

    /// <summary>
    /// A missing file leaves every item at its current value. An existing file is rewritten by
    /// LoadXml before it is read.
    /// </summary>
    public void Load(string xmlFile, ISetupDataModel dataModel)
    {
      if (File.Exists(xmlFile))
      {
        XmlDocument doc = LoadXml(xmlFile, dataModel.JetModule);

        IJetDataItemGroup group = dataModel.CreateGroup("*FormatGroup*");

        foreach (string xpath in map.Keys)
        {
          try
          {
            XmlNode node = doc.SelectSingleNode(xpath);
            // A missing node or empty text skips the entry, so the item keeps its value.
            string value = node == null ? string.Empty : node.InnerText;
            if (string.IsNullOrEmpty(value))
            {
              continue;
            }

            string id = map[xpath];
            IJetDataItemBase item = group.GetDataItem(id);
            // The value is parsed as int. For NominalDCLinkVoltage it is assigned only if
            // IsValidValue accepts it, otherwise the old value stays without a warning. Parse
            // errors fall to the catch below.
            if (item is IJetDataItem<int>)
            {
              int nVal = int.Parse(value);
              IJetDataItem<int> numericItem = (IJetDataItem<int>)item;
              if (item.ItemInfo.ID.Equals("VIRT.Drive.NominalDCLinkVoltage"))
              {
                if (numericItem.IsValidValue(nVal))
                  ((IJetDataItem<int>)item).Value = int.Parse(value);
              }
              else
                ((IJetDataItem<int>)item).Value = int.Parse(value);
            }
            else if (item is IJetDataItem<double>)
            {
              ((IJetDataItem<double>)item).Value = Common.NumberUtilities.ParseDouble(value);
            }
            else if (item is IJetDataItem<string>)
            {
              ((IJetDataItem<string>)item).Value = value;
            }
            else
            {
              // Also reached when GetDataItem returns null, since null matches none of the type
              // tests. The exception is caught below.
              throw new ApplicationException("Unexpected item type: " + item);
            }
          }
          catch
          {
            // Any failure affects only this entry, and the loop continues with the next XPath.
            Trace.TraceWarning(string.Format("Failed to access {0} when reading file {1}", xpath, xmlFile));
          }
        }
      }
    }

    /// <summary>
    /// Unlike Load, there is no existence check: LoadXml creates the file from the template if it
    /// is absent.
    /// </summary>
    public void Save(string xmlFile, ISetupDataModel dataModel) {
      XmlDocument doc = LoadXml(xmlFile, dataModel.JetModule);

      IJetDataItemGroup group = dataModel.CreateGroup("*FormatGroup*");

      foreach (string xpath in map.Keys)
      {
        try
        {
          string id = map[xpath];

          string value = null;
          IJetDataItemBase item = group.GetDataItem(id);

          // Ints are written with Convert.ToString. Doubles go through
          // MotionUtilities.GetFormattedValue, which receives the group as an ISetupDataSource,
          // and then through DoubleToString.
          if (item is IJetNumericDataItem<int>)
          {
            value = Convert.ToString(((IJetNumericDataItem<int>) item).Value);
          }
          else if (item is IJetNumericDataItem<double>)
          {
            value = Common.NumberUtilities.DoubleToString(
              MotionUtilities.GetFormattedValue((IJetNumericDataItem<double>) item, (ISetupDataSource) group));
          }
          else if (item is IJetDataItem<string>)
          {
            value = ((IJetDataItem<string>) item).Value;
          }

          // Items of any other type, and null values, are written as an empty string.
          value = value == null ? "" : value;

          XmlNode node = doc.SelectSingleNode(xpath);
          // If the XPath matches no node, this throws NullReferenceException and the entry is only
          // logged.
          node.InnerText = value;
        }
        catch
        {
          Trace.TraceWarning(string.Format("Failed to access {0} when saving file {1}", xpath, xmlFile));
        }
      }

      // The file is written once, after every entry has been handled.
      doc.Save(xmlFile);
    }

    /// <summary>
    /// The existing file is parsed first. If parsing fails, the file is moved to a backup and its
    /// values are dropped. The file is then always overwritten from the embedded template, and the
    /// old values are carried into matching nodes. Entries present only in the old file are lost,
    /// and new template entries keep their template values.
    /// </summary>
    private static XmlDocument LoadXml(string xmlFile, IJetModule jetModule)
    {
      XmlDocument prev_doc = null;
      if (File.Exists(xmlFile))
      {
        prev_doc = new XmlDocument();
        try
        {
          prev_doc.Load(xmlFile);
        }
        catch (Exception ex)
        {
          prev_doc = null;
          BackupFile(xmlFile);
          Trace.TraceError("Reading format file failed. " + ex);
        }
      }

      InitFormatFile(xmlFile, jetModule);

      XmlDocument doc = new XmlDocument();
      doc.Load(xmlFile);

      if (prev_doc != null)
      {
        foreach (XmlNode node in prev_doc.SelectNodes("//content"))
        {
          // The chapter name comes from the grandparent's name element and the ID from the sibling
          // ID element. These are rebuilt into the same XPath form that the maps use.
          string chapterName = XmlUtilities.GetValue<string>(node, "../../name", null);
          string id = XmlUtilities.GetValue<string>(node, "../ID", null);

          XmlNode newNode = doc.SelectSingleNode(string.Format(XpathTemplate, chapterName, id));
          if (newNode != null)
          {
            newNode.InnerText = node.InnerText;
          }
        }
        // The merged file is saved only when old values were read. Otherwise the fresh template
        // copy already on disk is what the caller gets.
        doc.Save(xmlFile);
      }

      return doc;
    }

    /// <summary>
    /// The backup takes the first free name of x.bak, x.bak1, x.bak2 and so on. Example: if x.bak
    /// and x.bak1 exist, the file moves to x.bak2. If the move fails, the file is deleted instead.
    /// </summary>
    private static void BackupFile(string xmlFile)
    {
      try
      {
        string newName = xmlFile + ".bak";
        int backupNumber = 0;
        while (File.Exists(newName))
        {
          backupNumber++;
          newName = xmlFile + ".bak" + backupNumber.ToString();
        }

        Trace.TraceInformation(string.Format("Backup format file {0} -> {1}", xmlFile, newName));
        FileInfo fi = new FileInfo(xmlFile);
        fi.MoveTo(newName);
      }
      catch (Exception)
      {
        if (File.Exists(xmlFile))
        {
          File.Delete(xmlFile);
        }
      }
    }

    /// <summary>
    /// Creates the directory if needed. The DTD is written only when absent, so an existing one is
    /// kept, but the XML is always overwritten from the template. Timing is measured only when the
    /// log level is not Off.
    /// </summary>
    private static void InitFormatFile(string xmlFile, IJetModule jetModule)
    {
      SourceLevels verbosity = Common.SpecialOptions.Eval.LogLevel;
      Stopwatch watch = new Stopwatch();
      if (verbosity != SourceLevels.Off)
      {
        watch.Start();
      }

      string motionPath = Path.GetDirectoryName(xmlFile);
      Directory.CreateDirectory(motionPath);

      using (Stream stream = GetFormatDtd(jetModule))
      {
        string dtdFile = Path.Combine(motionPath, "format_strings.dtd");
        if (!File.Exists(dtdFile))
        {
          using (FileStream file = File.Create(dtdFile))
          {
            stream.Seek(0, SeekOrigin.Begin);
            stream.CopyTo(file);
          }
          // Clears the read-only flag on the new copy so it can be overwritten later.
          File.SetAttributes(dtdFile, File.GetAttributes(dtdFile) & ~FileAttributes.ReadOnly);
        }
      }

      using (Stream stream = GetFormatXml(jetModule))
      using (FileStream file = File.Create(xmlFile))
      {
        stream.Seek(0, SeekOrigin.Begin);
        stream.CopyTo(file);
      }
      File.SetAttributes(xmlFile, File.GetAttributes(xmlFile) & ~FileAttributes.ReadOnly);

      if (verbosity != SourceLevels.Off)
      {
        watch.Stop();
        Trace.TraceInformation(DateTime.Now.ToString("hh:mm:ss.fff") + string.Format(" : Create new format file {0} Ellapsed Time = {1} ms", xmlFile, watch.ElapsedMilliseconds));
      }
    }
 
    private static Stream GetFormatXml(IJetModule jetModule)
    {
      // The resource name is built from the namespace of MotionParameterFile, giving
      // "<namespace>.MotionFormatFile_MC.xml" for MC modules and "…_JM.xml" for all others.
      string name = HardwareConfigurationUtilities.IsMC(jetModule) ? "MC" : "JM";

      string format_xml = string.Format("{0}.MotionFormatFile_{1}.xml", typeof(MotionParameterFile).Namespace, name);
      return Assembly.GetExecutingAssembly().GetManifestResourceStream(format_xml);
    }

    private static Stream GetFormatDtd(IJetModule jetModule)
    {
      // One DTD resource serves both templates, and the module argument is not used.
      string format_dtd = string.Format("{0}.MotionFormatFile.dtd", typeof(MotionParameterFile).Namespace);
      return Assembly.GetExecutingAssembly().GetManifestResourceStream(format_dtd);
    }
  }
  #endregion
}
