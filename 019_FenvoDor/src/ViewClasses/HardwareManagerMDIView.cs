/*
 * Runs one hardware-manager MDI window: a tree of topics on the left and one hosted page form on
 * the right of a split container. SetProjectConfig has to run first, and for CPU windows also
 * SetControllerData. Then CreateComponents finds the hardware node and, based on the window ID,
 * adds tree nodes with string Tags and builds the matching pages as non-top-level forms. Selecting
 * a node goes through HandleAfterSelect and ShowPage, which detach every page and dock the chosen
 * one. The stored window ID then steers later calls: setup mode, online info, motion setup nodes
 * and edit commits. WndProc and the key overrides forward clipboard commands, help context, focus
 * and menu closing to the native host through the MDI client.
 */
#region

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.General.ModulType;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Controls.WPF;
using static Solnolia.Motion.Setup.Controls.BnecSetup;
using Solnolia.Motion.Setup.View.WinForms;
using FenvoDor.EtherCatJX4;
using FenvoDor.Interfaces;
using FenvoDor.MotionSetup;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.IO;
using FenvoDor.ViewClasses.Utilities;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using IAxis = Solnolia.Common.Hardware.IAxis;
using SetupTopic = Solnolia.Controls.Setup.SetupTopic;

#endregion

namespace FenvoDor.ViewClasses
{
    public partial class HardwareManagerMDIView : Form
    {
        #region Constants

        #region TreeNodes

        /// <summary>
        /// Used both as the text of the motion-control tree node and as the path segment the path
        /// rewrite helper searches for. Changing it changes the label and also which hardware paths
        /// can be matched and rewritten between the short and long location.
        /// </summary>
        public const string TREE_NODE_MOTIONCONTROL = "Motion Control";

        #endregion TreeNodes

        #region MDIWindowID

        /// <summary>
        /// Window IDs that arrive as strMDIWindowID in CreateComponents and are kept in
        /// _strMDIWindowID. Node selection, setup mode, motion setup refresh and edit commits all
        /// switch on these exact strings, so each value must match what the host sends and what the
        /// switches test.
        /// </summary>
        public const string MDI_ID_ETHERCATSLAVE = "EtherCATSlave";
        public const string MDI_ID_GENERICETHERCATSLAVE = "GenericEtherCATSlave";
        public const string MDI_ID_GENERICETHERCATMODULE = "GenericEtherCATModule";
        public const string MDI_ID_CANOPENSLAVE = "CANopenSlave";
        public const string MDI_ID_CANOPENMASTER = "CANopenMaster";
        /// <summary>
        /// Also the Tag of the axis-parameters node in single-axis and multiple-axis windows.
        /// HandleAfterSelect therefore matches this string once as a window ID and once as a node
        /// tag.
        /// </summary>
        public const string MDI_ID_AXIS = "Axis";
        public const string MDI_ID_SHADOWAXIS = "ShadowAxis";
        public const string MDI_ID_EXTERNALAXIS = "ExternalAxis";
        public const string MDI_ID_EXTERNALAXISJX2 = "ExternalAxisJX2";
        /// <summary>
        /// Window ID for axis groups. Together with the four axis IDs it decides whether
        /// RefreshMotionSetupNodes and ReloadMotionSetup do anything.
        /// </summary>
        public const string MDI_ID_MOTIONCONTROL = "MotionControl";
        public const string MDI_ID_MULTIPLEAXIS = "MultipleAxis";
        public const string MDI_ID_ETHERCATMASTER = "EtherCATMaster";
        public const string MDI_ID_JX4SLAVE = "JX4Slave";

        #endregion MDIWindowID

        #endregion Constants

        #region Members

        /// <summary>
        /// Owning MDI client. Every call into the native hardware manager (project paths, hardware
        /// nodes, setup mode, menu state, help IDs) goes through it. Nearly all methods dereference
        /// it without a check, so the constructor must receive a non-null client.
        /// </summary>
        private readonly HardwareManagerMDIClient _mdiClient;
        /// <summary>
        /// PubSub connection lists, one per process-data kind (COMEIPA, COMPND, BNETH). Each is
        /// cleared before FindPubSubCommunications refills it for this bus node ID, so building the
        /// page again does not leave duplicates.
        /// </summary>
        private readonly List<PubSubCommunication> _listComEipaPsc = new List<PubSubCommunication>();
        private readonly List<PubSubCommunication> _listComPndPsc = new List<PubSubCommunication>();
        private readonly List<PubSubCommunication> _listBnEthPsc = new List<PubSubCommunication>();
        /// <summary>
        /// Page forms built by CreateComponents for the current window ID. Most of them stay null
        /// for other IDs. That is why callers reach them through null-conditional calls or inside a
        /// switch on the window ID.
        /// </summary>
        private ConfigurationPage _configurationPage;
        private STXVMConfigurationPage _stxvmConfigurationPage;
        private AdvancedConfigurationPage _advancedConfigurationPage;
        private BrowserPage.MotionControlConfiguration _motionControlConfigPage;
        private Jx3WPFElementHost _jx3WPFElementHost;
        private ControllerTimingSettingsPage _controllerTimingSettingsPage;
        private ControllerSetupPage _controllerSetupPage;
        private ControllerSetupPage _controllerDiagnosticPage;
        private UserDefinedSetupPage _userDefinedSetupPage;
        private BusNodePropertyPage _busNodePropertyPage;
        private AxisParametersPage _axisParametersPage;
        private ShadowAxisParametersPage _shadowAxisParametersPage;
        private ExternalAxisParametersPage _externalAxisParametersPage;
        private MultipleAxisParametersPage _multipleAxisParametersPage;

        /// <summary>
        /// Shares its type with the group variant. CreateComponents and UpdateAxisTypeChanged build
        /// it only when the axis configuration reports units available, and remove it again when
        /// they are gone.
        /// </summary>
        private AdvancedAxisParametersPage _advancedAxisParametersPage;
        private AxisGroupParametersPage _axisGroupParametersPage;
        private AdvancedAxisParametersPage _advancedAxisGroupParametersPage;
        private MotionSetupPage _axisGroupMotionSetupPage;

        /// <summary>
        /// Built anew each time the FileSystem node is selected, not in CreateComponents. A
        /// non-null Parent on it is the test the reload menu uses to tell whether the file system
        /// page is docked.
        /// </summary>
        private FileExplorerHost _fileExplorerHost;
        /// <summary>
        /// Bus node manager for the GNNConfiguration window. It sits directly in the form's
        /// controls rather than in the page panel and is sized through OnResize.
        /// </summary>
        private BusNodeManagerHost _busNodeManagerHost;
        private ModuleConfigurationPage _moduleConfigurationPage;
        private GenericEtherCatSlaveParametersPage _genericEtherCatSlaveParametersPage;
        private CanOpenMasterConfigurationPage _canOpenMasterConfigPage;
        private GenericEtherCatIOMappingPage _genericEtherCatIOMappingPage;
        private CANopenSlaveParametersPage _canOpenSlaveParametersPage;
        private EthernetIPAdapterConfigPage _ethernetIPAdapterConfigPage;
        private ProfinetDeviceConfigPage _profinetDeviceConfigPage;
        private EtherCATEoEConfigPage _etherCatEoeConfigPage;
        /// <summary>
        /// EtherCAT master diagnosis page. It is docked at once when the window is created and
        /// resized along with the window in OnResize.
        /// </summary>
        private EtherCATDiagnosisPage _etherCatDiagnosticPage;

        #region Hardware-Elements

        /// <summary>
        /// I/O pages for I/O modules. CreateComponents builds at most one of them per window,
        /// chosen by the module's LEDPage value. UpdateIoInfos, SetSetupMode and AdjustHwNode
        /// forward to whichever one exists.
        /// </summary>
        private DO16OutputPage _do16OutputPage;
        private DI16InputPage _di16InputPage;
        private DIO16InputOutputPage _dio16InputOutputPage;
        private MixInputOutputPage _mixInputOutputPage;
        private AI4AnalogInputPage _ai4AnalogInputPage;
        private AO4AnalogOutputPage _ao4AnalogOutputPage;
        private DMSAnalogInputPage _dmsAnalogInputPage;
        /// <summary>
        /// Shared by both THI2 tag variants. The last constructor argument is false for the RTD tag
        /// and true for the TC tag.
        /// </summary>
        private THI2AnalogInputPage _thi2AnalogInputPage;
        #endregion

        private EtherCatSlaveParametersPage _etherCatSlaveParametersPage;
        /// <summary>
        /// OPC UA pages for the OPCUAServer window. The functions page is built from the symbols
        /// page's view model, so these three are always created together.
        /// </summary>
        private OPCUAConfigurationPage _opcuaConfigurationPage;
        private OPCUASymbolsPage _opcuaSymbolsPage;
        private OPCUAFunctionsPage _opcuaFunctionsPage;
        /// <summary>
        /// Safety axes page for EtherCAT slaves whose XML data sets SafetyAxes. It receives the
        /// slave's parent node from the configuration.
        /// </summary>
        private SafetyAxesPage _safetyAxesPage;
        /// <summary>
        /// Application kit host of a MachineFile window. The public modular-kit methods forward to
        /// it only when _strMDIWindowID is "MachineFile".
        /// </summary>
        private ModularApplicationKitHost _applicationKitHost;
        private MotionSetupHost _motionSetupHost;
        private PDOMappingHost _pdoMappingHost;
        /// <summary>
        /// Built for JX4 slaves, and for EtherCAT slaves whose module ID equals the JX4 module ID.
        /// It fills the whole window because the tree panel is collapsed in both cases.
        /// </summary>
        private EtherCatJX4Host _etherCatJX4Host;

        #region MDI-Elements

        /// <summary>
        /// For CPU windows this comes from SetControllerData before CreateComponents. Bus nodes and
        /// I/O modules replace it with the data found for their hardware node. GetControllerData
        /// refreshes it from the configuration page.
        /// </summary>
        private IControllerData _controllerData;

        /// <summary>
        /// Written only at the end of CreateComponents. For I/O modules it holds "IOModule" rather
        /// than the caller's ID, so every later switch sees that value.
        /// </summary>
        private string _strMDIWindowID;
        /// <summary>
        /// Set together by SetProjectConfig. While either is empty, CreateComponents and
        /// GetProjectContext return without doing anything.
        /// </summary>
        private string _strPrj;
        private string _strConfig;
        /// <summary>
        /// Top-level node for advanced axis-group parameters. SetAdvancedNode adds or removes it so
        /// at most one such node exists.
        /// </summary>
        private TreeNode _advancedNode;
        /// <summary>
        /// The last state passed to SetMDIDocumentModified. It lets only a change from false to
        /// true mark the project as modified.
        /// </summary>
        private bool _bMDIDocumentModified;
        /// <summary>
        /// Top-level Motion Setup node. Its children are rebuilt from the setup container's topics.
        /// It exists only while the configuration is active and the axis or group is verified.
        /// </summary>
        private TreeNode _motionSetupNode;
        private TreeNode _configNode;
        private TreeNode _advancedConfigNode;
        private TreeNode _controllerTimingSettingsNode;
        private TreeNode _configMotionControl;
        /// <summary>
        /// STX-VM node. It is inserted at index 1, right after Configuration, for two controller
        /// types. SelectTreeNode and the initial selection may pick it.
        /// </summary>
        private TreeNode _stxvmConfigNode;
        /// <summary>
        /// Parent of the Setup, Diagnostic and user-defined nodes for an Ethernet axis when the
        /// linked controller asks for an interface node. When it is set, those nodes hang below it
        /// instead of the root, and Motion Setup is inserted before it.
        /// </summary>
        private TreeNode _interfaceParentNode;
        /// <summary>
        /// Root for the setup group nodes that AddSetupGroupNode adds. It is also the anchor before
        /// which Motion Setup is inserted when no interface node exists.
        /// </summary>
        private TreeNode _setupNode;
        private TreeNode _diagnosticNode;
        private TreeNode _outputsNode;
        private TreeNode _inputsNode;
        private TreeNode _inputsOutputsNode;
        private TreeNode _busNodeNode;
        private TreeNode _userDefinedSetupNode;
        private TreeNode _fileSystemNode;
        private TreeNode _ethernetIPAdapterConfigNode;
        private TreeNode _profinetDeviceConfigNode;
        /// <summary>
        /// EoE node. It is added whenever the node's EtherCAT identity passes IsEoESupported. All
        /// window types that add it show the same EoE page.
        /// </summary>
        private TreeNode _eoeConfigNode;
        private TreeNode _processDataNodeComEipa;
        private TreeNode _processDataNodeComPnd;
        private TreeNode _processDataNodeBnEth;
        private TreeNode _moduleConfigurationNode;
        private TreeNode _genericEtherCatConfigurationNode;
        private TreeNode _canOpenMasterConfigNode;
        private TreeNode _genericEtherCatIOMappingNode;
        private TreeNode _canOpenSlaveNode;
        private TreeNode _safetyAxesNode;
        /// <summary>
        /// Context menu of the FileSystem node. It is created only for STX CPU windows and holds a
        /// single reload item.
        /// </summary>
        private ContextMenuStrip _contextMenuStripReload;

        /// <summary>
        /// Hardware node shown by this window. CreateComponents resolves it, and AdjustHwNode or
        /// ResetTreeEntries replace it; both pass the new node on to the pages.
        /// </summary>
        private HardwareNode _hwNode;
        /// <summary>
        /// Returned by GetClientSize. It is the tree's client width plus the splitter width plus
        /// the width of the page shown at creation, with that page's height.
        /// </summary>
        private Rectangle _clientRect;
        /// <summary>
        /// Size of the last form passed to ShowPage, taken before it is docked so it is the page's
        /// own size.
        /// </summary>
        private Size _sizePanel2;
        /// <summary>
        /// Set when WM_MOUSEACTIVATE arrives. The next non-forced SetFocusToForm call consumes it
        /// instead of moving focus.
        /// </summary>
        private bool _bMouseActivate;
        /// <summary>
        /// Control that had focus in the page panel when F10 was pressed. SetFocusToForm(true)
        /// tries to give focus back to it.
        /// </summary>
        private Control _lastActiveControl;
        /// <summary>
        /// One tooltip reused for whichever control ShowTooltip targets.
        /// </summary>
        private readonly ToolTip _toolTip;
        /// <summary>
        /// Control last picked by F1 or a right click. ShowTooltip attaches its text to this
        /// control.
        /// </summary>
        private Control _helpControl;
        private bool _bSTX;
        /// <summary>
        /// Kept from CreateComponents so that pages built later by ResetTreeEntries and
        /// RefreshControllerSetupPages get the same input options as the first ones.
        /// </summary>
        private bool _bChangeContentWithDlg;
        private bool _bUsePlusMinusToIncDecContent;

        /// <summary>
        /// Location given to every docked page and to the bus node manager host.
        /// </summary>
        private static readonly Point Point00 = new Point(0, 0);
        /// <summary>
        /// DateTime ticks (100 ns each) of the last Up/Down key on a setup node. OnKeyDown compares
        /// against it to detect a held arrow key.
        /// </summary>
        private long _ticks;
        /// <summary>
        /// When false, HandleAfterSelect ignores selection changes. OnKeyDown clears it during fast
        /// arrow-key repeats, and OnKeyUp sets it again and replays the selection.
        /// </summary>
        private bool _bAllowSelect;
        /// <summary>
        /// Module ID kept from CreateComponents for the setup pages that
        /// RefreshControllerSetupPages rebuilds.
        /// </summary>
        private string _strModuleID;
        /// <summary>
        /// Set by SetWorkspacePath. It has to be set before a MachineFile window is created,
        /// because the application kit host receives it then.
        /// </summary>
        private string _strWorkspacePath;

        /// <summary>
        /// Prefix of every motion setup topic ID. Tags that start with it mark motion setup nodes,
        /// and the part before '#' is the topic ID handed to ShowTopicById.
        /// </summary>
        private const string NEW_MOTION_SETUP_ROOT_ID = @"\Motion Setup";
        /// <summary>
        /// Motion setup container for axis windows and for the "M701" EtherCAT slave. Its
        /// SetupTopicChanged event is subscribed when it is created and removed in OnDisposed.
        /// </summary>
        private ISetupContainer _setupContainer;

        #endregion MDI-Elements

        #region Messages

        /// <summary>
        /// Win32 message codes checked in WndProc.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private const int WM_CUT = 0x300;
        private const int WM_COPY = 0x301;
        private const int WM_PASTE = 0x302;
        private const int WM_MOUSEACTIVATE = 0x0021;
        /// <summary>
        /// WM_PARENTNOTIFY carries the child's mouse message in wParam. That is how the button-down
        /// codes below reach this form.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_LBUTTONDOWN = 0x0201;

        #endregion Messages

        #endregion Members

        /// <summary>
        /// Sends a clipboard message straight to the focused child control's window handle. The
        /// native return value is declared void and dropped.
        /// </summary>
        [DllImport("USER32", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr wnd, uint msg, IntPtr wParam, IntPtr lParam);

        #region Static-Methods

        /// <summary>
        /// Rewrites a hardware path between the short and the long location of the motion-control
        /// node. Any exception, for example a controller that is not an IJetModule, is traced, and
        /// the path comes back unchanged.
        /// </summary>
        private static string FixMotionControlPath(IHardwareConfiguration hwConfig, string path)
        {
            try
            {
                // Only paths that contain the motion-control segment are touched. Null or empty
                // paths are returned as given.
                if (!string.IsNullOrEmpty(path) && path.Contains(TREE_NODE_MOTIONCONTROL))
                {
                    // until version 5.3.1 MC (Global) was in project/hardware (old location),
                    // then was moved further below to project/hardware/network/jx4

                    var cutoffVersion303 = new Version(5, 3, 1);
                    // The parsed constant has major part 6, above the 5 of the cutoff, so
                    // CompareTo is positive. That makes isVersionBefore303 false and
                    // isVersionAfter303 true.
                    var cCompareVersion = Version.Parse("6.1.1.11993");
                    var isVersionBefore303 = cCompareVersion.CompareTo(cutoffVersion303) < 0;
                    var isVersionAfter303 = !isVersionBefore303;

                    // tmpPath1 is "<config>\Motion Control". tmpPath2 inserts
                    // "\Hardware\Network\<controller name>" between the two parts. Example with
                    // config "Cfg" and controller "C1": "Cfg\Motion Control" becomes
                    // "Cfg\Hardware\Network\C1\Motion Control".
                    string tmpPath1 = hwConfig.Name + @"\" + TREE_NODE_MOTIONCONTROL;
                    string tmpPath2 = hwConfig.Name + $@"\Hardware\Network\{((IJetModule)hwConfig.Controller).Name}\" + TREE_NODE_MOTIONCONTROL;

                    // Replace swaps every occurrence of the matched form for the other one. The
                    // reverse direction applies only while isVersionBefore303 is true.
                    if (path.Contains(tmpPath1) & isVersionAfter303)
                    {
                        path = path.Replace(tmpPath1, tmpPath2);
                    }
                    else if (path.Contains(tmpPath2) & isVersionBefore303)
                    {
                        path = path.Replace(tmpPath2, tmpPath1);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            // When nothing matched, the input is returned, so callers compare old and new paths to
            // see whether a rewrite happened.
            return path;
        }

        // Returns true if this MDI-Window displays an axis
        public static bool IsAxisWindow(string strMDIWindowID)
        {
            // Null is turned into an empty string so the comparisons simply fail. The result is
            // true only for the four axis IDs, not for MultipleAxis or MotionControl.
            string strWindowID = string.IsNullOrEmpty(strMDIWindowID)
                                     ? string.Empty
                                     : strMDIWindowID;

            if (strWindowID == MDI_ID_AXIS ||
                strWindowID == MDI_ID_SHADOWAXIS ||
                strWindowID == MDI_ID_EXTERNALAXIS ||
                strWindowID == MDI_ID_EXTERNALAXISJX2)
            {
                return true;
            }

            return false;
        }
        #endregion Static-Methods

        #region C'Tor

        /// <summary>
        /// Builds only the shell: tree events, state images, splitter and key handlers, and the
        /// debug menu. Tree nodes and pages come later from CreateComponents.
        /// </summary>
        public HardwareManagerMDIView(HardwareManagerMDIClient mdiClient)
        {
            // Node and page fields start empty. Creation code and later methods treat null as
            // "this window has no such node or page".
            _mdiClient = mdiClient;
            _advancedNode = null;
            _bMDIDocumentModified = false;
            _motionSetupNode = null;
            _configNode = null;
            _advancedConfigNode = null;

            _processDataNodeComEipa = null;
            _processDataNodeComPnd = null;
            _processDataNodeBnEth = null;

            _stxvmConfigNode = null;
            _busNodeNode = null;

            _setupNode = null;
            _diagnosticNode = null;
            _outputsNode = null;
            _inputsNode = null;
            _inputsOutputsNode = null;
            _userDefinedSetupNode = null;

            _do16OutputPage = null;
            _di16InputPage = null;
            _dio16InputOutputPage = null;
            _mixInputOutputPage = null;

            _moduleConfigurationNode = null;
            _genericEtherCatIOMappingNode = null;
            _genericEtherCatConfigurationNode = null;

            _canOpenMasterConfigNode = null;
            _canOpenSlaveNode = null;

            _clientRect = new Rectangle();
            _bMouseActivate = false;

            _toolTip = new ToolTip() { AutoPopDelay = 524287 };
            _bAllowSelect = true;

            // The designer controls exist only after this call, so all wiring below has to follow
            // it.
            InitializeComponent();

            // The yellow debug panel shows only while the hardware-manager debug option is on.
            // UpdateDebugInfoPanel writes its labels only while it is visible.
            pnlDebugInfo.Visible = SpecialOptions.Eval.HardwareManagerDebugMode;

            // AfterSelect is the single path from a tree selection to a shown page. It runs for
            // user clicks and for code that sets SelectedNode.
            HardwareManagerMDITreeView.AfterSelect += OnAfterSelect;
            // Keeps the selected node highlighted when focus moves into the page panel.
            HardwareManagerMDITreeView.HideSelection = false;
            HardwareManagerMDITreeView.NodeMouseClick += HardwareManagerMDITreeViewNodeMouseClick;
            // When the tree gains focus, any popup menu of the native host is closed. When it
            // loses focus, the context menus are closed.
            HardwareManagerMDITreeView.GotFocus += FormGotFocus;
            HardwareManagerMDITreeView.LostFocus += HardwareManagerMDITreeViewLostFocus;

            // State images in this order: index 0 is the publisher icon and index 1 the subscriber
            // icon. Tree nodes refer to them by these positions.
            var imageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            imageList.Images.Add(Resources.PublisherIcon);
            imageList.Images.Add(Resources.SubscriberIcon);

            HardwareManagerMDITreeView.StateImageList = imageList;

            splitContainer1.SplitterMoved += SplitContainer1OnSplitterMoved;

            // With KeyPreview the form sees keys before the focused child. That lets the OnKeyDown
            // and OnKeyUp overrides handle F1, F10, Alt, arrows and Tab for every hosted page.
            KeyPreview = true;
            Disposed += OnDisposed;

            // KeyDown is raised from base.OnKeyDown, so this Tab handler runs after the override
            // has done its own checks.
            KeyDown += OnKeyDown;
            Resize += OnResize;

            // Right-click menu on the debug panel that reruns UpdateDebugInfoPanel by hand.
            var menuItem = new ContextMenu();
            menuItem.MenuItems.Add("Refresh",
                                delegate(object sender, EventArgs args)
                                    {
                                        UpdateDebugInfoPanel();
                                    });

            pnlDebugInfo.ContextMenu = menuItem;
        }

        /// <summary>
        /// Depth-first search that starts with control itself and then visits children in
        /// collection order. It returns the first control of type T that passes predicate, or null.
        /// </summary>
        private static T FindControl<T>(Control control, Func<T, bool> predicate) 
            where T : Control
        {
            if (control is T)
            {
                var foundControl = (T) control;
                if (predicate(foundControl))
                {
                    return foundControl;
                }
            }

            foreach (var childControl in control.Controls)
            {
                var foundControl = FindControl((Control)childControl, predicate);
                if (foundControl != null)
                {
                    return foundControl;
                }                
            }

            return null;
        }

        /// <summary>
        /// Moves focus along the form's whole tab order by hand: Tab goes forward, Shift+Tab
        /// backward. Controls whose TabStop is false are skipped. When GetNextControl runs out it
        /// returns null and focus stays where it was.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs args)
        {
            if (args.KeyData == Keys.Tab || args.KeyData == (Keys.Shift | Keys.Tab))
            {
                var focusedControl = FindControl<Control>(this, ctrl => ctrl.Focused);
                if (focusedControl != null)
                {
                    Control newFocusedControl = focusedControl;
                    // The loop stops at the first control that takes tab stops, or at null when
                    // the tab order is exhausted.
                    do
                    {
                        newFocusedControl = GetNextControl(newFocusedControl, !args.Shift);
                    } 
                    while (newFocusedControl != null && !newFocusedControl.TabStop);

                    if (newFocusedControl != null)
                    {
                        newFocusedControl.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The user-defined setup page lays itself out relative to the splitter, so it is told each
        /// time the splitter moves.
        /// </summary>
        private void SplitContainer1OnSplitterMoved(object sender, SplitterEventArgs splitterEventArgs)
        {
            _userDefinedSetupPage?.SplitterMoved();
        }

        /// <summary>
        /// Only these three hosted pages take the window's client size explicitly. The others rely
        /// on docking or on their own size.
        /// </summary>
        private void OnResize(object sender, EventArgs e)
        {
            _busNodeManagerHost?.NotifyResize(ClientSize.Width, ClientSize.Height);
            _etherCatDiagnosticPage?.NotifyResize(ClientSize.Width,ClientSize.Height);
            _canOpenMasterConfigPage?.NotifyResize(ClientSize.Width, ClientSize.Height);
        }

        // Renew the tree, if the user clicks with the right mouse button
        // besides a node. It would not change the selection.
        private void HardwareManagerMDITreeViewNodeMouseClick(object sender,
            TreeNodeMouseClickEventArgs e)
        {
            // A TreeView does not move the selection on a right click. Setting SelectedNode makes
            // the node under the cursor the selection, which raises AfterSelect and shows its
            // page.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = HardwareManagerMDITreeView.GetNodeAt(e.X,
                    e.Y);
                if (node != null)
                {
                    HardwareManagerMDITreeView.SelectedNode = node;
                }
            }
        }

        // Close the Contextmenu strip, if the treeview or one of its children
        // lost its focus.
        private void HardwareManagerMDITreeViewLostFocus(object sender, EventArgs e)
        {
            CloseContextMenuStrip();
        }

        /// <summary>
        /// Closes the file-system reload menu if it is open. The user-defined setup page's menu is
        /// closed only while that page is docked.
        /// </summary>
        public void CloseContextMenuStrip()
        {
            if ((_contextMenuStripReload != null) && (_contextMenuStripReload.Visible))
                _contextMenuStripReload.Close();

            if (_userDefinedSetupPage?.Parent != null)
                _userDefinedSetupPage.CloseContextMenuStrip();
        }

        /// <summary>
        /// Unhooks the topic event before disposing the setup form, so no topic change reaches this
        /// disposed view.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            if (_setupContainer != null)
            {
                _setupContainer.SetupTopicChanged -= OnSetupTopicChanged;
                _setupContainer.SetupForm.Dispose();
            }
        }

        /// <summary>
        /// When the tree gains focus, any popup menu still open in the native host is closed.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            _mdiClient?.HWMClient?.CloseMFCPopupMenu(true);
        }
        #endregion C'Tor

        /// <summary>
        /// Builds a new context on each call from the stored project and configuration. It returns
        /// null until SetProjectConfig has supplied both names. STX windows count as SmartX
        /// projects, all others as Motion.
        /// </summary>
        internal ProjectContext GetProjectContext()
        {
            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
            {
                return null;
            }

            var type = _bSTX ?  ProjectType.SmartX : ProjectType.Motion;
            var projectDir = new System.IO.DirectoryInfo(_mdiClient.HWMClient.GetProjectPath(_strPrj));
            var config = _mdiClient.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
            return new ProjectContext(type, _strPrj, projectDir, config);

        }

        /// <summary>
        /// Callback handed to the "M701" setup container. It forwards the chosen module list
        /// together with this window's project, configuration and hardware node.
        /// </summary>
        internal void ApplyJx3Config(List<int> jx3Modules)
        {
            _mdiClient.HWMClient.ApplyJx3Config(_strPrj, _strConfig, jx3Modules, _hwNode);
        }

        // Determine which page should be displayed, create and display it
        public void CreateComponents(string strPath, IntPtr hwNodeInt,
                                     string strHwNodeIndex, string strMDIWindowID, string strNodeKey,
                                     bool bSetup, string strModuleID, XmlHardwareData xmlModuleData, string strBusNodeID, bool bIsPubSubModule,
                                     int nSplitterPos, bool bSTXVM, bool bChangeContentWithDlg, bool bUsePlusMinusToIncDecContent,
                                     string strLibraryFileIndexList)
        {
            // The stopwatch runs only while performance logging is on. It is read and traced at
            // the end of the method.
            var sw = new System.Diagnostics.Stopwatch();
            if (_mdiClient.HWMClient.PerformanceLoggingEnabled)
            {
                sw.Start();
            }

            TreeNode motionSetupTreeNode = null;

            // Layout stays suspended while nodes and pages are built. The GNNConfiguration case
            // resumes it itself; all other IDs resume it in the splitter block after the switch.
            SuspendLayout();

            bool setupGnnForEtherCATMaster = false;
            // Stored so that pages rebuilt after a controller change get the same input options.
            _bChangeContentWithDlg = bChangeContentWithDlg;
            _bUsePlusMinusToIncDecContent = bUsePlusMinusToIncDecContent;

            // Without project and configuration names neither the configuration nor the nodes can
            // be resolved, so the window stays empty.
            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
            {
                return;
            }

            // The context bundles project type, name, directory and hardware configuration for the
            // pages and hosts that need them.
            ProjectType type = _bSTX ? ProjectType.SmartX : ProjectType.Motion;
            DirectoryInfo projectDir = new DirectoryInfo(_mdiClient.HWMClient.GetProjectPath(_strPrj));            
            HardwareConfiguration config = _mdiClient.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);

            var project = new Solnolia.Common.Workspace.ProjectContext(type, _strPrj, projectDir, config);

            // Each case adds tree nodes with string Tags and builds the matching pages.
            // HandleAfterSelect maps the same Tags back to pages for the stored window ID, so a
            // Tag added here needs a case there under the same ID.
            switch (strMDIWindowID)
            {
                // Controllers and bus nodes share the configuration layout. Parts that are
                // CPU-only or bus-node-only are chosen inside with the window ID.
                case "CPU":
                case "BusNode":
                    // Configuration node
                    _configNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Configuration);

                    // AdvancedConfiguration node
                    _advancedConfigNode = _configNode.Nodes.Add(Resources.SystemCommands);

                    // MotionControl node
                    if (SpecialOptions.Motion.Eval.TestMotionControlXml &&
                        Equals(strMDIWindowID, "CPU"))
                    {
                        // Relies on _controllerData from SetControllerData. Without it, CtrlType
                        // -1 is looked up, and a null controller type skips the node.
                        ControllerType cType =
                            ControllerType.Get(_controllerData?.CtrlType ?? -1);
                        if (cType != null)
                        {
                            if (cType.Motion.MC.IsSupported)
                            {
                                // The node's Tag selects the motion-control page, which is built
                                // right away with the current controller data.
                                _configMotionControl = _configNode.Nodes.Add(TREE_NODE_MOTIONCONTROL);
                                _configMotionControl.Tag = "MotionControlConfig";
                                _motionControlConfigPage =
                                    new BrowserPage.MotionControlConfiguration(_controllerData)
                                        {TopLevel = false};
                            }
                        }
                    }

                    // node to configure the scan time of the controller
                    if (_bSTX && Equals(strMDIWindowID, "CPU"))
                    {
                        // If the controller supports EtherCAT, the node gets the system timing
                        // label. If it supports only MC, it gets the motion-control timing label.
                        // Both tag the same timing settings page.
                        ControllerType cType =
                            ControllerType.Get(_controllerData?.CtrlType ?? -1);
                        if (cType != null)
                        {
                            if (cType.Motion.EtherCAT.IsSupported)
                            {
                                _controllerTimingSettingsNode =
                                    _configNode.Nodes.Add(Resources.SystemTiming);
                                _controllerTimingSettingsNode.Tag = "ControllerTimingSettings";
                            }
                            else if (cType.Motion.MC.IsSupported)
                            {
                                _controllerTimingSettingsNode =
                                    _configNode.Nodes.Add(Resources.MotionControlTiming);
                                _controllerTimingSettingsNode.Tag = "ControllerTimingSettings";
                            }
                        }
                    }

                    _configNode.Expand();                        

                    // Filesystem node (only available for STX)
                    if (_bSTX && Equals(strMDIWindowID, "CPU"))
                    {
                        // The reload menu holds one item. ReloadFileSystemOpened greys it out
                        // unless the file explorer is docked, so reloading works only on the file
                        // system page.
                        _fileSystemNode = HardwareManagerMDITreeView.Nodes.Add(Resources.FileSystem);
                        _contextMenuStripReload = new ContextMenuStrip();
                        var menuItem = new ToolStripMenuItem
                                           {
                                               Text = Resources.ReloadFileSystem
                                           };
                        _contextMenuStripReload.Items.Add(menuItem);
                        menuItem.Click += ReloadFileSystem;
                        _contextMenuStripReload.Opened += ReloadFileSystemOpened;
                        _fileSystemNode.ContextMenuStrip = _contextMenuStripReload;
                    }

                    // Only PubSub modules get a bus-node property node. Its page is built for
                    // every CPU or bus node window further down.
                    if (bIsPubSubModule)
                    {
                        _busNodeNode = HardwareManagerMDITreeView.Nodes.Add(Resources.BusNode);
                        _busNodeNode.Tag = "BusNode";
                    }

                    if (xmlModuleData?.SetupData != null)
                    {
                        // Stamps the time for the arrow-key repeat check in OnKeyDown and allows
                        // selection again before setup nodes appear.
                        _ticks = DateTime.Now.Ticks;
                        _bAllowSelect = true;

                        if (xmlModuleData.SetupData.HasSetupElements)
                        {
                            _setupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Setup);
                            _setupNode.Tag = "Setup";
                        }

                        if (xmlModuleData.SetupData.HasDiagnosticElements)
                        {
                            // Diagnostic nodes are left out for Program projects.
                            if (project.ProjectType != ProjectType.Program)
                            {
                                _diagnosticNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Diagnostic);
                                _diagnosticNode.Tag = "Diagnostic";
                            }

                            // Only bus nodes with diagnostic elements get a user-defined setup
                            // node.
                            if (strMDIWindowID == "BusNode")
                            {
                                _userDefinedSetupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.UserDefinedSetup);
                                _userDefinedSetupNode.Tag = "UserDefinedSetup";
                            }
                        }
                    }

                    _configNode.Tag = "Config";
                    _advancedConfigNode.Tag = "AdvancedConfig";

                    if (_bSTX && Equals(strMDIWindowID, "CPU"))
                    {
                        _fileSystemNode.Tag = "FileSystem";
                    }

                    // get xml controller data of the parent
                    XmlHardwareData parentXMLControllerData = _mdiClient.HWMClient.GetParentControllerData(strPath);

                    // The configuration page gets controller-style data only for STX CPU windows.
                    bool isControllerData = _bSTX && Equals(strMDIWindowID, "CPU");
                    _configurationPage = new ConfigurationPage(this, _mdiClient, strPath, isControllerData) { TopLevel = false };

                    // Hardware node lookup order, repeated in most cases: first the index string
                    // within the configuration, then the host's COM pointer (long.MaxValue means
                    // none was passed), then a path lookup.
                    if (!string.IsNullOrEmpty(strHwNodeIndex))
                    {
                        _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                    }
                    else if (hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        // GetObjectForIUnknown wraps the host's COM interface pointer in a managed
                        // object, which is then cast to HardwareNode.
                        _hwNode =
                            (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }

                    if (_hwNode == null)
                    {
                        string tmpPathHw = strPath;

                        // A CPU path ends in "CPU". Those three characters are cut off to address
                        // the controller node itself, e.g. "A\B\NodeCPU" becomes "A\B\Node".
                        if (strPath.EndsWith("CPU"))
                        {
                            tmpPathHw = tmpPathHw.Substring(0, tmpPathHw.Length - 3);
                        }

                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(tmpPathHw);
                    }

                    // The client keeps the same node so its own lookups agree with this view.
                    _mdiClient.SetHwNode(_hwNode);

                    switch (strMDIWindowID)
                    {
                        case "CPU":
                            // CPU windows depend on SetControllerData having run before this call.
                            // The data is marked as a controller, not a bus node, and then filled
                            // with the project's entries.
                            _controllerData.IsBusNode = false;
                                                      
                            _mdiClient.HWMClient.FillControllerEntries(_controllerData, _strPrj,
                                                                       _bSTX, false);
                            
                            _configurationPage.SetControllerData(_controllerData);

                            _advancedConfigurationPage = new AdvancedConfigurationPage(_configurationPage,
                                                                                       this,
                                                                                       parentXMLControllerData,
                                                                                       _controllerData,
                                                                                       _bSTX,
                                                                                       _hwNode?.UID ?? -1)
                                                             {TopLevel = false};

                            // OS update is offered only when the module's XML data allows it.
                            // Without XML data it stays disabled.
                            bool bOsUpdate = (xmlModuleData != null) ? xmlModuleData.OSUpdate : false;
                            _advancedConfigurationPage.EnableUpdateOS(bOsUpdate);

                            if (_controllerData != null)
                            {
                                // temporary, because STX-VM is only possible on these controller types atm!
                                if (_controllerData.CtrlType == 38 ||
                                    _controllerData.CtrlType == 76)
                                {
                                    // For these two controller types, the selection block after
                                    // the switch picks the STX-VM node first.
                                    setupGnnForEtherCATMaster = true;
                                }
                            }

                            _controllerTimingSettingsPage = new ControllerTimingSettingsPage(this,
                                                                                             _mdiClient,
                                                                                             _controllerData as
                                                                                                 ControllerData)
                                                                {TopLevel = false};
                            break;

                        // A bus node reuses the controller data stored on its hardware node. The
                        // fresh ControllerData only buffers the possible Ethernet and autoflash
                        // settings copied over below. Without CData this case builds no
                        // configuration pages.
                        case "BusNode":
                            ControllerData cData = _hwNode?.CData;
                            if (cData != null)
                            {
                                var controllerData = new ControllerData();
                                string controllerName = _hwNode.CData.Name;

                                if (xmlModuleData != null)
                                {
                                    // If the module's controller has a JetSym model and at least
                                    // one JetSym index, the display name of the controller type
                                    // for the first index replaces the node's name for the lookup.
                                    var controller = _mdiClient.HWMClient.GetController(xmlModuleData.ID);
                                    if (controller != null &&
                                        controller.JetSymModel != -1 &&
                                        controller.ArrJetSymIndexes.Any())
                                    {
                                        controllerName = ControllerType
                                            .Get(controller.ArrJetSymIndexes[0])
                                            .DisplayName;
                                    }
                                }

                                if (_mdiClient.HWMClient.GetPossibleControllerData(_strPrj, _strConfig,
                                                                                   controllerName,
                                                                                   controllerData))
                                {
                                    // Only the Ethernet port lists and the Ethernet and autoflash
                                    // capabilities are taken from the possible data. The rest of
                                    // CData is kept.
                                    _hwNode.CData.ArrEthernetPortnumberEntries =
                                        controllerData.ArrEthernetPortnumberEntries;
                                    _hwNode.CData.ArrEthernetPortnumberPCOMEntries =
                                        controllerData.ArrEthernetPortnumberPCOMEntries;
                                    _hwNode.CData.CanEthernet = controllerData.CanEthernet;
                                    _hwNode.CData.CanAutoflash = controllerData.CanAutoflash;
                                }

                                // The data is marked as a bus node before FillControllerEntries
                                // runs. This CData then becomes _controllerData, so every page
                                // built later sees the same object.
                                _hwNode.CData.IsBusNode = true;
                                _mdiClient.HWMClient.FillControllerEntries(_hwNode.CData, _strPrj,
                                                                           _bSTX, true);
                                _configurationPage.SetControllerData(_hwNode.CData);
                                _controllerData = _hwNode.CData;                                
                                _advancedConfigurationPage = new AdvancedConfigurationPage(_configurationPage,
                                                                                           this,
                                                                                           parentXMLControllerData,
                                                                                           _controllerData,
                                                                                           _bSTX,
                                                                                           _hwNode.UID)
                                                                 {TopLevel = false};
                                _advancedConfigurationPage.SetXMLControllerData(xmlModuleData);
                                _advancedConfigurationPage.SetControllerData(_hwNode.CData);
                                bOsUpdate = (xmlModuleData != null) ? xmlModuleData.OSUpdate : false;
                                _advancedConfigurationPage.EnableUpdateOS(bOsUpdate);

                                _motionControlConfigPage?.SetControllerData(_hwNode.CData);
                            }
                            break;
                    }

                    // Setup, diagnostic, EtherNet/IP, PROFINET and process-data pages need both a
                    // hardware node and module XML data. Without them only the tree nodes made
                    // above are left.
                    if (_hwNode != null)
                    {
                        if(xmlModuleData != null)
                        {
                            if (xmlModuleData.SetupData != null &&
                                xmlModuleData.SetupData.HasSetupElements)
                            {
                                // Setup and Diagnostic use the same page type and differ only in
                                // the mode string. SetGroupRow(null) starts the page without a
                                // preselected group.
                                _controllerSetupPage = new ControllerSetupPage(this,
                                                                               _mdiClient, _hwNode,
                                                                               strModuleID,
                                                                               _controllerData,
                                                                               _hwNode.ID,
                                                                               xmlModuleData,
                                                                               "Setup", _bSTX, null, 
                                                                               bChangeContentWithDlg, 
                                                                               bUsePlusMinusToIncDecContent)
                                                                   {
                                                                       TopLevel = false,
                                                                       Dock = DockStyle.Fill
                                                                   };
                                _controllerSetupPage.SetGroupRow(null);
                            }

                            if (xmlModuleData.SetupData != null &&
                                xmlModuleData.SetupData.HasDiagnosticElements)
                            {
                                if (project.ProjectType != ProjectType.Program)
                                {
                                    _controllerDiagnosticPage = new ControllerSetupPage(this,
                                                                                        _mdiClient,
                                                                                        _hwNode,
                                                                                        strModuleID,
                                                                                        _controllerData,
                                                                                        _hwNode.ID,
                                                                                        xmlModuleData,
                                                                                        "Diagnostic", _bSTX,
                                                                                        null,
                                                                                        bChangeContentWithDlg,
                                                                                        bUsePlusMinusToIncDecContent)
                                                                            {
                                                                                TopLevel = false,
                                                                                Dock = DockStyle.Fill
                                                                            };
                                    _controllerDiagnosticPage.SetGroupRow(null);
                                }

                                if (strMDIWindowID == "BusNode")
                                {
                                    _userDefinedSetupPage = new UserDefinedSetupPage
                                                                (this, _mdiClient, _hwNode,
                                                                 _controllerData, xmlModuleData, _bSTX, bChangeContentWithDlg,
                                                                 bUsePlusMinusToIncDecContent)
                                                                {TopLevel = false, Dock = DockStyle.Fill};
                                }                                
                            }

                            // EtherNet/IP adapter and PROFINET device nodes go below
                            // Configuration. Each gets its own page for this hardware node.
                            if (xmlModuleData.EthernetIPAdapterConfig)
                            {                                
                                _ethernetIPAdapterConfigNode = _configNode.Nodes.Add(Resources.EthernetIPAdapter);
                                _ethernetIPAdapterConfigNode.Tag = "EthernetIPAdapterConfig";
                                _ethernetIPAdapterConfigPage = new EthernetIPAdapterConfigPage(this,
                                                                                               _mdiClient,
                                                                                               _hwNode)
                                                                   {
                                                                       TopLevel = false,
                                                                       Dock = DockStyle.Fill
                                                                   };
                            }

                            if (xmlModuleData.ProfinetDeviceConfig)
                            {
                                _profinetDeviceConfigNode = _configNode.Nodes.Add(Resources.ProfinetDevice);
                                _profinetDeviceConfigNode.Tag = "ProfinetDeviceConfig";
                                _profinetDeviceConfigPage =
                                    new ProfinetDeviceConfigPage(this, _mdiClient, _hwNode)
                                        {
                                            TopLevel = false,
                                            Dock = DockStyle.Fill
                                        };
                            }

                            // The ProcessDataPage string picks the process-data kind. Each kind
                            // adds its node below Configuration only when no child with its name
                            // exists yet. Then the Jx3 host and the matching PubSub list are
                            // rebuilt for this node's BusNodeID.
                            if (!string.IsNullOrEmpty(xmlModuleData.ProcessDataPage))
                            {
                                var tree = _mdiClient.HWMClient.GetHardwareTree(_strPrj);

                                // Stays 0 when the main controller has no XML data.
                                int cycleTimeMinValue = 0;

                                XmlHardwareData controllerData =
                                    _mdiClient.HWMClient.GetMainControllerData(_strPrj, _strConfig);
                                if (controllerData != null)
                                {
                                    cycleTimeMinValue = controllerData.CycleTimeMinValue;
                                }

                                // Command the WPF host runs when a control is dropped. It marks
                                // the project modified and refreshes the host's error state.
                                var controlWasDropped = new Solnolia.Controls.WPF.ActionCommand(SetProjectModified);

                                if (xmlModuleData.ProcessDataPage == "COMEIPA")
                                {
                                    if ((_configNode.Nodes.Find("ProcessDataCOMEIPA", false)).Length == 0)
                                    {
                                        _processDataNodeComEipa =
                                            _configNode.Nodes.Add(Resources.ProcessData);
                                    }
                                    // The Name set here is what Nodes.Find looks for the next time
                                    // this block runs for the same window.
                                    _processDataNodeComEipa.Name = "ProcessDataCOMEIPA";
                                    _processDataNodeComEipa.Tag = "ProcessDataCOMEIPA";
                                    _jx3WPFElementHost = new Jx3WPFElementHost(ElementMode.Jx3ComEIPA,
                                                                                        _mdiClient.HWMClient.PubSubCommunications, tree,
                                                                                        config, _hwNode.BusNodeID,
                                                                                        xmlModuleData, cycleTimeMinValue,
                                                                                        controlWasDropped, null, null, false, false,
                                                                                        _mdiClient.HwndMainFrame, xmlModuleData.PubSubUseRegFloat);
                                    // Cleared before FindPubSubCommunications fills it again for
                                    // this project, configuration and bus node ID.
                                    _listComEipaPsc.Clear();
                                    _mdiClient.HWMClient.PubSubCommunications
                                        .FindPubSubCommunications(tree.ProjectName,
                                                                  config.Name,
                                                                  _hwNode.BusNodeID,
                                                                  _listComEipaPsc);
                                }
                                else if (xmlModuleData.ProcessDataPage == "COMPND")
                                {
                                    if ((_configNode.Nodes.Find("ProcessDataCOMPND", false)).Length == 0)
                                    {
                                        _processDataNodeComPnd =
                                            _configNode.Nodes.Add(Resources.ProcessData);
                                    }
                                    _processDataNodeComPnd.Name = "ProcessDataCOMPND";
                                    _processDataNodeComPnd.Tag = "ProcessDataCOMPND";
                                    _jx3WPFElementHost = new Jx3WPFElementHost(ElementMode.Jx3ComPND,
                                                                               _mdiClient.HWMClient.PubSubCommunications, tree,
                                                                               config, _hwNode.BusNodeID,
                                                                               xmlModuleData, cycleTimeMinValue,
                                                                               controlWasDropped, null, null, false, false, 
                                                                               _mdiClient.HwndMainFrame, xmlModuleData.PubSubUseRegFloat);
                                    _listComPndPsc.Clear();
                                    _mdiClient.HWMClient.PubSubCommunications
                                        .FindPubSubCommunications(tree.ProjectName,
                                                                  config.Name,
                                                                  _hwNode.BusNodeID,
                                                                  _listComPndPsc);
                                }
                                else if (xmlModuleData.ProcessDataPage == "BNETH")
                                {
                                    if ((_configNode.Nodes.Find("ProcessDataBNETH", false)).Length == 0)
                                    {
                                        _processDataNodeBnEth =
                                            _configNode.Nodes.Add(Resources.ProcessData);
                                    }
                                    _processDataNodeBnEth.Name = "ProcessDataBNETH";
                                    _processDataNodeBnEth.Tag = "ProcessDataBNETH";
                                    _jx3WPFElementHost = new Jx3WPFElementHost(ElementMode.Jx3BnEth,
                                                                               _mdiClient.HWMClient.PubSubCommunications, tree,
                                                                               config, _hwNode.BusNodeID,
                                                                               xmlModuleData, cycleTimeMinValue,
                                                                               controlWasDropped, null, null, false, false, 
                                                                               _mdiClient.HwndMainFrame, xmlModuleData.PubSubUseRegFloat);
                                    _listBnEthPsc.Clear();
                                    _mdiClient.HWMClient.PubSubCommunications
                                        .FindPubSubCommunications(tree.ProjectName,
                                                                  config.Name,
                                                                  _hwNode.BusNodeID,
                                                                  _listBnEthPsc);
                                }
                            }
                        }
                    }

                    // The bus-node property page is built for every CPU or bus node window. Only
                    // the BusNode tag shows it.
                    _busNodePropertyPage = new BusNodePropertyPage(this, _mdiClient, _hwNode)
                                                              {TopLevel = false};

                    // For these two controller types an STX-VM node is inserted at index 1, right
                    // after Configuration. The page's constructor flag is true for the second
                    // type, whose node is labelled "STXEXT-VM".
                    if (_controllerData != null && _controllerData.CtrlType == 38)
                    {
                        _stxvmConfigNode = HardwareManagerMDITreeView.Nodes.Insert(1, "STX-VM");
                        _stxvmConfigNode.Tag = "STXVM";
                        _stxvmConfigurationPage = new STXVMConfigurationPage(this, _mdiClient, false) { TopLevel = false };
                    }

                    if (_controllerData != null && _controllerData.CtrlType == 76)
                    {
                        _stxvmConfigNode = HardwareManagerMDITreeView.Nodes.Insert(1, "STXEXT-VM");
                        _stxvmConfigNode.Tag = "STXVM";
                        _stxvmConfigurationPage = new STXVMConfigurationPage(this, _mdiClient, true) { TopLevel = false };
                    }

                    break;

                // EtherCAT slaves get a Configuration node plus optional Safety Axes, Setup,
                // Diagnostic, Motion Setup and EoE nodes. Configuration shows either the JX4 host
                // or the slave parameter page.
                case MDI_ID_ETHERCATSLAVE:
                    // Configuration node
                    _configNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Configuration);
                    _configNode.Tag = "Config";
                    // SafetyAxes must be exactly true, so a missing XML file or a false flag adds
                    // no node.
                    if (xmlModuleData != null && xmlModuleData.SafetyAxes == true)
                    {
                        _safetyAxesNode = HardwareManagerMDITreeView.Nodes.Add(Resources.SafetyAxes);
                        _safetyAxesNode.Tag = "SafetyAxes";
                    }

                    if (xmlModuleData?.SetupData != null)
                    {
                        _ticks = DateTime.Now.Ticks;
                        _bAllowSelect = true;

                        if (xmlModuleData.SetupData.HasSetupElements)
                        {
                            _setupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Setup);
                            _setupNode.Tag = "Setup";
                        }

                        if (xmlModuleData.SetupData.HasDiagnosticElements)
                        {
                            // Here the project type comes from the host as an int and is compared
                            // with the enum's numeric value.
                            if (_mdiClient.HWMClient.GetProjectType(_strPrj) != (int)ProjectType.Program)
                            {
                                _diagnosticNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Diagnostic);
                                _diagnosticNode.Tag = "Diagnostic";
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(strHwNodeIndex))
                    {
                        _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                    }
                    else if (hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        _hwNode =
                            (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }

                    if (_hwNode == null)
                    {
                        var tmpPathHw = strPath;

                        if (strPath.EndsWith("CPU"))
                        {
                            tmpPathHw = tmpPathHw.Substring(0, tmpPathHw.Length - 3);
                        }

                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(tmpPathHw);
                    }

                    // Without a hardware node nothing more is built, and only the nodes added so
                    // far remain.
                    if (_hwNode == null)
                        break;

                    // A slave whose ID equals the JX4 module ID gets the JX4 host instead of the
                    // slave parameter page. It needs controller data of type ControllerData with
                    // connection parameters. Without them the case ends early and the rest of this
                    // case is skipped.
                    if (_hwNode.ID == EtherCatModulInfoProvider.GetModulInfo(EtherCatModulType.JX4).ModulId)
                    {
                        IControllerData cData = null;
                        string hwNodeName = string.Empty;
                        if (!_mdiClient.HWMClient.FindControllerDataWithHardwareNode(_strPrj, _strConfig, _hwNode, ref cData, ref hwNodeName))
                            break;

                        if (!(cData is ControllerData controllerData))
                            break;

                        if (controllerData.ConnectionParam == null)
                            break;

                        var subIOTree = new List<HardwareNode>();
                        // FindParentFromChild returns the parent node and fills the list with
                        // related nodes. Only the parent is used here.
                        var parentItem = config.FindParentFromChild(_hwNode, subIOTree);

                        _etherCatJX4Host = new EtherCatJX4Host(parentItem, _hwNode, config, _mdiClient,
                                                                           new Solnolia.Controls.WPF.ActionCommand(SetProjectModified),
                                                                           project)
                        {
                            TopLevel = false,
                            Dock = DockStyle.Fill
                        };
                        // Init runs after the properties are set. The tree panel is then collapsed
                        // so the host fills the window.
                        _etherCatJX4Host.Init();
                        splitContainer1.Panel1Collapsed = true;
                    }
                    else
                    {
                        _etherCatSlaveParametersPage = new EtherCatSlaveParametersPage(this, _mdiClient,
                                                                                       _hwNode)
                                                           { TopLevel = false };
                    }

                    // The parent of the slave is passed to the safety axes page as the
                    // power-module parent.
                    var relatedHwNodes = new List<HardwareNode>();
                    var powerModuleParent = config.FindParentFromChild(_hwNode, relatedHwNodes);
                    var slaveControlWasDropped = new Solnolia.Controls.WPF.ActionCommand(SetProjectModified);

                    if (xmlModuleData != null && xmlModuleData.SafetyAxes == true)
                    {
                        _safetyAxesPage = new SafetyAxesPage(this, _mdiClient, config, _hwNode, powerModuleParent, slaveControlWasDropped) { TopLevel = false };
                    }

                    _mdiClient.SetHwNode(_hwNode);

                    // For module ID "M701" a BnecSetupX container serves as motion setup. The
                    // ApplyJx3Config callback lets it write the module list back. The tree node
                    // and its topic children are added only for the active configuration.
                    if (_hwNode.ID == "M701")
                    {
                        var device = config.MainController.FindDeviceByID(_hwNode.DeviceID);
                        _setupContainer = new BnecSetupX(this.ApplyJx3Config);
                        _setupContainer.SetupTopicChanged += OnSetupTopicChanged;
                        _setupContainer.SetHardware(device, project);
                        _setupContainer.SetupForm.TopLevel = false;
                        _setupContainer.SetupForm.Dock = DockStyle.Fill;
                        _setupContainer.SetSetupMode(_mdiClient.GetSetupMode());
                        var helper = new MDIViewHelper(this, _setupContainer, new[] { "SlaveModuleNr" });
                        if (this.IsActiveConfiguration())
                        {
                            // The node's children come from the container's topics. The deferred
                            // OnSetupTopicChanged then selects the node of the current topic once
                            // the message loop runs.
                            _motionSetupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.MotionSetup);
                            _motionSetupNode.Tag = "MotionSetup";
                            motionSetupTreeNode = _motionSetupNode;
                            UpdateMotionSetupTreeNodes(motionSetupTreeNode, _setupContainer);
                            _motionSetupNode.ExpandAll();
                            // mark the first node is selected initially
                            BeginInvoke(new MethodInvoker(() => OnSetupTopicChanged(null, null)));
                        }
                    }

                    // EoE support is decided from the vendor ID, product code and revision number
                    // in the slave's EtherCAT configuration.
                    if (XmlHardwareData.IsEoESupported(_hwNode.EtherCATConfig.VendorID,
                                                     _hwNode.EtherCATConfig.ProductCode,
                                                     _hwNode.EtherCATConfig.RevisionNo))
                    {
                        _eoeConfigNode = HardwareManagerMDITreeView.Nodes.Add("EoE");
                        _eoeConfigNode.Tag = "EoE";
                        _etherCatEoeConfigPage = new EtherCATEoEConfigPage(this, _mdiClient, config,
                                                                           slaveControlWasDropped)
                                                     { TopLevel = false };
                    }

                    break;

                // JX4 slaves need the same controller data checks as the JX4 branch above. Any
                // failed check ends the case with only the Configuration node and without updating
                // the client's node.
                case MDI_ID_JX4SLAVE:
                    // Configuration node
                    _configNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Configuration);
                    _configNode.Tag = "Config";

                    if (!string.IsNullOrEmpty(strHwNodeIndex))
                    {
                        _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                    }
                    else if (hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        _hwNode =
                            (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }

                    if (_hwNode == null)
                    {
                        var tmpPathHw = strPath;

                        if (strPath.EndsWith("CPU"))
                        {
                            tmpPathHw = tmpPathHw.Substring(0, tmpPathHw.Length - 3);
                        }

                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(tmpPathHw);
                    }

                    if (_hwNode == null)
                        break;

                    IControllerData cDataJx4 = null;
                    string hwNodeNameJx4 = string.Empty;
                    if (!_mdiClient.HWMClient.FindControllerDataWithHardwareNode(_strPrj, _strConfig, _hwNode, ref cDataJx4, ref hwNodeNameJx4))
                        break;

                    if (!(cDataJx4 is ControllerData controllerDataJx4))
                        break;

                    if (controllerDataJx4.ConnectionParam == null)
                        break;

                    var subIOTreeJx4 = new List<HardwareNode>();
                    var parentItemJx4 = config.FindParentFromChild(_hwNode, subIOTreeJx4);

                    _etherCatJX4Host = new EtherCatJX4Host(parentItemJx4, _hwNode, config, _mdiClient,
                                                                       new Solnolia.Controls.WPF.ActionCommand(SetProjectModified),
                                                                       project)
                    {
                        TopLevel = false,
                        Dock = DockStyle.Fill
                    };
                    _etherCatJX4Host.Init();
                    splitContainer1.Panel1Collapsed = true;

                    _mdiClient.SetHwNode(_hwNode);
                    break;

                // All four axis kinds share one tree layout. Only the parameters page type depends
                // on the window ID.
                case MDI_ID_AXIS:
                case MDI_ID_SHADOWAXIS:
                case MDI_ID_EXTERNALAXIS:
                case MDI_ID_EXTERNALAXISJX2:
                    TreeNode axisNode = HardwareManagerMDITreeView.Nodes.Add(Resources.AxisParameters);
                    axisNode.Tag = MDI_ID_AXIS;

                    // Stays false when strNodeKey is null. In that case only the parameters node
                    // exists and no Motion Setup node is added.
                    bool bVerified = false;

                    if (strNodeKey != null)
                    {
                        // If there is no axis data for the key, the method ends at once. The
                        // selection, splitter and debug panel steps at the end do not run then.
                        var hwConfigData =
                            _mdiClient.GetHardwareConfigAxisData(_strPrj, _strConfig, strNodeKey);
                                                                 
                        if (hwConfigData != null)
                        {
                            var axisData = hwConfigData as AxisData;
                            // Data of another type skips all page creation but still reaches the
                            // verification check with bVerified false.
                            if (axisData != null)
                            {
                                if (!string.IsNullOrEmpty(strHwNodeIndex))
                                {
                                    _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex, strNodeKey);
                                }
                                else if (AxisType.IsUnknownAxisType(axisData.Info))
                                {
                                    _hwNode = null;
                                }
                                else
                                {
                                    // A pointer that cannot be wrapped is treated as no pointer.
                                    try
                                    {
                                        if (hwNodeInt.ToInt64() != long.MaxValue)
                                        {
                                            _hwNode = (HardwareNode) Marshal.GetObjectForIUnknown(hwNodeInt);
                                        }                                       
                                    }
                                    catch (Exception)
                                    {
                                        _hwNode = null;
                                    }
                                }

                                if (_hwNode == null)
                                {
                                    // If the plain path fails, the motion-control path is
                                    // rewritten and tried again. When the path changed, the host
                                    // is asked to retitle the window with the new path and node.
                                    _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);
                                    if (_hwNode == null)
                                    {
                                        string strOldPath = strPath;
                                        strPath = FixMotionControlPath(config, strPath);
                                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);

                                        if (strOldPath != strPath)
                                        {
                                            IntPtr ptr = Marshal.GetIDispatchForObject(_hwNode);
                                            _mdiClient.HWMClient.AdjustMDIWindowTitle(strOldPath, strPath, strMDIWindowID, ptr);
                                        }

                                        if (_hwNode == null)
                                        {
                                            // Still no node: the window keeps only its parameters
                                            // node.
                                            return;
                                        }
                                    }
                                }

                                var isMultiAxis = false;
                                var relatedNodes = new List<HardwareNode>();
                                var controllerIndex = -1;
                                var encoders = new List<int>();
                                // The parent tells whether this axis belongs to a multiple-axis
                                // module: its XML window ID is MultipleAxis, and its ChildEncoders
                                // list holds one encoder code per child position.
                                var parentNode = config.FindParentFromChild(_hwNode, relatedNodes);
                                if (parentNode != null)
                                {
                                    // Position of this axis among the parent's children, used to
                                    // index ChildEncoders. It is -1 when the parent does not list
                                    // the node.
                                    controllerIndex = parentNode.ArrChildNodes.IndexOf(_hwNode);
                                    var result = _mdiClient.HWMClient.GetXMLControllerDataFromID(parentNode.ID);
                                    if (result != null)
                                    {
                                        isMultiAxis = result.MDIWindowID == MDI_ID_MULTIPLEAXIS;
                                        encoders = result.ChildEncoders.ToList();
                                    }
                                }

                                bool isRelativeEncoder = false;
                                // For a multi-axis child, the encoder code at its position decides
                                // isRelativeEncoder, and only code 2 gives true. Example:
                                // ChildEncoders [1, 2] with controllerIndex 1 gives true; an index
                                // equal to the list length leaves it false.
                                if (isMultiAxis)
                                {
                                    if (encoders != null && encoders.Count > 0 && controllerIndex < encoders.Count)
                                    {
                                        isRelativeEncoder = encoders[controllerIndex] == 2;
                                    }
                                }
                                else
                                {
                                    // A standalone axis uses the first entry of its own module's
                                    // Encoders list instead.
                                    var encoder = _mdiClient.HWMClient.GetXMLControllerDataFromID(_hwNode.ID)?.Encoders;
                                    if (encoder != null && encoder.Any())
                                        isRelativeEncoder = encoder[0] == 2;
                                }

                                // Null when the axis has no parent. The parameters page then gets
                                // no multi-axis parameters.
                                MultipleAxisParameters multipleAxisParameters = parentNode?.MultipleAxisParameters;

                                AxisConfigurationData axisTypes;
                                // Shadow and external axes get their own page types. MDI_ID_AXIS
                                // and ExternalAxisJX2 fall to the default page. All three pages
                                // expose AxisConfigData for the advanced page check.
                                switch (strMDIWindowID)
                                {
                                    case MDI_ID_SHADOWAXIS:
                                        _shadowAxisParametersPage =
                                            new ShadowAxisParametersPage(this, _mdiClient, axisData, _hwNode)
                                                {TopLevel = false};
                                        axisTypes = _shadowAxisParametersPage.AxisConfigData;
                                        break;
                                    case MDI_ID_EXTERNALAXIS:
                                        _externalAxisParametersPage =
                                            new ExternalAxisParametersPage(this, _mdiClient, axisData, strBusNodeID, _hwNode)
                                                {TopLevel = false};
                                        axisTypes = _externalAxisParametersPage.AxisConfigData;
                                        break;
                                    default:
                                        _axisParametersPage =
                                            new AxisParametersPage(this, _mdiClient, axisData, _hwNode,
                                                                   isMultiAxis, multipleAxisParameters, 
                                                                   isRelativeEncoder, _hwNode.UID)
                                                {TopLevel = false};
                                        axisTypes = _axisParametersPage.AxisConfigData;
                                        break;
                                }

                                // The advanced node and page appear only when the configuration
                                // data reports units available.
                                if (axisTypes != null && axisTypes.UnitsAvailable)
                                {
                                    TreeNode advancedAxisNode =
                                        HardwareManagerMDITreeView.Nodes.Add(Resources.AdvancedAxisParameters);
                                    advancedAxisNode.Tag = "AdvancedAxis";
                                    _advancedAxisParametersPage = new AdvancedAxisParametersPage
                                                                      (this, _mdiClient, axisData,
                                                                       axisTypes, null, null)
                                                                      {TopLevel = false};
                                }

                                // EoE is offered only for standalone axes whose EtherCAT identity
                                // passes IsEoESupported.
                                if (!isMultiAxis && XmlHardwareData.IsEoESupported(_hwNode.EtherCATConfig.VendorID,                                                                                   
                                                                                   _hwNode.EtherCATConfig.ProductCode,
                                                                                   _hwNode.EtherCATConfig.RevisionNo))
                                {
                                    _eoeConfigNode = HardwareManagerMDITreeView.Nodes.Add("EoE");
                                    _eoeConfigNode.Tag = "EoE";
                                    var controlWasDropped = new Solnolia.Controls.WPF.ActionCommand(SetProjectModified);
                                    _etherCatEoeConfigPage = new EtherCATEoEConfigPage(this, _mdiClient, config,
                                                                           controlWasDropped)
                                    { TopLevel = false };
                                }

                                // Axis windows get a new motion setup container right away. Its
                                // tree nodes are built later, only when the axis is verified and
                                // the configuration is active.
                                _setupContainer = Solnolia.Motion.Setup.Controls.MotionSetup.Create(Solnolia.Motion.Setup.Controls.MotionSetup.Category.Axis);
                                _setupContainer.SetupTopicChanged += OnSetupTopicChanged;

                                _setupContainer.SetHardware(axisData, project);
                                _setupContainer.SetupForm.TopLevel = false;
                                _setupContainer.SetupForm.Dock = DockStyle.Fill;
                                _setupContainer.SetSetupMode(_mdiClient.GetSetupMode());

                                // check for setup/diagnostic nodes for ethernet based axis
                                if (axisData.Ethernet && strMDIWindowID == MDI_ID_AXIS)
                                {
                                    // get the Controller, which is linked to the jetsym index
                                    var controller = _mdiClient.HWMClient.GetControllerWithJetSymIndex(axisData.EthernetType);
                                    // The controller is found by using the axis's EthernetType as
                                    // a JetSym index. Its XML data decides which interface nodes
                                    // exist.
                                    if (controller != null)
                                    {
                                        XmlHardwareData xmlControllerData
                                            = _mdiClient.HWMClient.GetXMLControllerDataFromID(
                                                controller.ID);
                                        if (xmlControllerData != null)
                                        {
                                            // With ModuleSetupInterfaceParent set, a node labelled
                                            // with the controller's name becomes the parent of the
                                            // interface-related nodes.
                                            if (xmlControllerData.ModuleSetupInterfaceParent)
                                            {
                                                // Add Node with controller name
                                                string interfaceName = string.Format(Resources.Interface, xmlControllerData.Name);
                                                _interfaceParentNode = HardwareManagerMDITreeView.Nodes.Add(interfaceName);
                                                _interfaceParentNode.Tag = "Interface";
                                            }

                                            if (xmlControllerData.SetupData != null &&
                                                xmlControllerData.ModuleSetup &&
                                                xmlControllerData.SetupData.HasSetupElements)
                                            {
                                                // Setup, Diagnostic and user-defined nodes go under
                                                // the interface node when one exists, else at the
                                                // tree root.
                                                _setupNode = _interfaceParentNode != null ?
                                                    _interfaceParentNode.Nodes.Add(Resources.Setup) :
                                                    HardwareManagerMDITreeView.Nodes.Add(Resources.Setup);
                                                _setupNode.Tag = "Setup";

                                                // Controller data is null here and the axis data is
                                                // passed instead, so the page works on the axis's
                                                // linked controller.
                                                _controllerSetupPage = new ControllerSetupPage(
                                                                                               this,
                                                                                               _mdiClient, _hwNode,
                                                                                               strModuleID,
                                                                                               null,
                                                                                               _hwNode.ID,
                                                                                               xmlControllerData,
                                                                                               "Setup", _bSTX,
                                                                                               axisData,
                                                                                               bChangeContentWithDlg, 
                                                                                               bUsePlusMinusToIncDecContent)
                                                                           {
                                                                               TopLevel = false,
                                                                               Dock = DockStyle.Fill
                                                                           };
                                                _controllerSetupPage.SetGroupRow(null);
                                            }

                                            if (xmlControllerData.SetupData != null &&
                                                xmlControllerData.ModuleSetup &&
                                                xmlControllerData.SetupData.HasDiagnosticElements)
                                            {
                                                if (_mdiClient.HWMClient.GetProjectType(_strPrj) != (int)ProjectType.Program)
                                                {
                                                    _diagnosticNode = _interfaceParentNode != null ?
                                                        _interfaceParentNode.Nodes.Add(Resources.Diagnostic) :
                                                        HardwareManagerMDITreeView.Nodes.Add(Resources.
                                                            Diagnostic);
                                                    _diagnosticNode.Tag = "Diagnostic";
                                                }

                                                if (_mdiClient.HWMClient.GetProjectType(_strPrj) != (int)ProjectType.Program)
                                                {
                                                    _controllerDiagnosticPage = new ControllerSetupPage
                                                                                    (this, _mdiClient, _hwNode,
                                                                                     strModuleID, null,
                                                                                     _hwNode.ID, 
                                                                                     xmlControllerData, "Diagnostic", _bSTX,
                                                                                     axisData, 
                                                                                     bChangeContentWithDlg,
                                                                                     bUsePlusMinusToIncDecContent)
                                                                                    {
                                                                                        TopLevel = false,
                                                                                        Dock = DockStyle.Fill
                                                                                    };
                                                    _controllerDiagnosticPage.SetGroupRow(null);
                                                }
                                            }

                                            // Every Ethernet axis with XML data for the linked
                                            // controller gets a user-defined setup node, with or
                                            // without setup elements.
                                            _userDefinedSetupNode = _interfaceParentNode != null ?
                                                _interfaceParentNode.Nodes.Add(Resources.UserDefinedSetup) :
                                                HardwareManagerMDITreeView.Nodes.Add(Resources.
                                                    UserDefinedSetup);
                                            _userDefinedSetupNode.Tag = "UserDefinedSetup";

                                            _userDefinedSetupPage = new UserDefinedSetupPage
                                                                        (this, _mdiClient, _hwNode, null,
                                                                         xmlControllerData,
                                                                         _bSTX, bChangeContentWithDlg, 
                                                                         bUsePlusMinusToIncDecContent, axisData)
                                                                        {
                                                                            TopLevel = false,
                                                                            Dock = DockStyle.Fill
                                                                        };

                                            ExpandSetupAndDiagnosticNode();
                                        }
                                    }
                                }

                                // The Verified flag of the axis decides whether Motion Setup is
                                // added below.
                                bVerified = axisData.Verified;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Motion Setup appears only for a verified axis in the active configuration.
                    // It goes before the interface node, else before Setup, else last, so it
                    // always sits above the interface-related nodes.
                    if (bVerified && IsActiveConfiguration())
                    {
                        if (_interfaceParentNode != null)
                        {
                            _motionSetupNode = HardwareManagerMDITreeView.Nodes.Insert(_interfaceParentNode.Index,
                                Resources.MotionSetup);
                        }
                        else if (_setupNode != null)
                        {
                            _motionSetupNode = HardwareManagerMDITreeView.Nodes.Insert(_setupNode.Index,
                                Resources.MotionSetup);
                        }
                        else
                        {
                            _motionSetupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.MotionSetup);
                        }
                        _motionSetupNode.Tag = "MotionSetup";
                        motionSetupTreeNode = _motionSetupNode;
                        // Fills the node's children from the container's topics. The deferred
                        // OnSetupTopicChanged then selects the current topic once the message loop
                        // runs.
                        UpdateMotionSetupTreeNodes(motionSetupTreeNode, _setupContainer);
                        _motionSetupNode.ExpandAll();
                        // mark the first node is selected initially
                        BeginInvoke(new MethodInvoker(() => OnSetupTopicChanged(null, null)));
                    }
                    break;

                // Multiple-axis modules get one parameters node, tagged like an axis, and
                // optionally EoE.
                case MDI_ID_MULTIPLEAXIS:
                    TreeNode multipleAxisNode = HardwareManagerMDITreeView.Nodes.Add(Resources.AxisParameters);
                    multipleAxisNode.Tag = MDI_ID_AXIS;

                    if (!string.IsNullOrEmpty(strHwNodeIndex))
                    {
                        _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                    }
                    else if (hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        _hwNode =
                            (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }

                    // Here the path is used as given, with no "CPU" suffix handling.
                    if (_hwNode == null)
                    {
                        var tmpPathHw = strPath;
                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(tmpPathHw);
                    }

                    _multipleAxisParametersPage =
                        new MultipleAxisParametersPage(this, _mdiClient, _hwNode) {TopLevel = false};

                    if (XmlHardwareData.IsEoESupported(_hwNode.EtherCATConfig.VendorID,
                                                     _hwNode.EtherCATConfig.ProductCode,
                                                     _hwNode.EtherCATConfig.RevisionNo))
                    {
                        _eoeConfigNode = HardwareManagerMDITreeView.Nodes.Add("EoE");
                        _eoeConfigNode.Tag = "EoE";
                        var controlWasDropped = new Solnolia.Controls.WPF.ActionCommand(SetProjectModified);
                        _etherCatEoeConfigPage = new EtherCATEoEConfigPage(this, _mdiClient, config,
                                                                           controlWasDropped)
                                                     {TopLevel = false};
                    }

                    break;

                case MDI_ID_MOTIONCONTROL:
                    // Axis groups are shown in a single MotionSetupHost that fills the window.
                    // "MC-Global" is created on the spot when the configuration holds no group for
                    // that key.
                    IAxisGroupData axisGroupData = _mdiClient.GetHardwareConfigAxisGroupData(_strPrj, _strConfig, strNodeKey);

                    if (axisGroupData == null && Equals(strNodeKey, "MC-Global"))
                    {
                        axisGroupData = new AxisGroupData()
                        {
                            Name = "MC-Global",
                            AxisGroupType = "MC-Global"
                        };
                    }

                    var context = this.GetProjectContext();

                    // The pattern match also turns away a null group, which ends the case with an
                    // empty tree.
                    if (!(axisGroupData is AxisGroupData data))
                        break;

                    // One node whose Tag lets the selection show the host.
                    HardwareManagerMDITreeView.Nodes.Add("MotionSetup").Tag = "MotionSetup";
                    splitContainer1.Panel1Collapsed = true;
                    _motionSetupHost =
                        new MotionSetupHost(config, _mdiClient, this, data, context)
                        {
                            TopLevel = false,
                            Dock = DockStyle.Fill
                        };
                    _motionSetupHost.SetSetupMode((_mdiClient.GetSetupMode()));

                    // Here IntPtr.Zero counts as "no pointer" as well as long.MaxValue. The path
                    // fallback and rewrite work as in the axis case.
                    if (hwNodeInt != IntPtr.Zero && hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        _hwNode = (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }
                    else
                    {
                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);

                        if (_hwNode == null)
                        {
                            var oldPath = strPath;
                            strPath = FixMotionControlPath(config, strPath);
                            _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);

                            if (oldPath != strPath)
                            {
                                IntPtr ptr = Marshal.GetIDispatchForObject(_hwNode);
                                _mdiClient.HWMClient.AdjustMDIWindowTitle(oldPath, strPath, strMDIWindowID, ptr);
                            }
                        }
                    }

                    break;

                case "GNNConfiguration":
                    // The bus node manager replaces the whole window content, tree and splitter
                    // included. Layout is resumed here because the splitter block after the switch
                    // skips this window ID.
                    Controls.Clear();
                    CreateBusNodeManagerHost();
                    _busNodeManagerHost?.NotifyResize(ClientSize.Width, ClientSize.Height);
                    ResumeLayout(true);
                    break;

                case "OPCUAServer":
                    // Three nodes and three pages share one drop command and one force-rebuild
                    // command. The functions page takes the symbols page's view model, so the
                    // symbols page must be built first.
                    var opcuaConfigNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Configuration);
                    opcuaConfigNode.Tag = "OPCUAConfig";
                    var opcuaSymbolsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.OPCUASymbols);
                    opcuaSymbolsNode.Tag = "OPCUASymbols";
                    var opcuaFunctionsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.OPCUAFunctions);
                    opcuaFunctionsNode.Tag = "OPCUAFunctions";
                    var opcuaControlWasDropped = new Solnolia.Controls.WPF.ActionCommand(SetProjectModified);
                    var forceRebuild = new Solnolia.Controls.WPF.ActionCommand(SetForceRebuild);
                    _opcuaConfigurationPage = new OPCUAConfigurationPage(this, _mdiClient, config, 
                                                                         opcuaControlWasDropped, 
                                                                         forceRebuild, 
                                                                         strLibraryFileIndexList)
                                                  { TopLevel = false };
                    _opcuaSymbolsPage = new OPCUASymbolsPage(this, _mdiClient, config,
                                                             opcuaControlWasDropped, forceRebuild, strLibraryFileIndexList)
                                             { TopLevel = false };
                    _opcuaFunctionsPage = new OPCUAFunctionsPage(this, _mdiClient, config,
                                                                 opcuaControlWasDropped, _opcuaSymbolsPage.ViewModel)
                                              { TopLevel = false };
                    break;

                case MDI_ID_ETHERCATMASTER:
                    // The diagnosis page is docked at once, without a tree node. OnResize gives it
                    // the current client size.
                    _etherCatDiagnosticPage = new EtherCATDiagnosisPage(config) { TopLevel = false };
                    splitContainer1.Panel1Collapsed = true;
                    // Only an active setup mode is pushed into the new page.
                    if(_mdiClient.GetSetupMode()) {
                        _etherCatDiagnosticPage.SetSetupMode(_mdiClient.GetSetupMode());
                    }   
                    ShowPage(_etherCatDiagnosticPage);
                    OnResize(null, null);
                    splitContainer1.BackColor = System.Drawing.Color.White;
                    break;

                case MDI_ID_GENERICETHERCATSLAVE:
                    // No tree nodes: the PDO mapping host is docked directly in the page panel
                    // with the tree collapsed.
                    if (!string.IsNullOrEmpty(strHwNodeIndex))
                    {
                        _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                    }
                    else if (hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        _hwNode =
                            (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }
                    else
                    {
                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);
                    }

                    if (_hwNode == null)
                        break;

                    var subIOTreeSlave = new List<HardwareNode>();
                    var parentNodeSlave = config.FindParentFromChild(_hwNode, subIOTreeSlave);

                    splitContainer1.Panel1Collapsed = true;
                    _pdoMappingHost = new PDOMappingHost(config, _mdiClient, this,
                                                         parentNodeSlave, _hwNode,
                                                         new Solnolia.Controls.WPF.ActionCommand(SetProjectModified),
                                                         project)
                                          { TopLevel = false, Dock = DockStyle.Fill };
                    ShowPage(_pdoMappingHost);

                    if (_hwNode == null || !_hwNode.EtherCATConfig.IsGenericDevice || String.IsNullOrEmpty(_hwNode.EtherCATConfig.ESIFilename) || (_hwNode.EtherCATConfig.SubDevices.Count != 0))
                        break;

                    splitContainer1.Panel1Collapsed = true;

                    break;

                case MDI_ID_CANOPENMASTER:
                    // CANopen masters show their configuration page at once with the tree
                    // collapsed. Only the DeviceParameter node is kept, for the selection logic.
                    _canOpenMasterConfigNode = HardwareManagerMDITreeView.Nodes.Add(Resources.DeviceParameter);
                    _canOpenMasterConfigNode.Tag = "DeviceParameter";

                    _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);

                    if (_hwNode == null)
                        break;

                    {
                        // While the page is built and first shown, its change callback must not
                        // mark the project modified. The lambda captures the flag, and it is
                        // cleared once the page is displayed, so only later edits count.
                        var inhibitSetProjectModified = true;
                        Action setProjectModifiedIfNotInhibited = () =>
                        {
                            if (!inhibitSetProjectModified)
                            {
                                _mdiClient?.HWMClient.SetProjectModified(_strPrj, true);
                                _mdiClient?.HWMClient.SetTreeNodeErrorState(_strPrj, _strConfig);
                            }
                        };

                        // The mobile-controller flag comes from the hardware service's data for
                        // the configuration's controller type. It stays false when any piece is
                        // missing.
                        var isMobileController = false;
                        if(config != null && config.Controller != null)
                        {
                            var controllerData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(config.Controller.ControllerType.ID, false);
                            if(controllerData != null)
                            {
                                isMobileController = controllerData.IsMobileController;
                            }
                        }

                        _canOpenMasterConfigPage = new CanOpenMasterConfigurationPage(_hwNode,
                                                                                      setProjectModifiedIfNotInhibited,
                                                                                      isMobileController)
                            { TopLevel = false };

                        splitContainer1.Panel1Collapsed = true;
                        ShowPage(_canOpenMasterConfigPage);
                        OnResize(null, null);
                        inhibitSetProjectModified = false;
                    }
                    splitContainer1.BackColor = System.Drawing.Color.White;
                    break;

                case MDI_ID_GENERICETHERCATMODULE:
                    // A generic device is its own parent for the PDO mapping. A generic module
                    // uses its parent from the configuration. Any other node leaves the parent
                    // null.
                    if (!string.IsNullOrEmpty(strHwNodeIndex))
                    {
                        _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                    }
                    else if (hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        _hwNode =
                            (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }
                    else
                    {
                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);
                    }

                    var subIOTree1 = new List<HardwareNode>();
                    HardwareNode parentNode1 = null;

                    if (_hwNode.EtherCATConfig.IsGenericDevice)
                    {
                        parentNode1 = _hwNode;
                    }
                    else if (_hwNode.EtherCATConfig.IsGenericModule)
                    {
                        parentNode1 = config.FindParentFromChild(_hwNode, subIOTree1);
                    }

                    splitContainer1.Panel1Collapsed = true;
                    _pdoMappingHost = new PDOMappingHost(config, _mdiClient, this,
                                                         parentNode1, _hwNode,
                                                         new Solnolia.Controls.WPF.ActionCommand(SetProjectModified),
                                                         project)
                                          { TopLevel = false, Dock = DockStyle.Fill };
                    ShowPage(_pdoMappingHost);

                    if (_hwNode == null || !_hwNode.EtherCATConfig.IsGenericModule)
                        break;

                    splitContainer1.Panel1Collapsed = true;

                    break;

                case MDI_ID_CANOPENSLAVE:
                    // CANopen slaves get one DeviceParameter node with the slave parameter page
                    // for this node.
                    _canOpenSlaveNode = HardwareManagerMDITreeView.Nodes.Add(Resources.DeviceParameter);
                    _canOpenSlaveNode.Tag = "DeviceParameter";

                    if (!string.IsNullOrEmpty(strHwNodeIndex))
                    {
                        _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                    }
                    else if (hwNodeInt.ToInt64() != long.MaxValue)
                    {
                        _hwNode =
                            (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                    }
                    else
                    {
                        _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);
                    }
                    
                    _canOpenSlaveParametersPage = new CANopenSlaveParametersPage(this, _mdiClient,
                                                                                 _hwNode)
                                                      { TopLevel = false, Dock = DockStyle.Fill };
                    break;
                case "MachineFile":
                    // The application kit host takes the workspace path set earlier by
                    // SetWorkspacePath together with this window's path.
                    TreeNode overviewNode = HardwareManagerMDITreeView.Nodes.Add("Machine Configuration");
                    overviewNode.Tag = "MachineFile";
                    splitContainer1.Panel1Collapsed = true;
                    _applicationKitHost = new ModularApplicationKitHost(config,
                                                                        _mdiClient,
                                                                        this,
                                                                        _strWorkspacePath,
                                                                        strPath)
                    {
                        TopLevel = false,
                        Dock = DockStyle.Fill
                    };
                    _applicationKitHost.SetSetupMode(_mdiClient.GetSetupMode());
                    break;
                default:
                    // Any other ID: IOHelper decides whether it names an I/O module and fills the
                    // slot and slave numbers, which are not used here. "JX2Slave" is handled the
                    // same way.
                    int slotNumber = 0;
                    int slaveModuleNumber = 0;
                    bool isIOModule = IOHelper.IsIOModule(strMDIWindowID, ref slotNumber, ref slaveModuleNumber);
                    bool isIOModuleJX2 = strMDIWindowID == "JX2Slave";
                    if (isIOModule || isIOModuleJX2)
                    {
                        if (!string.IsNullOrEmpty(strHwNodeIndex))
                        {
                            _hwNode = config.GetHwNodeFromIndexString(strHwNodeIndex);
                        }
                        else if (hwNodeInt.ToInt64() != long.MaxValue)
                        {
                            _hwNode = (HardwareNode)Marshal.GetObjectForIUnknown(hwNodeInt);
                        }
                        else
                        {
                            _hwNode = _mdiClient.HWMClient.GetHardwareNode(strPath);
                        }

                        if (xmlModuleData != null)
                        {
                            // The module configuration node appears only when the XML data allows
                            // a user name.
                            if (xmlModuleData.UserName)
                            {
                                _moduleConfigurationNode = HardwareManagerMDITreeView.Nodes.Add(Resources.ModuleConfiguration);
                                _moduleConfigurationNode.Tag = "ModuleConfiguration";
                                _moduleConfigurationPage = new ModuleConfigurationPage(this, _mdiClient, _hwNode)
                                {
                                    TopLevel = false,
                                    Dock = DockStyle.Fill
                                };
                            }

                            // The parent path is everything before the last backslash, e.g.
                            // "A\B\C" gives "A\B". If that node's ID is "M300", no Setup node and
                            // no LED page are created; the setup pages themselves are still built
                            // below.
                            bool isGridLayout = false;
                            if (xmlModuleData.SetupData != null)
                            {
                                if (xmlModuleData.SetupData.HasSetupElements)
                                {
                                    int index = strPath.LastIndexOf('\\');
                                    if (index > -1)
                                    {
                                        HardwareNode busNode = _mdiClient.HWMClient.GetHardwareNode(strPath.Substring(0, index));
                                        if (busNode != null)
                                        {
                                            if (busNode.ID == "M300")
                                            {
                                                isGridLayout = true;
                                            }
                                        }
                                    }

                                    if (!isGridLayout)
                                    {
                                        _setupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Setup);
                                        _setupNode.Tag = "Setup";
                                    }
                                }

                                if (xmlModuleData.SetupData.HasDiagnosticElements)
                                {
                                    if (_mdiClient.HWMClient.GetProjectType(_strPrj) != (int)ProjectType.Program)
                                    {
                                        _diagnosticNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Diagnostic);
                                        _diagnosticNode.Tag = "Diagnostic";
                                    }
                                }
                            }

                            IControllerData hwConfigData = null;
                            string hwNodeName = string.Empty;

                            // LED pages need controller data and a node name for the hardware
                            // node. When none is found, no LED page is created.
                            if (_mdiClient.HWMClient.FindControllerDataWithHardwareNode(_strPrj, _strConfig, _hwNode,
                                                                                        ref hwConfigData,
                                                                                        ref hwNodeName))
                            {
                                if (!isGridLayout)
                                {
                                    // LEDPage picks one I/O page and the Tag that
                                    // HandleAfterSelect maps back to it. Both InputOrOutput values
                                    // use one page type; its last argument is true for the 4
                                    // variant.
                                    if (xmlModuleData.LEDPage == "Output16")
                                    {
                                        _outputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Outputs);
                                        _outputsNode.Tag = "Outputs";
                                        _do16OutputPage = new DO16OutputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "Input16")
                                    {
                                        _inputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Inputs);
                                        _inputsNode.Tag = "Inputs";
                                        _di16InputPage = new DI16InputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "Input8Output8")
                                    {
                                        _inputsOutputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.InputsOutputs);
                                        _inputsOutputsNode.Tag = "InputsOutputs";
                                        _dio16InputOutputPage = new DIO16InputOutputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "InputOrOutput8" || xmlModuleData.LEDPage == "InputOrOutput4")
                                    {
                                        _inputsOutputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.InputsOutputs);
                                        _inputsOutputsNode.Tag = "InputsOrOutputs";
                                        _mixInputOutputPage = new MixInputOutputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs, 
                                                                                     xmlModuleData.LEDPage == "InputOrOutput4") { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "AnalogInput4")
                                    {
                                        _inputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Inputs);
                                        _inputsNode.Tag = "AnalogInput4";
                                        _ai4AnalogInputPage = new AI4AnalogInputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "AnalogOutput4")
                                    {
                                        _outputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Outputs);
                                        _outputsNode.Tag = "AnalogOutput4";
                                        _ao4AnalogOutputPage = new IO.AO4AnalogOutputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "DMSInputs")
                                    {
                                        _inputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Inputs);
                                        _inputsNode.Tag = "DMSInputs";
                                        _dmsAnalogInputPage = new IO.DMSAnalogInputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "THI2-RTDInputs")
                                    {
                                        _inputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Inputs);
                                        _inputsNode.Tag = "THI2-RTDInputs";
                                        _thi2AnalogInputPage = new IO.THI2AnalogInputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs, false) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                    else if (xmlModuleData.LEDPage == "THI2-TCInputs")
                                    {
                                        _inputsNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Inputs);
                                        _inputsNode.Tag = "THI2-TCInputs";
                                        _thi2AnalogInputPage = new IO.THI2AnalogInputPage(_hwNode, hwNodeName, config, hwConfigData, this._mdiClient.GetIOs, true) { TopLevel = false, Dock = DockStyle.Fill };
                                    }
                                }
                            }
                        }

                        // Controller data found for the node replaces _controllerData, so the
                        // setup pages work against the module's own controller.
                        if (xmlModuleData != null)
                        {
                            IControllerData cData = null;
                            string hwNodeName = string.Empty;
                            if (_mdiClient.HWMClient.FindControllerDataWithHardwareNode(_strPrj, _strConfig, _hwNode, ref cData, ref hwNodeName))
                            {
                                if (cData != null)
                                    _controllerData = cData;
                            }

                            if ((xmlModuleData.SetupData != null) && xmlModuleData.SetupData.HasSetupElements)
                            {
                                _controllerSetupPage = new
                                    ControllerSetupPage(this, _mdiClient, _hwNode, strModuleID,
                                        _controllerData, hwNodeName, xmlModuleData, "Setup", _bSTX, null, bChangeContentWithDlg, 
                                        bUsePlusMinusToIncDecContent)
                                {
                                    TopLevel = false,
                                    Dock = DockStyle.Fill
                                };
                                _controllerSetupPage.SetGroupRow(null);
                            }

                            if ((xmlModuleData.SetupData != null) &&
                                xmlModuleData.SetupData.HasDiagnosticElements && project.ProjectType != ProjectType.Program)
                            {
                                _controllerDiagnosticPage = new
                                    ControllerSetupPage(this, _mdiClient, _hwNode, strModuleID,
                                        _controllerData, hwNodeName, xmlModuleData, "Diagnostic", _bSTX, null,
                                        bChangeContentWithDlg, bUsePlusMinusToIncDecContent)
                                {
                                    TopLevel = false,
                                    Dock = DockStyle.Fill
                                };
                                _controllerDiagnosticPage.SetGroupRow(null);
                            }
                        }

                        // The caller's ID is then replaced by "IOModule", and that is the value
                        // _strMDIWindowID will hold.
                        _mdiClient.SetHwNode(_hwNode);

                        // adjust MDI-WindowID for IO-Module GateWay
                        strMDIWindowID = "IOModule";
                    }

                    // Modules whose XML window ID is "UDS" get a user-defined setup page, whether
                    // or not they are I/O modules.
                    if (xmlModuleData != null &&
                        xmlModuleData.MDIWindowID == "UDS")
                    {
                        _userDefinedSetupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.UserDefinedSetup);
                        _userDefinedSetupNode.Tag = "UserDefinedSetup";
                        _userDefinedSetupPage = new UserDefinedSetupPage
                                                (this, _mdiClient, _hwNode,
                                                 _controllerData, xmlModuleData, _bSTX, bChangeContentWithDlg, 
                                                 bUsePlusMinusToIncDecContent)
                                                {TopLevel = false, Dock = DockStyle.Fill};
                    }
                    break;
            }

            // Stored before the initial selection below, because HandleAfterSelect dispatches on
            // the stored window ID.
            _strModuleID = strModuleID;
            _strMDIWindowID = strMDIWindowID;

            // Select the corresponding node of the tree
            if (bSetup && motionSetupTreeNode != null)
            {
                // Initial selection: Motion Setup if setup was requested and the node exists; else
                // the STX-VM node if requested or if the controller type forces it; else the first
                // node. Setting SelectedNode raises AfterSelect, which shows the page.
                HardwareManagerMDITreeView.SelectedNode = motionSetupTreeNode;
            }
            else if ((bSTXVM || setupGnnForEtherCATMaster) && _stxvmConfigNode != null)
            {
                HardwareManagerMDITreeView.SelectedNode = _stxvmConfigNode;
            }
            else
            {
                if (HardwareManagerMDITreeView.Nodes.Count > 0)
                    HardwareManagerMDITreeView.SelectedNode = HardwareManagerMDITreeView.Nodes[0];
            }

            // calculate width of splitter
            if (strMDIWindowID != "GNNConfiguration")
            {
                // Example: the widest node ends at 150 px, so the ideal width is 160. With a 600
                // px container and Panel2MinSize 25 it fits (160 < 575), Panel1MinSize becomes
                // min(70, 160) = 70, and the splitter goes to nSplitterPos if given, else to 160.
                int maximumTreeNodeWidth = 0;
                CalculateTreeWidth(HardwareManagerMDITreeView.Nodes,
                    ref maximumTreeNodeWidth);
                if (maximumTreeNodeWidth > 0)
                {
                    int panel1IdealSize = maximumTreeNodeWidth + 10;
                    // SplitContainer throws when a distance or minimum breaks its limits. The
                    // failure is only traced, and the window keeps its designer layout.
                    try
                    {
                        if (panel1IdealSize < splitContainer1.Width - splitContainer1.Panel2MinSize)
                        {
                            splitContainer1.Panel1MinSize = Math.Min(70, panel1IdealSize);
                            splitContainer1.SplitterDistance = 
                                (nSplitterPos > -1) ? nSplitterPos : panel1IdealSize;
                        }
                    }
                    catch (Exception exc)
                    {
                        Trace.TraceWarning("Setting splitter position failed. " + exc);
                    }
                }

                // Records the space the window uses across both panels, based on the page shown by
                // the initial selection.
                _clientRect = HardwareManagerMDITreeView.ClientRectangle;
                // add the info about the actual space used between the two panels, for reference
                _clientRect.Width += splitContainer1.SplitterWidth;
                _clientRect.Width += _sizePanel2.Width;
                _clientRect.Height = _sizePanel2.Height;

                // Scroll and wheel events of the page panel refresh the hosted page of the
                // selected node. See Panel2Scroll.
                splitContainer1.Panel2.Scroll += Panel2Scroll;
                splitContainer1.Panel2.MouseWheel += Panel2OnMouseWheel;
                ResumeLayout(true);

                // .NET-Bug: the setting of the splitter position is only working after its panel settings!
                if (nSplitterPos > -1 &&
                    splitContainer1.Panel1MinSize < nSplitterPos &&
                    nSplitterPos < splitContainer1.Width - splitContainer1.Panel2MinSize)
                {
                    try
                    {
                        // Applied a second time, after layout resumed, only when the saved
                        // position lies strictly between Panel1MinSize and the width minus
                        // Panel2MinSize.
                        splitContainer1.SplitterDistance = nSplitterPos;
                    }
                    catch (Exception exc)
                    {
                        Trace.TraceWarning("Setting splitter position failed. " + exc);
                    }
                }

                // Finally the client's hardware node, its MDI path and the highlighted node in the
                // host's tree are brought in line with this view.
                _mdiClient.SetHwNode(_hwNode);
                _mdiClient.MDIPath = strPath;
                _mdiClient.HWMClient?.HilightTreeNode(_mdiClient.MDIPath, false, _hwNode);
            }

            // Refreshes the debug labels after the hardware node is settled.
            UpdateDebugInfoPanel();

            if (_mdiClient.HWMClient.PerformanceLoggingEnabled)
            {
                sw.Stop();
                if (string.IsNullOrEmpty(strNodeKey))
                {
                    // Logs the window ID, plus the node key when one was given, with the elapsed
                    // milliseconds. The time stamp uses a 12-hour clock.
                    System.Diagnostics.Trace.TraceInformation(DateTime.Now.ToString("hh:mm:ss.fff") +
                                                              " : Create ConfigurationPage (" + strMDIWindowID +
                                                              ") Elapsed Time = " + sw.ElapsedMilliseconds + " ms");
                }
                else
                {
                    System.Diagnostics.Trace.TraceInformation(DateTime.Now.ToString("hh:mm:ss.fff") +
                        " : Create ConfigurationPage (" + strMDIWindowID + "," + strNodeKey +
                        ") Elapsed Time = " + sw.ElapsedMilliseconds + " ms");
                }
            }
        }

        /// <summary>
        /// Return true only in a MachineFile window, after forwarding the call to the application
        /// kit host. Other windows return false and do nothing.
        /// </summary>
        public bool saveModularApplicationKit(string machineFileName, string machineName, string productVersion)
        {
            if (_strMDIWindowID == "MachineFile")
            {
                _applicationKitHost.saveModularApplicationKit(machineFileName, machineName, productVersion);
                return true;
            }
            return false;
        }

        public bool updateModularApplicationKit(string machineFileName, string machineName)
        {
            if (_strMDIWindowID == "MachineFile")
            {
                _applicationKitHost.updateModularApplicationKit(machineFileName, machineName);
                return true;
            }
            return false;
        }

        public bool updateHardwareInfoInModularApplicationKit(HardwareNode hwNode)
        {
            if (_strMDIWindowID == "MachineFile")
            {
                _applicationKitHost.updateHardwareInfoInModularApplicationKit(hwNode);
                return true;
            }
            return false;
        }

        public bool renameMachineInModularAppKit(string strPrjName, string oldMachineSTXP, string newMachineSTXP)
        {
            if (_strMDIWindowID == "MachineFile")
            {
                _applicationKitHost.renameMachineInModularAppKit(strPrjName, oldMachineSTXP, newMachineSTXP);
                return true;
            }
            return false;
        }

        public bool RefreshLibrariesInModularAppKit(string[] libdescs)
        {
            if (_strMDIWindowID == "MachineFile")
            {
                _applicationKitHost.RefreshLibrariesInModularAppKit(libdescs);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null-safe on the window ID and on the host; it does nothing in other windows.
        /// </summary>
        public void ActivateModularAppKit(bool bActivate)
        {
            if (_strMDIWindowID != null && _strMDIWindowID.Equals("MachineFile"))
            {
                _applicationKitHost?.ActivateOverview(bActivate);
            }
        }

        /// <summary>
        /// Runs the container's visibility check on every change. A pending motion setup command is
        /// cancelled only when the window is deactivated.
        /// </summary>
        public void ActivateMotionSetup(bool bActivate)
        {
            _setupContainer?.PerformVisibilityCheck();
            if (!bActivate)
                _motionSetupHost?.CancelCommandExecution();
        }

        public void RefreshFavoriteKinematicInMotionSetup()
        {
            // Only MotionControl windows forward; the host is expected to exist there.
            if (_strMDIWindowID != null && _strMDIWindowID.Equals(MDI_ID_MOTIONCONTROL))
            {
                _motionSetupHost.RefreshFavoriteKinematicInMotionSetup();
            }
        }

        private void Panel2OnMouseWheel(object sender, MouseEventArgs mouseEventArgs)
        {
            // Refreshes the page behind the selected node after a wheel event. Only file system,
            // process data and OPC UA pages are refreshed; other tags, and non-string tags, do
            // nothing.
            if (HardwareManagerMDITreeView.SelectedNode?.Tag == null) return;

            switch (HardwareManagerMDITreeView.SelectedNode.Tag as string)
            {
                case "FileSystem":
                    _fileExplorerHost.Refresh();
                    break;
                case "ProcessDataBNETH":
                case "ProcessDataCOMPND":
                case "ProcessDataCOMEIPA":
                    _jx3WPFElementHost.Refresh();
                    break;
                case "OPCUAConfig":
                    _opcuaConfigurationPage.Refresh();
                    break;
                case "OPCUAFunctions":
                    _opcuaFunctionsPage.Refresh();
                    break;
                case "OPCUASymbols":
                    _opcuaSymbolsPage.Refresh();
                    break;
            }
        }

        #region Motion Setup

        /// <summary>
        /// sychnronize the TreeView (selected node) and the setup pages (current)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnSetupTopicChanged(object sender, EventArgs args)
        {
            // Maps the container's current topic to a tree node through its "ID#HelpID" tag and
            // selects it. It is also called with null arguments right after the nodes are built.
            // Any failure is traced with the topic ID.
            string topicID = "<unknown>";
            try
            {
                if (_setupContainer == null) return;

                var topic = _setupContainer.CurrentTopic;
                // Example: ID "\Motion Setup\Drive" with HelpID "42" gives "\Motion
                // Setup\Drive#42", the same form UpdateMotionSetupTreeNodes writes into tags.
                topicID = topic.ID + "#" + topic.HelpID;

                if (!string.IsNullOrEmpty(topicID) && _motionSetupNode != null)
                {
                    TreeNode treeNode = FindMotionSetupNodeForTag(_motionSetupNode, topicID);
                    if (treeNode != null)
                    {
                        // Selecting raises AfterSelect, which shows the topic again through
                        // ShowTopicById.
                        HardwareManagerMDITreeView.SelectedNode = treeNode;
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.TraceWarning("HW-Manager: failed to select Motion Setup page '{0}'. {1}", topicID, exc);
            }
        }

        private TreeNode FindMotionSetupNodeForTag(TreeNode treeNode, string topicID)
        {
            // Depth-first: the node itself, then each child subtree in order. LINQ evaluates
            // lazily, so the search stops at the first match.
            if (treeNode == null) return null;
            if (string.IsNullOrEmpty(topicID)) return null;

            if (treeNode.Tag != null && treeNode.Tag.Equals(topicID))
            {
                return treeNode;
            }

            return treeNode.Nodes.Cast<TreeNode>()
                .Select(childNode => FindMotionSetupNodeForTag(childNode, topicID))
                .Where(node => node != null)
                .FirstOrDefault();
        }

        /// <summary>
        /// Update tags of nodes to reflect the topic behind the pages;
        /// requested after Motion Setup was recreated.
        /// </summary>
        /// <param name="parent">NodeCollection of parent node</param>
        /// <param name="motionSetup">Motion Setup</param>
        private static void UpdateMotionSetupTreeNodes(TreeNode parent, ISetupContainer motionSetup)
        {
            // Existing children are always cleared, so with a null container the node ends up
            // empty.
            if (parent == null) return;

            parent.Nodes.Clear();

            if (motionSetup == null) return;

            // Keys are the accumulated name paths, so topics that share a prefix share their
            // intermediate nodes.
            var map = new Dictionary<string, TreeNode>();

            foreach (SetupTopic topic in motionSetup.Topics)
            {
                string id = topic.ID;
                string helpID = topic.HelpID;
                // Topics whose ID does not start with the root ID are skipped.
                if (id.StartsWith(NEW_MOTION_SETUP_ROOT_ID))
                {
                    if (id.Equals(NEW_MOTION_SETUP_ROOT_ID))
                    {
                        // rename parent node
                        parent.Tag = id + "#" + helpID;
                        // The root topic gives the parent its tag and display name, so selecting
                        // the parent shows the root page.
                        parent.Text = topic.Name;
                    }
                    else
                    {
                        // The path comes from the topic's name after the root ID's length.
                        // Example: parts "A","B" create node A (key "\A") and then B under it (key
                        // "\A\B"); a later topic with parts "A","C" reuses A from the map and adds
                        // C. An intermediate node keeps the tag of the topic that first created
                        // it.
                        string[] parts = topic.Name.Substring(NEW_MOTION_SETUP_ROOT_ID.Length).Split('\\');
                        var nodes = parent.Nodes;
                        string key = "";
                        foreach (string part in parts)
                        {
                            key += "\\";
                            key += part;
                            if (!map.ContainsKey(key))
                            {
                                TreeNode newNode = nodes.Add(part);
                                newNode.Tag = id + "#" + helpID;
                                map.Add(key, newNode);
                                nodes = newNode.Nodes;
                            }
                            else
                            {
                                nodes = map[key].Nodes;
                            }
                        }
                    }
                }
            }

            parent.ExpandAll();
        }
        #endregion

        #region Splitter-PROCS

        // Calculates the maximum width of all treenode in the treeview
        // Parameters: TreeNodeCollection to be checked, maximum width of all tree nodes so far
        private void
            CalculateTreeWidth(TreeNodeCollection tnColl, ref int nMaximumTreeNodeWidth)
        {

            // Walks all nodes recursively and keeps the largest right edge of any node's bounds,
            // in tree client coordinates. The splitter code adds 10 px to it to fit the widest
            // label.
            foreach (TreeNode tnTC in tnColl)
            {
                // calculate width
                if (tnTC.Bounds.Right > nMaximumTreeNodeWidth)
                {
                    nMaximumTreeNodeWidth = tnTC.Bounds.Right;
                }
                if (tnTC.Nodes.Count > 0)
                {
                    // recursive call to calculate the width
                    CalculateTreeWidth(tnTC.Nodes, ref nMaximumTreeNodeWidth);
                }
            }
        }

        #endregion Splitter-PROCS

        #region Hwnd-PROCS

        // Creates the window handle
        public IntPtr CreateHwnd(bool bShow)
        {
            // Shown: CreateControl makes the handles of the form and its visible children. Hidden:
            // CreateHandle makes only this form's handle. Either way the returned handle lets the
            // native host embed the window.
            if (bShow)
            {
                Visible = true;
                CreateControl();
            }
            else
            {
                Visible = false;
                CreateHandle();
            }
            return Handle;
        }

        #endregion HWND-PROCS

        #region Node-Click-PROCS

        // Is being called if the tree node changes
        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Exceptions while showing a page are traced so they do not escape the TreeView event.
            // OnKeyUp calls this method directly to replay a selection that was held back.
            try
            {
                HandleAfterSelect(sender, e);
            }
            catch (Exception exc)
            {
                Trace.TraceError(exc.ToString());
            }
        }

        #endregion Node-Click-PROCS

        #region Node-Selection-PROCS

        private static void RemoveParent(Form form)
        {
            // Detaching a page only removes it from its container; the form itself stays alive for
            // the next time it is shown.
            if (form == null) return;

            form.Parent = null;
        }

        /// <summary>
        /// Detaches every known page before another is docked. In setup mode the user-defined setup
        /// page's visibility timer is stopped first so it does not keep running while hidden.
        /// </summary>
        private void RemoveAllParents()
        {
            RemoveParent(_configurationPage);
            RemoveParent(_controllerTimingSettingsPage);
            RemoveParent(_controllerSetupPage);
            RemoveParent(_controllerDiagnosticPage);

            if (_mdiClient.GetSetupMode())
                if (_userDefinedSetupPage != null)
                    _userDefinedSetupPage.SetVisibleTimer(false);

            RemoveParent(_userDefinedSetupPage);
            RemoveParent(_busNodePropertyPage);
            RemoveParent(_busNodeManagerHost);
            RemoveParent(_advancedConfigurationPage);
            RemoveParent(_motionControlConfigPage);
            RemoveParent(_jx3WPFElementHost);
            RemoveParent(_ethernetIPAdapterConfigPage);
            RemoveParent(_profinetDeviceConfigPage);
            RemoveParent(_fileExplorerHost);
            RemoveParent(_stxvmConfigurationPage);
            RemoveParent(_safetyAxesPage);
            RemoveParent(_moduleConfigurationPage);
            RemoveParent(_genericEtherCatSlaveParametersPage);
            RemoveParent(_genericEtherCatIOMappingPage);
            RemoveParent(_canOpenSlaveParametersPage);

            RemoveParent(_canOpenMasterConfigPage);

            RemoveParent(_ethernetIPAdapterConfigPage);
            RemoveParent(_profinetDeviceConfigPage);

            RemoveParent(_do16OutputPage);
            RemoveParent(_di16InputPage);
            RemoveParent(_dio16InputOutputPage);
            RemoveParent(_mixInputOutputPage);

            RemoveParent(_axisParametersPage);
            RemoveParent(_shadowAxisParametersPage);
            RemoveParent(_externalAxisParametersPage);
            RemoveParent(_advancedAxisParametersPage);
            RemoveParent(_axisGroupParametersPage);
            RemoveParent(_advancedAxisGroupParametersPage);
            RemoveParent(_axisGroupMotionSetupPage);
            RemoveParent(_multipleAxisParametersPage);
            // The setup form is reached through the container, which may be null.
            RemoveParent(_setupContainer?.SetupForm);
            RemoveParent(_etherCatEoeConfigPage);
            RemoveParent(_etherCatDiagnosticPage);
            RemoveParent(_applicationKitHost);
            RemoveParent(_motionSetupHost);
            RemoveParent(_pdoMappingHost);
            RemoveParent(_etherCatJX4Host);
        }

        private void ShowPage(Form form)
        {
            // Null pages are ignored. If the form is not in the panel yet, all pages are detached,
            // the panel is cleared and the form added with layout suspended. In every case it is
            // then parented to the panel and shown at (0, 0).
            if (form == null) return;

            form.Location = Point00;
            // Size is taken before docking, so _sizePanel2 holds the page's own size.
            _sizePanel2 = form.Size;

            if (!splitContainer1.Panel2.Controls.Contains(form))
            {
                RemoveAllParents();
                splitContainer1.Panel2.SuspendLayout();
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(form);
                splitContainer1.Panel2.ResumeLayout();
            }

            form.Parent = splitContainer1.Panel2;
            form.Show();            
        }

        // The handler of the node selection of the tree
        // Can be triggered by a user click or a call of the tree function
        // Creates the appropriate node and attaches it to the box
        private void HandleAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Besides the guards listed, the method returns silently for nodes without a tag.
            if (sender == null) return; // if no tree view: do not proceed.

            if (!_bAllowSelect) return; // preventing disposed Mixed IO if the user uses the shortcut F1

            if (e.Node.Tag == null) return; // if no tag: there are no components to draw

            // Tag is a general indicator what has to be done
            var strTagString = e.Node.Tag as string;
            // String tags name a page for the current window ID. Any other tag is a SetupTag of a
            // setup group node.
            if (strTagString != null)
            {
                // Generic
                switch (_strMDIWindowID)
                {
                    case "CPU":
                    case "BusNode":
                        switch (strTagString)
                        {
                            case "Config":
                                ShowPage(_configurationPage);
                                break;

                            case "AdvancedConfig":
                                ShowPage(_advancedConfigurationPage);
                                break;

                            case "ControllerTimingSettings":
                                ShowPage(_controllerTimingSettingsPage);
                                break;

                            case "MotionControlConfig":
                                // The motion-control page is docked with Fill only after it is
                                // shown.
                                ShowPage(_motionControlConfigPage);
                                _motionControlConfigPage.Dock = DockStyle.Fill;
                                break;

                            case "ProcessDataCOMEIPA":
                            case "ProcessDataCOMPND":
                                ShowPage(_jx3WPFElementHost);
                                break;

                            case "ProcessDataBNETH":
                                ShowPage(_jx3WPFElementHost);
                                break;

                            case "EthernetIPAdapterConfig":
                                ShowPage(_ethernetIPAdapterConfigPage);
                                break;

                            case "ProfinetDeviceConfig":

                                ShowPage(_profinetDeviceConfigPage);
                                break;

                            case "FileSystem":
                                // A new file explorer host is built on every selection. The wait
                                // cursor covers the connection attempt and is reset even when it
                                // fails.
                                RemoveAllParents();
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    CreateFileExplorerHost();
                                }
                                finally
                                {
                                    this.Cursor = Cursors.Arrow;
                                }
                                break;
                            case "Setup":
                                HandleControllerSetupClicks(null, _controllerSetupPage,
                                                          _controllerDiagnosticPage);
                                break;
                            case "Diagnostic":
                                HandleControllerSetupClicks(null,
                                                          _controllerDiagnosticPage,
                                                          _controllerSetupPage);
                                break;
                            case "BusNode":
                                ShowPage(_busNodePropertyPage);
                                _busNodePropertyPage.SetValues();
                                break;
                            // The user-defined setup page recalculates its variables and rows each
                            // time it is shown. Its timer starts only in setup mode.
                            case "UserDefinedSetup":
                                ShowPage(_userDefinedSetupPage);
                                _userDefinedSetupPage.CalculateVariables();
                                _userDefinedSetupPage.CheckSetupMode();
                                _userDefinedSetupPage.UpdateVisibleRows(true);
                                if (_mdiClient.GetSetupMode() == true)
                                    _userDefinedSetupPage.SetVisibleTimer(true);
                                break;
                            case "STXVM":
                                ShowPage(_stxvmConfigurationPage);
                                break;

                        }
                        break;

                    case MDI_ID_ETHERCATSLAVE:
                        switch (strTagString)
                        {
                            case "Config":
                                // Slaves with the JX4 module ID show the JX4 host; all other
                                // slaves show the parameter page.
                                if (_hwNode.ID == EtherCatModulInfoProvider.GetModulInfo(EtherCatModulType.JX4).ModulId)
                                {
                                    ShowPage(_etherCatJX4Host);
                                }
                                else
                                {
                                    ShowPage(_etherCatSlaveParametersPage);
                                }
                                break;
                            case "SafetyAxes":
                                ShowPage(_safetyAxesPage);
                                break;
                            case "EoE":
                                ShowPage(_etherCatEoeConfigPage);
                                break;
                            default:
                                // Example: the tag "\Motion Setup\Drive#42" is cut at '#' to
                                // "\Motion Setup\Drive", the ID ShowTopicById expects; a tag
                                // without '#' is used whole. The current setup mode is pushed
                                // after the topic is shown.
                                if (strTagString.StartsWith(NEW_MOTION_SETUP_ROOT_ID))
                                {
                                    // Crop off tag becaused used to mark selected node if sync enabled
                                    var end = strTagString.IndexOf('#');
                                    var id = end < 0 ? strTagString : strTagString.Substring(0, end);
                                    var pageName = id;
                                    ShowPage(_setupContainer.SetupForm);
                                    _setupContainer.ShowTopicById(pageName);
                                    bool bSetupMode = _mdiClient.GetSetupMode();
                                    _setupContainer.SetSetupMode(bSetupMode);
                                }
                                break;
                        }
                        break;

                    case MDI_ID_JX4SLAVE:
                        switch (strTagString)
                        {
                            case "Config":
                                ShowPage(_etherCatJX4Host);
                                break;
                            case "SafetyAxes":
                                break;
                            case "EoE":
                                break;
                            default:
                                break;
                        }
                        break;

                    case MDI_ID_AXIS:
                    case MDI_ID_SHADOWAXIS:
                    case MDI_ID_EXTERNALAXIS:
                    case MDI_ID_EXTERNALAXISJX2:
                        switch (strTagString)
                        {
                            // While the root still carries the plain "MotionSetup" tag, selecting
                            // it shows nothing. Once UpdateMotionSetupTreeNodes retags it with the
                            // root topic, the default branch shows that topic.
                            case "MotionSetup":
                                break;
                            case MDI_ID_AXIS:
                                // An axis of unknown type shows no page at all, and the cut/copy
                                // hook-up at the end is skipped. An exception while reading its
                                // configuration is ignored, and the normal page choice below runs.
                                try
                                {
                                    if(_axisParametersPage != null && AxisType.IsUnknownAxisType(_axisParametersPage.AxisConfigData.AxisType))
                                    {
                                        return;
                                    }
                                }
                                catch(Exception)
                                {}

                                // Only one of the three pages exists in a window. The first
                                // non-null one is shown.
                                if (_axisParametersPage != null)
                                {
                                    ShowPage(_axisParametersPage);
                                }
                                else if (_shadowAxisParametersPage != null)
                                {
                                    ShowPage(_shadowAxisParametersPage);
                                }
                                else if (_externalAxisParametersPage != null)
                                {
                                    ShowPage(_externalAxisParametersPage);
                                }
                                // Every page that is not part of motion setup tells the client
                                // that motion setup is not active.
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            case "AdvancedAxis":
                                ShowPage(_advancedAxisParametersPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            case "EoE":
                                ShowPage(_etherCatEoeConfigPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            // The interface node shows the setup page, just like the Setup node.
                            case "Interface":
                                HandleControllerSetupClicksAxis(null, _controllerSetupPage,
                                                              _controllerDiagnosticPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            case "Setup":
                                HandleControllerSetupClicksAxis(null, _controllerSetupPage,
                                                              _controllerDiagnosticPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            case "Diagnostic":
                                HandleControllerSetupClicksAxis(null, _controllerDiagnosticPage,
                                                              _controllerSetupPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            case "UserDefinedSetup":
                                ShowPage(_userDefinedSetupPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            default:
                                if (strTagString.StartsWith(NEW_MOTION_SETUP_ROOT_ID))
                                {
                                    // Crop off tag becaused used to mark selected node if sync enabled
                                    var end = strTagString.IndexOf('#');
                                    var id = end < 0 ? strTagString : strTagString.Substring(0, end);
                                    var pageName = id;
                                    ShowPage(_setupContainer.SetupForm);
                                    _setupContainer.ShowTopicById(pageName);
                                    _mdiClient.SetMotionSetupActive(false);
                                }
                                break;
                        }
                        break;

                    case MDI_ID_MULTIPLEAXIS:
                        switch (strTagString)
                        {
                            case MDI_ID_AXIS:
                                ShowPage(_multipleAxisParametersPage);
                                break;
                            case "EoE":
                                ShowPage(_etherCatEoeConfigPage);
                                break;
                            default:
                                break;
                        }
                        break;

                    case MDI_ID_MOTIONCONTROL:
                        // With the DX motion setup option on, every node of a MotionControl window
                        // shows the MotionSetupHost.
                        if (SpecialOptions.Eval.DXMotionSetup)
                        {
                            ShowPage(_motionSetupHost);
                            break;
                        }

                        switch (strTagString)
                        {
                            case MDI_ID_MOTIONCONTROL:
                                ShowPage(_axisGroupParametersPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            case "AdvancedAxisGroup":
                                ShowPage(_advancedAxisGroupParametersPage);
                                _mdiClient.SetMotionSetupActive(false);
                                break;

                            case "MotionSetup":
                                // Without a setup container the group motion setup page is shown
                                // and told to navigate. Either way the client is told that motion
                                // setup is active.
                                if (_setupContainer == null)
                                {
                                    ShowPage(_axisGroupMotionSetupPage);
                                    _axisGroupMotionSetupPage.NavigateToURL();
                                }
                                else
                                {
                                    ShowPage(_setupContainer.SetupForm);
                                }
                                _mdiClient.SetMotionSetupActive(true);
                                break;

                            default:
                                if (strTagString.StartsWith(NEW_MOTION_SETUP_ROOT_ID))
                                {
                                    // Crop off tag becaused used to mark selected node if sync enabled
                                    var end = strTagString.IndexOf('#');
                                    var id = end < 0 ? strTagString : strTagString.Substring(0, end);
                                    var pageName = id;
                                    ShowPage(_setupContainer.SetupForm);
                                    _setupContainer.ShowTopicById(pageName);
                                    _mdiClient.SetMotionSetupActive(false);
                                }
                                break;
                        }

                        break;

                    case MDI_ID_GENERICETHERCATMODULE:
                        switch (strTagString)
                        {
                            case "ModuleConfiguration":
                                ShowPage(_moduleConfigurationPage);
                                break;
                            case "IOMapping":
                                ShowPage(_genericEtherCatIOMappingPage);
                                break;
                            default:
                                break;
                        }
                        break;    

                    case "IOModule":
                        // Setup mode is read once and applied to the I/O page after it is shown.
                        bool setupMode = (_mdiClient.GetSetupMode());

                        switch (strTagString)
                        {
                            case "ModuleConfiguration":
                                ShowPage(_moduleConfigurationPage);
                                break;
                            case "Setup":
                                // Setup is shown directly here, not through
                                // HandleControllerSetupClicks. ShowPage still detaches the
                                // diagnostic page, but its timer is not stopped by that helper.
                                ShowPage(_controllerSetupPage);
                                _controllerSetupPage.CheckSetupMode();
                                _controllerSetupPage.SetGroupRow(null);
                                break;
                            case "Diagnostic":
                                HandleControllerSetupClicks(null,
                                                          _controllerDiagnosticPage,
                                                          _controllerSetupPage);
                                break;
                            case "Outputs":
                                ShowPage(_do16OutputPage);
                                _do16OutputPage.SetSetupMode(setupMode);
                                break;
                            case "Inputs":
                                ShowPage(_di16InputPage);
                                _di16InputPage.SetSetupMode(setupMode);
                                break;
                            case "InputsOutputs":
                                ShowPage(_dio16InputOutputPage);
                                _dio16InputOutputPage.SetSetupMode(setupMode);
                                break;
                            case "InputsOrOutputs":
                                ShowPage(_mixInputOutputPage);
                                _mixInputOutputPage.SetSetupMode(setupMode);
                                break;
                            case "UserDefinedSetup":
                                ShowPage(_userDefinedSetupPage);
                                _userDefinedSetupPage.CalculateVariables();
                                _userDefinedSetupPage.CheckSetupMode();
                                _userDefinedSetupPage.UpdateVisibleRows(true);
                                break;
                            case "AnalogInput4":
                                ShowPage(_ai4AnalogInputPage);
                                _ai4AnalogInputPage.SetSetupMode(setupMode);
                                break;
                            case "AnalogOutput4":
                                ShowPage(_ao4AnalogOutputPage);
                                _ao4AnalogOutputPage.SetSetupMode(setupMode);
                                break;
                            case "DMSInputs":
                                ShowPage(_dmsAnalogInputPage);
                                _dmsAnalogInputPage.SetSetupMode(setupMode);
                                break;
                            case "THI2-RTDInputs":
                                ShowPage(_thi2AnalogInputPage);
                                _thi2AnalogInputPage.SetSetupMode(setupMode);
                                break;
                            case "THI2-TCInputs":
                                ShowPage(_thi2AnalogInputPage);
                                _thi2AnalogInputPage.SetSetupMode(setupMode);
                                break;
                            default:
                                break;
                        }
                        break;

                    case "OPCUAServer":
                        switch (strTagString)
                        {
                            case "OPCUAConfig":
                                ShowPage(_opcuaConfigurationPage);
                                break;
                            case "OPCUASymbols":
                                ShowPage(_opcuaSymbolsPage);
                                // The symbols and functions pages are not docked with Fill, so
                                // they are sized to the panel after docking.
                                _opcuaSymbolsPage.Size = splitContainer1.Panel2.Size;
                                break;
                            case "OPCUAFunctions":
                                ShowPage(_opcuaFunctionsPage);
                                _opcuaFunctionsPage.Size = splitContainer1.Panel2.Size;
                                break;
                            default:
                                break;
                        }
                        break;

                    case MDI_ID_CANOPENMASTER:
                        // A CANopen master window shows its page for any tag.
                        ShowPage(_canOpenMasterConfigPage);
                        break;

                    case MDI_ID_GENERICETHERCATSLAVE:
                        switch (strTagString)
                        {
                            case "DeviceParameter":
                                ShowPage(_genericEtherCatSlaveParametersPage);
                                break;
                            case "IOMapping":
                                ShowPage(_genericEtherCatIOMappingPage);
                                break;
                            default:
                                break;
                        }
                        break;

                    case MDI_ID_CANOPENSLAVE:
                        if (strTagString == "DeviceParameter")
                        {
                            ShowPage(_canOpenSlaveParametersPage);                         
                        }
                        break;

                    case "MachineFile":
                        {
                            ShowPage(_applicationKitHost);
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // this is the setup case
                var set = e.Node.Tag as SetupTag;
                // Setup group nodes carry a SetupTag. Its Mode picks the page to show and the one
                // to detach, and its group is passed to SetGroupRow.
                if (set != null)
                {
                    switch (set.Mode)
                    {
                        case "Setup":
                            HandleControllerSetupClicks(set, _controllerSetupPage, _controllerDiagnosticPage);
                            break;

                        case "Diagnostic":
                            HandleControllerSetupClicks(set, _controllerDiagnosticPage, _controllerSetupPage);
                            break;
                    }
                }
            }

            // After each selection, menu-state handlers are hooked to the controls of the shown
            // page, so cut and copy follow the focused text box, combo box or grid.
            AddEventHandlersForCutCopy(splitContainer1.Panel2.Controls);
        }
        #endregion

        private void Panel2Scroll(object sender, ScrollEventArgs e)
        {
            // Same refresh rule as the wheel handler, applied when the page panel scrolls.
            if (HardwareManagerMDITreeView.SelectedNode?.Tag == null) return;

            switch (HardwareManagerMDITreeView.SelectedNode.Tag as string)
            {
                case "FileSystem":
                    _fileExplorerHost.Refresh();
                    break;
                case "ProcessDataBNETH":
                case "ProcessDataCOMPND":
                case "ProcessDataCOMEIPA":
                    _jx3WPFElementHost.Refresh();
                    break;
                case "OPCUAConfig":
                    _opcuaConfigurationPage.Refresh();
                    break;
                case "OPCUAFunctions":
                    _opcuaFunctionsPage.Refresh();
                    break;
                case "OPCUASymbols":
                    _opcuaSymbolsPage.Refresh();
                    break;
            }
        }

        private void AddEventHandlersForCutCopy(Control.ControlCollection ctrlColl)
        {
            // Walks the control tree recursively. Text boxes and combo boxes update menu state on
            // mouse-up and key-up, grids on selection change, and each grid's current selection is
            // applied at once.
            foreach (Control ctrl in ctrlColl)
            {
                var textBox = ctrl as TextBox;
                if (textBox != null)
                {
                    textBox.MouseUp += TextBoxMouseUp;
                    textBox.KeyUp += TextBoxKeyUp;
                }
                else
                {
                    var comboBox = ctrl as ComboBox;
                    if (comboBox != null)
                    {
                        comboBox.MouseUp += ComboBoxMouseUp;
                        comboBox.KeyUp += ComboBoxKeyUp;
                    }
                    else
                    {
                        var dataGridView = ctrl as DataGridView;
                        if (dataGridView != null)
                        {
                            dataGridView.SelectionChanged += DataGridViewSelectionChanged;
                            DataGridViewSelectionChanged(dataGridView, new EventArgs());
                        }
                    }
                }
                if (ctrl.Controls.Count > 0)
                {
                    AddEventHandlersForCutCopy(ctrl.Controls);
                }
            }
        }

        private void DataGridViewSelectionChanged(object sender, EventArgs e)
        {
            // The cut item needs a non-empty selection with no read-only cell; copy needs only a
            // non-empty selection. Example: two cells selected, one read-only: copy enabled, cut
            // disabled.
            var dataGridView = sender as DataGridView;
            if (dataGridView == null)
                return;

            bool bCanCut = (dataGridView.SelectedCells.Count > 0);
            bool bCanCopy = bCanCut && !SelectionReadOnly(dataGridView.SelectedCells);
            _mdiClient.EnableCutInMenu(bCanCopy);
            _mdiClient.EnableCopyInMenu(bCanCut);
        }

        private static bool SelectionReadOnly(System.Collections.IEnumerable selColl)
        {            
            // OR-fold starting at false: true if any cell is read-only, and false for an empty
            // selection.
            return selColl.Cast<DataGridViewCell>().Aggregate(false, (current, cell) => current | cell.ReadOnly);
        }

        private void ComboBoxKeyUp(object sender, KeyEventArgs e)
        {
            // Cut and copy are both enabled exactly when the combo box has selected text. The
            // three handlers below follow the same rule for key-up and mouse-up.
            var comboBox = sender as ComboBox;
            if (comboBox == null)
                return;

            bool bEnable = (!string.IsNullOrEmpty(comboBox.SelectedText));
            _mdiClient.EnableCutInMenu(bEnable);
            _mdiClient.EnableCopyInMenu(bEnable);
        }

        private void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;

            bool bEnable = (!string.IsNullOrEmpty(textBox.SelectedText));
            _mdiClient.EnableCutInMenu(bEnable);
            _mdiClient.EnableCopyInMenu(bEnable);
        }

        private void ComboBoxMouseUp(object sender, MouseEventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox == null)
                return;

            bool bEnable = (!string.IsNullOrEmpty(comboBox.SelectedText));
            _mdiClient.EnableCutInMenu(bEnable);
            _mdiClient.EnableCopyInMenu(bEnable);
        }

        private void TextBoxMouseUp(object sender, MouseEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
                return;

            bool bEnable = (!string.IsNullOrEmpty(textBox.SelectedText));
            _mdiClient.EnableCutInMenu(bEnable);
            _mdiClient.EnableCopyInMenu(bEnable);
        }

        private void HandleControllerSetupClicks(SetupTag setupTag,
                                                   ControllerSetupPage contSetupPage,
                                                   ControllerSetupPage contSetupPageToDeactivate)
        {
            // If contSetupPage is already docked, only the group row changes. Otherwise the other
            // page is detached (in setup mode its timer is stopped and it is marked not visible),
            // this one is shown, its mode and visible rows are refreshed, and its timer starts in
            // setup mode. A null setupTag passes no group.
            var hasNotChanged = (contSetupPage.Parent == splitContainer1.Panel2);
            if (!hasNotChanged)
            {
                if (contSetupPageToDeactivate != null)
                {
                    if (_mdiClient.GetSetupMode())
                    {
                        contSetupPageToDeactivate.SetVisibleTimer(false);
                        contSetupPageToDeactivate.IsSetupVisible = false;
                    }

                    contSetupPageToDeactivate.Parent = null;
                }
                ShowPage(contSetupPage);
                contSetupPage.CheckSetupMode();
                contSetupPage.UpdateVisibleRows(true);
                if (_mdiClient.GetSetupMode())
                    contSetupPage.SetVisibleTimer(true);
            }
            contSetupPage.SetGroupRow(setupTag?.SetupGroup);
        }

        private void HandleControllerSetupClicksAxis(SetupTag setupTag,
                                                   ControllerSetupPage contSetupPage,
                                                   ControllerSetupPage contSetupPageToDeactivate)
        {
            // Same steps as HandleControllerSetupClicks, but a missing page is ignored, because an
            // Ethernet axis may have no setup or diagnostic page.
            if (contSetupPage == null) return;

            var hasNotChanged = (contSetupPage.Parent == splitContainer1.Panel2);
            if (!hasNotChanged)
            {
                if (contSetupPageToDeactivate != null)
                {
                    if (_mdiClient.GetSetupMode())
                    {
                        contSetupPageToDeactivate.SetVisibleTimer(false);
                        contSetupPageToDeactivate.IsSetupVisible = false;
                    }

                    contSetupPageToDeactivate.Parent = null;
                }
                ShowPage(contSetupPage);
                contSetupPage.CheckSetupMode();
                contSetupPage.UpdateVisibleRows(true);
                if (_mdiClient.GetSetupMode())
                    contSetupPage.SetVisibleTimer(true);
            }
            contSetupPage.SetGroupRow(setupTag?.SetupGroup);
        }

        #region Others

        // Sets the total size of the window
        // Parameters : width, height, x, y
        public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
        {
            // Returns early when nothing changed, so repeated calls cause no extra layout pass.
            // Otherwise position and size are set in one suspended layout.
            var pt = new Point(nxPos, nyPos);
            var size = new Size(nWidth, nHeight);

            // setting the position effects the ClientRect and causes a recursive Resize call from Designer
            if (Location == pt && Size == size) return;

            SuspendLayout();
            Location = pt;
            Size = size;
            ResumeLayout(true);
        }

        // Saves the controllerdata for the current module
        // Parameters: controllerdata object
        public void SetControllerData(IControllerData cData)
        {
            // For CPU windows this must run before CreateComponents, which marks and fills the
            // data without a null check.
            _controllerData = cData;
        }

        // Get the current controllerdata for the current shown page
        public void RefreshControllerData()
        {
            // Only windows with a configuration page refresh anything.
            _configurationPage?.RefreshControllerData();
        }

        // Update the controllerdata of the configuration page
        public void UpdateControllerData(IControllerData cData, bool bCPUOnly)
        {
            // Ignored when there is no configuration page. With bCPUOnly set, it applies only to
            // CPU windows.
            if (_configurationPage != null)
            {
                if (bCPUOnly && _strMDIWindowID != "CPU")
                {
                    return;
                }

                _configurationPage.UpdateControllerData(cData);
            }
        }

        // Update the version shown on the configuration page
        public void UpdateVersion(IControllerData cData)
        {
            _configurationPage?.SetVersion(cData);
        }

        // Get the current controllerdata for the current shown page
        public IControllerData GetControllerData()
        {
            // Reads the data back from the configuration page and caches it in _controllerData.
            // Windows without that page return null even if _controllerData is set.
            if (_configurationPage != null)
            {
                _controllerData = _configurationPage.GetControllerData();
            }

            return _configurationPage != null ? _controllerData : null;
        }

        // Returns the existing hwnode only
        public HardwareNode GetHwNode()
        {
            return _hwNode;
        }

        // Get the Name/Config information for this window
        public void SetProjectConfig(string strPrj, string strConfig, bool bSTX)
        {
            // Must come before CreateComponents; both names have to be non-empty for the window to
            // build anything.
            _strPrj = strPrj;
            _strConfig = strConfig;
            _bSTX = bSTX;
        }

        // Get the Name/Config information for this window
        public void GetProjectConfig(out string strPrj, out string strConfig)
        {
            strPrj = _strPrj;
            strConfig = _strConfig;
        }

        private ProjectConfig ProjectConfig
        {
            // A new key object on each read, used to ask the project service for the context.
            get
            {
                return new ProjectConfig(_strPrj, _strConfig);
            }
        }

        internal AxisGroupData RefreshAxisGroupData()
        {
            // The group parameters page saves its data first and refreshes the advanced page
            // before returning. Otherwise the motion setup host's data is returned. Failing both,
            // only the timing settings page is updated and null is returned.
            if (_axisGroupParametersPage != null)
            {
                _axisGroupParametersPage.SaveAxisGroupData();
                _advancedAxisGroupParametersPage?.RefreshAxisData();
                return _axisGroupParametersPage.GetAxisGroupData();
            }

            if (_motionSetupHost != null)
            {
                return _motionSetupHost.AxisGroupData;
            }

            _controllerTimingSettingsPage?.UpdateTimingSettings();
            return null;
        }

        internal IAxisGroupData GetAxisGroupData()
        {
            // Like RefreshAxisGroupData but without saving. Null when the window holds no group.
            if (_axisGroupParametersPage != null)
            {
                return _axisGroupParametersPage.GetAxisGroupData();
            }

            if (_motionSetupHost != null)
            {
                return _motionSetupHost.AxisGroupData;
            }

            return null;
        }       

        // adds or removes AdvancedNode if ModuleUnitsAvailable is set to correct value
        public void SetAdvancedNode(bool bUnitsAvailable)
        {
            // Idempotent: the node is added only if missing and removed only if present.
            if (bUnitsAvailable)
            {
                if (_advancedNode == null)
                {
                    _advancedNode = AddAdvancedNode();
                }
            }
            else
            {
                if (_advancedNode != null)
                {
                    RemoveAdvancedNode();
                    _advancedNode = null;
                }
            }
        }

        // adds the advanced node if ModuleUnitsAvailable is set
        private TreeNode AddAdvancedNode()
        {
            // The advanced group node is appended after all existing top-level nodes.
            TreeNode axisNode = HardwareManagerMDITreeView.Nodes.Add(Resources.
                                                                  AdvancedAxisGroupParameters);
            axisNode.Tag = "AdvancedAxisGroup";
            return axisNode;
        }

        // removes the advanced node if it is not longer needed
        private void RemoveAdvancedNode()
        {
            // Removes only the first top-level node tagged "AdvancedAxisGroup" and returns at
            // once, so the collection is not enumerated again after the change.
            foreach (TreeNode axisNode in HardwareManagerMDITreeView.Nodes.Cast<TreeNode>().Where(treeNode => treeNode.Tag != null).Select(treeNode => new { treeNode, strTag = treeNode.Tag as string }).Where(a => a.strTag != null && a.strTag == "AdvancedAxisGroup").Select(a => a.treeNode))
            {
                HardwareManagerMDITreeView.Nodes.Remove(axisNode);
                return;
            }
        }

        // sets the bMDIDocumentModified bool if it is changed, also sets changes in project too
        public void SetMDIDocumentModified(bool bModified)
        {
            // Only a change of state counts: calls with the current value return early; going from
            // true to false only clears the flag; going from false to true also marks the project
            // modified in the host.
            if (!bModified && !_bMDIDocumentModified)
            {
                return;
            }
            if (bModified && _bMDIDocumentModified)
            {
                return;
            }
            _bMDIDocumentModified = bModified;
            if (bModified)
            {
                _mdiClient.HWMClient.SetProjectModified(_strPrj, true);
            }
        }

        // resets last mouse activate info
        protected override void WndProc(ref Message m)
        {
            // Only messages for this form's own handle are examined. Every message, handled or
            // not, still goes to base.WndProc at the end.
            if (IsHandleCreated)
            {
                if (m.HWnd.Equals(Handle))
                {
                    switch (m.Msg)
                    {
                        case WM_MOUSEACTIVATE:
                            _bMouseActivate = true;
                            // WM_MOUSEACTIVATE is sent before WM_PARENTNOTIFY, but may be interleaved by WM_PAINT
                            break;

                        case WM_PARENTNOTIFY:
                            // Right button: lParam packs x in the low word and y in the high word,
                            // in client coordinates, and the bytes are read little-endian.
                            // Example: lParam 0x00C80064 gives bytes 64 00 C8 00, so X = 100 and Y
                            // = 200.
                            if (m.WParam.ToInt64() == WM_RBUTTONDOWN)
                            {
                                var param = BitConverter.GetBytes((int)m.LParam);
                                var pt = new Point { X = param[0] + param[1] * 256, Y = param[2] + param[3] * 256 };
                                HandleRButtonDown(pt);
                            }
                            else if (m.WParam.ToInt64() == WM_LBUTTONDOWN)
                            {
                                // A left click anywhere in the window closes the host's popup menu
                                // and both clients' context menus.
                                _mdiClient.HWMClient.CloseMFCPopupMenu(true);
                                _mdiClient.HWMClient.CloseContextMenuStrip();
                                _mdiClient.HWMSetupClient.CloseContextMenuStrip();
                            }
                            break;

                        case WM_CUT:
                            // Clipboard commands go to the focused control in the page panel. A
                            // grid gets a Ctrl+X or Ctrl+C keystroke through SendKeys; other
                            // controls get the same message on their own handle.
                            Control cutCtrl = Solnolia.Common.FocusHelper.GetFocusControl(splitContainer1.Panel2.Controls);
                            if (cutCtrl != null)
                            {
                                if (cutCtrl is DataGridView)
                                {
                                    SendKeys.SendWait("^x");
                                }
                                else
                                {
                                    SendMessage(cutCtrl.Handle, WM_CUT, IntPtr.Zero, IntPtr.Zero);
                                }
                            }
                            break;
                        case WM_COPY:
                            Control copyCtrl = Solnolia.Common.FocusHelper.GetFocusControl(splitContainer1.Panel2.Controls);
                            if (copyCtrl != null)
                            {
                                if (copyCtrl is DataGridView)
                                {
                                    SendKeys.SendWait("^c");
                                }
                                else
                                {
                                    SendMessage(copyCtrl.Handle, WM_COPY, IntPtr.Zero, IntPtr.Zero);
                                }
                            }
                            break;

                        case WM_PASTE:
                            Control pasteCtrl = Solnolia.Common.FocusHelper.GetFocusControl(splitContainer1.Panel2.Controls);
                            if (pasteCtrl != null)
                            {
                                // For the IP address control, the clipboard text goes into
                                // whichever field box is active inside it. Other controls receive
                                // WM_PASTE.
                                var ipAddressControl = pasteCtrl as IPAddressControlLib.IPAddressControl;
                                if (ipAddressControl != null && ipAddressControl.ActiveControl != null)
                                {
                                    var activeTextBox = ipAddressControl.ActiveControl as TextBox;
                                    if (activeTextBox != null)
                                    {
                                        activeTextBox.Paste(System.Windows.Forms.Clipboard.GetText());
                                    }
                                }
                                else
                                {
                                    SendMessage(pasteCtrl.Handle, WM_PASTE, IntPtr.Zero, IntPtr.Zero);
                                }
                            }
                            break;
                    }
                }
            }

            base.WndProc(ref m);
        }

        // change the setup mode in all pages, if MDI Window ID has defined a page
        public void SetSetupMode(bool bSetupMode)
        {
            // Forwards setup mode only to pages this window type can own. The default branch
            // covers I/O modules ("IOModule"), UDS and generic EtherCAT windows, and
            // null-conditional calls skip pages that were never built.
            switch (_strMDIWindowID)
            {
                case "BusNode":
                case "CPU":
                    _controllerSetupPage?.SetSetupMode(bSetupMode);
                    _controllerDiagnosticPage?.SetSetupMode(bSetupMode);
                    _userDefinedSetupPage?.SetSetupMode(bSetupMode);
                    _stxvmConfigurationPage?.SetSetupMode(bSetupMode);
                    _advancedConfigurationPage?.SetSetupMode(bSetupMode);
                    break;

                case MDI_ID_ETHERCATMASTER:
                    _etherCatDiagnosticPage?.SetSetupMode(bSetupMode);
                    break;

                case MDI_ID_ETHERCATSLAVE:
                    // JX4-type slaves forward to the JX4 host; other slaves forward to their
                    // motion setup container, if any.
                    if (_hwNode.ID == EtherCatModulInfoProvider.GetModulInfo(EtherCatModulType.JX4).ModulId)
                    {
                        if (_etherCatJX4Host != null)
                        {
                            _etherCatJX4Host.SetSetupMode(bSetupMode);
                        }
                    }
                    else
                    {
                        _setupContainer?.SetSetupMode(bSetupMode);
                    }
                    break;

                case MDI_ID_JX4SLAVE:
                    if (_etherCatJX4Host != null)
                    {
                        _etherCatJX4Host.SetSetupMode(bSetupMode);
                    }
                    break;

                case MDI_ID_AXIS:
                case MDI_ID_SHADOWAXIS:
                case MDI_ID_EXTERNALAXIS:
                case MDI_ID_EXTERNALAXISJX2:
                    _axisParametersPage?.SetSetupMode(bSetupMode);
                    _setupContainer?.SetSetupMode(bSetupMode);
                    _controllerSetupPage?.SetSetupMode(bSetupMode);
                    _controllerDiagnosticPage?.SetSetupMode(bSetupMode);
                    _userDefinedSetupPage?.SetSetupMode(bSetupMode);
                    break;
                case MDI_ID_MOTIONCONTROL:
                    _axisGroupMotionSetupPage?.SetSetupMode(bSetupMode);
                    _setupContainer?.SetSetupMode(bSetupMode);
                    _motionSetupHost?.SetSetupMode(bSetupMode);
                    break;
                case "MachineFile":
                    // The application kit host is expected to exist in MachineFile windows.
                    _applicationKitHost.SetSetupMode(bSetupMode);
                    break;
                default:
                    _controllerSetupPage?.SetSetupMode(bSetupMode);
                    _controllerDiagnosticPage?.SetSetupMode(bSetupMode);
                    _userDefinedSetupPage?.SetSetupMode(bSetupMode);
                    _do16OutputPage?.SetSetupMode(bSetupMode);
                    _di16InputPage?.SetSetupMode(bSetupMode);
                    _dio16InputOutputPage?.SetSetupMode(bSetupMode);
                    _mixInputOutputPage?.SetSetupMode(bSetupMode);
                    _ai4AnalogInputPage?.SetSetupMode(bSetupMode);
                    _ao4AnalogOutputPage?.SetSetupMode(bSetupMode);
                    _dmsAnalogInputPage?.SetSetupMode(bSetupMode);
                    _thi2AnalogInputPage?.SetSetupMode(bSetupMode);
                    _pdoMappingHost?.SetSetupMode(bSetupMode);
                    break;
            }         
        }

        public void SetOnlineInfo(int nOnlineInfo)
        {
            // Only CPU and MachineFile windows use online info. For CPU the int is cast to
            // OnlineMode as it is.
            switch (_strMDIWindowID)
            {
                case "CPU":
                {
                    if (_configurationPage != null)
                    {
                        _configurationPage.OnlineInfo = (OnlineMode)nOnlineInfo;
                    }

                    break;
                }
                case "MachineFile":
                {
                    if (_applicationKitHost != null)
                    {
                        _applicationKitHost.SetOnlineInfo(nOnlineInfo);
                    }

                    break;
                }
            }
        }

        // some other module has changed the IOInfos, so we should update our IOs
        public void UpdateIoInfos()
        {
            // Called when another module changed the IO info. Each existing I/O page reloads its
            // IOs.
            _dio16InputOutputPage?.UpdateIos();
            _di16InputPage?.UpdateIos();
            _do16OutputPage?.UpdateIos();
            _mixInputOutputPage?.UpdateIos();
            _ao4AnalogOutputPage?.UpdateIos();
            _ai4AnalogInputPage?.UpdateIos();
            _dmsAnalogInputPage?.UpdateIos();
            _thi2AnalogInputPage?.UpdateIos();
            _pdoMappingHost?.UpdateIos();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Runs first for every key because KeyPreview is set. A plain F10 remembers the
            // focused page control for SetFocusToForm.
            if ((e.KeyCode == Keys.F10) && !e.Alt && !e.Shift && !e.Control)
            {
                RememberActiveControl();
            }

            // Keys that KeyHelper claims go to the host as key code plus modifier flags and are
            // marked handled.
            if (Solnolia.Common.KeyHelper.HandleKeyDown(e))
            {
                _mdiClient.HandleKeyDown(Convert.ToInt32(e.KeyCode), e.Alt, e.Shift, e.Control);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F1)
            {
                // Gathers help context: the focused page control's form name, control name and
                // handle, unless the tree has focus. It then walks from the selected node up
                // through its parents until a non-empty string tag is found.
                string windowName = string.Empty;
                string controlName = string.Empty;
                IntPtr hWnd = IntPtr.Zero;
                if (!HardwareManagerMDITreeView.Focused)
                {
                    Control ctrl = Solnolia.Common.FocusHelper.GetFocusControl(splitContainer1.Panel2.Controls);
                    if (ctrl != null)
                    {
                        Form ctrlForm = ctrl.FindForm();
                        if (ctrlForm != null)
                        {
                            windowName = ctrlForm.Name;
                            controlName = ctrl.Name;
                            hWnd = ctrl.Handle;
                            _helpControl = ctrl;
                        }
                    }
                }
                var setupTopicID = string.Empty;
                for (TreeNode treeNode = HardwareManagerMDITreeView.SelectedNode; treeNode != null && string.IsNullOrEmpty(setupTopicID); treeNode = treeNode.Parent)
                {
                    if (treeNode.Tag != null)
                    {
                        setupTopicID = treeNode.Tag as string;
                        // For motion setup tags the help ID is the part from '#' on, with '#'
                        // kept: "\Motion Setup\Drive#42" gives "#42". A tag without '#' is passed
                        // whole, e.g. "Config". When the focused control sits on the setup form,
                        // the window details are cleared so only the topic ID counts.
                        if (!string.IsNullOrEmpty(setupTopicID) && setupTopicID.Contains("#"))
                        {
                            var pos = setupTopicID.IndexOf('#');
                            setupTopicID = (pos < 0) ? "" : (setupTopicID + " ").Substring(pos).Trim();
                            if (!string.IsNullOrEmpty(windowName) && _setupContainer != null && _setupContainer.SetupForm.Name.Equals(windowName))
                            {
                                windowName = string.Empty;
                                controlName = string.Empty;
                                hWnd = System.IntPtr.Zero;
                            }
                        }
                    }
                }
                _mdiClient.SetHelpID(setupTopicID, hWnd, windowName, controlName);
            }

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Held arrow keys on setup nodes: a press less than 5,000,000 ticks after the last
                // one blocks page switching. Example: presses 200 ms apart are 2,000,000 ticks, so
                // _bAllowSelect turns false and HandleAfterSelect skips the nodes passed over.
                if (HardwareManagerMDITreeView.Focused && HardwareManagerMDITreeView.SelectedNode.Tag != null)
                {
                    if (HardwareManagerMDITreeView.SelectedNode.Tag is SetupTag ||
                        HardwareManagerMDITreeView.SelectedNode.Tag.ToString() == "Setup" ||
                        HardwareManagerMDITreeView.SelectedNode.Tag.ToString() == "Diagnostic")
                    {
                        var diff = DateTime.Now.Ticks - _ticks;
                        _bAllowSelect = (diff > 5000000);   // Arrow-Key no longer pressed for 500ms ?
                        _ticks = DateTime.Now.Ticks;

                    }
                }
            }
            base.OnKeyDown(e);
        }



        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyValue == 18) // Alt key
            {
                // The release is turned into an F10 keystroke for the active window.
                SendKeys.SendWait("{F10}");
                e.Handled = true;
            }

            // Once the arrow key is released, the held-back selection is replayed: pending
            // messages are processed first, then OnAfterSelect runs for the node selected now.
            if (!_bAllowSelect)
            {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    _bAllowSelect = true;
                    Application.DoEvents();
                    OnAfterSelect(HardwareManagerMDITreeView,
                        new TreeViewEventArgs(HardwareManagerMDITreeView.SelectedNode));
                }
            }
            base.OnKeyUp(e);
        }

        private void HandleRButtonDown(Point pt)
        {
            // get screen point
            if (splitContainer1.Panel2 == null)
            {
                return;
            }
            // pt is in this form's client coordinates. It is converted to screen coordinates, and
            // the control under it is searched in the page panel, then in the tree panel.
            var winPt = this.PointToScreen(pt);
            Control winCtrl = Solnolia.Common.FocusHelper.GetClickedControl(splitContainer1.Panel2, winPt);
            if (winCtrl == null)
            {
                winCtrl = Solnolia.Common.FocusHelper.GetClickedControl(splitContainer1.Panel1, winPt);
            }

            // take it as control
            Control actCtrl = winCtrl;
            // Descends while the hit control has children, keeping the deepest control found.
            while (winCtrl != null && winCtrl.Controls.Count > 0)
            {
                winCtrl = Solnolia.Common.FocusHelper.GetClickedControl(winCtrl, winPt);
                if (winCtrl != null)
                {
                    actCtrl = winCtrl;
                }
            }

            // take control, find window to find the ID
            Form ctrlForm = actCtrl?.FindForm();
            if (ctrlForm == null)
            {
                return;
            }

            // The clicked control becomes the tooltip target and is reported to the host as help
            // context with no topic ID.
            _helpControl = actCtrl;
            var windowName = ctrlForm.Name;
            var controlName = actCtrl.Name;
            IntPtr hWnd = actCtrl.Handle;
            _mdiClient.SetHelpID(string.Empty, hWnd, windowName, controlName);
        }

        // Save the last active control, if F10 was pressed.
        private void RememberActiveControl()
        {
            // Cleared first, so with the tree focused nothing is remembered and SetFocusToForm
            // falls back to the tree.
            _lastActiveControl = null;

            if (!HardwareManagerMDITreeView.Focused)
            {
                _lastActiveControl = Solnolia.Common.FocusHelper.GetFocusControl(splitContainer1.Panel2.Controls);
            }
        }

        // Set the focus to a specific control. Returns true, if succeeded.
        private bool SetFocusControl(Control.ControlCollection ctrlColl, Control focusCtrl)
        {
            // Depth-first search for this exact control instance. It focuses it and returns true,
            // or returns false when it is no longer in the panel.
            foreach (Control ctrl in ctrlColl.Cast<Control>().Where(ctrl => ctrl != null))
            {
                if (ctrl == focusCtrl)
                {
                    ctrl.Focus();
                    return true;
                }

                if (ctrl.Controls.Count > 0 && SetFocusControl(ctrl.Controls, focusCtrl))
                {
                    return true;
                }
            }

            return false;
        }

        // called by MotionSetupHost.
        // 1. Checks whether verified is set.
        // 2. Create nodes if verified and setup were activated, delete it if verification or setup were deactivated
        // 3. Reload Motion Setup if parameter (bool bReloadMotionSetup) is set to true
        //
        public void AdjustMotionSetupTreeNode(bool bReloadMotionSetup, string strAxisOrAxisGroupName)
        {
            // Nothing happens outside the active configuration or when the project service has no
            // context for this project.
            if (!IsActiveConfiguration())
                return;

            var project = Solnolia.Common.Services.ServiceProvider.Get<Solnolia.Common.Services.Interfaces.IProjectService>().ProjectContext(ProjectConfig);
            if (project == null)
                return;

            // bVerified starts true, so an axis page that returns null data counts as verified.
            // Window IDs not listed count as not verified.
            bool bVerified = true;
            IAxis axisData = null;
            AxisGroupData axisGroupData = null;
            switch (_strMDIWindowID)
            {
                case MDI_ID_ETHERCATSLAVE:
                case MDI_ID_JX4SLAVE: // No Axis -> Open no Tree Node 
                    return;

                case MDI_ID_AXIS:
                    axisData = _axisParametersPage.GetAxisData();
                    if (axisData == null)
                        break;
                    bVerified = axisData.Verified;
                    break;

                case MDI_ID_SHADOWAXIS:
                    axisData = _shadowAxisParametersPage.GetAxisData();
                    if (axisData == null)
                        break;
                    bVerified = axisData.Verified;

                    // Shadow axes also refresh their data sources and the advanced page after the
                    // check.
                    _shadowAxisParametersPage.RefreshDataSources();
                    _advancedAxisParametersPage?.RefreshDataSource();

                    break;

                case MDI_ID_EXTERNALAXIS:
                case MDI_ID_EXTERNALAXISJX2:
                    axisData = _externalAxisParametersPage.GetAxisData();
                    if (axisData == null)
                        break;
                    bVerified = axisData.Verified;
                    _externalAxisParametersPage.RefreshDataSources();
                    break;

                case MDI_ID_MOTIONCONTROL:
                    if (_axisGroupParametersPage != null)
                    {
                        axisGroupData = _axisGroupParametersPage.GetAxisGroupData();
                        if (axisGroupData == null)
                            break;
                        var axisGroupHardwareConfig = _mdiClient.HWMClient.GetHardwareConfigAxisGroupData(_strPrj, _strConfig, axisGroupData.Name);
                        // When the hardware configuration has the group, its Verified flag wins
                        // over the page's copy.
                        bVerified = (axisGroupHardwareConfig == null ? axisGroupData.Verified : axisGroupHardwareConfig.Verified);
                    }
                    else if (_motionSetupHost != null)
                    {
                        axisGroupData = _motionSetupHost.AxisGroupData;
                        if (axisGroupData == null)
                            break;
                        var axisGroupHardwareConfig = _mdiClient.HWMClient.GetHardwareConfigAxisGroupData(_strPrj, _strConfig, axisGroupData.Name);
                        bVerified = (axisGroupHardwareConfig == null ? axisGroupData.Verified : axisGroupHardwareConfig.Verified);
                    }    
                    break;
                default:
                    bVerified = false;
                    break;
            }

            // bCreateTreeNode notes a node created on this call. Placement matches
            // CreateComponents: before the interface node, else before Setup, else last.
            bool bCreateTreeNode = false;
            if (bVerified)
            {
                if (_motionSetupNode == null)
                {
                    if (_interfaceParentNode != null)
                    { 
                        _motionSetupNode = HardwareManagerMDITreeView.Nodes.Insert(_interfaceParentNode.Index,
                            Resources.MotionSetup);
                    }
                    else if (_setupNode != null)
                    { 
                        _motionSetupNode = HardwareManagerMDITreeView.Nodes.Insert(_setupNode.Index,
                            Resources.MotionSetup);
                    }
                    else
                    { 
                        _motionSetupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.MotionSetup);
                    }

                    _motionSetupNode.Tag = "MotionSetup";
                    bCreateTreeNode = true;
                }
            }
            else
            {
                if (_motionSetupNode != null)
                {
                    // Removing the node moves the selection to the first top-level node.
                    HardwareManagerMDITreeView.Nodes.Remove(_motionSetupNode);
                    _motionSetupNode = null;
                    HardwareManagerMDITreeView.SelectedNode = HardwareManagerMDITreeView.Nodes[0];
                }
            }

            // With no node, or when no reload was asked for, only the tree changes.
            if (_motionSetupNode == null || !bReloadMotionSetup)
            {
                return;
            }

            // For an axis, a node created on this call needs the full reload, which also builds
            // its children. An existing node only gets the new axis data.
            if (axisData != null)
            {
                if ((_setupContainer != null))
                {
                    if (bCreateTreeNode)
                    {
                        ReloadMotionSetup();
                    }
                    else
                    {
                        _setupContainer.SetHardware(axisData, project);
                    }
                }
            }
            else if (axisGroupData != null)
            {
                // Position of the selected node among the top-level nodes, -1 when it is nested.
                int selectedIndex = HardwareManagerMDITreeView.Nodes.IndexOf(HardwareManagerMDITreeView.SelectedNode);

                // The browser page reloads when the changed name is empty, the group's own name,
                // or the name of one of its members.
                if ((string.IsNullOrEmpty(strAxisOrAxisGroupName) ||
                     Equals(strAxisOrAxisGroupName, axisGroupData.Name) ||
                     axisGroupData.Members.Any(m => Equals(m.Name, strAxisOrAxisGroupName))) &&
                     _axisGroupMotionSetupPage != null)
                {
                    string url = _mdiClient.GetURLForAxisGroup(_strPrj, _strConfig, axisGroupData.Name);
                    _axisGroupMotionSetupPage.Reload(url);

                    // The callback is armed only when the first node is selected and a group
                    // parameters page exists. ReloadCompleted then restores focus.
                    if (selectedIndex == 0 && _axisGroupParametersPage != null)
                    {
                        // Select motion setup after reloading
                        AsyncCallback asyncCallback = ReloadCompleted;
                        _axisGroupMotionSetupPage.SetReloadCompletedCallback(asyncCallback);
                    }
                }

                if ((_setupContainer != null))
                {
                    _setupContainer.SetHardware(axisGroupData, project);
                }
            }

            // The host refreshes its MC-Global data on every call that gets this far.
            _mdiClient.HWMClient.RefreshMCGlobal(_strPrj, _strConfig);
        }

        private void ReloadCompleted(IAsyncResult result)
        {
            // We get here when user has selected preceeding tree node but
            // it's too late to prevent that the Motion Setup is selected in the Browser. So
            // the focus must be reactivated
            _mdiClient.ActivateMDIWindow();

            // One-shot: the callback is removed before focus is restored.
            _axisGroupMotionSetupPage?.SetReloadCompletedCallback(null);

            // Adjust keyboard input focus
            if(_axisParametersPage?.ActiveControl != null)
            {
                _axisParametersPage.ActiveControl.Select();
                _axisParametersPage.ActiveControl.Focus();
            }

            if(_shadowAxisParametersPage?.ActiveControl != null)
            {
                _shadowAxisParametersPage.ActiveControl.Select();
                _shadowAxisParametersPage.ActiveControl.Focus();
            }

            if(_axisGroupParametersPage?.ActiveControl != null)
            {
                _axisGroupParametersPage.ActiveControl.Select();
                _axisGroupParametersPage.ActiveControl.Focus();
            }

            if(_motionSetupHost?.ActiveControl != null)
            {
                _motionSetupHost.ActiveControl.Select();
                _motionSetupHost.ActiveControl.Focus();
            }
        }

        // This procedure adds a node treenode to the tree, pretty usefull
        public void AddSetupGroupNode(SetupGroup setupGroup, int nDepth, int nTableRow, string strMode)
        {
            // Needs a Setup or Diagnostic node, picked by strMode. nDepth descends through the
            // last child on each level: depth 2 with Setup children [A, B], where B has [C], puts
            // the new node under C. Shallower trees stop at the deepest last child. An unknown
            // mode leaves no parent, and nothing is added.
            if (_setupNode == null && _diagnosticNode == null)
            {
                return;
            }

            TreeNode nodeToAdd = null;

            switch (strMode)
            {
                case "Setup":
                    nodeToAdd = _setupNode;
                    break;

                case "Diagnostic":
                    nodeToAdd = _diagnosticNode;
                    break;
            }

            SetupTag setupTag;
            for (int nchilds = 0; nchilds < nDepth; nchilds++)
            {
                if (nodeToAdd != null && nodeToAdd.Nodes.Count > 0)
                {
                    nodeToAdd = nodeToAdd.Nodes[nodeToAdd.Nodes.Count - 1];
                }
            }
            if (nodeToAdd == null)
            {
                return;
            }

            TreeNode tr = nodeToAdd.Nodes.Add(setupGroup.Name);
            // The tag carries row, mode and group, which HandleAfterSelect uses to pick the page
            // and scroll to the group.
            setupTag = new SetupTag
                              {
                                  TableRow = nTableRow,
                                  Mode = strMode,
                                  SetupGroup = setupGroup
                              };
            tr.Tag = setupTag;
        }

        // Expands the siblings of setup and diagnostic node after adding groupnodes with setup or diagnostic pages
        public void ExpandSetupAndDiagnosticNode()
        {
            // With an interface node the whole interface subtree opens; otherwise Setup and
            // Diagnostic open separately.
            if (_interfaceParentNode != null)
            {
                _interfaceParentNode.ExpandAll();
            }
            else
            {
                _setupNode?.ExpandAll();
                _diagnosticNode?.ExpandAll();
            }
        }

        public bool IsActivePrjAndConfig()
        {
            // Case-insensitive ordinal comparison of both names with the host's active project and
            // configuration.
            return (String.Compare(_strPrj, _mdiClient.HWMClient.ActiveProject, StringComparison.OrdinalIgnoreCase) == 0 && String.Compare(_strConfig, _mdiClient.HWMClient.ActiveConfiguration, StringComparison.OrdinalIgnoreCase) == 0);
        }

        internal bool IsActiveConfiguration()
        {
            // Exact, case-sensitive comparison of the configuration name only, against the active
            // configuration of this window's project. False when the host reports none.
            string strActiveConfiguration = _mdiClient.HWMClient.GetActiveConfiguration(_strPrj);
            return
                !string.IsNullOrEmpty(strActiveConfiguration) &&
                strActiveConfiguration == _strConfig;
        }

        public void RefreshMotionSetupNodes()
        {
            // Only axis and MotionControl windows. When the configuration turned active and the
            // data is verified, the node is appended at the end and reloaded. When it turned
            // inactive, the node is removed and the first node selected.
            bool bIsActiveConfiguration = IsActiveConfiguration();
            if (IsAxisWindow(_strMDIWindowID) || _strMDIWindowID == MDI_ID_MOTIONCONTROL)
            {
                if (bIsActiveConfiguration)
                {
                    if (_motionSetupNode == null)
                    {
                        if (IsVerfied(_strMDIWindowID))
                        {
                            _motionSetupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.MotionSetup);
                            _motionSetupNode.Tag = "MotionSetup";
                            ReloadMotionSetup();
                        }
                    }
                }
                else
                {
                    if (_motionSetupNode != null)
                    {
                        HardwareManagerMDITreeView.Nodes.Remove(_motionSetupNode);
                        _motionSetupNode = null;
                        HardwareManagerMDITreeView.SelectedNode = HardwareManagerMDITreeView.Nodes[0];
                    }
                }
            }
        }

        private bool IsVerfied(string strMDIWindowID)
        {
            // Axis windows: the Verified flag of the axis from the first existing parameters page,
            // false without data. MotionControl: the Verified flag of the configured group with
            // the same name, false if absent. Any other ID returns true.
            string strWindowID = string.IsNullOrEmpty(strMDIWindowID)
                                     ? string.Empty
                                     : strMDIWindowID;

            string strAxisGroupName = null;
            IAxis axis = null;
            switch (strWindowID)
            {
                case MDI_ID_AXIS:
                case MDI_ID_SHADOWAXIS:
                case MDI_ID_EXTERNALAXIS:
                case MDI_ID_EXTERNALAXISJX2:
                    axis = null;
                    if (_axisParametersPage != null)
                    {
                        axis = _axisParametersPage.GetAxisData();
                    }
                    else if (_shadowAxisParametersPage != null)
                    {
                        axis = _shadowAxisParametersPage.GetAxisData();
                    }
                    else if (_externalAxisParametersPage != null)
                    {
                        axis = _externalAxisParametersPage.GetAxisData();
                    }
                    if (axis != null)
                    {
                        return axis.Verified;
                    }
                    break;

                case MDI_ID_MOTIONCONTROL:
                    strAxisGroupName = null;
                    if (_axisGroupParametersPage != null)
                    {
                        AxisGroupData axisGroupData = _axisGroupParametersPage.GetAxisGroupData();
                        strAxisGroupName = (axisGroupData == null ? null : axisGroupData.Name);
                    }
                    else if (_motionSetupHost != null)
                    {
                        strAxisGroupName = (_motionSetupHost.AxisGroupData == null ? null : _motionSetupHost.AxisGroupData.Name);                        
                    }

                    List<AxisGroupData> allAxisGroups
                        = _mdiClient.GetAllHardwareConfigAxisGroupData(_strPrj, _strConfig);

                    AxisGroupData axisGroup = (allAxisGroups == null || strAxisGroupName == null) ? null : allAxisGroups.FirstOrDefault(g => Equals(g.Name, strAxisGroupName));

                    return (axisGroup != null && axisGroup.Verified);
                default:
                    return true; // no side-effect on motion setup
            }

            return false;
        }

        public void CleanUp()
        {
            // Tells every page that the form is closing. The hosts are also set to null so later
            // calls through their fields do nothing.
            _axisParametersPage?.FormIsClosing();
            _shadowAxisParametersPage?.FormIsClosing();
            _externalAxisParametersPage?.FormIsClosing();
            _multipleAxisParametersPage?.FormIsClosing();
            _axisGroupParametersPage?.FormIsClosing();
            _axisGroupMotionSetupPage?.FormIsClosing();
            _controllerSetupPage?.FormIsClosing();
            _controllerDiagnosticPage?.FormIsClosing();
            _userDefinedSetupPage?.FormIsClosing();
            _fileExplorerHost?.FormIsClosing();
            _stxvmConfigurationPage?.FormIsClosing();
            _advancedConfigurationPage?.FormIsClosing();
            _busNodeManagerHost?.FormIsClosing();
            _jx3WPFElementHost?.FormIsClosing();

            _genericEtherCatSlaveParametersPage?.FormIsClosing();
            _motionSetupHost?.FormIsClosing();
            _motionSetupHost = null;
            _applicationKitHost?.FormIsClosing();
            _applicationKitHost = null;
            _pdoMappingHost?.FormIsClosing();
            _pdoMappingHost = null;
            _etherCatJX4Host?.FormIsClosing();
            _etherCatJX4Host = null;
            _etherCatDiagnosticPage?.FormIsClosing();
            _etherCatDiagnosticPage = null;
        }

        public bool CanClose()
        {
            // The group motion setup page votes first. Then only the first existing of axis,
            // group, shadow and external parameters pages is ANDed in. Example: motion page true,
            // axis page false gives false.
            var result = true;

            if (_axisGroupMotionSetupPage != null)
            {
                result = _axisGroupMotionSetupPage.CanClose();
            }

            if (_axisParametersPage != null)
            {
                result &= _axisParametersPage.CanClose();
            }
            else if (_axisGroupParametersPage != null)
            {
                result &= _axisGroupParametersPage.CanClose();
            }
            else if (_shadowAxisParametersPage != null)
            {
                result &= _shadowAxisParametersPage.CanClose();
            }
            else if (_externalAxisParametersPage != null)
            {
                result &= _externalAxisParametersPage.CanClose();
            }

            return result;
        }

        public void UpdateAdvancedAxisParameterPage()
        {
            if (_advancedAxisParametersPage == null)
                return;

            // The page's update flag is off while configuration and axis data are pushed in, and
            // on again afterwards.
            _advancedAxisParametersPage.SetCanUpdate(false);
            _advancedAxisParametersPage.SetAxisConfigurationData();
            _advancedAxisParametersPage.SetAxisData();
            _advancedAxisParametersPage.SetCanUpdate(true);
        }

        // Reload the motion setup (URL-jump to first FB) to initialize the 3D-Display after a kinematic change
        public void ReloadMotionSetup()
        {
            // Nothing is reloaded outside the active configuration.
            if (!IsActiveConfiguration())
            {
                return;
            }

            // A MotionControl window with a host reloads the host. Every other path needs the
            // Motion Setup node and a project context.
            if (_strMDIWindowID == MDI_ID_MOTIONCONTROL && _motionSetupHost != null)
            {
                _motionSetupHost.Reload();
            }
            else
            {
                if (_motionSetupNode == null)
                    return;

                var project = ServiceProvider.Get<IProjectService>().ProjectContext(ProjectConfig);
                if (project == null)
                    return;

                // Axis windows push the axis from the first existing parameters page into the
                // container and rebuild the node's children from its topics.
                if (IsAxisWindow(_strMDIWindowID) && _setupContainer != null)
                {
                    IAxis axis = null;
                    if (_axisParametersPage != null)
                    {
                        axis = _axisParametersPage.GetAxisData();
                    }
                    else if (_shadowAxisParametersPage != null)
                    {
                        axis = _shadowAxisParametersPage.GetAxisData();
                    }
                    else if (_externalAxisParametersPage != null)
                    {
                        axis = _externalAxisParametersPage.GetAxisData();
                    }
                    if (axis != null)
                    {
                        _setupContainer.SetHardware(axis, project);
                        _setupContainer.SetupForm.TopLevel = false;
                        _setupContainer.SetupForm.Dock = DockStyle.Fill;
                        _setupContainer.SetSetupMode(_mdiClient.GetSetupMode());
                        UpdateMotionSetupTreeNodes(_motionSetupNode, _setupContainer);
                    }
                }
                else
                {
                    // MotionControl windows without a host reload the group motion setup page with
                    // the URL of the group's name.
                    if (_strMDIWindowID == MDI_ID_MOTIONCONTROL && _axisGroupMotionSetupPage != null && IsActiveConfiguration())
                    {
                        AxisGroupData axisGroupData = _axisGroupParametersPage.GetAxisGroupData();
                        if (axisGroupData == null)
                            return;

                        string url = _mdiClient.GetURLForAxisGroup(_strPrj, _strConfig, axisGroupData.Name);
                        _axisGroupMotionSetupPage.Reload(url);
                    }
                }
            }
        }

        // Changes an axis name within an axis group
        public void AdjustAxisNamesInAxisGroup(string strOldName, string strNewName)
        {
            // Only MotionControl windows rename members, through the group parameters page.
            if (_strMDIWindowID == MDI_ID_MOTIONCONTROL)
            {
                _axisGroupParametersPage?.AdjustAxisNamesInAxisGroup(strOldName, strNewName);
            }
        }

        // Invalidate the view.
        public void InvalidateView(IntPtr wParam)
        {
            // wParam 1 invalidates the whole window with its children. Any other value is taken as
            // an HRGN region handle.
            if (wParam.ToInt64() == 1L)
            {
                Invalidate(true);
            }
            else
            {
                Region invalidRegion = Region.FromHrgn(wParam);
                Invalidate(invalidRegion, false);
            }
        }

        public string GetSetupIPAddress()
        {
            string ex_ipAddress = null;

            // Null when the window has no controller data.
            if (_controllerData != null)
            {
                ex_ipAddress = _controllerData.EthernetIPAddress;
            }

            return ex_ipAddress;
        }

        public void AdjustControllerType(int nCtrlType, string sCtrlType)
        {
            // Windows with a configuration page take the new type and name into their controller
            // data. Axis windows refresh their configuration data instead.
            if (_configurationPage != null)
            {
                _controllerData.CtrlType = nCtrlType;
                _controllerData.Name = sCtrlType;
            }
            else if (_axisParametersPage != null)
            {
                _axisParametersPage.RefreshAxisConfigurationData();
            }
        }

        public void SelectTreeNode(int nSelect)
        {
            // Root needs a non-empty tree. The other targets are selected only if their node
            // exists, and selecting raises AfterSelect as usual.
            switch (nSelect)
            {
                case (int)SelectTreeViewNodeId.Root:
                    HardwareManagerMDITreeView.SelectedNode = HardwareManagerMDITreeView.Nodes[0];
                    break;
                case (int)SelectTreeViewNodeId.MotionSetup:
                    if (_motionSetupNode != null) HardwareManagerMDITreeView.SelectedNode = _motionSetupNode;
                    break;
                case (int)SelectTreeViewNodeId.STXVM:
                    if (_stxvmConfigNode != null) HardwareManagerMDITreeView.SelectedNode = _stxvmConfigNode;
                    break;
                case (int)SelectTreeViewNodeId.AdvancedAxis:
                    if (_motionSetupNode != null) HardwareManagerMDITreeView.SelectedNode = _motionSetupNode;
                    break;
            }
        }

        // Get last error number. Returns non-zero, if last error exists and has displayed as messagebox.
        public uint GetLastError()
        {
            // First non-zero error of the setup, diagnostic and user-defined pages, in that order;
            // 0 when none has one.
            uint uiLastError = 0;
            if (_controllerSetupPage != null)
            {
                uiLastError = _controllerSetupPage.GetLastError();
            }
            if (uiLastError == 0 && _controllerDiagnosticPage != null)
            {
                uiLastError = _controllerDiagnosticPage.GetLastError();
            }
            if (uiLastError == 0 && _userDefinedSetupPage != null)
            {
                uiLastError = _userDefinedSetupPage.GetLastError();
            }
            return uiLastError;
        }

        // If the cursor is in edit state, enforce the corresponding event handler
        public void LeaveCurrentControl()
        {
            // Windows with a configuration page commit the pending edit there and on the other
            // controller pages, then stop. Otherwise the axis page commits, else the group page,
            // else the module, generic slave and CANopen pages.
            if (_configurationPage != null)
            {
                _configurationPage.LeaveCurrentControl();
                _busNodePropertyPage?.LeaveCurrentControl();
                _ethernetIPAdapterConfigPage?.LeaveCurrentControl();
                _profinetDeviceConfigPage?.LeaveCurrentControl();
                _jx3WPFElementHost?.LeaveCurrentControl();
                _controllerTimingSettingsPage?.LeaveCurrentControl();
                return;
            }

            if (_axisParametersPage != null)
            {
                _axisParametersPage.LeaveCurrentControl();
            }
            else if (_axisGroupParametersPage != null)
            {
                _axisGroupParametersPage.LeaveCurrentControl();
            }
            else
            {
                _moduleConfigurationPage?.LeaveCurrentControl();
                _genericEtherCatSlaveParametersPage?.LeaveCurrentControl();
                _canOpenSlaveParametersPage?.LeaveCurrentControl();
            }
        }

        // Returns the client size
        public Rectangle GetClientSize()
        {
            return _clientRect;
        }

        // Update some layout elements if the Axis type changes
        internal void UpdateAxisTypeChanged(AxisData axisData)
        {
            // The advanced node is kept at index 1, right after the parameters node, and removal
            // takes whatever sits at that index. The motion setup children are rebuilt from the
            // container afterwards.
            if (_axisParametersPage.AxisConfigData.UnitsAvailable)
            {
                if (_advancedAxisParametersPage == null)
                {
                    HardwareManagerMDITreeView.Nodes.Insert(1, Resources.AdvancedAxisParameters).Tag = "AdvancedAxis";
                    _advancedAxisParametersPage = new AdvancedAxisParametersPage
                                                        (this, _mdiClient, axisData,
                                                         _axisParametersPage.AxisConfigData,
                                                         null, null)
                                                      {
                                                          TopLevel = false
                                                      };
                }
            }
            else
            {
                if (_advancedAxisParametersPage != null)
                {
                    HardwareManagerMDITreeView.Nodes.RemoveAt(1);
                    _advancedAxisParametersPage = null;
                }
            }

            UpdateMotionSetupTreeNodes(_motionSetupNode, _setupContainer);
        }

        // Sets the focus to the form, if F10 was pressed.
        internal void SetFocusToForm(bool bForceFocus)
        {
            // A pending mouse activation absorbs one non-forced call and is cleared. A forced call
            // refocuses the remembered control if it is still in the panel, else the tree. A
            // non-forced call without mouse activation changes nothing.
            if (!_bMouseActivate | bForceFocus)
            {
                if (bForceFocus)
                {
                    if (_lastActiveControl != null)
                    {
                        if (!SetFocusControl(splitContainer1.Panel2.Controls, _lastActiveControl))
                        {
                            HardwareManagerMDITreeView.Focus();
                        }
                    }
                    else
                    {
                        HardwareManagerMDITreeView.Focus();
                    }
                }
            }
            else
            {
                _bMouseActivate = false;
            }
        }

        // Reset tree entries after controller changes
        internal void ResetTreeEntries(Controller newController, ControllerData cData)
        {
            // After a controller swap, the node is looked up by the new controller's ID. Setup and
            // Diagnostic nodes and pages are rebuilt from its XML data; old pages leave setup mode
            // before their nodes are removed.
            HardwareNode hwnode =
                _mdiClient.HWMClient.FindHardwareNode(_strPrj, _strConfig, newController.ID);
            _hwNode = hwnode;
            UpdateDebugInfoPanel();
            if (_hwNode != null)
            {
                XmlHardwareData xmlModuleData =
                    _mdiClient.HWMClient.GetXMLControllerDataFromID(_hwNode.ID);
                if (xmlModuleData != null)
                {
                    if (_setupNode != null)
                    {
                        HardwareManagerMDITreeView.Nodes.Remove(_setupNode);
                        _setupNode = null;

                        if (_controllerSetupPage != null)
                        {
                            _controllerSetupPage.SetSetupMode(false);
                        }
                    }

                    if (xmlModuleData.SetupData != null &&
                        xmlModuleData.SetupData.HasSetupElements &&
                        _setupNode == null)
                    {
                        _setupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Setup);
                        _setupNode.Tag = "Setup";
                        _controllerSetupPage = new ControllerSetupPage(this,
                                                                       _mdiClient, _hwNode,
                                                                       xmlModuleData.ID, cData,
                                                                       _hwNode.ID,
                                                                       xmlModuleData,
                                                                       "Setup", _bSTX, null, 
                                                                       _bChangeContentWithDlg, 
                                                                       _bUsePlusMinusToIncDecContent)
                                                         {
                                                             TopLevel = false,
                                                             Dock = DockStyle.Fill
                                                         };
                        _controllerSetupPage.SetGroupRow(null);
                    }

                    if (_diagnosticNode != null)
                    {
                        HardwareManagerMDITreeView.Nodes.Remove(_diagnosticNode);
                        _diagnosticNode = null;

                        if (_controllerDiagnosticPage != null)
                        {
                            _controllerDiagnosticPage.SetSetupMode(false);
                        }
                    }

                    if (xmlModuleData.SetupData != null &&
                        xmlModuleData.SetupData.HasDiagnosticElements)
                    {
                        if (_mdiClient.HWMClient.GetProjectType(_strPrj) != (int)ProjectType.Program && _diagnosticNode == null)
                        {
                            _diagnosticNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Diagnostic);
                            _diagnosticNode.Tag = "Diagnostic";
                            _controllerDiagnosticPage = new ControllerSetupPage(this,
                                                                                _mdiClient, _hwNode,
                                                                                xmlModuleData.ID,
                                                                                cData,
                                                                                _hwNode.ID,
                                                                                xmlModuleData,
                                                                                "Diagnostic", _bSTX, 
                                                                                null, 
                                                                                _bChangeContentWithDlg, _bUsePlusMinusToIncDecContent)
                                                                {
                                                                    TopLevel = false,
                                                                    Dock = DockStyle.Fill
                                                                };
                            _controllerDiagnosticPage.SetGroupRow(null);
                        }

                        // A user-defined node is added only if none exists and the new module's
                        // XML window ID is "BusNode".
                        if (_userDefinedSetupNode == null && xmlModuleData.MDIWindowID == "BusNode")
                        {
                            _userDefinedSetupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.
                                                                                          UserDefinedSetup);
                            _userDefinedSetupNode.Tag = "UserDefinedSetup";
                            _userDefinedSetupPage = new UserDefinedSetupPage
                                                    (this, _mdiClient, _hwNode,
                                                     _controllerData, xmlModuleData, _bSTX, _bChangeContentWithDlg, 
                                                     _bUsePlusMinusToIncDecContent)
                                                        {TopLevel = false, Dock = DockStyle.Fill};
                        }
                    }
                    else
                    {
                        // Without diagnostic elements, the user-defined node is taken out of the
                        // tree.
                        if (_userDefinedSetupNode != null)
                        {
                            HardwareManagerMDITreeView.Nodes.Remove(_userDefinedSetupNode);
                            _userDefinedSetupNode = null;
                        }
                    }

                    // The STX-VM node and page are added only if neither exists yet, so repeated
                    // calls keep one of each.
                    if (_controllerData != null && _controllerData.CtrlType == 38)
                    {
                        if (_stxvmConfigNode == null && _stxvmConfigurationPage == null)
                        {
                            _stxvmConfigNode = HardwareManagerMDITreeView.Nodes.Insert(1, "STX-VM");
                            _stxvmConfigNode.Tag = "STXVM";
                            _stxvmConfigurationPage = new STXVMConfigurationPage(this, _mdiClient, false) { TopLevel = false };
                        }
                    }

                    if (_controllerData != null && _controllerData.CtrlType == 76)
                    {
                        if (_stxvmConfigNode == null && _stxvmConfigurationPage == null)
                        {
                            _stxvmConfigNode = HardwareManagerMDITreeView.Nodes.Insert(1, "STXEXT-VM");
                            _stxvmConfigNode.Tag = "STXVM";
                            _stxvmConfigurationPage = new STXVMConfigurationPage(this, _mdiClient, true) { TopLevel = false };
                        }
                    }

                    // For any other controller type an existing STX-VM node and page are dropped,
                    // and the host stops the VM on a background task without waiting for it.
                    if (_controllerData != null &&
                        _controllerData.CtrlType != 38 &&
                        _controllerData.CtrlType != 76)
                    {
                        if (_stxvmConfigNode != null && _stxvmConfigurationPage != null)
                        {
                            HardwareManagerMDITreeView.Nodes.Remove(_stxvmConfigNode);
                            _stxvmConfigNode = null;
                            _stxvmConfigurationPage = null;

                            Task.Factory.StartNew(() => _mdiClient.HWMClient.StopSTXVM(false));
                        }
                    }
                    _advancedConfigurationPage.EnableUpdateOS(xmlModuleData.OSUpdate);
                }

                // calculate width of splitter
                int maximumTreeNodeWidth = 0;
                // The tree panel's minimum width is set to the widest node plus 10 px when that
                // fits next to Panel2MinSize; the splitter distance itself is left as it is.
                CalculateTreeWidth(HardwareManagerMDITreeView.Nodes,
                    ref maximumTreeNodeWidth);
                if (maximumTreeNodeWidth > 0)
                {
                    int panel1IdealSize = maximumTreeNodeWidth + 10;
                    if (panel1IdealSize < splitContainer1.Width - splitContainer1.Panel2MinSize)
                    {
                        splitContainer1.Panel1MinSize = panel1IdealSize;
                    }
                }

                _mdiClient.SetHwNode(_hwNode);
            }
        }

        // Return the HardwareNode for that Hwnd
        public HardwareNode GetHardwareNode()
        {
            return _hwNode;
        }

        internal void UpdateDebugInfoPanel()
        {
            try
            {
                // The work is posted with BeginInvoke so it runs on the UI thread after the
                // current message. BeginInvoke throws when the form has no handle yet, and the
                // outer catch absorbs that. The labels show the client's value and this view's
                // value side by side, with "???" for a missing node and "---" for a missing key.
                BeginInvoke(new Action(() =>
                {
                    try
                    {
                        if (pnlDebugInfo.Visible)
                        {
                            HardwareNode hwNode = GetHardwareNode();
                            var strHwNodeUid = (hwNode == null) ? "???" : Convert.ToString(hwNode.UID);
                            var strHwNodeKey = (hwNode == null) ? "???" : (hwNode.Key ?? "---");
                            lblHwNodeUid.Text = "HW-Node UID: " + _mdiClient.GetHwNodeUid() + " / " + strHwNodeUid;
                            lblHwKey.Text = "Node-Key: " + _mdiClient.StrNodeKey + " / " + strHwNodeKey;
                        }
                    }
                    catch (Exception) { /* swallow during action */ }
                }));
            }
            catch (Exception)
            {
                // avoid crash e.g if the node is deleted and afterwards node id got
            }
        }

        internal void AdjustHwNode(HardwareNode hwNode)
        {
            // Traced only in debug mode, showing the old and new UID and the client's UID.
            Trace.WriteLineIf(SpecialOptions.Eval.HardwareManagerDebugMode,
                $"+++ MDI-View: {hwNode.Name} - {_hwNode.UID} --> {hwNode.UID} / {_mdiClient.GetHwNodeUid()} (Client)");

            // Replaces the hardware node and passes it to every page that keeps one, including
            // whichever I/O pages exist.
            _hwNode = hwNode;
            _moduleConfigurationPage?.SetHwNode(hwNode);
            _genericEtherCatSlaveParametersPage?.SetHwNode(hwNode);
            _canOpenSlaveParametersPage?.SetHwNode(hwNode);
            _controllerSetupPage?.SetHwNode(hwNode);
            _axisParametersPage?.SetHwNode(hwNode);
            _multipleAxisParametersPage?.SetHwNode(hwNode);

            foreach (var page in new InputOutputPageBase[] { _do16OutputPage, _di16InputPage, _dio16InputOutputPage, _mixInputOutputPage, 
                                                            _ai4AnalogInputPage, _ao4AnalogOutputPage, _dmsAnalogInputPage, _thi2AnalogInputPage }
                                                            .Where(p => p != null))
            {
                page.SetHwNode(hwNode);
            }

            UpdateDebugInfoPanel();
        }

        internal void AdjustMultiAxisParameters(MultipleAxisParameters multiAxisParameters)
        {
            _axisParametersPage?.SetMultipleAxisParameters(multiAxisParameters);
        }

        // Show tooltip text on selected control
        public void ShowTooltip(string strTooltipText)
        {
            // Does nothing until F1 or a right click has picked a control.
            if (_toolTip == null || _helpControl == null)
            {
                return;
            }

            _toolTip.SetToolTip(_helpControl, strTooltipText);
            _toolTip.Show(strTooltipText, _helpControl);
        }

        // disables the "reload file"-menu on right click in tree, 
        // if not on the file system page
        private void ReloadFileSystemOpened(object sender, EventArgs e)
        {
            // The reload item is enabled only while the file explorer is docked.
            bool bEnable = _fileExplorerHost?.Parent != null;
            _contextMenuStripReload.Enabled = bEnable;
        }

        // Right click in tree, if not on the file system page -> Do nothing
        private void ReloadFileSystem(object sender, EventArgs e)
        {
            // Reloads the explorer's folder structure only while it is docked, with a wait cursor
            // that is reset even on failure.
            if (_fileExplorerHost?.Parent != null)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;                    

                    _fileExplorerHost.ReloadFolderStructure(); 
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        // Returns splitter position
        public int UpdateSplitterPos()
        {
            // Current splitter distance, for the host to save.
            return splitContainer1.SplitterDistance;
        }

        // Sets splitter position for docking task
        public void SetSplitterPos(int nSplitterPos)
        {
            // The passed position is not used. The splitter goes to the widest tree node plus 10
            // px, and stays put when the tree is empty.
            int maximumTreeNodeWidth = 0;
            CalculateTreeWidth(HardwareManagerMDITreeView.Nodes, ref maximumTreeNodeWidth);
            if (maximumTreeNodeWidth > 0)
            {
                splitContainer1.SplitterDistance = maximumTreeNodeWidth + 10;
            }
        }

        public int StartTestMethod(int nTestActionID)
        {
            // Action 1 moves the splitter 200 px to the right. Action 5 starts ChangeAxisName as a
            // task when an axis page exists. Returns 1 when an action ran, -1 otherwise.
            int ret = -1;
            switch (nTestActionID)
            {
                case 1:
                    splitContainer1.SplitterDistance += 200;
                    ret = 1;
                    break;
                case 5:
                    if (_axisParametersPage != null)
                    {
                        Task.Factory.StartNew(ChangeAxisName);
                        ret = 1;
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        // only for an internal test, sending an identifier change
        private void ChangeAxisName()
        {
            // Renames without the rename prompt: the prompt is turned off, the name set and
            // committed through LeaveCurrentControl, and the prompt turned on again.
            if (_axisParametersPage != null)
            {
                _axisParametersPage.AskToRenameIdentifier = false;
                _axisParametersPage.AxisName = "AX555";
                _axisParametersPage.LeaveCurrentControl();
                _axisParametersPage.AskToRenameIdentifier = true;
            }
        }

        // Find possible PubSub-Connections and perhaps set NameID (e.g. after Undo/Redo)
        public void RefreshPubSubNameID()
        {
            // Only windows with a process-data host look up PubSub connections again.
            _jx3WPFElementHost?.RefreshPubSubNameID();
        }

        public void AdjustSTXVMWindow()
        {
            // Forwards only when an STX-VM node exists in the tree.
            if (_stxvmConfigNode != null)
            {
                _stxvmConfigurationPage?.AdjustSTXVMWindow();
            }
        }

        public void RefreshAdvancedConfigurationWindow(XmlHardwareData parentXMLControllerData)
        {
            // Gives the advanced configuration page the parent controller's XML data again.
            _advancedConfigurationPage?.SetXMLControllerData(parentXMLControllerData);
        }

        public void DisconnectBeforeControllerChange()
        {
            // Pairs with ReconnectAfterControllerChange; both reach the same three setup-style
            // pages.
            _controllerSetupPage?.DisconnectBeforeControllerChange();
            _controllerDiagnosticPage?.DisconnectBeforeControllerChange();
            _userDefinedSetupPage?.DisconnectBeforeControllerChange();
        }

        public void ReconnectAfterControllerChange(ControllerData cData)
        {
            _controllerSetupPage?.ReconnectAfterControllerChange(cData);
            _controllerDiagnosticPage?.ReconnectAfterControllerChange(cData);
            _userDefinedSetupPage?.ReconnectAfterControllerChange(cData);
        }

        private void CreateFileExplorerHost()
        {
            // The host's constructor reports the connection state in nOnline. Any nonzero value
            // docks the host, -1 included. 0 shows an error naming the controller, and -1
            // additionally shows a version error.
            string strPrj = _mdiClient.HWMClient.GetProjectPath(_strPrj);
            int nOnline;
            _fileExplorerHost = new FileExplorerHost(_controllerData as ControllerData,
                                                     _mdiClient.HWMClient.AppName, strPrj, out nOnline)
                                    { TopLevel = false };

            if (nOnline != 0)
            {
                ShowPage(_fileExplorerHost);
            }

            if (nOnline == 0)
            {
                MessageBox.Show(String.Format(Resources.FileExplorerErrorCouldNotConnect,
                    _controllerData.Name),
                    _mdiClient.HWMClient.AppName);
            }
            else if (nOnline == -1)
            {
                MessageBox.Show(Resources.FileExplorerErrorXCOMVersionTooOld,
                    _mdiClient.HWMClient.AppName);
            }
        }

        private void CreateBusNodeManagerHost()
        {
            // Added straight to the form's controls, not the page panel, after the GNN case
            // cleared them. Nothing is created without a hardware configuration.
            HardwareConfiguration config = _mdiClient.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
            if (config == null)
            {
                return;
            }

            _busNodeManagerHost = new BusNodeManagerHost(config, _mdiClient, this) { TopLevel = false, Location = Point00 };
            _busNodeManagerHost.Show();
            Controls.Add(_busNodeManagerHost);
        }

        public void RenewControllerData(IControllerData cData)
        {
            // Replaces the controller data and passes it to the advanced configuration page as
            // ControllerData.
            _controllerData = cData;
            _advancedConfigurationPage?.SetControllerData(cData as ControllerData);
        }

        public void RefreshControllerSetupPages(IAxis axisData)
        {
            // get the Controller, which is linked to the jetsym index
            Controller controller = _mdiClient.HWMClient.GetControllerWithJetSymIndex(axisData.EthernetType);
            // Rebuilds Setup and Diagnostic for an Ethernet axis after its linked controller
            // changed. The old indices are saved first and the nodes removed. New nodes go back to
            // the saved index; without one, Setup goes before and Diagnostic after the
            // user-defined node, else they are appended.
            if (controller != null)
            {
                int nInterfaceParentNodeIndex = _interfaceParentNode?.Index ?? -1;
                int nSetupNodeIndex = _setupNode?.Index ?? -1;
                int nDiagnosticNodeIndex = _diagnosticNode?.Index ?? -1;
                int nUserDefinedNodeIndex = _userDefinedSetupNode?.Index ?? -1;

                if (_setupNode != null)
                {
                    if (_interfaceParentNode != null)
                    {
                        _interfaceParentNode.Nodes.Remove(_setupNode);
                    }
                    else
                    {
                        HardwareManagerMDITreeView.Nodes.Remove(_setupNode);
                    }
                    _setupNode = null;
                }
                if (_diagnosticNode != null)
                {
                    if (_interfaceParentNode != null)
                    {
                        _interfaceParentNode.Nodes.Remove(_diagnosticNode);
                    }
                    else
                    {
                        HardwareManagerMDITreeView.Nodes.Remove(_diagnosticNode);
                    }
                    _diagnosticNode = null;
                }

                // The new controller's XML data decides which of the two nodes come back and what
                // the pages show.
                XmlHardwareData xmlControllerData
                    = _mdiClient.HWMClient.GetXMLControllerDataFromID(
                        controller.ID);

                if (xmlControllerData?.SetupData != null &&
                    xmlControllerData.SetupData.HasSetupElements)
                {
                    if (_interfaceParentNode != null)
                    {
                        if (nSetupNodeIndex > -1)
                        {
                            _setupNode = _interfaceParentNode.Nodes.Insert(nSetupNodeIndex, Resources.Setup);
                        }
                        else if (nUserDefinedNodeIndex > -1)
                        {
                            _setupNode = _interfaceParentNode.Nodes.Insert(nUserDefinedNodeIndex, Resources.Setup);
                        }
                        else
                        {
                            _setupNode = _interfaceParentNode.Nodes.Add(Resources.Setup);
                        }
                    }
                    else if (nSetupNodeIndex > -1)
                    {
                        _setupNode = HardwareManagerMDITreeView.Nodes.Insert(nSetupNodeIndex, Resources.Setup);
                    }
                    else if (nUserDefinedNodeIndex > -1)
                    {
                        _setupNode = HardwareManagerMDITreeView.Nodes.Insert(nUserDefinedNodeIndex, Resources.Setup);
                    }
                    else
                    {
                        _setupNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Setup);
                    }
                    _setupNode.Tag = "Setup";
                    _controllerSetupPage = new ControllerSetupPage(this,
                                                                   _mdiClient, 
                                                                   _hwNode,
                                                                   _strModuleID, 
                                                                   null,
                                                                   _hwNode.ID,
                                                                   xmlControllerData,
                                                                   "Setup", _bSTX, 
                                                                   axisData, _bChangeContentWithDlg, _bUsePlusMinusToIncDecContent)
                                                     {
                                                         TopLevel = false,
                                                         Dock = DockStyle.Fill
                                                     };
                    _controllerSetupPage.SetGroupRow(null);
                }

                if (xmlControllerData?.SetupData != null &&
                    xmlControllerData.SetupData.HasDiagnosticElements)
                {
                    if (_mdiClient.HWMClient.GetProjectType(_strPrj) != (int)ProjectType.Program)
                    {
                        if (_interfaceParentNode != null)
                        {
                            if (nDiagnosticNodeIndex > -1)
                            {
                                _diagnosticNode = _interfaceParentNode.Nodes.Insert(nDiagnosticNodeIndex, Resources.Diagnostic);
                            }
                            else if (nUserDefinedNodeIndex > -1)
                            {
                                _diagnosticNode = _interfaceParentNode.Nodes.Insert(nUserDefinedNodeIndex + 1, Resources.Diagnostic);
                            }
                            else
                            {
                                _diagnosticNode = _interfaceParentNode.Nodes.Add(Resources.Diagnostic);
                            }
                        }
                        else if (nDiagnosticNodeIndex > -1)
                        {
                            _diagnosticNode = HardwareManagerMDITreeView.Nodes.Insert(nDiagnosticNodeIndex, Resources.Diagnostic);
                        }
                        else if (nUserDefinedNodeIndex > -1)
                        {
                            _diagnosticNode = HardwareManagerMDITreeView.Nodes.Insert(nUserDefinedNodeIndex + 1, Resources.Diagnostic);
                        }
                        else
                        {
                            _diagnosticNode = HardwareManagerMDITreeView.Nodes.Add(Resources.Diagnostic);
                        }
                        _diagnosticNode.Tag = "Diagnostic";
                        _controllerDiagnosticPage = new ControllerSetupPage(this,
                                                                            _mdiClient, 
                                                                            _hwNode,
                                                                            _strModuleID, 
                                                                            null,
                                                                            _hwNode.ID, 
                                                                            xmlControllerData, 
                                                                            "Diagnostic", _bSTX, axisData, _bChangeContentWithDlg, _bUsePlusMinusToIncDecContent)
                                                            {
                                                                TopLevel = false,
                                                                Dock = DockStyle.Fill
                                                            };
                        _controllerDiagnosticPage.SetGroupRow(null);
                    }
                }

                // The interface node keeps its place and only gets the new controller's name.
                if ((xmlControllerData != null) && (nInterfaceParentNodeIndex > -1) && _interfaceParentNode != null)
                {
                    _interfaceParentNode.Text = string.Format(Resources.Interface, xmlControllerData.Name);
                    _interfaceParentNode.Tag = "Interface";
                }
            }
        }

        public void ControllerDataChanged()
        {
            // Tells the advanced configuration page and both setup-style pages that the controller
            // data changed.
            _advancedConfigurationPage?.ControllerDataChanged();
            _controllerSetupPage?.ControllerDataChanged();
            _controllerDiagnosticPage?.ControllerDataChanged();
        }

        internal void SetProjectModified(object parameter)
        {
            // Callback for WPF action commands; the parameter is ignored. It marks the project
            // modified and refreshes the error state in the host's tree.
            _mdiClient.HWMClient.SetProjectModified(_strPrj, true);
            _mdiClient.HWMClient.SetTreeNodeErrorState(_strPrj, _strConfig);
        }

        private void SetForceRebuild(object parameter)
        {
            // Callback for the OPC UA pages; it flags the configuration for a forced rebuild.
            _mdiClient.HWMClient.SetForceRebuild(_strPrj, _strConfig, true);
        }

        public void RefreshSymbols(string strLibraryFileIndexList)
        {
            // New library symbols go to the OPC UA symbols page and the generic I/O mapping page.
            _opcuaSymbolsPage?.RefreshSymbols(strLibraryFileIndexList);
            _genericEtherCatIOMappingPage?.RefreshSymbols(strLibraryFileIndexList);
        }

        public void AddIOMappingNode()
        {
            // Only for generic devices with an ESI file. A previous IOMapping node at the end of
            // the tree is removed first, so repeated calls keep one node, and the page is built
            // anew for the current node.
            if (!_hwNode.EtherCATConfig.IsGenericDevice || String.IsNullOrEmpty(_hwNode.EtherCATConfig.ESIFilename))
                return;

            var lastNode = HardwareManagerMDITreeView.Nodes.Count > 0 ? HardwareManagerMDITreeView.Nodes[HardwareManagerMDITreeView.Nodes.Count-1] : null;
            if (lastNode?.Tag != null && lastNode.Tag.ToString() == "IOMapping")
            {
                HardwareManagerMDITreeView.Nodes.Remove(lastNode);
            }

            _genericEtherCatIOMappingNode = HardwareManagerMDITreeView.Nodes.Add(Resources.IOMapping);
            _genericEtherCatIOMappingNode.Tag = "IOMapping";
            var controlWasDropped = new Solnolia.Controls.WPF.ActionCommand(SetProjectModified);
            _genericEtherCatIOMappingPage = new GenericEtherCatIOMappingPage(this, _mdiClient, _hwNode, _hwNode, controlWasDropped)
            { TopLevel = false, Dock = DockStyle.Fill };
            _genericEtherCatIOMappingPage.RefreshIOPMappingPage();
        }

        public void SetWorkspacePath(string strWorkspacePath)
        {
            // Needed before a MachineFile window is created.
            _strWorkspacePath = strWorkspacePath;
        }

        public void RefreshOPCUASymbols(string strIdent, string strNewIdent, bool isFunc)
        {
            // Passes a renamed identifier to the OPC UA symbols page; isFunc marks a function.
            _opcuaSymbolsPage?.RefreshOPCUASymbols(strIdent, strNewIdent, isFunc);
        }

        #endregion Others
    }
}
