/*
 * Generates code for a list of libraries from a hardware configuration. Hardware data is first
 * turned into XML documents keyed by Version: 1.0 is a flat list of hardware items, 2.0 is a
 * device tree for each configuration. Each non-null library descriptor then gets a
 * LibraryCodeGenerator, which runs the library's XSLT files and plug-in code generators against
 * those documents and returns the files produced, each tagged with its descriptor. Plug-in
 * generators are first run in a separate AppDomain and, if that fails, loaded from the assembly's
 * bytes into the current domain and called by reflection. A failing XSLT or plug-in entry is
 * traced and skipped, so the other entries still run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.LibraryManager;

namespace Solnolia.Common.CodeGen
{
    using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
  /// <summary>
  /// Entry point for the code generation process.
  /// </summary>
  public class CodeGenerator
  {
    /// <summary>
    /// Retrieves the list of files which will (maybe) be written during the generation process.
    /// </summary>
    /// <param name="libraryList">The list of library descriptors.</param>
    /// <param name="targetDir">The target directory.</param>
    /// <returns>The list of file informations.</returns>
    public GeneratedFileInfos GetGeneratedFileNames(List<LibraryDescriptor> libraryList, DirectoryInfo targetDir)
    {
      // Null descriptors are skipped; every predicted file is paired with the descriptor that
      // produces it.
      var fileInfos = new GeneratedFileInfos();
      foreach (var libEntry in libraryList)
        if (libEntry != null)
          foreach (var fileInfo in new LibraryCodeGenerator(libEntry).GetGeneratedFileNames(targetDir))
          {
            var fileInfoEx = new FileInfos {FileInfo = fileInfo, LibraryDescriptor = libEntry};
            fileInfos.AddFileInfos(fileInfoEx);
          }
      return fileInfos;
    }

    /// <summary>
    /// Generates code.
    /// </summary>
    /// <param name="libraryList">The list of library descriptors.</param>
    /// <param name="hardwareConfig">The pregenerated XML document containing the hardware configuration.</param>
    /// <param name="targetDir">The target directory.</param>
    /// <returns>The list of file informations.</returns>
    public GeneratedFileInfos GenerateCode(List<LibraryDescriptor> libraryList, IHardwareConfiguration hardwareConfig, DirectoryInfo targetDir)
    {
      var classMap = new ClassMap();
      // A fresh ClassMap is used, so every hardware item gets the default stx class for its object
      // type.
      var xmlDoc = CreateXmlDocument_v10(CodeGeneratorUtilities.GetHardwareItems(hardwareConfig, classMap));
      // Only version 1.0 is present here, so an XSL entry asking for XmlVersion 2.0 fails its
      // dictionary lookup, and that entry is traced and skipped.
      Dictionary<Version, XmlDocument> hwConfigData = new Dictionary<Version, XmlDocument> {
        {new Version(1, 0), xmlDoc }
      };
      var fileInfos = new GeneratedFileInfos();
      foreach (var libEntry in libraryList)
        if (libEntry != null)
          foreach (var fileInfo in new LibraryCodeGenerator(libEntry).GenerateCode(hwConfigData, targetDir))
          {
            var fileInfoEx = new FileInfos {FileInfo = fileInfo, LibraryDescriptor = libEntry};
            fileInfos.AddFileInfos(fileInfoEx);
          }
      return fileInfos;
    }

    /// <summary>
    /// Generates code.
    /// </summary>
    /// <param name="libraryList">The list of library descriptors.</param>
    /// <param name="hardwareConfig">The pregenerated XML document containing the hardware configuration.</param>
    /// <param name="allConfigs">The complete hardware configurations document used in code gen version 2.0</param>
    /// <param name="targetDir">The target directory.</param>
    /// <returns>The list of file informations.</returns>
    public GeneratedFileInfos GenerateCode(List<LibraryDescriptor> libraryList, IHardwareConfiguration hardwareConfig, IEnumerable<IHardwareConfiguration> allConfigs, DirectoryInfo targetDir)
    {
      // Both document versions are built, so XSL entries can target either 1.0 or 2.0.
      Dictionary<Version, XmlDocument> hwConfigData = new Dictionary<Version, XmlDocument>();
      var classMap = new ClassMap();
      var hwItems = CodeGeneratorUtilities.GetHardwareItems(hardwareConfig, classMap);
      hwConfigData.Add(new Version(1, 0), CreateXmlDocument_v10(hwItems));
      // The active configuration's name decides which Configuration element is marked "Active" in
      // the 2.0 document.
      hwConfigData.Add(new Version(2, 0), CreateXmlDocument_v20(allConfigs, hardwareConfig.Name));
      var fileInfos = new GeneratedFileInfos();
      foreach (var libEntry in libraryList)
        if (libEntry != null)
          foreach (var fileInfo in new LibraryCodeGenerator(libEntry).GenerateCode(hwConfigData, targetDir))
          {
            var fileInfoEx = new FileInfos {FileInfo = fileInfo, LibraryDescriptor = libEntry};
            fileInfos.AddFileInfos(fileInfoEx);
          }
      return fileInfos;
    }

    /// <summary>
    /// Each dictionary is one hardware item: its Object.Category value becomes the element name and
    /// every key becomes a child element holding the value, e.g. {Object.Category: "Axis",
    /// Object.Name: "X1"} gives
    /// &lt;Axis&gt;&lt;Object.Category&gt;Axis&lt;/Object.Category&gt;&lt;Object.Name&gt;X1&lt;/Object.Name&gt;&lt;/Axis&gt;.
    /// An item without an Object.Category key makes the dictionary indexer throw.
    /// </summary>
    private static XmlDocument CreateXmlDocument_v10(IEnumerable<Dictionary<string, string>> objList)
    {
      var doc = new XmlDocument();
      // Declares UTF-8 for the document; the actual output encoding is chosen later by the writer
      // that receives the transform result.
      doc.AppendChild(doc.CreateProcessingInstruction("xml", @"version=""1.0"" encoding=""UTF-8"""));

      var rootElement = doc.CreateElement("JetSym");
      rootElement.SetAttribute("version", "1.0");
      doc.AppendChild(rootElement);

      var hwConfigNode = doc.CreateElement("HardwareConfiguration");
      doc.DocumentElement.AppendChild(hwConfigNode);

      foreach (var entry in objList)
      {
        var objCategory = entry[CodeGeneratorConstants.ObjectCategory];
        // Axis items must carry an Axis.Type key, or the indexer throws; axes of the systembus
        // dummy type are left out of the document.
        if (objCategory.Equals(CodeGeneratorConstants.CategoryAxis) &&
            entry[CodeGeneratorConstants.AxisType].Equals(CodeGeneratorConstants.SystembusDummy))
          continue; // Exclude this specific object, sorry.

        var objCategoryNode = doc.CreateElement(objCategory);
        hwConfigNode.AppendChild(objCategoryNode);

        var keys = new List<string>(entry.Keys);
        // Sorting makes the child order independent of the dictionary's insertion order, so the
        // same item always yields the same XML.
        keys.Sort(); // Sort name of symbolic device, sorry.

        foreach (var key in keys)
        {
          var objPropertyNode = doc.CreateElement(key);
          objPropertyNode.InnerText = entry[key];
          objCategoryNode.AppendChild(objPropertyNode);
        }
      }

      // When this option is set, a copy is written to the temp directory for inspection, replacing
      // the copy from the previous run.
      if (SpecialOptions.Eval.SaveCodeGenXml)
      {
        var xmlFile1 = Path.Combine(Path.GetTempPath(), "CodeGen_v1.xml");
        doc.Save(xmlFile1);
      }
      return doc;
    }

    /// <summary>
    /// Builds one Configuration element per hardware configuration, each listing its controller,
    /// its bus devices and, where axis groups exist, their motion control data.
    /// </summary>
    private static XmlDocument CreateXmlDocument_v20(IEnumerable<IHardwareConfiguration> hardwareConfigs, string activeConfigName)
    {
      var doc = new XmlDocument();
      doc.AppendChild(doc.CreateProcessingInstruction("xml", @"version=""1.0"" encoding=""UTF-8"""));

      var rootElement = doc.CreateElement("JetSym");
      rootElement.SetAttribute("version", "2.0");
      doc.AppendChild(rootElement);

      var hwConfigNode = doc.CreateElement("HardwareConfigurations");
      doc.DocumentElement.AppendChild(hwConfigNode);

      foreach (var item in hardwareConfigs)
      {
        var configNode = doc.CreateElement("Configuration");
        configNode.SetAttribute("Name", item.Name);
        // The name comparison is case-sensitive, so only an exact match with the active name is
        // marked "Active".
        configNode.SetAttribute("State", item.Name.Equals(activeConfigName) ? "Active" : "Inactive");
        hwConfigNode.AppendChild(configNode);

        // A slave counts only if at least one of its devices has a non-negative DeviceID.
        Func<IBusSlave, bool> slaveHasDevice = s => s.Devices.Any(d => d.DeviceID >= 0);

        var ctrl = item.MainController;
        // Bus masters with no bus type or no qualifying slave are dropped; the sort uses the bus
        // masters' default comparison and sets the order of the Device elements.
        var busmasters = ctrl.BusMasters.Where(bm => bm.Type != BusType.None).Where(bm => bm.Slaves.Any(slaveHasDevice)).ToList();
        busmasters.Sort();

        // CmmDevice
        var controllerNode = XmlUtilities.AddElement(configNode, "Device");
        // The main controller is always written first, with DeviceId 1, before any bus device.
        controllerNode.SetAttribute("DeviceId", "1");
        controllerNode.SetAttribute("Name", FixSymbolicName(ctrl.Name));
        controllerNode.SetAttribute("Class", "Controller");
        controllerNode.SetAttribute("Type", ctrl.ModuleType);
        controllerNode.SetAttribute("IP", ctrl.GetIP().ToString());

        // Devices
        foreach (var busmaster in busmasters)
        {
          foreach (var slave in busmaster.Slaves.Where(slaveHasDevice))
          {
            // Every device of a qualifying slave is written, including devices with a negative
            // DeviceID.
            foreach (var device in slave.Devices)
            {
              var deviceNode = XmlUtilities.AddElement(configNode, "Device");
              deviceNode.SetAttribute("DeviceId", Convert.ToString(device.DeviceID));
              deviceNode.SetAttribute("Name", FixSymbolicName(device.Name));
              deviceNode.SetAttribute("Class", device.ModuleFamily);
              deviceNode.SetAttribute("Type", device.ModuleType);

              // A device gets an axis sub-element only when an axis with the same name exists in
              // this configuration.
              var axis = item.GetAxisByName(device.Name);
              if (axis != null)
              {
                if (axis.IsMC())
                {
                  // MCAxis specific config
                  var mcAxisConfigData = new MCAxisConfigData(item, axis);
                  // Chooses which mode value is written, based on whether the axis needs the old
                  // mode encoding.
                  var mode = mcAxisConfigData.RequiresOldAxisModeEncoding
                    ? mcAxisConfigData.ModeOld
                    : mcAxisConfigData.Mode;

                  var mcAxisConfigNode = XmlUtilities.AddElement(deviceNode, "MCAxisConfig");
                  mcAxisConfigNode.SetAttribute("ObjectNo", Convert.ToString(mcAxisConfigData.MCObjectNo));
                  mcAxisConfigNode.SetAttribute("Mode", mode.ToString("F"));
                  mcAxisConfigNode.SetAttribute("AxisType", mcAxisConfigData.AxisType.ToString("F"));
                  mcAxisConfigNode.SetAttribute("DriveType", mcAxisConfigData.DriveType.ToString("F"));
                  mcAxisConfigNode.SetAttribute("Slot", Convert.ToString(mcAxisConfigData.Slot));
                  mcAxisConfigNode.SetAttribute("IP", mcAxisConfigData.IPAddress.ToString());
                }
                else
                {
                  // JM2xx specific config
                  var jm2xxConfigNode = XmlUtilities.AddElement(deviceNode, "JM2xxConfig");
                  // Ethernet axes take their base register from their own controller type and
                  // write their own IP; other axes use the main controller's type and the loopback
                  // address 127.0.0.1.
                  if (axis.IsEthernetAxis)
                  {
                    var controllerType = ControllerType.Get(axis.EthernetType);
                    jm2xxConfigNode.SetAttribute("BaseRegister", Convert.ToString(controllerType.Motion.GetBaseRegister(axis)));
                    jm2xxConfigNode.SetAttribute("IP", axis.IPAddress);
                  }
                  else
                  {
                    var ctrlType = ctrl.ControllerType;
                    jm2xxConfigNode.SetAttribute("BaseRegister", Convert.ToString(ctrlType.Motion.GetBaseRegister(axis)));
                    jm2xxConfigNode.SetAttribute("IP", IPAddress.Loopback.ToString());
                  }
                }
              }
            }
          }
        }

        // The MotionControl element is written only when the configuration has at least one axis
        // group; techno groups are listed before geo groups.
        if (item.GetAxisGroupList().OrderBy(group => group.ObjectNumber).Any())
        {
          var ctrlType = ctrl.ControllerType;

          // Motion Control specific configs
          var mcNode = XmlUtilities.AddElement(configNode, "MotionControl");
          mcNode.SetAttribute("OffsetTechno", Convert.ToString(ctrlType.Motion.MC.OffsetTechnoID));
          mcNode.SetAttribute("OffsetGeo", Convert.ToString(ctrlType.Motion.MC.OffsetGeoID));

          foreach (var group in item.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCTechno))
          {
            var groupNode = XmlUtilities.AddElement(mcNode, "MCAxisGroup");
            // ObjectNo is relative to the techno offset, e.g. ObjectNumber 105 with OffsetTechnoID
            // 100 gives 5.
            groupNode.SetAttribute("ObjectNo", Convert.ToString(group.ObjectNumber - ctrlType.Motion.MC.OffsetTechnoID));
            groupNode.SetAttribute("Name", FixSymbolicName(group.Name));
            groupNode.SetAttribute("Type", group.AxisGroupType);
          }

          foreach (var group in item.GetAxisGroupList().Where(HardwareConfigurationUtilities.IsMCGeo))
          {
            var groupNode = XmlUtilities.AddElement(mcNode, "MCAxisGroup");
            // Geo groups are made relative to the geo offset in the same way.
            groupNode.SetAttribute("ObjectNo", Convert.ToString(group.ObjectNumber - ctrlType.Motion.MC.OffsetGeoID));
            groupNode.SetAttribute("Name", FixSymbolicName(group.Name));
            groupNode.SetAttribute("Type", group.AxisGroupType);
          }
        }
      }

      if (SpecialOptions.Eval.SaveCodeGenXml)
      {
        var xmlFile2 = Path.Combine(Path.GetTempPath(), "CodeGen_v2.xml");
        doc.Save(xmlFile2);
      }
      return doc;
    }

    private static string FixSymbolicName(string symbolicName)
    {
      // Replaces hyphens with underscores, e.g. "Axis-1" becomes "Axis_1"; null becomes an empty
      // string.
      return symbolicName?.Replace('-', '_') ?? string.Empty;
    }

    /// <summary>
    /// Runs the XSLT files and plug-in code generators listed in one library descriptor.
    /// </summary>
    private class LibraryCodeGenerator : ICodeGenerator
    {
      private readonly LibraryDescriptor _libraryDescriptor;

      public LibraryCodeGenerator(LibraryDescriptor libraryDescriptor)
      {
        _libraryDescriptor = libraryDescriptor;
      }

      /// <summary>
      /// For XSLT entries the target names are only computed and nothing is written; plug-in
      /// generators report their own names.
      /// </summary>
      public List<FileInfo> GetGeneratedFileNames(DirectoryInfo targetDir)
      {
        var fileInfos = new List<FileInfo>();
        if (_libraryDescriptor.XslFiles != null)
          foreach (var xslEntry in _libraryDescriptor.XslFiles)
            try
            {
              var fileName = xslEntry.XslFile;
              if (string.IsNullOrEmpty(fileName))
                continue;

              var xslPath = Path.Combine(_libraryDescriptor.Directory.FullName, fileName);
              if (!File.Exists(xslPath))
              {
                Trace.WriteLine($"File not found {_libraryDescriptor.ID}: {xslPath}");
                continue;
              }

              var fileInfo = new FileInfo(xslPath);
              var name = fileInfo.Name;
              // Drops only the last extension, e.g. "Axis.stx.xslt" gives "Axis.stx"; a name
              // without a dot makes Remove(-1) throw, and the entry is traced and skipped.
              var targetFileName = name.Remove(name.LastIndexOf('.')); // Eliminate extension .xslt
              targetFileName = Path.Combine(targetDir.FullName, targetFileName); // Turn into absolute path

              fileInfos.Add(new FileInfo(targetFileName));
            }
            catch (Exception ex)
            {
              Trace.WriteLine($"GetGeneratedFileNames failed for {_libraryDescriptor.ID}.\n{ex}");
            }

        if (_libraryDescriptor.CodeGens != null)
          foreach (var codeGenEntry in _libraryDescriptor.CodeGens)
            try
            {
              // Entries without a class name are skipped.
              if (string.IsNullOrEmpty(codeGenEntry.ClassName))
                continue;

              if (string.IsNullOrEmpty(codeGenEntry.Assembly))
              {
                // With no assembly given, Type.GetType must resolve the class name by itself; if
                // it returns null, CreateInstance throws and the entry is traced and skipped.
                var codeGenerator = (ICodeGenerator) Activator.CreateInstance(Type.GetType(codeGenEntry.ClassName));
                fileInfos.AddRange(codeGenerator.GetGeneratedFileNames(targetDir));
              }
              else
              {
                // Indirect access through CLR reflection, Assembly is loaded from file
                var file = GetCodeAssembly(codeGenEntry.Assembly);
                // Set only when the separate-domain attempt produced results; otherwise the
                // in-process fallback runs.
                bool isInAppDomain = false;

                // 1. Try to execute code generator in its own application domain
                var appDomain = AppDomain.CreateDomain("JetSymCodeGenerationDomain-" + _libraryDescriptor.ID);
                // If the assembly file was not found, file is null and both attempts throw, so the
                // entry ends in the outer catch.
                try
                {
                  // The as-cast yields null when the created object does not implement
                  // ICodeGenerator, which also leads to the fallback.
                  var codeGenerator = appDomain.CreateInstanceFromAndUnwrap(file.FullName, codeGenEntry.ClassName) as ICodeGenerator;
                  if (codeGenerator != null)
                  {
                    // Hint: Not all sub classes of MarshalByRefObject support serialisation!
                    // LicenseSpring does not support this feature.
                    // Executing this statement, we will receive an exception for this
                    // object (for example LicenseSpring).

                    // Create copies of file info objects to provide serializable data!
                    foreach (var tmpFileInfo in codeGenerator.GetGeneratedFileNames(targetDir))
                    {
                      // Each returned FileInfo is rebuilt from its path in the current domain, so
                      // the results stay usable after the generator's domain is unloaded.
                      var serializableFileInfo = new FileInfo(tmpFileInfo.FullName);
                      fileInfos.Add(serializableFileInfo);
                    }

                    // Set last, so an exception while listing results still leads to the fallback.
                    isInAppDomain = true;
                  }
                }
                catch (Exception ex)
                {
                  Trace.WriteLine($"Executing code generator in its own application domain failed: {_libraryDescriptor.ID}.\n{ex}");
                }
                finally
                {
                  // The domain is unloaded whether the attempt succeeded or failed.
                  AppDomain.Unload(appDomain);
                }

                // 2. Use plain assembly load and method invocation
                if (!isInAppDomain)
                {
                  // Turned out to be less efficient and more complicated... but still required if one of the code gens will crash/abort!
                  var codeGenerator = new CodeGeneratorWrapper(Assembly.Load(File.ReadAllBytes(file.FullName)).CreateInstance(codeGenEntry.ClassName));
                  // The fallback loads the assembly from its bytes into the current domain and
                  // calls the members by name, so the class only needs public methods with these
                  // names and signatures; a class name that is not found leaves a null object, and
                  // the call then throws and is traced.
                  fileInfos.AddRange(codeGenerator.GetGeneratedFileNames(targetDir));
                }
              }
            }
            catch (Exception ex)
            {
              Trace.WriteLine($"GetGeneratedFileNames failed for  {_libraryDescriptor.ID}.\n{ex}");
            }
        return fileInfos;
      }

      public List<FileInfo> GenerateCode(IDictionary<Version, XmlDocument> hwConfigXml, DirectoryInfo targetDir)
      {
        // Reads the controller type from the 1.0 document, defaulting to 0; this lookup is outside
        // any try, so a missing 1.0 document makes the whole call throw.
        var ctrlType = ControllerType.Get(XmlUtilities.GetValue<int>(hwConfigXml[new Version(1, 0)], "//HardwareConfiguration/Controller/Controller.Type", 0));
        var fileInfos = new List<FileInfo>();
        if (_libraryDescriptor.XslFiles != null)
          foreach (var xslEntry in _libraryDescriptor.XslFiles)
            try
            {
              // The version string must equal a key exactly: "2.0" matches Version(2, 0), but
              // "2.0.0" parses to a version with build 0 and does not; a missing or unknown
              // version skips the entry.
              var xmlVersion = Version.Parse(xslEntry.XmlVersion);
              var doc = hwConfigXml[xmlVersion];

              var fileName = xslEntry.XslFile;
              if (string.IsNullOrEmpty(fileName))
                continue;

              var xslPath = Path.Combine(_libraryDescriptor.Directory.FullName, fileName);
              if (!File.Exists(xslPath))
              {
                Trace.WriteLine($"File not found {_libraryDescriptor.ID}: {xslPath}");
                continue;
              }

              {
                // The constructor argument enables XSLT debugging.
                var xslDocument = new XslCompiledTransform(true);
                xslDocument.Load(xslPath);

                // The target is named like the XSL file minus its last extension, matching the
                // name predicted by GetGeneratedFileNames.
                var targetFile = Path.Combine(targetDir.FullName, Path.GetFileNameWithoutExtension(xslPath));
                var time = DateTime.Now;
                var args = new XsltArgumentList();
                // Builds an identifier from the target name, e.g. "Axis.stx" gives "AXIS_STX".
                args.AddParam("info.file.id", "", Path.GetFileNameWithoutExtension(xslPath).Replace('.', '_').ToUpper());
                args.AddParam("info.api.id", "", _libraryDescriptor.ID.ToString());
                // The date is formatted with the current culture.
                args.AddParam("info.date", "", time.ToString());
                args.AddParam("info.date.year", "", time.Year.ToString());
                // The MC offsets are passed only for controllers that support motion control;
                // stylesheets must not depend on them otherwise.
                if (ctrlType.Motion.MC.IsSupported)
                {
                  args.AddParam("info.mc.offset.tec", "", ctrlType.Motion.MC.OffsetTechnoID);
                  args.AddParam("info.mc.offset.geo", "", ctrlType.Motion.MC.OffsetGeoID);
                }

                // !!!ATTENTION: CREATE WRITER WITH UTF8 ENCODING
                var encoding = new System.Text.UTF8Encoding(true);
                // Creates or overwrites the target file; the UTF-8 encoding created with true
                // writes a byte order mark.
                using (XmlWriter writer = new XmlTextWriter(targetFile, encoding))
                {
                  xslDocument.Transform(doc, args, writer);
                }

                // The file is recorded only after the transform completed without an exception.
                fileInfos.Add(new FileInfo(targetFile));
              }
            }
            catch (Exception ex)
            {
              Trace.WriteLine($"Code generation failed for {_libraryDescriptor.ID}.\n{ex}");
            }

        if (_libraryDescriptor.CodeGens != null)
          foreach (var codeGenEntry in _libraryDescriptor.CodeGens)
            try
            {
              if (string.IsNullOrEmpty(codeGenEntry.ClassName))
                continue;

              if (string.IsNullOrEmpty(codeGenEntry.Assembly))
              {
                var codeGenerator = (ICodeGenerator) Activator.CreateInstance(Type.GetType(codeGenEntry.ClassName));
                fileInfos.AddRange(codeGenerator.GenerateCode(hwConfigXml, targetDir));
              }
              else
              {
                // Indirect access through CLR reflection, Assembly is loaded from file
                var file = GetCodeAssembly(codeGenEntry.Assembly);
                bool isInAppDomain = false;

                // 1. Try to execute code generator in its own application domain
                var appDomain = AppDomain.CreateDomain("JetSymCodeGenerationDomain");
                try
                {
                  var codeGenerator = appDomain.CreateInstanceFromAndUnwrap(file.FullName, codeGenEntry.ClassName) as ICodeGenerator;
                  if (codeGenerator != null)
                  {
                    // Hint: Not all sub classes of MarshalByRefObject support serialisation!
                    // LicenseSpring does not support this feature.
                    // Executing this statement, we will receive an exception for this
                    // object (for example LicenseSpring).

                    // Create copies of file info objects to provide serializable data!
                    var tFiles = codeGenerator.GenerateCode(hwConfigXml, targetDir);
                    // Results are copied into new FileInfo objects before the domain is unloaded,
                    // as in GetGeneratedFileNames.
                    fileInfos.AddRange(tFiles.Select(fileInfo => new FileInfo(fileInfo.FullName)));

                    isInAppDomain = true;
                  }
                }
                catch (Exception ex)
                {
                  Trace.WriteLine($"Executing code generator in its own application domain failed: {_libraryDescriptor.ID}.\n{ex}");
                }
                finally
                {
                  // The domain is unloaded in every case, after any results have been copied.
                  AppDomain.Unload(appDomain);
                }

                // 2. Use plain assembly load and method invocation
                if (!isInAppDomain)
                {
                  // Turned out to be less efficient and more complicated... but still required if one of the code gens will crash/abort!
                  var codeGenerator = new CodeGeneratorWrapper(Assembly.Load(File.ReadAllBytes(file.FullName)).CreateInstance(codeGenEntry.ClassName));
                  // Same in-process fallback as in GetGeneratedFileNames, here running the
                  // plug-in's code generation.
                  fileInfos.AddRange(codeGenerator.GenerateCode(hwConfigXml, targetDir));
                }
              }
            }
            catch (Exception ex)
            {
              Trace.WriteLine($"Code generation failed for {_libraryDescriptor.ID}.\n{ex}");
            }
        return fileInfos;
      }

      /// <summary>
      /// Resolves the assembly relative to the folder of the descriptor's CompletePathName; returns
      /// null for an empty name or a file that does not exist.
      /// </summary>
      private FileInfo GetCodeAssembly(string assemblyName)
      {
        FileInfo file = null;
        if (!string.IsNullOrEmpty(assemblyName))
        {
          var jslFileInfo = new FileInfo(_libraryDescriptor.CompletePathName);
          var path = Path.Combine(jslFileInfo.Directory.FullName, assemblyName);
          if (File.Exists(path))
            file = new FileInfo(path);
        }
        return file;
      }

      /// <summary>
      /// Adapts an object of any type to ICodeGenerator by calling its public instance methods by
      /// name, so the calls do not depend on the interface type loaded by the other assembly.
      /// </summary>
      private class CodeGeneratorWrapper : ICodeGenerator
      {
        /// <summary>
        /// Public instance methods are bound and invoked.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;

        private readonly object _obj;

        public CodeGeneratorWrapper(object obj)
        {
          _obj = obj;
        }

        public List<FileInfo> GetGeneratedFileNames(DirectoryInfo targetDir)
        {
          var args = new object[] { targetDir };
          // The result must be a List<FileInfo> or the cast throws; exceptions raised inside the
          // target method surface wrapped by reflection and reach the caller's catch.
          return (List<FileInfo>) _obj.GetType().InvokeMember("GetGeneratedFileNames", Flags, null, _obj, args);
        }

        public List<FileInfo> GenerateCode(IDictionary<Version, XmlDocument> hwConfigXml, DirectoryInfo targetDir)
        {
          var args = new object[] { hwConfigXml, targetDir };
          // Passes the version-keyed documents and the target directory in the order GenerateCode
          // expects.
          return (List<FileInfo>) _obj.GetType().InvokeMember("GenerateCode", Flags, null, _obj, args);
        }
      }
    }
  }
}
