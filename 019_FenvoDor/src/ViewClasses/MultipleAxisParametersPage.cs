/*
 * Edits one multiple-axis hardware node: its axis type, its simulation and slave-connected flags,
 * and the EtherCAT previous-port station address and port. The constructor loads the hardware
 * configuration, finds the node's parent, fills the combo boxes from the parent's children and
 * then wires the control events. User edits set _bModified through DataModified, and TransferData
 * writes the controls back to the node and its child axes and marks the project modified. Model
 * changes come in through OnPropertyChanged on the UI thread, with _bIgnoreEvents raised so that
 * the resulting control updates are not taken as user edits. External node add, delete and drop
 * events rebuild the previous-port lists through HandleAddDeleteEvent.
 */
using Solnolia.Common.Hardware;
using FenvoDor.Interfaces;
using IAxis = Solnolia.Common.Hardware.IAxis;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    public class MultipleAxisParametersPage : Form
    {
        /// <summary>
        /// Entry type for the one-item list bound to cbSlaveNumber. A change to SlaveNo raises
        /// PropertyChanged for all three properties, because the display and value members are all
        /// derived from the one field.
        /// </summary>
        private class StationAddressInfo : INotifyPropertyChanged
        {
            private int _slaveNo;

            public StationAddressInfo(int slaveNo)
            {
                _slaveNo = slaveNo;
            }

            public int SlaveNo
            {
                get { return _slaveNo; }
                set
                {
                    if (_slaveNo != value)
                    {
                        _slaveNo = value;
                        NotifyPropertyChanged("SlaveNo");
                        NotifyPropertyChanged("StationAddress");
                        NotifyPropertyChanged("StationAddressString");
                    }
                }
            }
            /// <summary>
            /// Adds 999 to a non-negative slave number and gives -1 otherwise; for example, slave 4
            /// gives 1003.
            /// </summary>
            public int StationAddress
            {
                get
                {
                    if (_slaveNo >= 0)
                    {
                        return _slaveNo + 999;
                    }
                    return -1;
                }
            }
            /// <summary>
            /// Text form of StationAddress. A negative slave number shows as "---", so the -1
            /// placeholder entry built in the constructor shows dashes.
            /// </summary>
            public string StationAddressString
            {
                get
                {
                    if (_slaveNo >= 0)
                    {
                        return Convert.ToString(_slaveNo + 999);
                    }
                    return "---";
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// Replaced by SetHwNode, which also moves the event subscriptions to the new node.
        /// </summary>
        private HardwareNode _hwNode;
        /// <summary>
        /// Axis of the node's first child, resolved by UpdateChildAxis. While null, the
        /// previous-port combos are treated as enabled and the station address is not updated.
        /// </summary>
        private AxisData _axis;
        /// <summary>
        /// Set by DataModified and cleared at the end of TransferData; TransferData does nothing
        /// while it is false.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Always holds exactly one entry, whose SlaveNo follows _axis.SlaveNumber.
        /// </summary>
        private readonly BindingList<StationAddressInfo> _addrList;
        /// <summary>
        /// Looked up once in the constructor. Its child nodes are the source of every previous-port
        /// address and port offered.
        /// </summary>
        private HardwareNode _parentNode;
        private HardwareConfiguration _hwConfig;
        /// <summary>
        /// True while OnPropertyChanged applies model changes to the controls, so DataModified and
        /// TransferData skip the events those changes raise.
        /// </summary>
        private bool _bIgnoreEvents;
        /// <summary>
        /// Set from OnPropertyChanged and consumed by the next TransferData, which then rebuilds
        /// and revalidates the previous-port selection.
        /// </summary>
        private bool _bCheckPreviousPorts;

        private System.ComponentModel.IContainer components = null;
        private Panel groupBoxMultipleAxis;
        private MyComboBox comboBoxType;
        private MyLabel labelDeviceID;
        private MyLabel labelType;
        private MyTextBox textBoxDeviceID;
        private MyTextBox textBoxEtherCatSlave;
        private MyLabel labelEtherCatSlave;
        private MyCheckBox checkBoxSimulation;
        private MyLabel lblMultipleAxis;
        private MyLabel labelSimulation;
        private Panel panel1;
        private MyRadioButton radioButtonSlaveNotConnected;
        private MyRadioButton radioButtonSlaveConnected;
        private Panel panelAddress;
        private Panel panelAddressEtherCAT;
        private MyLabel lblPreviousPort;
        private MyLabel myLabel1;
        private MyComboBox cbPrevPort;
        private MyTextBox tbDeviceID;
        private MyComboBox cbPrevPortAddr;
        private MyLabel lblDeviceID;
        private MyLabel lblPreviousAddr;
        private MyComboBox cbSlaveNumber;
        private MyLabel lblStationAddress;

        public MultipleAxisParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
        {
            InitializeComponent();
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNode = hwNode;

            // Runs first so that _axis is resolved before the combo filling and the panel
            // visibility checks below read it.
            UpdateChildAxis();

            // The combo is display only: it is disabled and starts on a -1 entry showing "---"
            // until UpdateStationAddress sets the real slave number.
            _addrList = new BindingList<StationAddressInfo> { new StationAddressInfo(-1) };
            cbSlaveNumber.DataSource = _addrList;
            cbSlaveNumber.DisplayMember = "StationAddressString";
            cbSlaveNumber.ValueMember = "SlaveNo";
            cbSlaveNumber.SelectedIndex = 0;
            cbSlaveNumber.Enabled = false;

            string projectName, configName;
            _mdiView.GetProjectConfig(out projectName, out configName);
            _hwConfig = _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
            List<HardwareNode> root = new List<HardwareNode>();
            // If no parent is found, the previous-port combos are not filled here.
            _parentNode = _hwConfig.FindParentFromChild(_hwNode, root);

            if (_parentNode != null)
            {
                FillPreviousPortComboboxes();
            }

            // The stored address is kept in slave-number form, so 999 is added to match the combo
            // text; for example, a stored 2 searches for an item starting with "1001". The item is
            // selected only if the stored value is 0 or more and an item matches.
            int nIndex = PrevPortAddrContains(_hwNode.EtherCATConfig.PreviousPortStationAddr + 999);
            if (_hwNode.EtherCATConfig.PreviousPortStationAddr > -1 && nIndex > -1)
            {
                cbPrevPortAddr.SelectedIndex = nIndex;
            }

            // Called directly to fill cbPrevPort for the address now selected. This step and the
            // selection above happen before the handlers are attached, so neither marks the page
            // modified.
            UpdatePorts(null, null);

            // If the stored port differs from the current selection, the label derived from the
            // node's EtherCAT configuration is selected.
            string sPort = _hwNode.EtherCATConfig.PreviousPort;
            if (!string.IsNullOrEmpty(sPort))
            {
                string sNow = cbPrevPort.SelectedItem != null ? cbPrevPort.SelectedItem.ToString() : null;
                if (sNow != sPort)
                {
                    cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode, _hwNode.EtherCATConfig);
                }
            }

            // The previous-port handlers are wired only for nodes without sub-devices. For other
            // nodes, changes in these combos never mark the page modified and never transfer.
            if (hwNode.EtherCATConfig.SubDevices.Count == 0)
            {
                cbPrevPortAddr.TextChanged += DataModified;
                cbPrevPortAddr.SelectedIndexChanged += TransferData;
                cbPrevPortAddr.SelectedIndexChanged += UpdatePorts;

                cbPrevPort.TextChanged += DataModified;
                cbPrevPort.SelectedIndexChanged += TransferData;
            }

            // Only axis types with the same number of data nodes as the current type are offered.
            // For example, a type with two data nodes lists only the other enabled two-node types.
            int ithisNodeAxisType = AxisType.GetByName(_hwNode.MultipleAxisParameters.AxisType).XmlData.ArrDataNodes.Length;
            foreach (string axis in hwmdiClient.HWMClient.GetMultipleAxes())
            {
                AxisType type = AxisType.GetByName(axis);
                if (type != null && !type.IsDisabled && type.XmlData.ArrDataNodes.Length == ithisNodeAxisType)
                {
                    comboBoxType.Items.Add(axis);
                }
            }

            // The handler is attached before the selection below is set. When AxisType is empty
            // and the node name is among the listed types, selecting the name differs from the
            // stored value, so ChangeMultipleAxisTo runs and AxisType takes the name.
            comboBoxType.SelectedIndexChanged += ComboBoxTypeSelectedIndexChanged;

            comboBoxType.SelectedItem = !String.IsNullOrEmpty(_hwNode.MultipleAxisParameters.AxisType) ? _hwNode.MultipleAxisParameters.AxisType : _hwNode.Name;

            textBoxDeviceID.Text = _hwNode.DeviceID.ToString(CultureInfo.InvariantCulture);

            // Initial values are set before each handler is attached, so loading them does not
            // count as an edit.
            checkBoxSimulation.Checked = _hwNode.MultipleAxisParameters.Simulation;
            checkBoxSimulation.CheckStateChanged += DataModified;
            // A click toggles the check state first, so CheckStateChanged sets _bModified before
            // Click runs TransferData. The radio buttons below follow the same pairing.
            checkBoxSimulation.Click += TransferData;

            radioButtonSlaveConnected.Checked = _hwNode.MultipleAxisParameters.SlaveConnected;
            radioButtonSlaveConnected.CheckedChanged += DataModified;
            radioButtonSlaveConnected.Click += TransferData;

            radioButtonSlaveNotConnected.Checked = !_hwNode.MultipleAxisParameters.SlaveConnected;
            radioButtonSlaveNotConnected.CheckedChanged += DataModified;
            radioButtonSlaveNotConnected.Click += TransferData;

            // The connected and not-connected choice can be edited only while simulation is
            // checked.
            radioButtonSlaveConnected.Enabled = checkBoxSimulation.Checked;
            radioButtonSlaveNotConnected.Enabled = checkBoxSimulation.Checked;

            panelAddress.Visible = AxisParametersPage.ShowEcSlaveNo;

            // The EtherCAT address panel is hidden when the child axis reports no EtherCAT
            // compatibility. It stays visible when there is no child axis.
            if (_axis != null && !_axis.Info.CompatibilityEtherCAT)
            {
                panelAddressEtherCAT.Visible = false;
            }

            UpdateStationAddress();

            // These subscriptions are removed by FormIsClosing and moved by SetHwNode. The
            // configuration subscription below is removed in OnDisposed.
            _hwNode.PropertyChanged += OnPropertyChanged;
            _hwNode.MultipleAxisParameters.PropertyChanged += OnPropertyChanged;

            _hwConfig.HardwareConfigChangedExternal += HwConfigOnHardwareConfigChangedExternal;

            Disposed += OnDisposed;
        }

        /// <summary>
        /// Removes only the configuration subscription. The node, parameter and axis subscriptions
        /// rely on FormIsClosing being called.
        /// </summary>
        private void OnDisposed(object sender, EventArgs args)
        {
            _hwConfig.HardwareConfigChangedExternal -= HwConfigOnHardwareConfigChangedExternal;
        }

        /// <summary>
        /// Writes the axis slave number into the single bound entry, whose PropertyChanged updates
        /// the displayed text. Refresh then redraws the combo. Nothing happens without a child
        /// axis.
        /// </summary>
        private void UpdateStationAddress()
        {
            if (_axis != null)
            {
                _addrList[0].SlaveNo = _axis.SlaveNumber;
                cbSlaveNumber.Refresh();
            }
        }

        /// <summary>
        /// The fields are disabled only when the axis is simulated and the slave is not connected.
        /// An empty address list is rebuilt instead, and FillPreviousPortComboboxes applies the
        /// same rule itself.
        /// </summary>
        private void UpdatePrevPortFields()
        {
            bool bEnable = _axis == null || !(_axis.Simulation && !_axis.SlaveConnected);
            if (cbPrevPortAddr.Items.Count == 0)
            {
                FillPreviousPortComboboxes();
            }
            else
            {
                cbPrevPortAddr.Enabled = bEnable;
                cbPrevPort.Enabled = bEnable;
            }
        }

        /// <summary>
        /// Deleted, added and dropped nodes all lead to the same rebuild. Calls from another thread
        /// are queued to the UI thread with BeginInvoke, and other property names are ignored.
        /// </summary>
        private void HwConfigOnHardwareConfigChangedExternal(object sender, EventArgsHardwareConfigurationChanged eventargs)
        {
            if (eventargs.Property == "NodeDeleted")
            {
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)HandleAddDeleteEvent);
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
                    BeginInvoke((MethodInvoker)HandleAddDeleteEvent);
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
                    BeginInvoke((MethodInvoker)HandleAddDeleteEvent);
                }
                else
                {
                    HandleAddDeleteEvent();
                }
            }
        }

        /// <summary>
        /// Parses the station address from the selected text and subtracts 999 to get a slave
        /// number. A child whose SlaveModuleNr matches supplies its own ports. Otherwise a child
        /// with sub-devices supplies a sub-device's ports when the number falls in its range. For
        /// example, a child at 5 with 2 sub-devices and the text 1006 gives 7, which lies in 6..7,
        /// so the index is 7-5-1 = 1. If no child matches, cbPrevPort stays empty.
        /// </summary>
        private void UpdatePorts(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(cbPrevPortAddr.Text))
            {
                cbPrevPort.Items.Clear();
                return;
            }

            cbPrevPort.Items.Clear();
            int nNwAddr = HardwareNode.GetPrevPortAddr(" - ", cbPrevPortAddr.Text) - 999;

            foreach (HardwareNode node in _parentNode.ArrChildNodes)
            {
                if (node.SlaveModuleNr == nNwAddr)
                {
                    List<string> sPorts;
                    FillPortsArray(node.EtherCATConfig.Ports, out sPorts);
                    cbPrevPort.Items.AddRange(sPorts.ToArray());
                    break;
                }

                if (node.EtherCATConfig.SubDevices.Count > 0)
                {
                    if (nNwAddr > node.SlaveModuleNr && nNwAddr <= node.SlaveModuleNr + node.EtherCATConfig.SubDevices.Count)
                    {
                        int nIndexSubDevice = nNwAddr - node.SlaveModuleNr - 1;
                        List<string> sPorts;
                        FillPortsArray(node.EtherCATConfig.SubDevices[nIndexSubDevice].Ports, out sPorts);
                        cbPrevPort.Items.AddRange(sPorts.ToArray());
                        break;
                    }
                }
            }

            // After a refill with nothing selected, the stored port label is selected again, but
            // only if ports were found and a port is stored.
            if (String.IsNullOrEmpty(cbPrevPort.Text))
            {
                if (cbPrevPort.Items.Count > 0)
                {
                    if (!String.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort))
                    {
                        cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode, _hwNode.EtherCATConfig);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the labels of MII ports and skips the first port in the list even when it is MII.
        /// For example, ports [MII A, MII B, other C, MII D] give [B, D].
        /// </summary>
        private void FillPortsArray(List<Port> ports, out List<string> portLabels)
        {
            portLabels = new List<string>();
            int index = 0;
            foreach (Port port in ports)
            {
                if (port.Type == "MII")
                {
                    if (index > 0)
                    {
                        portLabels.Add(port.Label);
                    }
                }

                ++index;
            }
        }

        /// <summary>
        /// Rebuilds both previous-port combos from the parent's children that pass
        /// SelectPreviousPorts. Each child adds one entry at SlaveModuleNr + 999 and one entry for
        /// each sub-device at the following addresses, all with the same name suffix; for example,
        /// SlaveModuleNr 2 with two sub-devices adds 1001, 1002 and 1003. An empty first item
        /// allows the selection to be cleared. If there are no candidates, or the axis is simulated
        /// and not connected, the list stays empty and both combos are disabled.
        /// </summary>
        private void FillPreviousPortComboboxes()
        {
            List<string> sPortAddresses = new List<string>();
            cbPrevPortAddr.Items.Clear();
            cbPrevPort.Items.Clear();

            foreach (HardwareNode node in _parentNode.ArrChildNodes)
            {
                if (node.EtherCATConfig.SelectPreviousPorts())
                {
                    int nAddr = node.SlaveModuleNr + 999;
                    sPortAddresses.Add(nAddr + node.GetNameForEtherCat(" - "));
                    for (int nIndexSubDevice = 0; nIndexSubDevice < node.EtherCATConfig.SubDevices.Count; ++nIndexSubDevice)
                    {
                        ++nAddr;
                        sPortAddresses.Add(nAddr + node.GetNameForEtherCat(" - "));
                    }
                }
            }

            if (sPortAddresses.Count > 0)
            {
                if (_axis == null || !(_axis.Simulation && !_axis.SlaveConnected))
                {
                    cbPrevPortAddr.Enabled = true;
                    cbPrevPort.Enabled = true;

                    cbPrevPortAddr.Items.Add(String.Empty);
                    cbPrevPortAddr.Items.AddRange(sPortAddresses.ToArray());
                    return;
                }
            }

            cbPrevPortAddr.Enabled = false;
            cbPrevPort.Enabled = false;
        }

        /// <summary>
        /// Returns the index of the first item whose text begins with the address digits, or -1 if
        /// none does. The empty first item never matches.
        /// </summary>
        private int PrevPortAddrContains(int nPortAddr)
        {
            int nIndex = 0;
            foreach (object item in cbPrevPortAddr.Items)
            {
                string itemText = item.ToString();
                if (itemText.StartsWith(Convert.ToString(nPortAddr)))
                {
                    return nIndex;
                }

                ++nIndex;
            }

            return -1;
        }

        /// <summary>
        /// Rebuilds the lists and keeps the stored selection only if both the address and the port
        /// were set and the address is still offered. Otherwise it clears both combos and resets
        /// the node's address to -1 and its port to empty, writing directly to the node. When the
        /// handlers are wired, selecting the address raises SelectedIndexChanged, and UpdatePorts
        /// then refills cbPrevPort before the port label is selected below.
        /// </summary>
        private void HandleAddDeleteEvent()
        {
            FillPreviousPortComboboxes();

            bool bPreviousPortNew = (_hwNode.EtherCATConfig.PreviousPortStationAddr > -1) && (!String.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort));

            bool bAddressKept = true;
            int nPortAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr + 999;
            int nIndex = PrevPortAddrContains(nPortAddr);
            if (bPreviousPortNew && (nIndex > -1))
            {
                cbPrevPortAddr.SelectedIndex = nIndex;
            }
            else
            {
                cbPrevPortAddr.SelectedItem = null;
                _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
                bAddressKept = false;
            }

            bool bPortSet = false;
            if (bPreviousPortNew && bAddressKept)
            {
                cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode, _hwNode.EtherCATConfig);
                bPortSet = true;
            }

            if (!bAddressKept || !bPortSet)
            {
                cbPrevPort.SelectedItem = null;
                _hwNode.EtherCATConfig.PreviousPort = String.Empty;
            }
        }

        /// <summary>
        /// The old axis handler is detached first, so a replaced axis no longer reports to this
        /// page. _axis is reassigned only when the first child has a key.
        /// </summary>
        private void UpdateChildAxis()
        {
            if (_axis != null)
            {
                _axis.PropertyChanged -= OnPropertyChanged;
            }

            if (_hwNode.ArrChildNodes.Count > 0)
            {
                string key = _hwNode.ArrChildNodes[0].Key;
                if (!string.IsNullOrEmpty(key))
                {
                    string projectName, configName;
                    _mdiView.GetProjectConfig(out projectName, out configName);
                    _axis = _hwmdiClient.HWMClient.GetAxis(projectName, configName, key) as AxisData;

                    if (_axis != null)
                    {
                        textBoxEtherCatSlave.Text = _axis.SlaveNumber.ToString(CultureInfo.InvariantCulture);
                        textBoxEtherCatSlave.Visible = _hwNode.MultipleAxisParameters.SlaveConnected;
                        labelEtherCatSlave.Visible = _hwNode.MultipleAxisParameters.SlaveConnected;

                        _axis.PropertyChanged += OnPropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Dispose does not remove these subscriptions, so the owner must call this method when
        /// closing the page.
        /// </summary>
        public void FormIsClosing()
        {
            _hwNode.MultipleAxisParameters.PropertyChanged -= OnPropertyChanged;
            _hwNode.PropertyChanged -= OnPropertyChanged;
            if (_axis != null)
            {
                _axis.PropertyChanged -= OnPropertyChanged;
            }
        }

        /// <summary>
        /// Routes each change by its sender. When the window handle exists and the call comes from
        /// another thread, the work is queued to the UI thread; otherwise it runs inline. The
        /// finally block resets _bIgnoreEvents even if a handler throws.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            Action changed = () =>
            {
                _bIgnoreEvents = true;
                try
                {
                    if (Equals(sender, _axis))
                    {
                        HandleAxisPropertyChanged(args.PropertyName);
                    }
                    else if (Equals(sender, _hwNode))
                    {
                        HandleHardwareNodePropertyChanged(args.PropertyName);
                    }
                    else if (Equals(sender, _hwNode.MultipleAxisParameters))
                    {
                        HandleMultiAxisPropertyChanged(args.PropertyName);
                    }
                    else if (Equals(sender, _axis.Simulation) || Equals(sender, _axis.SlaveConnected))
                    {
                        _bCheckPreviousPorts = true;
                    }
                }
                finally
                {
                    _bIgnoreEvents = false;
                }
            };
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(changed);
            }
            else
            {
                changed();
            }
        }

        /// <summary>
        /// Any axis property change refreshes the station address and the previous-port enabling;
        /// only SlaveNumber also updates the slave text box.
        /// </summary>
        private void HandleAxisPropertyChanged(string propertyName)
        {
            if (Equals(propertyName, "SlaveNumber"))
            {
                textBoxEtherCatSlave.Text = _axis.SlaveNumber.ToString(CultureInfo.InvariantCulture);
            }
            UpdateStationAddress();
            UpdatePrevPortFields();
        }

        /// <summary>
        /// A Key change reloads every control through UpdateAxisWindow.
        /// </summary>
        private void HandleHardwareNodePropertyChanged(string propertyName)
        {
            if (Equals(propertyName, "DeviceID"))
            {
                textBoxDeviceID.Text = _hwNode.DeviceID.ToString(CultureInfo.InvariantCulture);
            }
            else if (Equals(propertyName, "Key"))
            {
                UpdateAxisWindow();
            }
        }

        /// <summary>
        /// AxisType changes the selection and then resolves the child axis again, because the child
        /// key may differ, before updating the port fields. Simulation also sets whether the radio
        /// buttons are enabled, and SlaveConnected reloads the whole page.
        /// </summary>
        private void HandleMultiAxisPropertyChanged(string propertyName)
        {
            if (Equals(propertyName, "AxisType"))
            {
                string axisType = _hwNode.MultipleAxisParameters.AxisType;
                comboBoxType.SelectedItem = string.IsNullOrEmpty(axisType) ? _hwNode.Name : axisType;
                UpdateChildAxis();
                UpdatePrevPortFields();
            }
            else if (Equals(propertyName, "Version"))
            {
                _mdiView.AdjustMotionSetupTreeNode(true,null);
            }
            else if (Equals(propertyName, "Simulation"))
            {
                bool simulated = _hwNode.MultipleAxisParameters.Simulation;
                checkBoxSimulation.Checked = simulated;
                radioButtonSlaveConnected.Enabled = simulated;
                radioButtonSlaveNotConnected.Enabled = simulated;
            }
            else if (Equals(propertyName, "SlaveConnected"))
            {
                bool connected = _hwNode.MultipleAxisParameters.SlaveConnected;
                radioButtonSlaveConnected.Checked = connected;
                UpdateAxisWindow();
            }
        }

        /// <summary>
        /// Moves both subscriptions from the old node to the new node under a lock on the page,
        /// then refreshes the controls from the new node.
        /// </summary>
        public void SetHwNode(HardwareNode hwNode)
        {
            lock (this)
            {
                _hwNode.PropertyChanged -= OnPropertyChanged;
                _hwNode.MultipleAxisParameters.PropertyChanged -= OnPropertyChanged;
                _hwNode = hwNode;
                _hwNode.PropertyChanged += OnPropertyChanged;
                _hwNode.MultipleAxisParameters.PropertyChanged += OnPropertyChanged;
            }
            UpdateAxisWindow();
        }

        /// <summary>
        /// Any exception, such as a node without children, ends the refresh early and leaves the
        /// remaining controls unchanged.
        /// </summary>
        private void UpdateAxisWindow()
        {
            try
            {
                // Important to take the key on index 0. Only axis node will have the keys of the child ones.
                string key = _hwNode.ArrChildNodes[0].Key;

                string projectName, configName;
                _mdiView.GetProjectConfig(out projectName, out configName);

                IAxisData axisData = _hwmdiClient.HWMClient.GetAxis(projectName, configName, key);
                if (axisData != null)
                {
                    textBoxEtherCatSlave.Text = axisData.SlaveNumber.ToString(CultureInfo.InvariantCulture);
                }
                textBoxEtherCatSlave.Visible = _hwNode.MultipleAxisParameters.SlaveConnected;
                labelEtherCatSlave.Visible = _hwNode.MultipleAxisParameters.SlaveConnected;

                textBoxDeviceID.Text = _hwNode.DeviceID.ToString(CultureInfo.InvariantCulture);
                checkBoxSimulation.Checked = _hwNode.MultipleAxisParameters.Simulation;
                radioButtonSlaveConnected.Checked = _hwNode.MultipleAxisParameters.SlaveConnected;
                radioButtonSlaveNotConnected.Checked = !_hwNode.MultipleAxisParameters.SlaveConnected;

                // ComboBox
                comboBoxType.SelectedItem = !String.IsNullOrEmpty(_hwNode.MultipleAxisParameters.AxisType) ? _hwNode.MultipleAxisParameters.AxisType : _hwNode.Name;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks the page edited only for user actions, not for updates made inside
        /// OnPropertyChanged.
        /// </summary>
        private void DataModified(object sender, EventArgs eventArgs)
        {
            if (_bIgnoreEvents)
            {
                return;
            }

            _bModified = true;
        }

        /// <summary>
        /// Fetches the configuration again on each call, for use by
        /// ComputeECATPreviousHardwareNodeUidFromStationAddress.
        /// </summary>
        HardwareConfiguration GetHardwareConfiguration()
        {
            string projectName, configName;
            _mdiView.GetProjectConfig(out projectName, out configName);
            return _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
        }

        /// <summary>
        /// Runs the steps in this order: simulation flags, a pending previous-port check, the
        /// station address, then the port. The port must come after the address because
        /// ConvertLabelToPort uses the address just stored. Finally the project is marked modified
        /// and the edit flag is cleared.
        /// </summary>
        private void TransferData(object sender, EventArgs e)
        {
            if (_bIgnoreEvents)
            {
                return;
            }

            if (!_bModified)
            {
                return;
            }

            string projectName, configName;
            _mdiView.GetProjectConfig(out projectName, out configName);

            if (_hwNode != null)
            {
                if (_hwNode.MultipleAxisParameters.Simulation != checkBoxSimulation.Checked || _hwNode.MultipleAxisParameters.SlaveConnected != radioButtonSlaveConnected.Checked)
                {
                    HardwareConfiguration hardwareConfiguration = _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);

                    _hwNode.MultipleAxisParameters.Simulation = checkBoxSimulation.Checked;
                    // With simulation off, the slave is forced to connected before the flag is
                    // copied to the node and to every child axis found in the configuration.
                    if(!checkBoxSimulation.Checked)
                    {
                        radioButtonSlaveConnected.Checked = true;
                    }
                    _hwNode.MultipleAxisParameters.SlaveConnected = radioButtonSlaveConnected.Checked;

                    string child1Name = string.Empty;
                    List<AxisData> axes = new List<AxisData>();
                    foreach (HardwareNode childNode in _hwNode.ArrChildNodes)
                    {
                        if (!String.IsNullOrEmpty(childNode.Key) && hardwareConfiguration != null)
                        {
                            AxisData axis = hardwareConfiguration.FindAxis(childNode.Key);
                            if (axis != null)
                            {
                                if (String.IsNullOrEmpty(child1Name))
                                {
                                    child1Name = axis.Name;
                                }
                                axis.Simulation = _hwNode.MultipleAxisParameters.Simulation;
                                axis.SlaveConnected = _hwNode.MultipleAxisParameters.SlaveConnected;
                                axes.Add(axis);
                                _hwmdiClient.HWMClient.CheckSimulationAxisIcon(projectName, configName, axis.Name, axis.Simulation, true);
                            }
                        }
                    }

                    // child1Name is the name of the first child axis found, and it stays empty
                    // when none is found.
                    _hwmdiClient.HWMClient.ResortSystembusAxes(projectName, configName, child1Name, false);
                    _hwmdiClient.HWMClient.UpdateMultipleAxisWindows(axes.Cast<IAxis>().ToList(), projectName, configName);
                }
            }

            if (_bCheckPreviousPorts)
            {
                _bCheckPreviousPorts = false;

                HandleAddDeleteEvent();
                UpdatePrevPortFields();
            }

            if (_hwNode != null)
            {
                // The text is parsed and 999 subtracted; for example, "1003 ..." stores 4. The UID
                // is recomputed only when the address changes. The empty item stores -1 and UID 0,
                // and a null selection leaves the node as it is.
                if (cbPrevPortAddr.SelectedItem != null)
                {
                    if (!string.IsNullOrEmpty(cbPrevPortAddr.SelectedItem.ToString()))
                    {
                        int portAdr = HardwareNode.GetPrevPortAddr(" - ", cbPrevPortAddr.SelectedItem.ToString());
                        if (_hwNode.EtherCATConfig.PreviousPortStationAddr != (portAdr - 999))
                        {
                            _hwNode.EtherCATConfig.PreviousPortStationAddr = (portAdr - 999);
                            _hwNode.ComputeECATPreviousHardwareNodeUidFromStationAddress(GetHardwareConfiguration());
                        }
                    }
                    else
                    {
                        _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
                        _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
                    }
                }
            }

            if (_hwNode != null)
            {
                if (cbPrevPort.SelectedItem != null)
                {
                    if (!String.IsNullOrEmpty(cbPrevPort.SelectedItem.ToString()))
                    {
                        _hwNode.EtherCATConfig.PreviousPort = _hwNode.EtherCATConfig.ConvertLabelToPort(_parentNode, _hwNode.EtherCATConfig.PreviousPortStationAddr, cbPrevPort.SelectedItem.ToString());
                    }
                }
            }

            _hwmdiClient.HWMClient.SetProjectModified(projectName, true, true);
            _bModified = false;
        }

        /// <summary>
        /// The client is told of the change from the old type to the new type before AxisType is
        /// stored. Storing it raises PropertyChanged, which reselects the type and resolves the
        /// child axis again.
        /// </summary>
        private void ComboBoxTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            string newValue = comboBoxType.SelectedItem as string;
            if (newValue != _hwNode.MultipleAxisParameters.AxisType)
            {
                string projectName, configName;
                _mdiView.GetProjectConfig(out projectName, out configName);
                _hwmdiClient.HWMClient.ChangeMultipleAxisTo(projectName, configName, _hwNode.MultipleAxisParameters.AxisType, newValue);
                _hwNode.MultipleAxisParameters.AxisType = newValue;
            }
        }

        /// <summary>
        /// Disposes the designer container. Event subscriptions are removed separately by
        /// OnDisposed and FormIsClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the designer layout: three top-level containers for the type, the simulation
        /// options and the EtherCAT addresses. Text, size and position come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleAxisParametersPage));
            this.groupBoxMultipleAxis = new System.Windows.Forms.Panel();
            this.panelAddress = new System.Windows.Forms.Panel();
            this.labelDeviceID = new JetControls.MyLabel();
            this.textBoxDeviceID = new JetControls.MyTextBox();
            this.labelEtherCatSlave = new JetControls.MyLabel();
            this.textBoxEtherCatSlave = new JetControls.MyTextBox();
            this.lblMultipleAxis = new JetControls.MyLabel();
            this.comboBoxType = new JetControls.MyComboBox();
            this.labelType = new JetControls.MyLabel();
            this.checkBoxSimulation = new JetControls.MyCheckBox();
            this.labelSimulation = new JetControls.MyLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonSlaveNotConnected = new JetControls.MyRadioButton();
            this.radioButtonSlaveConnected = new JetControls.MyRadioButton();
            this.panelAddressEtherCAT = new System.Windows.Forms.Panel();
            this.lblPreviousPort = new JetControls.MyLabel();
            this.myLabel1 = new JetControls.MyLabel();
            this.cbPrevPort = new JetControls.MyComboBox();
            this.tbDeviceID = new JetControls.MyTextBox();
            this.cbPrevPortAddr = new JetControls.MyComboBox();
            this.lblDeviceID = new JetControls.MyLabel();
            this.lblPreviousAddr = new JetControls.MyLabel();
            this.cbSlaveNumber = new JetControls.MyComboBox();
            this.lblStationAddress = new JetControls.MyLabel();
            this.groupBoxMultipleAxis.SuspendLayout();
            this.panelAddress.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelAddressEtherCAT.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMultipleAxis
            // 
            this.groupBoxMultipleAxis.Controls.Add(this.panelAddress);
            this.groupBoxMultipleAxis.Controls.Add(this.lblMultipleAxis);
            this.groupBoxMultipleAxis.Controls.Add(this.comboBoxType);
            this.groupBoxMultipleAxis.Controls.Add(this.labelType);
            resources.ApplyResources(this.groupBoxMultipleAxis, "groupBoxMultipleAxis");
            this.groupBoxMultipleAxis.Name = "groupBoxMultipleAxis";
            // 
            // panelAddress
            // 
            this.panelAddress.Controls.Add(this.labelDeviceID);
            this.panelAddress.Controls.Add(this.textBoxDeviceID);
            this.panelAddress.Controls.Add(this.labelEtherCatSlave);
            this.panelAddress.Controls.Add(this.textBoxEtherCatSlave);
            resources.ApplyResources(this.panelAddress, "panelAddress");
            this.panelAddress.Name = "panelAddress";
            // 
            // labelDeviceID
            // 
            resources.ApplyResources(this.labelDeviceID, "labelDeviceID");
            this.labelDeviceID.Name = "labelDeviceID";
            // 
            // textBoxDeviceID
            // 
            resources.ApplyResources(this.textBoxDeviceID, "textBoxDeviceID");
            this.textBoxDeviceID.Name = "textBoxDeviceID";
            this.textBoxDeviceID.ReadOnly = true;
            // 
            // labelEtherCatSlave
            // 
            resources.ApplyResources(this.labelEtherCatSlave, "labelEtherCatSlave");
            this.labelEtherCatSlave.Name = "labelEtherCatSlave";
            // 
            // textBoxEtherCatSlave
            // 
            resources.ApplyResources(this.textBoxEtherCatSlave, "textBoxEtherCatSlave");
            this.textBoxEtherCatSlave.Name = "textBoxEtherCatSlave";
            this.textBoxEtherCatSlave.ReadOnly = true;
            // 
            // lblMultipleAxis
            // 
            this.lblMultipleAxis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblMultipleAxis, "lblMultipleAxis");
            this.lblMultipleAxis.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblMultipleAxis.Name = "lblMultipleAxis";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Name = "comboBoxType";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // checkBoxSimulation
            // 
            resources.ApplyResources(this.checkBoxSimulation, "checkBoxSimulation");
            this.checkBoxSimulation.Name = "checkBoxSimulation";
            this.checkBoxSimulation.UseVisualStyleBackColor = true;
            // 
            // labelSimulation
            // 
            this.labelSimulation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.labelSimulation, "labelSimulation");
            this.labelSimulation.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelSimulation.Name = "labelSimulation";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonSlaveNotConnected);
            this.panel1.Controls.Add(this.radioButtonSlaveConnected);
            this.panel1.Controls.Add(this.labelSimulation);
            this.panel1.Controls.Add(this.checkBoxSimulation);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radioButtonSlaveNotConnected
            // 
            resources.ApplyResources(this.radioButtonSlaveNotConnected, "radioButtonSlaveNotConnected");
            this.radioButtonSlaveNotConnected.Name = "radioButtonSlaveNotConnected";
            this.radioButtonSlaveNotConnected.TabStop = true;
            this.radioButtonSlaveNotConnected.UseVisualStyleBackColor = true;
            // 
            // radioButtonSlaveConnected
            // 
            resources.ApplyResources(this.radioButtonSlaveConnected, "radioButtonSlaveConnected");
            this.radioButtonSlaveConnected.Name = "radioButtonSlaveConnected";
            this.radioButtonSlaveConnected.TabStop = true;
            this.radioButtonSlaveConnected.UseVisualStyleBackColor = true;
            // 
            // panelAddressEtherCAT
            // 
            this.panelAddressEtherCAT.Controls.Add(this.lblPreviousPort);
            this.panelAddressEtherCAT.Controls.Add(this.myLabel1);
            this.panelAddressEtherCAT.Controls.Add(this.cbPrevPort);
            this.panelAddressEtherCAT.Controls.Add(this.tbDeviceID);
            this.panelAddressEtherCAT.Controls.Add(this.cbPrevPortAddr);
            this.panelAddressEtherCAT.Controls.Add(this.lblDeviceID);
            this.panelAddressEtherCAT.Controls.Add(this.lblPreviousAddr);
            this.panelAddressEtherCAT.Controls.Add(this.cbSlaveNumber);
            this.panelAddressEtherCAT.Controls.Add(this.lblStationAddress);
            resources.ApplyResources(this.panelAddressEtherCAT, "panelAddressEtherCAT");
            this.panelAddressEtherCAT.Name = "panelAddressEtherCAT";
            // 
            // lblPreviousPort
            // 
            resources.ApplyResources(this.lblPreviousPort, "lblPreviousPort");
            this.lblPreviousPort.Name = "lblPreviousPort";
            // 
            // myLabel1
            // 
            this.myLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.myLabel1, "myLabel1");
            this.myLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.myLabel1.Name = "myLabel1";
            // 
            // cbPrevPort
            // 
            this.cbPrevPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrevPort.FormattingEnabled = true;
            resources.ApplyResources(this.cbPrevPort, "cbPrevPort");
            this.cbPrevPort.Name = "cbPrevPort";
            // 
            // tbDeviceID
            // 
            resources.ApplyResources(this.tbDeviceID, "tbDeviceID");
            this.tbDeviceID.Name = "tbDeviceID";
            this.tbDeviceID.ReadOnly = true;
            // 
            // cbPrevPortAddr
            // 
            this.cbPrevPortAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrevPortAddr.FormattingEnabled = true;
            resources.ApplyResources(this.cbPrevPortAddr, "cbPrevPortAddr");
            this.cbPrevPortAddr.Name = "cbPrevPortAddr";
            // 
            // lblDeviceID
            // 
            resources.ApplyResources(this.lblDeviceID, "lblDeviceID");
            this.lblDeviceID.Name = "lblDeviceID";
            // 
            // lblPreviousAddr
            // 
            resources.ApplyResources(this.lblPreviousAddr, "lblPreviousAddr");
            this.lblPreviousAddr.Name = "lblPreviousAddr";
            // 
            // cbSlaveNumber
            // 
            this.cbSlaveNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlaveNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cbSlaveNumber, "cbSlaveNumber");
            this.cbSlaveNumber.Name = "cbSlaveNumber";
            // 
            // lblStationAddress
            // 
            resources.ApplyResources(this.lblStationAddress, "lblStationAddress");
            this.lblStationAddress.Name = "lblStationAddress";
            // 
            // MultipleAxisParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panelAddressEtherCAT);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxMultipleAxis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultipleAxisParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxMultipleAxis.ResumeLayout(false);
            this.groupBoxMultipleAxis.PerformLayout();
            this.panelAddress.ResumeLayout(false);
            this.panelAddress.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelAddressEtherCAT.ResumeLayout(false);
            this.panelAddressEtherCAT.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
