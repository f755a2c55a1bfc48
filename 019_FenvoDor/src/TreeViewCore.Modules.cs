/*
 * Builds the hardware tree view from configuration data and keeps that data in step with the tree.
 * AddHardwareTreeElement walks a list of HardwareNode objects recursively. It resolves each ID to
 * XML hardware data through _hwmClient and creates a controller node through AddControllerNode or
 * a module node through AddModuleNode. It then adds text, colour, icons and context menus.
 * AddModules builds nodes from the fixed child entries of XML controller data instead, creating
 * the HardwareNode children as it goes. AddMCNode adds motion-control group nodes, and
 * SortMotionControlNodes reorders them by kind. Along the way these methods write to the
 * HardwareNode, AxisData and HardwareConfiguration objects they handle, so adding a node also
 * changes device IDs, axis flags and bus settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;

namespace FenvoDor
{
    public partial class TreeViewCore
    {
        #region adding modules
        /// <summary>
        /// Creates one module node, attaches a NodeTag to it and returns it. When rootNode is null
        /// the node goes into the tree's top-level collection. nInsertPos -1 appends; any other
        /// value inserts at that index. nIconIndex -1 means the icon is chosen here rather than
        /// given by the caller. As side effects it sets hardwareNode.DeviceID and
        /// CannotBeChildAxis, and it changes the AxisData found in the configuration.
        /// </summary>
        public TreeNode? AddModuleNode(Module module, bool bFixed, TreeNode? rootNode, HardwareNode hardwareNode,
            string strMDIWindowID, int nInsertPos, bool bStartWithParent, bool bCreateNewGNN, int nIconIndex)
        {
            // Captured before rootNode is reassigned below, so the bus-type choice further down
            // still knows the node was added at top level.
            var bRootNodeCreation = rootNode == null;
            AxisData? axisData = null;
            var treeNodeColl = (rootNode != null ? rootNode.Nodes : _treeView.Nodes);
            var strNodeName = module.NameOrDisplayName;
            // A generic device or module is shown under the hardware node's name instead of the
            // module's name. A generic module also gets its module ident formatted into that name.
            if (hardwareNode.EtherCATConfig.IsGenericDevice || hardwareNode.EtherCATConfig.IsGenericModule)
                strNodeName = hardwareNode.Name;
            if (hardwareNode.EtherCATConfig.IsGenericModule)
                strNodeName = FormatModuleCode(strNodeName, hardwareNode.EtherCATConfig.ModuleIdent);

            // The node is created first so that the tooltip and text steps below can write to it
            // directly.
            var newTreeNode = nInsertPos == -1 ? treeNodeColl.Add(strNodeName) : treeNodeColl.Insert(nInsertPos, strNodeName);

            // When the node was added at top level, the collection is no longer empty, so rootNode
            // becomes Nodes[0]. That is the new node itself if it is the first one. The
            // configuration search below then has a starting node.
            if (rootNode == null && _treeView.Nodes.Count > 0)
                rootNode = _treeView.Nodes[0];
            // For axis windows, the configuration search is made with bStartWithParent false,
            // whatever the caller passed.
            if (HardwareManagerMDIView.IsAxisWindow(strMDIWindowID))
            {
                // keine Verkettung!!
                bStartWithParent = false;
            }

            // hwConfig may be null. The axis lookup and device-ID generation below are then
            // skipped.
            HardwareConfiguration? hwConfig = FindConfigNode(rootNode, out var _, out var _, bStartWithParent);

            // Hier ist die Node Konfiguration bekannt!!
            bool bHaveDeviceID = ServiceProvider.Get<IHardwareService>().HardwareData.RequiresDeviceId(module.ID);

            // A module that does not normally require a device ID still gets one under a parent
            // whose hardware node ID is "M701", provided its module data exists and has a module
            // code of zero or more.
            if (!bHaveDeviceID && rootNode != null)
            {
                if (GeHardwareNodeId(rootNode.Tag as NodeTag) == "M701")
                {
                    var moduleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(module.ID);
                    bHaveDeviceID = moduleData != null && moduleData.ModuleCode >= 0;
                }
            }

            bool bCannotBeChildAxis = false;
            // Under a parent whose hardware node ID is "C52", the flag is set on the hardware node
            // here and later copied into AxisData.CpuExtension.
            if (rootNode != null && rootNode.Tag != null)
            {
                if (GeHardwareNodeId(rootNode.Tag as NodeTag) == "C52") // CX52
                {
                    hardwareNode.CannotBeChildAxis = true; // cpu extension
                    bCannotBeChildAxis = true;
                }
            }

            // This is the default image index. Axis windows change it to 8, 9, 23 or 24, and
            // "MultipleAxis" changes it to 10. A caller-supplied nIconIndex overrides all of
            // these.
            var imageIndex = 16;

            // Axis windows always get a device ID. Their AxisData is found in the configuration by
            // the hardware node's key.
            if (HardwareManagerMDIView.IsAxisWindow(strMDIWindowID))
            {
                imageIndex = 8;
                bHaveDeviceID = true;
                if (hwConfig != null)
                {
                    axisData = (hwConfig.FindAxis(hardwareNode.Key));

                    if (axisData != null)
                    {
                        if (axisData.IsEthernetAxis)
                            hardwareNode.CannotBeChildAxis = true;

                        // Icon choice: verified with no error text gives 8, or 23 for a simulation
                        // axis. Anything else gives 24 for a simulation axis or 9 otherwise, and
                        // the tooltip is set as well.
                        if (axisData.Verified && string.IsNullOrEmpty(hardwareNode.ErrorText))
                        {
                            if (axisData.Simulation)
                                imageIndex = 23; // "Simulationsachse"-Icon
                        }
                        else
                        {
                            imageIndex = (axisData.Simulation ? 24 : 9); // "Achse mit Problemen"-Icon
                            if (axisData.NavNode != null)
                            {
                                // Only the non-empty error texts are kept. For example, "E1" and
                                // "" give the tooltip "E1", while "E1" and "E2" give "E1\nE2".
                                var sl = (new[] { axisData.NavNode.ErrorText, hardwareNode.ErrorText }).Where(s => !string.IsNullOrEmpty(s)).ToList();
                                newTreeNode.ToolTipText = string.Join("\n", sl);
                            }
                        }

                        // Motion-control axes put "Name ObjNo N" in front of any existing tooltip,
                        // with a newline only when there is existing text. For example, X with
                        // object number 5 and error "E1" gives "X ObjNo 5\nE1".
                        if (axisData.MotionControl)
                        {
                            string strAxisDetails = axisData.Name + @" ObjNo " + axisData.ObjectNumber;
                            if (!string.IsNullOrEmpty(newTreeNode.ToolTipText))
                                strAxisDetails += "\n";
                            newTreeNode.ToolTipText = strAxisDetails + newTreeNode.ToolTipText;
                        }

                        var nodeTag = rootNode?.Tag as NodeTag;
                        // The BusNodeAxis flag is only ever set here, never cleared.
                        if (nodeTag != null && nodeTag.MDIWindowID == "BusNode")
                            axisData.BusNodeAxis = true;
                        // For fixed nodes, the current slave number is pinned as the forced one
                        // and automatic numbering is switched on.
                        if (bFixed)
                        {
                            axisData.ForcedSlaveNumber = axisData.SlaveNumber;
                            axisData.AutomaticSlaveNumber = true;
                        }

                        if (bCannotBeChildAxis)
                        {
                            axisData.CpuExtension = true;
                        }
                    }
                }
            }
            else if (strMDIWindowID == "MultipleAxis")
            {
                imageIndex = 10;
                bHaveDeviceID = true;
                // Type and version are filled in only the first time, while the parameters have no
                // values yet.
                if (!hardwareNode.MultipleAxisParameters.HasValues())
                {
                    hardwareNode.MultipleAxisParameters.AxisType = module.Name;
                    // After Sort and then Reverse, the versions are in descending order, so index
                    // 0 is the highest. For example, 1.2, 2.0 and 1.10 become 2.0, 1.10, 1.2, and
                    // the stored version is "2.0".
                    List<Version> osVersions = new List<Version>(AxisType.GetByName(module.Name).OSVersions);
                    osVersions.Sort();
                    osVersions.Reverse();
                    if (osVersions.Count > 0)
                    {
                        var requirement = osVersions[0];
                        hardwareNode.MultipleAxisParameters.Version = requirement.Major + "." + requirement.Minor;
                    }
                }
                // A multi-axis that is not simulated is always treated as having its slave
                // connected.
                if (!hardwareNode.MultipleAxisParameters.Simulation)
                {
                    hardwareNode.MultipleAxisParameters.SlaveConnected = true;
                }
                if (hwConfig != null)
                {
                    // The parent's settings are pushed to each child axis found by key. If the
                    // parent is simulated and not connected, the child becomes simulated. If the
                    // parent is simulated and connected, the child's Simulation is left as it is.
                    // If the parent is not simulated, the child's Simulation is set to false.
                    // SlaveConnected is copied in every case.
                    foreach (HardwareNode node in hardwareNode.ArrChildNodes)
                    {
                        AxisData? data = hwConfig.GetAxisByName(node.Key) as AxisData;
                        if (data != null)
                        {
                            if (hardwareNode.MultipleAxisParameters.Simulation)
                            {
                                if (!hardwareNode.MultipleAxisParameters.SlaveConnected)
                                {
                                    data.Simulation = true;
                                }
                            }
                            else
                            {
                                data.Simulation = false;
                            }
                            data.SlaveConnected = hardwareNode.MultipleAxisParameters.SlaveConnected;
                        }
                    }
                }
            }

            // The device ID is made consistent with bHaveDeviceID. A missing ID (-1) is generated,
            // but only when a configuration was found. An ID that is not wanted is reset to -1.
            if (bHaveDeviceID && hardwareNode.DeviceID == -1)
            {
                if (hwConfig != null)
                    hardwareNode.DeviceID = hwConfig.GenerateDeviceID();
            }
            else if (!bHaveDeviceID && hardwareNode.DeviceID != -1)
            {
                hardwareNode.DeviceID = -1;
            }

            if (nIconIndex != -1)
            {
                newTreeNode.ImageIndex = nIconIndex;
                newTreeNode.SelectedImageIndex = nIconIndex;
            }
            else
            {
                newTreeNode.ImageIndex = imageIndex;
                newTreeNode.SelectedImageIndex = imageIndex;
            }

            // Bus type rules. An Ethernet module starts as EtherCAN and any other module as
            // System. Under the top level, a null tag or the "RootNode" string tag, the result is
            // EtherCAN. Under a controller with controller data, it is that controller's bus
            // master, with System mapped to EtherCAN. Under a module, it is the parent tag's
            // BusType.
            BusType busType = module.EthernetModule ? BusType.EtherCAN : BusType.System;
            if (rootNode != null)
            {
                // bRootNodeCreation is checked as well because rootNode may already have been
                // replaced by Nodes[0] above.
                if (rootNode.Tag == null || (rootNode.Tag as string) == "RootNode" || bRootNodeCreation)
                {
                    busType = BusType.EtherCAN;
                }
                else
                {
                    var nodeTag = rootNode.Tag as NodeTag;
                    if (nodeTag != null)
                    {
                        // The controller data is looked up by the new hardware node's ID, not by
                        // the parent's ID.
                        var controllerData = _hwmClient.GetXMLControllerDataFromID(hardwareNode.ID);
                        if (nodeTag.ControllerObject != null && controllerData != null)
                        {
                            busType = controllerData.BusMaster == BusType.System ? BusType.EtherCAN : controllerData.BusMaster;
                        }
                        else if (nodeTag.ModuleObject != null)
                        {
                            busType = nodeTag.BusType;
                        }
                    }
                }
            }

            // The tag holds a new Module built from module, together with the same hardwareNode
            // instance.
            var tagObject = new NodeTag
            {
                ID = "Module",
                Name = module.Name,
                Fixed = bFixed,
                ModuleObject = new Module(module),
                HardwareNode = hardwareNode,
                MDIWindowID = strMDIWindowID,
                BusType = busType
            };

            int inputs = 0, outputs = 0;
            // Port counts are set only when IOHelper recognises the window ID as an IO module;
            // otherwise they keep the tag's defaults.
            if (IOHelper.IsIOModule(strMDIWindowID, ref inputs, ref outputs))
            {
                tagObject.InputPorts = inputs;
                tagObject.OutputPorts = outputs;
            }

            newTreeNode.Tag = tagObject;

            // Text suffixes by window type: an axis gets " (Key)", "CPU" gets the parent tag's
            // Name, and EtherCAT or JX4 slaves are renamed entirely through GetTreeDisplayName.
            if (HardwareManagerMDIView.IsAxisWindow(strMDIWindowID) && !string.IsNullOrEmpty(hardwareNode.Key))
            {
                newTreeNode.Text = newTreeNode.Text + " (" + hardwareNode.Key + ")";
            }
            else if (strMDIWindowID == "CPU")
            {
                if (rootNode?.Tag != null)
                {
                    var nodeTag = rootNode.Tag as NodeTag;
                    if (nodeTag != null)
                    {
                        newTreeNode.Text = newTreeNode.Text + " " + nodeTag.Name;
                    }
                }
            }
            else if (strMDIWindowID == "EtherCATSlave" || strMDIWindowID == "JX4Slave")
            {
                newTreeNode.Text = GetTreeDisplayName(hardwareNode, module);
            }

            // axisData is only set for axis windows whose axis was found in a non-null hwConfig,
            // so the hwConfig! uses below depend on that.
            if (axisData != null)
            {
                ConfigTag? rootNodeConfigTag = null;
                if (rootNode?.Tag != null)
                    rootNodeConfigTag = rootNode.Tag as ConfigTag;
                // Under a parent whose tag is a ConfigTag marked EthernetNode, a system-bus-only
                // axis is converted to an Ethernet axis. Its board and module numbers become -1
                // and its slave number becomes 2. Object numbers come from the module's own
                // AxisData, and its EthernetType is taken only when that value is positive.
                if (rootNodeConfigTag != null && rootNodeConfigTag.EthernetNode)
                {
                    if (axisData.Systembus && !axisData.Ethernet)
                    {
                        // Systembus Achse
                        axisData.Systembus = false;
                        axisData.Ethernet = true;
                        axisData.BoardNumber = -1;
                        axisData.ModuleNumber = -1;
                        axisData.SlaveNumber = 2;
                        if (module.AxisData != null)
                        {
                            axisData.ObjectNumber = module.AxisData.ObjectNumber;
                            axisData.ReferencedObjectNumber = module.AxisData.ReferencedObjectNumber;
                            if (module.AxisData.EthernetType > 0)
                                axisData.EthernetType = module.AxisData.EthernetType;

                        }

                        axisData.UpdateModuleCode(hwConfig!.Controller!.ControllerType);
                    }
                    // Bus node data is filled for every axis under an Ethernet node, whether it
                    // was just converted or was already Ethernet. bCreateNewGNN is passed through
                    // unchanged.
                    var pd = _hwmClient.GetXMLControllerDataFromID(hardwareNode.ID);
                    if (pd != null)
                    {
                        _hwmClient.FillBusNodeData(pd, hwConfig, hardwareNode, bCreateNewGNN);
                    }
                }
                else if (!axisData.Systembus && axisData.Ethernet)
                {
                    // CAN-Bus Achse
                    axisData.Systembus = true;
                    axisData.Ethernet = false;
                    // Outside an Ethernet node, an Ethernet-only axis is turned back into a
                    // system-bus axis. For JX2-compatible axis types, the candidate board, module
                    // and slave numbers come from the controller's JX2 motion limits; MC types use
                    // the SlaveMC list.
                    var  data = new AxisConfigurationData {AxisType = hardwareNode.Name};
                    var at = AxisType.GetByName(data.AxisType);
                    if (at != null && at.CompatibilityJX2)
                    {
                        data.BoardNumberEntries = AxisConfigurationData.ToStringArray(hwConfig!.Controller!.ControllerType.Motion.JX2.Board);
                        data.ModuleNumberEntries = AxisConfigurationData.ToStringArray(hwConfig.Controller.ControllerType.Motion.JX2.Module);
                        data.SlaveNumberEntries = AxisConfigurationData.ToStringArray(at.IsMC ? hwConfig.Controller.ControllerType.Motion.JX2.SlaveMC : hwConfig.Controller.ControllerType.Motion.JX2.Slave);
                    }
                    // Generate new module and slave number
                    GenerateModuleSlaveNumber(newTreeNode, data, out int nModuleNumber, out int nSlaveNumber);
                    // A -1 result from GenerateModuleSlaveNumber keeps the axis's current number.
                    if (nModuleNumber != -1)
                        axisData.ModuleNumber = nModuleNumber;
                    if (nSlaveNumber != -1)
                        axisData.SlaveNumber = nSlaveNumber;
                    hardwareNode.BusNodeID = string.Empty;
                    axisData.UpdateModuleCode(hwConfig!.Controller!.ControllerType);
                }
            }

            // Modules with register defaults get a child node tagged "ModConfigData" that can be
            // deleted, and the module node is expanded so that child is visible.
            if (hardwareNode.ListRegisterDefaults.GetCount() > 0)
            {
                var registerDefaultsNode = new TreeNode(_strResModuleData)
                {
                    Tag = "ModConfigData",
                    ImageIndex = 19,
                    SelectedImageIndex = 19,
                    ContextMenuStrip = _contextMenuStripDelete
                };
                newTreeNode.Nodes.Add(registerDefaultsNode);
                newTreeNode.Expand();
                _treeView.HideCheckBox(registerDefaultsNode);
            }

            _treeView.HideCheckBox(newTreeNode);

            return newTreeNode;
        }

        /// <summary>
        /// For each fixed entry in xmlControllerData, creates a HardwareNode under hardwareNode and
        /// a tree node under parentNode, then recurses into that entry's own XML data. Axis entries
        /// are also registered in the configuration found above parentNode. A missing data entry
        /// shows a message and returns from this call, so later siblings are skipped while the
        /// nodes already added remain.
        /// </summary>
        public void AddModules(XmlHardwareData xmlControllerData, TreeNode parentNode, HardwareNode hardwareNode, string strProductID = null)
        {
            // Only fixed entries are processed, so node.Fixed is true in every call made below.
            var nodes = xmlControllerData.ArrDataNodes.Where(dataNode => dataNode.Fixed).ToList();
            hardwareNode.CannotBeChildAxis = true;
            foreach (Node node in nodes.ToList())
            {
                TreeNode? newTreeNode = null;
                Controller? controller;
                Module? module;
                // Controller entries are looked up by ID alone; module entries are looked up by
                // module group and ID.
                XmlHardwareData? pd = node.Controller
                    ? _hwmClient.GetXMLControllerData(null, node.ID, null, null, out controller, out module)
                    : _hwmClient.GetXMLControllerData(null, null, node.MGID, node.ID, out controller, out module);
                if (pd == null)
                {
                    string errorText = string.Format(Resources.ModuleDataNotFound, node.ID);
                    var parentForm = _treeView.Parent;
                    MessageBox.Show(parentForm, errorText, _hwmClient!.AppName);
                    return;
                }

                // The hardware node is added before the registry and product checks and is removed
                // again when they fail, so no tree node is created for it.
                HardwareNode newHWNode = hardwareNode.AddNode(pd.Name, -1);
                newHWNode.ID = pd.ID;

                if (node.Controller)
                {
                    newTreeNode = AddControllerNode(controller, node.Fixed, parentNode, newHWNode, pd.MDIWindowID, -1, false);
                    if (pd.MDIWindowID == "BusNode")
                        newTreeNode.Text = newTreeNode.Text + " (" + newHWNode.BusNodeID + ")";
                }
                else
                {
                    bool bValidReg = true;
                    // RegKey is split at the first backslash. For example, "HKLM\Software\X" gives
                    // hive "HKLM" and key "Software\X". The entry is valid only when that value
                    // reads "yes"; a missing value counts as "no". A key without a backslash skips
                    // the check.
                    if (!string.IsNullOrEmpty(node.RegKey))
                    {
                        int devider = node.RegKey.IndexOf("\\", StringComparison.Ordinal);
                        if (devider > -1)
                        {
                            string hive = node.RegKey.Substring(0, devider);
                            string key = node.RegKey.Substring(devider + 1);
                            bValidReg = RegistryHelper.GetValue(hive, key, "no").Equals("yes");
                        }
                    }

                    // A product ID replaces the registry result entirely with the product match.
                    if (!string.IsNullOrEmpty(node.ProductID))
                    {
                        bValidReg = node.IsProduct(strProductID);
                    }

                    if (bValidReg)
                        newTreeNode = AddModuleNode(module!, node.Fixed, parentNode, newHWNode, pd.MDIWindowID, -1, true, true, GetTreeIconIndex(pd.IconName));
                    else
                        hardwareNode.ArrChildNodes.Remove(newHWNode);

                }

                // Entries rejected by the checks leave newTreeNode null, so their subtree is not
                // built.
                if (newTreeNode != null)
                {
                    if (pd.ArrDataNodes.Any() && pd.HasAdditionalChildren)
                        AddContextMenuStrip(newTreeNode, node.Controller);

                    AddModules(pd, newTreeNode, newHWNode, strProductID);

                    // HasValues is set whether or not a configuration is found, but the node ID
                    // 127 is set only when one is found.
                    if (pd.MDIWindowID == "CANopenMaster")
                        newHWNode.CANopenMasterConfig.HasValues = true;
                    var config = FindConfigNode(parentNode, out var strPrjName, out var strConfigName, true);
                    if (config != null)
                    {
                        if (pd.MDIWindowID == "CANopenMaster")
                            newHWNode.CANopenMasterConfig.NodeID = 127;
                        if (HardwareManagerMDIView.IsAxisWindow(pd.MDIWindowID))
                        {
                            // Any existing axis with this name and slave number is passed to
                            // AddAxis and then taken out of config.AxesData.
                            AxisData? ad = SearchAxis(config, pd.Name, node.SlaveNr);
                            AddAxis(false, config, false, false, pd, strPrjName, strConfigName, newTreeNode, ref newHWNode, module!, newTreeNode, -1, node.SlaveNr, ad, true, true);
                            if (ad != null) config.AxesData.Remove(ad);
                            newHWNode.CannotBeChildAxis = true;
                            // Under a "MultipleAxis" parent, the last entry of AxesData is used as
                            // the axis just added. Its slave number is pinned once the grandparent
                            // has a tag. The child's type and version are copied only when that
                            // tag is a NodeTag with a hardware node.
                            if (xmlControllerData.MDIWindowID == "MultipleAxis")
                            {
                                var lastAxisData = config.AxesData[config.AxesData.Count - 1];
                                if (lastAxisData != null)
                                {
                                    if (parentNode.Parent?.Tag != null)
                                    {
                                        var nodeTag = parentNode.Parent.Tag as NodeTag;
                                        if (nodeTag?.HardwareNode != null)
                                        {
                                            newHWNode.MultipleAxisParameters.AxisType = lastAxisData.AxisType;
                                            newHWNode.MultipleAxisParameters.Version = hardwareNode.MultipleAxisParameters.Version;
                                            newHWNode.CannotBeChildAxis = false; // this is the child axis, where we click "new axis" - we don't want to create yet another one...
                                        }
                                        lastAxisData.ForcedSlaveNumber = lastAxisData.SlaveNumber;
                                        lastAxisData.AutomaticSlaveNumber = true;
                                    }
                                }
                            }
                            // Axes without a device ID get one from this configuration.
                            if (newHWNode.DeviceID == -1)
                                newHWNode.DeviceID = config.GenerateDeviceID();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload below, with DisplayAttribute.Default.
        /// </summary>
        public void AddHardwareTreeElement(TreeNode? rootNode, List<HardwareNode> hardwareNodes, XmlHardwareData? xmlParentModuleData, HardwareConfiguration hwConfig, bool displayProduct = false, bool disableNotOsciCapables = false)
        {
            AddHardwareTreeElement(rootNode,hardwareNodes,xmlParentModuleData,DisplayAttribute.Default, hwConfig, displayProduct, disableNotOsciCapables);
        }

        /// <summary>
        /// Creates tree nodes for hardwareNodes under rootNode, or at top level when it is null,
        /// and recurses into each node's children with its XML data as the parent data. The
        /// recursive call uses the overload without displayAttribute, so only this level is
        /// coloured or bold. A controller whose data is missing ends this call, skipping its
        /// remaining siblings.
        /// </summary>
        public void AddHardwareTreeElement(TreeNode? rootNode, List<HardwareNode> hardwareNodes, XmlHardwareData? xmlParentModuleData, DisplayAttribute displayAttribute, HardwareConfiguration hwConfig, bool displayProduct = false, bool disableNotOsciCapables = false)
        {
            bool bRootNodeCreation = rootNode == null;
            foreach (HardwareNode hardwareNode in hardwareNodes)
            {
                if (rootNode != null)
                {
                    // Under a module, a child may only become a child axis when that module is a
                    // multiple-axis module.
                    if (rootNode.Tag is NodeTag nodeTag)
                    {
                        if( nodeTag.ModuleObject != null)
                            hardwareNode.CannotBeChildAxis = !nodeTag.ModuleObject.MultipleAxis;
                    }
                }
                TreeNode? newTreeNode;
                XmlHardwareData? pd;
                Controller? ctrl;
                Module? module;
                var strID = hardwareNode.ID;
                // The first character of the ID selects a controller ("C") or a module. For a
                // module, the second character gives the module group; for example, "M525" maps to
                // "MG5".
                var strModulType = strID.Substring(0, 1);
                // Resets rootNode on every pass because the step further down may set it to
                // Nodes[0]; this keeps every sibling at top level.
                if (bRootNodeCreation)
                    rootNode = null;
                var bFixed = false;

                // True only when the configuration holds an axis under this key and it is a
                // simulation axis. A null key is looked up as "".
                bool isAxisConfiguredInProject = hwConfig?.GetAxisByName(hardwareNode.Key ?? "") is { IsSimulationAxis: true };

                if (strModulType == "C")
                {
                    pd = _hwmClient.GetXMLControllerData(null, strID, null, null, out ctrl, out module);
                    if (pd == null)
                        return;

                    string productName;
                    // The product name comes from the hardware node when valid, else from the
                    // configuration's CData, else it is empty.
                    if (hardwareNode.ProductValid)
                        productName = hardwareNode.ProductName;
                    else
                    {
                        if (hwConfig?.CData != null)
                            productName = hwConfig.CData.ProductName;
                        else
                            productName = string.Empty;
                    }
                    bFixed = xmlParentModuleData != null && xmlParentModuleData.IsChildNodeFixed(strID);
                    newTreeNode = AddControllerNode(ctrl, bFixed, rootNode, hardwareNode, pd.MDIWindowID, -1, displayProduct, productName);
                    // Bold builds a new Font from the tree's font; the colour options only set
                    // ForeColor.
                    switch (displayAttribute)
                    {
                        case DisplayAttribute.Colored1:
                            newTreeNode.ForeColor = Color.ForestGreen;
                            break;
                        case DisplayAttribute.Colored2:
                            newTreeNode.ForeColor = Color.Blue;
                            break;
                        case DisplayAttribute.Bold:
                            {
                                Font font = new Font(_treeView.Font, FontStyle.Bold);
                                newTreeNode.NodeFont = font;
                            }
                            break;
                    }

                    // The non-short-circuit | evaluates both sides; either a
                    // non-oscilloscope-capable device or a configured simulation axis greys the
                    // node, overriding the colour set above.
                    if (disableNotOsciCapables && (!pd.CanOsci | isAxisConfiguredInProject))
                        newTreeNode.ForeColor = Color.Gray;

                    if (pd.MDIWindowID == "BusNode" && !string.IsNullOrEmpty(hardwareNode.BusNodeID))
                    {
                        newTreeNode.Text = newTreeNode.Text + " (" + hardwareNode.BusNodeID + ")";
                    }

                    // Adapter and device configurations are created only when missing. The
                    // Profinet one also needs hwConfig to generate its unique address.
                    if (pd.EthernetIPAdapterConfig && hardwareNode.EthernetIPAdapterConfig == null)
                    {
                        hardwareNode.EthernetIPAdapterConfig = new EthernetIPAdapterConfiguration();
                    }
                    if(pd.ProfinetDeviceConfig && hardwareNode.ProfinetDeviceConfig == null)
                    {
                        if (hwConfig != null)
                        {
                            hardwareNode.ProfinetDeviceConfig = new ProfinetDeviceConfiguration()
                            {
                                UniqueAddress = hwConfig.GenerateUniqueProfinetAddress()
                            };
                        }
                    }
                }
                else
                {
                    var moduleGroup = "MG" + strID.Substring(1, 1);
                    pd = _hwmClient.GetXMLControllerData(null, null, moduleGroup, strID, out ctrl, out module);
                    // An unknown module falls back to "M525" in group "MG5" when the hardware node
                    // has a key, or to "M523" otherwise. ctrl and module then come from that
                    // fallback. If the fallback is also missing, a ProjectDataException is thrown.
                    if (pd == null)
                    {
                        if (!string.IsNullOrEmpty(hardwareNode.Key))
                            pd = _hwmClient.GetXMLControllerData(null, null, "MG5", "M525", out ctrl, out module);
                        else
                            pd = _hwmClient.GetXMLControllerData(null, null, "MG5", "M523", out ctrl, out module);
                        if (pd == null)
                        {
                            throw new ProjectDataException();
                        }
                    }

                    // A bus node name is generated only when the data asks for one, none is set
                    // yet, and the configuration can supply one.
                    if (pd.GenerateBusNodeName)
                    {
                        if (string.IsNullOrEmpty(hardwareNode.BusNodeName))
                        {
                            if (hwConfig != null && hwConfig.GenerateBusNodeName(out var busNodeName))
                                hardwareNode.BusNodeName = busNodeName;
                        }
                    }

                    // At top level the check defaults to passing. A failed registry check skips
                    // this node and its whole subtree, because continue comes before the
                    // recursion.
                    var bIsRegKeyCheck = true;
                    if (xmlParentModuleData != null)
                    {
                        bFixed = xmlParentModuleData.IsChildNodeFixed(strID);
                        bIsRegKeyCheck = xmlParentModuleData.ChildNodeRegKeyCheck(strID);
                    }
                    if (!bIsRegKeyCheck)
                        continue;

                    newTreeNode = AddModuleNode(module!, bFixed, rootNode, hardwareNode, pd.MDIWindowID, -1, true, false, GetTreeIconIndex(pd.IconName));
                    switch (displayAttribute)
                    {
                        case DisplayAttribute.Colored1:
                            newTreeNode.ForeColor = Color.ForestGreen;
                            break;
                        case DisplayAttribute.Colored2:
                            newTreeNode.ForeColor = Color.Blue;
                            break;
                        case DisplayAttribute.Bold:
                            {
                                Font font = new Font(_treeView.Font, FontStyle.Bold);
                                newTreeNode.NodeFont = font;
                            }
                            break;
                    }

                    if (disableNotOsciCapables && (!pd.CanOsci | isAxisConfiguredInProject))
                        newTreeNode.ForeColor = Color.Gray;
                }

                // Same fallback as in AddModuleNode, so SortSystembusAxes below receives a node
                // even at top level.
                if (rootNode == null && _treeView.Nodes.Count > 0)
                    rootNode = _treeView.Nodes[0];

                if (strModulType != "C")
                {
                    if (hardwareNode.EtherCATConfig.IsGenericModule)
                    {
                        // The dynamic icon key keeps the space after "Icon_". For example,
                        // VendorID 2 and ModuleIdent 5 give "Icon_ 2_5". The last argument is
                        // false only for vendor ID 0xB3.
                        if (hardwareNode.EtherCATConfig.ModuleIdent > 0)
                        {
                            string strIconIndex =
                                "Icon_ " + hardwareNode.EtherCATConfig.VendorID + "_" + hardwareNode.EtherCATConfig.ModuleIdent;
                            AddDynamicTreeIcon(newTreeNode, strIconIndex, hardwareNode.EtherCATConfig.VendorLogo, hardwareNode.EtherCATConfig.VendorID != 0xB3);
                        }
                    }
                    else if (hardwareNode.EtherCATConfig.IsGenericDevice)
                    {
                        string strIconIndex =
                            "Icon_ " + hardwareNode.EtherCATConfig.VendorID + "_" + hardwareNode.EtherCATConfig.ProductCode;
                        AddDynamicTreeIcon(newTreeNode, strIconIndex, hardwareNode.EtherCATConfig.VendorLogo, hardwareNode.EtherCATConfig.VendorID != 0xB3);
                    }

                    // && binds tighter than ||, so a generic device always gets the add-module
                    // menu. That menu includes delete unless the node is fixed. A non-fixed node
                    // without extra children gets only delete, and a fixed one gets no menu here.
                    if (pd.ArrDataNodes.Any() && pd.HasAdditionalChildren || hardwareNode.EtherCATConfig.IsGenericDevice)
                    {
                        newTreeNode.ContextMenuStrip = bFixed ? _contextMenuStripAddAdditionalModule : _contextMenuStripAddAdditionalModuleWithDelete;
                    }
                    else if (!bFixed)
                    {
                        newTreeNode.ContextMenuStrip = _contextMenuStripDelete;
                    }

                    if (newTreeNode != null)
                    {
                        // A user name suffix takes priority. Otherwise, EtherCAT and EtherNET_IP
                        // slaves that are not axes are renamed through GetTreeDisplayName.
                        if (pd.UserName && !string.IsNullOrEmpty(hardwareNode.UserName))
                        {
                            newTreeNode.Text = newTreeNode.Text + " (" + hardwareNode.UserName + ")";
                        }
                        else if ((pd.BusSlave == BusType.EtherCAT || pd.BusSlave == BusType.EtherNET_IP) && !HardwareManagerMDIView.IsAxisWindow(pd.MDIWindowID))
                        {
                            newTreeNode.Text = GetTreeDisplayName(hardwareNode, module);
                        }
                    }
                }
                else
                {
                    if (pd.ArrDataNodes.Any() && pd.HasAdditionalChildren)
                    {
                        AddContextMenuStrip(newTreeNode, true);
                    }
                    var nodeTag = newTreeNode.Tag as NodeTag;
                    if (nodeTag != null)
                    {
                        // Outside a hardware scan, a controller with CData whose first menu item
                        // is not Delete gets the add-module menu that includes delete.
                        if (nodeTag.HardwareNode?.CData != null && !_isContextHwScan)
                        {
                            ToolStripMenuItem? halfC = newTreeNode.ContextMenuStrip?.Items[0] as ToolStripMenuItem;
                            if (halfC != null && halfC.Text != Resources.Delete)
                                newTreeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDelete;
                        }
                    }
                }

                // Gives the controller data a back-reference to its hardware node.
                if (hardwareNode.CData != null)
                    hardwareNode.CData.NavNode = hardwareNode;

                // Runs before the children are added below.
                if (pd.SystembusAxesSort)
                {
                    SortSystembusAxes(hardwareNode, rootNode);
                }

                AddHardwareTreeElement(newTreeNode, hardwareNode.ArrChildNodes, pd, hwConfig, displayProduct, disableNotOsciCapables);
            }
        }

        /// <summary>
        /// Adds a node for an axis group and returns it. It returns null without adding anything
        /// for an MC-global group while _bMCGlobals is off. It also returns null when axisGroupData
        /// is not an AxisGroupData. Otherwise it registers a new HardwareNode for the group in
        /// hwConfig.
        /// </summary>
        public TreeNode? AddMCNode(TreeNode rootNode, IAxisGroup? axisGroupData, bool bExpand, int nInsertPos, HardwareConfiguration hwConfig)
        {
            if (axisGroupData!.IsMCGlobal && !_bMCGlobals)
                return null;

            var newTreeNode = nInsertPos == -1 ? rootNode.Nodes.Add(axisGroupData.Name) : rootNode.Nodes.Insert(nInsertPos, axisGroupData.Name);

            // MC-global groups cannot be deleted from the tree.
            if (!axisGroupData.IsMCGlobal)
                newTreeNode.ContextMenuStrip = _contextMenuStripDelete;

            AxisGroupData? data = axisGroupData as AxisGroupData;
            if (data == null)
                return null;
            // A HardwareNode keyed by the group name becomes the group's NavNode. Every call
            // appends another one to ArrAxisGroupNodes.
            HardwareNode node = new HardwareNode {Key = axisGroupData.Name};
            data.NavNode = node;
            hwConfig.ArrAxisGroupNodes.Add(node);
            int imageIndex = 10;
            // Unverified groups use icon 11 and show the NavNode's error text; verified groups use
            // 10.
            if (!axisGroupData.Verified)
            {
                imageIndex = 11;
                if (data.NavNode != null)
                    newTreeNode.ToolTipText = data.NavNode.ErrorText;
            }
            newTreeNode.ImageIndex = imageIndex;   // technology
            newTreeNode.SelectedImageIndex = imageIndex;   // technology

            // MDIWindowID is always "MotionControl"; SortMotionControlNodes uses it and
            // HardwareNode.Key to look the group up again.
            NodeTag tagObject = new NodeTag
            {
                ID = axisGroupData.IsMCGlobal ? "MC-Global" : "MotionControl",
                Name = axisGroupData.Name,
                MDIWindowID = "MotionControl",
                HardwareNode = node
            };
            newTreeNode.Tag = tagObject;
            if (bExpand)
            {
                newTreeNode.Expand();
                newTreeNode.EnsureVisible();
            }
            _treeView.HideCheckBox(newTreeNode);
            return newTreeNode;
        }
        #endregion
        #region sorting

        /// <summary>
        /// Each key packs the node's original index in its upper 16 bits and its type in its lower
        /// 16 bits. Nodes are sorted by type first, then by index. A type of -1 reads back as
        /// 65535, so unknown nodes sort last. For example, index 3 with type -1 gives
        /// (3&lt;&lt;16)-1 = 0x2FFFF, so type 65535 and order 2, and these nodes keep their
        /// relative order.
        /// </summary>
        static int MotionControlComparer(KeyValuePair<int, TreeNode> kvp1, KeyValuePair<int, TreeNode> kvp2)
        {
            int order1 = kvp1.Key >> 16;
            int order2 = kvp2.Key >> 16;
            int type1 = kvp1.Key & 0xFFFF;
            int type2 = kvp2.Key & 0xFFFF;

            if (type1 < type2)
                return -1;
            if (type1 > type2)
                return 1;
            if (order1 < order2)
                return -1;
            if (order1 > order2)
                return 1;
            return 0;
        }

        /// <summary>
        /// Sorts the children of mcRootNode by kind (axis kinds, then groups, then MC globals, then
        /// unknown), keeping the original order within each kind. It clears the collection and
        /// re-adds every node in the new order.
        /// </summary>
        public void SortMotionControlNodes(TreeNode mcRootNode, IHardwareConfiguration hwConfig)
        {
            if (mcRootNode == null) return;
            // prepare list for sorting
            List<KeyValuePair<int, TreeNode>> lstNodes = new List<KeyValuePair<int, TreeNode>>();
            foreach (TreeNode node in mcRootNode.Nodes)
            {
                int type = -1; // 0: virtual axis, 1: shadow axis, 2: external axis, 3: external JX2 axis, 4: techno, 5: geo, 6: mc global
                var nodeTag = node.Tag as NodeTag;
                // Type stays -1 when the tag has no hardware node, the window ID is not listed, or
                // the configuration lookup fails.
                if (nodeTag?.HardwareNode != null)
                {
                    if (nodeTag.MDIWindowID == "MotionControl")
                    {
                        var axisGroup = hwConfig.GetAxisGroupByName(nodeTag.HardwareNode.Key);
                        if (axisGroup != null)
                        {
                            if (axisGroup.IsMCGlobal)
                                type = 6;
                            else if (axisGroup.IsTechno)
                                type = 4;
                            else if (axisGroup.IsGeo)
                                type = 5;
                        }
                    }
                    else if (nodeTag.MDIWindowID == "Axis")
                    {
                        var axis = hwConfig.GetAxisByName(nodeTag.HardwareNode.Key);
                        if ((axis != null) && axis.Info.IsVirtualAxis)
                            type = 0;
                    }
                    else if (nodeTag.MDIWindowID == "ShadowAxis")
                    {
                        var axis = hwConfig.GetAxisByName(nodeTag.HardwareNode.Key);
                        if ((axis != null) && axis.Info.IsShadowAxis)
                            type = 1;
                    }
                    else if (nodeTag.MDIWindowID == "ExternalAxis")
                    {
                        var axis = hwConfig.GetAxisByName(nodeTag.HardwareNode.Key);
                        if ((axis != null) && axis.Info.IsExternalAxis)
                            type = 2;
                    }
                    else if (nodeTag.MDIWindowID == "ExternalAxisJX2")
                    {
                        var axis = hwConfig.GetAxisByName(nodeTag.HardwareNode.Key);
                        if ((axis != null) && axis.Info.IsExternalAxis)
                            type = 3;
                    }
                }

                // For example, index 2 with type 4 gives 0x20004. Keys are unique because each
                // index occurs once.
                int orderKey = (node.Index << 16) + type;
                lstNodes.Add(new KeyValuePair<int, TreeNode>(orderKey, node));
            }

            lstNodes.Sort(MotionControlComparer);

            // sort nodes
            mcRootNode.Nodes.Clear();
            foreach (KeyValuePair<int, TreeNode> kvp in lstNodes)
            {
                mcRootNode.Nodes.Add(kvp.Value);
                // The node is back in a tree after Add, so its TreeView is set, and the checkbox
                // is hidden again for each re-added node.
                kvp.Value.TreeView.HideCheckBox(kvp.Value);
            }
        }
        #endregion sorting

        #region misc helper methods
        /// <summary>
        /// Keeps only the part after "Hardware\Network" and the single character that follows it.
        /// For example, "P\Hardware\Network\C1\M2" becomes "C1\M2". Paths without that marker are
        /// left unchanged.
        /// </summary>
        public void PathTrimToController(ref string path)
        {
            var idxController = path.IndexOf("Hardware\\Network", StringComparison.Ordinal);
            if (idxController != -1)
                path = path.Substring(idxController + "Hardware\\Network".Length + 1);
        }

        /// <summary>
        /// Runs the key-or-user-name search with its last flag false.
        /// </summary>
        public TreeNode? FindTreeNodeWithKey(string strKey, TreeNodeCollection tnColl, bool bRecursive)
        {
            return FindTreeNodeWithKeyOrUserName(strKey, tnColl, bRecursive, false);
        }
        #endregion misc helper methods
    }
}
