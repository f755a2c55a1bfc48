/*
 * Edits the parameters of one axis in a borderless page form, mirroring an AxisData object and its
 * hardware node into controls and writing edits back. ReloadAxisData copies data into the controls
 * while _bIgnoreEvents is set. Change events only raise _bModified through DataModified, and
 * commit events (lost focus, clicks, index changes) call TransferData, which saves through
 * SaveAxisData and reports to the MDI client. SetAxisConfigurationData must fill the combo lists
 * before values are selected. For EtherCAT nodes the page also keeps the previous port station
 * address and port of the hardware node. Notifications from AxisData and the hardware
 * configuration are marshalled onto the UI thread before controls are touched.
 */
#region

using System.Globalization;
using FenvoDor.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenvoDor.Properties;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using static Solnolia.Common.SpecialOptions;
using Solnolia.Common.Workspace;
using Solnolia.Controls.Colors;
using Solnolia.Motion;
using Trace = System.Diagnostics.Trace;

#endregion

namespace FenvoDor.ViewClasses
{
    public partial class AxisParametersPage : Form
    {
        /// <summary>
        /// Read once when the type is initialised; the constructor uses it to decide whether the
        /// generic address group stays visible for EtherCAT-compatible axes.
        /// </summary>
        internal static readonly bool ShowEcSlaveNo = Eval.HardwareManagerDebugMode;

        /// <summary>
        /// Background of the name box while the pending name fails validation; TransferData and
        /// ForceTransferData compare against it to detect an invalid name and revert it.
        /// </summary>
        private static readonly Color warnColor = JetColors.DisconnectedBackground;
        /// <summary>
        /// Snapshot of the OEM controller list used as data source of the Ethernet type combo; the
        /// EthernetType accessors fall back to element 0, so they assume at least one entry.
        /// </summary>
        private static readonly ControllerType.ControllerInfo[] oemControllers = ControllerType.OemControllers.ToArray();

        /// <summary>
        /// AxisData property names whose change notification makes HandlePropertyChanged reload
        /// every control; names outside this set are ignored there apart from the special cases it
        /// handles. A new bound AxisData property has to be added here to refresh the page when
        /// changed elsewhere.
        /// </summary>
        private static readonly HashSet<string> AxisProperties = new HashSet<string>
                                                         {
                                                             nameof(AxisData.Name),
                                                             nameof(AxisData.Comment),
                                                             nameof(AxisData.AxisType),
                                                             nameof(AxisData.Version),
                                                             nameof(AxisData.ObjectNumber),
                                                             nameof(AxisData.Linear),
                                                             nameof(AxisData.Rotatory),
                                                             nameof(AxisData.Normal),
                                                             nameof(AxisData.Modulo),
                                                             nameof(AxisData.Direction),
                                                             nameof(AxisData.IPAddress),
                                                             nameof(AxisData.Ethernet),
                                                             nameof(AxisData.EthernetType),
                                                             nameof(AxisData.Timeout),
                                                             nameof(AxisData.BoardNumber),
                                                             nameof(AxisData.ModuleNumber),
                                                             nameof(AxisData.SlaveNumber),
                                                             nameof(AxisData.Simulation),
                                                             nameof(AxisData.SlaveConnected),
                                                             nameof(AxisData.AutomaticSlaveNumber),
                                                             nameof(AxisData.AutomaticModuleNumber),
                                                             nameof(AxisData.AutomaticBoardNumber),
                                                             nameof(AxisData.UseEncoder2AsExternalAxis)
                                                         };

        /// <summary>
        /// MDI view used for project and configuration names, the current hardware node and tree
        /// updates.
        /// </summary>
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// Configuration captured once in the constructor; its events are subscribed at the end of
        /// the constructor and removed again in OnDisposed.
        /// </summary>
        private readonly HardwareConfiguration _hwConfig;
        private readonly AxisData _axisData;
        private AxisConfigurationData _axisConfigurationData;
        /// <summary>
        /// Returned by the Board, Module and Slave number getters when their combo has no
        /// selection; all three are fixed at -1 by the constructor.
        /// </summary>
        private readonly int _nBoardNumberBackup;
        private readonly int _nModuleNumberBackup;
        private readonly int _nSlaveNumberBackup;
        /// <summary>
        /// Set by DataModified, cleared after a commit and by every reload; TransferData does
        /// nothing while it is false.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Re-entry guard for ComboBoxTypeSelectedIndexChanged; TransferData also returns early
        /// while a type change runs.
        /// </summary>
        private bool _bAxisTypeChangeInProgress;
        /// <summary>
        /// Set by RefreshAxisConfigurationData around its reload so that selecting the type
        /// programmatically neither starts a type change nor a transfer.
        /// </summary>
        private bool _bIgnoreTypeChanged;
        private HardwareNode _hwNode;
        /// <summary>
        /// Passed on to ChangedAxisData on every commit; exposed through AskToRenameIdentifier.
        /// </summary>
        private bool _bAskToRenameIdentifier;
        private readonly int _nAxisMinID;
        private readonly int _nAxisMaxID;
        /// <summary>
        /// Designer colour of the name box, captured right after InitializeComponent; CheckAxisName
        /// restores it before each new check.
        /// </summary>
        private readonly Color _oldBackColor;
        private readonly bool _bIsMultipleAxis;
        private MultipleAxisParameters _multipleAxisParameters;
        /// <summary>
        /// Only assigned for multiple-axis pages from the hardware node; otherwise it stays 0 and
        /// goes into the hidden device id box.
        /// </summary>
        private readonly int _nDeviceID;
        private readonly bool _bCanUseEncoder2AsExternalAxis;
        private readonly int _hwUid;
        /// <summary>
        /// True while ReloadAxisData or SaveAxisData runs, so DataModified and TransferData ignore
        /// changes the code itself makes to controls.
        /// </summary>
        private bool _bIgnoreEvents;
        /// <summary>
        /// Set by TransferData around SaveAxisData so property notifications raised while AxisData
        /// is written do not reload controls mid-save; TransferData reloads once afterwards.
        /// </summary>
        private bool muteReloadAxisData;
        /// <summary>
        /// Parent of the edited node; its children feed the previous port lists and UpdatePorts
        /// searches them.
        /// </summary>
        private HardwareNode _parentNode;
        /// <summary>
        /// One-item list bound to cbSlaveNumber; item 0 holds the slave number of the current node
        /// and UpdateStationAddress rewrites it.
        /// </summary>
        private readonly BindingList<StationAddressInfo> _addrList;
        /// <summary>
        /// AutoPopDelay is in milliseconds, so 512 * 1024 - 1 keeps the name tooltip up for 524287
        /// ms.
        /// </summary>
        private readonly ToolTip _toolTip = new ToolTip { AutoPopDelay = 512 * 1024 - 1 };
        /// <summary>
        /// Raised in HandlePropertyChanged when simulation or slave connection changes; the next
        /// TransferData rebuilds the previous port lists and clears it.
        /// </summary>
        private bool _bCheckPreviousPorts;
        /// <summary>
        /// When true OnPropertyChanged drops every AxisData notification.
        /// </summary>
        private bool _disableEventHandling;

        #region Controls

        /// <summary>
        /// Container disposed by the Dispose override of the designer part.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyLabel label1;
        private MyTextBox textBoxName;
        private MyLabel labelType;
        private MyLabel labelVersion;
        private MyComboBox comboBoxVersion;
        private Panel groupBox1;
        private Panel groupBox2;
        private MyRadioButton radioButtonRotatory;
        private MyRadioButton radioButtonLinear;
        private MyComboBox comboBoxDirection;
        private MyLabel labelDirection;
        private MyRadioButton radioButtonModulo;
        private MyRadioButton radioButtonNormal;
        private Panel groupBoxAddress;
        private MyComboBox comboBoxSlaveNumber;
        private MyComboBox comboBoxModuleNumber;
        private MyComboBox comboBoxBoardNumber;
        private MyLabel labelSlaveNumber;
        private MyLabel labelModuleNumber;
        private MyLabel labelBoardNumber;
        private MyCheckBox checkBoxSimulation;
        /// <summary>
        /// Edits AxisData.IPAddress; used only in Ethernet mode.
        /// </summary>
        private IPAddressControlLib.IPAddressControl IPAddressControl;
        private MyComboBox comboBoxType;
        private Panel groupBoxAxis;
        private MyButton TestButton;
        private MyLabel labelAxisID;
        private MyTextBox textBoxAxisID;
        /// <summary>
        /// Shows and edits the node id of the CANopen slave configuration of the hardware node.
        /// </summary>
        private MyNumericTextBox textboxCANopenAddress;
        private TextBox textBoxGNN;
        private Label labelGNN;
        private MyComboBox comboBoxEthernetType;
        private Label labelEthernetType;
        private MyTextBox textBoxDeviceID;
        private Label labelDeviceID;
        private MyButton buttonScan;
        private MyCheckBox checkBoxUseEncoderAsExternalAxis;
        private Label lblAddress;
        private Label lblAxis;
        private Label lblMechanicalDesign;
        private Panel panel1;
        private MyTextBox textBoxTimeout;
        private Label lblTimeoutUnit;
        private MyButton bntChangeName;
        private Label labelSimulation;
        private MyRadioButton radioButtonSlaveConnected;
        private MyRadioButton radioButtonSlaveNotConnected;
        private Panel groupBoxSimulation;
        private MyTextBox textBoxComment;
        private MyLabel labelComment;
        private Label labelNodeID;
        /// <summary>
        /// Address panel for EtherCAT axes; the constructor moves it onto the location of
        /// groupBoxAddress.
        /// </summary>
        private Panel panelAddressEtherCAT;
        private MyLabel lblPreviousPort;
        private MyLabel myLabel1;
        private MyComboBox cbPrevPort;
        private MyTextBox tbDeviceID;
        private MyComboBox cbPrevPortAddr;
        private MyLabel lblDeviceID;
        private MyLabel lblPreviousAddr;
        /// <summary>
        /// Display-only list bound to _addrList, showing the station address of this node.
        /// </summary>
        private MyComboBox cbSlaveNumber;
        private MyLabel lblStationAddress;

        #endregion

        #region Constructor

        // Constructor
        public AxisParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, AxisData axisData, HardwareNode hwNode, bool bIsMultipleAxis, MultipleAxisParameters multipleAxisParameters, bool bCanUseEncoder2AsExternalAxis, int hwUid)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            // Looked up once; later code that needs the current configuration calls
            // GetHardwareCofiguration instead.
            _hwConfig = MDIViewHelper.GetHardwareConfiguration(_hwmdiClient, _mdiView);
            _hwNode = hwNode;
            _hwUid = hwUid;
            // Backups are set before InitializeComponent and never change, so an empty combo
            // always reads back as -1.
            _nBoardNumberBackup = -1;
            _nModuleNumberBackup = -1;
            _nSlaveNumberBackup = -1;
            _bModified = false;
            _bAxisTypeChangeInProgress = false;
            _bIgnoreTypeChanged = false;
            _bAskToRenameIdentifier = true;

            // Required designer support
            InitializeComponent();

            // Taken after InitializeComponent and before any check so it holds the designer
            // colour, not warnColor.
            _oldBackColor = textBoxName.BackColor;

            // initialize ethernet type
            comboBoxEthernetType.DataSource = oemControllers;
            comboBoxEthernetType.Sorted = true;
            // The combo shows DisplayName of each ControllerInfo and reports its PcomHardwareID as
            // SelectedValue; EthernetType still works with the selected item itself.
            comboBoxEthernetType.DisplayMember = @"DisplayName";
            comboBoxEthernetType.ValueMember = @"PcomHardwareID";

            _axisData = axisData;
            if (_axisData.IsEthernetAxis)
            {
                var ethType = _axisData.EthernetType;
                ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(ethType, false);
            }

            // EtherCAT drives get their flags forced before the configuration data is built from
            // them: not Ethernet, automatic board, module and slave numbers, motion control on.
            // These writes happen before PropertyChanged is subscribed, so they do not reload the
            // page.
            if (axisData.Info.DriveType.IsEthetCAT)
            {
                axisData.Ethernet = false;
                axisData.AutomaticBoardNumber = true;
                axisData.AutomaticModuleNumber = true;
                axisData.AutomaticSlaveNumber = true;
                axisData.MotionControl = true;
                LayoutControlsForEtherCAT();
            }
            // Main controller data; its ControllerID selects which entry lists
            // AxisConfigurationData offers.
            ControllerData ctrlData = (ControllerData) _hwmdiClient.GetMainControllerData();
            _mdiView.GetProjectConfig(out string strProjectName, out string strCurrentConfig);
            // The out arguments fill the readonly id range fields, which is only allowed inside
            // the constructor.
            _hwmdiClient.HWMClient.GetAxisOffsets(strProjectName, strCurrentConfig, out _nAxisMinID, out _nAxisMaxID);

            // Built from the forced flags above; SetAxisConfigurationData later reads its entry
            // lists to fill the combos.
            _axisConfigurationData = new AxisConfigurationData(ctrlData.ControllerID, _axisData);

            _bIsMultipleAxis = bIsMultipleAxis;
            _multipleAxisParameters = multipleAxisParameters;

            // A single axis hides the device id row; a multiple axis locks type and version and
            // shows the device id of its node.
            if (!_bIsMultipleAxis)
            {
                labelDeviceID.Enabled = false;
                labelDeviceID.Visible = false;
                textBoxDeviceID.Enabled = false;
                textBoxDeviceID.Visible = false;
            }
            else
            {
                comboBoxType.Enabled = false;
                comboBoxVersion.Enabled = false;

                _nDeviceID = hwNode.DeviceID;
            }

            // The parent may be null; the previous port lists are only filled when one is found.
            var parentList = new List<HardwareNode>();
            _parentNode = _hwConfig.FindParentFromChild(_hwNode, parentList);
            // Starts with slave number -1, shown as "---" until UpdateStationAddress stores the
            // real value.
            _addrList = new BindingList<StationAddressInfo> { new StationAddressInfo(-1) };

            // EtherCAT-compatible axes use the EtherCAT panel instead of the generic address
            // group, which remains only in debug mode.
            if (axisData.Info.CompatibilityEtherCAT)
            {
                SetMultipleAxisParameters(_multipleAxisParameters);

                // The connected and not-connected choice is only offered for a simulated single
                // axis whose type supports simulation.
                radioButtonSlaveConnected.Enabled = _axisConfigurationData.SimulationAvailable
                                                    && _axisData.Simulation && !_bIsMultipleAxis;
                radioButtonSlaveNotConnected.Enabled = _axisConfigurationData.SimulationAvailable
                                                       && _axisData.Simulation && !_bIsMultipleAxis;
                groupBoxAddress.Visible = ShowEcSlaveNo;
                labelVersion.Visible = false;
                comboBoxVersion.Visible = false;
                if (_bIsMultipleAxis)
                {
                    panelAddressEtherCAT.Visible = false;
                }
                else
                {
                    // The panel takes the location of groupBoxAddress, so in debug mode both sit
                    // at the same place.
                    panelAddressEtherCAT.Location = groupBoxAddress.Location;
                    panelAddressEtherCAT.Visible = true;
                    if (_parentNode != null)
                        FillPreviousPortComboboxes();

                    // Stored station address plus 999 gives the prefix of the list entry; for
                    // example a stored 3 searches for an entry starting with "1002".
                    var idxPortAddr = PrevPortAddrContains(_hwNode.EtherCATConfig.PreviousPortStationAddr + 999);
                    if ((_hwNode.EtherCATConfig.PreviousPortStationAddr > -1) && (idxPortAddr > -1))
                    {
                        cbPrevPortAddr.SelectedIndex = idxPortAddr;
                    }
                    // Called directly with null arguments to fill the port list for the address
                    // just selected; the change handlers are attached only afterwards, so this
                    // setup neither marks the page modified nor transfers.
                    UpdatePorts(null, null);
                    var stPevPort = _hwNode.EtherCATConfig.PreviousPort;
                    if (!string.IsNullOrEmpty(stPevPort))
                    {
                        // Only reselects when the current selection differs from the stored port;
                        // the stored port is converted to its display label first.
                        var selectedPort = cbPrevPort.SelectedItem?.ToString();
                        if (selectedPort != stPevPort)
                        {
                            cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode,_hwNode.EtherCATConfig);
                        }
                    }
                    // The previous port combos get their own change handlers only when the node
                    // has no sub devices; TransferData still reads their selection when another
                    // control commits.
                    if (hwNode.EtherCATConfig.SubDevices.Count == 0)
                    {
                        // Delegates run in subscription order, so for one index change
                        // TransferData commits the new address before UpdatePorts refills the port
                        // list.
                        cbPrevPortAddr.TextChanged += DataModified;
                        cbPrevPortAddr.SelectedIndexChanged += TransferData;
                        cbPrevPortAddr.SelectedIndexChanged += UpdatePorts;
                        
                        cbPrevPort.TextChanged += DataModified;
                        cbPrevPort.SelectedIndexChanged += TransferData;
                    }
                    // Shows StationAddressString of item 0 and reports SlaveNo as value; disabled
                    // because it only displays.
                    cbSlaveNumber.DataSource = _addrList;
                    cbSlaveNumber.DisplayMember = nameof(StationAddressInfo.StationAddressString);
                    cbSlaveNumber.ValueMember = nameof(StationAddressInfo.SlaveNo);
                    cbSlaveNumber.SelectedIndex = 0;
                    cbSlaveNumber.Enabled = false;
                    // Writes the node's slave number into item 0 so the combo shows its station
                    // address.
                    UpdateStationAddress();
                    // Device id is shown read-only in the EtherCAT panel.
                    tbDeviceID.Text = Convert.ToString(_hwNode.DeviceID);
                }
            }
            else
            {
                // CANopen axes keep the address group (which EnableAddressControls later fills
                // with the node id) and hide version and EtherCAT panel.
                if (axisData.Info.CompatibilityCANopen)
                {
                    groupBoxAddress.Visible = true;
                    labelVersion.Visible = false;
                    comboBoxVersion.Visible = false;
                    panelAddressEtherCAT.Visible = false;
                }
                else
                {
                    // Any other type cannot choose a slave connection state.
                    radioButtonSlaveConnected.Enabled = false;
                    radioButtonSlaveNotConnected.Enabled = false;
                    panelAddressEtherCAT.Visible = false;
                }
            }
            // The slave connection radio buttons are only shown for EtherCAT-compatible types,
            // whatever their enabled state.
            radioButtonSlaveConnected.Visible = axisData.Info.CompatibilityEtherCAT;
            radioButtonSlaveNotConnected.Visible = axisData.Info.CompatibilityEtherCAT;

            // The simulation checkbox and its header are visible only for MC axis types.
            UpdateSimulationVisibility(axisData.Info);

            // Must be assigned before ReloadAxisData, whose UseEncoder2AsExternalAxis setter reads
            // it to enable the checkbox.
            _bCanUseEncoder2AsExternalAxis = bCanUseEncoder2AsExternalAxis;
            // Fills every combo list before ReloadAxisData selects values; a value missing from
            // the items cannot be selected, and Version then falls back to the first entry.
            SetAxisConfigurationData(_axisData.Ethernet,
                                     _axisData.AutomaticBoardNumber,
                                     _axisData.AutomaticModuleNumber,
                                     _axisData.AutomaticSlaveNumber,
                                     _axisData.ForcedSlaveNumber);

            // First load runs before most change handlers are attached, so filling the controls
            // leaves _bModified false.
            ReloadAxisData();

            // A virtual axis on a controller with motion control at the CPU cannot change its
            // type.
            if (_axisData.Info.IsVirtualAxis)
            {
                var controllerInfo = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByPcomID(ctrlData.ControllerID, false);
                if (controllerInfo is XmlHardwareData xmlHardwareData &&
                    xmlHardwareData.MotionControlAtCPU)
                {
                    comboBoxType.Enabled = false;
                }
            }
            // Attached after the first reload so selecting the initial type does not start a type
            // change.
            comboBoxType.SelectedIndexChanged += ComboBoxTypeSelectedIndexChanged;

            // The comment box marks the page modified on every keystroke and commits only when it
            // loses focus.
            textBoxComment.TextChanged += DataModified;

            // data to modification (Properties)
            comboBoxType.TextChanged += DataModified;
            // Change events below only set _bModified; the commit handlers further down decide
            // when data is written.
            comboBoxVersion.SelectedValueChanged += DataModified;
            radioButtonRotatory.CheckedChanged += DataModified;
            radioButtonLinear.CheckedChanged += DataModified;
            comboBoxDirection.SelectedValueChanged += DataModified;
            radioButtonModulo.CheckedChanged += DataModified;
            // These click handlers are attached before TransferData, so the direction combo is
            // enabled or disabled before the transfer runs for the same click.
            radioButtonModulo.Click += RadioButtonModuloClick;
            radioButtonNormal.CheckedChanged += DataModified;
            radioButtonNormal.Click += RadioButtonNormalClick;
            IPAddressControl.TextChanged += DataModified;
            textBoxGNN.TextChanged += DataModified;
            // DataModified is attached before CheckTimeout on the same LostFocus event, so the
            // flag is already set when CheckTimeout validates and transfers.
            textBoxTimeout.LostFocus += DataModified;
            comboBoxEthernetType.SelectedIndexChanged += DataModified;
            // Whether a number combo is tracked is decided once from the automatic flags at
            // construction; later flag changes do not rewire these handlers.
            if (!_axisData.AutomaticSlaveNumber)
                comboBoxSlaveNumber.SelectedValueChanged += DataModified;
            if (!_axisData.AutomaticModuleNumber)
                comboBoxModuleNumber.SelectedValueChanged += DataModified;
            if (!_axisData.AutomaticBoardNumber)
                comboBoxBoardNumber.SelectedValueChanged += DataModified;
            textboxCANopenAddress.TextChanged += DataModified;
            checkBoxSimulation.CheckedChanged += DataModified;
            checkBoxUseEncoderAsExternalAxis.CheckedChanged += DataModified;
            radioButtonSlaveConnected.CheckedChanged += DataModified;
            radioButtonSlaveNotConnected.CheckedChanged += DataModified;

            // transfer data
            textBoxComment.LostFocus += TransferData;
            // Combos and radio buttons commit as soon as the choice changes; text boxes commit on
            // losing focus.
            comboBoxVersion.SelectedIndexChanged += TransferData;
            radioButtonRotatory.Click += TransferData;
            radioButtonLinear.Click += TransferData;
            comboBoxDirection.SelectedIndexChanged += TransferData;
            radioButtonModulo.Click += TransferData;
            radioButtonNormal.Click += TransferData;
            // The IP address is committed on leaving the control, not on every character.
            IPAddressControl.LostFocus += TransferData;
            // GNN and timeout go through validators that call TransferData only for accepted
            // values.
            textBoxGNN.LostFocus += CheckGNN;
            textBoxTimeout.LostFocus += CheckTimeout;
            comboBoxEthernetType.SelectedIndexChanged += TransferData;
            if (!_axisData.AutomaticSlaveNumber)
                comboBoxSlaveNumber.SelectedIndexChanged += TransferData;
            if (!_axisData.AutomaticModuleNumber)
                comboBoxModuleNumber.SelectedIndexChanged += TransferData;
            if (!_axisData.AutomaticBoardNumber)
                comboBoxBoardNumber.SelectedIndexChanged += TransferData;
            textboxCANopenAddress.LostFocus += TransferData;
            // DataModified was attached first to the same CheckedChanged event, so the flag is set
            // before TransferData checks it.
            checkBoxSimulation.CheckedChanged += TransferData;
            checkBoxUseEncoderAsExternalAxis.CheckedChanged += TransferData;
            radioButtonSlaveConnected.CheckedChanged += TransferData;
            radioButtonSlaveNotConnected.CheckedChanged += TransferData;

            // Form GotFocus
            textBoxName.GotFocus += FormGotFocus;
            // Focus on any editing control closes a pending popup menu of the client and
            // revalidates the typed axis name.
            textBoxComment.GotFocus += FormGotFocus;
            comboBoxVersion.GotFocus += FormGotFocus;
            radioButtonRotatory.GotFocus += FormGotFocus;
            radioButtonLinear.GotFocus += FormGotFocus;
            comboBoxDirection.GotFocus += FormGotFocus;
            radioButtonModulo.GotFocus += FormGotFocus;
            radioButtonNormal.GotFocus += FormGotFocus;
            comboBoxSlaveNumber.GotFocus += FormGotFocus;
            comboBoxModuleNumber.GotFocus += FormGotFocus;
            comboBoxBoardNumber.GotFocus += FormGotFocus;
            checkBoxSimulation.GotFocus += FormGotFocus;
            IPAddressControl.GotFocus += FormGotFocus;
            textBoxGNN.GotFocus += FormGotFocus;
            textBoxTimeout.GotFocus += FormGotFocus;
            comboBoxEthernetType.GotFocus += FormGotFocus;
            textboxCANopenAddress.GotFocus += FormGotFocus;
            comboBoxType.GotFocus += FormGotFocus;
            TestButton.GotFocus += FormGotFocus;
            textBoxAxisID.GotFocus += FormGotFocus;
            // Panels do not take focus, so a mouse click on them stands in for GotFocus.
            groupBox1.MouseClick += FormGotFocus;
            groupBox2.MouseClick += FormGotFocus;
            groupBoxAddress.MouseClick += FormGotFocus;
            checkBoxUseEncoderAsExternalAxis.GotFocus += FormGotFocus;
            radioButtonSlaveConnected.GotFocus += FormGotFocus;
            radioButtonSlaveNotConnected.GotFocus += FormGotFocus;
            cbSlaveNumber.GotFocus += FormGotFocus;

            // change default texbox MaxLength
            textBoxComment.MaxLength = 255;

            // Address rows are laid out once the form is shown, when the Visible flags of child
            // controls are meaningful.
            Shown += OnShown;
            // Removed again by FormIsClosing, not by OnDisposed, so the owner has to call
            // FormIsClosing.
            axisData.PropertyChanged += OnPropertyChanged;
            // Both configuration subscriptions are removed in OnDisposed.
            _hwConfig.HardwareConfigChanged += OnHardwareConfigChanged;
            _hwConfig.HardwareConfigChangedExternal += HwConfigOnHardwareConfigChangedExternal;
            Disposed += OnDisposed;
        }

        /// <summary>
        /// Rebuilds the list of candidate previous station addresses from the siblings under the
        /// parent node. Each sibling whose EtherCAT configuration allows previous ports contributes
        /// its SlaveModuleNr plus 999 and one consecutive address per sub device, each followed by
        /// its EtherCAT name. For example SlaveModuleNr 2 with two sub devices yields entries
        /// starting 1001, 1002 and 1003.
        /// </summary>
        private void FillPreviousPortComboboxes()
        {
            var portList = new List<string>();
            // The port combo is cleared too; UpdatePorts refills it for whatever address gets
            // selected.
            cbPrevPortAddr.Items.Clear();
            cbPrevPort.Items.Clear();
            if (_parentNode != null)
            {
                foreach (var childNode in _parentNode.ArrChildNodes)
                {
                    if (childNode.EtherCATConfig.SelectPreviousPorts())
                    {
                        var addr = childNode.SlaveModuleNr + 999;
                        portList.Add(addr + childNode.GetNameForEtherCat(" - "));

                        for (var j = 0; j < childNode.EtherCATConfig.SubDevices.Count; j++)
                        {
                            addr++;
                            portList.Add(addr + childNode.GetNameForEtherCat(" - "));
                        }
                    }
                }
            }

            // Choices are only offered when entries exist and the axis is real or simulated with
            // slave connected. A leading empty item lets the user pick no previous port, which
            // TransferData turns into a cleared station address.
            if (portList.Count > 0 && (!_axisData.Simulation || _axisData.SlaveConnected))
            {
                cbPrevPortAddr.Enabled = true;
                cbPrevPort.Enabled = true;
                cbPrevPortAddr.Items.Add(string.Empty);
                cbPrevPortAddr.Items.AddRange(portList.ToArray());
            }
            else
            {
                cbPrevPortAddr.Enabled = false;
                cbPrevPort.Enabled = false;
            }
        }

        /// <summary>
        /// Refills the port combo for the selected previous address. The address read from the
        /// entry text minus 999 gives a slave number, matched against a sibling directly or against
        /// one of its sub devices. For example an entry starting 1003 gives 4; a sibling with
        /// SlaveModuleNr 2 and two sub devices matches because 4 &gt; 2 and 4 &lt;= 4, using sub
        /// device index 4 - 2 - 1 = 1.
        /// </summary>
        private void UpdatePorts(object sender, EventArgs e)
        {
            // The empty entry or no selection means no previous device, so no ports are offered.
            if (string.IsNullOrEmpty(cbPrevPortAddr.Text))
            {
                cbPrevPort.Items.Clear();
                return;
            }
            cbPrevPort.Items.Clear();

            var stationAddr = HardwareNode.GetPrevPortAddr(" - ", cbPrevPortAddr.Text) - 999;
            // Assumes a parent node; address entries are only created when one exists.
            foreach (var childNode in _parentNode.ArrChildNodes)
            {
                if (childNode.SlaveModuleNr == stationAddr)
                {
                    FillPortsArray(childNode.EtherCATConfig.Ports,out var portLabels);
                    cbPrevPort.Items.AddRange(portLabels.ToArray());
                    // The first matching sibling wins and the search stops.
                    break;
                }
                if (childNode.EtherCATConfig.SubDevices.Count > 0 
                    && stationAddr > childNode.SlaveModuleNr
                    && stationAddr <= (childNode.SlaveModuleNr + childNode.EtherCATConfig.SubDevices.Count))
                {
                    var nIndex = stationAddr - childNode.SlaveModuleNr - 1;
                    FillPortsArray(childNode.EtherCATConfig.SubDevices[nIndex].Ports,out var portLabels);
                    cbPrevPort.Items.AddRange(portLabels.ToArray());
                    break;
                }
            }
            // When nothing is selected yet, the stored port of the node is restored once the list
            // has items.
            if (string.IsNullOrEmpty(cbPrevPort.Text)
                && cbPrevPort.Items.Count > 0
                && !string.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort))
            {
                cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode,_hwNode.EtherCATConfig);
            }
        }

        /// <summary>
        /// Collects the labels of MII ports, skipping the first port of the list whatever its type.
        /// For example ports MII a, MII b and one of another type give only the label of b.
        /// </summary>
        private void FillPortsArray(List<Port> ports, out List<string> portLabels)
        {
            portLabels = new List<string>();
            var iPos = 0;
            foreach (var port in ports)
            {
                if (port.Type == @"MII" && iPos > 0)
                {
                    portLabels.Add(port.Label);
                }
                iPos++;
            }
        }

        /// <summary>
        /// Node deletion, addition and drop all rebuild the previous port lists; calls from another
        /// thread are queued with BeginInvoke onto the UI thread.
        /// </summary>
        private void HwConfigOnHardwareConfigChangedExternal(object sender, EventArgsHardwareConfigurationChanged eventargs)
        {
            if (eventargs.Property == "NodeDeleted")
            {
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker) HandleAddDeleteEvent);
                }
                else
                {
                    HandleAddDeleteEvent();
                }
            }
            else if (eventargs.Property == "NodeAdded")
            {
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker) HandleAddDeleteEvent);
                }
                else
                {
                    HandleAddDeleteEvent();
                }
            }
            else if (eventargs.Property == "NodeDropped")
            {
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker) HandleAddDeleteEvent);
                }
                else
                {
                    HandleAddDeleteEvent();
                }
            }
        }

        /// <summary>
        /// Returns the index of the first item whose text starts with the decimal number, or -1.
        /// The leading empty item never matches, and indexes line up with SelectedIndex.
        /// </summary>
        private int PrevPortAddrContains(int nPortAddr)
        {
            var i = 0;
            foreach (var item in cbPrevPortAddr.Items)
            {
                if (item.ToString().StartsWith(nPortAddr.ToString()))
                    return i;
                i++;
            }
            return -1;
        }
        /// <summary>
        /// Rebuilds both lists after the node tree changed and reselects the stored address and
        /// port. When the stored address is unset or no longer listed, for example after its device
        /// was deleted, the node's address, node uid and port are cleared as well. Both conditions
        /// have to hold to restore the port.
        /// </summary>
        private void HandleAddDeleteEvent()
        {
            FillPreviousPortComboboxes();
            
            var blOK1 = (_hwNode.EtherCATConfig.PreviousPortStationAddr > -1) &&
                        (!string.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort));
            var blOK2 = true;
            var stationAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr + 999;
            var idxPortAddr = PrevPortAddrContains(stationAddr);
            if (blOK1 && (idxPortAddr > -1))
            {
                cbPrevPortAddr.SelectedIndex = idxPortAddr;
            }
            else
            {
                cbPrevPortAddr.SelectedItem = null;
                _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
                _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
                blOK2 = false;
            }
            if (blOK1 & blOK2)
            {
                cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode,_hwNode.EtherCATConfig);
            }
            else
            {
                cbPrevPort.SelectedItem = null;
                _hwNode.EtherCATConfig.PreviousPort = string.Empty;
            }
        }

        /// <summary>
        /// Writing SlaveNo raises PropertyChanged, which the BindingList forwards to the bound
        /// combo; Refresh repaints the shown text.
        /// </summary>
        private void UpdateStationAddress()
        {
            _addrList[0].SlaveNo = _hwNode.SlaveModuleNr;
            cbSlaveNumber.Refresh();
        }

        /// <summary>
        /// Detaches configuration events so the disposed page is not called back.
        /// </summary>
        private void OnDisposed(object sender, EventArgs args)
        {
            _hwConfig.HardwareConfigChanged -= OnHardwareConfigChanged;
            _hwConfig.HardwareConfigChangedExternal -= HwConfigOnHardwareConfigChangedExternal;
        }

        /// <summary>
        /// Rearranges the axis group for EtherCAT, where the version row is hidden. The axis id box
        /// is right aligned with TestButton and its label keeps its old distance. The encoder
        /// checkbox, comment row and panel1 move by the distance between version row and checkbox
        /// and the group height changes by the same amount, for example labelVersion at 60 and
        /// checkbox at 90 moves all up 30 pixels. Tab order rotates: with indexes 5, 6, 7 the
        /// checkbox gets 6, the label 7, the box 5.
        /// </summary>
        private void LayoutControlsForEtherCAT()
        {
            var nOffsetX = textBoxAxisID.Location.X - labelAxisID.Location.X;
            var nX = TestButton.Location.X + TestButton.Width - textBoxAxisID.Width;
            var nY = textBoxAxisID.Location.Y;
            textBoxAxisID.Location = new Point(nX, nY);
            nX = textBoxAxisID.Location.X - nOffsetX;
            nY = labelAxisID.Location.Y;
            labelAxisID.Location = new Point(nX, nY);

            var nOffsetY = labelVersion.Location.Y - checkBoxUseEncoderAsExternalAxis.Location.Y;
            checkBoxUseEncoderAsExternalAxis.Location = MoveOffset(checkBoxUseEncoderAsExternalAxis.Location, 0, nOffsetY);
            labelComment.Location = MoveOffset(labelComment.Location, 0, nOffsetY);
            textBoxComment.Location = MoveOffset(textBoxComment.Location, 0, nOffsetY);
            panel1.Location = MoveOffset(panel1.Location, 0, nOffsetY);
            groupBoxAxis.Size = new Size(groupBoxAxis.Width, groupBoxAxis.Height+nOffsetY);

            var swap = checkBoxUseEncoderAsExternalAxis.TabIndex;
            checkBoxUseEncoderAsExternalAxis.TabIndex = labelAxisID.TabIndex;
            labelAxisID.TabIndex = textBoxAxisID.TabIndex;
            textBoxAxisID.TabIndex = swap;            
        }
        
        /// <summary>
        /// Point is a value type, so the offset is applied to a copy and returned.
        /// </summary>
        private Point MoveOffset(Point origPt, int nX, int nY)
        {
            var newPt = new Point(origPt.X, origPt.Y);
            newPt.Offset(nX, nY);
            return newPt;
        }

        /// <summary>
        /// Must be called by the owner when the page closes; it is the only place that detaches
        /// from AxisData.PropertyChanged.
        /// </summary>
        internal void FormIsClosing()
        {
            _axisData.PropertyChanged -= OnPropertyChanged;
        }

        #endregion

        /// <summary>
        /// Runs HandlePropertyChanged on the UI thread: queued with BeginInvoke when called from
        /// another thread after the handle exists, otherwise synchronously, including before the
        /// handle is created.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (_disableEventHandling) 
                return;

            void InvokeChange()
            {
                HandlePropertyChanged(args.PropertyName);
            }

            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke((Action) InvokeChange);
            }
            else
            {
                InvokeChange();
            }
        }

        /// <summary>
        /// Switches to another hardware node and reloads; parent node and station address list are
        /// left as they were.
        /// </summary>
        internal void SetHwNode(HardwareNode hwNode)
        {
            _hwNode = hwNode;
            ReloadAxisData();
        }

        /// <summary>
        /// Locks the page while updating the simulation checkbox. A multiple axis allows simulation
        /// only when parameters are given and both Simulation and SlaveConnected are set; a single
        /// axis follows SimulationAvailable.
        /// </summary>
        internal void SetMultipleAxisParameters(MultipleAxisParameters multipleAxisParameters)
        {
            lock (this)
            {
                _multipleAxisParameters = multipleAxisParameters;
                if (_bIsMultipleAxis)
                {
                    checkBoxSimulation.Enabled = (_multipleAxisParameters != null) &&
                                                 (_multipleAxisParameters.Simulation &&
                                                  _multipleAxisParameters.SlaveConnected);
                }
                else
                {
                    checkBoxSimulation.Enabled = _axisConfigurationData.SimulationAvailable;
                }
            }
        }

        /// <summary>
        /// "Verified" only refreshes the motion tree node; listed properties reload the controls.
        /// The second check runs independently, so a Simulation change both reloads and requests a
        /// rebuild of the previous port lists on the next commit.
        /// </summary>
        private void HandlePropertyChanged(string propertyName)
        {
            if (Equals(propertyName, "Verified"))
            {
                _mdiView.AdjustMotionSetupTreeNode(true, _axisData.Name);
            }
            else if (AxisProperties.Contains(propertyName))
            {
                ReloadAxisData();
            }

            if (Equals(propertyName, nameof(HardwareNode.SlaveModuleNr))
                || Equals(propertyName, nameof(AxisData.SlaveNumber)))
            {
                UpdateStationAddress();
            }
            else if (Equals(propertyName, nameof(AxisData.Simulation))
                     || Equals(propertyName, nameof(AxisData.SlaveConnected)))
            {
                _mdiView.AdjustMotionSetupTreeNode(true, _axisData.Name);
                _bCheckPreviousPorts = true;
            }
        }

        /// <summary>
        /// Visible reports false for controls whose form is not shown yet, so the address layout
        /// and the EtherCAT slave number visibility are applied here.
        /// </summary>
        private void OnShown(object sender, EventArgs eventArgs)
        {
            LayoutAddressControls();
            if (_axisData != null && _axisData.Info.CompatibilityEtherCAT)
            {
                var slaveConnected = _axisData.SlaveConnected;
                comboBoxSlaveNumber.Visible = slaveConnected;
                labelSlaveNumber.Visible = slaveConnected;
            }
        }

        /// <summary>
        /// Any focus change also revalidates the name so the warning colour tracks the typed text.
        /// </summary>
        private void FormGotFocus(object sender, EventArgs e)
        {
            _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true);
            CheckAxisName(null, null);
        }

        /// <summary>
        /// Changes the axis type when the user picks another entry; the call chain order matters.
        /// The client changes the axis first, then AxisData gets type, valid version, object number
        /// and module code, the change is announced, data is forced through without TransferData's
        /// guards, the entry lists are rebuilt and the motion setup reloaded. Simulation is
        /// switched off when the new type cannot simulate.
        /// </summary>
        private void ComboBoxTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes an item is selected, which holds after the constructor's first reload.
            string strNewAxisType = comboBoxType.SelectedItem.ToString();
            if (Equals(_axisData.AxisType, strNewAxisType) ||
                _bAxisTypeChangeInProgress || _bIgnoreTypeChanged)
                return;

            _bAxisTypeChangeInProgress = true;
            // Pending messages are processed with the guard already set, so re-entered handlers
            // return at once.
            Application.DoEvents();

            Cursor = Cursors.WaitCursor;

            _mdiView.GetProjectConfig(out string strProjectName, out string strCurrentConfig);
            _hwmdiClient.HWMClient.ChangeAxisTo(strProjectName, strCurrentConfig, _axisData.Name, strNewAxisType);
            _axisData.AxisType = strNewAxisType;

            // The old version may not exist for the new type; GetValidOsVersion swaps in the
            // newest supported one.
            _axisData.Version = GetValidOsVersion(strNewAxisType, _axisData.Version);
            HandleAxisTypeChanged(_axisData.Info.IsMC, _hwConfig);

            _hwConfig.NotifyAxisTypeChangedExternal(_hwNode.UID, strNewAxisType);

            // transfer data to avoid overwriting the valid axis type with an old one
            ForceTransferData();

            RefreshAxisConfigurationData();
            _mdiView.UpdateAxisTypeChanged(_axisData);

            _hwmdiClient.HWMClient.ResortSystembusAxes(strProjectName, strCurrentConfig, _axisData.Name, false);
            _mdiView.ReloadMotionSetup();

            if (_axisData.Simulation && !_axisConfigurationData.SimulationAvailable) 
            {
                _axisData.Simulation = false;
                _hwmdiClient.HWMClient.CheckSimulationAxisIcon(strProjectName, strCurrentConfig, _axisData.Name,
                                                               _axisData.Simulation, true);
            }

            // Blocks the UI thread for one second with the wait cursor before focus returns to the
            // type combo.
            Thread.Sleep(1000);
            Cursor = Cursors.Arrow;
            comboBoxType.Focus();

            // Cleared last; an exception above would leave the guard set and block later type
            // changes and transfers.
            _bAxisTypeChangeInProgress = false;
        }

        /// <summary>
        /// Returns the given version when the type supports it, otherwise the newest supported
        /// version as "V" plus two components. For example "V1.5" with supported 1.2 and 2.0 gives
        /// "V2.0". An empty support list, an unknown type or an unparsable version keeps the input
        /// unchanged.
        /// </summary>
        private string GetValidOsVersion(string strAxisType, string strVersion)
        {
            string strResult = strVersion;
            try
            {
                var supported = Solnolia.Common.Hardware.AxisType.GetByName(strAxisType).OSVersions.ToList();
                var curVersion = NumberUtilities.ParseVersion(strVersion.TrimStart('V'));
                if (supported.Any() && !supported.Contains(curVersion))
                {
                    var fallbackVersion = supported.Max();
                    strResult = "V" + fallbackVersion.ToString(2);
                }
            }
            catch (Exception)
            {
            }
            return strResult;
        }

        /// <summary>
        /// MC axes get the first unused object number, all others -1, which the AxisID setter
        /// hides.
        /// </summary>
        private void HandleAxisTypeChanged(bool bNewAxisIsMC, IHardwareConfiguration hardwareConfig)
        {
            var hwConfigWrapper = new HardwareConfigurationWrapper(hardwareConfig);
            _axisData.ObjectNumber = bNewAxisIsMC ? hwConfigWrapper.FindUnusedAxisObjectNumber(_axisData.Name) : -1;
            _axisData.UpdateModuleCode(hwConfigWrapper.Controller.ControllerType);
            _axisData.MotionControl = bNewAxisIsMC;
        }

        /// <summary>
        /// Normal mode has no direction choice, so both direction controls are disabled.
        /// </summary>
        private void RadioButtonNormalClick(object sender, EventArgs e)
        {
            if (!Normal)
                return;

            comboBoxDirection.Enabled = false;
            labelDirection.Enabled = false;            
        }

        /// <summary>
        /// Modulo mode enables the direction controls only if the configuration offers a direction.
        /// </summary>
        private void RadioButtonModuloClick(object sender, EventArgs e)
        {
            if (!Modulo)
                return;

            comboBoxDirection.Enabled = _axisConfigurationData.DirectionAvailable;
            labelDirection.Enabled = _axisConfigurationData.DirectionAvailable;
        }

        /// <summary>
        /// Only records that something changed; writing happens in TransferData.
        /// </summary>
        private void DataModified(object sender, EventArgs e)
        {
            if (_bIgnoreEvents)
                return;
            _bModified = true;
        }

        /// <summary>
        /// Commits all controls into AxisData and the hardware node. It runs only when something
        /// changed and no reload, save or type change is under way. After saving and one reload it
        /// reports the name, and follows up only where the snapshots show a change: slave
        /// connection resorts bus axes, simulation updates the icon, Ethernet type refreshes
        /// controller pages, Linear refreshes the advanced page. Previous port choices are then
        /// written to the node.
        /// </summary>
        private void TransferData(object sender, EventArgs e)
        {
            if (_bIgnoreEvents)
                return;
            if (!_bModified || _bAxisTypeChangeInProgress || _bIgnoreTypeChanged)
                return;

            // An invalid name cancels the whole commit: the text reverts and the flag clears,
            // while other edited controls keep their values until the next reload.
            if (Equals(textBoxName.BackColor, warnColor))
            {
                textBoxName.Text = _axisData.Name;
                _bModified = false;
                return;
            }

            // Values before saving, compared afterwards to decide which follow-up notifications
            // are needed.
            var bOldSimulation = _axisData.Simulation;
            var bOldSlaveConnected = _axisData.SlaveConnected;
            var oldEthernetType = _axisData.EthernetType;
            var oldLinear = _axisData.Linear;

            // Reloading is suppressed during the save so partially written data does not overwrite
            // controls still being read.
            muteReloadAxisData = true;
            SaveAxisData();
            muteReloadAxisData = false;

            ReloadAxisData();

            _mdiView.GetProjectConfig(out string strProjectName, out string strCurrentConfig);
            _hwmdiClient.NotifyAxisNameChanged(strProjectName, strCurrentConfig, _axisData);
            if (_axisData.Info.CompatibilityEtherCAT && (bOldSlaveConnected != _axisData.SlaveConnected))
            {
                _hwmdiClient.HWMClient.ResortSystembusAxes(strProjectName, strCurrentConfig, _axisData.Name, false);
            }
            if (bOldSimulation != _axisData.Simulation)
            {
                _hwmdiClient.HWMClient.CheckSimulationAxisIcon(strProjectName, strCurrentConfig, _axisData.Name,
                                                               _axisData.Simulation, true);
            }
            if (oldEthernetType != _axisData.EthernetType)
            {
                _hwmdiClient.RefreshControllerSetupPages(_axisData);
            }
            if (oldLinear != _axisData.Linear)
            {
                _mdiView.UpdateAdvancedAxisParameterPage();
            }
            // Rebuild requested by a simulation or slave connection change; the lists are enabled
            // only if entries exist and the axis is real or connected.
            if (_bCheckPreviousPorts)
            {
                _bCheckPreviousPorts = false;
                HandleAddDeleteEvent();
                var bOK = (cbPrevPortAddr.Items.Count > 0) && (!_axisData.Simulation || _axisData.SlaveConnected);
                cbPrevPortAddr.Enabled = bOK;
                cbPrevPort.Enabled = bOK;
            }
            // A non-empty entry stores its address minus 999 as station address, for example an
            // entry starting 1001 stores 2, and recomputes the previous node uid. The empty entry
            // clears address and uid.
            if (cbPrevPortAddr.SelectedItem != null)
            {
                if (!string.IsNullOrEmpty(cbPrevPortAddr.SelectedItem.ToString()))
                {
                    var nNewAddress = HardwareNode.GetPrevPortAddr(" - ", cbPrevPortAddr.SelectedItem.ToString());
                    if (_hwNode.EtherCATConfig.PreviousPortStationAddr != nNewAddress - 999)
                    {
                        _hwNode.EtherCATConfig.PreviousPortStationAddr = nNewAddress - 999;
                        _hwNode.ComputeECATPreviousHardwareNodeUidFromStationAddress(GetHardwareCofiguration());
                    }
                }
                else
                {
                    // we unselected a previous port
                    _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
                    _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
                }
            }
            // Runs after the station address is stored because the label is converted back to a
            // port relative to that address.
            if (cbPrevPort.SelectedItem  != null)
            {
                if (!string.IsNullOrEmpty(cbPrevPort.SelectedItem.ToString()))
                {
                    _hwNode.EtherCATConfig.PreviousPort = _hwNode.EtherCATConfig.ConvertLabelToPort(_parentNode, 
                        _hwNode.EtherCATConfig.PreviousPortStationAddr, cbPrevPort.SelectedItem.ToString());
                }
            }

            // Reports the saved data to the client together with the rename prompt setting.
            _hwmdiClient.ChangedAxisData(_axisData, _bAskToRenameIdentifier, _bAxisTypeChangeInProgress);

            _bModified = false;
        }

        /// <summary>
        /// Commits without the guards of TransferData, so it also works while a type change is in
        /// progress. An invalid name is reverted before saving, and the page sleeps one second when
        /// something had been modified.
        /// </summary>
        private void ForceTransferData()
        {
            if (Equals(textBoxName.BackColor, warnColor))
            {
                textBoxName.Text = _axisData.Name;
            }

            SaveAxisData();
            _mdiView.GetProjectConfig(out string strProjectName, out string strCurrentConfig);
            _hwmdiClient.NotifyAxisNameChanged(strProjectName, strCurrentConfig, _axisData);
            _hwmdiClient.ChangedAxisData(_axisData, _bAskToRenameIdentifier, _bAxisTypeChangeInProgress);
            
            if (_bModified) Thread.Sleep(1000);
            _bModified = false;
        }

        /// <summary>
        /// Moving focus away fires LostFocus on the active control, which commits its pending edit
        /// through the handlers attached in the constructor.
        /// </summary>
        internal void LeaveCurrentControl()
        {
            if (_bModified) SelectNextControl(ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// Validator returning null for an acceptable rename and an error text otherwise;
        /// BtnChangeNameClick passes CheckAxisName to the rename dialog.
        /// </summary>
        private string CheckAxisName(string newName)
        {
            try
            {
                var hwConfig = GetHardwareCofiguration();
                var currentName = _axisData.Name;
                if (hwConfig != null && !hwConfig.CanRename(currentName, newName))
                {
                    return Resources.NameNotValid;
                }
            }
            catch (InvalidIdentifierException)
            {
                return Resources.NameNotValid;
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return null;
        }

        /// <summary>
        /// Resets the name box to its normal colour, then turns it warnColor with a tooltip when
        /// the configuration refuses the rename or the check throws.
        /// </summary>
        private void CheckAxisName(object sender, EventArgs e)
        {
            SetNameTextBoxState(_oldBackColor, null);
            try
            {
                var hwConfig = GetHardwareCofiguration();
                var currentName = _axisData.Name;
                var newName = textBoxName.Text;
                if (hwConfig != null && !hwConfig.CanRename(currentName, newName))
                {
                    SetNameTextBoxState(warnColor, Resources.NameNotValid);
                }
            }
            catch (InvalidIdentifierException)
            {
                SetNameTextBoxState(warnColor, Resources.NameNotValid);
            }
            catch (Exception ex)
            {
                SetNameTextBoxState(warnColor, ex.Message);
            }
        }

        /// <summary>
        /// Saves and restores _bModified so changing colour and tooltip leaves the modified state
        /// exactly as it was.
        /// </summary>
        private void SetNameTextBoxState(Color color, string tooltip)
        {
            var modified = _bModified;
            _bModified = false;
            textBoxName.BackColor = color;
            _toolTip.SetToolTip(textBoxName, tooltip);
            _bModified = modified;
        }

        /// <summary>
        /// Fetches the configuration of the current project and configuration on each call, unlike
        /// _hwConfig captured at construction.
        /// </summary>
        private HardwareConfiguration GetHardwareCofiguration()
        {
            _mdiView.GetProjectConfig(out string projectName, out string configName);
            return _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
        }

        /// <summary>
        /// Version selection is hidden for known EtherCAT or CANopen types; an unknown type keeps
        /// it visible.
        /// </summary>
        private bool HideOsVersionSelection()
        {
            var axType = Solnolia.Common.Hardware.AxisType.GetByName(_axisConfigurationData == null ? string.Empty : _axisConfigurationData.AxisType);
            return !ReferenceEquals(axType, null) && (axType.CompatibilityEtherCAT || axType.CompatibilityCANopen);
        }

        /// <summary>
        /// Fills type, version, direction and number combos from _axisConfigurationData and sets
        /// what is enabled. It must run before values are selected, since the selecting setters
        /// only find entries that are already listed. A number combo is enabled here only for
        /// manual numbering; ReloadAxisDataX disables automatic ones afterwards.
        /// </summary>
        public void SetAxisConfigurationData(bool bEthernetAxes,
                                             bool bAutomaticBoardNumber,
                                             bool bAutomaticModuleNumber,
                                             bool bAutomaticSlaveNumber,
                                             int nForcedSlaveNumber)
        {
            if (_axisConfigurationData.VersionEntries != null)
            {
                bool hide = HideOsVersionSelection();
                comboBoxVersion.Enabled = !_bIsMultipleAxis;
                comboBoxVersion.Visible = !hide;
                labelVersion.Enabled = true;
                labelVersion.Visible = !hide;

                object[] versions = _axisConfigurationData.VersionEntries;
                try
                {
                    if (versions != null)
                    {
                        // Versions are sorted newest first and reduced to two components, for
                        // example 1.2 and 2.0.1 become 2.0 and 1.2. If any entry fails to parse,
                        // the exception is traced and the unsorted list is used as given.
                        versions = versions
                            .Select(v => new Version(Convert.ToString(v)))
                            .OrderByDescending(v => v)
                            .ToList()
                            .Select(v => v.ToString(2))
                            .ToArray();
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }

                comboBoxVersion.Items.Clear();
                comboBoxVersion.Items.AddRange(versions);
            }
            else
            {
                comboBoxVersion.Enabled = false;
                comboBoxVersion.Visible = false;
                labelVersion.Enabled = false;
                labelVersion.Visible = false;
            }
            if (_axisConfigurationData.DirectionEntries != null)
            {
                // Entries have the form key|label and the combo shows only the label; the original
                // array is cloned, not changed, because the Direction property needs the keys to
                // map labels back.
                string[] vKeys = (string[])_axisConfigurationData.DirectionEntries.Clone();

                for (var j = 0; j < vKeys.Length; j++)
                {
                    var stRef = vKeys[j];
                    if (stRef != null)
                    {
                        var lddd = stRef.IndexOf('|');
                        if (lddd > -1)
                        {
                            vKeys[j] = stRef.Substring(lddd + 1);
                        }
                    }
                }
                comboBoxDirection.Items.Clear();
                comboBoxDirection.Items.AddRange(vKeys);
            }
            if (_axisConfigurationData.BoardNumberEntries != null)
            {
                // Enabling only happens for manual numbering; nothing here disables the combo for
                // automatic numbering.
                if (!bAutomaticBoardNumber)
                {
                    comboBoxBoardNumber.Enabled = true;
                }
                labelBoardNumber.Enabled = true;
                comboBoxBoardNumber.Items.Clear();
                comboBoxBoardNumber.Items.AddRange(_axisConfigurationData.BoardNumberEntries);
            }
            else
            {
                comboBoxBoardNumber.Items.Clear();
                comboBoxBoardNumber.Enabled = false;
                labelBoardNumber.Enabled = false;
            }
            if (_axisConfigurationData.ModuleNumberEntries != null)
            {
                if (!bAutomaticModuleNumber)
                {
                    comboBoxModuleNumber.Enabled = true;
                }
                labelModuleNumber.Enabled = true;
                comboBoxModuleNumber.Items.Clear();
                comboBoxModuleNumber.Items.AddRange(_axisConfigurationData.ModuleNumberEntries);
            }
            else
            {
                comboBoxModuleNumber.Items.Clear();
                comboBoxModuleNumber.Enabled = false;
                labelModuleNumber.Enabled = false;
            }
            if (_axisConfigurationData.SlaveNumberEntries != null)
            {
                if (!bAutomaticSlaveNumber)
                {
                    comboBoxSlaveNumber.Enabled = true;
                }
                labelSlaveNumber.Enabled = true;
                // Without a forced slave number, only entries at or above FirstSystembusSlaveNr
                // are listed, for example 1, 2 and 3 with a first number of 2 give 2 and 3. Each
                // entry must be an integer string for Convert.ToInt32.
                if ((_axisConfigurationData.SlaveNumberEntries is string[] slaveEntries)
                    && slaveEntries.Length > 0
                    && nForcedSlaveNumber == -1)
                {
                    comboBoxSlaveNumber.Items.Clear();
                    foreach (var se in slaveEntries
                        .Select(strSlave => new { strSlave, nSlaveNr = Convert.ToInt32(strSlave) })
                        .Where(a => a.nSlaveNr >= _axisConfigurationData.FirstSystembusSlaveNr)
                        .Select(a => a.strSlave))
                    {
                        comboBoxSlaveNumber.Items.Add(se);
                    }
                }
                else
                {
                    comboBoxSlaveNumber.Items.Clear();
                    comboBoxSlaveNumber.Items.AddRange(_axisConfigurationData.SlaveNumberEntries);
                }
            }
            else
            {
                comboBoxSlaveNumber.Items.Clear();
                labelSlaveNumber.Enabled = false;
            }
            // A configuration without any entry list locks mechanical design, simulation and slave
            // connection choices.
            if ((_axisConfigurationData.VersionEntries == null)
                && (_axisConfigurationData.DirectionEntries == null)
                && (_axisConfigurationData.BoardNumberEntries == null)
                && (_axisConfigurationData.ModuleNumberEntries == null)
                && (_axisConfigurationData.SlaveNumberEntries == null)
               )
            {
                radioButtonLinear.Enabled = false;
                radioButtonRotatory.Enabled = false;
                radioButtonModulo.Enabled = false;
                radioButtonNormal.Enabled = false;
                checkBoxSimulation.Enabled = false;
                radioButtonSlaveConnected.Enabled = false;
                radioButtonSlaveNotConnected.Enabled = false;
            }
            else
            {
                var type = Solnolia.Common.Hardware.AxisType.GetByName(_axisConfigurationData.AxisType);
                // An unknown type counts as a system bus dummy. The EtherCAT check below then
                // leaves the slave connection buttons disabled.
                bool isDummy = ReferenceEquals(type, null) || type.IsSystembusDummy;
                radioButtonLinear.Enabled = !isDummy;
                radioButtonRotatory.Enabled = !isDummy;
                radioButtonModulo.Enabled = !isDummy;
                radioButtonNormal.Enabled = !isDummy;

                // Re-evaluates the simulation checkbox before the slave connection buttons are
                // set.
                SetMultipleAxisParameters(_multipleAxisParameters);
                radioButtonSlaveConnected.Enabled = _axisConfigurationData.SimulationAvailable
                                                    && !ReferenceEquals(type, null) && type.CompatibilityEtherCAT && _axisData.Simulation && !_bIsMultipleAxis;
                radioButtonSlaveNotConnected.Enabled = _axisConfigurationData.SimulationAvailable
                                                       && !ReferenceEquals(type, null) && type.CompatibilityEtherCAT && _axisData.Simulation && !_bIsMultipleAxis;
            }
            UpdateSimulationVisibility(_axisConfigurationData.AxisType);

            // Virtual MC axes have neither simulation nor address settings.
            if (_axisConfigurationData.AxisType == "MC-VirtualAxis")
            {
                groupBoxSimulation.Visible = false;
                labelSimulation.Visible = false;
                lblAddress.Visible = false;
                groupBoxAddress.Visible = false;
            }
            // Non-Ethernet axes list the configured types; Ethernet axes list the modules flagged
            // as Ethernet modules.
            if (_axisConfigurationData.AxisEntries != null)
            {
                comboBoxType.Items.Clear();
                if (!bEthernetAxes)
                {
                    comboBoxType.Items.AddRange(_axisConfigurationData.AxisEntries);
                }
                else
                {
                    var modList = _hwmdiClient.HWMClient.GetEthernetModules(true);
                    if (modList != null)
                    {
                        foreach (var mod in modList.Cast<object>().OfType<Module>().Where(mod => mod.EthernetModule))
                        {
                            comboBoxType.Items.Add(mod.Name);
                        }
                    }
                }
            }
            else
            {
                comboBoxType.Enabled = false;
                labelType.Enabled = false;
            }
        }

        /// <summary>
        /// Loads controls from AxisData unless a save is running; the try/finally clears
        /// _bIgnoreEvents even if loading throws.
        /// </summary>
        private void ReloadAxisData()
        {
            if (muteReloadAxisData) 
                return;

            _bIgnoreEvents = true;
            try
            {
                // Fills every control from AxisData and the hardware node. Address controls are
                // arranged by EnableAddressControls before the automatic number combos are
                // disabled, and the modified flag is cleared since loaded values are not edits.
                ReloadAxisDataX();
            }
            finally
            {
                _bIgnoreEvents = false;
            }
        }

        private void ReloadAxisDataX()
        {
            // Compares the checkbox state before loading with AxisData; a difference means the
            // simulation icon needs refreshing after the load.
            var syncEthernet 
                = !Equals(Simulation, _axisData.Simulation);

            AxisName = _axisData.Name;
            Comment = _axisData.Comment;
            AxisType = _axisData.AxisType;
            Version = _axisData.Version;
            AxisID = _axisData.ObjectNumber;
            Linear = _axisData.Linear;
            Rotatory = _axisData.Rotatory;
            Normal = _axisData.Normal;
            Modulo = _axisData.Modulo;
            Direction = _axisData.Direction;
            IPAddress = _axisData.IPAddress;
            // GNN, Ethernet type and timeout are only loaded for Ethernet axes.
            if (_axisData.Ethernet)
            {
                GNN = _hwNode.BusNodeID;
                EthernetType = _axisData.EthernetType;
                TimeOut = _axisData.Timeout;
            }
            BoardNumber = _axisData.BoardNumber;
            ModuleNumber = _axisData.ModuleNumber;
            SlaveNumber = _axisData.SlaveNumber;
            CANopenAddress = _hwNode.CANopenSlaveConfig.NodeID;
            Simulation = _axisData.Simulation;
            // Runs after Simulation is set so the checkbox enable depends on the current
            // multiple-axis parameters.
            SetMultipleAxisParameters(_multipleAxisParameters);
            SlaveConnected = _axisData.SlaveConnected;

            EnableAddressControls();
            if (_axisData.AutomaticSlaveNumber)
                comboBoxSlaveNumber.Enabled = false;
            if (_axisData.AutomaticModuleNumber)
                comboBoxModuleNumber.Enabled = false;
            if (_axisData.AutomaticBoardNumber)
                comboBoxBoardNumber.Enabled = false;
            DeviceID = _nDeviceID;
            UseEncoder2AsExternalAxis = _axisData.UseEncoder2AsExternalAxis;
            _bModified = false;

            if (syncEthernet)
            {
                _mdiView.GetProjectConfig(out string projectName, out string configName);
                _hwmdiClient.HWMClient.CheckSimulationAxisIcon(projectName, configName, _axisData.Name,
                                                               _axisData.Simulation, true);
            }
        }

        /// <summary>
        /// Applies IP address and GNN changes made elsewhere to this page. It only acts once the
        /// handle exists, always on the UI thread, and only for the node the view currently shows.
        /// Any other property still reports the axis data to the client without a rename prompt.
        /// </summary>
        private void OnHardwareConfigChanged(object sender, EventArgsHardwareConfigurationChanged eventArgs)
        {
            if (!IsHandleCreated)
                return;

            BeginInvoke((Action) delegate
                                     {
                                         var hwNode = _mdiView.GetHwNode();
                                         if (hwNode == null) 
                                             return;

                                         if (eventArgs.NodeUID != hwNode.UID)
                                             return;

                                         switch (eventArgs.Property)
                                         {
                                             case "IpAddress":
                                                 IPAddress = eventArgs.Value as string;
                                                 break;
                                             case "GNN":
                                                 GNN = eventArgs.Value.ToString();
                                                 break;
                                         }
                                         _hwmdiClient.ChangedAxisData(_axisData, false, false);
                                     });
        }

        /// <summary>
        /// Writes controls into AxisData; the try/finally clears _bIgnoreEvents even if saving
        /// throws.
        /// </summary>
        private void SaveAxisData()
        {
            _bIgnoreEvents = true;
            try
            {
                SaveAxisDataX();
            }
            finally
            {
                _bIgnoreEvents = false;
            }
        }

        /// <summary>
        /// Renames only when the text is a valid identifier, a configuration exists and the name is
        /// unique among axes and axis groups; otherwise the box reverts to the stored name.
        /// </summary>
        private void SaveAxisDataX()
        {
            if (IDHelper.IsIdentifier(AxisName, out _, false))
            {
                _mdiView.GetProjectConfig(out string projectName, out string configName);
                var hwConfig = _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
                if (hwConfig != null)
                {
                    if (hwConfig.IsAxisOrAxisGroupNameUnique(textBoxName.Text, _axisData.Name))
                    {
                        if (_axisData.Name != AxisName)
                        {
                            // With a jcom interpreter, an active motion API and no symbol for the
                            // old name, the user must confirm; declining reverts the name and
                            // returns before any other field is saved.
                            if (hwConfig.Controller.ControllerType.InterpreterLanguage == InterpreterLanguage.jcom)
                            {
                                var motApiUsed = _hwmdiClient.GetMotionAPIUsed();
                                var symbolService = ServiceProvider.Get<ISymbolService>();
                                var config = new ProjectConfig(projectName, configName);
                                var symbols = symbolService.ProjectSymbols(config);
                                var axisNameSymbol = symbols.Find.Symbol(_axisData.Name);
                                var symbolFound = !ReferenceEquals(axisNameSymbol, null);
                                if (motApiUsed && !symbolFound)
                                {
                                    var strMsg = string.Format(Resources.AxisNameChangedSymbolNotFound, _axisData.Name);
                                    if (MessageBox.Show(this, strMsg, _hwmdiClient.HWMClient.AppName,
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) !=
                                        DialogResult.Yes)
                                    {
                                        AxisName = _axisData.Name;
                                        return;
                                    }
                                }
                            }


                            // OldName keeps the previous name and the new name is announced before
                            // AxisData.Name changes.
                            _axisData.OldName = _axisData.Name;
                            _hwConfig.NotifyNodeNameChangedExternal(_hwNode.UID, AxisName);
                        }

                        _axisData.Name = AxisName;
                    }
                    else
                    {
                        AxisName = _axisData.Name;
                    }
                }
                else
                {
                    AxisName = _axisData.Name;
                }
            }
            else
            {
                AxisName = _axisData.Name;
            }
            // Simulation and slave connection are only saved when their controls are enabled.
            if(checkBoxSimulation.Enabled)
                _axisData.Simulation = Simulation;
            if (radioButtonSlaveConnected.Enabled)
                _axisData.SlaveConnected = SlaveConnected;
            
            _axisData.Comment = Comment;
            // The version is checked against the current type before storing.
            _axisData.Version = GetValidOsVersion(_axisData.AxisType, Version);

            // True when any of the four mechanical design flags changed, not only when an old
            // design existed.
            var oldMechDesign = !(_axisData.Linear == Linear
                            && _axisData.Rotatory == Rotatory
                            && _axisData.Normal == Normal
                            && _axisData.Modulo == Modulo);

            _axisData.Linear = Linear;
            _axisData.Rotatory = Rotatory;
            _axisData.Normal = Normal;
            _axisData.Modulo = Modulo;
            _axisData.Direction = Direction;
            _axisData.IPAddress = IPAddress;
            // Only CANopen axes write the node id back to the hardware node.
            if (_axisData.Info.CompatibilityCANopen)
                _hwNode.CANopenSlaveConfig.NodeID = CANopenAddress;

            if (oldMechDesign)
            {
                // Announced as text such as "Linear - Modulo", using the node the view shows.
                _hwConfig.NotifyAxisMechanicalDesignChangedExternal(_mdiView.GetHwNode().UID,
                    (Linear ? "Linear" : "Rotatory") + " - " + (Normal ? "Normal" : "Modulo"));
            }
            // The IP address change is announced on every save, changed or not.
            _hwConfig.NotifyIpAddressChangedExternal(_hwNode.UID, IPAddress);

            if (_axisData.Ethernet)
            {
                if (_hwNode.BusNodeID != GNN)
                {
                    _hwNode.BusNodeID = GNN;
                    // The GNN is compared as text; a non-numeric value is announced as 0.
                    int.TryParse(GNN, out var nGNN);
                    _hwConfig.NotifyGNNChangedExternal(_hwNode.UID, nGNN);
                }

                if (_axisData.EthernetType != EthernetType)
                {
                    _axisData.EthernetType = EthernetType;
                    _hwConfig.NotifyEthernetTypeChangedExternal(_hwNode.UID, _axisData.EthernetType);
                }

                _axisData.Timeout = TimeOut;
                // Ethernet axes always store board -1, module -1 and slave number 2.
                _axisData.BoardNumber = -1;
                _axisData.ModuleNumber = -1;
                _axisData.SlaveNumber = 2;
            }
            else
            {
                // Only enabled combos are saved, so automatic numbers keep their stored values.
                if (comboBoxBoardNumber.Enabled)
                {
                    _axisData.BoardNumber = BoardNumber;
                }
                if (comboBoxModuleNumber.Enabled)
                {
                    _axisData.ModuleNumber = ModuleNumber;
                }
                if (comboBoxSlaveNumber.Enabled)
                {
                    _axisData.SlaveNumber = SlaveNumber;
                    
                }
            }
            _axisData.UseEncoder2AsExternalAxis = UseEncoder2AsExternalAxis;
        }

        /// <summary>
        /// Rebuilds the configuration data for the current axis and main controller, refills the
        /// lists and reloads; _bIgnoreTypeChanged stops the reload from starting a type change.
        /// </summary>
        internal void RefreshAxisConfigurationData()
        {
            ControllerData ctrlData = (ControllerData) _hwmdiClient.GetMainControllerData();
            _axisConfigurationData = new AxisConfigurationData(ctrlData.ControllerID, _axisData);

            SetAxisConfigurationData(_axisData.Ethernet,
                                     _axisData.AutomaticBoardNumber,
                                     _axisData.AutomaticModuleNumber,
                                     _axisData.AutomaticSlaveNumber,
                                     _axisData.ForcedSlaveNumber);
            _bIgnoreTypeChanged = true;
            ReloadAxisData();
            _bIgnoreTypeChanged = false;
        }

        /// <summary>
        /// Shows the address controls for one of three modes: Ethernet, system bus, or neither,
        /// where CANopen shows the node id and EtherCAT only hides the test button. Visibility set
        /// here is read later by LayoutAddressControls.
        /// </summary>
        private void EnableAddressControls()
        {
            if (_axisData.Ethernet)
            {
                IPAddressControl.Visible = true;
                IPAddressControl.Enabled = _axisConfigurationData.EthernetAvailable;
                labelModuleNumber.Enabled = true;
                labelModuleNumber.Visible = true;
                // In Ethernet mode the module number label serves as caption for the timeout box.
                labelModuleNumber.Text = Resources.Timeout;
                textBoxTimeout.Enabled = true;
                textBoxTimeout.Visible = true;
                lblTimeoutUnit.Visible = true;
                labelGNN.Visible = true;
                labelGNN.Enabled = true;
                textBoxGNN.Visible = true;
                textBoxGNN.Enabled = true;
                buttonScan.Visible = true;
                buttonScan.Enabled = true;
                var isOemChoiceAvailable = ControllerType.IsOemChoiceAvailable;
                labelEthernetType.Visible = isOemChoiceAvailable;
                labelEthernetType.Enabled = isOemChoiceAvailable;
                comboBoxEthernetType.Visible = isOemChoiceAvailable;
                comboBoxEthernetType.Enabled = isOemChoiceAvailable;
                labelBoardNumber.Enabled = false;
                labelBoardNumber.Visible = false;
                comboBoxBoardNumber.Enabled = false;
                comboBoxBoardNumber.Visible = false;
                comboBoxModuleNumber.Enabled = false;
                comboBoxModuleNumber.Visible = false;
                labelSlaveNumber.Enabled = false;
                labelSlaveNumber.Visible = false;
                comboBoxSlaveNumber.Enabled = false;
                comboBoxSlaveNumber.Visible = false;
                textboxCANopenAddress.Enabled = false;
                textboxCANopenAddress.Visible = false;
                labelNodeID.Visible = false;
                lblAddress.Text = Resources.Address + ": " + Resources.Ethernet;
                TestButton.Enabled = true;
                TestButton.Visible = true;
            }
            else if (_axisData.Systembus)
            {
                IPAddressControl.Enabled = false;
                IPAddressControl.Visible = false;
                textBoxTimeout.Enabled = false;
                textBoxTimeout.Visible = false;
                lblTimeoutUnit.Visible = false;
                labelGNN.Visible = false;
                labelGNN.Enabled = false;
                textBoxGNN.Visible = false;
                textBoxGNN.Enabled = false;
                buttonScan.Visible = false;
                buttonScan.Enabled = false;
                labelEthernetType.Visible = false;
                labelEthernetType.Enabled = false;
                comboBoxEthernetType.Visible = false;
                comboBoxEthernetType.Enabled = false;
                var boardNumberEntriesExist = _axisConfigurationData.BoardNumberEntries != null;
                labelBoardNumber.Visible = true;
                labelBoardNumber.Enabled = boardNumberEntriesExist;
                comboBoxBoardNumber.Visible = true;
                if (!_axisData.AutomaticBoardNumber)
                    comboBoxBoardNumber.Enabled = boardNumberEntriesExist;
                var moduleNumberEntriesExist = _axisConfigurationData.ModuleNumberEntries != null;
                labelModuleNumber.Visible = true;
                labelModuleNumber.Enabled = moduleNumberEntriesExist;
                comboBoxModuleNumber.Visible = true;
                if (!_axisData.AutomaticModuleNumber)
                    comboBoxModuleNumber.Enabled = moduleNumberEntriesExist;
                var slaveNumberEntriesExist = _axisConfigurationData.SlaveNumberEntries != null;
                // EtherCAT axes on the system bus show a slave number only while the slave is
                // connected.
                if (_axisData.Info.CompatibilityEtherCAT)
                {
                    var slaveConnected = _axisData.SlaveConnected;
                    comboBoxSlaveNumber.Visible = slaveConnected;
                    labelSlaveNumber.Visible = slaveConnected;
                }
                else
                {
                    labelSlaveNumber.Visible = true;
                    labelSlaveNumber.Enabled = slaveNumberEntriesExist;
                    comboBoxSlaveNumber.Visible = true;
                    if (!_axisData.AutomaticSlaveNumber)
                        comboBoxSlaveNumber.Enabled = slaveNumberEntriesExist;
                }
                textboxCANopenAddress.Enabled = false;
                textboxCANopenAddress.Visible = false;
                labelNodeID.Visible = false;
                lblAddress.Text = Resources.Address + ": " + Resources.Systembus;
                TestButton.Enabled = false;
                TestButton.Visible = false;
                // Optional labels from the configuration rename the rows and may hide the unused
                // ones. For example with only a slot label and slave entries, the slave row takes
                // the slot label and the board and module rows are hidden. With slot and module
                // labels and module entries, the module row takes the slot label and the board row
                // is hidden.
                var boardNumberLabelExists = !string.IsNullOrEmpty(_axisConfigurationData.SlotLabel);
                var moduleNumberLabelExists = !string.IsNullOrEmpty(_axisConfigurationData.ModuleLabel);
                var slaveNumberLabelExists = !string.IsNullOrEmpty(_axisConfigurationData.SlaveLabel);

                string boardNumLabel = string.Empty;
                if (boardNumberLabelExists)
                    boardNumLabel = _axisConfigurationData.SlotLabel;

                string moduleNumLabel = string.Empty;
                if (moduleNumberLabelExists)
                    moduleNumLabel = _axisConfigurationData.ModuleLabel;

                string slaveNumLabel = string.Empty;
                if (slaveNumberLabelExists)
                    slaveNumLabel = _axisConfigurationData.SlaveLabel;
                labelBoardNumber.Visible = true;
                comboBoxBoardNumber.Visible = true;
                labelModuleNumber.Visible = true;
                comboBoxModuleNumber.Visible = true;
                if (slaveNumberLabelExists && _axisConfigurationData.SlaveNumberEntries != null)
                    labelSlaveNumber.Text = slaveNumLabel;
                if (moduleNumberLabelExists)
                {
                    if (slaveNumberLabelExists)
                    {
                        if (_axisConfigurationData.ModuleNumberEntries != null)
                            labelModuleNumber.Text = moduleNumLabel;
                    }
                    else if (_axisConfigurationData.SlaveNumberEntries != null)
                    {
                        labelSlaveNumber.Text = moduleNumLabel;
                    }
                }
                if (boardNumberLabelExists)
                {
                    if (moduleNumberLabelExists && slaveNumberLabelExists)
                    {
                        if (_axisConfigurationData.BoardNumberEntries != null)
                            labelBoardNumber.Text = boardNumLabel;
                        else
                        {
                            labelBoardNumber.Visible = false;
                            comboBoxBoardNumber.Visible = false;
                        }
                    }
                    else if (moduleNumberLabelExists)
                    {
                        if (_axisConfigurationData.ModuleNumberEntries != null)
                        {
                            labelModuleNumber.Text = boardNumLabel;
                            labelBoardNumber.Visible = false;
                            comboBoxBoardNumber.Visible = false;
                        }
                        else if (_axisConfigurationData.BoardNumberEntries != null)
                        {
                            labelBoardNumber.Text = boardNumLabel;
                            labelModuleNumber.Visible = false;
                            comboBoxModuleNumber.Visible = false;
                        }
                        else
                        {
                            labelBoardNumber.Visible = false;
                            comboBoxBoardNumber.Visible = false;
                            labelModuleNumber.Visible = false;
                            comboBoxModuleNumber.Visible = false;
                        }
                    }
                    else
                    {
                        if (_axisConfigurationData.SlaveNumberEntries != null)
                        {
                            labelSlaveNumber.Text = boardNumLabel;
                            labelModuleNumber.Visible = false;
                            comboBoxModuleNumber.Visible = false;
                            labelBoardNumber.Visible = false;
                            comboBoxBoardNumber.Visible = false;
                        }
                    }
                }
            }
            else
            {
                // Without Ethernet or system bus, CANopen shows only its node id, while EtherCAT
                // keeps its panel and loses the test button.
                if (_axisData.Info.CompatibilityCANopen)
                {
                    labelBoardNumber.Enabled = false;
                    labelBoardNumber.Visible = false;
                    comboBoxBoardNumber.Enabled = false;
                    comboBoxBoardNumber.Visible = false;
                    labelModuleNumber.Enabled = false;
                    labelModuleNumber.Visible = false;
                    comboBoxModuleNumber.Enabled = false;
                    comboBoxModuleNumber.Visible = false;
                    labelSlaveNumber.Enabled = false;
                    labelSlaveNumber.Visible = false;
                    comboBoxSlaveNumber.Enabled = false;
                    comboBoxSlaveNumber.Visible = false;
                    IPAddressControl.Enabled = false;
                    IPAddressControl.Visible = false;
                    textBoxTimeout.Enabled = false;
                    textBoxTimeout.Visible = false;
                    lblTimeoutUnit.Visible = false;
                    labelGNN.Visible = false;
                    labelGNN.Enabled = false;
                    textBoxGNN.Visible = false;
                    textBoxGNN.Enabled = false;
                    buttonScan.Visible = false;
                    buttonScan.Enabled = false;
                    labelEthernetType.Visible = false;
                    labelEthernetType.Enabled = false;
                    comboBoxEthernetType.Visible = false;
                    comboBoxEthernetType.Enabled = false;
                    textboxCANopenAddress.Enabled = true;
                    textboxCANopenAddress.Visible = true;
                    labelNodeID.Visible = true;
                    TestButton.Enabled = false;
                    TestButton.Visible = false;
                    lblAddress.Text = Resources.Address + ": " + Resources.CANopen;
                }
                else if (_axisData.Info.CompatibilityEtherCAT)
                {
                    TestButton.Enabled = false;
                    TestButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// Moves visible system bus rows up into the places of hidden ones. For example with the
        /// board row hidden and module and slave visible, slave moves to the module place before
        /// module moves to the board place; the order matters because each move reads the old
        /// location.
        /// </summary>
        private void LayoutAddressControls()
        {
            if (!_axisData.Ethernet && _axisData.Systembus)
            {
                if (!labelBoardNumber.Visible && !comboBoxBoardNumber.Visible)
                {
                    if (labelModuleNumber.Visible && comboBoxModuleNumber.Visible)
                    {
                        if (labelSlaveNumber.Visible && comboBoxSlaveNumber.Visible)
                        {
                            labelSlaveNumber.Location = labelModuleNumber.Location;
                            comboBoxSlaveNumber.Location = comboBoxModuleNumber.Location;
                        }
                        labelModuleNumber.Location = labelBoardNumber.Location;
                        comboBoxModuleNumber.Location = comboBoxBoardNumber.Location;
                    }
                    else if (labelSlaveNumber.Visible && comboBoxSlaveNumber.Visible)
                    {
                        labelSlaveNumber.Location = labelBoardNumber.Location;
                        comboBoxSlaveNumber.Location = comboBoxBoardNumber.Location;                        
                    }
                }
                else if (!labelModuleNumber.Visible && !comboBoxModuleNumber.Visible
                    && labelSlaveNumber.Visible && comboBoxSlaveNumber.Visible)
                {
                    labelSlaveNumber.Location = labelModuleNumber.Location;
                    comboBoxSlaveNumber.Location = comboBoxModuleNumber.Location;
                }

                // The device id row of a multiple EtherCAT axis is aligned vertically with the
                // slave number row.
                if (_axisData.Info.CompatibilityEtherCAT && _bIsMultipleAxis && labelDeviceID.Visible
                    && textBoxDeviceID.Visible && labelSlaveNumber.Visible && comboBoxSlaveNumber.Visible)
                {
                    labelDeviceID.Location
                        = new Point(labelDeviceID.Location.X, labelSlaveNumber.Location.Y);
                    textBoxDeviceID.Location
                        = new Point(textBoxDeviceID.Location.X, comboBoxSlaveNumber.Location.Y);
                }
            }
        }

        internal AxisData GetAxisData()
        {
            return _axisData;
        }

        #region Properties

        /// <summary>
        /// Typed accessors over the controls; ReloadAxisDataX sets them and SaveAxisDataX reads
        /// them.
        /// </summary>
        internal string AxisName
        {
            get
            {
                return textBoxName.Text;
            }
            set
            {
                textBoxName.Text = value;
            }
        }

        private string Comment
        {
            get 
            {
                return textBoxComment.Text;
            }
            set 
            {
                textBoxComment.Text = value;
            } 
        }

        /// <summary>
        /// The getter assumes an item is selected; the setter only selects when the current item
        /// differs.
        /// </summary>
        private string AxisType
        {
            get 
            {
                return comboBoxType.SelectedItem.ToString();
            }
            set
            {
                if (comboBoxType.SelectedItem == null || comboBoxType.SelectedItem.ToString() != value)
                {
                    comboBoxType.SelectedItem = value;
                }
            }
        }

        /// <summary>
        /// Items hold versions without the leading V; the getter adds it and gives "V" alone
        /// without selection. The setter strips it, for example "V2.0" selects "2.0", and picks the
        /// first item when the value is empty or not listed.
        /// </summary>
        private string Version
        {
            get 
            {
                return "V" + comboBoxVersion.SelectedItem?.ToString();
            }
            set
            {
                var version = value;
                if (!string.IsNullOrEmpty(version))
                {
                    if (version[0] == 'V')
                    {
                        version = version.Remove(0, 1);
                    }
                    if (comboBoxVersion.Items.IndexOf(version) > -1)
                    {
                        comboBoxVersion.SelectedItem = version;
                    }
                    else if (comboBoxVersion.Items.Count > 0)
                    {
                        comboBoxVersion.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (comboBoxVersion.Items.Count > 0)
                    {
                        comboBoxVersion.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Write-only; a value of 0 or below hides the axis id row.
        /// </summary>
        private int AxisID
        {
            set
            {
                if (value > 0)
                {
                    labelAxisID.Visible = true;
                    textBoxAxisID.Visible = true;
                    textBoxAxisID.Text = value.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    labelAxisID.Visible = false;
                    textBoxAxisID.Visible = false;
                }
            }
        }

        private bool Linear
        {
            get 
            {
                return radioButtonLinear.Checked;
            }
            set 
            {
                radioButtonLinear.Checked = value;
            }
        }

        private bool Rotatory
        {
            get 
            {
                return radioButtonRotatory.Checked;
            }
            set 
            {
                radioButtonRotatory.Checked = value;
            }
        }

        private bool Normal
        {
            get 
            {
                return radioButtonNormal.Checked;
            }
            set 
            {
                radioButtonNormal.Checked = value;
            }
        }

        private bool Modulo
        {
            get 
            {
                return radioButtonModulo.Checked;
            }
            set 
            {
                radioButtonModulo.Checked = value;
            }
        }

        /// <summary>
        /// Translates between AxisData keys and shown labels using the key|label entries. Given
        /// entry key|label, the getter turns the shown label back into key, and a selection without
        /// a matching entry passes unchanged. The setter selects label for key, or the first item
        /// for an empty value.
        /// </summary>
        private string Direction
        {
            get 
            {
                var selDir = (string) comboBoxDirection.SelectedItem;
                if (selDir != null)
                {
                    if (_axisConfigurationData.DirectionEntries != null)
                    {
                        foreach (var j in _axisConfigurationData.DirectionEntries)
                        {
                            var idx = j.IndexOf('|');
                            if (idx > -1)
                            {
                                var dirKey = j.Substring(idx + 1);
                                if (selDir == dirKey)
                                {
                                    selDir = j.Substring(0, idx);
                                    break;
                                }
                            }
                        }
                    }
                }
                return selDir;
            }
            set 
            {
                if (!string.IsNullOrEmpty(value)
                    && _axisConfigurationData != null
                    && _axisConfigurationData.DirectionEntries != null)
                {
                    var selDir = value;
                    foreach (var j in _axisConfigurationData.DirectionEntries)
                    {
                        var idx = j.IndexOf('|');
                        if (idx > -1)
                        {
                            var dirKey = j.Substring(0, idx);
                            if (value == dirKey)
                            {
                                selDir = j.Substring(idx + 1);
                                break;
                            }
                        }
                    }
                    comboBoxDirection.SelectedItem = selDir;
                }
                else if (comboBoxDirection.Items.Count > 0)
                {
                    comboBoxDirection.SelectedIndex = 0;
                }                
                // Enabling follows the stored Modulo flag of AxisData, not the radio button state.
                comboBoxDirection.Enabled = _axisConfigurationData.DirectionAvailable && _axisData.Modulo;
                labelDirection.Enabled = _axisConfigurationData.DirectionAvailable && _axisData.Modulo;
            }
        }

        private string IPAddress
        {
            get 
            {
                return IPAddressControl.Text;
            }
            set 
            {
                IPAddressControl.Text = value;
            }
        }

        /// <summary>
        /// Text that is not an integer reads as 0.
        /// </summary>
        private int TimeOut
        {
            get
            {
                int.TryParse(textBoxTimeout.Text, out int timeout);
                return timeout;
            }
            set
            {
                textBoxTimeout.Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        private string GNN
        {
            get 
            {
                return textBoxGNN.Text;
            }
            set 
            {
                textBoxGNN.Text = value;
            }
        }

        /// <summary>
        /// Works with the selected ControllerInfo; no selection reads as, and an unknown id
        /// selects, the first OEM controller.
        /// </summary>
        private int EthernetType
        {
            get
            {
                return (comboBoxEthernetType.SelectedItem as ControllerType.ControllerInfo)?.PcomHardwareID
                       ?? oemControllers[0].PcomHardwareID;
            }
            set
            {
                var ctrlInfo = oemControllers.SingleOrDefault(c => c.PcomHardwareID == value) ?? oemControllers[0];

                comboBoxEthernetType.SelectedItem = ctrlInfo;
            }
        }

        /// <summary>
        /// Values are stored as strings in the combo; no selection reads as -1 and a value of -1
        /// selects the first entry if any.
        /// </summary>
        private int BoardNumber
        {
            get
            {
                return comboBoxBoardNumber.SelectedItem == null
                           ? _nBoardNumberBackup
                           : Convert.ToInt32(comboBoxBoardNumber.SelectedItem);
            }
            set
            {
                if (value != -1)
                {
                    comboBoxBoardNumber.SelectedItem = Convert.ToString(value);
                }
                else
                {
                    if (comboBoxBoardNumber.Items.Count > 0)
                    {
                        comboBoxBoardNumber.SelectedIndex = 0;
                    }
                }
            }
        }

        private int ModuleNumber
        {
            get
            {
                return comboBoxModuleNumber.SelectedItem == null
                           ? _nModuleNumberBackup
                           : Convert.ToInt32(comboBoxModuleNumber.SelectedItem);
            }
            set
            {
                if (value != -1)
                {
                    comboBoxModuleNumber.SelectedItem = Convert.ToString(value);
                }
                else
                {
                    if (comboBoxModuleNumber.Items.Count > 0)
                    {
                        comboBoxModuleNumber.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// A value other than -1 also shows the row; -1 hides it for EtherCAT and otherwise selects
        /// the first entry.
        /// </summary>
        private int SlaveNumber
        {
            get
            {
                // specific workaround in order to have a correct behaviour of UI when changing Axis Type
                if (_axisData.Info.CompatibilityEtherCAT && !_axisData.SlaveConnected)
                    return -1;

                return comboBoxSlaveNumber.SelectedItem == null
                           ? _nSlaveNumberBackup
                           : Convert.ToInt32(comboBoxSlaveNumber.SelectedItem);
            }
            set
            {
                if (value != -1)
                {
                    comboBoxSlaveNumber.Visible = true;
                    labelSlaveNumber.Visible = true;
                    comboBoxSlaveNumber.SelectedItem = Convert.ToString(value);
                }
                else
                {
                    if (_axisData.Info.CompatibilityEtherCAT)
                    {
                        comboBoxSlaveNumber.Visible = false;
                        labelSlaveNumber.Visible = false;
                    }
                    else if (comboBoxSlaveNumber.Items.Count > 0)
                    {
                        comboBoxSlaveNumber.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Text that is not an integer reads as node id 0.
        /// </summary>
        private int CANopenAddress
        {
            get
            {
                return !int.TryParse(textboxCANopenAddress.Text, out var nodeID) ? 0 : nodeID;
            }
            set
            {
                textboxCANopenAddress.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Setting simulation also enables the slave connection buttons, but only for a single axis
        /// with simulation on.
        /// </summary>
        private bool Simulation
        {
            get 
            {
                return checkBoxSimulation.Checked;
            }
            set
            {
                checkBoxSimulation.Checked = value;
                radioButtonSlaveConnected.Enabled = !_bIsMultipleAxis & value;
                radioButtonSlaveNotConnected.Enabled = !_bIsMultipleAxis & value;
            }
        }

        /// <summary>
        /// Sets both buttons explicitly so exactly one is checked.
        /// </summary>
        private bool SlaveConnected
        {
            get
            {
                return radioButtonSlaveConnected.Checked;
            }
            set
            {
                radioButtonSlaveConnected.Checked = value;
                radioButtonSlaveNotConnected.Checked = !value;
            }
        }

        /// <summary>
        /// Write-only display of the device id in the multiple-axis row.
        /// </summary>
        private int DeviceID
        {
            set
            {
                textBoxDeviceID.Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The checkbox is enabled only when the caller allowed encoder 2 as external axis.
        /// </summary>
        private bool UseEncoder2AsExternalAxis
        {
            get
            {
                return checkBoxUseEncoderAsExternalAxis.Checked;
            }
            set
            {
                checkBoxUseEncoderAsExternalAxis.Checked = value;
                checkBoxUseEncoderAsExternalAxis.Enabled = this._bCanUseEncoder2AsExternalAxis;
            }
        }
        #endregion

        /// <summary>
        /// Replaces the configuration data without refilling the combo lists.
        /// </summary>
        internal AxisConfigurationData AxisConfigData
        {
            get
            {
                return _axisConfigurationData;
            }
            set
            {
                _axisConfigurationData = value;
            }
        }

        internal bool AskToRenameIdentifier
        {
            get
            {
                return _bAskToRenameIdentifier;
            }
            set
            {
                _bAskToRenameIdentifier = value;
            }
        }

        /// <summary>
        /// Alt key combinations are marked handled while the IP address control is active.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Alt)
            {
                if (ActiveControl is IPAddressControlLib.IPAddressControl)
                    e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Saves first so the test uses the current settings. Ethernet axes test with controller
        /// data built for the selected type, or "OEM" for an unknown type; system bus axes use the
        /// main controller; others pass null. When an Ethernet test fails and DoTest asks for it,
        /// the controller at the IP address is detected and the user may switch the Ethernet type
        /// to it.
        /// </summary>
        private void TestButtonClick(object sender, EventArgs e)
        {
            SaveAxisData();
            ControllerData ctrlData = (ControllerData) _hwmdiClient.GetMainControllerData();
            ControllerData tstData = null;
            if (_axisData.Ethernet)
            {
                var controllerType = ControllerType.Get(_axisData.EthernetType);
                var pcomControllerType = controllerType == null
                                             ? "OEM"
                                             : controllerType.DisplayName;
                _mdiView.GetProjectConfig(out string projectName, out string configName);
                tstData = new ControllerData();
                if (_hwmdiClient.HWMClient.GetPossibleControllerData(projectName, configName,
                                                                     pcomControllerType,
                                                                     tstData))
                {
                    tstData.EthernetIPAddress = _axisData.IPAddress;
                    tstData.EthernetTimeout = _axisData.Timeout;
                }
            }
            else if (_axisData.Systembus)
            {
                tstData = ctrlData;
            }

            bool success = TestCommunication.DoTest(_hwmdiClient,
                                                    tstData,
                                                    _axisData,
                                                    0,
                                                    null,
                                                    null,
                                                    out string msg,
                                                    out _,
                                                    out var confirmOem,
                                                    out _);
            Jet32Utilities.CheckJX3COMXXX(tstData, ref success, ref msg);

            // Detection only runs for a failed Ethernet test that DoTest flagged.
            var otherControllerFound = (_axisData.Ethernet && !success) && confirmOem;
            var oemController = otherControllerFound
                                    ? GetOemController(_axisData.IPAddress)
                                    : null;
            if (!success && oemController != null)
            {
                msg = string.Format(Resources.DifferentOEMType, oemController.DisplayName);
                msg = Resources.CannotConnectToController + msg;

                if (!_mdiView.IsActivePrjAndConfig())
                {
                    msg += "\n\n" + Resources.PleaseMindConfiguration;
                }

                if (MessageBox.Show(this, msg, _hwmdiClient.HWMClient.AppName,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Accepting selects the detected controller and marks the page modified.
                    comboBoxEthernetType.SelectedItem = oemController;
                    _bModified = true;
                }
            }
            else
            {
                if (!_mdiView.IsActivePrjAndConfig())
                {
                    msg += "\n\n" + Resources.PleaseMindConfiguration;
                }

                MessageBox.Show(this, msg, _hwmdiClient.HWMClient.AppName,
                                success ? MessageBoxButtons.OK : MessageBoxButtons.OK,
                                success ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
            _hwmdiClient.InvalidateView(new IntPtr(1));
        }

        /// <summary>
        /// Detects the controller at the address and returns the OEM entry with the same controller
        /// type id. Returns null when OEM choice is unavailable, nothing matches, or parsing or
        /// detection throws, which is traced as a warning.
        /// </summary>
        private ControllerType.ControllerInfo GetOemController(string ipAddress)
        {
            ControllerType.ControllerInfo result = null;
            try
            {
                if (ControllerType.IsOemChoiceAvailable)
                {
                    var ctrl = Jet32Adapter.DetectController(System.Net.IPAddress.Parse(ipAddress));
                    result = oemControllers.FirstOrDefault(c => c.ControllerType.ID == ctrl.ControllerType.ID);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// The page can close only when the name box matches the stored name, i.e. no rename is
        /// pending.
        /// </summary>
        public bool CanClose()
        {
            return AxisName == _axisData.Name;
        }

        /// <summary>
        /// Clamps the timeout to 500 to 30000 and replaces non-numbers with 2000. Only values
        /// already in range transfer now; for example 100 becomes "500" without a transfer, and the
        /// still set modified flag lets the next commit save it.
        /// </summary>
        private void CheckTimeout(object sender, EventArgs e)
        {
            if (int.TryParse(textBoxTimeout.Text, out int timeout))
            {
                if (timeout < 500)
                {
                    textBoxTimeout.Text = Convert.ToString(500);
                }
                else if (timeout > 30000)
                {
                    textBoxTimeout.Text = Convert.ToString(30000);
                }
                else
                {
                    TransferData(sender, e);
                }
            }
            else
            {
                textBoxTimeout.Text = Convert.ToString(2000);
            }
        }

        /// <summary>
        /// Transfers only when the GNN was accepted.
        /// </summary>
        private void CheckGNN(object sender, EventArgs e)
        {
            if (CheckGNN())
                TransferData(sender, e);
        }

        /// <summary>
        /// Accepts an integer above GnnRange.Min up to GnnRange.Max that the configuration accepts
        /// for this node. Rejected input reverts to the node's GNN and clears the modified flag;
        /// accepted input is formatted with three digits, for example 7 becomes "007".
        /// </summary>
        private bool CheckGNN()
        {
            var valid = int.TryParse(textBoxGNN.Text, out int i);
            var unique = false;
            if (valid)
            {
                unique = _hwConfig.IsBusNodeIDValid(textBoxGNN.Text, _hwNode);
            }

            if (!valid || i <= ConfigBuilder.GnnRange.Min || i > ConfigBuilder.GnnRange.Max || !unique)
            {
                textBoxGNN.Text = _hwNode.BusNodeID;
                _bModified = false;
                return false;
            }

            textBoxGNN.Text = i.ToString("000");
            return true;
        }

        /// <summary>
        /// Commits a pending edit first, then scans from the main controller's IP address for the
        /// GNN stored on the node.
        /// </summary>
        private void ButtonScanClick(object sender, EventArgs e)
        {
            var old = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            LeaveCurrentControl();
            ControllerData ctrlData = (ControllerData) _hwmdiClient.GetMainControllerData();
            if (ctrlData == null)
                return;

            if (_hwNode == null)
                return;

            bool success = TestCommunication.DoScan(ctrlData.EthernetIPAddress, _hwNode.BusNodeID,
                                                    out _, out var msg);

            Cursor.Current = old;
            if (!_mdiView.IsActivePrjAndConfig())
            {
                msg += "\n\n" + Resources.PleaseMindConfiguration;
            }

            MessageBox.Show(this, msg, _hwmdiClient.HWMClient.AppName,
                            success ? MessageBoxButtons.OK : MessageBoxButtons.OK,
                            success ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Setup mode locks the Ethernet type choice only when it is shown for an Ethernet axis
        /// with OEM choice.
        /// </summary>
        internal void SetSetupMode(bool bSetupMode)
        {
            if (_axisData.Ethernet && ControllerType.IsOemChoiceAvailable && comboBoxEthernetType.Visible)
                comboBoxEthernetType.Enabled = !bSetupMode;
        }

        private void UpdateSimulationVisibility(string axisType)
        {
            var axType = Solnolia.Common.Hardware.AxisType.GetByName(axisType);
            UpdateSimulationVisibility(axType);
        }

        /// <summary>
        /// The simulation checkbox and header are shown only for MC axis types; an unknown type
        /// hides them.
        /// </summary>
        private void UpdateSimulationVisibility(Solnolia.Common.Hardware.AxisType axType)
        {
            bool visible = !ReferenceEquals(axType, null) && axType.IsMC;
            checkBoxSimulation.Visible = visible;
            labelSimulation.Visible = visible;
        }

        /// <summary>
        /// Opens the rename dialog with CheckAxisName as validator. A confirmed, different name
        /// goes into the name box and is committed at once through TransferData.
        /// </summary>
        private void BtnChangeNameClick(object sender, EventArgs e)
        {
            var relLoc = textBoxName;
            relLoc.PointToScreen(textBoxName.Location);
            var oldName = _axisData.Name;
            var dlg = new ChangeNameDialog();
            dlg.Configure(oldName, CheckAxisName);
            dlg.StartPosition = FormStartPosition.CenterParent;
            var result = dlg.ShowDialog(relLoc);
            if (result == DialogResult.OK && !Equals(textBoxName.Text, dlg.NewName))
            {
                textBoxName.Text = dlg.NewName;
                _bModified = true;
                TransferData(sender, e);
            }
        }

        /// <summary>
        /// Row of the bound slave number list. StationAddress is SlaveNo plus 999 or -1, and
        /// StationAddressString the same as text or "---" for a negative number; for example slave
        /// 2 gives 1001.
        /// </summary>
        private class StationAddressInfo : INotifyPropertyChanged
        {
            private int _slaveNo;

            public event PropertyChangedEventHandler PropertyChanged;

            public StationAddressInfo(int slaveNo)
            {
                _slaveNo = slaveNo;
            }

            public int SlaveNo
            {
                get
                {
                    return _slaveNo;
                }
                set
                {
                    // All three property names are raised because both derived values follow
                    // SlaveNo.
                    if (_slaveNo != value)
                    {
                        _slaveNo = value;
                        NotifyPropertyChanged(nameof(SlaveNo));
                        NotifyPropertyChanged(nameof(StationAddress));
                        NotifyPropertyChanged(nameof(StationAddressString));
                    }
                }
            }

            public int StationAddress
            {
                get
                {
                    return _slaveNo >= 0 ? _slaveNo + 999 : -1;
                }
            }

            public string StationAddressString
            {
                get
                {
                    return _slaveNo >= 0 ? Convert.ToString(_slaveNo + 999) : "---";
                }
            }

            private void NotifyPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
