/*
 * Shows the settings of one bus slave hardware node in a borderless form that does not appear in
 * the taskbar: its name, library version, slave module number, device ID and simulation or
 * connection state. The constructor stores the MDI view, the MDI client and the node, builds the
 * controls, attaches the event handlers and then calls RefreshPage, which fills the fields from
 * the node and disables the input controls. Changes are tracked through the shared _bModified
 * flag. DataModified sets it on value-change events, and TransferData or ForceTransferData clear
 * it. The public properties let the host read and write the version, slave number, simulation and
 * connection values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FenvoDor.Interfaces;
using System.Threading;
using FenvoDor.Properties;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses
{
    public partial class BusSlaveParametersPage : Form
    {
        #region Attributes

        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// Fixed at -1 by the constructor; SlaveNumber returns it when the slave combo box has no
        /// selection.
        /// </summary>
        private readonly int _nSlaveNumberBackup;
        /// <summary>
        /// Set by DataModified on any value change and cleared by TransferData and
        /// ForceTransferData; TransferData does nothing while it is false.
        /// </summary>
        private bool _bModified;
        private readonly HardwareNode _hwNode;
        /// <summary>
        /// Starts true and is read or written only through AskToRenameIdentifier.
        /// </summary>
        private bool _bAskToRenameIdentifier;
        #endregion

        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="mdiView"> Anwendungsinterner Parameter. Der MDI-Fenster Hardware Manager.</param>
        /// <param name="hwmdiClient"> Anwendungsinterner Parameter. Der MDI-Client des Hardware Manager.</param>
        public BusSlaveParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNode = hwNode;
            _nSlaveNumberBackup = -1;
            _bModified = false;
            _bAskToRenameIdentifier = true;

            // Must run before the handler wiring below, because the controls are created here and
            // the fields are null until then.
            InitializeComponent();

            // The update button gets its Click handler but stays hidden and disabled while this is
            // false, so the handler cannot be reached from the UI.
            bool showUpdateOS = false;
            UpdateOSButton.Click += UpdateOSButtonClick;
            UpdateOSButton.Visible = showUpdateOS;
            UpdateOSButton.Enabled = showUpdateOS;

            // Value-change events only mark the page as modified, and the Click handlers below act
            // on that mark. For the checkbox and radio buttons, WinForms raises CheckStateChanged
            // or CheckedChanged before Click, so the flag is already set when TransferData runs.
            comboBoxVersion.SelectedValueChanged += DataModified;
            cbSimulation.CheckStateChanged += DataModified;
            rbSlaveConnected.CheckedChanged += DataModified;
            rbSlaveNotConnected.CheckedChanged += DataModified;

            comboBoxVersion.SelectedIndexChanged += TransferData;
            cbSimulation.Click += TransferData;
            rbSlaveConnected.Click += TransferData;
            rbSlaveNotConnected.Click += TransferData;

            // Each focus entry, and each mouse click on the address panel, asks the hardware
            // manager client to close its popup menu.
            tbName.GotFocus += FormGotFocus;
            comboBoxVersion.GotFocus += FormGotFocus;
            cbSlaveNumber.GotFocus += FormGotFocus;
            cbSimulation.GotFocus += FormGotFocus;
            UpdateOSButton.GotFocus += FormGotFocus;
            groupBoxAddress.MouseClick += FormGotFocus;
            rbSlaveConnected.GotFocus += FormGotFocus;
            rbSlaveNotConnected.GotFocus += FormGotFocus;

            // The property getter queries the client each time, so configuration change events are
            // subscribed only when a configuration exists for the view's current project and
            // configuration.
            if (HardwareConfiguration != null)
            {
                HardwareConfiguration.HardwareConfigChanged += OnHardwareConfigChanged;
            }

            // Needs a non-null _hwNode. Because the change handlers are already attached, the
            // selections made in RefreshPage raise them.
            RefreshPage();
        }

        /// <summary>
        /// Stellt alle Inhalte der Seite dar.
        /// </summary>
        public void RefreshPage()
        {
            // The name is shown but cannot be edited, and the rename button is disabled with it.
            tbName.Text    = _hwNode.Name;
            tbName.Enabled = false;

            bntChangeName.Enabled = false;

            // Each list gets a single entry and is then locked. The version list holds only "1.0",
            // and the slave list holds only the node's module number, so SlaveModuleNr 3 gives the
            // single item "3".
            comboBoxVersion.Items.Clear();
            comboBoxVersion.Items.Add("1.0");
            comboBoxVersion.SelectedIndex = 0;
            comboBoxVersion.Enabled       = false;
            cbSlaveNumber.Items.Clear();
            cbSlaveNumber.Items.Add(Convert.ToString(_hwNode.SlaveModuleNr));
            cbSlaveNumber.SelectedIndex = 0;
            cbSlaveNumber.Enabled       = false;

            tbDeviceID.Text = Convert.ToString(_hwNode.DeviceID);

            cbSimulation.Enabled = false;

            rbSlaveConnected.Enabled    = false;
            rbSlaveNotConnected.Enabled = false;
            // Checking this button raises CheckedChanged and therefore DataModified, so _bModified
            // is true after RefreshPage ends.
            rbSlaveConnected.Checked    = true;
        }
        #endregion

        #region Methods
        
        #region Form Methods

        /// <summary>
        /// Form got Focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormGotFocus(object sender, EventArgs e)
        {
            // The call is skipped when either the client or its HWMClient is null.
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
        }

        #endregion

        #region Data modified event

        /// <summary>
        /// Set Modified-Flag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataModified(Object sender, EventArgs e)
        {
            _bModified = true;
        }

        /// <summary>
        /// Passt die Simulationsauswahl an, nachdem ein User-Event stattgefunden hat.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TransferData(Object sender, EventArgs e)
        {
            // Clicks that do not follow a value change are ignored.
            if (!_bModified)
            {
                return;
            }

            // The radio buttons can be selected only while simulation is checked; unchecking
            // simulation disables both of them.
            rbSlaveConnected.Enabled    = cbSimulation.Checked;
            rbSlaveNotConnected.Enabled = cbSimulation.Checked;

            _bModified = false;
        }

        /// <summary>
        /// Setzt das Modified-Flag zurück, ohne auf User-Event zu warten.
        /// </summary>
        public void ForceTransferData()
        {
            // With pending changes the calling thread blocks for one second before the flag is
            // cleared; with none it returns at once. Unlike TransferData, it leaves the radio
            // buttons as they are.
            if (_bModified)
            {
                Thread.Sleep(1000);
            }

            _bModified = false;
        }

        public void LeaveCurrentControl()
        {
            if (_bModified)
            {
                // Moves focus forward, wrapping, through nested controls and tab stops only, so
                // the active control loses focus; nothing happens when no change is pending.
                SelectNextControl(ActiveControl, true, true, true, true);	// leave current control
            }
        }
        #endregion

        #region Hardware configuration changed events

        /// <summary>
        /// Handles a changed hardware configuration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnHardwareConfigChanged(Object sender, EventArgsHardwareConfigurationChanged eventArgs)
        {
            // Invoke operation if the current window has already a handle.
            if (!IsHandleCreated)
            {
                // BeginInvoke needs a window handle, so events that arrive before the handle
                // exists are dropped.
                return;
            }

            // Queues the lambda to the thread that owns the form and returns without waiting for
            // it.
            BeginInvoke(new Action(() =>
                                   {
                                       // The node is read from the MDI view, not from _hwNode, and
                                       // the lambda ends when it is null.
                                       HardwareNode hwNode = _mdiView.GetHwNode();

                                       // Return if there is no valid HardwareNode
                                       if (hwNode == null)
                                       {
                                           return;
                                       }
                                       int nUidNodeChanged = eventArgs.NodeUID;
                                       int nUidNode        = hwNode.UID;
                                   }));
        }
        #endregion

        #region Properties

        /// <summary>
        /// Bibliotheksversion
        /// </summary>
        public String Version
        {
            // Puts "V" in front of the selected item, so "1.0" reads as "V1.0"; with no selection
            // the result is just "V".
            get { return "V" + comboBoxVersion.SelectedItem; }
            set
            {
                // Accepts the value with or without a leading "V", so "V1.0" becomes "1.0" before
                // the lookup. Null, empty or unknown versions fall back to the first entry when
                // the list has items; an empty list leaves the selection unchanged.
                String version = value;
                if (!String.IsNullOrEmpty(version))
                {
                    if (version[0] == 'V')
                    {
                        version = version.Remove(0, 1);
                    }
                    int nIndex = comboBoxVersion.Items.IndexOf(version);
                    if (nIndex > -1)
                    {
                        comboBoxVersion.SelectedItem = version;
                    }
                    else if (comboBoxVersion.Items.Count > 0)
                    {
                        comboBoxVersion.SelectedIndex = 0; // Select first entry
                    }
                }
                else if (comboBoxVersion.Items.Count > 0)
                {
                    comboBoxVersion.SelectedIndex = 0; // Select first entry
                }
            }
        }

        /// <summary>
        /// Slave-Modulnummer
        /// </summary>
        public int SlaveNumber
        {
            get
            {
                // Parses the selected string item, so "3" gives 3; with no selection the backup
                // value -1 is returned.
                return cbSlaveNumber.SelectedItem == null ? _nSlaveNumberBackup : Convert.ToInt32(cbSlaveNumber.SelectedItem);
            }
            set
            {
                // The items are strings, so the number is converted to text before it is matched
                // against them.
                cbSlaveNumber.SelectedItem = Convert.ToString(value);
            }
        }

        public bool Simulation
        {
            get
            {
                return cbSimulation.Checked;
            }
            set
            {
                // Writing a value also disables the checkbox, which leaves this property as the
                // way to change it.
                cbSimulation.Checked = value;
                cbSimulation.Enabled = false;
            }
        }

        public bool SlaveConnected
        {
            get 
            { 
                return rbSlaveConnected.Checked; 
            }
            set
            {
                // Both buttons are set explicitly so that exactly one of them is checked after any
                // write from code.
                rbSlaveConnected.Checked    = value;
                rbSlaveNotConnected.Checked = !value;
            }
        }

        public int DeviceID
        {
            set
            {
                // Formatted with the invariant culture before display.
                tbDeviceID.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public bool AskToRenameIdentifier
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

        private HardwareConfiguration HardwareConfiguration
        {
            get
            {
                string sPrjName;
                string sConfigName;

                // Each read asks the view for the current project and configuration names and
                // looks the configuration up again, so two reads can return different results.
                _mdiView.GetProjectConfig(out sPrjName, out sConfigName);
                return _hwmdiClient.HWMClient.GetHardwareConfiguration(sPrjName, sConfigName);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Disabling WF/Windows Alt-Key-Shortcuts, because Alt-Key may be used in parameter edit controls.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Alt combinations are marked handled only while an IP address control has focus;
            // base.OnKeyDown runs in every case.
            if (e.Alt && ActiveControl != null)
            {
                var activeIpControl = ActiveControl as IPAddressControlLib.IPAddressControl;
                if (activeIpControl != null)
                {
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        #endregion

        #region Events

        private void UpdateOSButtonClick(Object sender, EventArgs e)
        {
            // The message is shown only in online mode; in offline mode the click does nothing.
            if (_hwmdiClient.HWMClient.GetOnlineMode())
            {
                MessageBox.Show(this, FenvoDor.Properties.Resources.OSUpdateNotPossible, _hwmdiClient.HWMClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void UpdateAxisWindow(IAxisData axisData)
        {
            // Only automatic slave numbering changes the page: the combo box is locked and set to
            // the axis number.
            if (axisData.AutomaticSlaveNumber)
            {
                cbSlaveNumber.Enabled = false;
                SlaveNumber = axisData.SlaveNumber;
            }
        }

        public bool CanClose()
        {
            // Checks no pending changes, so the page always reports that it can close.
            return true;
        }

        /// <summary>
        /// Die Anzeige zur Simulation wird angepasst.
        /// </summary>
        /// <param name="axisType">Achstyp des Modules.</param>
        private void UpdateSimulationVisibilty(string axisType)
        {
            // Converts the name to an AxisType and passes it to the overload below, which treats
            // null as a non-MC type.
            AxisType axType = AxisType.GetByName(axisType);
            UpdateSimulationVisibilty(axType);
        }

        /// <summary>
        /// Die Anzeige zur Simulation wird angepasst.
        /// </summary>
        /// <param name="axType">Achstyp des Modules.</param>
        private void UpdateSimulationVisibilty(AxisType axType)
        {
            // The simulation checkbox and its caption are visible only for an MC axis type; a null
            // type hides both.
            bool isMc = axType != null && axType.IsMC;
            cbSimulation.Visible = isMc;
            labelSimulation.Visible = isMc;

        }
        #endregion
        #endregion
        private void BtnChangeNameClick(object sender, EventArgs e)
        {
            var activeIpControl = tbName;
            Point point = activeIpControl.PointToScreen(activeIpControl.Location);
        }
    }
}
