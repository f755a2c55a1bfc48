/*
 * Shows and edits one controller node's settings: its product, OS version, start-up flags and its
 * communication interface (serial, Ethernet, JetWay, PCPPLC or CAN) with that interface's
 * parameters. SetControllerData loads a ControllerData into the controls and attaches the change
 * handlers. Edits set a modified flag through DataModified, and TransferData or ForceTransferData
 * then copy the control values back into the shared _cData through SaveInterfaceChanges and notify
 * the MDI client and view. Choosing another interface or product rebuilds the controls through the
 * Interface setter's Enable* methods, LoadInterfaceDefaults and ResetValues, and two flags stop
 * write-back while the code itself is changing controls. The Test and Scan buttons talk to the
 * hardware to check the link or to find a CAN controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices.ComTypes;

using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

using FenvoDor.Interfaces;
using FenvoDor.ViewClasses.WPF.MemoryUsage;
using Solnolia.Jet64DotNet;



namespace FenvoDor.ViewClasses
{
    public partial class ConfigurationPage : Form
    {
        /// <summary>
        /// The hosting MDI view. It supplies the project and configuration names and the current
        /// hardware node, and it is told to disconnect, reconnect and refresh around a controller
        /// change.
        /// </summary>
        private readonly HardwareManagerMDIView        _mdiView;
        private readonly HardwareManagerMDIClient      _hwmdiClient;
        /// <summary>
        /// Fetched once in the constructor. Its HardwareConfigChanged event is subscribed there and
        /// unsubscribed in OnDisposed, so this instance must stay the one the page listens to.
        /// </summary>
        private readonly HardwareConfiguration         _hwConfig;
        private readonly Solnolia.Common.ToolTipHelper   _toolTipHelper;

        /// <summary>
        /// The controller data the controls are bound to. It stays null until SetControllerData
        /// runs, and most methods dereference it, so SetControllerData must come before any user
        /// input, interface switch or transfer. HandleControllerChange replaces it with the
        /// client's new configuration data.
        /// </summary>
        private ControllerData              _cData;
        /// <summary>
        /// Set at the end of SetControllerData. Until then a change in the interface combo does not
        /// load registry defaults.
        /// </summary>
        private bool                        _bInitDone;
        /// <summary>
        /// Path of the controller. When it is empty, CheckTimeoutValue does nothing. After a
        /// controller change it is replaced by the client's new controller path.
        /// </summary>
        private string                      _strPath;
        /// <summary>
        /// Set by DataModified from the control change events and cleared after each transfer.
        /// TransferData and LeaveCurrentControl only write back while it is true.
        /// </summary>
        private bool                        _bModified;
        /// <summary>
        /// The interface last applied through the Interface setter. It lags behind a user's new
        /// combo selection until the setter runs, so SaveInterfaceChanges(_interfaceType) stores
        /// the fields of the interface that was active before. It also selects how the Baudrate
        /// getter parses its text.
        /// </summary>
        private Solnolia.Common.Jet32.InterfaceType _interfaceType;
        /// <summary>
        /// Copy of _interfaceType taken at the start of each combo selection change.
        /// ForceTransferData compares it with _interfaceType to decide whether the tree error state
        /// and the view need a refresh.
        /// </summary>
        private Solnolia.Common.Jet32.InterfaceType _oldInterfaceType;
        /// <summary>
        /// True only while the Interface setter runs. The selection events it raises then neither
        /// load defaults nor transfer data.
        /// </summary>
        private bool                        _bCalledBecauseInterfaceTypeWasSet;
        /// <summary>
        /// True only while HandleControllerChange runs ResetValues, so TransferData ignores the
        /// control events that ResetValues raises.
        /// </summary>
        private bool                        _bResetValuesInProgress;
        /// <summary>
        /// CAN I/O port and interrupt have no control on the page. They are kept here, loaded from
        /// _cData or the registry, edited through the MoreCanSettings dialog, and written back for
        /// JetCAN. Both are -1 until loaded.
        /// </summary>
        private int                         _nCANIOPort;
        private int                         _nCANInterrupt;
        /// <summary>
        /// Wraps ProductComboBox together with the CPU label and the product picture. When the user
        /// picks another product it calls HandleControllerChange.
        /// </summary>
        private readonly ProductCombo       _productCombo;
        /// <summary>
        /// The lower bound for the Ethernet timeout warning: 2000 ms, unless the parent controller
        /// data gives its own default.
        /// </summary>
        private readonly int _defaultTimeOut;

        /// <summary>
        /// Set by ScanButtonClick when the scanned CAN controller has a different type than the
        /// current one. HandleControllerChange consumes and clears it, then selects JetCAN after
        /// resetting the values.
        /// </summary>
        private bool                        _switchToCanInterface = false;

        public ControllerComboboxEntry[] ArrControllerEntries { get; private set; }

        /// <summary>
        /// Write-only. Any mode other than Offline marks the product combo as online.
        /// </summary>
        public OnlineMode OnlineInfo
        {
            set { _productCombo.Online = (value != OnlineMode.Offline); }
        }

        /// <summary>
        /// Needs a client that already holds a hardware configuration, because that configuration
        /// is read before InitializeComponent. The data change handlers are not attached here;
        /// SetControllerData attaches them, so no edit is tracked before that call.
        /// </summary>
        public ConfigurationPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, string strPath, bool bCreateMemoryUsageGroup)
        {
            _mdiView     = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwConfig    = _hwmdiClient.GetHardwareConfiguration();
            _strPath     = strPath;

            _bModified                        = false;
            _interfaceType                    = Solnolia.Common.Jet32.InterfaceType.Undefined;
            _oldInterfaceType                 = Solnolia.Common.Jet32.InterfaceType.Undefined;
            _bCalledBecauseInterfaceTypeWasSet = false;
            _bResetValuesInProgress           = false;
            _nCANIOPort                       = -1;
            _nCANInterrupt                    = -1;
            _toolTipHelper                    = new ToolTipHelper();
            _defaultTimeOut = 2000;

            // Only when the client reports no new controller path is the page's own path used to
            // look up a parent controller. Otherwise the default timeout stays at 2000.
            string strNewControllerPath = _hwmdiClient.HWMClient.GetNewControllerPath();
            if (string.IsNullOrEmpty(strNewControllerPath))
            {
                strNewControllerPath = _strPath;
                var parent = _hwmdiClient.HWMClient.GetParentControllerData(strNewControllerPath);
                if (parent != null)
                {
                    _defaultTimeOut = parent.DefaultTimeout; // update default timeout if parent controller has a different setting
                }
            }

            // Must run before anything below touches a control.
            InitializeComponent();

            // Uses the configuration's controller type at construction time. SetControllerData
            // later recomputes the memory panel's visibility from the loaded data.
            bool is_stx_mcx = IsStxController(_hwConfig.Controller.ControllerType);

            _productCombo = new ProductCombo(ProductComboBox, is_stx_mcx, _hwConfig)
            {
                LabelCPUType     = labelCPUType,
                PictureBoxProduct = pictureBoxProduct,
            };
            // From now on every product change in the combo runs HandleControllerChange.
            _productCombo.SubscribeHandleControllerChange(HandleControllerChange);

            // The memory usage panel appears only for STX controllers that are not bus nodes.
            pnlStxMemoryUsage.Visible = is_stx_mcx;
            // The view model pulls its figures through the nested provider, which reads the
            // client's main controller data on each request.
            wpfMemoryUsageControl.ViewModel.MemoryUsageInfoProvider = new MemoryUsageInfoProvider(mdiView, hwmdiClient);

            // call event handler for changing the interface type manual
            InterfaceTypeCombobox.SelectedIndexChanged += InterfaceTypeComboBoxSelectedIndexChanged;

            // set focus event handlers to make sure any popup menu, that might be still active, will be closed
            VersionComboBox.GotFocus += FormGotFocus;
            AutoflashCheckBox.GotFocus += FormGotFocus;
            AutorunCheckBox.GotFocus += FormGotFocus;
            OnlineDetectionCheckBox.GotFocus += FormGotFocus;
            TestButton.GotFocus += FormGotFocus;
            // all interface tab GUI components
            TryTCPCheckBox.GotFocus += FormGotFocus;
            BaudrateComboBox.GotFocus += FormGotFocus;
            TimeoutTextBox.GotFocus += FormGotFocus;
            PortnumberComboBox.GotFocus += FormGotFocus;
            PortnumberPCOMComboBox.GotFocus += FormGotFocus;
            PortnumberUseDefaultsCheckbox.GotFocus += FormGotFocus;
            BaudrateUDComboBox.GotFocus += FormGotFocus;
            COMPortTextBox.GotFocus += FormGotFocus;
            OldProtocolCheckBox.GotFocus += FormGotFocus;
            IPAddressControl.GotFocus += FormGotFocus;
            ProductComboBox.GotFocus += FormGotFocus;
            PortnumberComboBoxDropDown.GotFocus += FormGotFocus;
            InterfaceTypeCombobox.GotFocus += FormGotFocus;
            BaudrateTextBox.GotFocus += FormGotFocus;
            CanDeviceIdxTextBox.GotFocus += FormGotFocus;
            MoreButton.GotFocus += FormGotFocus;
            ScanButton.GotFocus += FormGotFocus;
            CanInterfaceIdxTextBox.GotFocus += FormGotFocus;
            VirtualSetupCheckBox.GotFocus += FormGotFocus;
            RemoteMaintenanceCheckBox.GotFocus += FormGotFocus;

            // Paired with the unsubscribe in OnDisposed. Without it the configuration would keep a
            // reference to the disposed page.
            _hwConfig.HardwareConfigChanged += OnHardwareConfigChanged;
            Disposed += OnDisposed;
        }

        /// <summary>
        /// Removes the handler added in the constructor, so configuration changes no longer reach
        /// this page after disposal.
        /// </summary>
        private void OnDisposed(object sender, EventArgs args)
        {
            _hwConfig.HardwareConfigChanged -= OnHardwareConfigChanged;
        }

        /// <summary>
        /// Does nothing while the path is empty. Once the window handle exists, the check is queued
        /// with BeginInvoke and runs on the UI thread after the current event finishes. Before
        /// that, it runs inline, because BeginInvoke needs a handle.
        /// </summary>
        private void CheckTimeoutValue()
        {
            if (string.IsNullOrEmpty(_strPath))
            {
                return;
            }

            if (IsHandleCreated)
            {
                BeginInvoke(new Action(CheckTimeoutValueAsync));
            }
            else
            {
                CheckTimeoutValueAsync();
            }
        }

        /// <summary>
        /// Reads the stored _cData values, not the text box. The warning therefore reflects what
        /// was last saved, and a queued call sees any save made in the meantime. For example,
        /// EthernetTimeout 1000 with default 2000 shows the icon and a tooltip built from 1000 and
        /// 2000, while 2000 or more clears both. Any exception, including one from a still-null
        /// _cData, is caught and ignored, and the picture then keeps its previous state.
        /// </summary>
        private void CheckTimeoutValueAsync()
        {
            try
            {
                if (_cData.Ethernet && _cData.EthernetTimeout < _defaultTimeOut)
                {

                    var icon = Properties.Resources.WarningIcon;
                    // Builds a new bitmap from the icon handle on each check.
                    var image = System.Drawing.Bitmap.FromHicon(icon.Handle);
                    pictureBoxTimeout.SizeMode = PictureBoxSizeMode.Zoom;
                    pictureBoxTimeout.Image = image;
                    var info = string.Format(Properties.Resources.EthernetTimeoutTooSmall, _cData.EthernetTimeout, _defaultTimeOut);
                    _toolTipHelper.SetToolTip(pictureBoxTimeout, info);
                }
                else
                {
                    pictureBoxTimeout.Image = null;
                    _toolTipHelper.SetToolTip(pictureBoxTimeout, null);

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks the type up by its ID. An unknown ID yields false.
        /// </summary>
        private static bool IsStxController(int controllerId)
        {
            var controllerType = ControllerType.Get(controllerId);
            return (controllerType != null) && IsStxController(controllerType);
        }

        private static bool IsStxController(ControllerType controllerType)
        {
            // True only for types whose interpreter language is StcMcxAsm and whose ID does not
            // appear among the bus node controllers.
            var isStxMcxController = controllerType.InterpreterLanguage == InterpreterLanguage.StcMcxAsm;
            var isBusNodeController = ControllerType.BusNodeControllers.Any(c => c.ControllerType.ID == controllerType.ID);
            return isStxMcxController && !isBusNodeController;
        }

        /// <summary>Only the STX controllers start their program by themselves after a download (the option's checkbox is greyed for the others).</summary>
        private static bool HasAutorun(int controllerId)
        {
            // Autorun support is the same test as the STX check, so only STX controllers that are
            // not bus nodes get an enabled autorun box.
            return IsStxController(controllerId);
        }

        private void FormGotFocus(object sender, System.EventArgs e)
        {
            // Asks the client to close any open popup menu. Nothing happens when the client or its
            // HWMClient is missing.
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
        }

        /// <summary>
        /// Runs on every selection change, including those made by the Interface setter. The order
        /// is: remember the previous type, adjust address and ports for the selected product, store
        /// the controls in _cData under the previous type, and only then, for a real user change
        /// after initialisation, apply the new type and load its registry defaults. It is attached
        /// in the constructor, before SetControllerData adds TransferData to the same event, so it
        /// runs first.
        /// </summary>
        private void InterfaceTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            _oldInterfaceType = _interfaceType;
            var cbEntry = InterfaceTypeCombobox.SelectedItem as InterfaceTypeEntry;

            // The hardware database record of the product currently chosen in the combo, or null
            // when no product is selected.
            var db = _productCombo.SelectedController == null
                      ? null
                      : ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(_productCombo.SelectedController.ID);
            if (db != null)
            {
                // For the products with PCOM hardware IDs 38, 76 and 18, the address is forced to
                // the loopback address. IDs 38 and 76 also get the fixed ports 52010 and 50010,
                // while 18 gets "default" for both.
                if ((db.PcomHardwareID == 38) || (db.PcomHardwareID == 76) || (db.PcomHardwareID == 18))
                {
                    IPAddress = "127.0.0.1";
                    if ((db.PcomHardwareID == 38) || (db.PcomHardwareID == 76))
                    {
                        Portnumber = "52010";
                        PortnumberPCOM = "50010";
                    }
                    else
                    {
                        Portnumber = "default";
                        PortnumberPCOM = "default";
                    }
                }
                else if (IPAddress == "127.0.0.1")
                {
                    IPAddress = RegistryHelper.GetTypedValue<string>("Interfaces\\Ethernet", "IPAddress", IPAddress);
                    _cData.EthernetIPAddress = IPAddress;
                    Portnumber = "default";
                    PortnumberPCOM = "default";
                    _productCombo.CData.EthernetIPAddress = IPAddress;
                }
            }
            else
            {
                // With no product selected, the same loopback replacement applies.
                if (IPAddress == "127.0.0.1")
                {
                    IPAddress = RegistryHelper.GetTypedValue<string>("Interfaces\\Ethernet", "IPAddress", IPAddress);
                    _cData.EthernetIPAddress = IPAddress;
                    Portnumber = "default";
                    PortnumberPCOM = "default";
                    _productCombo.CData.EthernetIPAddress = IPAddress;
                }
            }

            // Stores the current control values under the interface that was active before the
            // controls switch. With Undefined, as on the first selection, nothing is stored.
            SaveInterfaceChanges(_interfaceType);
            if (!_bCalledBecauseInterfaceTypeWasSet && _bInitDone)
            {
                if (cbEntry != null)
                {
                    // Reselecting the type already applied does not reload defaults, so the user's
                    // values survive.
                    if (_interfaceType != cbEntry.Interface)
                    {
                        Interface = cbEntry.Interface;
                        LoadInterfaceDefaults();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the fields of the newly applied interface from the registry, passing each current
        /// value as the fallback, then stores them in _cData. JetWay and PCPPLC have no case here,
        /// so for them only the final save runs.
        /// </summary>
        private void LoadInterfaceDefaults()
        {
            switch (Interface)
            {
                case Solnolia.Common.Jet32.InterfaceType.Ethernet:
                    // Both port fields read the same registry value PortAddress.
                    Portnumber = RegistryHelper.GetTypedValue<string>("Interfaces\\Ethernet", "PortAddress", Portnumber);
                    PortnumberPCOM = RegistryHelper.GetTypedValue<string>("Interfaces\\Ethernet", "PortAddress", PortnumberPCOM);
                    Timeout = RegistryHelper.GetTypedValue<int>("Interfaces\\Ethernet", "Timeout", Timeout);
                    // The Ethernet timeout is raised to at least 2000. For example, a registry
                    // value of 1000 passes the setter's 500 to 30000 clamp unchanged and is then
                    // lifted to 2000.
                    if (Timeout < 2000)
                    {
                        Timeout = 2000;
                    }
                    // Uses _cData.ControllerID, whereas the selection handler tests
                    // PcomHardwareID. For IDs 38, 76 and 18 it applies the same loopback and port
                    // rules.
                    if (_cData.ControllerID == 38 || _cData.ControllerID == 76 || _cData.ControllerID == 18)
                    {
                        IPAddress = "127.0.0.1";
                        if (_cData.ControllerID == 38 || _cData.ControllerID == 76)
                        {
                            Portnumber = "52010";
                            PortnumberPCOM = "50010";
                        }
                        else
                        {
                            Portnumber = "default";
                            PortnumberPCOM = "default";
                        }
                    }
                    else
                    {
                        IPAddress = RegistryHelper.GetTypedValue<string>("Interfaces\\Ethernet", "IPAddress", IPAddress);
                        Portnumber = "default";
                        PortnumberPCOM = "default";
                        _productCombo.CData.EthernetIPAddress = IPAddress;
                    }

                    // Runs the warning check once the address and timeout are final. The Timeout
                    // setter above has also queued one.
                    CheckTimeoutValue();
                    break;

                case Solnolia.Common.Jet32.InterfaceType.JetCAN:
                    COMPort = RegistryHelper.GetTypedValue<int>("Interfaces\\CAN", "CanNodeID", COMPort);
                    Timeout = RegistryHelper.GetTypedValue<int>("Interfaces\\CAN", "Timeout", Timeout);
                    Baudrate = RegistryHelper.GetTypedValue<int>("Interfaces\\CAN", "Baudrate", Baudrate);
                    _nCANIOPort = RegistryHelper.GetTypedValue<int>("Interfaces\\CAN", "CANIOPort", _nCANIOPort);
                    _nCANInterrupt = RegistryHelper.GetTypedValue<int>("Interfaces\\CAN", "CANInterrupt", _nCANInterrupt);
                    CANDeviceIdx = RegistryHelper.GetTypedValue<int>("Interfaces\\CAN", "CanDeviceIndex", CANDeviceIdx);
                    CANInterfaceIdx = RegistryHelper.GetTypedValue<int>("Interfaces\\CAN", "CanInterfaceIndex", CANInterfaceIdx);
                    break;

                case Solnolia.Common.Jet32.InterfaceType.Serial:
                    Portnumber = RegistryHelper.GetTypedValue<string>("Interfaces\\Serial", "Number", Portnumber);
                    Timeout = RegistryHelper.GetTypedValue<int>("Interfaces\\Serial", "Timeout", Timeout);
                    Baudrate = RegistryHelper.GetTypedValue<int>("Interfaces\\Serial", "Baudrate", Baudrate);
                    BaudrateUD = RegistryHelper.GetTypedValue<int>("Interfaces\\Serial", "BaudrateHigh", BaudrateUD);
                    break;
            }

            // Saves under the interface now shown in the combo, which the Interface setter has
            // just applied.
            SaveInterfaceChanges(Interface);
        }

        private void HandleControllerChange(ProductComboboxEntry cbEntry)
        {
            // Disconnects first, so that no live connection still uses the old controller's
            // parameters while the client switches.
            _mdiView.DisconnectBeforeControllerChange();
            string projectName, configName;
            _mdiView.GetProjectConfig(out projectName, out configName);
            // Passes the old selection and the current _cData. The new selection is recorded only
            // on the next line.
            _hwmdiClient.HWMClient.ChangeControllerTo(projectName, configName, _productCombo.SelectedController, cbEntry.ControllerInstance, _cData, cbEntry.ToString());
            _productCombo.SelectedController = cbEntry.ControllerInstance;
            // The flag makes TransferData ignore the many control events raised while ResetValues
            // rebuilds the page.
            _bResetValuesInProgress = true;
            ResetValues();
            _bResetValuesInProgress = false;
            // Done after ResetValues, which picks the interface from the _cData flags and would
            // otherwise override the CAN choice made by a scan.
            if (_switchToCanInterface)
            {
                _switchToCanInterface = false;
                Interface = InterfaceType.JetCAN;
            }
            // Saves the product combo's data object. At the refresh below, _cData and the combo
            // are both set to the client's new configuration data.
            _hwmdiClient.HWMClient.SaveControllerData(_productCombo.CData, projectName, configName);
            // Updates the default-port caption and, for products 38 and 76, also checks the box
            // and hides the port controls.
            AdjustUseDefaultCombobox(true);
            var hwConfig = _hwmdiClient.GetHardwareConfiguration();
            if (hwConfig != null)
            {
                _cData = hwConfig.CData;
                _productCombo.CData = _cData;
                _mdiView.RenewControllerData(_cData);
            }
            // Later timeout checks and parent lookups then use the new controller's path.
            _strPath = _hwmdiClient.HWMClient.GetNewControllerPath();
            var xmlParentCData = _hwmdiClient.HWMClient.GetParentControllerData(_strPath);  // XML parent data
            _mdiView.RefreshAdvancedConfigurationWindow(xmlParentCData);
            _mdiView.ResetTreeEntries(_productCombo.SelectedController, _cData);
            _mdiView.ReconnectAfterControllerChange(_cData);
            _hwmdiClient.HWMClient.SetTreeNodeErrorState(projectName, configName);

            // Clears the memory figures so that the previous controller's usage is not shown.
            if (pnlStxMemoryUsage.Visible)
            {
                wpfMemoryUsageControl.ViewModel.Clear();
            }
        }

        private void DataModified(object sender, EventArgs e)
        {
            // Only marks the page as edited. The write-back happens in TransferData on the next
            // click, selection change or focus loss.
            _bModified = true;
        }

        /// <summary>
        /// Runs on the checkbox Click, after TransferData, which was attached first. When checked,
        /// it hides both custom port combos and sets both ports to "0", which the setters turn into
        /// "default". When unchecked, it shows both combos and always hides the drop-down variant.
        /// The text change made here marks the page modified again through the TextChanged
        /// handlers, so a later transfer stores it.
        /// </summary>
        private void HandlePortnumberUseDefaults(object sender, EventArgs e)
        {
            if (PortnumberUseDefaultsCheckbox.Checked)
            {
                PortnumberUseDefaultsLabel.Text = Properties.Resources.LabelPortnumber;
                PortnumberLabel.Text = Properties.Resources.LabelPortNo;                    //; Label xxxx No: to Port No: ("Custom TCP Port") 
                PortnumberLabel.Enabled = false;                                            //; java/C# no Label for Port No:
                PortnumberLabel.Visible = false;                                            
                PortnumberComboBox.Enabled = false;                                         //; java/C# deaktiviere comboboxen für USB Port und für NET Port
                PortnumberComboBox.Visible = false;
                PortnumberComboBoxDropDown.Enabled = false;                                 //; java/C# deaktiviere comboboxen für Port Drop Down bei PCP PLC
                PortnumberComboBoxDropDown.Visible = false;
                PortnumberPCOMLabel.Text = Properties.Resources.LabelPortNoPCOM;            //; Restore Label Port No PC:OM Interface
                PortnumberPCOMLabel.Enabled = false;                                        //; java/C# no Label for PCOM Port No:
                PortnumberPCOMLabel.Visible = false;
                PortnumberPCOMComboBox.Enabled = false;                                     //; java/C# deaktiviere comboboxen für USB Port und für NET Port bei PCOM
                PortnumberPCOMComboBox.Visible = false;
                Portnumber = "0";
                PortnumberPCOM = "0";
            }
            else
            {
                PortnumberUseDefaultsLabel.Text = Properties.Resources.LabelPortnumber;
                PortnumberLabel.Text = Properties.Resources.LabelPortNo;
                PortnumberLabel.Enabled = true;
                PortnumberLabel.Visible = true;
                PortnumberComboBox.Enabled = true;
                PortnumberComboBox.Visible = true;
                PortnumberComboBoxDropDown.Enabled = false;
                PortnumberComboBoxDropDown.Visible = false;
                PortnumberPCOMLabel.Text = Properties.Resources.LabelPortNoPCOM;            //; Restore Label Port No PC:OM Interface
                PortnumberPCOMLabel.Enabled = true;
                PortnumberPCOMLabel.Visible = true;
                PortnumberPCOMComboBox.Enabled = true;
                PortnumberPCOMComboBox.Visible = true;
            }
        }

        /// <summary>
        /// Rewrites the part of the checkbox caption between the first '(' and the last ')' with
        /// the default port pair. For example, "Use defaults (x/y)" becomes "Use defaults
        /// (52010/50010)" for PCOM hardware IDs 38 and 76, or "(52000/50000)" for other products
        /// and when none is selected. A caption without both brackets stays unchanged.
        /// </summary>
        private void AdjustUseDefaultCombobox(bool bHandleSTXVM)
        {
            int nClBrOpen = PortnumberUseDefaultsCheckbox.Text.IndexOf('(');
            if (nClBrOpen > -1)
            {
                int nClBrClose = PortnumberUseDefaultsCheckbox.Text.LastIndexOf(')');
                if (nClBrClose > -1)
                {
                    var db = _productCombo.SelectedController == null
                      ? null
                      : ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(_productCombo.SelectedController.ID);
                    if (db != null)
                    {
                        if ((db.PcomHardwareID == 38) || (db.PcomHardwareID == 76))
                        {
                            PortnumberUseDefaultsCheckbox.Text = PortnumberUseDefaultsCheckbox.Text.Substring(0, nClBrOpen + 1) + @"52010/50010" +
                                                          PortnumberUseDefaultsCheckbox.Text.Substring(nClBrClose);
                            // For products 38 and 76 the box cannot be unticked. With bHandleSTXVM
                            // it is also ticked and the port controls are hidden inline, because
                            // setting Checked in code does not raise Click, so
                            // HandlePortnumberUseDefaults would not run.
                            PortnumberUseDefaultsCheckbox.Enabled = false;
                            if (bHandleSTXVM)
                            {
                                PortnumberUseDefaultsCheckbox.Checked = true;
                                PortnumberLabel.Enabled = false;
                                PortnumberLabel.Visible = false;
                                PortnumberComboBox.Enabled = false;
                                PortnumberComboBox.Visible = false;
                                PortnumberComboBoxDropDown.Enabled = false;
                                PortnumberComboBoxDropDown.Visible = false;
                                PortnumberPCOMLabel.Enabled = false;            
                                PortnumberPCOMLabel.Visible = false;
                                PortnumberPCOMComboBox.Enabled = false;     
                                PortnumberPCOMComboBox.Visible = false;
                            }
                        }
                        else
                        {
                            PortnumberUseDefaultsCheckbox.Text = PortnumberUseDefaultsCheckbox.Text.Substring(0, nClBrOpen + 1) + @"52000/50000" +
                                                          PortnumberUseDefaultsCheckbox.Text.Substring(nClBrClose);
                            // Any other product re-enables the box.
                            PortnumberUseDefaultsCheckbox.Enabled = true;
                        }
                    }
                    else
                    {
                        PortnumberUseDefaultsCheckbox.Text = PortnumberUseDefaultsCheckbox.Text.Substring(0, nClBrOpen + 1) + @"52000/50000" +
                                                          PortnumberUseDefaultsCheckbox.Text.Substring(nClBrClose);
                        PortnumberUseDefaultsCheckbox.Enabled = true;
                    }
                }
            }
        }

        private void TransferData(object sender, EventArgs e)
        {
            // Skips the write when nothing was edited, or while the code itself is setting the
            // interface or resetting values. Text boxes are wired to LostFocus, so typed text is
            // stored only when focus leaves the field.
            if (!_bModified || _bCalledBecauseInterfaceTypeWasSet || _bResetValuesInProgress)
            {
                return;
            }

            ForceTransferData();
        }

        /// <summary>
        /// Copies the controls into _cData and informs the client, even when nothing was marked
        /// modified. The refresh steps run only once the MDI view has a window handle. The client
        /// is told about _cData and the modified flag is cleared in either case.
        /// </summary>
        private void ForceTransferData()
        {
            string projectName, configName;
            _mdiView.GetProjectConfig(out projectName, out configName);
            if (_mdiView.IsHandleCreated)
            {
                var oldAddress = _cData.EthernetIPAddress;
                // Reading and writing Timeout again applies the clamp to typed text: 100 becomes
                // 500 and 40000 becomes 30000. An empty box reads as 0 and is stored as 500.
                Timeout = Timeout;
                // SetMCXVersion parses the selected version, so a version must be selected at this
                // point.
                SetMCXVersion(Version);
                // Must run before RefreshControllerData, because it compares the combo's version
                // with _cData.Version, which that call then overwrites.
                CheckMCXVersionChange();

                RefreshControllerData();

                // For a node whose XML data names the BusNode window, the node's data reference is
                // replaced by _cData.
                var hwNode = _mdiView.GetHwNode();
                if (hwNode != null)
                {
                    var xmlHwData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(hwNode.ID);
                    if ((xmlHwData != null) && (xmlHwData.MDIWindowID == "BusNode"))
                    {
                        hwNode.CData = _cData;
                    }
                    // The virtual setup choice is stored on the tree node, not in _cData. A change
                    // also refreshes the tree error state.
                    if (hwNode.VirtualSetup != VirtualSetupCheckBox.Checked)
                    {
                        hwNode.VirtualSetup = VirtualSetupCheckBox.Checked;
                        _hwmdiClient.HWMClient.SetTreeNodeErrorState(projectName, configName);
                    }
                }
                // Refreshes the tree error state and the view when the Ethernet address changed in
                // this transfer, or when the interface type differs from the one recorded at the
                // last combo change. _oldInterfaceType is updated only on the next combo change,
                // so after a switch every later transfer also takes this branch.
                if (((_interfaceType == Solnolia.Common.Jet32.InterfaceType.Ethernet) && (oldAddress != _cData.EthernetIPAddress)) ||
                    (_oldInterfaceType != _interfaceType))
                {
                    _hwmdiClient.HWMClient.SetTreeNodeErrorState(projectName, configName);
                    _mdiView.ControllerDataChanged();
                }
            }

            _hwmdiClient.ChangedControllerData(_cData);
            _bModified = false;
        }

        /// <summary>
        /// Lets the host flush pending edits. It does nothing when no edit is pending. Otherwise it
        /// transfers and then waits on the client's async handle before returning.
        /// </summary>
        public void LeaveCurrentControl()
        {
            if (!_bModified)
            {
                return;
            }
            ForceTransferData();
            _hwmdiClient.WaitForAsyncHandle();
        }

        public string Version
        {
            get
            {
                // No selection yields an empty string. SetMCXVersion and CheckMCXVersionChange
                // cannot parse an empty string.
                if (VersionComboBox.SelectedItem == null)
                {
                    return string.Empty;
                }
                return VersionComboBox.SelectedItem.ToString();
            }

            set
            {
                var currindex  = VersionComboBox.SelectedIndex;
                // FindStringExact gives -1 when the value is missing, and Math.Max then selects
                // the first item. For example, items "1.2" and "1.3" with value "2.0" select
                // "1.2". With an empty list nothing changes.
                var newindex = VersionComboBox.FindStringExact(value);  
                if (VersionComboBox.Items.Count > 0)
                {
                    VersionComboBox.SelectedIndex = Math.Max(newindex, 0);
                    // The label is computed from the requested value, not from the item actually
                    // selected, so after a fallback the two can differ.
                    SetMCXVersion(value);
                    // A value missing from the list always counts as a change, because newindex is
                    // -1, and the notification then carries the item actually selected. This path
                    // needs a current hardware node.
                    if (currindex != newindex)
                    {
                        var hwNode = _mdiView.GetHwNode();
                        _hwConfig.NotifyOsVersionChangedExternal(hwNode.UID, Version);
                    }
                }
            }
        }

        private void SetMCXVersion(string osVersion)
        {
            // System.Version needs at least "major.minor". An empty string or a lone number makes
            // the constructor throw.
            Version version = new Version(osVersion);
            // Packs the version as major*100 + minor, so "3.12" becomes 312 and "1.5" becomes 105.
            var osVersionIntEncoded = version.Major * 100 + version.Minor;

            string mcxVersion = ControllerData.GetMCXVersion(_cData.CtrlType, osVersionIntEncoded);

            MCXVersion.Text = mcxVersion;
        }

        private void CheckMCXVersionChange()
        {
            // Compares the combo's version with the one still stored in _cData, before the
            // transfer overwrites it.
            Version newVersion = new Version(Version);
            var newOsVersionIntEncoded = newVersion.Major * 100 + newVersion.Minor;

            Version oldVersion = new Version(_cData.Version);
            var oldOsVersionIntEncoded = oldVersion.Major * 100 + oldVersion.Minor;

            // Warns only when the version crosses between below 200 and 300 or more. For example,
            // old "3.0" (300) to new "1.9" (109) warns, while "2.5" (205) to "3.1" (301) does not,
            // because 205 is in neither range.
            if ((newOsVersionIntEncoded < 200 && oldOsVersionIntEncoded >= 300) ||
                ((newOsVersionIntEncoded >=300) && (oldOsVersionIntEncoded < 200)))
            {
                MessageBox.Show(Properties.Resources.ControllerOSVersionMCXChange, _hwmdiClient.HWMClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private bool OnlineVersionDetection
        {
            get { return OnlineDetectionCheckBox.Checked; }
            set { OnlineDetectionCheckBox.Checked = value; }
        }

        public bool Autorun
        {
            get { return AutorunCheckBox.Checked; }
            set { AutorunCheckBox.Checked = value; }
        }

        public bool Autoflash
        {
            get { return AutoflashCheckBox.Checked; }
            set { AutoflashCheckBox.Checked = value; }
        }

        /// <summary>
        /// The checkbox's enabled state doubles as the capability flag. ResetValues uses it to
        /// clear an Autoflash that the controller cannot do.
        /// </summary>
        public bool CanAutoflash
        {
            get { return AutoflashCheckBox.Enabled; }
            set { AutoflashCheckBox.Enabled = value; }
        }

        public Solnolia.Common.Jet32.InterfaceType Interface
        {
            get
            {
                // Reads the live combo selection. It returns Undefined when nothing is selected,
                // unlike _interfaceType, which changes only when the setter runs.
                var cbEntry = InterfaceTypeCombobox.SelectedItem as InterfaceTypeEntry;
                if (cbEntry == null)
                {
                    return InterfaceType.Undefined;
                }
                return cbEntry.Interface;
            }

            set
            {
                // Raised for the whole setter, so the SelectedIndexChanged events it causes skip
                // default loading and TransferData.
                _bCalledBecauseInterfaceTypeWasSet = true;

                // A type missing from the list changes nothing, and _interfaceType keeps its old
                // value.
                var ifEntry = InterfaceTypeCombobox.Items.Cast<InterfaceTypeEntry>().FirstOrDefault(ie => ie.Interface == value);
                if (ifEntry != null)
                {
                    // Setting the selection raises SelectedIndexChanged synchronously. Its handler
                    // stores the current controls under the old _interfaceType before the Enable*
                    // call below loads the new interface's values from _cData.
                    InterfaceTypeCombobox.SelectedItem = ifEntry;
                    switch (value)
                    {
                        case Solnolia.Common.Jet32.InterfaceType.Serial:
                            EnableSerial();
                            break;

                        case Solnolia.Common.Jet32.InterfaceType.Ethernet:
                            EnableEthernet();
                            break;

                        case Solnolia.Common.Jet32.InterfaceType.JetWay:
                            EnableJetway();
                            break;

                        case Solnolia.Common.Jet32.InterfaceType.PCPPLC:
                            EnablePCPPLC();
                            break;

                        case Solnolia.Common.Jet32.InterfaceType.JetCAN:
                            EnableJetCAN();
                            break;
                    }

                    // Set only after the controls have been switched and loaded.
                    _interfaceType = value;
                }

                _bCalledBecauseInterfaceTypeWasSet = false;
            }
        }

        public bool Serial
        {
            get
            {
                var isSerial = false;
                var cbEntry = InterfaceTypeCombobox.SelectedItem as InterfaceTypeEntry;
                if (cbEntry != null)
                {
                    isSerial = (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.Serial);
                }
                return isSerial;
            }

            set
            {
                // Only true acts. Setting false never deselects, so in a sequence of such
                // assignments the last true one decides. The other interface flags behave the same
                // way.
                if (value)
                {
                    Interface = Solnolia.Common.Jet32.InterfaceType.Serial;
                }
            }
        }

        public bool CanSerial
        {
            get
            {
                // Tells whether the type is in the list at all, independent of the current
                // selection.
                return InterfaceTypeCombobox.Items.Cast<InterfaceTypeEntry>()
                    .Any(interfaceEntry => interfaceEntry.Interface == Solnolia.Common.Jet32.InterfaceType.Serial);
            }
            set
            {
                var hasSerial = false;
                int i = -1;
                // i ends at the index of the found entry. It is used only when a matching entry
                // was found.
                foreach (InterfaceTypeEntry cbEntry in InterfaceTypeCombobox.Items)
                {
                    i++;
                    if (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.Serial)
                    {
                        hasSerial = true;
                        break;
                    }
                }
                if (value)
                {
                    if (!hasSerial)
                    {
                        var ifEntry = new InterfaceTypeEntry
                        {
                            Interface = Solnolia.Common.Jet32.InterfaceType.Serial
                        };
                        // New entries go to the end, so the combo shows the types in the order in
                        // which the Can* setters add them.
                        InterfaceTypeCombobox.Items.Add(ifEntry);
                    }
                }
                else
                {
                    if (hasSerial && i > -1)
                    {
                        // Removes only the first matching entry.
                        InterfaceTypeCombobox.Items.RemoveAt(i);
                    }
                }
            }
        }

        public bool Ethernet
        {
            get
            {
                var isEthernet = false;
                var cbEntry    = InterfaceTypeCombobox.SelectedItem as InterfaceTypeEntry;
                if (cbEntry != null)
                {
                    isEthernet = (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.Ethernet);
                }
                return isEthernet;
            }

            set
            {
                if (value)
                {
                    Interface = Solnolia.Common.Jet32.InterfaceType.Ethernet;
                }
            }
        }

        public bool CanEthernet
        {
            get 
            {
                return InterfaceTypeCombobox.Items.Cast<InterfaceTypeEntry>().Any(interfaceEntry => interfaceEntry.Interface == Solnolia.Common.Jet32.InterfaceType.Ethernet);
            }
            set
            {
                // Same add-or-remove logic as CanSerial, for Ethernet.
                var hasEthernet = false;
                int i = -1;
                foreach (InterfaceTypeEntry cbEntry in InterfaceTypeCombobox.Items)
                {
                    i++;
                    if (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.Ethernet)
                    {
                        hasEthernet = true;
                        break;
                    }
                }
                if (value)
                {
                    if (!hasEthernet)
                    {
                        var ifEntry = new InterfaceTypeEntry
                        {
                            Interface = Solnolia.Common.Jet32.InterfaceType.Ethernet
                        };
                        InterfaceTypeCombobox.Items.Add(ifEntry);
                    }
                }
                else
                {
                    if (hasEthernet && i > -1)
                    {
                        InterfaceTypeCombobox.Items.RemoveAt(i);
                    }
                }
            }
        }

        public bool Jetway
        {

            get
            {
                var isJetway = false;
                var cbEntry = InterfaceTypeCombobox.SelectedItem as InterfaceTypeEntry;
                if (cbEntry != null)
                {
                    isJetway = (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.JetWay);
                }
                return isJetway;
            }

            set
            {
                if (value)
                {
                    Interface = Solnolia.Common.Jet32.InterfaceType.JetWay;
                }
            }
        }

        public bool CanJetway
        {
            get
            {
                return InterfaceTypeCombobox.Items.Cast<InterfaceTypeEntry>()
                    .Any(interfaceEntry => interfaceEntry.Interface == Solnolia.Common.Jet32.InterfaceType.JetWay);
            }
            set
            {
                // Same add-or-remove logic as CanSerial, for JetWay.
                var hasJetway = false;
                int i = -1;
                foreach (InterfaceTypeEntry cbEntry in InterfaceTypeCombobox.Items)
                {
                    i++;
                    if (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.JetWay)
                    {
                        hasJetway = true;
                        break;
                    }
                }
                if (value)
                {
                    if (!hasJetway)
                    {
                        var ifEntry = new InterfaceTypeEntry
                        {
                            Interface = Solnolia.Common.Jet32.InterfaceType.JetWay
                        };
                        InterfaceTypeCombobox.Items.Add(ifEntry);
                    }
                }
                else
                {
                    if (hasJetway && i > -1)
                    {
                        InterfaceTypeCombobox.Items.RemoveAt(i);
                    }
                }
            }
        }

        public bool PCPPLC
        {
            get
            {
                var isPCPPLC = false;
                var cbEntry = InterfaceTypeCombobox.SelectedItem as InterfaceTypeEntry;
                if (cbEntry != null)
                {
                    isPCPPLC = (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.PCPPLC);
                }
                return isPCPPLC;
            }

            set
            {
                if (value)
                {
                    Interface = Solnolia.Common.Jet32.InterfaceType.PCPPLC;
                }
            }
        }
       
        public bool CanPCPPLC
        {
            get
            {
                return InterfaceTypeCombobox.Items.Cast<InterfaceTypeEntry>()
                    .Any(interfaceEntry => interfaceEntry.Interface == Solnolia.Common.Jet32.InterfaceType.PCPPLC);
            }
            set
            {
                // Same add-or-remove logic as CanSerial, for PCPPLC.
                var hasPCPPLC = false;
                int i = -1;
                foreach (InterfaceTypeEntry cbEntry in InterfaceTypeCombobox.Items)
                {
                    i++;
                    if (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.PCPPLC)
                    {
                        hasPCPPLC = true;
                        break;
                    }
                }
                if (value)
                {
                    if (!hasPCPPLC)
                    {
                        var ifEntry = new InterfaceTypeEntry
                        {
                            Interface = Solnolia.Common.Jet32.InterfaceType.PCPPLC
                        };
                        InterfaceTypeCombobox.Items.Add(ifEntry);
                    }
                }
                else
                {
                    if (hasPCPPLC && i > -1)
                    {
                        InterfaceTypeCombobox.Items.RemoveAt(i);
                    }
                }
            }
        }

        public bool JetCAN
        {
            get
            {
                var isJetCAN = false;
                var cbEntry = InterfaceTypeCombobox.SelectedItem as InterfaceTypeEntry;
                if (cbEntry != null)
                {
                    isJetCAN = (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.JetCAN);
                }
                return isJetCAN;
            }

            set
            {
                if (value)
                {
                    Interface = Solnolia.Common.Jet32.InterfaceType.JetCAN;
                }
            }
        }

        public bool CanJetCAN
        {
            get
            {
                return InterfaceTypeCombobox.Items.Cast<InterfaceTypeEntry>()
                    .Any(interfaceEntry => interfaceEntry.Interface == Solnolia.Common.Jet32.InterfaceType.JetCAN);
            }
            set
            {
                // Same add-or-remove logic as CanSerial, for CAN.
                var hasJetCAN = false;
                int i = -1;
                foreach (InterfaceTypeEntry cbEntry in InterfaceTypeCombobox.Items)
                {
                    i++;
                    if (cbEntry.Interface == Solnolia.Common.Jet32.InterfaceType.JetCAN)
                    {
                        hasJetCAN = true;
                        break;
                    }
                }
                if (value)
                {
                    if (!hasJetCAN)
                    {
                        var ifEntry = new InterfaceTypeEntry
                        {
                            Interface = Solnolia.Common.Jet32.InterfaceType.JetCAN
                        };
                        InterfaceTypeCombobox.Items.Add(ifEntry);
                    }
                }
                else
                {
                    if (hasJetCAN && i > -1)
                    {
                        InterfaceTypeCombobox.Items.RemoveAt(i);
                    }
                }
            }
        }

        public bool TryTCP
        {
            get { return TryTCPCheckBox.Checked; }
            set { TryTCPCheckBox.Checked = value; }
        }

        public bool CanTCP
        {
            get { return TryTCPCheckBox.Enabled; }
            set
            {
                // Hides the box as well as disabling it. The getter reads only Enabled.
                TryTCPCheckBox.Enabled = value;
                TryTCPCheckBox.Visible = value;
            }
        }

        public bool OldProtocol
        {
            get { return OldProtocolCheckBox.Checked; }
            set { OldProtocolCheckBox.Checked = value; }
        }

        public bool CanOldProtocol
        {
            get { return OldProtocolCheckBox.Enabled; }
            set
            {
                // Shown only when allowed and when the combo's current selection is Serial, judged
                // at the moment of the call. In SetControllerData it is set before the selection,
                // and EnableSerial applies it again once Serial has been chosen.
                OldProtocolCheckBox.Enabled = value && (Serial);
                OldProtocolCheckBox.Visible = value && (Serial);
            }
        }

        public bool RemoteMaintenance
        {
            get { return RemoteMaintenanceCheckBox.Checked; }
            set { RemoteMaintenanceCheckBox.Checked = value; }
        }

        public bool CanRemoteMaintenance
        {
            get { return RemoteMaintenanceCheckBox.Enabled; }
            set
            {
                // Hides as well as disables, like CanTCP.
                RemoteMaintenanceCheckBox.Enabled = value;
                RemoteMaintenanceCheckBox.Visible = value;
            }
        }

        public string IPAddress
        {
            get { return IPAddressControl.Text; }
            set { IPAddressControl.Text = value; }
        }

        public int Timeout
        {
            get
            {
                // An empty box reads as 0. Other text goes through Convert.ToInt32, which throws
                // if it is not a number.
                if (string.IsNullOrEmpty(TimeoutTextBox.Text))
                {
                    return 0;
                }
                return Convert.ToInt32(TimeoutTextBox.Text);
            }
            set
            {
                // Clamps to the range 500 to 30000 ms: 100 is stored as "500", 45000 as "30000",
                // and 2500 stays "2500". Each set also queues the timeout warning check.
                if (value < 500)
                {
                    TimeoutTextBox.Text = Convert.ToString(500);
                }
                else if (value > 30000)
                {
                    TimeoutTextBox.Text = Convert.ToString(30000);
                }
                else
                {
                    TimeoutTextBox.Text = Convert.ToString(value);
                }
                CheckTimeoutValue();
            }
        }

        public int Baudrate
        {
            get
            {
                // Branches on the applied _interfaceType, not on the combo selection. Outside CAN
                // the item is converted directly, and no selection gives 0.
                if (_interfaceType != Solnolia.Common.Jet32.InterfaceType.JetCAN)
                {
                    return Convert.ToInt32(BaudrateComboBox.SelectedItem);
                }
                else
                {
                    // CAN rates may carry a "K" suffix, which is cut off: "500K" gives 500. Text
                    // that cannot be parsed, or no selection, gives -1.
                    string baudrate = Convert.ToString(BaudrateComboBox.SelectedItem);
                    baudrate = baudrate.Trim();
                    if (baudrate.EndsWith("K"))
                    {
                        baudrate = baudrate.Substring(0, baudrate.Length - 1);
                    }
                    int baudrateVal;
                    if (int.TryParse(baudrate, out baudrateVal))
                    {
                        return baudrateVal;
                    }
                    return -1;
                }
            }
            set
            {
                // -1 clears the selection, as EnableEthernet does.
                if (value == -1)
                {
                    BaudrateComboBox.SelectedItem = null;
                }
                else
                {
                    // Tries the plain number first, then the number with "K": 125 against the
                    // items "125K" and "250K" selects "125K". With no match the first item is
                    // chosen, which requires a non-empty list.
                    if (BaudrateComboBox.Items.IndexOf(value.ToString(System.Globalization.CultureInfo.InvariantCulture)) > -1)
                    {
                        BaudrateComboBox.SelectedItem = Convert.ToString(value);
                    }
                    else
                    {
                        var strBaudrateVal = value.ToString() + "K";
                        if (BaudrateComboBox.Items.IndexOf(strBaudrateVal) > -1)
                        {
                            BaudrateComboBox.SelectedItem = strBaudrateVal;
                        }
                        else
                        {
                            BaudrateComboBox.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        public string[] BaudrateEntries
        {
            get
            {
                string[] strEntries = new string[BaudrateComboBox.Items.Count];
                BaudrateComboBox.Items.CopyTo(strEntries, 0);
                return strEntries;
            }

            set
            {
                // null leaves the list as it is. Any other array replaces the items and drops the
                // current selection, so entries must be set before the value.
                if (value == null)
                {
                    return;
                }
                BaudrateComboBox.Items.Clear();
                BaudrateComboBox.Items.AddRange(value);
            }
        }

        public string Portnumber
        {
            get
            {
                int iPortNumber;
                // Text that parses as an integer is returned as typed. Otherwise, for example with
                // the text "default", the first list item is returned, and "default" only when the
                // list is empty.
                if (Int32.TryParse(PortnumberComboBox.Text, out iPortNumber))
                {
                    return PortnumberComboBox.Text;
                }
                if (PortnumberComboBox.Items.Count > 0)
                {
                    return PortnumberComboBox.Items[0].ToString();
                }
                return "default";
            }

            set
            {
                // "0", null and empty are shown as "default", so HandlePortnumberUseDefaults
                // setting "0" displays "default".
                PortnumberComboBox.Text = value == "0" || string.IsNullOrEmpty(value) ? "default" : value;
            }
        }

        public string PortnumberPCOM
        {
            get
            {
                int iPortNumber;
                // Same rules as Portnumber, applied to the PCOM port combo.
                if (Int32.TryParse(PortnumberPCOMComboBox.Text, out iPortNumber))
                {
                    return PortnumberPCOMComboBox.Text;
                }
                if (PortnumberPCOMComboBox.Items.Count > 0)
                {
                    return PortnumberPCOMComboBox.Items[0].ToString();
                }
                return "default";
            }

            set
            {
                PortnumberPCOMComboBox.Text = value == "0" || string.IsNullOrEmpty(value) ? "default" : value;
            }
        }

        public bool PortnumberUseDefaults
        {
            get { return PortnumberUseDefaultsCheckbox.Checked; }
            set { PortnumberUseDefaultsCheckbox.Checked = value; }
        }

        public string PortnumberDropDown
        {
            get
            {
                // Dereferences the selection, so a selected item is required.
                return PortnumberComboBoxDropDown.SelectedItem.ToString();
            }

            set
            {
                PortnumberComboBoxDropDown.SelectedItem = value;
            }
        }

        public string[] PortnumberEntries
        {
            get
            {
                string[] strEntries = new string[PortnumberComboBox.Items.Count];
                PortnumberComboBox.Items.CopyTo(strEntries, 0);
                return strEntries;
            }

            set
            {
                if (value == null)
                {
                    return;
                }
                PortnumberComboBox.Items.Clear();
                PortnumberComboBox.Items.AddRange(value);
            }
        }

        public string[] PortnumberPCOMEntries
        {
            get
            {
                string[] strEntries = new string[PortnumberPCOMComboBox.Items.Count];
                PortnumberPCOMComboBox.Items.CopyTo(strEntries, 0);
                return strEntries;
            }

            set
            {
                if (value == null)
                {
                    return;
                }
                PortnumberPCOMComboBox.Items.Clear();
                PortnumberPCOMComboBox.Items.AddRange(value);
            }
        }

        public string[] PortnumberDropDownEntries
        {
            get
            {
                string[] strEntries = new string[PortnumberComboBoxDropDown.Items.Count];
                PortnumberComboBoxDropDown.Items.CopyTo(strEntries, 0);
                return strEntries;
            }

            set
            {
                if (value == null)
                {
                    return;
                }
                PortnumberComboBoxDropDown.Items.Clear();
                PortnumberComboBoxDropDown.Items.AddRange(value);
            }
        }

        public int COMPort
        {
            // One field serves as COM port, slave number or CAN node ID, depending on the
            // interface; the label is switched by the Enable* methods. An empty box reads as 0.
            get
            {
                if (string.IsNullOrEmpty(COMPortTextBox.Text))
                {
                    return 0;
                }
                return Convert.ToInt32(COMPortTextBox.Text);
            }
            set { COMPortTextBox.Text = Convert.ToString(value); }
        }

        public int BaudrateUD
        {
            get
            {
                // No selection converts to 0.
                return Convert.ToInt32(BaudrateUDComboBox.SelectedItem);
            }

            set
            {
                // -1 disables the label and combo and clears the selection. Other values do not
                // re-enable them; EnableSerial does that.
                if (value == -1)
                {
                    BaudrateUDLabel.Enabled = false;
                    BaudrateUDComboBox.Enabled = false;
                    BaudrateUDComboBox.SelectedItem = null;
                }
                else
                {
                    BaudrateUDComboBox.SelectedItem = Convert.ToString(value);
                }
            }
        }

        public string[] BaudrateUDEntries
        {
            get
            {
                string[] strEntries = new string[BaudrateUDComboBox.Items.Count];
                BaudrateUDComboBox.Items.CopyTo(strEntries, 0);
                return strEntries;
            }

            set
            {
                // null disables the combo instead of replacing its items.
                if (value != null)
                {
                    BaudrateUDComboBox.Items.Clear();
                    BaudrateUDComboBox.Items.AddRange(value);
                }
                else
                {
                    BaudrateUDComboBox.Enabled = false;
                }
            }
        }

        public int CANDeviceIdx
        {
            get
            {
                // Empty reads as 0. Text that is not a number makes Convert throw.
                if (string.IsNullOrEmpty(CanDeviceIdxTextBox.Text))
                {
                    return 0;
                }
                return Convert.ToInt32(CanDeviceIdxTextBox.Text);
            }
            set { CanDeviceIdxTextBox.Text = Convert.ToString(value); }
        }

        public int CANInterfaceIdx
        {
            get
            {
                // Same rule as CANDeviceIdx.
                if (string.IsNullOrEmpty(CanInterfaceIdxTextBox.Text))
                {
                    return 0;
                }
                return Convert.ToInt32(CanInterfaceIdxTextBox.Text);
            }
            set { CanInterfaceIdxTextBox.Text = Convert.ToString(value); }
        }

        public void EnableSerial()
        {
            // Switches the page to the serial layout: COM port, baud rate and the second baud-rate
            // list are shown, everything for Ethernet, ports and CAN is hidden, and the values are
            // then loaded from _cData.
            COMPortLabel.Text = Properties.Resources.LabelCOMPort;
            COMPortLabel.Enabled = true;
            COMPortLabel.Visible = true;

            COMPortTextBox.Enabled = true;
            COMPortTextBox.Visible = true;
            BaudrateLabel.Enabled = true;
            BaudrateComboBox.Enabled = true;
            BaudrateComboBox.Visible = true;
            BaudrateTextBox.Enabled = false;
            BaudrateTextBox.Visible = false;
            BaudrateUDLabel.Enabled = true;
            BaudrateUDLabel.Visible = true;
            BaudrateUDComboBox.Enabled = true;
            BaudrateUDComboBox.Visible = true;
            IPAddressLabel.Enabled = false;
            IPAddressLabel.Visible = false;
            IPAddressControl.Enabled = false;
            IPAddressControl.Visible = false;
            PortnumberLabel.Enabled = false;
            PortnumberLabel.Visible = false;
            PortnumberComboBox.Enabled = false;
            PortnumberComboBox.Visible = false;
            PortnumberComboBoxDropDown.Enabled = false;
            PortnumberComboBoxDropDown.Visible = false;
            PortnumberUseDefaultsLabel.Enabled = false;
            PortnumberUseDefaultsLabel.Visible = false;
            PortnumberUseDefaultsCheckbox.Enabled = false;
            PortnumberUseDefaultsCheckbox.Visible = false;
            PortnumberPCOMLabel.Enabled = false;
            PortnumberPCOMLabel.Visible = false;
            PortnumberPCOMComboBox.Enabled = false;
            PortnumberPCOMComboBox.Visible = false;
            CanDeviceIdxTextBox.Enabled = false;
            CanDeviceIdxTextBox.Visible = false;
            CanInterfaceIdxLabel.Enabled = false;
            CanInterfaceIdxLabel.Visible = false;
            CanInterfaceIdxTextBox.Enabled = false;
            CanInterfaceIdxTextBox.Visible = false;
            MoreButton.Enabled = false;
            MoreButton.Visible = false;
            ScanButton.Enabled = false;
            ScanButton.Visible = false;

            COMPort = _cData.SerialCOMPort;
            Timeout = _cData.SerialTimeout;
            // The entries are set before the rate, so that the rate finds its item.
            BaudrateEntries = _cData.ArrSerialBaudrateEntries;
            Baudrate = _cData.SerialBaudrate;
            // Controllers without a second baud-rate list get its combo and label disabled, and
            // its value is left untouched.
            if (_cData.ArrSerialBaudrateUDEntries != null)
            {
                BaudrateUDEntries = _cData.ArrSerialBaudrateUDEntries;
                BaudrateUD = _cData.SerialBaudrateUD;
            }
            else
            {
                BaudrateUDComboBox.Enabled = false;
                BaudrateUDLabel.Enabled = false;
            }
            CanOldProtocol = _cData.CanOldProtocol;
            // TCP and remote maintenance are hidden for serial.
            CanTCP = false;
            CanRemoteMaintenance = false;
        }

        public void EnableEthernet()
        {
            IPAddressLabel.Enabled = true;
            IPAddressLabel.Visible = true;
            IPAddressControl.Enabled = true;
            IPAddressControl.Visible = true;

            // For controller ID 38 the address field is shown but locked.
            if (_cData.ControllerID == 38)
            {
                IPAddressControl.Enabled = false;
            }

            PortnumberUseDefaultsLabel.Enabled = true;
            PortnumberUseDefaultsLabel.Visible = true;
            PortnumberUseDefaultsCheckbox.Enabled = true;
            PortnumberUseDefaultsCheckbox.Visible = true;

            // The stored use-defaults flag decides the port layout here. Setting the checkbox
            // further down does not raise Click, so HandlePortnumberUseDefaults does not run.
            if (_cData.PortnumberUseDefaults)
            {
                // Only the caption is updated, because bHandleSTXVM is false; the controls are
                // hidden on the following lines.
                AdjustUseDefaultCombobox(false);
                PortnumberUseDefaultsLabel.Text = Properties.Resources.LabelPortnumber;
                PortnumberLabel.Text = Properties.Resources.LabelPortNo;                    //; Label xxxx Port: to Port No: ("Custom TCP Port")
                PortnumberLabel.Enabled = false;                                            //; java/C# no Label for Port No:
                PortnumberLabel.Visible = false;                                            
                PortnumberComboBox.Enabled = false;                                         //; java/C# deaktiviere comboboxen für USB Port und für NET Port
                PortnumberComboBox.Visible = false;
                PortnumberComboBoxDropDown.Enabled = false;                                 //; java/C# deaktiviere comboboxen für Port Drop Down bei PCP PLC
                PortnumberComboBoxDropDown.Visible = false;
                PortnumberPCOMLabel.Text = Properties.Resources.LabelPortNoPCOM;            //; Restore Label Port No PC:OM Interface
                PortnumberPCOMLabel.Enabled = false;                                        //; java/C# no Label for PCOM Port No:
                PortnumberPCOMLabel.Visible = false;                                            
                PortnumberPCOMComboBox.Enabled = false;                                     //; java/C# deaktiviere comboboxen für USB Port und für NET Port bei PCOM
                PortnumberPCOMComboBox.Visible = false;
            }
            else
            {
                PortnumberUseDefaultsLabel.Text = Properties.Resources.LabelPortnumber;
                PortnumberLabel.Text = Properties.Resources.LabelPortNo;
                PortnumberLabel.Enabled = true;
                PortnumberLabel.Visible = true;
                PortnumberComboBox.Enabled = true;
                PortnumberComboBox.Visible = true;
                PortnumberComboBoxDropDown.Enabled = false;
                PortnumberComboBoxDropDown.Visible = false;
                PortnumberPCOMLabel.Text = Properties.Resources.LabelPortNoPCOM;            //; Restore Label Port No PC:OM Interface
                PortnumberPCOMLabel.Enabled = true;
                PortnumberPCOMLabel.Visible = true;
                PortnumberPCOMComboBox.Enabled = true;
                PortnumberPCOMComboBox.Visible = true;
            }

            // For controller ID 38 both port combos stay visible but cannot be edited.
            if ( _cData.ControllerID == 38 ) {
                PortnumberComboBox.Enabled = false;
                PortnumberPCOMComboBox.Enabled = false;
            }

            COMPortLabel.Enabled = false;
            COMPortLabel.Visible = false;
            COMPortTextBox.Enabled = false;
            COMPortTextBox.Visible = false;
            BaudrateLabel.Enabled = false;
            BaudrateComboBox.Enabled = false;
            // The baud-rate combo stays visible but disabled, and Baudrate = -1 below clears its
            // selection.
            BaudrateComboBox.Visible = true;
            BaudrateTextBox.Enabled = false;
            BaudrateTextBox.Visible = false;
            BaudrateUDLabel.Enabled = false;
            BaudrateUDLabel.Visible = false;
            BaudrateUDComboBox.Enabled = false;
            BaudrateUDComboBox.Visible = false;
            CanDeviceIdxTextBox.Enabled = false;
            CanDeviceIdxTextBox.Visible = false;
            CanInterfaceIdxLabel.Enabled = false;
            CanInterfaceIdxLabel.Visible = false;
            CanInterfaceIdxTextBox.Enabled = false;
            CanInterfaceIdxTextBox.Visible = false;
            MoreButton.Enabled = false;
            MoreButton.Visible = false;
            ScanButton.Enabled = false;
            ScanButton.Visible = false;

            Baudrate = -1;
            IPAddress = _cData.EthernetIPAddress;
            Timeout = _cData.EthernetTimeout;
            // The port lists are set before the port values, so the values are matched against the
            // new entries.
            PortnumberEntries = _cData.ArrEthernetPortnumberEntries;
            PortnumberPCOMEntries = _cData.ArrEthernetPortnumberPCOMEntries;
            Portnumber = _cData.EthernetPortnumber;
            PortnumberPCOM = _cData.EthernetPortnumberPCOM;
            PortnumberUseDefaults = _cData.PortnumberUseDefaults;
            CanOldProtocol = _cData.CanOldProtocol;
            CanTCP = _cData.CanTCP;
            // Remote maintenance is offered only when the controller type supports that feature.
            CanRemoteMaintenance = _cData.ControllerType.IsSupported(ControllerFeature.RemoteMaintenance);
        }

        public void EnableJetway()
        {
            // JetWay layout: the number field becomes the slave number, the port comes from the
            // drop-down list, and the use-defaults label shows the port caption while its checkbox
            // is hidden.
            COMPortLabel.Text = Properties.Resources.LabelSlaveNo;
            COMPortLabel.Enabled = true;
            COMPortLabel.Visible = true;
            COMPortTextBox.Enabled = true;
            COMPortTextBox.Visible = true;
            BaudrateLabel.Enabled = true;
            BaudrateLabel.Visible = true;
            BaudrateComboBox.Enabled = true;
            BaudrateComboBox.Visible = true;
            BaudrateTextBox.Enabled = false;
            BaudrateTextBox.Visible = false;
            BaudrateUDLabel.Enabled = false;
            BaudrateUDLabel.Visible = false;
            BaudrateUDComboBox.Enabled = false;
            BaudrateUDComboBox.Visible = false;
            IPAddressLabel.Enabled = false;
            IPAddressLabel.Visible = false;
            IPAddressControl.Enabled = false;
            IPAddressControl.Visible = false;
            PortnumberUseDefaultsLabel.Text = Properties.Resources.LabelPortNo;            
            PortnumberUseDefaultsLabel.Enabled = true;
            PortnumberUseDefaultsLabel.Visible = true;
            PortnumberComboBox.Enabled = false;
            PortnumberComboBox.Visible = false;
            PortnumberComboBoxDropDown.Enabled = true;
            PortnumberComboBoxDropDown.Visible = true;
            PortnumberPCOMLabel.Text = Properties.Resources.LabelPortNoPCOM;
            PortnumberPCOMLabel.Enabled = false;
            PortnumberPCOMLabel.Visible = false;
            PortnumberPCOMComboBox.Enabled = false;
            PortnumberPCOMComboBox.Visible = false;
            PortnumberLabel.Enabled = false;
            PortnumberLabel.Visible = false;
            PortnumberUseDefaultsCheckbox.Enabled = false;
            PortnumberUseDefaultsCheckbox.Visible = false;
            CanDeviceIdxTextBox.Enabled = false;
            CanDeviceIdxTextBox.Visible = false;
            CanInterfaceIdxLabel.Enabled = false;
            CanInterfaceIdxLabel.Visible = false;
            CanInterfaceIdxTextBox.Enabled = false;
            CanInterfaceIdxTextBox.Visible = false;
            MoreButton.Enabled = false;
            MoreButton.Visible = false;
            ScanButton.Enabled = false;
            ScanButton.Visible = false;


            // Loads the JetWay fields from _cData, with each entry list before its value.
            COMPort = _cData.JetwayNumber;
            Timeout = _cData.JetwayTimeout;
            BaudrateEntries = _cData.ArrJetwayBaudrateEntries;
            Baudrate = _cData.JetwayBaudrate;
            PortnumberDropDownEntries = _cData.ArrJetwayPortnumberEntries;
            PortnumberDropDown = _cData.JetwayPortnumber;
            CanOldProtocol = false;
            CanTCP = false;
            CanRemoteMaintenance = false;
        }

        public void EnablePCPPLC()
        {
            // Same layout as JetWay, but it loads the PCPPLC fields.
            COMPortLabel.Text = Properties.Resources.LabelSlaveNo;
            COMPortLabel.Enabled = true;
            COMPortLabel.Visible = true;
            COMPortTextBox.Enabled = true;
            COMPortTextBox.Visible = true;
            BaudrateLabel.Enabled = true;
            BaudrateLabel.Visible = true;
            BaudrateComboBox.Enabled = true;
            BaudrateComboBox.Visible = true;
            BaudrateTextBox.Enabled = false;
            BaudrateTextBox.Visible = false;
            BaudrateUDLabel.Enabled = false;
            BaudrateUDLabel.Visible = false;
            BaudrateUDComboBox.Enabled = false;
            BaudrateUDComboBox.Visible = false;
            IPAddressLabel.Enabled = false;
            IPAddressLabel.Visible = false;
            IPAddressControl.Enabled = false;
            IPAddressControl.Visible = false;
            PortnumberUseDefaultsLabel.Text = Properties.Resources.LabelPortNo;
            PortnumberUseDefaultsLabel.Enabled = true;
            PortnumberUseDefaultsLabel.Visible = true;
            PortnumberComboBox.Enabled = false;
            PortnumberComboBox.Visible = false;
            PortnumberComboBoxDropDown.Enabled = true;
            PortnumberComboBoxDropDown.Visible = true;
            PortnumberPCOMLabel.Text = Properties.Resources.LabelPortNoPCOM;
            PortnumberPCOMLabel.Enabled = false;
            PortnumberPCOMLabel.Visible = false;
            PortnumberPCOMComboBox.Enabled = false;
            PortnumberPCOMComboBox.Visible = false;
            PortnumberLabel.Enabled = false;
            PortnumberLabel.Visible = false;
            PortnumberUseDefaultsCheckbox.Enabled = false;
            PortnumberUseDefaultsCheckbox.Visible = false;
            CanDeviceIdxTextBox.Enabled = false;
            CanDeviceIdxTextBox.Visible = false;
            CanInterfaceIdxLabel.Enabled = false;
            CanInterfaceIdxLabel.Visible = false;
            CanInterfaceIdxTextBox.Enabled = false;
            CanInterfaceIdxTextBox.Visible = false;
            MoreButton.Enabled = false;
            MoreButton.Visible = false;
            ScanButton.Enabled = false;
            ScanButton.Visible = false;

            COMPort = _cData.PCPPLCNumber;
            Timeout = _cData.PCPPLCTimeout;
            BaudrateEntries = _cData.ArrPCPPLCBaudrateEntries;
            Baudrate = _cData.PCPPLCBaudrate;
            PortnumberDropDownEntries = _cData.ArrPCPPLCPortnumberEntries;
            PortnumberDropDown = _cData.PCPPLCPortnumber;
            CanOldProtocol = false;
            CanTCP = false;
            CanRemoteMaintenance = false;
        }

        private void EnableJetCAN()
        {
            // CAN layout: the number field becomes the CAN node, the use-defaults label shows the
            // device index caption, and the index boxes and the More and Scan buttons appear.
            COMPortLabel.Text = Properties.Resources.LabelCanNode;
            COMPortLabel.Enabled = true;
            COMPortLabel.Visible = true;
            COMPortTextBox.Enabled = true;
            COMPortTextBox.Visible = true;
            BaudrateLabel.Enabled = true;
            BaudrateLabel.Visible = true;
            BaudrateComboBox.Enabled = true;
            BaudrateComboBox.Visible = true;
            BaudrateTextBox.Enabled = false;
            BaudrateTextBox.Visible = false;
            BaudrateUDLabel.Enabled = false;
            BaudrateUDLabel.Visible = false;
            BaudrateUDComboBox.Enabled = false;
            BaudrateUDComboBox.Visible = false;
            IPAddressLabel.Enabled = false;
            IPAddressLabel.Visible = false;
            IPAddressControl.Enabled = false;
            IPAddressControl.Visible = false;
            PortnumberUseDefaultsLabel.Text = Properties.Resources.LabelCanDeviceIdx;
            PortnumberUseDefaultsLabel.Enabled = true;
            PortnumberUseDefaultsLabel.Visible = true;
            PortnumberComboBox.Enabled = false;
            PortnumberComboBox.Visible = false;
            PortnumberComboBoxDropDown.Enabled = false;
            PortnumberComboBoxDropDown.Visible = false;
            PortnumberPCOMLabel.Text = Properties.Resources.LabelPortNoPCOM;
            PortnumberPCOMLabel.Enabled = false;
            PortnumberPCOMLabel.Visible = false;
            PortnumberPCOMComboBox.Enabled = false;
            PortnumberPCOMComboBox.Visible = false;
            PortnumberLabel.Enabled = false;
            PortnumberLabel.Visible = false;
            PortnumberUseDefaultsCheckbox.Enabled = false;
            PortnumberUseDefaultsCheckbox.Visible = false;
            CanDeviceIdxTextBox.Enabled = true;
            CanDeviceIdxTextBox.Visible = true;
            CanInterfaceIdxLabel.Enabled = true;
            CanInterfaceIdxLabel.Visible = true;
            CanInterfaceIdxTextBox.Enabled = true;
            CanInterfaceIdxTextBox.Visible = true;
            MoreButton.Enabled = true;
            MoreButton.Visible = true;
            ScanButton.Enabled = true;
            ScanButton.Visible = true;

            COMPort = _cData.CANNodeId;
            Timeout = _cData.CANTimeout;
            BaudrateEntries = _cData.ArrCANBaudrateEntries;
            Baudrate = _cData.CANBaudrate;
            // I/O port and interrupt go into fields, because no control shows them.
            _nCANIOPort = _cData.CANIOPort;
            _nCANInterrupt = _cData.CANInterrupt;
            CANDeviceIdx = _cData.CANDeviceIdx;
            CANInterfaceIdx = _cData.CANInterfaceIdx;
            CanOldProtocol = false;
            CanTCP = false;
            CanRemoteMaintenance = false;
        }

        private void TestButtonClick(object sender, EventArgs e)
        {
            // The button stays disabled during the test. Without main controller data it is
            // re-enabled and nothing is tested.
            TestButton.Enabled = false;
            // Stores the current controls first, so the test uses what the page shows.
            SaveInterfaceChanges(_interfaceType);
            string strResult;
            ControllerData cData = (ControllerData)_hwmdiClient.GetMainControllerData();
            if (cData == null)
            {
                TestButton.Enabled = true;
                return;
            }
            var hwNode = _mdiView.GetHwNode();

            int osVersionIPFormat = 0;
            RegisterIOMask registerIOMask = null;

            var listSlotModules = new List<string>();
            var listAdditionalSlotModules = new List<string>();
            var listExclusiveSlotModules = new List<string>();

            // Looks up the controller's XML data for the OS version format and the slot address
            // mask. Slot modules are listed only when the mask is non-empty.
            Controller ctrl = _hwmdiClient.HWMClient.GetControllerWithJetSymIndex(cData.CtrlType);
            if (ctrl != null)
            {
                var xmlData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(ctrl.ID);
                if (xmlData != null)
                {
                    osVersionIPFormat = xmlData.OSVersionIPFormat;
                    registerIOMask = xmlData.SlotBaseAddressMask;
                    if ((registerIOMask != null) && (!string.IsNullOrEmpty(registerIOMask.Mask)))
                    {
                        xmlData.FillAdditionalModules(listSlotModules, listAdditionalSlotModules, listExclusiveSlotModules);
                    }
                }
            }

            var busNodes = new List<KeyValuePair<uint, int>>();
            // Tests with the page's _cData, not with the main controller data fetched above. It
            // also collects the bus nodes found as (uint, int) pairs.
            var controllerCheck = TestCommunication.DoTest(_hwmdiClient, _cData, null, osVersionIPFormat, registerIOMask, busNodes, out strResult, out var checkAccess, out var errorCode);
            // May change both the success flag and the result text.
            Jet32Utilities.CheckJX3COMXXX(_cData, ref controllerCheck, ref strResult);

            // check slots: order has to be same as in configuration
            var listBusnodes = new List<string>();
            // Checks the slot order only when the connection succeeded and a slot mask exists.
            if (controllerCheck && (registerIOMask != null) && (!string.IsNullOrEmpty(registerIOMask.Mask)))
            {
                // Bus nodes are ordered by their int value. For each one, every slot module whose
                // XML HWID equals the node's key adds its module ID, so one key can add several
                // IDs.
                var busNodesSorted = busNodes.OrderBy(x => x.Value).ToList();
                listBusnodes.AddRange(busNodesSorted.SelectMany(kvp => listSlotModules, (kvp, module) => new { kvp, module })
                    .Select(a => new { a, xmlModuleData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(a.module) })
                    .Where(a => a.xmlModuleData != null)
                    .Where(a => (int)a.a.kvp.Key == a.xmlModuleData.HWID)
                    .Select(a => _hwmdiClient.HWMClient.GetModule(a.a.module))
                    .Where(mod => mod != null)
                    .Select(mod => mod.ID));

                if (hwNode != null)
                {
                    List <HardwareNode> listChildren = new List<HardwareNode>();
                    HardwareNode parent = _hwConfig.FindParentFromChild(hwNode, listChildren);
                    if (parent != null)
                    {
                        var hwConfigOrderIsOK = true;
                        var nSlotidx = 0;
                        // Walks the found modules alongside the parent's children and skips
                        // additional and exclusive modules. For example, found A and B against
                        // children A, X (additional) and B: A matches index 0, X is skipped, and B
                        // matches index 2. Found A and B against a single child A fails, because B
                        // runs past the end. Children after the last match are not checked.
                        foreach (var slot in listBusnodes)
                        {
                            if (nSlotidx < parent.ArrChildNodes.Count)
                            {
                                HardwareNode child = parent.ArrChildNodes[nSlotidx];
                                // A null child leaves the index where it is and leaves this slot
                                // unchecked.
                                if (child != null)
                                {
                                    while ((listAdditionalSlotModules.IndexOf(child.ID) != -1) || (listExclusiveSlotModules.IndexOf(child.ID) != -1))
                                    {
                                        ++nSlotidx;

                                        if (nSlotidx < parent.ArrChildNodes.Count)
                                        {
                                            child = parent.ArrChildNodes[nSlotidx];
                                        }
                                        else
                                        {
                                            hwConfigOrderIsOK = false;
                                            break;
                                        }
                                    }
                                    if (slot != child.ID)
                                    {
                                        hwConfigOrderIsOK = false;
                                        break;
                                    }
                                    ++nSlotidx;
                                }
                            }
                            else
                            {
                                hwConfigOrderIsOK = false;
                                break;
                            }
                        }
                        if (!hwConfigOrderIsOK)
                        {
                            // The connection result is kept, and the failed order check is
                            // appended as a note.
                            strResult += "\n" + Properties.Resources.ConfigCheckNotPassed;
                        }
                    }
                }
            }

            TestButton.Enabled = true;
            TestButton.Focus();
            if (!controllerCheck)
            {
                // On failure the message begins with the cannot-connect text.
                strResult = Properties.Resources.CannotConnectToController + strResult;
            }
            // Adds a reminder when this page's project and configuration are not the active ones.
            if (!_mdiView.IsActivePrjAndConfig())
            {
                strResult += "\n\n" + Properties.Resources.PleaseMindConfiguration;
            }
            MessageBox.Show(this, strResult, _hwmdiClient.HWMClient.AppName, MessageBoxButtons.OK,
                          controllerCheck ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            _hwmdiClient.InvalidateView(new IntPtr(1));
        }

        public void SetControllerData(IControllerData cData)
        {
            // Loads the page from the given data and attaches every change handler. The handlers
            // are added on each call, so a second call would run each of them twice. _cData must
            // be a ControllerData, otherwise it becomes null.
            _cData = cData as ControllerData;

            _productCombo.SetControllerData(cData);

            bool is_stx = IsStxController(cData.CtrlType);
            pnlStxMemoryUsage.Visible = is_stx;
            // Corrects the interface flags before they are applied to the combo.
            EnsureDefaultInterface();
            bool hasAutorun = HasAutorun(cData.CtrlType);
            // Autorun stays unticked, and its box locked, for controllers without autorun support.
            Autorun = cData.Autorun && hasAutorun;
            AutorunCheckBox.Enabled = hasAutorun;
            Autoflash = cData.Autoflash;
            CanAutoflash = cData.CanAutoflash;
            OnlineVersionDetection = cData.OnlineVersionDetection;

            TryTCP = cData.TryTCP;
            CanTCP = cData.CanTCP;
            OldProtocol = cData.OldProtocol;
            CanOldProtocol = cData.CanOldProtocol;
            // The type list is built before any selection, because the Interface setter ignores
            // types missing from the list.
            CanSerial = cData.CanSerial;
            CanEthernet = cData.CanEthernet;
            CanJetway = cData.CanJetway;
            CanPCPPLC = cData.CanPCPPLC;
            CanJetCAN = cData.CanCAN;
            // Only true flags select a type. If more than one is true, the last in the order
            // Serial, Ethernet, JetWay, PCPPLC, CAN wins.
            Serial = cData.Serial;
            Ethernet = cData.Ethernet;
            Jetway = cData.Jetway;
            PCPPLC = cData.PCPPLC;
            JetCAN = cData.CAN;

            string[] strList = ControllerData.GetVersionList(cData.CtrlType).ToArray();
            VersionComboBox.Items.Clear();
            VersionComboBox.Items.AddRange(strList.Select(v => (object)v).ToArray());
            // Attached before Version is set, so the programmatic selection marks the page
            // modified. The flag is reset at the end.
            VersionComboBox.SelectedValueChanged += DataModified;
            Version = cData.Version;

            RemoteMaintenance = cData.RemoteMaintenance;

            // For check boxes, CheckStateChanged fires before Click, so DataModified has set the
            // flag by the time TransferData runs. Text boxes set it while typing and transfer on
            // LostFocus.
            AutoflashCheckBox.CheckStateChanged += DataModified;
            AutorunCheckBox.CheckStateChanged += DataModified;
            InterfaceTypeCombobox.SelectedValueChanged += DataModified;
            TryTCPCheckBox.CheckStateChanged += DataModified;
            IPAddressControl.TextChanged += DataModified;
            BaudrateComboBox.SelectedValueChanged += DataModified;
            TimeoutTextBox.TextChanged += DataModified;
            PortnumberComboBox.SelectedValueChanged += DataModified;
            PortnumberComboBox.TextChanged += DataModified;
            PortnumberComboBoxDropDown.SelectedValueChanged += DataModified;
            PortnumberPCOMComboBox.SelectedValueChanged += DataModified;
            PortnumberPCOMComboBox.TextChanged += DataModified;
            PortnumberUseDefaultsCheckbox.CheckStateChanged += DataModified;
            BaudrateUDComboBox.SelectedValueChanged += DataModified;
            COMPortTextBox.TextChanged += DataModified;
            OldProtocolCheckBox.CheckStateChanged += DataModified;
            BaudrateTextBox.TextChanged += DataModified;
            CanDeviceIdxTextBox.TextChanged += DataModified;
            CanInterfaceIdxTextBox.TextChanged += DataModified;
            OnlineDetectionCheckBox.CheckStateChanged += DataModified;
            VirtualSetupCheckBox.CheckStateChanged += DataModified;
            RemoteMaintenanceCheckBox.CheckStateChanged += DataModified;
            ProductComboBox.TextChanged += DataModified;

            VersionComboBox.SelectedIndexChanged += TransferData;
            AutoflashCheckBox.Click += TransferData;
            AutorunCheckBox.Click += TransferData;
            InterfaceTypeCombobox.SelectedIndexChanged += TransferData;
            TryTCPCheckBox.Click += TransferData;
            IPAddressControl.LostFocus += TransferData;
            BaudrateComboBox.SelectedIndexChanged += TransferData;
            TimeoutTextBox.LostFocus += TransferData;
            PortnumberComboBox.SelectedIndexChanged += TransferData;
            PortnumberComboBox.LostFocus += TransferData;
            PortnumberComboBoxDropDown.SelectedIndexChanged += TransferData;
            PortnumberPCOMComboBox.SelectedIndexChanged += TransferData;
            PortnumberPCOMComboBox.LostFocus += TransferData;
            PortnumberUseDefaultsCheckbox.Click += TransferData;
            // Attached after TransferData, so the flag is stored before the port controls are
            // switched.
            PortnumberUseDefaultsCheckbox.Click += HandlePortnumberUseDefaults;
            BaudrateUDComboBox.SelectedIndexChanged += TransferData;
            COMPortTextBox.LostFocus += TransferData;
            OldProtocolCheckBox.Click += TransferData;
            BaudrateTextBox.LostFocus += TransferData;
            CanDeviceIdxTextBox.LostFocus += TransferData;
            CanInterfaceIdxTextBox.LostFocus += TransferData;
            OnlineDetectionCheckBox.Click += TransferData;
            VirtualSetupCheckBox.Click += TransferData;
            RemoteMaintenanceCheckBox.Click += TransferData;

            var hwNode = _mdiView.GetHwNode();
            // The virtual setup box appears only when the node's XML data enables it, and it shows
            // the node's own flag.
            if (hwNode != null)
            {
                var xmlHwData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(hwNode.ID);
                if (xmlHwData != null)
                {
                    var virtualSetupEnabled = xmlHwData.VirtualSetupEnabled;
                    VirtualSetupCheckBox.Visible = virtualSetupEnabled;
                    VirtualSetupCheckBox.Enabled = virtualSetupEnabled;
                    VirtualSetupCheckBox.Checked = hwNode.VirtualSetup;
                }
            }

            // Everything raised while loading counts as unedited, and from now on user interface
            // changes load registry defaults.
            _bInitDone = true;
            _bModified = false;
            _productCombo.InitDone = true;
        }

        private void OnHardwareConfigChanged(object sender, EventArgsHardwareConfigurationChanged eventArgs)
        {
            // Ignores events that arrive before the window exists, when there is no current node,
            // or when they concern another node.
            if (!IsHandleCreated)
            {
                return;
            }
            var node = _mdiView.GetHwNode();
            if (node == null)
            {
                return;
            }
            if (eventArgs.NodeUID != node.UID)
            {
                return;
            }
            // Queued with BeginInvoke, so it runs on the UI thread after the raising code returns.
            BeginInvoke(new Action(() =>
                                       {
                                           // Only an IpAddress change updates a control, and that
                                           // marks the page modified through TextChanged. Every
                                           // matching event still reports _cData to the client.
                                           if (eventArgs.Property == @"IpAddress")
                                           {
                                               IPAddress = eventArgs.Value as String;
                                           }
                                           _hwmdiClient.ChangedControllerData(_cData);
                                       }
                            ));
        }

        public void RefreshControllerData()
        {
            // Stores the controls under the applied interface. With Undefined nothing is written.
            SaveInterfaceChanges(_interfaceType);
        }

        public void SaveInterfaceChanges(Solnolia.Common.Jet32.InterfaceType ifType)
        {
            // Undefined writes nothing, not even the common flags.
            if (ifType == Solnolia.Common.Jet32.InterfaceType.Undefined)
            {
                return;
            }

            _cData.Autorun = Autorun;
            _cData.Autoflash = Autoflash;
            _cData.TryTCP = TryTCP;
            _cData.OldProtocol = OldProtocol;
            // The interface flags come from the combo selection, while the field block below
            // follows ifType. During a combo change the flags already name the new interface while
            // the fields written are those of the previous one.
            _cData.Serial = Serial;
            _cData.Ethernet = Ethernet;
            _cData.Jetway = Jetway;
            _cData.PCPPLC = PCPPLC;
            _cData.CAN = JetCAN;
            var siChanged = _cData.Version != Version;
            _cData.Version = Version;
            // A version change is reported for the current hardware node, which must exist.
            if (siChanged)
            {
                var hwNode = _mdiView.GetHwNode();
                _hwConfig.NotifyOsVersionChangedExternal(hwNode.UID, Version);
            }
            _cData.OnlineVersionDetection = OnlineVersionDetection;
            _cData.RemoteMaintenance = RemoteMaintenance;

            switch (ifType)
            {
                case Solnolia.Common.Jet32.InterfaceType.Serial:
                    _cData.SerialCOMPort = COMPort;
                    _cData.SerialTimeout = Timeout;
                    _cData.SerialBaudrate = Baudrate;
                    _cData.SerialBaudrateUD = BaudrateUD;
                    // The port number is stored for serial as well.
                    _cData.SerialPortnumber = Portnumber;
                    break;

                case Solnolia.Common.Jet32.InterfaceType.Ethernet:
                    // An address change is reported before it is stored, and it needs a current
                    // node.
                    if (_cData.EthernetIPAddress != IPAddress)
                    {
                        var hwNode = _mdiView.GetHwNode();
                        _hwConfig.NotifyIpAddressChangedExternal(hwNode.UID, IPAddress);
                    }
                    _cData.EthernetIPAddress = IPAddress;
                    _cData.EthernetTimeout = Timeout;
                    _cData.EthernetPortnumber = Portnumber;
                    _cData.EthernetPortnumberPCOM = PortnumberPCOM;
                    _cData.PortnumberUseDefaults = PortnumberUseDefaults;
                    break;

                case Solnolia.Common.Jet32.InterfaceType.JetWay:
                    _cData.JetwayNumber = COMPort;
                    _cData.JetwayTimeout = Timeout;
                    _cData.JetwayBaudrate = Baudrate;
                    _cData.JetwayPortnumber = PortnumberDropDown;
                    break;

                case Solnolia.Common.Jet32.InterfaceType.PCPPLC:
                    _cData.PCPPLCNumber = COMPort;
                    _cData.PCPPLCTimeout = Timeout;
                    _cData.PCPPLCBaudrate = Baudrate;
                    _cData.PCPPLCPortnumber = PortnumberDropDown;
                    break;

                case Solnolia.Common.Jet32.InterfaceType.JetCAN:
                    _cData.CANNodeId = COMPort;
                    _cData.CANTimeout = Timeout;
                    _cData.CANBaudrate = Baudrate;
                    _cData.CANIOPort = _nCANIOPort;
                    _cData.CANInterrupt = _nCANInterrupt;
                    _cData.CANDeviceIdx = CANDeviceIdx;
                    _cData.CANInterfaceIdx = CANInterfaceIdx;
                    break;
            }
        }

        public void UpdateControllerData(IControllerData cData)
        {
            // Accepts external data only when a controller is loaded and the type matches.
            if ((_cData == null) || (_cData.CtrlType != cData.CtrlType))
            {
                return;
            }

            Autorun = cData.Autorun;
            _cData.Autorun = cData.Autorun;
            Autoflash = cData.Autoflash;
            _cData.Autoflash = cData.Autoflash;
            TryTCP = cData.TryTCP;
            _cData.TryTCP = cData.TryTCP;
            OldProtocol = cData.OldProtocol;
            _cData.OldProtocol = cData.OldProtocol;
            // Each interface setter reloads its controls from _cData, whose fields are updated
            // only at the end. The branch below therefore applies the incoming values after that.
            Serial = cData.Serial;
            _cData.Serial = cData.Serial;
            Ethernet = cData.Ethernet;
            _cData.Ethernet = cData.Ethernet;
            Jetway = cData.Jetway;
            _cData.Jetway = cData.Jetway;
            PCPPLC = cData.PCPPLC;
            _cData.PCPPLC = cData.PCPPLC;
            JetCAN = cData.CAN;
            _cData.CAN = cData.CAN;
            Version = cData.Version;
            _cData.Version = cData.Version;
            OnlineVersionDetection = cData.OnlineVersionDetection;
            _cData.OnlineVersionDetection = cData.OnlineVersionDetection;
            RemoteMaintenance = cData.RemoteMaintenance;
            _cData.RemoteMaintenance = cData.RemoteMaintenance;

            // Updates the controls of the interface now selected. The else-if order decides if
            // several flags are true.
            if (Serial)
            {
                COMPort = cData.SerialCOMPort;
                Timeout = cData.SerialTimeout;
                Baudrate = cData.SerialBaudrate;
                BaudrateUD = cData.SerialBaudrateUD;
                Portnumber = cData.SerialPortnumber;
            }
            else if (Ethernet)
            {
                IPAddress = cData.EthernetIPAddress;
                Timeout = cData.EthernetTimeout;
                Portnumber = cData.EthernetPortnumber;
                PortnumberPCOM = cData.EthernetPortnumberPCOM;
                PortnumberUseDefaults = cData.PortnumberUseDefaults;
                // Controller ID 38 keeps its address and port fields locked.
                if (_cData.ControllerID == 38)
                {
                    IPAddressControl.Enabled = false;
                    PortnumberComboBox.Enabled = false;
                    PortnumberPCOMComboBox.Enabled = false;
                }
            }
            else if (JetCAN)
            {
                COMPort = cData.CANNodeId;
                Timeout = cData.CANTimeout;
                Baudrate = cData.CANBaudrate;
                CANDeviceIdx = cData.CANDeviceIdx;
                CANInterfaceIdx = cData.CANInterfaceIdx;
            }
            else if (Jetway)
            {
                COMPort = cData.JetwayNumber;
                Timeout = cData.JetwayTimeout;
                Baudrate = cData.JetwayBaudrate;
                PortnumberDropDown = cData.JetwayPortnumber;
            }
            else if (PCPPLC)
            {
                COMPort = cData.PCPPLCNumber;
                Timeout = cData.PCPPLCTimeout;
                Baudrate = cData.PCPPLCBaudrate;
                PortnumberDropDown = cData.PCPPLCPortnumber;
            }

            // All interface fields are copied into _cData, including those of inactive interfaces
            // and the CAN hardware ID.
            _cData.SerialCOMPort = cData.SerialCOMPort;
            _cData.SerialTimeout = cData.SerialTimeout;
            _cData.SerialBaudrate = cData.SerialBaudrate;
            _cData.SerialBaudrateUD = cData.SerialBaudrateUD;
            _cData.SerialPortnumber = cData.SerialPortnumber;

            _cData.EthernetIPAddress = cData.EthernetIPAddress;
            _cData.EthernetTimeout = cData.EthernetTimeout;
            _cData.EthernetPortnumber = cData.EthernetPortnumber;
            _cData.EthernetPortnumberPCOM = cData.EthernetPortnumberPCOM;
            _cData.PortnumberUseDefaults = cData.PortnumberUseDefaults;

            _cData.JetwayNumber = cData.JetwayNumber;
            _cData.JetwayTimeout = cData.JetwayTimeout;
            _cData.JetwayBaudrate = cData.JetwayBaudrate;
            _cData.JetwayPortnumber = cData.JetwayPortnumber;

            _cData.PCPPLCNumber = cData.PCPPLCNumber;
            _cData.PCPPLCTimeout = cData.PCPPLCTimeout;
            _cData.PCPPLCBaudrate = cData.PCPPLCBaudrate;
            _cData.PCPPLCPortnumber = cData.PCPPLCPortnumber;

            _cData.CANNodeId = cData.CANNodeId;
            _cData.CANHardwareId = cData.CANHardwareId;
            _cData.CANBaudrate = cData.CANBaudrate;
            _cData.CANTimeout = cData.CANTimeout;
            _cData.CANIOPort = cData.CANIOPort;
            _cData.CANInterrupt = cData.CANInterrupt;
            _cData.CANDeviceIdx = cData.CANDeviceIdx;
            _cData.CANInterfaceIdx = cData.CANInterfaceIdx;
        }

        public IControllerData GetControllerData()
        {
            // Returns the live object the page edits, not a snapshot.
            return _cData;
        }

        public void ResetValues()
        {
            // Rebuilds the type list from the new controller's capabilities, so types it lacks
            // disappear.
            InterfaceTypeCombobox.Items.Clear();
            CanSerial = _cData.CanSerial;
            CanEthernet = _cData.CanEthernet;
            CanJetway = _cData.CanJetway;
            CanPCPPLC = _cData.CanPCPPLC;
            CanJetCAN = _cData.CanCAN;
            CanAutoflash = _cData.CanAutoflash;

            EnsureDefaultInterface();
            // Precedence here is Ethernet, Serial, CAN, JetWay, PCPPLC. SetControllerData applies
            // the flags in a different order.
            if (_cData.Ethernet)
            {
                Ethernet = true;
                PortnumberEntries = _cData.ArrEthernetPortnumberEntries;
                Portnumber = _cData.EthernetPortnumber;
                PortnumberPCOMEntries = _cData.ArrEthernetPortnumberPCOMEntries;
                PortnumberPCOM = _cData.EthernetPortnumberPCOM;
                PortnumberUseDefaults = _cData.PortnumberUseDefaults;
                CanTCP = _cData.CanTCP;
                OldProtocol = _cData.OldProtocol;
                CanOldProtocol = _cData.CanOldProtocol;
                RemoteMaintenance = _cData.RemoteMaintenance;
            }
            else if (_cData.Serial)
            {
                Serial = true;
                PortnumberEntries = _cData.ArrSerialPortnumberEntries;
                Portnumber = _cData.SerialPortnumber;
                BaudrateEntries = _cData.ArrSerialBaudrateEntries;
                Baudrate = _cData.SerialBaudrate;
                BaudrateUDEntries = _cData.ArrSerialBaudrateUDEntries;
                BaudrateUD = _cData.SerialBaudrateUD;
                CanTCP = false;
                OldProtocol = _cData.OldProtocol;
                CanOldProtocol = _cData.CanOldProtocol;
            }
            else if (_cData.CAN)
            {
                JetCAN = true;
                CanTCP = false;
                CanOldProtocol = false;
                OldProtocol = false;
                BaudrateEntries = _cData.ArrCANBaudrateEntries;
                Baudrate = _cData.CANBaudrate;
            }
            else if (_cData.Jetway)
            {
                Jetway = true;
                PortnumberDropDownEntries = _cData.ArrJetwayPortnumberEntries;
                PortnumberDropDown = _cData.JetwayPortnumber;
                BaudrateEntries = _cData.ArrJetwayBaudrateEntries;
                Baudrate = _cData.JetwayBaudrate;
                CanTCP = false;
                CanOldProtocol = false;
                OldProtocol = false;
            }
            else if (_cData.PCPPLC)
            {
                PCPPLC = true;
                PortnumberDropDownEntries = _cData.ArrPCPPLCPortnumberEntries;
                PortnumberDropDown = _cData.PCPPLCPortnumber;
                BaudrateEntries = _cData.ArrPCPPLCBaudrateEntries;
                Baudrate = _cData.PCPPLCBaudrate;
                CanTCP = false;
                CanOldProtocol = false;
                OldProtocol = false;
            }

            // Clears options the controller cannot offer: Autoflash true with CanAutoflash false
            // becomes false, and TryTCP is treated the same way.
            Autoflash &= CanAutoflash;
            TryTCP &= CanTCP;
            string[] strList = ControllerData.GetVersionList(_cData.CtrlType);
            VersionComboBox.Items.Clear();
            VersionComboBox.Items.AddRange(strList.Select(v => (object)v).ToArray());
            // Always selects the first version of the new list and drops the previous one. With an
            // empty list the combo stays empty.
            if (strList.Any())
            {
                Version = strList.First();
            }
        }

        public void EnsureDefaultInterface()
        {
            // there must be at least one interface.
            // if none exists use the default.
            if (_cData.CanEthernet || !_cData.Ethernet)
            {
                // Returns unless some flag is set for an interface the controller lacks. For
                // example, Ethernet true with CanEthernet false resets everything. Flags that are
                // all false pass unchanged.
                if (_cData.CanSerial || !_cData.Serial)
                {
                    if (_cData.CanJetway || !_cData.Jetway)
                    {
                        if (_cData.CanPCPPLC || !_cData.PCPPLC)
                        {
                            if (_cData.CanCAN || !_cData.CAN)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            // if any interface is off deactivate all
            _cData.Serial = false;
            // All flags are cleared, so at most one is set afterwards.
            _cData.Ethernet = false;
            _cData.Jetway = false;
            _cData.PCPPLC = false;
            _cData.CAN = false;

            Solnolia.Common.Jet32.InterfaceType defaultIFType = _cData.ControllerType.DefaultInterfaceType;
            // With an Undefined default, every type counts as default, and the first available
            // type in the order Serial, Ethernet, CAN, JetWay, PCPPLC wins.
            Predicate<InterfaceType> isDefaultInterface = iType =>
                (defaultIFType == Solnolia.Common.Jet32.InterfaceType.Undefined) || (defaultIFType == iType);
            if (_cData.CanSerial && isDefaultInterface.Invoke(Solnolia.Common.Jet32.InterfaceType.Serial))
            {
                _cData.Serial = true;
            }
            else if (_cData.CanEthernet && isDefaultInterface.Invoke(Solnolia.Common.Jet32.InterfaceType.Ethernet))
            {
                _cData.Ethernet = true;
            }
            else if (_cData.CanCAN && isDefaultInterface.Invoke(Solnolia.Common.Jet32.InterfaceType.JetCAN))
            {
                _cData.CAN = true;
            }
            else if (_cData.CanJetway && isDefaultInterface.Invoke(Solnolia.Common.Jet32.InterfaceType.JetWay))
            {
                _cData.Jetway = true;
            }
            else if (_cData.CanPCPPLC && isDefaultInterface.Invoke(Solnolia.Common.Jet32.InterfaceType.PCPPLC))
            {
                _cData.PCPPLC = true;
            }
                // if no interface is default act on a fallback activity
            else if (_cData.CanSerial)
            {
                // Used when the controller's default type is not available. It picks the first
                // available type in the same order. With none available, all flags stay false.
                _cData.Serial = true;
            }
            else if (_cData.CanEthernet)
            {
                _cData.Ethernet = true;
            }
            else if (_cData.CanCAN)
            {
                _cData.CAN = true;
            }
            else if (_cData.CanJetway)
            {
                _cData.Jetway = true;
            }
            else if (_cData.CanPCPPLC)
            {
                _cData.PCPPLC = true;
            }
        }

        // important - overrule inherited Windows.Forms.Control.OnKeyDown(KeyEventArgs e)
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the IP address control. With Alt held
            // there, key codes up to F1 or from F24 upwards are marked handled: Alt+A (65) is
            // swallowed, while Alt+F4 (115) passes.
            if (e.Alt && (ActiveControl != null) && (ActiveControl is IPAddressControlLib.IPAddressControl))
            {
                Trace.WriteLine(@"OnKeyDown = " + e.KeyCode);
                if ((e.KeyCode <= Keys.F1) || (e.KeyCode >= Keys.F24))
                {
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        private void MoreButtonClick(object sender, EventArgs e)
        {
            // The dialog starts from the current I/O port and interrupt. Only OK stores the new
            // values, marks the page modified and transfers at once. Focus returns to the page in
            // either case.
            var moreSettingsDlg = new MoreCanSettings(_hwmdiClient, _nCANIOPort, _nCANInterrupt);

            if (moreSettingsDlg.ShowDialog() == DialogResult.OK)
            {
                _nCANIOPort    = moreSettingsDlg.CANIOPort;
                _nCANInterrupt = moreSettingsDlg.CANInterrupt;

                _bModified = true;
                ForceTransferData();
            }
            Focus();
        }

        private void ScanButtonClick(object sender, EventArgs e)
        {
            // Scanning is refused while online.
            if (_hwmdiClient.HWMClient.GetOnlineMode())
            {
                MessageBox.Show(this, Properties.Resources.HWScanNotPossible,
                    _hwmdiClient.HWMClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int nCANDeviceId = -1;
            int nCANDeviceNbr = -1;
            int nCANDeviceOffset = -1;
            // First native step: choose a CAN device. A zero return or a -1 number or offset ends
            // the scan without changes.
            if (Jet32.Jet32ScanAndSelectCanDeviceEx(ref nCANDeviceId, ref nCANDeviceNbr, ref nCANDeviceOffset, Handle) == 0)
            {
                return;
            }

            if ((nCANDeviceNbr == -1) || (nCANDeviceOffset == -1))
            {
                return;
            }

            // The chosen device's number and offset go into the two index boxes.
            CANDeviceIdx = nCANDeviceNbr;
            CANInterfaceIdx = nCANDeviceOffset;

            int nCANNodeId = -1;
            int nControllerHardwareId = -1;
            StringBuilder strControllerLongName = new StringBuilder();
            // Scans that device for a controller using the current baud rate, I/O port and
            // interrupt. An unset -1 is passed as 4294967295 and 65535 under C#'s default
            // unchecked casts.
            if (Jet32.Jet32ScanAndSelectCanControllerEx2(nCANDeviceId, Baudrate, (uint)_nCANIOPort, (UInt16)_nCANInterrupt,
                -1, ref nCANNodeId, ref nControllerHardwareId, strControllerLongName, Handle) == 0)
            {
                return;
            }

            if ((nControllerHardwareId == -1) || (nCANNodeId == -1))
            {
                return;
            }
            
            string controllerName = string.Empty;
            
            // Asks the controller for its name only when main controller data exists. It falls
            // back to the type's display name, and stays empty if the connection fails, in which
            // case the scan's long name is used.
            if (_hwmdiClient.GetMainControllerData() != null)
            {
                var connect = Jet32Adapter.Get(new JetConnectionParam.JetCAN(nControllerHardwareId, nCANNodeId, nCANDeviceId, Baudrate,
                                                                     Timeout, _nCANIOPort, _nCANInterrupt, nCANDeviceNbr, nCANDeviceOffset,
                                                                     forceSTX: false, oldProtocol: false));
                connect.Connect();

                if (connect.ConnectionState == JetConnectionState.Connected)
                {
                    string strVnr = null;
                    if (!ProductUtilities.DetermineProductOnline(0, string.Empty, nControllerHardwareId, out strVnr, out controllerName, connect)
                        || string.IsNullOrEmpty(controllerName))
                    {
                        var controllerType = ControllerType.Get(nControllerHardwareId);
                        controllerName = controllerType == null ? string.Empty : controllerType.DisplayName;
                    }
                    connect.Disconnect();
                }
            }

            // A new node ID is stored at once. It is transferred right away only when the
            // controller type is unchanged, because otherwise the controller change follows.
            if (_cData.CANNodeId != nCANNodeId)
            {
                COMPort = nCANNodeId;
                _cData.CANNodeId = nCANNodeId;

                if (_cData.CtrlType == nControllerHardwareId)
                {
                    ForceTransferData();
                }
            }
            
            // A different type makes HandleControllerChange switch to CAN after its reset.
            if (_cData.CtrlType != nControllerHardwareId)
            {
                _switchToCanInterface = true;
            }
            // Prefers the name read from the controller, otherwise uses the scan's long name.
            _productCombo.SelectController(nControllerHardwareId, !string.IsNullOrEmpty(controllerName) ? controllerName : strControllerLongName.ToString());
        }

        public HardwareManagerMDIClient HWMDIClient
        {
            get { return _hwmdiClient; }
        }

        public void SetVersion(IControllerData pCData)
        {
            Version = pCData.Version;
        }

        /// <summary>
        /// Supplies the WPF memory view with STX memory figures. Each request reads the connection
        /// parameters of the client's current main controller data, which must be a ControllerData.
        /// </summary>
        private class MemoryUsageInfoProvider : IMemoryUsageInfoProvider
        {
            private readonly HardwareManagerMDIView   _mdiView;
            private readonly HardwareManagerMDIClient _hwmdiClient;

            public MemoryUsageInfoProvider(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient)
            {
                _mdiView     = mdiView;
                _hwmdiClient = hwmdiClient;
            }

            public Jet32Adapter.StxMemoryUsageInfo GetStxMemoryUsageInfo()
            {
                return Jet32Adapter.GetStxMemoryUsageInfo(((ControllerData)_hwmdiClient.GetMainControllerData()).ConnectionParam);
            }
        }
    }
}
