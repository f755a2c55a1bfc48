/*
 * Builds and maintains a Windows Forms hardware tree for one project: a project node, one node per
 * hardware configuration and, under each configuration whose controller type is enabled, hardware,
 * network, axes, motion control, connectivity and unassigned-module folders. BuildTreeImageList
 * sets up the image list, and the literal image indices used in this code (1 for folders, 25 for
 * OPC UA nodes) depend on its order. SetContextMenues has to supply the shared context menus
 * before BuildHardwareTree runs, because BuildHardwareTree attaches them to the nodes it creates.
 * GetTreeDisplayName builds node captions from hardware catalog data plus bus addressing. The OPC
 * UA click handlers add and remove server and client nodes under a Connectivity folder at runtime,
 * keep the in-use flags on the HardwareConfiguration in step with the tree, swap the add and
 * delete menu entries, and mark the project as modified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using FenvoDor.Properties;
using FenvoDor.ViewClasses;
using NewControls;

namespace FenvoDor
{
    public partial class TreeViewCore
    {
        /// <summary>
        /// Module group ID that FindAxisModule passes to GetModuleGroup when it looks up an axis
        /// module.
        /// </summary>
        private const string ModuleGroupDrive = "MG4";

        /// <summary>
        /// Client that handles catalog lookups, node searches and project state changes for this
        /// tree; set once by the constructor.
        /// </summary>
        private HardwareManagerClient _hwmClient;
        private TreeViewWithPaint _treeView;
        private bool _bMCGlobals;
        /// <summary>
        /// Whether publisher and subscriber nodes are shown; starts as true and changes only
        /// through ShowPubSub.
        /// </summary>
        private bool _bShowPubSub;
        /// <summary>
        /// Flag passed to the constructor as isContextHwScan and kept for the lifetime of this
        /// tree.
        /// </summary>
        private bool _isContextHwScan;

        /// <summary>
        /// Captions for the folder nodes. The tree is also searched by these texts: FindTreeNode
        /// looks for _strResAxes, and CreateConnectivityNodes compares against
        /// _strResMotionControl. Changing a caption therefore also changes what those lookups find.
        /// </summary>
        private const string _strResSystem = "System";
        private const string _strResHardware = "Hardware";
        private const string _strResNetwork = "Network";
        private const string _strResAxes = "Unassigned Axes";
        private const string _strResMotionControl = "Motion Control";
        private const string _strResOldModules = "Unassigned Modules";
        private const string _strResETHSystembus = "ETH-Systembus";
        private const string _strResPublisher = "Publishers";
        private const string _strResSubscriber = "Subscribers";
        private const string _strResModuleData = "Module Data";



        /// <summary>
        /// Icon names in the same order as the images added in BuildTreeImageList, so a name's
        /// index in this list equals its image index; null until BuildTreeImageList has run.
        /// </summary>
        private List<string> _listHWIcons;

        /// <summary>
        /// Shared context menus received through SetContextMenues and attached to nodes as they are
        /// created; each one stays null until that call.
        /// </summary>
        private ContextMenuStrip _contextMenuStripAddAdditionalModule;

        private ContextMenuStrip _contextMenuStripDelete;

        private ContextMenuStrip _contextMenuStripAddAdditionalModuleWithDelete;

        private ContextMenuStrip _contextMenuStripProject;

        private ContextMenuStrip _contextMenuStripConfiguration;

        private ContextMenuStrip _contextMenuStripAddHardware;

        private ContextMenuStrip _contextMenuStripAddMotionControl;

        private ContextMenuStrip _contextMenuStripAddMotionControlEtherCAT;

        private ContextMenuStrip _controllerContextMenuStrip;

        /// <summary>
        /// Click handler stored by SetAdditionalModuleEventHandler for adding more modules.
        /// </summary>
        private EventHandler _addAdditionalModuleEventHandler;

        private ContextMenuStrip _addPublisherSubscriberMenuStrip;

        private ContextMenuStrip _hardwareMenuStrip;

        private ContextMenuStrip _ethSystembusMenuStrip;

        /// <summary>
        /// Builds a caption from the catalog entry for the node's ID. The base name is the module's
        /// NameOrDisplayName when a module is passed in, otherwise the node's Name. A suffix in
        /// parentheses is then added, chosen by the entry's MDIWindowID and BusSlave type.
        /// </summary>
        private static string GetTreeDisplayName(HardwareNode hardwareNode, Module module)
        {
            XmlHardwareData xmlHardwareData = ServiceProvider.Get<IHardwareService>().HardwareData.GetHardwareDataByID(hardwareNode.ID);
            if (xmlHardwareData == null)
            {
                // When the ID has no catalog entry, the caption is the name of the fixed "M523"
                // entry, and neither the module name nor the node name is used.
                xmlHardwareData = ServiceProvider.Get<IHardwareService>().HardwareData.GetHardwareDataByID("M523");
                return xmlHardwareData.Name;
            }

            string strName = module != null ? module.NameOrDisplayName : hardwareNode.Name;
            string strDisplayName = strName;
            string strMDIWindowID = xmlHardwareData.MDIWindowID;

            // Axis windows show the base name followed by the node's Key, so the name Axis1 with
            // Key 3 gives "Axis1 (3)".
            if (HardwareManagerMDIView.IsAxisWindow(strMDIWindowID))
            {
                strDisplayName = strName + " (" + hardwareNode.Key + ")";
            }
            else if (strMDIWindowID != "MultipleAxis")
            {
                // Reached only when the window is neither an axis window nor "MultipleAxis"; a
                // "MultipleAxis" entry keeps the plain base name.
                if (xmlHardwareData.BusSlave == BusType.EtherCAT)
                {
                    // Generic EtherCAT devices and modules show the node's own Name with no
                    // suffix, even when a module was passed in.
                    if (hardwareNode.EtherCATConfig.IsGenericDevice || hardwareNode.EtherCATConfig.IsGenericModule)
                    {
                        strDisplayName = hardwareNode.Name;
                    }
                    else
                    {
                        int nSlaveModuleNr = hardwareNode.SlaveModuleNr;
                        // A bus node name, when set, takes priority over the slave module number
                        // as the suffix.
                        if (string.IsNullOrEmpty(hardwareNode.BusNodeName))
                        {
                            // The slave module number is shown offset by 999, and a negative
                            // number shows "---". For example, the name IO with SlaveModuleNr 2
                            // gives "IO (1001)", and with -1 gives "IO (---)".
                            string strSlaveNr = nSlaveModuleNr < 0 ? "---" : Convert.ToString(nSlaveModuleNr + 999);
                            strDisplayName = strName + " (" + strSlaveNr + ")";
                        }
                        else
                        {
                            strDisplayName = strName + " (" + hardwareNode.BusNodeName + ")";
                        }
                    }
                }
                else if (xmlHardwareData.BusSlave == BusType.CANopen)
                {
                    // CANopen slaves show their node ID, so a NodeID of 5 gives "name (5)". Any
                    // other bus type keeps the plain base name.
                    strDisplayName = string.Format("{0} ({1})", strName, hardwareNode.CANopenSlaveConfig.NodeID);
                }
            }

            return strDisplayName;
        }

        /// <summary>
        /// Stores the client and target tree view and resets per-tree state: the global and
        /// publish/subscribe flags, DropTargetPosition set to -1, and a new ExpandedTreeNodes.
        /// </summary>
        public TreeViewCore(HardwareManagerClient hwmClient, TreeViewWithPaint treeView, bool isContextHwScan = false, bool dontBuildTreeImgList = false)
        {
            this._hwmClient = hwmClient;
            this._treeView = treeView;
            this._isContextHwScan = isContextHwScan;
            this._bMCGlobals = false;
            this._bShowPubSub = true;
            this.DropTargetPosition = -1;
            ExpandedTreeNodes = new ExpandedTreeNodes();
            // When dontBuildTreeImgList is true, the tree keeps its current ImageList and
            // _listHWIcons stays null until BuildTreeImageList is called separately.
            if (!dontBuildTreeImgList)
            {
                BuildTreeImageList();
            }
        }

        /// <summary>
        /// Replaces the tree view's ImageList with a newly built list and rebuilds _listHWIcons to
        /// match. Every call creates a fresh list rather than extending the old one.
        /// </summary>
        public void BuildTreeImageList()
        {
            // 32-bit color depth keeps the alpha channel of the icon resources.
            System.Windows.Forms.ImageList hardwareManagerImageList = new System.Windows.Forms.ImageList { ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit };
            // the order of image indices match
            // the list HWIcons

            // the project node
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerProjectIcon);
            // the Folder node
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerFolderIcon);
            // the expanded Folder node
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerFolderIconExpanded);
            // the Leaf node
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerLeafIcon);
            // the Optional Leaf node
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerOptionalLeafIcon);
            // the Optional Leaf node with error
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerOptionalLeafErrorIcon);
            // the setup node
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerSetupIcon);
            // the oscilloscope node
            hardwareManagerImageList.Images.Add(Properties.Resources.HardwareManagerOscilloscopeIcon);

            // the axis node
            hardwareManagerImageList.Images.Add(Properties.Resources.AxisIcon);
            // the axis node error
            hardwareManagerImageList.Images.Add(Properties.Resources.AxisErrorIcon);
            // the axis group node
            hardwareManagerImageList.Images.Add(Properties.Resources.AxisGroupIcon);
            // the axis group node error
            hardwareManagerImageList.Images.Add(Properties.Resources.AxisGroupErrorIcon);
            // the controller node
            hardwareManagerImageList.Images.Add(Properties.Resources.ControllerIcon);
            // the controller node error
            hardwareManagerImageList.Images.Add(Properties.Resources.ControllerErrorIcon);
            // the controller virtual node
            hardwareManagerImageList.Images.Add(Properties.Resources.ControllerVirtualSetupIcon);
            // the controller virtual node error
            hardwareManagerImageList.Images.Add(Properties.Resources.ControllerVirtualSetupErrorIcon);

            // the module node
            hardwareManagerImageList.Images.Add(Properties.Resources.ModuleIcon);
            // the publisher node
            hardwareManagerImageList.Images.Add(Properties.Resources.PublisherIcon);
            // the subscriber node
            hardwareManagerImageList.Images.Add(Properties.Resources.SubscriberIcon);

            // the module config data node
            hardwareManagerImageList.Images.Add(Properties.Resources.ModConfigDataIcon);

            // the motion control node
            hardwareManagerImageList.Images.Add(Properties.Resources.MotionControlIcon);

            // the carrier board
            hardwareManagerImageList.Images.Add(Properties.Resources.CarrierBoardIcon);
            // the systembus
            hardwareManagerImageList.Images.Add(Properties.Resources.SystembusIcon);
            // the AxisSimulation
            hardwareManagerImageList.Images.Add(Properties.Resources.AxisSimulationIcon);
            // the AxisSimulation error
            hardwareManagerImageList.Images.Add(Properties.Resources.AxisSimulationErrorIcon);
            // the OPC-UA Server
            hardwareManagerImageList.Images.Add(Properties.Resources.OPCUAServerIcon);
            // the ModuleError
            hardwareManagerImageList.Images.Add(Properties.Resources.ModuleErrorIcon);
            // the JX4
            hardwareManagerImageList.Images.Add(Properties.Resources.JX4Icon);


            // Image 0 is the project icon, so any node without its own index shows it.
            this._treeView.ImageList = hardwareManagerImageList;
            this._treeView.ImageIndex = 0;
            this._treeView.SelectedImageIndex = 0;

            // This list must stay in the same order as the Add calls above. "Folder" sits at 1 and
            // "OPCUAServer" at 25, matching the literal indices this code uses for folders and OPC
            // UA nodes. Inserting an image anywhere except the end shifts those numbers.
            _listHWIcons = new List<string>
            {
                "Project",
                "Folder",
                "FolderExpanded",
                "Leaf",
                "OptionalLeaf",
                "OptionalLeafError",
                "Setup",
                "Oscilloscope",
                "Axis",
                "AxisError",
                "AxisGroup",
                "AxisGroupError",
                "Controller",
                "ControllerError",
                "ControllerVirtualSetup",
                "ControllerVirtualSetupError",
                "Module",
                "Publisher",
                "Subscriber",
                "ModConfigData",
                "MotionControl",
                "CarrierBoard",
                "Systembus",
                "AxisSimulation",
                "AxisSimulationError",
                "OPCUAServer",
                "ModuleError",
                "JX4"
            };
        }

        /// <summary>
        /// Stores the twelve shared menus. Call it before BuildHardwareTree, which gives the Axes
        /// folder _contextMenuStripAddAdditionalModule when it creates that folder; without this
        /// call the folder would get a null menu.
        /// </summary>
        public void SetContextMenues(
            ContextMenuStrip contextMenuStripAddAdditionalModule,
            ContextMenuStrip contextMenuStripDelete,
            ContextMenuStrip contextMenuStripAddAdditionalModuleWithDelete,
            ContextMenuStrip contextMenuStripProject,
            ContextMenuStrip contextMenuStripConfiguration,
            ContextMenuStrip contextMenuStripAddHardware,
            ContextMenuStrip contextMenuStripAddMotionControl,
            ContextMenuStrip contextMenuStripAddMotionControlEtherCAT,
            ContextMenuStrip controllerContextMenuStrip,
            ContextMenuStrip addPublisherSubscriberMenuStrip,
            ContextMenuStrip hardwareMenuStrip,
            ContextMenuStrip ethSystembusMenuStrip
        )
        {
            _contextMenuStripAddAdditionalModule = contextMenuStripAddAdditionalModule;
            _contextMenuStripDelete = contextMenuStripDelete;
            _contextMenuStripAddAdditionalModuleWithDelete = contextMenuStripAddAdditionalModuleWithDelete;
            _contextMenuStripProject = contextMenuStripProject;
            _contextMenuStripConfiguration = contextMenuStripConfiguration;
            _contextMenuStripAddHardware = contextMenuStripAddHardware;
            _contextMenuStripAddMotionControl = contextMenuStripAddMotionControl;
            _contextMenuStripAddMotionControlEtherCAT = contextMenuStripAddMotionControlEtherCAT;
            _controllerContextMenuStrip = controllerContextMenuStrip;
            _addPublisherSubscriberMenuStrip = addPublisherSubscriberMenuStrip;
            _hardwareMenuStrip = hardwareMenuStrip;
            _ethSystembusMenuStrip = ethSystembusMenuStrip;
        }

        /// <summary>
        /// Only stores the handler; nothing is attached to it here.
        /// </summary>
        public void SetAdditionalModuleEventHandler(EventHandler addAdditionalModuleEventHandler)
        {
            _addAdditionalModuleEventHandler = addAdditionalModuleEventHandler;
        }

        /// <summary>
        /// Only records the flag; this call does not rebuild the tree.
        /// </summary>
        public void ShowPubSub(bool bShowPubSub)
        {
            this._bShowPubSub = bShowPubSub;
        }

        public bool GetShowPubSub()
        {
            return this._bShowPubSub;
        }

        /// <summary>
        /// Adds one project node and, in ArrConfigurations order, a subtree for each configuration.
        /// A configuration whose controller type is missing or disabled gets only its config node.
        /// All others get hardware, network and optional axes, motion control, connectivity and
        /// unassigned-module nodes, in that order.
        /// </summary>
        public void BuildHardwareTree(HardwareTree hardwareTree, bool bActiveProject, string strActiveConfig)
        {
            // The project node is created first so every config node can be added under it.
            TreeNode prjNode = AddProjectNode(hardwareTree.ProjectName, bActiveProject);

            foreach (HardwareConfiguration hardwareConfig in hardwareTree.ArrConfigurations)
            {
                TreeNode configNode = AddConfigNode(hardwareConfig.Name, prjNode);

                // Every later step depends on this check, so a configuration without an enabled
                // controller type stays as an empty config node.
                if (hardwareConfig.CData.ControllerType != null && hardwareConfig.CData.ControllerType.IsEnabled)
                {
                    TreeNode hwNode = AddHardwareNode(configNode);

                    TreeNode motionCtrlNode = null;
                    // The motion control node is created only when the controller supports MC.
                    // Otherwise motionCtrlNode stays null and the whole motion control block below
                    // is skipped, including CreateConnectivityNodes.
                    if (hardwareConfig.CData != null && hardwareConfig.CData.ControllerType.Motion.MC.IsSupported)
                    {
                        motionCtrlNode = AddMotionControlNode(hardwareTree.ProjectName, hardwareConfig.Name, configNode);
                    }


                    // The network node hangs under the hardware node and receives the
                    // configuration's hardware nodes below.
                    TreeNode networkNode = AddNetworkNode(hardwareTree.ProjectName, hardwareConfig.Name, hwNode);

                    // check if we have to set the advanced configuration state
                    List<int> listAdvancedConfigNodes = new List<int>();
                    // Advanced configuration is only ever switched on here. A configuration with
                    // no advanced controller is left as it was, not reset to false.
                    CheckAdvancedConfigurationState(hardwareConfig.ArrHardwareNodes, listAdvancedConfigNodes);
                    if (listAdvancedConfigNodes.Count > 0)
                    {
                        _hwmClient.SetAdvancedConfiguration(hardwareTree.ProjectName, hardwareConfig.Name, true);
                    }

                    AddHardwareTreeElement(networkNode, hardwareConfig.ArrHardwareNodes, null, hardwareConfig, true, false);

                    // Nodes without a host go into a shared Axes folder. An existing folder with
                    // that caption, found by FindTreeNode, is reused; otherwise a new one is
                    // created with the folder icon.
                    if (hardwareConfig.ArrNoHostNodes.Count > 0)
                    {
                        TreeNode strResAxesNode = _hwmClient.FindTreeNode(_strResAxes, configNode.Nodes, false, false, false);

                        if (strResAxesNode == null)
                        {
                            strResAxesNode = configNode.Nodes.Add(_strResAxes);
                            strResAxesNode.ImageIndex = 1;
                            strResAxesNode.SelectedImageIndex = 1;
                            strResAxesNode.ContextMenuStrip = _contextMenuStripAddAdditionalModule;
                            // The tag is the plain string "Axes", not a NodeTag, so code that
                            // reads Tag with "as NodeTag" gets null for this folder.
                            strResAxesNode.Tag = "Axes";
                            _treeView.HideCheckBox(strResAxesNode);
                        }

                        AddHardwareTreeElement(strResAxesNode, hardwareConfig.ArrNoHostNodes, null, hardwareConfig, false, false);
                    }
                    else if (networkNode.Nodes.Count > 0)
                    {
                        // add the axes node if the controller hosts axes
                        NodeTag nodeTag = networkNode.Nodes[0].Tag as NodeTag;
                        // When every node has a host, the first child of the network node is read
                        // as the controller. Its catalog entry's AxisHostNode decides whether an
                        // Axes folder is created or an existing one removed.
                        if (nodeTag != null)
                        {
                            XmlHardwareData ctrlData = _hwmClient.GetXMLControllerDataFromID(nodeTag.ControllerObject.ID);
                            if (ctrlData != null)
                            {
                                TreeNode node = _hwmClient.FindTreeNode(_strResAxes, configNode.Nodes, false, false, false);

                                if (ctrlData.AxisHostNode) // has axes
                                {
                                    if (node == null)
                                    {
                                        node = configNode.Nodes.Add(_strResAxes);
                                        node.ImageIndex = 1;
                                        node.SelectedImageIndex = 1;
                                        node.ContextMenuStrip = _contextMenuStripAddAdditionalModule;
                                        node.Tag = "Axes";
                                        _treeView.HideCheckBox(node);
                                    }
                                }
                                else if (node != null) // remove Axes node
                                {
                                    networkNode.Nodes.Remove(node);
                                }
                            }
                        }
                    }

                    // Motion control is filled in a fixed order: one MC node per axis group, then
                    // the motion control hardware nodes, then moving and sorting, then
                    // connectivity.
                    if (hardwareConfig.CData != null && hardwareConfig.CData.ControllerType.Motion.MC.IsSupported && motionCtrlNode != null)
                    {
                        foreach (AxisGroupData axisGroupData in hardwareConfig.AxesGroupData)
                        {
                            AddMCNode(motionCtrlNode, axisGroupData, false, -1, hardwareConfig);
                        }
                        if (hardwareConfig.ArrMotionControlNodes.Count > 0)
                        {
                            AddHardwareTreeElement(motionCtrlNode, hardwareConfig.ArrMotionControlNodes, null, hardwareConfig, false, false);
                        }

                        MoveMotionControlNode(networkNode, motionCtrlNode);
                        SortMotionControlNodes(motionCtrlNode, hardwareConfig);

                        // CreateConnectivityNodes checks the caption of the controller's second
                        // child to decide where the Connectivity folder goes, so it runs after
                        // MoveMotionControlNode.
                        CreateConnectivityNodes(networkNode, hardwareConfig);
                    }

                    // Trash-bin nodes are collected in a new "Unassigned Modules" folder. Unlike
                    // the Axes folder, no existing folder is looked up first. Its ConfigTag
                    // records the project and configuration names.
                    if (hardwareConfig.ArrTrashBinNodes.Count > 0)
                    {
                        TreeNode oldModNode = configNode.Nodes.Add(_strResOldModules);
                        oldModNode.ImageIndex = 1;
                        oldModNode.SelectedImageIndex = 1;
                        ConfigTag configTag = new ConfigTag();
                        configTag.PrjName = hardwareTree.ProjectName;
                        configTag.ConfigName = hardwareConfig.Name;
                        oldModNode.Tag = configTag;

                        foreach (HardwareNode turHardwareNode in hardwareConfig.ArrTrashBinNodes)
                        {
                            AddTrashBinTreeNode(oldModNode, turHardwareNode);
                        }
                        _treeView.HideCheckBox(oldModNode);
                    }
                }
            }
        }

        /// <summary>
        /// Searches only the direct children of connectivityNode for an exact Text match and
        /// returns the first one found, or null; deeper descendants are not searched.
        /// </summary>
        private TreeNode GetOPCUANode(TreeNode connectivityNode, string strNodeName)
        {
            foreach (TreeNode node in connectivityNode.Nodes)
            {
                if (node.Text == strNodeName)
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Click handler for the "add OPC UA server" entry, which sits on the Connectivity folder's
        /// menu. The new server node is added under the tree's currently selected node, and nothing
        /// happens when no node is selected.
        /// </summary>
        private void AddOPCUAServerLabelOnClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = _treeView.SelectedNode;
            if (selectedNode != null)
            {
                // Icon 25 is the OPCUAServer image, and the tag's MDIWindowID "OPCUAServer"
                // matches the one CreateConnectivityNodes gives server nodes when rebuilding.
                TreeNode node = new TreeNode("OPC UA Server");
                selectedNode.Nodes.Add(node);
                _treeView.HideCheckBox(node);
                node.ImageIndex = 25;
                node.SelectedImageIndex = 25;
                NodeTag nodeTag = new NodeTag();
                nodeTag.MDIWindowID = "OPCUAServer";
                nodeTag.Name = "OPC UA Server";
                node.Tag = nodeTag;

                // Removes the folder's whole menu, including any "add client" entry, and expands
                // the folder to show the new node.
                selectedNode.ContextMenuStrip = null;
                selectedNode.ExpandAll();

                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null && menuItem.Tag != null)
                {
                    // The in-use flag and the delete menu are set only when the menu item's tag is
                    // a HardwareConfiguration. Otherwise the node is added without a delete menu
                    // and IsInUseServer is unchanged, although the project is still marked
                    // modified.
                    HardwareConfiguration hwConfig = menuItem.Tag as HardwareConfiguration;
                    if (hwConfig != null)
                    {
                        hwConfig.OPCUAServerData.IsInUseServer = true;

                        ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem { Text = Resources.DeleteOPCUAServer };
                        deleteMenuItem.Click += this.DeleteOPCUAServerLabelOnClick;
                        deleteMenuItem.Tag = hwConfig;
                        node.ContextMenuStrip = new ContextMenuStrip();
                        node.ContextMenuStrip.Items.Add(deleteMenuItem);
                    }
                }

                // FindConfigNode supplies the project name that SetProjectModified marks as
                // changed; the configuration name is not used here.
                string strProjectName;
                string strConfigName;
                FindConfigNode(selectedNode, out strProjectName, out strConfigName, true);

                _hwmClient.SetProjectModified(strProjectName, true, false);
            }
        }

        /// <summary>
        /// Mirrors the server handler for the client. It adds an "OPC UA Client" node with the same
        /// icon 25, sets IsInUseClient, gives the node a delete-client menu and clears the folder's
        /// menu.
        /// </summary>
        private void AddOPCUAClientLabelOnClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = _treeView.SelectedNode;
            if (selectedNode != null)
            {
                TreeNode node = new TreeNode("OPC UA Client");
                selectedNode.Nodes.Add(node);
                _treeView.HideCheckBox(node);
                node.ImageIndex = 25;
                node.SelectedImageIndex = 25;
                NodeTag nodeTag = new NodeTag();
                nodeTag.MDIWindowID = "OPCUAClient";
                nodeTag.Name = "OPC UA Client";
                node.Tag = nodeTag;

                selectedNode.ContextMenuStrip = null;
                selectedNode.ExpandAll();

                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null && menuItem.Tag != null)
                {
                    HardwareConfiguration hwConfig = menuItem.Tag as HardwareConfiguration;
                    if (hwConfig != null)
                    {
                        hwConfig.OPCUAServerData.IsInUseClient = true;

                        ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem { Text = Resources.DeleteOPCUAClient };
                        deleteMenuItem.Click += this.DeleteOPCUAClientLabelOnClick;
                        deleteMenuItem.Tag = hwConfig;
                        node.ContextMenuStrip = new ContextMenuStrip();
                        node.ContextMenuStrip.Items.Add(deleteMenuItem);
                    }
                }

                string strProjectName;
                string strConfigName;
                FindConfigNode(selectedNode, out strProjectName, out strConfigName, true);

                _hwmClient.SetProjectModified(strProjectName, true, false);
            }
        }

        /// <summary>
        /// Deletes the OPC UA server after a Yes/No confirmation. The selected node is the server
        /// node carrying the delete menu, and its parent, the Connectivity folder, gets a rebuilt
        /// menu.
        /// </summary>
        private void DeleteOPCUAServerLabelOnClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = _treeView.SelectedNode;

            if (selectedNode != null)
            {
                string strMessage = Resources.ConfirmDelete;

                // Answering No returns before any flag, menu or tree change.
                if (MessageBox.Show(_treeView.Parent, strMessage, _hwmClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // The parent is captured here because the server node is removed from it at the
                // end.
                TreeNode parentNode = selectedNode.Parent;

                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null && menuItem.Tag != null)
                {
                    HardwareConfiguration hwConfig = menuItem.Tag as HardwareConfiguration;
                    if (hwConfig != null)
                    {
                        string strAppName = hwConfig.OPCUAServerData.ApplicationName;
                        // Only the server in-use state is cleared; the client state is kept.
                        hwConfig.OPCUAServerData.IsInUseServer = false;

                        ToolStripMenuItem addMenuItem = new ToolStripMenuItem { Text = Resources.AddOPCUAServer };
                        addMenuItem.Click += this.AddOPCUAServerLabelOnClick;
                        addMenuItem.Tag = hwConfig;
                        // The parent gets a new menu with the "add server" entry, and the "add
                        // client" entry when no client is in use.
                        parentNode.ContextMenuStrip = new ContextMenuStrip();
                        parentNode.ContextMenuStrip.Items.Add(addMenuItem);

                        ToolStripMenuItem addMenuItem2 = new ToolStripMenuItem { Text = Resources.AddOPCUAClient };
                        addMenuItem2.Click += this.AddOPCUAClientLabelOnClick;
                        addMenuItem2.Tag = hwConfig;
                        if (parentNode.ContextMenuStrip != null && !hwConfig.OPCUAServerData.IsInUseClient)
                        {
                            parentNode.ContextMenuStrip.Items.Add(addMenuItem2);
                        }
                    }
                }

                // The project is marked modified and open windows are closed while the node is
                // still in the tree; removal comes last.
                string strProjectName;
                string strConfigName;
                FindConfigNode(selectedNode, out strProjectName, out strConfigName, true);

                _hwmClient.SetProjectModified(strProjectName, true, false);

                CloseOpenMDIWindows(selectedNode);

                // The node to remove is found by its caption under the parent, not taken from
                // selectedNode.
                TreeNode node = GetOPCUANode(parentNode, "OPC UA Server");
                if (node != null)
                {
                    parentNode.Nodes.Remove(node);
                }
            }
        }

        /// <summary>
        /// Mirrors the server deletion for the client. It clears IsInUseClient, and the folder menu
        /// always gets "add client" and gets "add server" only when no server is in use.
        /// </summary>
        private void DeleteOPCUAClientLabelOnClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = _treeView.SelectedNode;

            if (selectedNode != null)
            {
                string strMessage = Resources.ConfirmDelete;

                if (MessageBox.Show(_treeView.Parent, strMessage, _hwmClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                TreeNode parentNode = selectedNode.Parent;

                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null && menuItem.Tag != null)
                {
                    HardwareConfiguration hwConfig = menuItem.Tag as HardwareConfiguration;
                    if (hwConfig != null)
                    {
                        string strAppName = hwConfig.OPCUAServerData.ApplicationName;
                        // As with the server, only the client in-use state is cleared.
                        hwConfig.OPCUAServerData.IsInUseClient = false;

                        ToolStripMenuItem addMenuItem = new ToolStripMenuItem { Text = Resources.AddOPCUAServer };
                        addMenuItem.Click += this.AddOPCUAServerLabelOnClick;
                        addMenuItem.Tag = hwConfig;
                        parentNode.ContextMenuStrip = new ContextMenuStrip();
                        // "Add server" is offered only while no server is in use, so there is
                        // never a second server node.
                        if (!hwConfig.OPCUAServerData.IsInUseServer)
                        {
                            parentNode.ContextMenuStrip.Items.Add(addMenuItem);
                        }

                        ToolStripMenuItem addMenuItem2 = new ToolStripMenuItem { Text = Resources.AddOPCUAClient };
                        addMenuItem2.Click += this.AddOPCUAClientLabelOnClick;
                        addMenuItem2.Tag = hwConfig;
                        if (parentNode.ContextMenuStrip != null)
                        {
                            parentNode.ContextMenuStrip.Items.Add(addMenuItem2);
                        }
                    }
                }

                string strProjectName;
                string strConfigName;
                FindConfigNode(selectedNode, out strProjectName, out strConfigName, true);

                _hwmClient.SetProjectModified(strProjectName, true, false);

                CloseOpenMDIWindows(selectedNode);

                // Only the client node is removed from the tree.
                TreeNode node = GetOPCUANode(parentNode, "OPC UA Client");
                if (node != null)
                {
                    parentNode.Nodes.Remove(node);
                }
            }
        }

        /// <summary>
        /// Removes the Connectivity folder from under the first child of rootNode. A null root or a
        /// root without children is a no-op, and the search stops at the first match.
        /// </summary>
        public void RemoveConnectivityNodes(TreeNode rootNode)
        {
            if (rootNode != null)
            {
                if (rootNode.Nodes.Count > 0)
                {
                    TreeNode portNode = rootNode.Nodes[0];
                    if (portNode != null)
                    {
                        // With two or fewer children under that node nothing is removed, even if
                        // one of them is captioned Connectivity.
                        if (portNode.Nodes.Count > 2)
                        {
                            foreach (TreeNode node in portNode.Nodes)
                            {
                                if (node != null)
                                {
                                    if (node.Text == "Connectivity")
                                    {
                                        portNode.Nodes.Remove(node);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates a Connectivity folder under the controller node, which is the first child of
        /// rootNode. This happens only when the controller's catalog entry has OPCUAServer set and
        /// the controller node already has at least one child. Server and client nodes are added
        /// according to the in-use flags, with add or delete menus to match.
        /// </summary>
        public void CreateConnectivityNodes(TreeNode rootNode, IHardwareConfiguration hwConfig)
        {
            if (rootNode != null)
            {
                if (rootNode.Nodes.Count > 0)
                {
                    TreeNode portNode = rootNode.Nodes[0];
                    if (portNode?.Tag != null)
                    {
                        NodeTag nodeTag = portNode.Tag as NodeTag;
                        if (nodeTag != null && nodeTag.ControllerObject != null)
                        {
                            XmlHardwareData ctrlData = _hwmClient.GetXMLControllerDataFromID(nodeTag.ControllerObject.ID);
                            if (ctrlData != null)
                            {
                                if (ctrlData.OPCUAServer && portNode.Nodes.Count > 0)
                                {
                                    // The folder goes at index 1, or at index 2 when the child at
                                    // index 1 is the Motion Control folder. For example, children
                                    // [A, Motion Control, B] become [A, Motion Control,
                                    // Connectivity, B], and [A, B] become [A, Connectivity, B].
                                    int nInsert = 1;
                                    TreeNode userModulesNode = portNode.Nodes.Count > 1 ? portNode.Nodes[1] : null;

                                    if (userModulesNode != null && userModulesNode.Text == _strResMotionControl)
                                    {
                                        nInsert = 2;
                                    }

                                    TreeNode connectivityNode = new TreeNode("Connectivity");
                                    portNode.Nodes.Insert(nInsert, connectivityNode);
                                    _treeView.HideCheckBox(connectivityNode);

                                    // The in-use flags on hwConfig decide which child nodes exist
                                    // when the folder is first built.
                                    if (hwConfig.IsOpcuaServerInUse)
                                    {
                                        TreeNode serverNode = new TreeNode("OPC UA Server");
                                        connectivityNode.Nodes.Add(serverNode);
                                        _treeView.HideCheckBox(serverNode);
                                        serverNode.ImageIndex = 25;
                                        serverNode.SelectedImageIndex = 25;
                                        NodeTag sNodeTag = new NodeTag();
                                        sNodeTag.MDIWindowID = "OPCUAServer";
                                        sNodeTag.Name = "OPC UA Server";
                                        serverNode.Tag = sNodeTag;
                                    }
                                    if (hwConfig.IsOpcuaClientInUse)
                                    {
                                        TreeNode clientNode = new TreeNode("OPC UA Client");
                                        connectivityNode.Nodes.Add(clientNode);
                                        _treeView.HideCheckBox(clientNode);
                                        clientNode.ImageIndex = 25;
                                        clientNode.SelectedImageIndex = 25;
                                        NodeTag cNodeTag = new NodeTag();
                                        cNodeTag.MDIWindowID = "OPCUAClient";
                                        cNodeTag.Name = "OPC UA Client";
                                        clientNode.Tag = cNodeTag;
                                    }

                                    connectivityNode.ImageIndex = 1;
                                    connectivityNode.SelectedImageIndex = 1;

                                    // "Add" entries go on the folder's menu and "delete" entries
                                    // on the matching child node. Each tag holds hwConfig, which
                                    // the click handlers read back as a HardwareConfiguration.
                                    if (!hwConfig.IsOpcuaServerInUse)
                                    {
                                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem { Text = Resources.AddOPCUAServer };
                                        toolStripMenuItem.Click += AddOPCUAServerLabelOnClick;
                                        toolStripMenuItem.Tag = hwConfig;
                                        connectivityNode.ContextMenuStrip = new ContextMenuStrip();
                                        connectivityNode.ContextMenuStrip.Items.Add(toolStripMenuItem);
                                    }
                                    else
                                    {
                                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem { Text = Resources.DeleteOPCUAServer };
                                        toolStripMenuItem.Click += DeleteOPCUAServerLabelOnClick;
                                        toolStripMenuItem.Tag = hwConfig;
                                        var node = GetOPCUANode(connectivityNode, "OPC UA Server");
                                        if (node != null)
                                        {
                                            node.ContextMenuStrip = new ContextMenuStrip();
                                            node.ContextMenuStrip.Items.Add(toolStripMenuItem);
                                        }
                                    }

                                    if (!hwConfig.IsOpcuaClientInUse)
                                    {
                                        ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem { Text = Resources.AddOPCUAClient };
                                        toolStripMenuItem2.Click += AddOPCUAClientLabelOnClick;
                                        toolStripMenuItem2.Tag = hwConfig;
                                        // The folder has a menu at this point only if the branch
                                        // above created one. So when the server is in use and the
                                        // client is not, the "add client" entry is not attached.
                                        if (connectivityNode.ContextMenuStrip != null)
                                        {
                                            connectivityNode.ContextMenuStrip.Items.Add(toolStripMenuItem2);
                                        }
                                    }
                                    else
                                    {
                                        ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem { Text = Resources.DeleteOPCUAClient };
                                        toolStripMenuItem2.Click += DeleteOPCUAClientLabelOnClick;
                                        toolStripMenuItem2.Tag = hwConfig;
                                        var node = GetOPCUANode(connectivityNode, "OPC UA Client");
                                        if (node != null)
                                        {
                                            node.ContextMenuStrip = new ContextMenuStrip();
                                            node.ContextMenuStrip.Items.Add(toolStripMenuItem2);
                                        }
                                    }

                                    // Expanded so that any server and client nodes are visible
                                    // right away.
                                    connectivityNode.ExpandAll();
                                }
                            }
                        }
                    }
                }
            }
        }

        // Check if we have to preselect advanced configuration
        public void CheckAdvancedConfigurationState(List<HardwareNode> hardwareNodes, List<int> listAdvancedConfigNodes)
        {
            // The counter advances for every node, not just controllers, so each recorded value is
            // a position in hardwareNodes. Example: three nodes, where the first and third are
            // advanced controllers, produce [0, 0, 2] after the flag is inserted.
            int nCurrChannel = 0;

            // Cleared first so the list holds only the result of this call.
            listAdvancedConfigNodes.Clear();

            foreach (HardwareNode hardwareNode in hardwareNodes)
            {
                string strID = hardwareNode.ID;

                // Only IDs starting with "C" are looked up as controllers. Every ID must be at
                // least one character long, because Substring(0, 1) throws on an empty string.
                switch (strID.Substring(0, 1))
                {
                    case "C":
                        XmlHardwareData xmlCtrlData;
                        Controller ctrl;
                        Module mod;
                        // The controller data is looked up by ID alone, with null for the other
                        // lookup arguments.
                        xmlCtrlData = _hwmClient.GetXMLControllerData(null, strID, null, null, out ctrl, out mod);

                        if (xmlCtrlData != null)
                        {
                            if (xmlCtrlData.AdvancedConfiguration)
                            {
                                listAdvancedConfigNodes.Add(nCurrChannel);
                            }
                        }
                        break;
                }

                nCurrChannel++;
            }

            // An empty list means no advanced controller was found; BuildHardwareTree tests Count
            // > 0 to decide whether to set advanced configuration.
            if (listAdvancedConfigNodes.Count > 0)
            {
                listAdvancedConfigNodes.Insert(0, 0); // the 0'th entry is not a channel but an adv. config flag
            }
        }
       
        /// <summary>
        /// Gets the ModuleGroupDrive group from the client, then searches that group by name for a
        /// module matching axisType; SearchModule fills in strMGID.
        /// </summary>
        private Module FindAxisModule(string axisType, out string strMGID)
        {
            ModuleGroup mg = _hwmClient.GetModuleGroup(ModuleGroupDrive);
            return _hwmClient.SearchModule(mg.Name, axisType, out strMGID);
        }
    }
}
