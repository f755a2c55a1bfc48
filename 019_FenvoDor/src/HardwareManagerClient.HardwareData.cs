/*
 * Keeps each project's hardware tree and a cache of parsed hardware description XML, and ties them
 * to the hardware manager window. LoadHardwareData reads a project's ".hardware" file and upgrades
 * old XML with UpdateHardwareDataXml. It then loads the tree, repairs object numbers and
 * navigation links in ValidateHardwareTree, and caches the tree in _mapHardwareTree. Any
 * configuration whose controller cannot be resolved gets a ControllerNotFoundDialog to pick a
 * replacement. GetXMLControllerData turns a controller or module ID into a file path and caches
 * each parsed file by upper-cased path, which AddModules and EvaluateTrashNodes reuse. Calls that
 * touch the window are marshalled to its thread through Invoke.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Motion;
using Solnolia.Motion.Interfaces;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using ZenriLix;

namespace FenvoDor
{
  public partial class HardwareManagerClient : IHardwareManagerClient
  {
    public void RefreshMCGlobal(string strPrj, string strConfig)
    {
      // If no configuration node is found, this is null and the concatenation below leaves an
      // empty device segment. Example: project "A", config "Cfg", device "Dev" give "A
      // System\Cfg\Hardware\Network\Dev\Motion Control".
      string strConfigDevice = this.FindConfigNode(strPrj, strConfig)?.CData?.Name;
      string mdiPathMCGlobal = strPrj + " System\\" + strConfig +
                               "\\Hardware\\Network\\" + strConfigDevice +
                               "\\Motion Control";
      // All three of path, project and config must match, ignoring case. The first matching client
      // wins, and null means there is nothing to reload.
      HardwareManagerMDIClient mdiClient = this._mdiClients.FirstOrDefault(c =>
                                                                            string.Compare(c.MDIPath,
                                                                              mdiPathMCGlobal,
                                                                              StringComparison.OrdinalIgnoreCase) ==
                                                                            0 &&
                                                                            string.Compare(c.Project,
                                                                              strPrj,
                                                                              StringComparison.OrdinalIgnoreCase) ==
                                                                            0 &&
                                                                            string.Compare(c.Config,
                                                                              strConfig,
                                                                              StringComparison.OrdinalIgnoreCase) ==
                                                                            0);
      mdiClient?.ReloadMotionSetup();
    }

    /// <summary>
    /// Sucht den ConfigNode zu einer bestimmten Konfiguration.
    /// </summary>
    /// <param name="strPrjName">Name des Projektes</param>
    /// <param name="strConfigName">Name der Konfiguration</param>
    /// <returns>
    /// Der ConfigoNode zur Konfiguration.<br/> 
    /// NULL, falls Konfiguration nicht vorhanden oder das HardwareManagerView-Fenster noch nicht geöffnet ist. 
    /// </returns>
    public HardwareConfiguration FindConfigNode(string strPrjName, string strConfigName)
    {
      // Stays null when the window handle does not exist yet, because Invoke needs a created
      // handle.
      HardwareConfiguration configData = null;
      if (_hardwareManagerView.IsHandleCreated)
      {
        // Invoke runs the lookup on the window's thread and blocks until it returns its result.
        configData = (HardwareConfiguration)_hardwareManagerView.Invoke(
          new Func<HardwareConfiguration>(() => _hardwareManagerView.FindConfigNode(strPrjName, strConfigName)));
      }
      return configData;
    }

    /// <summary>
    /// Liefert ggf. den Hardwarebaum für ein Projekt
    /// </summary>
    /// <param name="strPrjName"></param>
    /// <returns>Hardwarebaum bzw. NULL</returns>
    public HardwareTree GetHardwareTree(string strPrjName)
    {
      HardwareTree hardwareTree;
      // TryGetValue leaves hardwareTree null on a miss, so callers must check for null.
      this._mapHardwareTree.TryGetValue(strPrjName, out hardwareTree);
      return hardwareTree;
    }

    /// <summary>
    /// Unlike GetHardwareTree, this never returns null. The first request for a project creates and
    /// stores an empty tree, and later calls return that same instance.
    /// </summary>
    public HardwareTree GetJetSymHardware(string strPrjName)
    {
      HardwareTree hardwareTree;
      if (!this._mapJetSymHardware.TryGetValue(strPrjName, out hardwareTree))
      {
        hardwareTree = new HardwareTree { ProjectName = strPrjName };
        _mapJetSymHardware.Add(strPrjName, hardwareTree);
      }
      return hardwareTree;
    }

    public XmlHardwareData GetXMLControllerData(string strXMLPath,
                                                string strControllerID,
                                                string strModuleGroupID,
                                                string strModuleID,
                                                out Controller outCont,
                                                out Module outModule)
    {
      // The out values stay null unless an ID was resolved; an explicit XML path never fills them.
      outCont = null;
      outModule = null;
      string strPath = null;

      // Precedence: an explicit path wins, then a controller ID, then module group plus module ID.
      if (strXMLPath == null)
      {
        if (strControllerID != null)
        {
          Controller cont = GetController(strControllerID);
          if (cont != null)
          {
            // Controller files live under HardwareDir in the controllers subfolder.
            strPath = Path.Combine(ApplicationInfo.HardwareDir.FullName, this.GetControllersSubDir(), cont.Filename);
            outCont = cont;
          }
        }
        else
        {
          ModuleGroup moduleGroup = GetModuleGroup(strModuleGroupID);
          if (moduleGroup != null)
          {
            Module mod = moduleGroup.GetModuleAt(strModuleID);
            if (mod != null)
            {
              // Module files sit one level deeper than controller files, in the module group's own
              // subfolder.
              strPath = Path.Combine(ApplicationInfo.HardwareDir.FullName, this.GetModulesSubDir(), moduleGroup.ModuleGroupSubDir, mod.Filename);
              outModule = mod;
            }
          }
        }
      }
      else
      {
        strPath = strXMLPath;
      }
      // Unknown IDs or groups leave strPath null, so the method returns null without touching the
      // cache.
      if ((strPath == null))
        return null;

      // The cache key is the upper-cased path (current culture), so paths that differ only in case
      // share one entry.
      string id = strPath.ToUpper();
      XmlHardwareData xmlData;
      if (!this._mapXMLControllerData.TryGetValue(id, out xmlData))
      {
        try
        {
          // Errors are reported to the user and return null without caching anything. A later call
          // with the same path therefore tries to read the file again.
          xmlData = ServiceProvider.Get<IHardwareService>().HardwareData.ReadFromXML(strPath);
        }
        catch (XmlException ex)
        {
          Trace.WriteLine(ex.ToString());
          MessageBox.Show(string.Format(Resources.JetHardwareControllerError, strPath.ToString()), AppName);
          return null;
        }
        catch (Exception loadEx)
        {
          Trace.WriteLine(loadEx.ToString());
          MessageBox.Show(loadEx.Message, AppName);
          return null;
        }
        // Adds or overwrites, so the store never throws on an existing key.
        if (!this._mapXMLControllerData.ContainsKey(id))
          this._mapXMLControllerData.Add(id, xmlData);
        else
          this._mapXMLControllerData[id] = xmlData;
      }
      return xmlData;
    }

    public XmlHardwareData GetXMLControllerDataFromID(string strID)
    {
      Controller cont;
      Module module;
      return this.GetXMLControllerDataFromID(strID, out cont, out module);
    }

    public XmlHardwareData GetXMLControllerDataFromID(string strID, out Controller cont, out Module module)
    {
      cont = null;
      module = null;
      // Null or empty IDs return null before any Substring call.
      if (string.IsNullOrEmpty(strID))
        return null;
      XmlHardwareData xmlData;
      // An ID starting with "C" is a controller. Any other ID names a module, and its second
      // character picks the group: "M312" gives "MG3". Module IDs therefore need at least two
      // characters.
      if (strID.Substring(0, 1) == "C")
      {
        xmlData = this.GetXMLControllerData(null, strID, null, null, out cont, out module);
      }
      else
      {
        string strMGID = "MG" + strID.Substring(1, 1);
        xmlData = this.GetXMLControllerData(null, null, strMGID, strID, out cont, out module);
      }
      return xmlData;
    }

    public XmlHardwareData FindXMLControllerData(string strID)
    {
      // Searches only files already cached by GetXMLControllerData, comparing the descriptions'
      // own ID. It returns null if that file has not been loaded yet.
      return this._mapXMLControllerData
                 .Where(keyValuePair => keyValuePair.Value.ID == strID)
                 .Select(keyValuePair => keyValuePair.Value)
                 .FirstOrDefault(); 
    }

    public void SaveHardwareData(string strPrjName, string strPrjPath, string strProductVersion)
    {
      HardwareTree hardwareTree;
      // Nothing is written for a project whose tree was never loaded.
      if (!this._mapHardwareTree.TryGetValue(strPrjName, out hardwareTree))
        return;
      string path = strPrjPath;
      // The target path is the project file's folder plus the project name and ".hardware". For
      // "C:\Work\Demo.prj" and project "Demo" this is "C:\Work\Demo.hardware". Without a
      // backslash, path stays strPrjPath unchanged.
      int nLastBackslash = path.LastIndexOf("\\", StringComparison.Ordinal);
      if (nLastBackslash > -1)
      {
        // Records the folder, including its trailing backslash, under the upper-invariant project
        // name.
        this._mapProjectPaths[strPrjName.ToUpperInvariant()] = path.Substring(0, nLastBackslash + 1);
        path = path.Substring(0, nLastBackslash + 1) + strPrjName + ".hardware";
      }
      hardwareTree.ProductVersion = strProductVersion;
      if (File.Exists(path))
      {
        // Overwrites any earlier backup, so only the state before the latest save is kept.
        string destFileName = path + ".backup";
        File.Copy(path, destFileName, true);
      }
      // Builds the publisher/subscriber structure first, so it is part of the XML that SaveToXML
      // writes.
      this.GeneratePublisherSubscriberStructure(hardwareTree);
      hardwareTree.SaveToXML(path);
    }

    /// <summary>
    /// Recreates the fixed (non-removable) children that a hardware description declares below a
    /// node. It recurses into each child's own description, and stops where a description lists no
    /// fixed nodes.
    /// </summary>
    private void AddModules(HardwareNode parentHwNode, XmlHardwareData xmlModuleData)
    {
      if (xmlModuleData == null)
        return;
      // Fixed nodes may be controllers or modules, so each is looked up the matching way.
      foreach (Node child in xmlModuleData.ArrDataNodes.Where(dataNode => dataNode.Fixed).ToList().ToList())
      {
        XmlHardwareData childData;
        Controller controller;
        Module module;
        if (child.Controller)
          childData = this.GetXMLControllerData(null, child.ID, null, null, out controller, out module);
        else
          childData = this.GetXMLControllerData(null, null, child.MGID, child.ID, out controller, out module);
        // The child's name and ID come from its own description file rather than from the parent's
        // node entry.
        HardwareNode childNode = parentHwNode.AddNode(childData.Name, -1);
        childNode.ID = childData.ID;
        this.AddModules(childNode, childData);
      }
    }

    /// <summary>
    /// Walks the tree against the XML description of each parent and classifies only children that
    /// the description does not mark as fixed. A non-fixed child with an empty Key goes to the
    /// multiple-axes list if it has multiple-axis parameters, or to the trash list otherwise.
    /// Non-fixed children with a Key are skipped and not descended into. Fixed children are
    /// descended into.
    /// </summary>
    public void EvaluateTrashNodes(HardwareNode hwRootNode, List<HardwareNode> listTrashNodes, List<HardwareNode> listMultipleAxesNodes)
    {
      XmlHardwareData data = GetXMLControllerDataFromID(hwRootNode.ID);
      foreach (HardwareNode child in hwRootNode.ArrChildNodes)
      {
        if (!data.IsChildNodeFixed(child.ID))
        {
          if (string.IsNullOrEmpty(child.Key))
          {
            if (child.MultipleAxisParameters.HasValues())
            {
              listMultipleAxesNodes.Add(child);
            }
            else
            {
              listTrashNodes.Add(child);
            }
          }
        }
        else if (child.ArrChildNodes.Count > 0)
        {
          this.EvaluateTrashNodes(child, listTrashNodes, listMultipleAxesNodes);
        }
      }
    }

    /// <summary>
    /// Sorts out nodes that are not axes or multiple axes and nodes that can not be deleted.
    /// </summary>
    /// <remarks>
    /// There are separate lists for axes nodes and for all other nodes that can be deleted.
    /// </remarks>
    /// <param name="hwRootNode"></param>
    /// <param name="listTrashNodes"></param>
    /// <param name="listMultipleAxesNodes"></param>
    /// <param name="listAxesNodes"></param>
    public void EvaluateTrashNodes(HardwareNode hwRootNode, List<HardwareNode> listTrashNodes, List<HardwareNode> listMultipleAxesNodes, List<HardwareNode> listAxesNodes)
    {
      // This overload ignores the XML descriptions and classifies every descendant. Keyed nodes go
      // to the axes list, and unkeyed ones go to the multiple-axes or trash list.
      foreach (HardwareNode child in hwRootNode.ArrChildNodes)
      {
        if (string.IsNullOrEmpty(child.Key))
        {
          if (child.MultipleAxisParameters.HasValues())
          {
            listMultipleAxesNodes.Add(child);
          }
          else
          {
            listTrashNodes.Add(child);
          }
        }
        else
        {
          listAxesNodes.Add(child);
        }
        // Recursion happens whatever list the child went to, so children of trash nodes are listed
        // too.
        if (child.ArrChildNodes.Count > 0)
        {
          this.EvaluateTrashNodes(child, listTrashNodes, listMultipleAxesNodes, listAxesNodes);
        }
      }
    }

    public static void UpdateHardwareDataXml(XmlElement xmlRoot)
    {
      // A missing VersionNr reads as -1, so files without a version are upgraded as well.
      if (XmlUtilities.GetValue(xmlRoot, "VersionNr", -1) < 37)
      {
        foreach (XmlElement cfg in xmlRoot.SelectNodes("Config"))
        {
          // Configurations without an "MC-Global" axis group have nothing to move and are skipped.
          XmlNode mcGlobal = cfg.SelectSingleNode("AxisGroupData[Name='MC-Global']");
          if (mcGlobal == null) continue;
          XmlNode controllerData = cfg.SelectSingleNode("ControllerData");
          // These six settings are moved from the MC-Global group into ControllerData.
          foreach (string id in new[]
                               {
                                 "CyclicTime",
                                 "MulticastNumber",
                                 "MulticastMotion1",
                                 "MulticastMotion2",
                                 "SyncTimeMaster",
                                 "MulticastBootDelay"
                               })
          {
            XmlNode v = mcGlobal.SelectSingleNode(id);
            if (v != null)
            {
              // The node is detached here and then appended under ControllerData, which moves it.
              mcGlobal.RemoveChild(v);
              // CyclicTime is renamed to CycleTime and its value is multiplied by 1000, with 4.0
              // as the default passed to GetValue. Example: a value of 2 is stored as "2000", and
              // the default gives "4000".
              if (Equals("CyclicTime", id))
              {
                XmlElement newV = v.OwnerDocument.CreateElement("CycleTime");
                newV.InnerText = Convert.ToString(XmlUtilities.GetValue(v, ".", 4.0) * 1000.0);
                v = newV;
              }
              // Any element with the same name already in ControllerData is removed first, so
              // exactly one copy remains after appending.
              XmlNode vInCtrlData = controllerData.SelectSingleNode(v.Name);
              if (vInCtrlData != null)
              {
                controllerData.RemoveChild(vInCtrlData);
              }
              controllerData.AppendChild(v);
            }
          }
        }
      }
    }

    private void LoadHardwareData(
      string strPrjName,
      string strPrjPath,
      bool bActiveProject,
      string strActiveConfig,
      bool bSTX,
      int nPrjType,
      ref string strInvalidConfigs,
      ref string strInvalidControllers)
    {
      // Derives the ".hardware" path the same way SaveHardwareData does, and records the project
      // folder.
      string path = strPrjPath;
      int nLastBackslash = path.LastIndexOf("\\", StringComparison.Ordinal);
      if (nLastBackslash > -1)
      {
        this._mapProjectPaths[strPrjName.ToUpperInvariant()] = path.Substring(0, nLastBackslash + 1);
        path = path.Substring(0, nLastBackslash + 1) + strPrjName + ".hardware";
      }
      // The project type is stored under the upper-invariant name on every call, even when the
      // tree is already cached.
      this._mapPrjTypes[strPrjName.ToUpperInvariant()] = nPrjType;
      bool isModified = false;
      HardwareTree hardwareData;
      // The file is read only on the first load. A cached tree skips straight to rebuilding the
      // view.
      if (!this._mapHardwareTree.TryGetValue(strPrjName, out hardwareData))
      {
        XmlDocument doc = HardwareTree.LoadFromFile(path);
        hardwareData = new HardwareTree { PubSubCommunications = _pubSubCommunications };
        // Only a HardwareTree or HardwareTreeEx root is accepted; anything else throws
        // ProjectDataException. Migration runs before LoadFromXml so the loader sees the new
        // layout.
        if ((doc.DocumentElement != null) && ((doc.DocumentElement.Name == "HardwareTree") || (doc.DocumentElement.Name == "HardwareTreeEx")))
        {
          XmlElement root = doc.DocumentElement;
          UpdateHardwareDataXml(root);
          hardwareData.LoadFromXml(root);
          ValidateHardwareTree(hardwareData, strActiveConfig, strPrjPath);
        }
        else
        {
          throw new ProjectDataException();
        }
        hardwareData.ProjectName = strPrjName;
        // The tree is cached before the controller checks below, so lookups made during the dialog
        // already find it.
        this._mapHardwareTree.Add(strPrjName, hardwareData);
        CheckAndUpdateVersion(hardwareData, bSTX);
        foreach (HardwareConfiguration hwConfig in hardwareData.ArrConfigurations)
        {
          Controller ctlr = null;
          // A configuration needs a known, enabled controller type that maps to a controller.
          // Otherwise the user is asked to choose a replacement.
          ControllerType ctype = ControllerType.Get(hwConfig.CData.CtrlType);
          if (ctype != null)
          {
            ctlr = GetControllerWithJetSymIndex(ctype.ID);
          }
          if ((ctype == null) || (!ctype.IsEnabled) || ctlr == null)
          {
            // Seeds the dialog with the current type (-1 if unknown), the current product, and one
            // entry for each controller from GetControllers(string.Empty).
            ControllerData cdata = new ControllerData { CtrlType = ctype?.ID ?? -1, ProductID = hwConfig.CData.ProductID, ProductName = hwConfig.CData.ProductName };
            List<Controller> controllers = GetControllers(string.Empty);
            ControllerComboboxEntry[] ctrlEntries = new ControllerComboboxEntry[controllers.Count];
            for (int c = 0; c < controllers.Count; c++)
            {
              ControllerComboboxEntry entry = new ControllerComboboxEntry(controllers[c]);
              ctrlEntries[c] = entry;
            }
            cdata.ArrControllerEntries = ctrlEntries;
            string cname = ctype != null ? ctype.DisplayName : hwConfig.CData.Name;
            ControllerNotFoundDialog dialog = new ControllerNotFoundDialog(strPrjName, hwConfig.Name, cname, hwConfig.CData.ProductName, hwConfig);
            dialog.SetProductEntries(cdata.ArrControllerEntries, cdata.ProductID, string.Empty);
            if (dialog.ShowDialog(GlobalAccess.GetMainWindow()) == System.Windows.Forms.DialogResult.OK)
            {
              List<HardwareNode> listTrashNodes = new List<HardwareNode>();
              List<HardwareNode> listMultipleAxesNodes = new List<HardwareNode>();
              List<HardwareNode> listAxesNodes = new List<HardwareNode>();
              // Node 0 is the controller root. Its subtree is sorted into axes, multiple-axes and
              // deletable nodes before the root is replaced.
              EvaluateTrashNodes(hwConfig.ArrHardwareNodes[0], listTrashNodes, listMultipleAxesNodes, listAxesNodes);
              List<HardwareNode> listAdHocAxes = new List<HardwareNode>();
              // Top-level nodes after the root are copied here because Clear below removes them.
              for (int i = 1; i < hwConfig.ArrHardwareNodes.Count; i++)
              {
                HardwareNode addhocNode = new HardwareNode(hwConfig.ArrHardwareNodes[i]);
                listAdHocAxes.Add(addhocNode);
              }
              hwConfig.ArrHardwareNodes.Clear();
              // The new root is built from the chosen controller's description, including its
              // fixed modules.
              XmlHardwareData controllerData = GetXMLControllerDataFromID(dialog.SelectedController.ID);
              if (controllerData != null)
              {
                HardwareNode rootNode = hwConfig.AddNode(controllerData.Name, -1);
                rootNode.ID = controllerData.ID;
                this.AddModules(rootNode, controllerData);
                // The type takes the first index when the chosen controller has any; otherwise the
                // old CtrlType stays.
                if (dialog.SelectedController.ArrJetSymIndexes.Count > 0)
                {
                  hwConfig.CData.CtrlType = dialog.SelectedController.ArrJetSymIndexes[0];
                }
 
                hwConfig.CData.Name = dialog.SelectedController.Name;
                hwConfig.CData.ProductID = dialog.SelectedProduct.Id;
                hwConfig.CData.ProductName = dialog.SelectedProduct.ToString();
                // Axes survive as no-host nodes and multiple-axes nodes are re-added. Trash nodes
                // are dropped with the old tree.
                foreach (HardwareNode nonHostNode in listAxesNodes)
                {
                  hwConfig.AddNoHostNode(nonHostNode);
                }
                foreach (HardwareNode multipleAxesNode in listMultipleAxesNodes)
                {
                  hwConfig.AddMultipleAxesNode(multipleAxesNode);
                }
              }
              // The copied top-level nodes are re-added even when the controller description could
              // not be read.
              foreach (HardwareNode addhocNode in listAdHocAxes)
              {
                hwConfig.ArrHardwareNodes.Add(addhocNode);
              }
              // Marks the project modified later, on the window thread, after the tree is rebuilt.
              isModified = true;
            }
            else
            {
              // On cancel, the configuration stays in the tree but is flagged unavailable. Its
              // name and controller name are appended to the ref strings with a '|' after each.
              hwConfig.IsUnavailable = true;
              if (ctype != null)
              {
                strInvalidConfigs += hwConfig.Name + '|';
                strInvalidControllers += ctype.DisplayName + '|';
              }
              else
              {
                strInvalidConfigs += hwConfig.Name + '|';
                strInvalidControllers += hwConfig.CData.Name + '|';
              }
            }
          }
          // Runs for every freshly loaded configuration, whether or not its controller was
          // replaced.
          CheckCpuTimingSettings(strPrjName, hwConfig.Name);
        }
      }
      // The view is rebuilt only when its handle exists. The rebuild runs on the window thread,
      // directly or through Invoke.
      if (_hardwareManagerView != null && _hardwareManagerView.IsHandleCreated)
      {
        Action ac = (() =>
          {
            _hardwareManagerView.BuildHardwareTree(hardwareData, bActiveProject, strActiveConfig);
            if (isModified)
              SetProjectModified(strPrjName, true, false);
          });
        if (_hardwareManagerView.InvokeRequired)
          _hardwareManagerView.Invoke(ac);
        else
          ac();
      }
      // Runs on every call, including when the tree came from the cache.
      MarkActiveConfiguration(strPrjName, strActiveConfig);
      // Removes the trailing separator. Example: configs "A" and "B" accumulate "A|B|" and end as
      // "A|B".
      if (!string.IsNullOrEmpty(strInvalidConfigs))
        strInvalidConfigs = strInvalidConfigs.TrimEnd('|');
      if (string.IsNullOrEmpty(strInvalidControllers))
        return;
      strInvalidControllers = strInvalidControllers.TrimEnd('|');
    }

    private void LoadESIFileInformation(HardwareTree hardwareTree)
    {
      // do not try to resolve EtherCAT slaves within projects which were imported from xml or old projects
      bool doNotRevolve = false;
      int hardwareVersion;
      // A VersionNr that does not parse leaves doNotRevolve false.
      if (int.TryParse(hardwareTree.VersionNr, out hardwareVersion))
      {
        // 30 is the versionNr of last hardware tree read from xml
        doNotRevolve = hardwareVersion <= 30;
      }

      List<string> missingESIs = new List<string>();
      foreach (HardwareConfiguration cfg in hardwareTree.ArrConfigurations)
      {
        foreach (HardwareNode node in cfg.ArrHardwareNodes)
        {
          // Each node gets the project context of its own configuration, along with the list that
          // collects missing ESI file names.
          IProjectContext pc = ServiceProvider.Get<IProjectService>()
            .ProjectContext(new ProjectConfig(hardwareTree.ProjectName, cfg.Name));
          node.LoadESIFileInformation(pc, null, doNotRevolve, missingESIs, false);
        }
      }
      if (doNotRevolve)
      {
        // when modified the project need to be save when leaving the software
        SetProjectModified(hardwareTree.ProjectName, true, true);
      }

      if (missingESIs.Count > 0)
      {
        StringBuilder s = new StringBuilder();
        foreach (string esiFilename in missingESIs)
        {
          // One line per missing file, shown together in a single message box.
          s.Append(string.Format(Resources.ErrorESIFileIsMissing, esiFilename) + "\n");
        }
        //dowork on GUI Thread
        _hardwareManagerView.Invoke(new Action(() => MessageBox.Show(s.ToString(), AppName, MessageBoxButtons.OK, MessageBoxIcon.Error)));
      }
    }

    /// <summary>
    /// Sometimes older or tampered project files contain missing object numbers, 
    /// so these hardware configurations will be validated and missing object 
    /// numbers will be recalculated.
    /// </summary>
    /// <param name="hardwareTree"></param>
    /// <param name="strActiveConfig">Active configuration name</param>
    /// <param name="strPrjPath">Path to the hardware file</param>
    private void ValidateHardwareTree(HardwareTree hardwareTree, string strActiveConfig, string strPrjPath)
    {
      // Any failure in here is only traced, so loading continues with an unrepaired tree. A
      // failure before the loop over all configurations also skips the navigation links for every
      // configuration.
      try
      {
        // to get object numbers right, load project file
        XmlDocument prjFile = new XmlDocument();
        // The project file at strPrjPath is read as XML so that object numbers stored there can be
        // reused.
        prjFile.Load(strPrjPath);

        HardwareConfiguration cfg = hardwareTree.FindConfiguration(strActiveConfig);
        HardwareConfigurationWrapper hwWrapper = new HardwareConfigurationWrapper(cfg);
        // Only MC axes with an object number below 1 in the active configuration are repaired.
        var axes =
          cfg.AxesData.Where(ax => ax.IsMC() && ax.ObjectNumber < 1);
        // first loop the axes to get unused mc object numbers
        foreach (AxisData axis in axes)
        {
          string xPath = $"/WinSym-ProjectFile/Configurations/Configuration[Name = '{cfg.Name}']/Axes/Axis[Name = '{axis.Name}']/ObjectNumber";
          // A number found in the project file wins; -1 or below 1 falls back to an unused number.
          // Example: axis "X1" with 0 and 5 in the project file gets 5.
          int prjObjNumber = XmlUtilities.GetValue(prjFile.DocumentElement, xPath, -1);
          if (prjObjNumber < 1)
          {
            prjObjNumber = hwWrapper.FindUnusedAxisObjectNumber(axis.Name);
          }
          axis.ObjectNumber = prjObjNumber;
          Trace.WriteLine($"Invalid MC object number of '{axis.Name}' replaced by {axis.ObjectNumber}");
        }

        var axesGroups = cfg.AxesGroupData.Where(grp => grp.ObjectNumber < 1);
        // now loop the groups
        foreach (AxisGroupData group in axesGroups)
        {
          // Only MC techno and MC geo groups are repaired; other groups with invalid numbers are
          // left as they are.
          if (group.IsMCTechno() || group.IsMCGeo())
          {
            string xPath = $"/WinSym-ProjectFile/Configurations/Configuration[Name = '{cfg.Name}']/Groups/Group[Name = '{group.Name}']/ObjectNumber";
            int prjObjNumber = XmlUtilities.GetValue(prjFile.DocumentElement, xPath, -1);
            if (prjObjNumber < 1)
            {
              prjObjNumber = hwWrapper.FindUnusedAxisGroupObjectNumber(group.AxisGroupType, group.Name);
            }
            group.ObjectNumber = prjObjNumber;
            Trace.WriteLine($"Invalid MC object number of '{group.Name}' replaced by {group.ObjectNumber}");
          }
        }

        // Link repair covers every configuration, not only the active one.
        foreach (HardwareConfiguration config in hardwareTree.ArrConfigurations)
        {
          // Process root node for controller data
          config.CData.NavNode = config.ArrHardwareNodes[0];
          foreach (HardwareNode child in config.ArrHardwareNodes)
          {
            if (child.CData != null)
            {
              child.CData.NavNode = child;
            }
          }
          // Works on a copy because DeleteAxis changes AxesData while the loop runs.
          List<AxisData> axesList = new List<AxisData>(config.AxesData);
          foreach (AxisData axisData in axesList)
          {
            // An axis is looked up in the tree by key, then among the no-host nodes. An axis found
            // in neither is deleted from the configuration.
            HardwareNode node = config.FindHardwareNodeWithKey(axisData.Name);
            if (node == null)
            {
              node = config.ArrNoHostNodes.FirstOrDefault(ax => ax.Name == axisData.Name);
            }
            if (node != null)
            {
              axisData.NavNode = node;
            }
            else
            {
              config.DeleteAxis(axisData.Name);
            }
          }
          // Groups without a matching node keep no link but are not deleted.
          foreach (AxisGroupData axesGroup in config.AxesGroupData)
          {
            HardwareNode node = config.FindHardwareNodeWithKey(axesGroup.Name);
            if (node != null)
            {
              axesGroup.NavNode = node;
            }
          }

          // Failures here are swallowed per configuration, so the remaining configurations are
          // still processed.
          try
          {
            XmlHardwareData xmlData = ServiceProvider.Get<IHardwareService>().HardwareData;
            foreach (AxisData axisData in axesList.Where(ax => ax.Info.DriveType.IsJetMove5xx).ToList())
            {
              HardwareNode node = config.FindHardwareNodeWithKey(axisData.Name);
              if (node == null)
              {
                node = config.ArrNoHostNodes.FirstOrDefault(ax => ax.Name == axisData.Name);
              }
              if (node != null)
              {
                EtherCATDeviceInfo devInfo = xmlData.GetModuleByID(node.ID)?.EtherCATInfo;
                if (devInfo != null)
                {
                  EtherCATConfiguration ecCfg = node?.EtherCATConfig; 
                  // The EtherCAT identity is overwritten from the module's description only when
                  // the stored vendor ID is 179.
                  if (ecCfg != null && ecCfg.VendorID == 179)
                  {
                    ecCfg.VendorID = devInfo.VendorID;
                    ecCfg.ProductCode = devInfo.ProductCode;
                    ecCfg.RevisionNo = devInfo.RevisionNo;
                  }

                  // don't interfere with everything with CANopen configuration
                  CANopenSlaveConfiguration canCfg = node?.CANopenSlaveConfig;
                  // The CANopen identity gets the same replacement, and only when a CANopen
                  // configuration is actually present.
                  if (canCfg != null && canCfg.HasCANopenConfig && canCfg.VendorID == 179)
                  {
                    canCfg.VendorID = devInfo.VendorID;
                    canCfg.ProductCode = devInfo.ProductCode;
                    canCfg.RevisionNo = devInfo.RevisionNo;
                  }
                }
              }
            }
          }
          catch (Exception)
          {
            // ignore
          }
        }
      }
      catch (Exception e)
      {
        Trace.WriteLine($"Validating MC object numbers failed. {e}");
      }
    }

    public HardwareConfiguration LoadHardwareConfiguration(string strPrjName, string strPrjPath, string strConfigName)
    {
      // strPrjPath is used as a folder here, unlike LoadHardwareData, which takes the project file
      // path.
      string path = Path.Combine(strPrjPath, strPrjName + ".hardware");
      XmlDocument doc = new XmlDocument();
      doc.Load(path);
      // The tree is neither migrated with UpdateHardwareDataXml nor cached, so each call reads the
      // file again. The result is null when the configuration does not exist.
      HardwareTree hardwareData = new HardwareTree();
      if ((doc.DocumentElement != null) && ((doc.DocumentElement.Name == "HardwareTree") || (doc.DocumentElement.Name == "HardwareTreeEx")))
      {
        hardwareData.LoadFromXml(doc.DocumentElement);
        this.ValidateHardwareTree(hardwareData, strConfigName, path);
      }
      else
      {
        throw new ProjectDataException();
      }
      hardwareData.ProjectName = strPrjName;
      return hardwareData.FindConfiguration(strConfigName);
    }

    public void ClearHardwareTreeMap()
    {
      // Only the tree cache is cleared. Project paths, types and parsed XML descriptions stay.
      this._mapHardwareTree.Clear();
    }

    public Dictionary<string, HardwareTree> MapHardwareTree
    {
      get { return this._mapHardwareTree; }
      // Replacing the dictionary changes what every lookup and load in this class uses.
      set { this._mapHardwareTree = value; }
    }

    internal ControllerData GetHardwareConfigControllerData(string strPrj, string strConfig)
    {
      HardwareTree hardwareTree = GetHardwareTree(strPrj);
      if (hardwareTree != null)
      {
        // Returns null when either the project or the configuration is unknown.
        HardwareConfiguration hardwareConfiguration = hardwareTree.FindConfiguration(strConfig);
        if (hardwareConfiguration != null)
        {
          return hardwareConfiguration.CData;
        }
      }
      return null;
    }

    public HardwareConfiguration GetHardwareConfiguration(string strPrj, string strConfig)
    {
      HardwareTree hardwareTree = GetHardwareTree(strPrj);
      return hardwareTree?.FindConfiguration(strConfig);
    }

    public IAxisData GetHardwareConfigAxisData(string strPrj, string strConfig, string strKey)
    {
      HardwareTree hardwareTree = GetHardwareTree(strPrj);
      if (hardwareTree != null)
      {
        HardwareConfiguration hardwareConfiguration = hardwareTree.FindConfiguration(strConfig);
        if (hardwareConfiguration != null)
        {
          // The key is matched to the axis Name with case-sensitive string equality.
          return hardwareConfiguration.AxesData.FirstOrDefault(axisData => axisData.Name == strKey);
        }
      }
      return null;
    }

    public List<AxisData> GetAllHardwareConfigAxisData(string strPrj, string strConfig)
    {
      HardwareTree hardwareTree = GetHardwareTree(strPrj);
      if (hardwareTree != null)
      {
        HardwareConfiguration hardwareConfiguration = hardwareTree.FindConfiguration(strConfig);
        if (hardwareConfiguration != null)
        {
          // Returns the configuration's own list, so changes to it change the configuration.
          return hardwareConfiguration.AxesData;
        }
      }
      return null;
    }

    public IAxisGroupData GetHardwareConfigAxisGroupData(string strPrj, string strConfig, string strKey)
    {
      HardwareTree hardwareTree = GetHardwareTree(strPrj);
      if (hardwareTree != null)
      {
        HardwareConfiguration hardwareConfiguration = hardwareTree.FindConfiguration(strConfig);
        if (hardwareConfiguration != null)
        {
          return hardwareConfiguration.AxesGroupData.FirstOrDefault(axisGroupData => axisGroupData.Name == strKey);
        }
      }
      return null;
    }

    public List<AxisGroupData> GetAllHardwareConfigAxisGroupData(string strPrj, string strConfig)
    {
      HardwareTree hardwareTree = GetHardwareTree(strPrj);
      if (hardwareTree != null)
      {
        HardwareConfiguration hardwareConfiguration = hardwareTree.FindConfiguration(strConfig);
        if (hardwareConfiguration != null)
        {
          // As with axes, this is the configuration's live list rather than a copy.
          return hardwareConfiguration.AxesGroupData;
        }
      }
      return null;
    }

    /// <summary>
    /// Maps the configuration's controller data to 0 and each node's controller data to its
    /// BusNodeID as an int. A BusNodeID that does not parse maps to 0, because TryParse sets 0 on
    /// failure.
    /// </summary>
    private static IDictionary<ControllerData, int> GetGnnMap(HardwareConfiguration hwConfig) {
      Dictionary<ControllerData, int> result = new Dictionary<ControllerData, int>();
      try {
        result.Add(hwConfig.CData, 0);
        foreach (HardwareNode node in hwConfig.ArrHardwareNodes.Where(n => n.CData != null).ToList()) {
          int.TryParse(node.BusNodeID, out int intBusNodeId);
          result.Add(node.CData, intBusNodeId);
        }
      } catch (Exception exception) {
        // A repeated ControllerData key throws on Add. The error is traced and the entries added
        // before it are returned.
        Trace.TraceError(exception.ToString());
      }
      return result;
    }
  }
}
