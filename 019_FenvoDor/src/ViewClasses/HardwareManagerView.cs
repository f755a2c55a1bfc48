/*
 * Hosts the hardware tree view and builds every context menu that the tree shows for projects,
 * configurations, controllers, modules, motion control and networks. The constructor calls
 * InitializeComponent first, wraps HardwareManagerTreeView in a TreeViewCore, and then builds the
 * menus and hands them to that core. The core decides which menu goes with which node. The Opening
 * and Opened handlers here then adjust the menu items for the node that is selected when the menu
 * appears. Most Opened handlers also call CloseMFCPopupMenu(true) on the HardwareManagerClient
 * before doing anything else.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using FenvoDor.Interfaces;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses {
    public partial class HardwareManagerView : Form, IProgressHandler {
        /// <summary>
        /// Static, so every instance of the view reads and writes the same node.
        /// </summary>
        public static TreeNode DragNDropNode { get; set; }

        /// <summary>
        /// Passed into TreeViewCore and also used directly for controller lookups, tree error
        /// states and closing the native popup menu.
        /// </summary>
        private readonly HardwareManagerClient _hwmClient;
        /// <summary>
        /// Created once in the constructor. It resolves tree nodes to project and configuration
        /// data through FindConfigNode and receives the menus built in BuildContextMenus.
        /// </summary>
        private readonly TreeViewCore _treeViewCore;

        // progress
        private Thread _progressBarClientThread;
        /// <summary>
        /// Set to null in the constructor together with the thread field.
        /// </summary>
        private ThreadStart _progressBarClientThreadStart;
        private PubSubProgressDialog _progressDialog;
        private ManualResetEvent _delayTrigger;

        /// <summary>
        /// These strips are created in code in BuildContextMenus rather than by the designer, and
        /// each one is passed to TreeViewCore.SetContextMenues.
        /// </summary>
        private ContextMenuStrip _contextMenuStripProject;
        private ContextMenuStrip _contextMenuStripConfiguration;
        private ContextMenuStrip _contextMenuStripAddHardware;
        private ContextMenuStrip _contextMenuStripAddAdditionalModule;
        private ContextMenuStrip _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
        private ContextMenuStrip _contextMenuStripDeleteWithOsUpdate;
        private ContextMenuStrip _contextMenuStripAddMotionControl;
        private ContextMenuStrip _contextMenuStripAddMotionControlEtherCAT;
        /// <summary>
        /// Kept as a field because its Click handler is attached when the configuration menu is
        /// built.
        /// </summary>
        private ToolStripMenuItem _setAsActiveConfigurationLabel;
        /// <summary>
        /// Created only when SpecialOptions.Eval.DXMotionSetup is off, so in DXMotionSetup mode
        /// this field and the path and technology group fields below stay null.
        /// </summary>
        private ToolStripMenuItem _addPathGroupLabel;
        private ToolStripMenuItem _addTechnologyGroupLabel;
        /// <summary>
        /// Same items as the two fields above, but placed in the EtherCAT motion menu. They share
        /// the same click handlers.
        /// </summary>
        private ToolStripMenuItem _addPathGroupLabelEtherCAT;
        private ToolStripMenuItem _addTechnologyGroupLabelEtherCAT;
        /// <summary>
        /// Starts hidden. HardwareConfigMenuStripOpening shows it only for configurations whose
        /// controller supports MC under the TplEcatZenriLix interpreter.
        /// </summary>
        private ToolStripMenuItem _createVirtualSetupXmlToolStripMenuItem;
        private TreeNode _nodeActiveProject;
        private TreeNode _nodeActiveConfiguration;
        private TreeNode _nodeHilight;
        /// <summary>
        /// Readonly, so it can only be created in the constructor, where it starts empty.
        /// </summary>
        private readonly Dictionary<string, string> _mapFilenames;

        private bool _bControllerSystembusAxesSort = false;

        private bool _bCtrlPressed;
        private long _nFirstMouseDownTime;
        private bool _bInDoubleClick;
        private bool _bContextFontSet;

        private string _strControllerMDIWindowID;

        /// <summary>
        /// Created empty in the constructor, and _bActiveNodesSet starts false at the same time.
        /// </summary>
        private readonly List<TreeNode> _listActiveConfigNodes;
        private bool _bActiveNodesSet;
        private string _strNewControllerPath;

        private List<IPAddress> _listPingSuccessfully;
        private int _nPingCounter;
        private int _nNodeCounter;
        private ManualResetEvent _eventPingsCompleted;

        private const string _strResOldModules = "Unassigned Modules";
        private const string _strResOldAxes = "Unassigned Axes";

        private ToolStripItem _toolStripItemReadConfig;
        private bool _bSetupMode;

        private Solnolia.Common.SoftwareLicensing.ILicenseInfo _license;

        private int _deleteConfigEntryPos;
        private int _configNodeImageIndex;
        private bool _checkLicenseInAddModules;

        private const int WM_PAINT = 0x000f;  // Windows Message PAINT - sent to window to redraw it
        private const int WM_CONTEXTMENU = 0x007b;  // Windows Message CONTEXT MENU - sent to window when user right clicks to bring up context-sensitive menu
        private const int WM_LBUTTONDOWN = 0x0201;  // Windows Message mouse left click - sent to window when user left clicks on the window
        private const int WM_RBUTTONDOWN = 0x0204;  // Windows Message mouse right click - sent to window when user right clicks on the window
        private const int WM_PARENTNOTIFY = 0x0210; // Windows Message parent notify - sent to the parent of a child window when the child is created or destroyed, or when the user clicks a mouse button while the cursor is over the child window.

        private IContainer components;
        /// <summary>
        /// Designer-created controls. The constructor uses them right after InitializeComponent, so
        /// they must exist before TreeViewCore and BuildContextMenus run.
        /// </summary>
        private OurTreeViewWithPaint HardwareManagerTreeView;
        private ContextMenuStrip ControllerContextMenuStrip;
        private ToolStripMenuItem DeleteMenuItem;
        private ToolStripMenuItem AddModuleMenuItem;
        private ContextMenuStrip AddPublisherSubscriberMenuStrip;
        private ToolStripMenuItem AddSubscriberMenuItem;
        private ToolStripMenuItem AddPublisherMenuItem;
        private ContextMenuStrip HardwareMenuStrip;
        /// <summary>
        /// HardwareMenuStripOpening puts these two items back into HardwareMenuStrip each time it
        /// opens, so their Click handlers are attached only once, in BuildContextMenus.
        /// </summary>
        private ToolStripMenuItem scanHardwareToolStripMenuItem;
        private ToolStripMenuItem collectiveOsUpdateToolStripMenuItem;
        private ContextMenuStrip ETHSystembusMenuStrip;
        private ToolStripMenuItem exportPublicationsToolStripMenuItem;
        private ToolStripMenuItem importPublicationsToolStripMenuItem;
        private ContextMenuStrip DockingContextMenuStrip;
        private ToolStripMenuItem floatingToolStripMenuItem;
        private ToolStripMenuItem dockingToolStripMenuItem;
        private ToolStripMenuItem tabbedDocumentToolStripMenuItem;
        private ToolStripMenuItem hideToolStripMenuItem;
        private ToolStripMenuItem autoHideToolStripMenuItem;
        private ToolStripMenuItem manageGnnConfigurationToolStripMenuItem;
        private ToolStripMenuItem ReadConfigurationMenuItem;
        private ToolStripMenuItem UpdateOsToolStripMenuItem;

        /// <summary>
        /// The order of these calls matters. BuildContextMenus passes the menus to _treeViewCore
        /// and attaches handlers to designer menus, so both the designer controls and the core must
        /// exist first.
        /// </summary>
        public HardwareManagerView(HardwareManagerClient hwmClient, Solnolia.Common.SoftwareLicensing.ILicenseInfo license) {
            InitializeComponent();
            _hwmClient = hwmClient;
            _license = license;
            _treeViewCore = new TreeViewCore(hwmClient, HardwareManagerTreeView, false, false);
            // The same AddAdditionalModule handler is also wired to the "add new module" menu
            // items, so the core and the menus reach one code path.
            _treeViewCore.SetAdditionalModuleEventHandler(AddAdditionalModule);
            ConnectEventHandlers();
            BuildContextMenus();

            HardwareManagerTreeView.ShowNodeToolTips = true;
            _nFirstMouseDownTime = 0;
            _bInDoubleClick = false;
            _bContextFontSet = false;

            _progressBarClientThread = null;
            _progressBarClientThreadStart = null;
            _mapFilenames = new Dictionary<string, string>();

            _listActiveConfigNodes = new List<TreeNode>();
            _bActiveNodesSet = false;
        }

        /// <summary>
        /// Takes the selected node as the configuration and its parent as the project. It finds
        /// that configuration, looks up its controller in the hardware service by the controller
        /// ID, and returns that controller's LicenseManager flag. Any exception returns false, so
        /// the license item stays hidden. This covers no selection, a root node without a parent, a
        /// missing configuration, or hardware data that is not XmlHardwareData.
        /// </summary>
        private bool HasLicenseManagement() {
            bool result = false;
            try {
                var configSelNode = HardwareManagerTreeView.SelectedNode;
                var configSelParentnode = configSelNode.Parent;
                HardwareConfiguration configNode = _treeViewCore.FindConfigNode(configSelParentnode.Name, configSelNode.Name);
                XmlHardwareData xmlHardwareData = (XmlHardwareData)ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(configNode.CData.ControllerID, false);
                result = xmlHardwareData.LicenseManager;
            }
            catch (Exception) {
            }
            return result;
        }
        /// <summary>
        /// Builds all the code-created menus, attaches their click and open handlers, and finally
        /// hands the full set to the tree core. Several items get a Name because the open handlers
        /// look them up by that name.
        /// </summary>
        private void BuildContextMenus() {
            _contextMenuStripProject = new ContextMenuStrip();


            ToolStripMenuItem activeProjectItem = new ToolStripMenuItem() { Text = Resources.SetAsActiveProject };
            _contextMenuStripProject.Items.Add(activeProjectItem);
            activeProjectItem.Click += SetAsActiveProject;
            _contextMenuStripProject.Opened += ContextMenuStripProjectOpened;


            _contextMenuStripConfiguration = new ContextMenuStrip();
            // The configuration menu has two Opening handlers, this one and the lambda below. Both
            // run on every opening, in the order they were subscribed.
            _contextMenuStripConfiguration.Opening += HardwareConfigMenuStripOpening;

            _setAsActiveConfigurationLabel = new ToolStripMenuItem() { Text = Resources.SetAsActiveConfiguration };
            _contextMenuStripConfiguration.Items.Add(_setAsActiveConfigurationLabel);
            _setAsActiveConfigurationLabel.Click += SetAsActiveConfiguration;

            _createVirtualSetupXmlToolStripMenuItem = new ToolStripMenuItem() { Text = Resources.MenuCreateVirtualSetup };
            _contextMenuStripConfiguration.Items.Add(_createVirtualSetupXmlToolStripMenuItem);
            _createVirtualSetupXmlToolStripMenuItem.Click += CreateVirtualSetupXmlToolStripMenuItemClick;
            _createVirtualSetupXmlToolStripMenuItem.Visible = false;

            var writeParameter = new ToolStripMenuItem() { Text = Resources.CompareAndDownload };
            _contextMenuStripConfiguration.Items.Add(writeParameter);
            writeParameter.Click += CompareDownloadToolStripMenuItemClick;

            var manageLicenses = new ToolStripMenuItem() { Text = Resources.ManageLicenses };
            _contextMenuStripConfiguration.Items.Add(manageLicenses);
            manageLicenses.Click += ManageLicensesToolStripMenuItemClick;

            // The lambda captures the local manageLicenses item and checks the license again on
            // every opening, so the item follows the configuration that is selected at that
            // moment.
            _contextMenuStripConfiguration.Opening += (sender, args) => {
                manageLicenses.Visible = HasLicenseManagement();
            };

            _contextMenuStripConfiguration.Opened += ContextMenuStripConfigurationOpened;

            _contextMenuStripAddHardware = new ContextMenuStrip();
            _contextMenuStripAddHardware.Opening += ContextMenuOpenedAddHardware;

            // ControllerContextMenuStrip comes from the designer. Only its Opened handler is
            // attached here.
            ControllerContextMenuStrip.Opened += ControllerContextMenuStripOpened;


            _contextMenuStripAddMotionControl = new ContextMenuStrip();
            ToolStripMenuItem addAxisGroup;
            // In DXMotionSetup mode the group item is a single clickable "add kinematic" entry.
            // Otherwise it becomes a parent with no click handler whose submenu holds the path
            // group and technology group entries. Both variants use the name
            // "NotifyAxisGroupAdded".
            if (SpecialOptions.Eval.DXMotionSetup) {
                addAxisGroup = new ToolStripMenuItem() { Text = Resources.AddKinematic };
                //notify axis group
                addAxisGroup.Name = "NotifyAxisGroupAdded";
                addAxisGroup.Click += AddAxisGroupLabelClick;
            }
            else {
                addAxisGroup = new ToolStripMenuItem() { Text = Resources.AddAxisGroup };
                addAxisGroup.Name = "NotifyAxisGroupAdded";

                _addPathGroupLabel = new ToolStripMenuItem() { Text = Resources.PathGroup };
                _addPathGroupLabel.Click += AddPathGroupLabelClick;
                _addPathGroupLabel.Name = "AddPathGroup";

                _addTechnologyGroupLabel = new ToolStripMenuItem() { Text = Resources.TechnologyGroup };
                _addTechnologyGroupLabel.Click += AddTechnologyGroupLabelClick;
                _addTechnologyGroupLabel.Name = "AddTechnologyGroup";

                addAxisGroup.DropDownItems.Add(_addPathGroupLabel);
                addAxisGroup.DropDownItems.Add(_addTechnologyGroupLabel);
            }

            var addShadowAxis = new ToolStripMenuItem() { Text = Resources.AddShadowAxis };
            addShadowAxis.Click += AddShadowAxisLabelClick;
            addShadowAxis.Name = "AddShadowAxis";

            var addMenuSenderAxis = new ToolStripMenuItem() { Text = Resources.AddSenderAxis };
            addMenuSenderAxis.Click += AddSenderAxisLabelClick;
            addMenuSenderAxis.Name = "AddMC-SenderAxis";

            var addMenuReceiverAxis = new ToolStripMenuItem() { Text = Resources.AddReceiverAxis };
            addMenuReceiverAxis.Click += AddReceiverAxisLabelClick;
            addMenuReceiverAxis.Name = "AddMC-ReceiverAxis";

            _contextMenuStripAddMotionControl.Opened += ContextMenuStripAddMotionControlOpened;
            _contextMenuStripAddMotionControl.Items.Add(addShadowAxis);
            _contextMenuStripAddMotionControl.Items.Add(addMenuSenderAxis);
            _contextMenuStripAddMotionControl.Items.Add(addMenuReceiverAxis);
            // In DXMotionSetup mode the group item is built but not added, so the standard motion
            // menu then holds only the shadow, sender and receiver axis entries.
            if (!SpecialOptions.Eval.DXMotionSetup) {
                _contextMenuStripAddMotionControl.Items.Add(addAxisGroup);
            }

            // The EtherCAT motion menu always includes the group item, in either mode, and also
            // adds virtual and external axis entries. Its shadow axis entry is named
            // "AddMC-ShadowAxis", while the standard menu uses "AddShadowAxis".
            _contextMenuStripAddMotionControlEtherCAT = new ContextMenuStrip();
            ToolStripMenuItem addKinematicGroup;
            if (SpecialOptions.Eval.DXMotionSetup) {
                addKinematicGroup = new ToolStripMenuItem() { Text = Resources.AddKinematic };
                addKinematicGroup.Name = "NotifyAxisGroupAdded";
                addKinematicGroup.Click += AddAxisGroupLabelClick;
            }
            else {
                addKinematicGroup = new ToolStripMenuItem() { Text = Resources.AddAxisGroup };
                addKinematicGroup.Name = "NotifyAxisGroupAdded";

                _addPathGroupLabelEtherCAT = new ToolStripMenuItem() { Text = Resources.PathGroup };
                _addPathGroupLabelEtherCAT.Click += AddPathGroupLabelClick;
                _addPathGroupLabelEtherCAT.Name = "AddPathGroup";

                _addTechnologyGroupLabelEtherCAT = new ToolStripMenuItem() { Text = Resources.TechnologyGroup };
                _addTechnologyGroupLabelEtherCAT.Click += AddTechnologyGroupLabelClick;
                _addTechnologyGroupLabelEtherCAT.Name = "AddTechnologyGroup";

                addKinematicGroup.DropDownItems.Add(_addPathGroupLabelEtherCAT);
                addKinematicGroup.DropDownItems.Add(_addTechnologyGroupLabelEtherCAT);
            }

            var addVirtualAxis = new ToolStripMenuItem() { Text = Resources.AddVirtualAxis };
            addVirtualAxis.Click += AddVirtualAxisLabelClick;
            addVirtualAxis.Name = "AddMC-VirtualAxis";

            var addShadowAxisEtherCAT = new ToolStripMenuItem() { Text = Resources.AddShadowAxis };
            addShadowAxisEtherCAT.Click += AddShadowAxisLabelClick;
            addShadowAxisEtherCAT.Name = "AddMC-ShadowAxis";

            var addSenderAxis = new ToolStripMenuItem() { Text = Resources.AddSenderAxis };
            addSenderAxis.Click += AddSenderAxisLabelClick;
            addSenderAxis.Name = "AddMC-SenderAxis";

            var addReceiverAxis = new ToolStripMenuItem() { Text = Resources.AddReceiverAxis };
            addReceiverAxis.Click += AddReceiverAxisLabelClick;
            addReceiverAxis.Name = "AddMC-ReceiverAxis";
            var addExternalAxis = new ToolStripMenuItem() { Text = Resources.AddExternalAxis };
            addExternalAxis.Click += AddExternalAxisLabelClick;
            addExternalAxis.Name = "AddMC-ExternalAxis";

            _contextMenuStripAddMotionControlEtherCAT.Opened += ContextMenuStripAddMotionControlOpenedEtherCAT;
            _contextMenuStripAddMotionControlEtherCAT.Items.Add(addVirtualAxis);
            _contextMenuStripAddMotionControlEtherCAT.Items.Add(addKinematicGroup);
            _contextMenuStripAddMotionControlEtherCAT.Items.Add(addShadowAxisEtherCAT);
            _contextMenuStripAddMotionControlEtherCAT.Items.Add(addExternalAxis);
            _contextMenuStripAddMotionControlEtherCAT.Items.Add(addSenderAxis);
            _contextMenuStripAddMotionControlEtherCAT.Items.Add(addReceiverAxis);

            _contextMenuStripAddAdditionalModule = new ContextMenuStrip();
            var additionalModuleMenuItem = new ToolStripMenuItem() { Text = Resources.AddNewModule };
            _contextMenuStripAddAdditionalModule.Items.Add(additionalModuleMenuItem);
            additionalModuleMenuItem.Click += AddAdditionalModule;
            additionalModuleMenuItem.Name = "AddAdditionalModule";
            _contextMenuStripAddAdditionalModule.Opened += ContextMenuOpenedAddAdditionalModule;

            // Holds Delete, Add new module and Update OS, in that order. The standalone strip
            // below holds only Delete and Update OS, plus an optional AutoIP entry.
            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate = new ContextMenuStrip();

            var deleteAdditionalModuleMenuItem = new ToolStripMenuItem() { Text = Resources.Delete };
            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate.Items.Add(deleteAdditionalModuleMenuItem);
            deleteAdditionalModuleMenuItem.Click += DeleteAdditionalModule;
            deleteAdditionalModuleMenuItem.Name = "DeleteAdditionalModule";

            var additionalModuleMenuItemWithDelete = new ToolStripMenuItem() { Text = Resources.AddNewModule };
            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate.Items.Add(additionalModuleMenuItemWithDelete);
            additionalModuleMenuItemWithDelete.Click += AddAdditionalModule;
            additionalModuleMenuItemWithDelete.Name = "AddAdditionalModule";

            var updateOsMenuItem = new ToolStripMenuItem() { Text = Resources.UpdateOs };
            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate.Items.Add(updateOsMenuItem);
            updateOsMenuItem.Click += UpdateOs;
            updateOsMenuItem.Name = "UpdateOs";
            _contextMenuStripDeleteWithOsUpdate = new ContextMenuStrip();

            // The AutoIP entry exists only when this option is on. ContextMenuStripDeleteOpened
            // checks the same option before it looks the entry up by name, so that lookup never
            // runs without the item.
            if (SpecialOptions.Eval.ContextMenuAutoIP) {
                var autoIp = new ToolStripMenuItem() { Text = "Auto IP && GNN (FOR TEST ONLY)" };
                autoIp.Click += AutoIP;
                autoIp.Name = "AutoIP";
                _contextMenuStripDeleteWithOsUpdate.Items.Add(autoIp);
            }

            _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate.Opened += ContextMenuOpenedAddAdditionalModuleWithDelete;
            var deleteModuleMenuItem = new ToolStripMenuItem() { Text = Resources.Delete };
            deleteModuleMenuItem.Click += DeleteAdditionalModule;
            deleteModuleMenuItem.Name = "DeleteAdditionalModule";
            _contextMenuStripDeleteWithOsUpdate.Items.Add(deleteModuleMenuItem);
            var updateOsMenuItemDelete = new ToolStripMenuItem() { Text = Resources.UpdateOs };
            _contextMenuStripDeleteWithOsUpdate.Items.Add(updateOsMenuItemDelete);
            updateOsMenuItemDelete.Click += UpdateOs;
            updateOsMenuItemDelete.Name = "UpdateOs";
            _contextMenuStripDeleteWithOsUpdate.Opened += ContextMenuStripDeleteOpened;

            scanHardwareToolStripMenuItem.Click += ScanHardwareToolStripMenuItemClick;
            manageGnnConfigurationToolStripMenuItem.Click += ManageBusNodesToolStripMenuItemClick;
            collectiveOsUpdateToolStripMenuItem.Click += CollectiveOsUpdateToolStripMenuItemClick;

            HardwareMenuStrip.Opened += HardwareMenuStripOpened;
            HardwareMenuStrip.Opening += HardwareMenuStripOpening;

            ETHSystembusMenuStrip.Opened += ETHSystembusMenuStripOpened;

            // The arguments are positional, so the order of these twelve menus must match the
            // parameter order of SetContextMenues.
            _treeViewCore.SetContextMenues(_contextMenuStripAddAdditionalModule, _contextMenuStripDeleteWithOsUpdate,
                                           _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate, _contextMenuStripProject,
                                           _contextMenuStripConfiguration, _contextMenuStripAddHardware,
                                           _contextMenuStripAddMotionControl, _contextMenuStripAddMotionControlEtherCAT,
                                           ControllerContextMenuStrip, AddPublisherSubscriberMenuStrip,
                                           HardwareMenuStrip, ETHSystembusMenuStrip);

            // All five docking items share one handler, which has to tell them apart through the
            // sender.
            floatingToolStripMenuItem.Click += DockingMenuItemClick;
            dockingToolStripMenuItem.Click += DockingMenuItemClick;
            tabbedDocumentToolStripMenuItem.Click += DockingMenuItemClick;
            autoHideToolStripMenuItem.Click += DockingMenuItemClick;
            hideToolStripMenuItem.Click += DockingMenuItemClick;
        }

        /// <summary>
        /// Adds a separator and three extra items to the configuration menu. Each lambda reads
        /// SelectedNode when it is clicked, not when the menu is built, so it acts on the node that
        /// is current at click time.
        /// </summary>
        private void AddMenusForDebuggingPurposes() {
            _contextMenuStripConfiguration.Items.Add(new ToolStripSeparator());

            var setAllSim = new ToolStripMenuItem { Text = "Simulation All On" };
            setAllSim.Click += (sender, args) => Commands.SetAllSimulation(_hwmClient, _treeViewCore, HardwareManagerTreeView.SelectedNode, true);
            _contextMenuStripConfiguration.Items.Add(setAllSim);

            var clearAllSim = new ToolStripMenuItem { Text = "Simulation All Off" };
            clearAllSim.Click += (sender, args) => Commands.SetAllSimulation(_hwmClient, _treeViewCore, HardwareManagerTreeView.SelectedNode, false);
            _contextMenuStripConfiguration.Items.Add(clearAllSim);

            var checkTree = new ToolStripMenuItem { Text = "Check Hardware Tree" };
            checkTree.Click += (sender, args) => Commands.CheckHardwareTree(_hwmClient, _treeViewCore, HardwareManagerTreeView.SelectedNode);
            _contextMenuStripConfiguration.Items.Add(checkTree);
        }

        private void ETHSystembusMenuStripOpened(object sender, EventArgs e) {
            _hwmClient.CloseMFCPopupMenu(true);
        }

        /// <summary>
        /// Uses the first child of the selected node to find the project and configuration names,
        /// then gets the main controller for them. The first menu item is enabled only if that
        /// controller type has the Virtual interface flag. When Opening has rebuilt the list, index
        /// 0 is scanHardwareToolStripMenuItem. A node with no children leaves the enabled state as
        /// it was after the last opening.
        /// </summary>
        private void HardwareMenuStripOpened(object sender, EventArgs e) {
            if (HardwareManagerTreeView.SelectedNode.Nodes.Count > 0) {
                _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode.Nodes[0], out var strPrj, out var strConfig, false);
                var thisCtrlStruct = _hwmClient.GetMainController(strPrj, strConfig);
                if (thisCtrlStruct != null) {
                    var ctrlType = ControllerType.Get(thisCtrlStruct.CtrlType);
                    // Casting to object makes this a plain reference check against null, which
                    // skips any equality operator that ControllerType may define.
                    if ((object)ctrlType != null) {
                        HardwareMenuStrip.Items[0].Enabled = ctrlType.HasInterfaceType(InterfaceFlagType.Virtual);
                    }
                }
            }

            // Runs whether or not the enable check above took place.
            _hwmClient.CloseMFCPopupMenu(true);
        }

        /// <summary>
        /// Goes down two levels, from the selected node to its first child and then to that child's
        /// first child, so FindConfigNode starts from a module-level node. If the tree is
        /// shallower, the virtual-setup item keeps its previous visibility, which starts out
        /// hidden.
        /// </summary>
        private void HardwareConfigMenuStripOpening(object sender, EventArgs e) {

            if (HardwareManagerTreeView.SelectedNode.Nodes.Count > 0) {
                var node = HardwareManagerTreeView.SelectedNode.Nodes[0];

                if (node.Nodes.Count > 0) {
                    var moduleNode = node.Nodes[0];

                    var config = _treeViewCore.FindConfigNode(moduleNode, out var _, out var _, false);

                    // The pattern match on sender only guards the update; the matched menu
                    // variable is not used.
                    if (config != null && sender is ContextMenuStrip menu) {
                        var type = config.Controller.ControllerType;

                        var hasAddVirtualAxis = type.InterpreterLanguage == InterpreterLanguage.TplEcatZenriLix &&
                                                 type.Motion.MC.IsSupported;

                        _createVirtualSetupXmlToolStripMenuItem.Visible = hasAddVirtualAxis;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the strip on each opening. Scan hardware is always added, and collective OS
        /// update is added only for TplEcatZenriLix controllers. Clearing removes every other item
        /// the designer put in this strip. If no configuration is found, the existing items are
        /// left unchanged.
        /// </summary>
        private void HardwareMenuStripOpening(object sender, EventArgs e) {
            if (HardwareManagerTreeView.SelectedNode.Nodes.Count > 0) {
                var config = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode.Nodes[0], out var _, out var _, false);
                if (config != null && sender is ContextMenuStrip menu) {
                    menu.Items.Clear();
                    menu.Items.Add(scanHardwareToolStripMenuItem);

                    if (config.Controller.ControllerType.InterpreterLanguage == InterpreterLanguage.TplEcatZenriLix) {
                        menu.Items.Add(collectiveOsUpdateToolStripMenuItem);
                    }
                }
            }
        }

        public void AutoIP(object sender, EventArgs e) {
            var node = HardwareManagerTreeView.SelectedNode;
            var configNode = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out var strModule, out var strConfig, false);
            if (configNode == null) {
                return;
            }
            var parent = node.Parent;
            // Only direct children of the node whose text equals ResNetwork are renumbered. Any
            // other node skips straight to the error-state refresh.
            if (parent != null && Equals(parent.Text, _treeViewCore.ResNetwork)) {
                int gnn = AutoIpHelper.GetGNN(node);
                byte[] baseIp = AutoIpHelper.GetIP(configNode, node).GetAddressBytes();
                for (var next = node.NextNode; next != null; next = next.NextNode) {

                    AutoIpHelper.SetGNN(next, ++gnn);

                    // Only the last octet is increased, and only after the first sibling. In the
                    // default unchecked context a byte at 255 wraps to 0 and does not carry into
                    // the third octet.
                    ++baseIp[3];
                    var ip = new IPAddress(baseIp);
                    AutoIpHelper.SetIP(configNode, next, ip);
                }
            }

            // Runs whenever a configuration was found, even if nothing was renumbered, so the
            // tree's error markers are recomputed for that module and configuration.
            _hwmClient.SetTreeNodeErrorState(strModule, strConfig);
        }

        /// <summary>
        /// Sets the Delete / Update OS / AutoIP items for the selected node, finding each item by
        /// the Name given in BuildContextMenus. If nothing is selected or the node has no Tag, the
        /// items keep the state left by the previous opening.
        /// </summary>
        private void ContextMenuStripDeleteOpened(object sender, EventArgs e) {
            _hwmClient.CloseMFCPopupMenu(true);
            if (HardwareManagerTreeView.SelectedNode != null && HardwareManagerTreeView.SelectedNode.Tag != null) {
                if (SpecialOptions.Eval.ContextMenuAutoIP) {
                    var parent = HardwareManagerTreeView.SelectedNode.Parent;
                    bool isNetwork = parent != null && Equals(parent.Text, _treeViewCore.ResNetwork);
                    _contextMenuStripDeleteWithOsUpdate.Items["AutoIP"].Visible = isNetwork;
                    var ip = AutoIpHelper.GetIP(_treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out var _, out var _, false), HardwareManagerTreeView.SelectedNode);
                    // Disabled when the selected node resolves to IPHelper.IP_ZERO, so numbering
                    // needs a real starting address.
                    _contextMenuStripDeleteWithOsUpdate.Items["AutoIP"].Enabled = !Equals(ip, IPHelper.IP_ZERO);
                }
                _contextMenuStripDeleteWithOsUpdate.Items["DeleteAdditionalModule"].Enabled = true;

                var interpreterIsNotEtherCatMc = true;

                // A parent whose ConfigTag marks an MC node hides Update OS for its children.
                // Every other parent leaves it visible.
                if (HardwareManagerTreeView.SelectedNode.Parent != null && HardwareManagerTreeView.SelectedNode.Parent.Tag is ConfigTag && HardwareManagerTreeView.SelectedNode.Parent.Tag is ConfigTag configTag && configTag.IsMcNode) {
                    interpreterIsNotEtherCatMc = false;
                }
                _contextMenuStripDeleteWithOsUpdate.Items["UpdateOs"].Visible = interpreterIsNotEtherCatMc;

                var isAddGenericNode = false;
                // Generic EtherCAT modules keep Update OS visible but disabled. Nodes without a
                // NodeTag or without a HardwareNode keep it enabled.
                if (HardwareManagerTreeView.SelectedNode.Tag is NodeTag nrdmNodeTag && nrdmNodeTag.HardwareNode != null) {
                    isAddGenericNode = nrdmNodeTag.HardwareNode.EtherCATConfig.IsGenericModule;
                }
                _contextMenuStripDeleteWithOsUpdate.Items["UpdateOs"].Enabled = !isAddGenericNode;
            }
        }

        private void ContextMenuStripConfigurationOpened(object sender, EventArgs e) {
            _hwmClient.CloseMFCPopupMenu(true);
        }

        private void ContextMenuStripProjectOpened(object sender, EventArgs e) {
            _hwmClient.CloseMFCPopupMenu(true);
        }

        /// <summary>
        /// Lets other classes in the assembly reach the same core instance that owns this view's
        /// tree, rather than building their own.
        /// </summary>
        internal TreeViewCore GetTreeViewCore() {
            return _treeViewCore;
        }
    }
}
