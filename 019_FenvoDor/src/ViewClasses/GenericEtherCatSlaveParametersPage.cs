/*
 * Shows and edits the settings of one EtherCAT slave node in a borderless form: its user name, its
 * station addresses, the previous node and port it connects to, and the identity data read from an
 * ESI device description file. The constructor fills the controls through FillData before it wires
 * any change handlers, so the first fill does not count as a user edit. Edits set a modified flag,
 * and TransferData or ForceTransferData write the name and previous-port choice back to the node
 * when focus leaves, when Tab or Enter is pressed, or when a combo selection changes. Loading an
 * ESI file rebuilds the node's slots, ports, sub devices and PDO lists from the XML, then copies
 * the file and the files it references into the project output folder. Node and configuration
 * events from other threads are moved onto the UI thread before they refresh the address and
 * previous-port controls.
 */
namespace FenvoDor.ViewClasses
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using System.Windows.Media.Imaging;
  using System.Xml;
  using Solnolia.Common.DataTypes.Serialization;
  using Solnolia.Common.Hardware;
  using Solnolia.Controls.Colors;
  using Solnolia.Common.Services;
  using Solnolia.Common.Services.Interfaces;
  using Solnolia.Common.Workspace;

  /// <summary>
  /// Provides access to all hardware parameters for a hardwarenode
  /// </summary>
  public class GenericEtherCatSlaveParametersPage : Form
  {
    private readonly HardwareManagerMDIView _mdiView;
    private readonly HardwareManagerMDIClient _hwmdiClient;
    /// <summary>
    /// The node this page shows and writes to; every settings read and write in this form goes
    /// through it.
    /// </summary>
    private HardwareNode _hwNode;
    /// <summary>
    /// DataModified sets this flag whenever the name box or a previous-port combo changes.
    /// TransferData and LeaveCurrentControl do nothing while it is false, and a completed transfer
    /// clears it.
    /// </summary>
    private bool _bModified;
    /// <summary>
    /// The name box background as designed, captured in the constructor so that a warning colour
    /// can be undone.
    /// </summary>
    private readonly Color _oldBackColor;
    private readonly ToolTip _toolTip = new ToolTip { AutoPopDelay = 0x7FFFF }; //Max allowed AutoPopDelay = 0x7FFFF


    /// <summary>
    /// Holds exactly one entry, which the three station address combos share as their data source;
    /// each combo displays a different property of it.
    /// </summary>
    private readonly BindingList<StationAddressInfo> _addrList;

    /// <summary>
    /// TransferData compares the name box background with this colour to tell whether
    /// CheckDeviceName rejected the current name.
    /// </summary>
    private static readonly Color warnColor = JetColors.DisconnectedBackground;

    /// <summary>
    /// Set by FillData; its child nodes are the candidates listed in the previous-address combo.
    /// </summary>
    private HardwareNode _parentNode;
    /// <summary>
    /// Fetched once in the constructor so that OnDisposed can remove the external-change
    /// subscription from the same object.
    /// </summary>
    private readonly HardwareConfiguration _hwConfig;

    private IContainer components;
    private MyLabel labelDevice;
    private MyLabel labelName;
    private MyTextBox textBoxDeviceName;
    private MyLabel labelVendor;
    private MyTextBox textBoxVendor;
    private MyLabel labelDescription;
    private MyButton buttonLoadEsiFile;
    private Panel groupBoxAddress;
    private MyLabel lblAddress;
    private MyTextBox tbDeviceID;
    private MyLabel lblDeviceID;
    private MyComboBox cbSlaveNumber;
    private MyLabel lblStationAddress;
    private MyTextBox textBoxRevision;
    private MyLabel labelRevision;
    private MyTextBox textBoxDescription;
    private MyLabel labelFilename;
    private MyTextBox textBoxFilename;
    private MyTextBox textBoxFilesize;
    private MyLabel labelFilesize;
    private MyTextBox textBoxAssignment;
    private MyLabel labelAssignment;
    private MyComboBox cbSlaveNumber2;
    private MyLabel lblSubDevice2;
    private MyComboBox cbSlaveNumber1;
    private MyLabel lblSubDevice1;
    private MyComboBox cbPrevPort;
    private MyComboBox cbPrevPortAddr;
    private MyLabel lblPreviousAddr;
    private MyLabel lblPreviousPort;
    private MyLabel labelProductCode;
    private MyTextBox textBoxProductCode;

    /// <summary>
    /// Initializes a new instance of the <see cref="GenericEtherCatSlaveParametersPage"/> class.
    /// </summary>
    public GenericEtherCatSlaveParametersPage(HardwareManagerMDIView mdiView,
      HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
    {
      InitializeComponent();

      // Starts with slave number -1, which StationAddressInfo displays as "---".
      // UpdateStationAddress replaces it with the node's real number at the end of FillData.
      _addrList = new BindingList<StationAddressInfo>
      {
        new StationAddressInfo(-1)
      };
      // DisplayMember and ValueMember must match the property names of StationAddressInfo exactly.
      cbSlaveNumber.DataSource = _addrList;
      cbSlaveNumber.DisplayMember = "StationAddressString";
      cbSlaveNumber.ValueMember = "SlaveNo";
      cbSlaveNumber.SelectedIndex = 0;
      // The station address is only displayed here, so the combo stays disabled.
      cbSlaveNumber.Enabled = false;

      // With sub devices, the two extra combos show the next two addresses from the same shared
      // entry. The previous-node controls are hidden, because no handlers are attached to them in
      // that case.
      if (hwNode.EtherCATConfig.SubDevices.Count > 0)
      {
        cbSlaveNumber1.DataSource = _addrList;
        cbSlaveNumber1.DisplayMember = "StationAddressString1";
        cbSlaveNumber1.ValueMember = "SlaveNo1";
        cbSlaveNumber1.SelectedIndex = 0;
        cbSlaveNumber1.Enabled = false;
        cbSlaveNumber2.DataSource = _addrList;
        cbSlaveNumber2.DisplayMember = "StationAddressString2";
        cbSlaveNumber2.ValueMember = "SlaveNo2";
        cbSlaveNumber2.SelectedIndex = 0;
        cbSlaveNumber2.Enabled = false;
        lblPreviousAddr.Visible = false;
        lblPreviousPort.Visible = false;
        cbPrevPortAddr.Visible = false;
        cbPrevPort.Visible = false;
      }
      //if the hardware node has no sub devices we can move the previous / next port comboboxes up
      else
      {
        // Without sub devices, the previous address and port rows move up into the space of the
        // hidden sub device rows. The shift is the vertical gap between the previous-address label
        // and the first sub device label; for example, labels at Y 120 and Y 60 move each control
        // up by 60 pixels.
        var deltaHeight = lblPreviousAddr.Location.Y - lblSubDevice1.Location.Y;
        //previous address combobox
        var pointPrevAddrLabel = lblPreviousAddr.Location;
        pointPrevAddrLabel.Y -= deltaHeight; //move up
        lblPreviousAddr.Location = pointPrevAddrLabel;

        var pointPrevAddrCbox = cbPrevPortAddr.Location;
        pointPrevAddrCbox.Y -= deltaHeight; //move up
        cbPrevPortAddr.Location = pointPrevAddrCbox;

        //previous port combobox
        var pointPrevPortLabel = lblPreviousPort.Location;
        pointPrevPortLabel.Y -= deltaHeight; //move up
        lblPreviousPort.Location = pointPrevPortLabel;

        var pointPrevPortCbox = cbPrevPort.Location;
        pointPrevPortCbox.Y -= deltaHeight; //move up
        cbPrevPort.Location = pointPrevPortCbox;

        //hide subdevice 1 address
        lblSubDevice1.Visible = false;
        cbSlaveNumber1.Visible = false;
        cbSlaveNumber1.Enabled = false;
        //hide subdevice 2 address
        lblSubDevice2.Visible = false;
        cbSlaveNumber2.Visible = false;
        cbSlaveNumber2.Enabled = false;
      }


      // These must be set before FillData runs, because FillData reaches the hardware
      // configuration through GetHardwareConfiguration, which uses both clients.
      _mdiView = mdiView;
      _hwmdiClient = hwmdiClient;
      _hwNode = hwNode;

      _oldBackColor = textBoxDeviceName.BackColor;

      // Filling runs before any TextChanged or SelectedIndexChanged handler is attached, so
      // setting the controls here neither marks the page modified nor writes anything back to the
      // node.
      FillData();
      _hwConfig = GetHardwareConfiguration();
      // Node add, delete and drop events elsewhere in the configuration rebuild the previous-port
      // lists through HandleAddDeleteEvent.
      _hwConfig.HardwareConfigChangedExternal += HwConfigOnHardwareConfigChangedExternal;

      // Handler order matters. DataModified marks the edit first, then CheckDeviceName colours the
      // box. Leaving the box calls TransferData, which refuses a name that is shown in the warning
      // colour.
      textBoxDeviceName.TextChanged += DataModified;
      textBoxDeviceName.TextChanged += CheckDeviceName;
      textBoxDeviceName.LostFocus += TransferData;
      textBoxDeviceName.GotFocus += FormGotFocus;
      textBoxDeviceName.KeyDown += TextBoxDeviceNameKeyDown;

      //only if subdevice count is 0
      if (hwNode.EtherCATConfig.SubDevices.Count == 0)
      {
        // These handlers are attached only when the node has no sub devices, which matches the
        // visibility chosen above. Choosing an address both transfers it and rebuilds the port
        // list.
        cbPrevPortAddr.TextChanged += DataModified;
        cbPrevPortAddr.SelectedIndexChanged += TransferData;
        //update port selection
        cbPrevPortAddr.SelectedIndexChanged += UpdatePorts;
        cbPrevPort.TextChanged += DataModified;
        cbPrevPort.SelectedIndexChanged += TransferData;
      }

      // Station address changes of the node arrive here; OnDisposed removes both subscriptions.
      _hwNode.PropertyChanged += OnPropertyChanged;
      Disposed += OnDisposed;

      // Limits the user name to 32 characters.
      textBoxDeviceName.MaxLength = 32;

      textBoxVendor.ReadOnly = true;
      textBoxDescription.ReadOnly = true;
      textBoxRevision.ReadOnly = true;
      textBoxProductCode.ReadOnly = true;
      textBoxFilename.ReadOnly = true;
      textBoxFilesize.ReadOnly = true;
      textBoxAssignment.ReadOnly = true;

      buttonLoadEsiFile.Click += ButtonLoadEsiFileOnClick;
    }

    /// <summary>
    /// Rebuilds the port list for the node chosen in the previous-address combo. The item text is
    /// turned back into a slave number by removing the 999 offset that FillPreviousPortComboboxes
    /// adds. That number either equals a sibling's SlaveModuleNr or falls in the range just above
    /// it that belongs to the sibling's sub devices. Example: a sibling with SlaveModuleNr 4 and
    /// two sub devices is listed as 1003, 1004 and 1005. Choosing 1005 gives 6, which lies in 5..6,
    /// so sub device index 6-4-1 = 1 supplies the ports.
    /// </summary>
    private void UpdatePorts(object sender, EventArgs e)
    {
      // The empty first item means no previous node, so the port list is emptied and nothing is
      // selected.
      if (string.IsNullOrEmpty(cbPrevPortAddr.Text))
      {
        cbPrevPort.Items.Clear();
        return;
      }
      cbPrevPort.Items.Clear();
      var selectedAddr = HardwareNode.GetPrevPortAddr(" - ", cbPrevPortAddr.Text) - 999;
      //search parent for selected address+name
      foreach (HardwareNode nodeItr in _parentNode.ArrChildNodes)
      {
        //if the hardwarenode is no Subdevice
        if (nodeItr.SlaveModuleNr == selectedAddr)
        {
          //if device with slavemodule address is found, add all ports to the selection combobox
          FillPortsArray(nodeItr.EtherCATConfig.Ports, out var strPortLabels);

          cbPrevPort.Items.AddRange(strPortLabels.ToArray());

          break;
        }

        //if the hardwarenode is a subdevice: fill all ports and select subdevice port by index = selectedIndex
        if (nodeItr.EtherCATConfig.SubDevices.Count > 0
            && (selectedAddr > nodeItr.SlaveModuleNr
                && selectedAddr <= nodeItr.SlaveModuleNr + nodeItr.EtherCATConfig.SubDevices.Count))
        {
          //+1 because selected address == SlaveModuleNr+1+(index)
          var subIndex = selectedAddr - nodeItr.SlaveModuleNr - 1;
          FillPortsArray(nodeItr.EtherCATConfig.SubDevices[subIndex].Ports, out var strPortLabels2);

          cbPrevPort.Items.AddRange(strPortLabels2.ToArray());

          break;
        }
      }
      //auto select type label
      if (string.IsNullOrEmpty(cbPrevPort.Text) && cbPrevPort.Items.Count > 0
                                                && !string.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort))
      {
        // Preselects only when nothing is chosen yet and the node already stores a previous port;
        // the stored port is converted to the label used in the list.
        cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode, _hwNode.EtherCATConfig);
      }
    }

    /// <summary>
    /// Collects the labels of ports whose type is "MII", always skipping the first port in the list
    /// whatever its type. Example: three MII ports labelled A, B and C give B and C. An empty list
    /// or a list with one port gives an empty result.
    /// </summary>
    private void FillPortsArray(List<Port> ports, out List<string> portLabels)
    {
      portLabels = new List<string>();
      var ct = 0;
      foreach (Port port in ports)
      {
        if (port.Type == "MII" && ct > 0)
        {
          portLabels.Add(port.Label);
        }
        ct++;
      }
    }

    /// <summary>
    /// Only the three node add, delete and drop notifications matter here, and each one rebuilds
    /// the previous-port controls on the UI thread. Invoke makes the caller wait until the rebuild
    /// is done. Any other property value is ignored.
    /// </summary>
    private void HwConfigOnHardwareConfigChangedExternal(object sender, EventArgsHardwareConfigurationChanged eventargs)
    {
      if (eventargs.Property == "NodeDeleted")
      {
        if (InvokeRequired)
        {
          Invoke(new MethodInvoker(HandleAddDeleteEvent));
          return;
        }
        HandleAddDeleteEvent();
      }
      else if (eventargs.Property == "NodeAdded")
      {
        if (InvokeRequired)
        {
          Invoke(new MethodInvoker(HandleAddDeleteEvent));
          return;
        }
        HandleAddDeleteEvent();
      }
      else if (eventargs.Property == "NodeDropped")
      {
        if (InvokeRequired)
        {
          Invoke(new MethodInvoker(HandleAddDeleteEvent));
          return;
        }
        HandleAddDeleteEvent();
      }
    }
    /// <summary>
    /// Returns the index of the first previous-address item whose text begins with the decimal
    /// digits of the given number, or -1 if none does. The leading empty item cannot start with a
    /// non-empty prefix, so a found index is at least 1. Example: with items built from 1002 and
    /// 1003 after the empty item, the number 1003 gives index 2.
    /// </summary>
    private int PrevPortAddrContains(int nPortAddr)
    {
      int nIndex = 0;
      foreach (var item in cbPrevPortAddr.Items)
      {
        if (item.ToString().StartsWith(nPortAddr.ToString()))
        {
          return nIndex;
        }
        nIndex++;
      }
      return -1;
    }
    /// <summary>
    /// Runs after the sibling list has changed. It rebuilds both combos and tries to reselect the
    /// node's stored previous address. If that address is no longer offered, or no previous port is
    /// stored, the stored address, predecessor UID and port are reset on the node itself, so a
    /// removed predecessor does not stay referenced.
    /// </summary>
    private void HandleAddDeleteEvent()
    {
      FillPreviousPortComboboxes();
      var selectPreviousPorts = _hwNode.EtherCATConfig.PreviousPortStationAddr > 0 &&
                                !string.IsNullOrEmpty(_hwNode.EtherCATConfig.PreviousPort);
      var nodeIsValid = true;
      // The node stores station addresses without the 999 offset, but the combo items carry it, so
      // the offset is added before the lookup.
      var nPrevAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr + 999;
      var index = PrevPortAddrContains(nPrevAddr);
      if (selectPreviousPorts && index > -1)
      {
        cbPrevPortAddr.SelectedIndex = index;
      }
      else
      {
        cbPrevPortAddr.SelectedItem = null;
        _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
        _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
        nodeIsValid = false;
      }
      if (selectPreviousPorts && nodeIsValid)
      {
        cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode, _hwNode.EtherCATConfig);
      }
      else
      {
        cbPrevPort.SelectedItem = null;
        _hwNode.EtherCATConfig.PreviousPort = string.Empty;
      }
    }
    /// <summary>
    /// Forms the is closing.
    /// </summary>
    public void FormIsClosing()
    {
      _hwNode.PropertyChanged -= OnPropertyChanged;
    }

    /// <summary>
    /// Removes both subscriptions made in the constructor, so the node and the configuration no
    /// longer keep a reference to this form through their events.
    /// </summary>
    private void OnDisposed(object sender, EventArgs args)
    {
      _hwNode.PropertyChanged -= OnPropertyChanged;
      _hwConfig.HardwareConfigChangedExternal -= HwConfigOnHardwareConfigChangedExternal;
    }

    /// <summary>
    /// Node events may come from another thread. BeginInvoke queues the handling on the UI thread
    /// without waiting, unlike the configuration handler, which uses Invoke.
    /// </summary>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      if (InvokeRequired)
      {
        BeginInvoke(new MethodInvoker(() => OnPropertyChanged(args.PropertyName)));
      }
      else
      {
        OnPropertyChanged(args.PropertyName);
      }
    }

    /// <summary>
    /// Only a changed SlaveModuleNr affects this page, because it shifts the displayed station
    /// addresses.
    /// </summary>
    private void OnPropertyChanged(string propertyName)
    {
      if (string.Equals(propertyName, "SlaveModuleNr"))
      {
        UpdateStationAddress();
      }
    }

    /// <summary>
    /// Reads an ESI file chosen by the user and rebuilds the node's description from it. A vendor
    /// ID other than 0 means a description is already assigned, so the user must confirm
    /// overwriting it. The XML is read in this order: vendor, device choice, slots, ports, sub
    /// devices, the device's PDO lists, and then the module PDOs for default slot idents. Only
    /// after that are the identity fields, file data and child node list changed. An exception
    /// shows its message and skips the copy and refresh steps.
    /// </summary>
    private void ButtonLoadEsiFileOnClick(object sender, EventArgs e)
    {
      if (_hwNode.EtherCATConfig.VendorID != 0)
      {
        var message = Properties.Resources.GenericEtherCATDeviceOverwrite;
        if (MessageBox.Show(this, message, _hwmdiClient.HWMClient.AppName, MessageBoxButtons.YesNo) == DialogResult.No)
        {
          return;
        }
      }

      var dialog = new OpenFileDialog
      {
        Title = Properties.Resources.BrowseESIFiles,
        Multiselect = false,
        RestoreDirectory = true,
        Filter = Properties.Resources.ESIFileFilter
      };
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        var valid = true;
        var loadingError = false;
        try
        {
          var doc = new XmlDocument();
          doc.Load(dialog.FileName);
          // A wrong root element name marks the file invalid. The InfoReference check below still
          // runs, but no node data is changed, and the invalid-file message follows.
          if (doc.DocumentElement != null && doc.DocumentElement.Name != "EtherCATInfo")
          {
            valid = false;
          }

          // Every InfoReference must name a file in the same folder as the chosen ESI file. The
          // first missing file shows an error and returns before anything on the node is changed.
          var infoReferences = doc.GetValues<string>("EtherCATInfo/InfoReference");
          if (infoReferences != null && infoReferences.Any())
          {
            foreach (var reference in infoReferences)
            {
              var path = Path.GetDirectoryName(dialog.FileName);
              if (!string.IsNullOrEmpty(path))
              {
                var filePath = Path.Combine(path, reference);
                if (!File.Exists(filePath))
                {
                  var message =
                    string.Format(Properties.Resources.GenericEtherCATInvalidInfoReference, filePath);
                  MessageBox.Show(this, message, _hwmdiClient.HWMClient.AppName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
                }
              }
            }
          }

          if (valid)
          {
            // Missing vendor elements fall back to 0 or an empty string instead of failing.
            var vendorId = doc.GetValue("EtherCATInfo/Vendor/Id", 0U);
            var vendorName = doc.GetValue("EtherCATInfo/Vendor/Name", string.Empty);
            var vendorLogo = doc.GetValue("EtherCATInfo/Vendor/ImageData16x14", string.Empty).Trim();

            // Devices marked Invisible='1' are neither offered nor counted. If none remain, the
            // node is left as it was, even though the file counts as valid.
            var deviceNodes = doc.SelectNodes("EtherCATInfo/Descriptions/Devices/Device[not(@Invisible='1')]");
            if (deviceNodes != null && deviceNodes.Count > 0)
            {
              XmlNode deviceNode;
              // Collects the default module idents of single-instance slots; their module PDOs are
              // read after the device's own PDOs.
              var identDefault = new HashSet<uint>();
              // With two or more devices, the user picks one from a list built from each device's
              // name tag and revision. Cancelling, or an index outside the device list, returns
              // without changes.
              if (deviceNodes.Count >= 2)
              {
                var etherCATSelectDevice = new EtherCatSelectDeviceDialog();
                foreach (XmlNode node in deviceNodes)
                {
                  var deviceRevision = node.GetValue("Type/@RevisionNo", string.Empty);
                  var content = GenericEtherCATHelper.ReadNameTag(node) + ", RevisionNo: " + deviceRevision;
                  etherCATSelectDevice.AddDevice(content);
                }

                if (etherCATSelectDevice.ShowDialog(this) != DialogResult.OK)
                {
                  return;
                }

                if (etherCATSelectDevice.GetSelectedDeviceIndex() < 0
                    || etherCATSelectDevice.GetSelectedDeviceIndex() >= deviceNodes.Count)
                {
                  return;
                }

                deviceNode = deviceNodes[etherCATSelectDevice.GetSelectedDeviceIndex()];
              }
              else
              {
                deviceNode = deviceNodes[0];
              }

              // Slots replace any existing slot list.
              var slotNodes = deviceNode.SelectNodes("Slots/Slot");
              // If the device has no Slots/Slot elements, the slot list is still cleared and
              // HasSlots becomes false.
              if (slotNodes != null)
              {
                _hwNode.EtherCATConfig.Slots.Clear();
                // check for slots
                _hwNode.EtherCATConfig.HasSlots = slotNodes.Count > 0;
                if (_hwNode.EtherCATConfig.HasSlots)
                {
                  // Each slot increment defaults to 0 when its attribute is absent.
                  _hwNode.EtherCATConfig.SlotPdoIncrement = deviceNode.GetValue("Slots/@SlotPdoIncrement", 0U);
                  _hwNode.EtherCATConfig.SlotIndexIncrement = deviceNode.GetValue("Slots/@SlotIndexIncrement", 0U);
                  _hwNode.EtherCATConfig.SlotGroupPdoIncrement = deviceNode.GetValue("Slots/@SlotGroupPdoIncrement", 0U);
                  _hwNode.EtherCATConfig.SlotGroupIndexIncrement = deviceNode.GetValue("Slots/@SlotGroupIndexIncrement", 0U);

                  foreach (XmlNode slotNode in slotNodes)
                  {
                    var slot = new Slot
                    {
                      Name = slotNode.GetValue("Name", string.Empty),
                      MinInstances = slotNode.GetValue("@MinInstances", 0U),
                      MaxInstances = slotNode.GetValue("@MaxInstances", 0U)
                    };

                    var moduleIdentNodes = slotNode.SelectNodes("ModuleIdent");
                    if (moduleIdentNodes != null)
                    {
                      foreach (XmlNode moduleIdentNode in moduleIdentNodes)
                      {
                        // Only the first ModuleIdent with a nonzero Default attribute is used. Its
                        // value becomes the slot's default ident, but it is queued for PDO reading
                        // only when the slot allows exactly one instance, that is when
                        // MinInstances and MaxInstances are both 1.
                        var isDefault = moduleIdentNode.GetValue("@Default", 0U);
                        if (isDefault != 0)
                        {
                          slot.ModuleIdentDefault = XmlUtilities.ConvertValue<uint>(moduleIdentNode.InnerText);
                          if (slot.MinInstances != 1 || slot.MaxInstances != 1)
                          {
                            break; // only one ident for slots supported
                          }

                          identDefault.Add(slot.ModuleIdentDefault);
                          break;
                        }
                      }
                    }

                    _hwNode.EtherCATConfig.Slots.Add(slot);
                  }
                }
              }

              // choose ports once
              if (_hwNode.EtherCATConfig.Ports.Count == 0)
              {
                // Ports are read from the XML only when the node has none, so ports kept from an
                // earlier assignment survive a reload.
                var portNodes = deviceNode.SelectNodes("Info/Port");
                if (portNodes != null)
                {
                  foreach (XmlNode portNode in portNodes)
                  {
                    var port = new Port()
                    {
                      Type = portNode.GetValue("Type", string.Empty),
                      Label = portNode.GetValue("Label", string.Empty)
                    };
                    _hwNode.EtherCATConfig.Ports.Add(port);
                  }
                }
              }

              // Each SubDevice element names a product code and revision, and a Device element in
              // the same file with that pair supplies its ports. A sub device already on the node
              // with the same pair is reused, so reloading the file does not add duplicates.
              var subDeviceNodes = deviceNode.SelectNodes("SubDevice");
              if (subDeviceNodes != null)
              {
                foreach (XmlNode subDeviceNode in subDeviceNodes)
                {
                  // choose subdevice by index
                  var subDeviceProductCode = subDeviceNode.GetValue("@ProductCode", 0u);
                  var subDeviceRevisionNo = subDeviceNode.GetValue("@RevisionNo", 0u);
                  foreach (XmlNode deviceNode2 in deviceNodes)
                  {
                    var deviceProductCode = deviceNode2.GetValue("Type/@ProductCode", 0u);
                    var deviceRevisionNo = deviceNode2.GetValue("Type/@RevisionNo", 0u);
                    if (deviceProductCode == subDeviceProductCode && deviceRevisionNo == subDeviceRevisionNo)
                    {
                      EtherCATSubDevice subDevice = null;
                      foreach (var subDeviceItr in _hwNode.EtherCATConfig.SubDevices)
                      {
                        if (subDeviceItr.ProductCode == subDeviceProductCode &&
                            subDeviceItr.RevisionNo == subDeviceRevisionNo)
                        {
                          subDevice = subDeviceItr;
                          break;
                        }
                      }

                      // do not create the sub device twice
                      if (subDevice == null)
                      {
                        subDevice = new EtherCATSubDevice
                        { ProductCode = subDeviceProductCode, RevisionNo = subDeviceRevisionNo };
                        _hwNode.EtherCATConfig.SubDevices.Add(subDevice);
                      }

                      // choose ports once
                      if (subDevice.Ports.Count == 0)
                      {
                        var subPortNodes = deviceNode2.SelectNodes("Info/Port");
                        if (subPortNodes != null)
                        {
                          foreach (XmlNode portNode in subPortNodes)
                          {
                            var port = new Port()
                            {
                              Type = portNode.GetValue("Type", string.Empty),
                              Label = portNode.GetValue("Label", string.Empty)
                            };
                            subDevice.Ports.Add(port);
                          }
                        }
                      }
                    }
                  }
                }
              }

              // read PDO entries (must be done after choosing slot or subdevice)
              _hwNode.EtherCATConfig.ActivePdoEntries.Clear();
              // RxPdo and the active entry list are emptied here, and TxPdo just before its own
              // loop. The module loops further down append to these lists without clearing them.
              _hwNode.EtherCATConfig.RxPdo.Clear();
              var rxPdoNodes = deviceNode.SelectNodes("RxPdo");
              if (rxPdoNodes != null)
              {
                foreach (XmlNode pdoNode in rxPdoNodes)
                {
                  _hwNode.ReadPDO(pdoNode, EtherCATPDOTypeEnum.Outputs);
                  // The code takes the PDO just read by ReadPDO from the end of the RxPdo list.
                  var rxpdo = _hwNode.EtherCATConfig.RxPdo[_hwNode.EtherCATConfig.RxPdo.Count - 1];
                  // Only PDOs assigned to a sync manager (non-empty Sm) add active entries. Each
                  // entry address is the index in lowercase hex plus the decimal subindex; for
                  // example, index 0x1600 and subindex 2 give "0x1600:2".
                  if (!string.IsNullOrEmpty(rxpdo.Sm))
                  {
                    foreach (var pdoEntry in rxpdo.PDOEntries)
                    {
                      var item = new ActivePDOEntry
                      {
                        PDOName = rxpdo.Name,
                        PDOIndex = rxpdo.Index,
                        PDOEntry = pdoEntry.Name,
                        Address = string.Format("0x{0:x}:{1}", pdoEntry.Index, pdoEntry.SubIndex)
                      };
                      _hwNode.EtherCATConfig.ActivePdoEntries.Add(item);
                    }
                  }
                }
              }

              _hwNode.EtherCATConfig.TxPdo.Clear();
              var txPdoNodes = deviceNode.SelectNodes("TxPdo");
              if (txPdoNodes != null)
              {
                foreach (XmlNode pdoNode in txPdoNodes)
                {
                  _hwNode.ReadPDO(pdoNode, EtherCATPDOTypeEnum.Inputs);
                  // Same handling as the outputs above, for the inputs.
                  var txpdo = _hwNode.EtherCATConfig.TxPdo[_hwNode.EtherCATConfig.TxPdo.Count - 1];
                  if (!string.IsNullOrEmpty(txpdo.Sm))
                  {
                    foreach (var pdoEntry in txpdo.PDOEntries)
                    {
                      var item = new ActivePDOEntry
                      {
                        PDOName = txpdo.Name,
                        PDOIndex = txpdo.Index,
                        PDOEntry = pdoEntry.Name,
                        Address = string.Format("0x{0:x}:{1}", pdoEntry.Index, pdoEntry.SubIndex)
                      };
                      _hwNode.EtherCATConfig.ActivePdoEntries.Add(item);
                    }
                  }
                }
              }

              // execute for default ident values here

              foreach (var moduleIdent in identDefault)
              {
                // For each queued default ident, every module whose Type/@ModuleIdent equals it
                // appends its RxPdo and TxPdo entries after the device's own, using the same sync
                // manager rule.
                var moduleNodes = doc.SelectNodes("EtherCATInfo/Descriptions/Modules/Module");
                if (moduleNodes != null)
                {
                  foreach (XmlNode node in moduleNodes)
                  {
                    var ident = node.GetValue("Type/@ModuleIdent", 0U);
                    if (ident == moduleIdent)
                    {
                      rxPdoNodes = node.SelectNodes("RxPdo");
                      if (rxPdoNodes != null)
                      {
                        foreach (XmlNode pdoNode in rxPdoNodes)
                        {
                          _hwNode.ReadPDO(pdoNode, EtherCATPDOTypeEnum.Outputs);
                          var rxpdo = _hwNode.EtherCATConfig.RxPdo[_hwNode.EtherCATConfig.RxPdo.Count - 1];
                          if (!string.IsNullOrEmpty(rxpdo.Sm))
                          {
                            foreach (var pdoEntry in rxpdo.PDOEntries)
                            {
                              var item = new ActivePDOEntry
                              {
                                PDOName = rxpdo.Name,
                                PDOIndex = rxpdo.Index,
                                PDOEntry = pdoEntry.Name,
                                Address = string.Format("0x{0:x}:{1}", pdoEntry.Index, pdoEntry.SubIndex)
                              };
                              _hwNode.EtherCATConfig.ActivePdoEntries.Add(item);
                            }
                          }
                        }
                      }
                      txPdoNodes = node.SelectNodes("TxPdo");
                      if (txPdoNodes != null)
                      {
                        foreach (XmlNode pdoNode in txPdoNodes)
                        {
                          _hwNode.ReadPDO(pdoNode, EtherCATPDOTypeEnum.Inputs);
                          var txpdo = _hwNode.EtherCATConfig.TxPdo[_hwNode.EtherCATConfig.TxPdo.Count - 1];
                          if (!string.IsNullOrEmpty(txpdo.Sm))
                          {
                            foreach (var pdoEntry in txpdo.PDOEntries)
                            {
                              var item = new ActivePDOEntry
                              {
                                PDOName = txpdo.Name,
                                PDOIndex = txpdo.Index,
                                PDOEntry = pdoEntry.Name,
                                Address = string.Format("0x{0:x}:{1}", pdoEntry.Index, pdoEntry.SubIndex)
                              };
                              _hwNode.EtherCATConfig.ActivePdoEntries.Add(item);
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }

              // The identity and description values are written to the node only after all the XML
              // reading above has finished without an exception.
              var productCode = deviceNode.GetValue("Type/@ProductCode", 0U);
              var revisionNo = deviceNode.GetValue("Type/@RevisionNo", 0U);
              var description = GenericEtherCATHelper.ReadNameTag(deviceNode);

              _hwNode.EtherCATConfig.VendorID = vendorId;
              _hwNode.EtherCATConfig.VendorName = vendorName;
              _hwNode.EtherCATConfig.VendorLogo = vendorLogo;

              _hwNode.EtherCATConfig.ProductCode = productCode;
              _hwNode.EtherCATConfig.RevisionNo = revisionNo;
              _hwNode.EtherCATConfig.Description = description;

              // The node's name becomes the device description taken from its name tag.
              _hwNode.Name = description;
              _hwNode.EtherCATConfig.IsGenericDevice = true;

              _hwNode.EtherCATConfig.ESIFilename = Path.GetFileName(dialog.FileName);
              _hwNode.EtherCATConfig.ESIFilesize = new FileInfo(dialog.FileName).Length;
              // The assignment time is stored as ticks, and FillData converts it back to a
              // DateTime for display.
              _hwNode.EtherCATConfig.ESIAssignmentDate = DateTime.Now.Ticks;
              //device has been changed... slaves might be different
              _hwNode.ArrChildNodes.Clear();

              // Because the child nodes were cleared, the configuration recomputes the
              // previous-port station addresses from node UIDs before it announces the node as
              // added.
              var hardwareConfiguration = GetHardwareConfiguration();
              hardwareConfiguration.ComputeECATPreviousPortStationAddressesFromHardwareNodeUids();
              hardwareConfiguration.NotifyNodeAdded(_hwNode.UID);
            }
          }
        }
        catch (Exception exception)
        {
          // Marks the failure, so that neither the copy step nor the invalid-file message runs
          // after this message.
          loadingError = true;
          MessageBox.Show(this, exception.Message, _hwmdiClient.HWMClient.AppName);
        }

        // On success, the ESI file is copied under Resources\EtherCAT in the output folder of the
        // current project configuration, keeping its file name. A copy failure is reported, but
        // the page and the host views are still refreshed.
        if (valid && !loadingError)
        {
          _mdiView.GetProjectConfig(out var projectName, out var configName);
          var projectService = ServiceProvider.Get<IProjectService>();
          var outputDir = projectService.ProjectContext(new ProjectConfig(projectName, configName))
            .ProjectConfigOutputDir;

          var destDir = Path.Combine(outputDir.FullName, @"Resources\EtherCAT");
          var strErrorMessage = string.Empty;
          if (!CopyESIFile(dialog.FileName, destDir, _hwNode.EtherCATConfig.ESIFilename, ref strErrorMessage))
          {
            var strMessage = strErrorMessage + "\n" + "Source: " +
                             dialog.FileName + "\n" + "Destination: " + Path.Combine(destDir,
                               _hwNode.EtherCATConfig.ESIFilename);
            MessageBox.Show(this, strMessage, _hwmdiClient.HWMClient.AppName);
          }

          FillData();
          _hwmdiClient.HWMClient.SetTreeNodeErrorState(projectName, configName);
          _hwmdiClient.HWMClient.SetProjectModified(projectName, true, true);
          _mdiView.AddIOMappingNode();
          _mdiView.RefreshSymbols(string.Empty);
        }
        else if (!loadingError)
        {
          // Reached only when the root element was wrong, because loading errors have already been
          // reported.
          var message = string.Format(Properties.Resources.GenericEtherCATInvalidESIFile, dialog.FileName);
          MessageBox.Show(this, message, _hwmdiClient.HWMClient.AppName);
        }
      }
    }

    /// <summary>
    /// Copies an ESI file into strDestDir under the name strDestFile, then copies each file it
    /// references, keeping their relative paths. Existing targets are deleted first. On the first
    /// failure it returns false with the exception message, and files copied before that point stay
    /// in place. When the source and target are the same path, ignoring case, nothing is copied and
    /// true is returned.
    /// </summary>
    public static bool CopyESIFile(string strSourceFile, string strDestDir, string strDestFile, ref string strErrorMessage)
    {
      try
      {
        if (!Directory.Exists(strDestDir))
        {
          Directory.CreateDirectory(strDestDir);
        }

        string fileName = Path.Combine(strDestDir, strDestFile);

        if (string.Compare(strSourceFile, fileName, StringComparison.OrdinalIgnoreCase) == 0)
        {
          return true; //severalFielsAreInUse
        }

        //copy file in directory
        if (File.Exists(fileName))
        {
          // Clears only the read-only attribute, so that a protected earlier copy can be deleted
          // and replaced.
          File.SetAttributes(fileName, File.GetAttributes(fileName) & ~FileAttributes.ReadOnly);
          File.Delete(fileName);
        }

        File.Copy(strSourceFile, fileName);

        // copy included files as well
        var inputPath = Path.GetDirectoryName(strSourceFile);
        // Each referenced file is resolved against the source file's folder and copied under the
        // same relative path below strDestDir. Any file whose path resolves outside strDestDir,
        // for example through ".." segments, is skipped.
        foreach (var file in GetIncludeFiles(strSourceFile))
        {
          var sourcePath = Path.Combine(inputPath ?? throw new InvalidOperationException(), file);
          var destinationPath = Path.Combine(strDestDir, file);
          if (!IsInsideDirectory(strDestDir, destinationPath))
          {
            continue;
          }
          var destinationDir = Path.GetDirectoryName(destinationPath);
          if (!Directory.Exists(destinationDir))
          {
            Directory.CreateDirectory(destinationDir ?? throw new InvalidOperationException());
          }

          if (File.Exists(destinationPath))
          {
            File.SetAttributes(destinationPath, File.GetAttributes(destinationPath) & ~FileAttributes.ReadOnly);
            File.Delete(destinationPath);
          }
          File.Copy(sourcePath, destinationPath, true);
        }
      }
      catch (Exception ex)
      {
        strErrorMessage = ex.Message;
        return false;
      }
      return true; //copy ok
    }

    /// <summary>
    /// Compares fully resolved paths and forces exactly one trailing separator onto the base, so a
    /// sibling folder that shares the prefix is not accepted. Example: base C:\Out\Res and path
    /// C:\Out\Res2\a.xml resolve to "C:\Out\Res\" and "C:\Out\Res2\a.xml", which do not match. The
    /// comparison ignores case.
    /// </summary>
    private static bool IsInsideDirectory(string baseDir, string path)
    {
      var fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                     + Path.DirectorySeparatorChar;
      var fullPath = Path.GetFullPath(path);
      return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Lists the file names an ESI file refers to: the text of every InfoReference, DictionaryFile,
    /// DiagFile and ImageFile16x14 element at any depth, and the value of every EdsFile attribute.
    /// Errors are written to the console and rethrown, so CopyESIFile reports them as a failed
    /// copy.
    /// </summary>
    private static IEnumerable<string> GetIncludeFiles(string esiFile)
    {
      var files = new List<string>();
      var dataNames = new[] { "InfoReference", "DictionaryFile", "DiagFile", "ImageFile16x14" };
      var attributeNames = new[] { "EdsFile" };
      try
      {
        var esiDir = Path.GetDirectoryName(esiFile);
        var doc = new XmlDocument();
        doc.Load(esiFile);
        foreach (var dataName in dataNames)
        {
          var elements = doc.DocumentElement?.SelectNodes("//" + dataName);
          if (elements != null)
          {
            files.AddRange(elements.Cast<XmlElement>().Select(e => e.InnerText).Distinct());
          }
        }

        foreach (var attributeName in attributeNames)
        {
          var attributes = doc.DocumentElement?.SelectNodes("//@" + attributeName);
          if (attributes != null)
          {
            files.AddRange(attributes.Cast<XmlAttribute>().Select(a => a.InnerText).Distinct());
          }
        }

        // Duplicates are removed, and names that do not exist relative to the ESI file's folder
        // are dropped, so CopyESIFile only tries files that were present when listed.
        files = (from f in files.Distinct() where File.Exists(Path.Combine(esiDir ?? throw new InvalidOperationException(), f)) select f).ToList();
      }
      catch (Exception e)
      {
        Console.WriteLine(e);
        throw;
      }

      return files;
    }
    /// <summary>
    /// Resets the name box to its normal look first. It then applies the warning colour and a
    /// tooltip when the configuration refuses a rename from the node's current user name to the
    /// typed text, or when the check throws.
    /// </summary>
    private void CheckDeviceName(object sender, EventArgs e)
    {
      SetDeviceNameTextBoxState(_oldBackColor, null);
      try
      {
        var configuration = GetHardwareConfiguration();
        var oldName = _hwNode.UserName;
        var newName = textBoxDeviceName.Text;
        if (configuration != null && !configuration.CanRename(oldName, newName))
        {
          SetDeviceNameTextBoxState(warnColor, Properties.Resources.NameNotValid);
        }
      }
      catch (InvalidIdentifierException)
      {
        SetDeviceNameTextBoxState(warnColor, Properties.Resources.NameNotValid);
      }
      catch (Exception ex)
      {
        SetDeviceNameTextBoxState(warnColor, ex.Message);
      }
    }

    /// <summary>
    /// Changes the colour and tooltip while _bModified is temporarily false, then restores the
    /// saved value, so the flag ends exactly as it was before.
    /// </summary>
    private void SetDeviceNameTextBoxState(Color color, string tooltip)
    {
      var modified = _bModified;
      _bModified = false; // do not trigger further user changes by changing background color and tooltip
      textBoxDeviceName.BackColor = color;
      _toolTip.SetToolTip(textBoxDeviceName, tooltip);
      _bModified = modified;
    }

    /// <summary>
    /// Looks up the configuration for the project and configuration that the MDI view currently
    /// shows.
    /// </summary>
    private HardwareConfiguration GetHardwareConfiguration()
    {
      _mdiView.GetProjectConfig(out var projectName, out var configName);
      return _hwmdiClient.HWMClient.GetHardwareConfiguration(projectName, configName);
    }

    /// <summary>
    /// Writes pending edits back before Tab moves the focus.
    /// </summary>
    protected override bool ProcessTabKey(bool forward)
    {
      LeaveCurrentControl();
      return base.ProcessTabKey(forward);
    }

    /// <summary>
    /// Enter in the name box commits the edit at once, the same way Tab does.
    /// </summary>
    private void TextBoxDeviceNameKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        LeaveCurrentControl();
      }
    }

    /// <summary>
    /// Runs when the name box gains focus. It first asks the host client to close its popup menu,
    /// with null checks on both client objects.
    /// </summary>
    private void FormGotFocus(object sender, EventArgs e)
    {
      _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true);
      // Sicherstellen, dass ein Fehler noch angezeigt wird.
      CheckDeviceName(null, null);
    }

    /// <summary>
    /// Converts a WPF bitmap into a GDI+ Bitmap by encoding it as PNG into a memory stream and
    /// decoding that stream.
    /// </summary>
    public static Bitmap BitmapFromSource(BitmapSource bitmapsource)
    {
      using (var outStream = new MemoryStream())
      {
        var enc = new PngBitmapEncoder();
        enc.Frames.Add(BitmapFrame.Create(bitmapsource));
        enc.Save(outStream);
        return new Bitmap(outStream);
      }
    }
    /// <summary>
    /// Writes the node's slave number into the single shared entry. Its setter raises change
    /// notifications for every address property, and Refresh repaints the three combos bound to it.
    /// </summary>
    private void UpdateStationAddress()
    {
      _addrList[0].SlaveNo = _hwNode.SlaveModuleNr;
      cbSlaveNumber.Refresh();
      cbSlaveNumber1.Refresh();
      cbSlaveNumber2.Refresh();
    }

    /// <summary>
    /// Sets the general page parameters from _hwNode
    /// </summary>
    public void FillData()
    {
      // Without a node, nothing is shown or changed.
      if (_hwNode == null)
      {
        return;
      }

      var configuration = GetHardwareConfiguration();
      List<HardwareNode> previousNodes = new List<HardwareNode>();
      // The parent is looked up again on each fill. Without a parent, the previous-port lists are
      // not rebuilt.
      _parentNode = configuration.FindParentFromChild(_hwNode, previousNodes);
      if (_parentNode != null)
      {
        FillPreviousPortComboboxes();
      }
      var selectPreviousAddr = _hwNode.EtherCATConfig.PreviousPortStationAddr;
      // Reselects the stored previous address after adding the 999 offset used by the items. A
      // stored value of -1 means none, and then the combo is left as it is.
      var index = PrevPortAddrContains(selectPreviousAddr + 999);
      //if previous port is set: display previous port with selected index 0, else "" 
      if (selectPreviousAddr > -1 && index > -1)
      {
        cbPrevPortAddr.SelectedIndex = index;
      }

      // Called directly because its SelectedIndexChanged handler is not attached yet during
      // construction, and is never attached when the node has sub devices.
      UpdatePorts(null, null);

      var selectedPrevPortType = _hwNode.EtherCATConfig.PreviousPort;
      if (!string.IsNullOrEmpty(selectedPrevPortType))
      {
        // If UpdatePorts did not already select the stored port, the stored port is converted to
        // its label and selected.
        if (cbPrevPort.SelectedItem?.ToString() != selectedPrevPortType)
        {
          cbPrevPort.SelectedItem = _hwNode.ConvertPortToLabel(_parentNode, _hwNode.EtherCATConfig);
        }
      }
      textBoxDeviceName.Text = _hwNode.UserName;
      textBoxVendor.Text = _hwNode.EtherCATConfig.VendorName;
      textBoxDescription.Text = _hwNode.EtherCATConfig.Description;
      // Revision and product code are shown in uppercase hex with a "#x" prefix, for example 255
      // gives "#xFF". They appear only once a vendor ID has been assigned.
      if (_hwNode.EtherCATConfig.VendorID > 0)
      {
        textBoxRevision.Text = string.Format("#x{0:X}", _hwNode.EtherCATConfig.RevisionNo);
        textBoxProductCode.Text = string.Format("#x{0:X}", _hwNode.EtherCATConfig.ProductCode);
      }

      // The file name, size and assignment time appear only after an ESI file has been assigned.
      if (!string.IsNullOrEmpty(_hwNode.EtherCATConfig.ESIFilename))
      {
        textBoxFilename.Text = _hwNode.EtherCATConfig.ESIFilename;
        textBoxFilesize.Text = _hwNode.EtherCATConfig.ESIFilesize.ToString();
        var date = new DateTime(_hwNode.EtherCATConfig.ESIAssignmentDate);
        textBoxAssignment.Text = date.ToShortDateString() + " " + date.ToShortTimeString();
      }

      tbDeviceID.Text = Convert.ToString(_hwNode.DeviceID);
      UpdateStationAddress();
    }
    /// <summary>
    /// Lists the parent's child nodes that SelectPreviousPorts accepts as possible predecessors:
    /// one item per node plus one per sub device, each made of an address followed by the node's
    /// name. Addresses are SlaveModuleNr plus 999 and count up for the sub devices, so a node with
    /// SlaveModuleNr 4 and two sub devices yields 1003, 1004 and 1005. With no candidates, both
    /// combos are disabled and left empty.
    /// </summary>
    void FillPreviousPortComboboxes()
    {
      var strName = new List<string>();
      cbPrevPortAddr.Items.Clear();
      cbPrevPort.Items.Clear();
      if (_parentNode != null)
      {
        foreach (var nodeItr in _parentNode.ArrChildNodes)
        {
          if (nodeItr.EtherCATConfig.SelectPreviousPorts())
          {
            //index indicates current selection
            var selectableAddr = nodeItr.SlaveModuleNr + 999;
            strName.Add(selectableAddr + nodeItr.GetNameForEtherCat(" - "));
            for (int nSubIndex = 0; nSubIndex < nodeItr.EtherCATConfig.SubDevices.Count; nSubIndex++)
            {
              selectableAddr++;
              strName.Add(selectableAddr + nodeItr.GetNameForEtherCat(" - "));
            }
          }
        }

      }
      if (strName.Count > 0)
      {
        cbPrevPortAddr.Enabled = true;
        cbPrevPort.Enabled = true;
        // The empty item at index 0 lets the user choose no predecessor; PrevPortAddrContains
        // never returns its index.
        cbPrevPortAddr.Items.Add(string.Empty);
        cbPrevPortAddr.Items.AddRange(strName.ToArray());
      }
      else
      {
        cbPrevPortAddr.Enabled = false;
        cbPrevPort.Enabled = false;
      }
    }
    /// <summary>
    /// Attached to TextChanged of the name box and the previous-port combos, so it also fires when
    /// code changes those controls after construction.
    /// </summary>
    private void DataModified(object sender, EventArgs e)
    {
      _bModified = true;
    }

    /// <summary>
    /// Transfers the data.
    /// </summary>
    private void TransferData(object sender, EventArgs e)
    {
      if (!_bModified)
      {
        return;
      }
      var oldUserName = textBoxDeviceName.Text;
      ModuleData mdlData;
      if (_hwNode != null)
      {
        // only change name if the textbox is currently not displaying an invalid name
        if (textBoxDeviceName.BackColor == warnColor)
        {
          textBoxDeviceName.Text = _hwNode.UserName;
          textBoxDeviceName.BackColor = _oldBackColor;
          return;
        }
        oldUserName = _hwNode.UserName;
        _hwNode.UserName = textBoxDeviceName.Text;

        // A null selection leaves the stored address as it is, while the empty item clears both
        // the address and the predecessor UID.
        if (cbPrevPortAddr.SelectedItem != null)
        {
          if (!string.IsNullOrEmpty(cbPrevPortAddr.SelectedItem.ToString()))
          {
            // The item text is turned back into a station address minus the 999 offset, and the
            // predecessor's UID is then derived from that address.
            var slaveAddrPrevPort = HardwareNode.GetPrevPortAddr(" - ", cbPrevPortAddr.SelectedItem.ToString());
            _hwNode.EtherCATConfig.PreviousPortStationAddr = slaveAddrPrevPort - 999;
            _hwNode.ComputeECATPreviousHardwareNodeUidFromStationAddress(GetHardwareConfiguration());
          }
          else
          {
            _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
            _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
          }
        }
        // else: was just cleared by us, no event set
        if (cbPrevPort.SelectedItem != null && !string.IsNullOrEmpty(cbPrevPort.SelectedItem.ToString()))
        {
          _hwNode.EtherCATConfig.PreviousPort = _hwNode.EtherCATConfig.ConvertLabelToPort(_parentNode, _hwNode.EtherCATConfig.PreviousPortStationAddr,
            cbPrevPort.SelectedItem.ToString()); // store normal name
        }

        _mdiView.GetProjectConfig(out var projectName, out var configName);
        _hwmdiClient.HWMClient.RefreshHightlightedUserName(projectName, configName, _hwNode);
        _hwmdiClient.HWMClient.SetTreeNodeErrorState(projectName, configName);
        _hwmdiClient.HWMClient.SetProjectModified(projectName, true, true);
      }
      mdlData = new ModuleData();
      if (_hwNode != null)
      {
        mdlData.Name = _hwNode.UserName;
        mdlData.OldName = oldUserName;
      }
      // ChangedModuleData is called even when _hwNode is null, in which case it receives an empty
      // ModuleData.
      _hwmdiClient.ChangedModuleData(mdlData);
      _bModified = false;
    }

    /// <summary>
    /// Performs the same write-back as TransferData without checking _bModified;
    /// LeaveCurrentControl makes that check itself. Unlike TransferData, it also passes an empty
    /// port label to ConvertLabelToPort.
    /// </summary>
    private void ForceTransferData()
    {
      var oldUserName = textBoxDeviceName.Text;
      ModuleData mdlData;
      if (_hwNode != null)
      {
        // only change name if the textbox is currently not displaying an invalid name
        if (textBoxDeviceName.BackColor == warnColor)
        {
          textBoxDeviceName.Text = _hwNode.UserName;
          textBoxDeviceName.BackColor = _oldBackColor;
          return;
        }

        oldUserName = _hwNode.UserName;
        _hwNode.UserName = textBoxDeviceName.Text;

        if (cbPrevPortAddr.SelectedItem != null)
        {
          if (!string.IsNullOrEmpty(cbPrevPortAddr.SelectedItem.ToString()))
          {
            var slaveAddrPrevPort = HardwareNode.GetPrevPortAddr(" - ", cbPrevPortAddr.SelectedItem.ToString());
            _hwNode.EtherCATConfig.PreviousPortStationAddr = slaveAddrPrevPort - 999;
            _hwNode.ComputeECATPreviousHardwareNodeUidFromStationAddress(GetHardwareConfiguration());
          }
          else
          {
            _hwNode.EtherCATConfig.PreviousPortStationAddr = -1;
            _hwNode.EtherCATConfig.PreviousPortHardwareNodeUid = 0;
          }
        }

        // else: was just cleared by us, no event set
        if (cbPrevPort.SelectedItem != null)
        {
          _hwNode.EtherCATConfig.PreviousPort = _hwNode.EtherCATConfig.ConvertLabelToPort(_parentNode, _hwNode.EtherCATConfig.PreviousPortStationAddr,
            cbPrevPort.SelectedItem.ToString()); // store normal name
        }

        _mdiView.GetProjectConfig(out var projectName, out var configName);
        _hwmdiClient.HWMClient.RefreshHightlightedUserName(projectName, configName, _hwNode);
        _hwmdiClient.HWMClient.SetTreeNodeErrorState(projectName, configName);
        _hwmdiClient.HWMClient.SetProjectModified(projectName, true, true);
      }
      mdlData = new ModuleData();
      if (_hwNode != null)
      {
        mdlData.Name = _hwNode.UserName;
        mdlData.OldName = oldUserName;
      }
      _hwmdiClient.ChangedModuleData(mdlData);
      _bModified = false;
    }
    /// <summary>
    /// Transfers pending changes when the current control is left.
    /// </summary>
    public void LeaveCurrentControl()
    {
      // Tab and Enter in the name box route here; nothing happens when no edit is pending.
      if (!_bModified)
      {
        return;
      }
      ForceTransferData();
    }

    /// <summary>
    /// Sets the hardware node.
    /// </summary>
    /// <param name="hwNode">The hardware node.</param>
    public void SetHwNode(HardwareNode hwNode)
    {
      // Only swaps the node reference; the controls show the new node only after FillData is
      // called.
      _hwNode = hwNode;
    }

    /// <summary>
    /// Sets the device ID.
    /// </summary>
    /// <value>The device ID.</value>
    public int DeviceID
    {
      set
      {
        // Uses the invariant culture, so the digits do not depend on the user's locale settings.
        tbDeviceID.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-generated layout. It creates the controls, applies position, size and text from the
    /// form's resource file, and places the address controls inside groupBoxAddress. The
    /// constructor later moves or hides some of them.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(GenericEtherCatSlaveParametersPage));
      this.groupBoxAddress = new Panel();
      this.lblPreviousPort = new MyLabel();
      this.cbPrevPort = new MyComboBox();
      this.cbPrevPortAddr = new MyComboBox();
      this.lblPreviousAddr = new MyLabel();
      this.cbSlaveNumber2 = new MyComboBox();
      this.lblSubDevice2 = new MyLabel();
      this.cbSlaveNumber1 = new MyComboBox();
      this.lblSubDevice1 = new MyLabel();
      this.lblAddress = new MyLabel();
      this.tbDeviceID = new MyTextBox();
      this.lblDeviceID = new MyLabel();
      this.cbSlaveNumber = new MyComboBox();
      this.lblStationAddress = new MyLabel();
      this.textBoxAssignment = new MyTextBox();
      this.labelAssignment = new MyLabel();
      this.textBoxFilesize = new MyTextBox();
      this.labelFilesize = new MyLabel();
      this.textBoxFilename = new MyTextBox();
      this.labelFilename = new MyLabel();
      this.textBoxRevision = new MyTextBox();
      this.buttonLoadEsiFile = new MyButton();
      this.labelRevision = new MyLabel();
      this.textBoxDescription = new MyTextBox();
      this.labelDescription = new MyLabel();
      this.textBoxVendor = new MyTextBox();
      this.labelVendor = new MyLabel();
      this.textBoxDeviceName = new MyTextBox();
      this.labelName = new MyLabel();
      this.labelDevice = new MyLabel();
      this.labelProductCode = new MyLabel();
      this.textBoxProductCode = new MyTextBox();
      this.groupBoxAddress.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxAddress
      // 
      this.groupBoxAddress.Controls.Add(this.lblPreviousPort);
      this.groupBoxAddress.Controls.Add(this.cbPrevPort);
      this.groupBoxAddress.Controls.Add(this.cbPrevPortAddr);
      this.groupBoxAddress.Controls.Add(this.lblPreviousAddr);
      this.groupBoxAddress.Controls.Add(this.cbSlaveNumber2);
      this.groupBoxAddress.Controls.Add(this.lblSubDevice2);
      this.groupBoxAddress.Controls.Add(this.cbSlaveNumber1);
      this.groupBoxAddress.Controls.Add(this.lblSubDevice1);
      this.groupBoxAddress.Controls.Add(this.lblAddress);
      this.groupBoxAddress.Controls.Add(this.tbDeviceID);
      this.groupBoxAddress.Controls.Add(this.lblDeviceID);
      this.groupBoxAddress.Controls.Add(this.cbSlaveNumber);
      this.groupBoxAddress.Controls.Add(this.lblStationAddress);
      resources.ApplyResources(this.groupBoxAddress, "groupBoxAddress");
      this.groupBoxAddress.Name = "groupBoxAddress";
      // 
      // lblPreviousPort
      // 
      resources.ApplyResources(this.lblPreviousPort, "lblPreviousPort");
      this.lblPreviousPort.Name = "lblPreviousPort";
      // 
      // cbPrevPort
      // 
      this.cbPrevPort.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbPrevPort.FormattingEnabled = true;
      resources.ApplyResources(this.cbPrevPort, "cbPrevPort");
      this.cbPrevPort.Name = "cbPrevPort";
      // 
      // cbPrevPortAddr
      // 
      this.cbPrevPortAddr.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbPrevPortAddr.FormattingEnabled = true;
      resources.ApplyResources(this.cbPrevPortAddr, "cbPrevPortAddr");
      this.cbPrevPortAddr.Name = "cbPrevPortAddr";
      // 
      // lblPreviousAddr
      // 
      resources.ApplyResources(this.lblPreviousAddr, "lblPreviousAddr");
      this.lblPreviousAddr.Name = "lblPreviousAddr";
      // 
      // cbSlaveNumber2
      // 
      this.cbSlaveNumber2.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbSlaveNumber2.FormattingEnabled = true;
      resources.ApplyResources(this.cbSlaveNumber2, "cbSlaveNumber2");
      this.cbSlaveNumber2.Name = "cbSlaveNumber2";
      // 
      // lblSubDevice2
      // 
      resources.ApplyResources(this.lblSubDevice2, "lblSubDevice2");
      this.lblSubDevice2.Name = "lblSubDevice2";
      // 
      // cbSlaveNumber1
      // 
      this.cbSlaveNumber1.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbSlaveNumber1.FormattingEnabled = true;
      resources.ApplyResources(this.cbSlaveNumber1, "cbSlaveNumber1");
      this.cbSlaveNumber1.Name = "cbSlaveNumber1";
      // 
      // lblSubDevice1
      // 
      resources.ApplyResources(this.lblSubDevice1, "lblSubDevice1");
      this.lblSubDevice1.Name = "lblSubDevice1";
      // 
      // lblAddress
      // 
      this.lblAddress.BackColor = Color.FromArgb(0, 85, 142);
      resources.ApplyResources(this.lblAddress, "lblAddress");
      this.lblAddress.ForeColor = SystemColors.ControlLight;
      this.lblAddress.Name = "lblAddress";
      // 
      // tbDeviceID
      // 
      resources.ApplyResources(this.tbDeviceID, "tbDeviceID");
      this.tbDeviceID.Name = "tbDeviceID";
      this.tbDeviceID.ReadOnly = true;
      // 
      // lblDeviceID
      // 
      resources.ApplyResources(this.lblDeviceID, "lblDeviceID");
      this.lblDeviceID.Name = "lblDeviceID";
      // 
      // cbSlaveNumber
      // 
      this.cbSlaveNumber.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbSlaveNumber.FormattingEnabled = true;
      resources.ApplyResources(this.cbSlaveNumber, "cbSlaveNumber");
      this.cbSlaveNumber.Name = "cbSlaveNumber";
      // 
      // lblStationAddress
      // 
      resources.ApplyResources(this.lblStationAddress, "lblStationAddress");
      this.lblStationAddress.Name = "lblStationAddress";
      // 
      // textBoxAssignment
      // 
      resources.ApplyResources(this.textBoxAssignment, "textBoxAssignment");
      this.textBoxAssignment.Name = "textBoxAssignment";
      // 
      // labelAssignment
      // 
      resources.ApplyResources(this.labelAssignment, "labelAssignment");
      this.labelAssignment.Name = "labelAssignment";
      // 
      // textBoxFilesize
      // 
      resources.ApplyResources(this.textBoxFilesize, "textBoxFilesize");
      this.textBoxFilesize.Name = "textBoxFilesize";
      // 
      // labelFilesize
      // 
      resources.ApplyResources(this.labelFilesize, "labelFilesize");
      this.labelFilesize.Name = "labelFilesize";
      // 
      // textBoxFilename
      // 
      resources.ApplyResources(this.textBoxFilename, "textBoxFilename");
      this.textBoxFilename.Name = "textBoxFilename";
      // 
      // labelFilename
      // 
      resources.ApplyResources(this.labelFilename, "labelFilename");
      this.labelFilename.Name = "labelFilename";
      // 
      // textBoxRevision
      // 
      resources.ApplyResources(this.textBoxRevision, "textBoxRevision");
      this.textBoxRevision.Name = "textBoxRevision";
      // 
      // buttonLoadEsiFile
      // 
      resources.ApplyResources(this.buttonLoadEsiFile, "buttonLoadEsiFile");
      this.buttonLoadEsiFile.Name = "buttonLoadEsiFile";
      this.buttonLoadEsiFile.UseVisualStyleBackColor = true;
      // 
      // labelRevision
      // 
      resources.ApplyResources(this.labelRevision, "labelRevision");
      this.labelRevision.Name = "labelRevision";
      // 
      // textBoxDescription
      // 
      resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
      this.textBoxDescription.Name = "textBoxDescription";
      // 
      // labelDescription
      // 
      resources.ApplyResources(this.labelDescription, "labelDescription");
      this.labelDescription.Name = "labelDescription";
      // 
      // textBoxVendor
      // 
      resources.ApplyResources(this.textBoxVendor, "textBoxVendor");
      this.textBoxVendor.Name = "textBoxVendor";
      // 
      // labelVendor
      // 
      resources.ApplyResources(this.labelVendor, "labelVendor");
      this.labelVendor.Name = "labelVendor";
      // 
      // textBoxDeviceName
      // 
      resources.ApplyResources(this.textBoxDeviceName, "textBoxDeviceName");
      this.textBoxDeviceName.Name = "textBoxDeviceName";
      // 
      // labelName
      // 
      resources.ApplyResources(this.labelName, "labelName");
      this.labelName.Name = "labelName";
      // 
      // labelDevice
      // 
      this.labelDevice.BackColor = Color.FromArgb(0, 85, 142);
      resources.ApplyResources(this.labelDevice, "labelDevice");
      this.labelDevice.ForeColor = SystemColors.ControlLight;
      this.labelDevice.Name = "labelDevice";
      // 
      // labelProductCode
      // 
      resources.ApplyResources(this.labelProductCode, "labelProductCode");
      this.labelProductCode.Name = "labelProductCode";
      // 
      // textBoxProductCode
      // 
      resources.ApplyResources(this.textBoxProductCode, "textBoxProductCode");
      this.textBoxProductCode.Name = "textBoxProductCode";
      // 
      // GenericEtherCatSlaveParametersPage
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.textBoxProductCode);
      this.Controls.Add(this.labelProductCode);
      this.Controls.Add(this.textBoxAssignment);
      this.Controls.Add(this.labelAssignment);
      this.Controls.Add(this.textBoxFilesize);
      this.Controls.Add(this.labelFilesize);
      this.Controls.Add(this.textBoxFilename);
      this.Controls.Add(this.labelFilename);
      this.Controls.Add(this.groupBoxAddress);
      this.Controls.Add(this.textBoxRevision);
      this.Controls.Add(this.buttonLoadEsiFile);
      this.Controls.Add(this.labelRevision);
      this.Controls.Add(this.textBoxDescription);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.textBoxVendor);
      this.Controls.Add(this.labelVendor);
      this.Controls.Add(this.textBoxDeviceName);
      this.Controls.Add(this.labelName);
      this.Controls.Add(this.labelDevice);
      this.FormBorderStyle = FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GenericEtherCatSlaveParametersPage";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.groupBoxAddress.ResumeLayout(false);
      this.groupBoxAddress.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Derives one set of station addresses from a slave number: the node's own address and the
    /// next two, for sub devices. Each address is the slave number plus 999, plus 1 or 2 for the
    /// sub devices, so slave number 3 gives 1002, 1003 and 1004. A negative slave number shows -1,
    /// or "---" in the string properties.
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
        get => _slaveNo;
        set
        {
          // On a real change, every derived property name is announced, so each bound combo
          // redraws whatever its display member is.
          if (_slaveNo != value)
          {
            _slaveNo = value;
            NotifyPropertyChanged("SlaveNo");
            NotifyPropertyChanged("StationAddress");
            NotifyPropertyChanged("StationAddressString");

            NotifyPropertyChanged("StationAddress1");
            NotifyPropertyChanged("StationAddressString1");

            NotifyPropertyChanged("StationAddress2");
            NotifyPropertyChanged("StationAddressString2");
          }
        }
      }
      /// <summary>
      /// Value members of the two sub device combos: one and two above the node's own slave number.
      /// </summary>
      public int SlaveNo1
      {
        get => _slaveNo + 1;
      }
      public int SlaveNo2
      {
        get => _slaveNo + 2;
      }

      public int StationAddress
      {
        get
        {
          if (_slaveNo >= 0)
            return (_slaveNo + 999);
          else
            return -1;
        }
      }
      public int StationAddress1
      {
        get
        {
          if (_slaveNo >= 0)
            return (_slaveNo + 999 + 1);
          else
            return -1;
        }
      }
      public int StationAddress2
      {
        get
        {
          if (_slaveNo >= 0)
            return (_slaveNo + 999 + 2);
          else
            return -1;
        }
      }

      public string StationAddressString
      {
        get
        {
          if (_slaveNo >= 0)
            return Convert.ToString(_slaveNo + 999);
          else
            return "---";
        }
      }
      public string StationAddressString1
      {
        get
        {
          if (_slaveNo >= 0)
            return Convert.ToString(_slaveNo + 999 + 1);
          else
            return "---";
        }
      }
      public string StationAddressString2
      {
        get
        {
          if (_slaveNo >= 0)
            return Convert.ToString(_slaveNo + 999 + 2);
          else
            return "---";
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      private void NotifyPropertyChanged(string propertyName)
      {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
