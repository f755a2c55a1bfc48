/*
 * Builds or extends the hardware tree of one project configuration and shows it in a WinForms tree
 * view. CreateNewHardwareConfig looks up or registers the project's HardwareTree and its
 * configuration. It adds the controller under the Network node. It then places each axis in one of
 * these places: the network, a systembus host module it finds or creates, the Motion Control node,
 * or "Unassigned Axes". After that it adds axis groups, sorts the axes, moves the Motion Control
 * node under the controller and registers the project context. The Add*Node helpers create the
 * fixed folder nodes, each with its text, image, context menu and tag, and each with its check box
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenvoDor.Properties;

namespace FenvoDor
{
  // explicit imports to avoid conflicts

  using XmlHardwareData = Solnolia.Common.Hardware.XmlHardwareData;
  using ProjectService = Solnolia.Common.Services.ProjectService;
  using ProjectContext = Solnolia.Common.Workspace.ProjectContext;
  using ProjectType = Solnolia.Common.Workspace.ProjectType;

  public partial class TreeViewCore
  {
    #region Public methods

    /// <summary>
    /// Tree nodes and hardware nodes are created side by side and must stay paired, because later
    /// lookups find a tree node through its hardware node. cData must not be null: its Name is read
    /// outside any check and the catch block formats its CtrlType. Any exception is shown in a
    /// message box and not rethrown, so a partly built tree can remain.
    /// </summary>
    public void CreateNewHardwareConfig(string strPrj, string strConfig, string strMainProgram,
      Interfaces.IControllerData cData, List<AxisData> listAxisData, List<HardwareNode> listNoHostNodesMultipleAxes,
      List<AxisGroupData> listAxisGroupData, Controller contForce, bool bPreserveSlaveNumber,
      bool bOldControllerMotionControlAtCPU, string dirProject)
    {
      // Order of XML nodes in Hardware Manager:
      // "Hardware",
      // "Network",
      // "Unassigned Modules",
      // "Unassigned Axes",

      try
      {
        TreeNode nodePrjRoot;
        TreeNode nodeConfigRoot = null;
        TreeNode nodeNetwork = null;
        TreeNode nodeMotionControl = null;

        // True only when the project entry was created in this call; at the end it decides whether
        // the whole project node is expanded.
        var bNewHardwareConfig = false;
        if (!_hwmClient.MapHardwareTree.TryGetValue(strPrj, out var prj))
        {
          // A new project is registered in the shared map before its tree root is added, so later
          // lookups by project name find it.
          prj = new HardwareTree {ProjectName = strPrj};
          _hwmClient.MapHardwareTree.Add(strPrj, prj);
          nodePrjRoot = AddProjectNode(strPrj, false /*bActiveProject*/);
          bNewHardwareConfig = true; // because project is new
        }
        else
        {
          // The existing root is found by its displayed text, which is the project name followed
          // by " System".
          var strNodeName = strPrj + " System";
          // find system hardware tree node in project dir
          nodePrjRoot = _hwmClient.FindTreeNode(strNodeName, _treeView.Nodes);
        }

        // Starts as true so that a new configuration always gets its axis groups; for an existing
        // configuration the value is worked out again below.
        var bAxisGroup = true;
        HardwareConfiguration config = null;
        if (prj != null)
        {
          config = prj.FindConfiguration(strConfig);
          // A new configuration keeps references to the given data lists. Its subtree is Config >
          // Hardware > Network, and Motion Control sits directly under Config only when the
          // controller supports it.
          if (config == null)
          {
            config = prj.AddConfiguration(strConfig);
            config.CData = cData as ControllerData;
            config.AxesData = listAxisData;
            config.AxesGroupData = listAxisGroupData;
            nodeConfigRoot = AddConfigNode(strConfig, nodePrjRoot);
            var nodeHardwareRoot = AddHardwareNode(nodeConfigRoot);
            var pCData = cData as ControllerData;
            if (pCData != null && pCData.ControllerType.Motion.MC.IsSupported)
              nodeMotionControl = AddMotionControlNode(strPrj, strConfig, nodeConfigRoot);
            nodeNetwork = AddNetworkNode(strPrj, strConfig, nodeHardwareRoot);
          }
          else
          {
            // An existing configuration's nodes are found by their resource texts. If the Hardware
            // node is missing, reading its Nodes throws and the outer catch handles the exception.
            nodeConfigRoot = _hwmClient.FindTreeNode(strConfig, nodePrjRoot.Nodes);
            var nodeHardwareRoot = _hwmClient.FindTreeNode(_strResHardware, nodeConfigRoot.Nodes);

            var pCData = cData as ControllerData;
            if (pCData != null && pCData.ControllerType.Motion.MC.IsSupported)
            {
              // The Motion Control node is reused when it exists and is created otherwise, so a
              // configuration that gains MC support also gets the node.
              nodeMotionControl = _hwmClient.FindTreeNode(_strResMotionControl, nodeConfigRoot.Nodes) ??
                                  AddMotionControlNode(strPrj, strConfig, nodeConfigRoot);
            }

            nodeNetwork = _hwmClient.FindTreeNode(_strResNetwork, nodeHardwareRoot.Nodes);
            // Comparison is by reference: a new controller-data object replaces the stored one
            // even when its contents are equal.
            var bControllerDataChanged = !ReferenceEquals(config.CData, cData);
            bAxisGroup = !ReferenceEquals(config.AxesGroupData, listAxisGroupData);
            // The same list instance normally means the groups are already present. For example,
            // if that same list holds 2 groups but the Motion Control node has 0 children, the
            // groups are added again.
            if (!bAxisGroup  && nodeMotionControl != null && nodeMotionControl.Nodes.Count == 0 && listAxisGroupData.Count > 0)
            {
              bAxisGroup = true;
            }
            if (bControllerDataChanged)
              config.CData = cData as ControllerData;
          }

          // For example "Main.st" gives "Main". The name is written to every configuration of the
          // project, not only to the one handled here.
          var strApplicationName = Path.GetFileNameWithoutExtension(strMainProgram);
          foreach (var cnfg in prj.ArrConfigurations)
          {
            cnfg.OPCUAServerData.ApplicationName = strApplicationName;
          }
        }

        var nAxesCount = listAxisData.Count;

        // add Controller (CPU and implicit modules) to "Hardware"
        var listControllers = _hwmClient.GetPossibleControllers(strPrj, cData.Name);
        // When no controller matches, a message is shown, no controller node is added, and the
        // axes are still processed.
        if (listControllers.Count == 0)
        {
          var strMessage = string.Format(Resources.ModuleDataNotFound, cData.Name);
          MessageBox.Show(_treeView.Parent, strMessage, _hwmClient.AppName);
        }
        else if (listControllers.Count >= 1)
        {
          // A forced controller takes priority over the first candidate.
          var contNew = contForce ?? listControllers[0];
          if (contNew != null)
          {
            // The controller goes under the Network node without option modules. It becomes the
            // configuration's first hardware node, which later host lookups use as the root.
            AddControllerImpl(contNew, strPrj, strConfig, nodeNetwork, false /*bAddOptionModules*/, 0 /*nAddedModuleID*/,
              null /*pHardwareParentNode*/, false /*bFixChildNodes*/, cData.ProductID);
          }
        }

        // add Axes to any "canBeAxis"-Module - ignore MC module in New/Open wizard
        bool bMoveMotionControlNode = false;
        // Maps each host hardware node whose ID is in a fixed set to its tree node, so that every
        // such host is sorted once after the loop.
        var nodeMotionControlMap = new Dictionary<HardwareNode, TreeNode>();
        // Check if axes or controller use EtherCAT
        var bUsesEtherCAT = false;
        // Placement order for each axis: an Ethernet axis goes to Network; a systembus or
        // EtherCAT-compatible axis goes under a host module; if neither gave a module, the
        // fallback is Motion Control or "Unassigned Axes". Null entries are skipped.
        for (var i = 0; i < nAxesCount; i++)
        {
          var axisData = listAxisData[i];

          if (axisData == null)
            continue;

          // Finds a multiple axis in the configuration that holds this axis name, together with
          // its host. When there is none, the given no-host multiple axes are searched by child
          // Key, and the first match stops both loops.
          var nodeMultipleAxis = config.FindMultipleAxis(axisData.Name, out var hnHost);
          if (nodeMultipleAxis == null)
          {
            if (listNoHostNodesMultipleAxes != null && listNoHostNodesMultipleAxes.Count > 0)
            {
              foreach (var node in listNoHostNodesMultipleAxes)
              {
                foreach (var childNode in node.ArrChildNodes)
                {
                  if (childNode.Key == axisData.Name)
                  {
                    nodeMultipleAxis = childNode;
                    hnHost = node;
                    break;
                  }
                }

                if (nodeMultipleAxis != null && hnHost != null)
                  break;
              }
            }
          }
          var bMultipleAxes = nodeMultipleAxis != null;
          var bModuleAdded = false;

          var xmlAxisData = (XmlHardwareData)null;
          // The axis type gives the module and the controller name. The axis is placed only when
          // its XML hardware data can be found; otherwise the standard axis branch below skips it
          // too, so it is left out of the tree.
          var driveModule = FindAxisModule(axisData.AxisType, out var strControllerName);
          if (driveModule != null)
            xmlAxisData = _hwmClient.GetXMLControllerData(null, null, strControllerName, driveModule.ID, out _, out _);

          if (xmlAxisData != null)
          {
            // The Ethernet axis gets a hardware node at configuration level, a deletable tree node
            // under Network and its child modules. The configuration is then told about the node's
            // UID.
            if (axisData.Ethernet)
            {
              // EtherCAT axes added to the "Network"-Node
              var hardwareNode = config.AddNode(xmlAxisData.Name);
              hardwareNode.ID = xmlAxisData.ID;
              hardwareNode.Key = axisData.Name;
              var nodeModule = AddModuleNode(driveModule, false /*bFixNode*/, nodeNetwork, hardwareNode, xmlAxisData.MDIWindowID,
                -1 /*nAddedModuleID*/, true /*bFixChildNodes*/, true /*bAddOptionModules*/,
                GetTreeIconIndex(xmlAxisData.IconName));
              nodeModule.ContextMenuStrip = _contextMenuStripDelete;
              AddModules(xmlAxisData, nodeModule, hardwareNode, cData.ProductID);
              config.NotifyNodeAdded(hardwareNode.UID);
              bModuleAdded = true;
            }
            else if (axisData.Systembus || axisData.Info.CompatibilityEtherCAT)
            {
              // One EtherCAT-compatible axis is enough to turn off the final sort of all axes
              // further down.
              if (!bUsesEtherCAT && axisData.Info.CompatibilityEtherCAT)
              {
                bUsesEtherCAT = true;
              }

              HardwareNode pHardwareParentNode = null;
              TreeNode nodeParent = null;
              Solnolia.Common.Hardware.XmlHardwareData xmlHostData = null;
              // A board number other than -1 places the axis on that board. With -1, a host module
              // is searched for by the drive module's ID.
              if (axisData.BoardNumber != -1)
              {
                // search for getsPPCB-module in equal boardnumber with no axes at board
                var bResult = SearchForBoardNumber(config, null /*hnParent*/, out var hnBoardModule, axisData);
                if (bResult != null && hnBoardModule != null)
                {
                  // The configuration's first hardware node, the controller added above, is the
                  // root against which additional modules are resolved.
                  var hnHostRoot = config.ArrHardwareNodes[0];
                  var xmlHostRootData = _hwmClient.GetXMLControllerDataFromID(hnHostRoot.ID);
                  if (xmlHostRootData != null)
                  {
                    var listAdditionalXmlModule = new List<XmlHardwareData>();
                    var listAxisModule = new List<Module>();
                    SearchAdditionalModule(xmlAxisData, xmlHostRootData, listAdditionalXmlModule, listAxisModule,
                      axisData, hnHost != null ? hnHost.ID : string.Empty);
                    if (listAdditionalXmlModule.Count > 0)
                    {
                      var xmlAdditionalData = listAdditionalXmlModule[0];

                      HardwareNode hnodeNew;
                      // ModuleNumber counts from 1. For example, ModuleNumber 2 on a board with 3
                      // children reuses the child at index 1; on a board with 1 child, a new
                      // module is created from the first additional XML entry.
                      if (axisData.ModuleNumber - 1 < hnBoardModule.ArrChildNodes.Count)
                      {
                        // Module exists
                        hnodeNew = hnBoardModule.ArrChildNodes[axisData.ModuleNumber - 1];
                      }
                      else
                      {
                        // Create additional module
                        hnodeNew = hnBoardModule.AddNode(xmlAdditionalData.Name);
                        hnodeNew.ID = xmlAdditionalData.ID;

                        // The tree node is made only when the board's tree node is found.
                        // Otherwise nodeParent stays null, and the tree node is later looked up
                        // through the hardware node.
                        var nodeBoard = _hwmClient.FindTreeNodeWithHardwareNode(nodeConfigRoot.Nodes, true, hnBoardModule);
                        if (nodeBoard != null)
                        {
                          var module = listAxisModule[0];
                          nodeParent = AddModuleNode(module, false /*bFixNode*/, nodeBoard, hnodeNew, xmlAdditionalData.MDIWindowID,
                            -1/*nAddedModuleID*/, true /*bFixChildNodes*/, true /*bAddOptionModules*/,
                            GetTreeIconIndex(xmlAdditionalData.IconName));
                          nodeParent.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDelete;
                        }
                      }
                      // The board module chosen here becomes the axis's host, which the common
                      // placement step further down uses.
                      xmlHostData = xmlAdditionalData;
                      pHardwareParentNode = hnodeNew;
                    }
                  }
                }
              }
              else
              {
                // SearchHostModule returns the XML data of an existing host and, through its out
                // parameter, the host's hardware node.
                xmlHostData = SearchHostModule(driveModule.ID, config, null /*pHardwareParentNode*/, out pHardwareParentNode, axisData);
                if (xmlHostData == null && config.ArrHardwareNodes.Count > 0)
                {
                  // xmlHostData is null, so search for additional systembus node,
                  // which may host the axis module
                  var hnHostRoot = config.ArrHardwareNodes[0];
                  var xmlHostRootData = _hwmClient.GetXMLControllerDataFromID(hnHostRoot.ID);
                  if (xmlHostRootData != null)
                  {
                    var listAdditionalXmlModule = new List<XmlHardwareData>();
                    var listAxisModule = new List<Module>();
                    SearchAdditionalModule(xmlAxisData, xmlHostRootData, listAdditionalXmlModule, listAxisModule,
                      axisData, hnHost != null ? hnHost.ID : string.Empty);

                    HardwareNode hnodeHostModule = null;
                    HardwareNode hnodeNew = null;

                    // create module hierarchy top down
                    for (var j = listAdditionalXmlModule.Count - 1; j >= 0; j--)
                    {
                      var xmlAdditionalData = listAdditionalXmlModule[j];
                      if (xmlAdditionalData == null)
                        continue;

                      // get/create host module
                      if (j == listAdditionalXmlModule.Count - 1)
                      {
                        // axis host module should already be present
                        // check if existing in hardware tree
                        hnodeHostModule = config.FindChild(xmlAdditionalData.ID);
                      }
                      else
                      {
                        // create child axis module node
                        var hardwareNode = hnodeHostModule.FindChild(xmlAdditionalData.ID);
                        // A missing child is created only when the axis has no multiple-axis host.
                        if (hardwareNode == null && hnHost == null)
                        {
                          // This part of code creates a secondary axis for a standard axis like:
                          // 75100 SERCOS III
                          //   HEAT MKD075
                          //     Power
                          hardwareNode = hnodeHostModule.AddNode(xmlAdditionalData.Name);
                          hardwareNode.ID = xmlAdditionalData.ID;

                          // The parent tree node is found by the host module's name.
                          var parentNode = _hwmClient.FindTreeNode(hnodeHostModule.Name, nodeConfigRoot.Nodes, true, false, false);
                          if (parentNode != null)
                          {
                            var module = listAxisModule[j];
                            nodeParent = AddModuleNode(module, false /*bFixNode*/, parentNode, hardwareNode, xmlAdditionalData.MDIWindowID,
                              -1/*nAddedModuleID*/, true /*bFixChildNodes*/, true /*bAddOptionModules*/,
                              GetTreeIconIndex(xmlAdditionalData.IconName));
                            nodeParent.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDelete;
                          }
                        }

                        hnodeHostModule = hardwareNode;

                        // Normally the innermost module hosts the axis. With a multiple-axis host,
                        // the node kept at j=1 and XML entry 1 are used instead, so the axis goes
                        // under that module.
                        if (j == 0)
                        {
                          xmlHostData = xmlAdditionalData;
                          pHardwareParentNode = hnodeHostModule;
                          // if there is a multiple axis use this as host with it's axes root
                          if (hnHost != null && hnodeNew != null)
                          {
                            xmlHostData = listAdditionalXmlModule[1];
                            pHardwareParentNode = hnodeNew;
                          }
                        }
                        else if (j == 1 && hnHost != null)
                        {
                          hnodeNew = hnodeHostModule;
                        }
                      }
                    }
                  }
                }
              }

              // If either the host data or the parent node is missing, bModuleAdded stays false
              // and the axis falls through to the fallback below.
              if (xmlHostData != null && pHardwareParentNode != null)
              {
                // A tree node created just above is preferred; otherwise the tree node bound to
                // the parent hardware node is searched for.
                var nodeModuleParent = nodeParent ??
                                       _hwmClient.FindTreeNodeWithHardwareNode(nodeConfigRoot.Nodes, true, pHardwareParentNode);
                if (nodeModuleParent != null)
                {
                  // Hosts with one of these module IDs are recorded so that their axes are sorted
                  // after all axes are placed; ContainsKey keeps one entry per host.
                  if (Equals(pHardwareParentNode.ID, "M333") ||
                      Equals(pHardwareParentNode.ID, "M337") ||
                      Equals(pHardwareParentNode.ID, "M607") ||
                      Equals(pHardwareParentNode.ID, "M618") ||
                      Equals(pHardwareParentNode.ID, "M633") ||
                      Equals(pHardwareParentNode.ID, "M340") ||
                      Equals(pHardwareParentNode.ID, "M639"))
                  {
                    if (!nodeMotionControlMap.ContainsKey(pHardwareParentNode))
                      nodeMotionControlMap.Add(pHardwareParentNode, nodeModuleParent);
                  }

                  var bUseBoardParent = true;
                  var bFixChildNodes = false;
                  var bMovedMultipleAxis = false;
                  // The two differ only when a multiple axis was found; when both are null, this
                  // step is skipped. The axis is then placed inside the multiple axis's host.
                  if (!ReferenceEquals(nodeMultipleAxis, hnHost))
                  {
                    bMovedMultipleAxis = true;
                    var uModule = FindAxisModule(hnHost.MultipleAxisParameters.AxisType, out var strModuleName);
                    var xmlMultipleAxisData = uModule != null
                      ? _hwmClient.GetXMLControllerData(null, null, strModuleName, uModule.ID, out _, out _)
                      : null;
                    // Fix children of multiple axis, let's move axis one down
                    bFixChildNodes = xmlMultipleAxisData?.IsChildNodeFixed(driveModule.ID) ?? false;
                    // Forcing slave-number preservation skips the per-axis sort below and allows
                    // the final sort of all axes.
                    bPreserveSlaveNumber = true;
                    bUseBoardParent = false;
                    // If the host is not yet under the parent, it is attached and gets its own
                    // tree node. Otherwise the code descends into the existing child and finds its
                    // tree node.
                    var insertedIndex = pHardwareParentNode.ArrChildNodes.IndexOf(hnHost);
                    if (insertedIndex == -1)
                    {
                      pHardwareParentNode.AddNode(hnHost);
                      pHardwareParentNode = hnHost;
                      if (uModule != null)
                      {
                        nodeModuleParent = AddModuleNode(uModule, false, nodeModuleParent, pHardwareParentNode, xmlMultipleAxisData.MDIWindowID, -1, false, true, GetTreeIconIndex(xmlMultipleAxisData.IconName));
                        nodeModuleParent.ContextMenuStrip = _contextMenuStripDelete;
                      }
                    }
                    else
                    {
                      pHardwareParentNode = pHardwareParentNode.ArrChildNodes[insertedIndex];
                      nodeModuleParent = _hwmClient.FindTreeNodeWithHardwareNode(nodeModuleParent.Nodes, true, pHardwareParentNode);
                    }
                  }

                  HardwareNode hardwareNode;
                  // A new hardware node is made for the axis. It takes the DeviceID of the axis's
                  // current NavNode, which therefore must not be null, and then replaces that
                  // NavNode.
                  if (bUseBoardParent)
                  {
                    hardwareNode = pHardwareParentNode.AddNode(xmlAxisData.Name);
                    hardwareNode.ID = xmlAxisData.ID;
                    hardwareNode.Key = axisData.Name;
                    hardwareNode.DeviceID = axisData.NavNode.DeviceID;
                    axisData.NavNode = hardwareNode;
                  }
                  else
                  {
                    // If we add an axis to an additional FieldBus,
                    // use a HardwareNode that already exists after insertion into the configuration
                    hardwareNode = pHardwareParentNode.FindChildWithKey(axisData.Name);
                  }

                  // The value computed for a moved multiple axis is passed in the bFixNode
                  // position; the fixed-children argument stays true.
                  nodeParent = AddModuleNode(driveModule, bFixChildNodes, nodeModuleParent, hardwareNode, xmlAxisData.MDIWindowID,
                    -1 /*nAddedModuleID*/, true /*bFixChildNodes*/, true /*bAddOptionModules*/, GetTreeIconIndex(xmlAxisData.IconName));
                  // Axes inside a moved multiple axis get no delete menu.
                  if (!bMovedMultipleAxis)
                    nodeParent.ContextMenuStrip = _contextMenuStripDelete;

                  bModuleAdded = true;

                  // Sorts right away only when the host's XML asks for systembus sorting and slave
                  // numbers are not being preserved.
                  if (xmlHostData.SystembusAxesSort && !bPreserveSlaveNumber)
                  {
                    SortSystembusAxes(pHardwareParentNode, nodeParent);
                  }
                }
              }
            }
          }

          // The axis found no module but has XML hardware data. It goes under motion control only when the controller has
          // motion control at the CPU and offers a matching MC type. Otherwise it goes under
          // "Unassigned Axes".
          if (bModuleAdded == false && xmlAxisData != null)
          {
            // no own module type -> should be standard axis
            var bShadowAxis = false;
            // These flags are set only from Motion Control entries of a controller that has motion
            // control at the CPU.
            var bExternalAxis = false;
            var bVirtualAxis = false;
            // get controller module data
            var xmlOldRootData = _hwmClient.GetMainControllerData(strPrj, strConfig);
            if (xmlOldRootData != null)
            {
              foreach (var node in xmlOldRootData.ArrMotionControlNodes)
              {
                var xmlMcAxisData = _hwmClient.GetXMLControllerData(null, null, node.MGID, node.ID, out _, out _);
                if (xmlMcAxisData == null || !xmlOldRootData.MotionControlAtCPU)
                  continue;

                switch (xmlMcAxisData.Name)
                {
                  case "MC-ShadowAxis":
                    bShadowAxis = true;
                    break;
                  case "MC-ExternalAxis":
                  case "MC-ExternalAxisJX2":
                    bExternalAxis = true;
                    break;
                  case "MC-VirtualAxis":
                    bVirtualAxis = true;
                    break;
                }
              }
            }

            // && binds tighter than ||, so each window type is paired with its own flag. For
            // example, a "ShadowAxis" window with bShadowAxis set goes to Motion Control.
            if (xmlAxisData.MDIWindowID == "ExternalAxis" && bExternalAxis
                || xmlAxisData.MDIWindowID == "ExternalAxisJX2" && bExternalAxis
                || xmlAxisData.MDIWindowID == "ShadowAxis" && bShadowAxis
                || xmlAxisData.MDIWindowID == "Axis" && axisData.AxisType == "MC-VirtualAxis" && bVirtualAxis)
            {
              // The hardware node is added to the configuration even when the matching tree node
              // already exists and is skipped below.
              var hardwareNode = config.AddMotionControlNode(xmlAxisData.Name);
              hardwareNode.ID = xmlAxisData.ID;
              hardwareNode.Key = axisData.Name;

              var bShadowAxisNotExisting = true;
              if (nodeMotionControl != null && xmlAxisData.MDIWindowID == "ShadowAxis")
              {
                foreach (TreeNode childNode in nodeMotionControl.Nodes)
                {
                  // An existing shadow axis is recognised by the tree text "<module name> (<axis
                  // name>)", compared without regard to case.
                  var strName = xmlAxisData.Name + " (" + axisData.Name + ")";
                  if (string.Compare(childNode.Text, strName, StringComparison.OrdinalIgnoreCase) == 0)
                  {
                    bShadowAxisNotExisting = false;
                    break;
                  }
                }
              }

              // A tree node is added only when a Motion Control node exists and no shadow axis
              // with the same text is already shown.
              if (nodeMotionControl != null & bShadowAxisNotExisting)
              {
                var nodeModule = AddModuleNode(driveModule, false /*bFixNode*/, nodeMotionControl, hardwareNode,
                  xmlAxisData.MDIWindowID, -1 /*nAddedModuleID*/, true /*bFixChildNodes*/, true /*bAddOptionModules*/,
                  GetTreeIconIndex(xmlAxisData.IconName));
                nodeModule.ContextMenuStrip = _contextMenuStripDelete;
              }
            }
            else if (xmlAxisData.MDIWindowID != "ShadowAxis" || bOldControllerMotionControlAtCPU)
            {
              // All axes without CDA are stored in "Unassigned Axes" node:
              var nodeCommonAxes = _hwmClient.FindTreeNode(_strResAxes, nodeConfigRoot.Nodes);
              // "Unassigned Axes" is created on first use. If the old-modules node is last, the
              // new node is inserted before it so that node stays at the end. The configuration
              // node always has at least its Hardware child here.
              if (nodeCommonAxes == null)
              {
                var lastNode = nodeConfigRoot.LastNode;
                if (lastNode.Text == _strResOldModules)
                  nodeCommonAxes = nodeConfigRoot.Nodes.Insert(lastNode.Index, _strResAxes);
                else
                  nodeCommonAxes = nodeConfigRoot.Nodes.Add(_strResAxes);

                nodeCommonAxes.ImageIndex = 1;
                nodeCommonAxes.SelectedImageIndex = 1;
                nodeCommonAxes.Tag = "Axes";
                _treeView.HideCheckBox(nodeCommonAxes);

                // This flag only makes the configuration node expand at the end.
                bMoveMotionControlNode = true;
              }

              // Check if there is an multiple axis which already uses the key
              config.FindMultipleAxis(axisData.Name, out var hnodeOldHost);
              // When the name belongs to a multiple axis, that host is shown as a deletable entry
              // with one tree node per child axis, but only when AddNoHostNode accepts the host.
              if (hnodeOldHost != null)
              {
                if (config.AddNoHostNode(hnodeOldHost))
                {
                  var multipleAxisModule = _hwmClient.GetModule(hnodeOldHost.ID);
                  var nodeMultipleAxisModule = AddModuleNode(multipleAxisModule, false, nodeCommonAxes,
                    hnodeOldHost, "MultipleAxis", -1, true, true, GetTreeIconIndex(xmlAxisData.IconName));
                  nodeMultipleAxisModule.ContextMenuStrip = _contextMenuStripDelete;
                  foreach (var hardwareNode in hnodeOldHost.ArrChildNodes)
                  {
                    // Each multiple axis is only allowed to contain axes of one AxisType therefore the type
                    // is taken from the configuration file
                    var axisModule = FindAxisModule(axisData.AxisType, out var strModuleName);
                    AddModuleNode(axisModule, false, nodeMultipleAxisModule, hardwareNode, xmlAxisData.MDIWindowID, -1,
                      true, true, GetTreeIconIndex(xmlAxisData.IconName));
                  }
                }
              }
              else
              {
                // Otherwise the axis becomes a plain no-host node keyed by its name.
                var hnodeOldApp = config.AddNoHostNode(axisData.Name);
                hnodeOldApp.ID = xmlAxisData.ID;
                hnodeOldApp.Key = axisData.Name;

                // no MC variables available
                AddModuleNode(driveModule, false /*bFixNode*/, nodeCommonAxes, hnodeOldApp, xmlAxisData.MDIWindowID,
                  -1 /*nAddedModuleID*/, true /*bFixChildNodes*/, true /*bAddOptionModules*/,
                  GetTreeIconIndex(xmlAxisData.IconName)).ContextMenuStrip = _contextMenuStripDelete;
              }
            }
          }
        } // for (int i = 0; i < nAxesCount; i++)

        // Each recorded host's axes are sorted once, now that all axes are placed.
        if (nodeMotionControlMap.Count > 0)
        {
          // Checks for Axes which are bound to a systembus master in store order
          foreach (var hnode in nodeMotionControlMap)
          {
            SortSystembusAxes(hnode.Key, hnode.Value);
          }
        }

        // add MotionControl group node
        if (bAxisGroup)
        {
          // Only a Motion Control node directly under the configuration node is searched for. It
          // must exist before any group is added.
          var motionControlNode =
            _hwmClient.FindTreeNode(_strResMotionControl, nodeConfigRoot.Nodes, true /*bRootOnly*/, false /*bCheckMarker*/);
          if (motionControlNode != null)
          {

            foreach (var axisGroupData in listAxisGroupData.Where(axisGroupData => motionControlNode != null))
            {
              // Global groups have their kinematics cleared and are added as globals; every other
              // group becomes a node under Motion Control.
              if (axisGroupData.IsMCGlobal)
              {
                axisGroupData.Kinematics = EKinematics.NONE;
                AddGlobals(strPrj, strConfig, axisGroupData);
              }
              else
              {
                AddMCNode(motionControlNode, axisGroupData, false /*bMotionControlAtCPU*/, -1 /*nAddedModuleID*/, config);
              }
            }
          }
        }

        // quick fix to remove motioncontrol from root node, will be moved into system node later
        if (nodeMotionControl != null)
        {
          // Moved only when the controller has motion control at the CPU, and then sorted. The
          // sort runs even when the node was not moved.
          MoveMotionControlNode(nodeNetwork, nodeMotionControl);
          SortMotionControlNodes(nodeMotionControl, config);
        }
        // OPC UA server and client use are switched off for the configuration.
        config.OPCUAServerData.IsInUseServer = false;
        config.OPCUAServerData.IsInUseClient = false;

        CreateConnectivityNodes(nodeNetwork, config);

        // PreserveSlaveNumber always leads to sorting of all axes and modules
        // also: only sort when not using EtherCAT is required
        if (bPreserveSlaveNumber && nAxesCount > 0 && config.ArrHardwareNodes.Count > 0 && !bUsesEtherCAT)
          _hwmClient.SortSystembusAxes(config.ArrHardwareNodes[0], strPrj, strConfig, config, true, nodeConfigRoot);

        if (bNewHardwareConfig)
          nodePrjRoot.ExpandAll();
        if (bMoveMotionControlNode)
          nodeConfigRoot.ExpandAll();

        _hwmClient.SetProjectModified(strPrj);

        // The project is registered with its type, root directory and the configuration just
        // built.
        ProjectService.AddProjectContext(
          new ProjectContext(
            projectType: (ProjectType)_hwmClient.GetProjectType(strPrj),
            projectName: strPrj,
            projectRootDir: new DirectoryInfo(dirProject),
            hardwareConfig: config
          )
        );
      }
      catch (Exception Ex)
      {
        // The message shows the exception text, its full details and the controller type.
        MessageBox.Show(_treeView.Parent,
          $"{Ex.Message}\n{Ex}\nControllerID: {cData.CtrlType}",
          _hwmClient.AppName);
      }
    }

    #endregion

    #region Public class methods

    /// <summary>
    /// The node's text is the project name plus the system label, while its Name is the bare
    /// project name.
    /// </summary>
    public TreeNode AddProjectNode(string strPrjName, bool bActiveProject)
    {
      var strRootNodeName = strPrjName + " " + ResSystem;
      var prjTreeNode = new TreeNode(strRootNodeName) { Name = strPrjName, ContextMenuStrip = _contextMenuStripProject };

      _treeView.Nodes.Add(prjTreeNode);
      prjTreeNode.Text += "";
      _treeView.HideCheckBox(prjTreeNode);
      return prjTreeNode;
    }

    /// <summary>
    /// The node is named after the configuration, so it can be looked up by key, and it uses the
    /// folder icon for both normal and selected state.
    /// </summary>
    public TreeNode AddConfigNode(string strConfig, TreeNode parentNode)
    {
      var cfgTreeNode = parentNode.Nodes.Add(strConfig);
      cfgTreeNode.Name = strConfig;
      cfgTreeNode.ContextMenuStrip = _contextMenuStripConfiguration;
      // set folder image
      cfgTreeNode.ImageIndex = GetTreeIconIndex("Folder");
      cfgTreeNode.SelectedImageIndex = cfgTreeNode.ImageIndex;
      _treeView.HideCheckBox(cfgTreeNode);
      return cfgTreeNode;
    }

    /// <summary>
    /// The tag carries the project and configuration names and marks this node as the controller
    /// host and the Ethernet node.
    /// </summary>
    public TreeNode AddNetworkNode(string strPrjName, string strConfig, TreeNode parentNode)
    {
      var bitmapIndex = 1;
      var networkTreeNode = parentNode.Nodes.Add(ResNetwork);
      networkTreeNode.ContextMenuStrip = _contextMenuStripAddHardware;
      var pCfgTag = new ConfigTag
      {
        PrjName = strPrjName,
        ConfigName = strConfig,
        ControllerHostNode = true,
        EthernetNode = true
      };
      networkTreeNode.Tag = pCfgTag;
      networkTreeNode.ImageIndex = bitmapIndex;
      networkTreeNode.SelectedImageIndex = networkTreeNode.ImageIndex;
      _treeView.HideCheckBox(networkTreeNode);
      return networkTreeNode;
    }

    /// <summary>
    /// The context menu is attached only when hardware scanning is enabled.
    /// </summary>
    public TreeNode AddHardwareNode(TreeNode parentNode)
    {
      var bitmapIndex = 1;
      var node = parentNode.Nodes.Add(_strResHardware);
      node.ImageIndex = bitmapIndex;
      node.SelectedImageIndex = node.ImageIndex;
      if (_hwmClient.GetEnableHardwareScan())
      {
        node.ContextMenuStrip = _hardwareMenuStrip;
      }
      _treeView.HideCheckBox(node);
      return node;
    }

    /// <summary>
    /// The tag marks this node as the Motion Control node for the given project and configuration;
    /// it is neither the controller host nor the Ethernet node.
    /// </summary>
    public TreeNode AddMotionControlNode(string strPrjName, string strConfig, TreeNode rootNode)
    {
      var bitmapIndex = 1;
      var motionControlNode = rootNode.Nodes.Add(_strResMotionControl);
      motionControlNode.ContextMenuStrip = _contextMenuStripAddMotionControl;
      var pCfgTag = new ConfigTag
      {
        PrjName = strPrjName,
        ConfigName = strConfig,
        ControllerHostNode = false,
        EthernetNode = false,
        IsMcNode = true
      };
      motionControlNode.Tag = pCfgTag;
      motionControlNode.ImageIndex = bitmapIndex;
      motionControlNode.SelectedImageIndex = motionControlNode.ImageIndex;
      _treeView.HideCheckBox(motionControlNode);
      return motionControlNode;
    }

    /// <summary>
    /// Only the first child of rootNode is checked. The Motion Control node moves to index 0 under
    /// that child when the child's controller has motion control at the CPU; otherwise nothing
    /// changes.
    /// </summary>
    public void MoveMotionControlNode(TreeNode rootNode, TreeNode motionControlNode)
    {
      if (rootNode.Nodes.Count > 0)
      {
        TreeNode treeNode1 = rootNode.Nodes[0];
        if (treeNode1.Tag is NodeTag pNodeTag && pNodeTag.ControllerObject != null)
        {
          XmlHardwareData xmlControllerHostData =
            _hwmClient.GetXMLControllerDataFromID(pNodeTag.ControllerObject.ID);
          if (xmlControllerHostData != null && xmlControllerHostData.MotionControlAtCPU)
          {
            // The node is taken out of its parent before it is inserted under the controller node.
            motionControlNode.Parent.Nodes.Remove(motionControlNode);
            treeNode1.Nodes.Insert(0, motionControlNode);
            _treeView.HideCheckBox(motionControlNode);
            // The moved node gets image 20 and the EtherCAT Motion Control menu, and it and its
            // children have their check boxes hidden.
            motionControlNode.ImageIndex = 20;
            motionControlNode.SelectedImageIndex = 20;
            motionControlNode.ContextMenuStrip = _contextMenuStripAddMotionControlEtherCAT;
            foreach (TreeNode treeNode2 in motionControlNode.Nodes)
              _treeView.HideCheckBox(treeNode2);
          }
        }
      }
    }
    #endregion
  }
}
