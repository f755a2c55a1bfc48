/*
 * Shows live readings for four analog inputs of one I/O module in a borderless form, each as an
 * alias box, a value box and a gauge. The constructor works out the module's logical address from
 * its place among its siblings. It then builds register-number strings for each channel's value,
 * trailing pointers, limits and status word. UpdateIos fills the alias boxes and tooltips from the
 * project's I/O list. SetSetupMode registers 24 cyclic update items with the shared Jet32 adapter
 * and connects. The items' ValueChanged handlers and the connection-state handler marshal every
 * gauge and text change onto the UI thread with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Controls.Setup;
using FenvoDor.Interfaces;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace FenvoDor.ViewClasses
{
  public partial class AI4AnalogInputPage : Form, IUpdateIos
  {
    #region Constants

    /// <summary>
    /// Base item IDs for the four-item blocks of each kind. Value items use IDs 0 to 3, then
    /// trail-min 4 to 7, trail-max 8 to 11, status 12 to 15, limit-min 16 to 19 and limit-max 20 to
    /// 23. The handlers subtract the base from the parsed item ID to get the channel ordinal, so
    /// these must match the IDs passed in SetSetupMode.
    /// </summary>
    private const int FirstTrailPointerMinItemIdx = 4;
    private const int FirstTrailPointerMaxItemIdx = 8;
    private const int FirstStatusInputItemIdx = 12;
    private const int FirstLimitMinItemIdx = 16;
    private const int FirstLimitMaxItemIdx = 20;
    /// <summary>
    /// Selector values passed to UpdateTrailPointer and UpdateLimit to choose the lower or upper
    /// end of a gauge.
    /// </summary>
    private const int Min = 1;
    private const int Max = 2;

    #endregion

    #region Fields

    private readonly HardwareManagerMDIView _mdiView;
    private readonly HardwareManagerMDIClient _hwmdiClient;
    /// <summary>
    /// Alias boxes, value boxes and gauges, each held in channel order so that index ordinal-1
    /// addresses channel 1 to 4 in every Update method.
    /// </summary>
    private readonly List<TextBox> _tbAliases;
    private readonly List<TextBox> _tbValues;
    private readonly List<Solnolia.Controls.GaugeControl> _gcGauges;
    private readonly HardwareNode _hardwareNode;
    private readonly ControllerData _controllerData;
    private readonly string _strContID;
    /// <summary>
    /// Register-number mask from the controller's XML data. It turns the module address and a
    /// per-channel field number into the register strings below.
    /// </summary>
    private readonly RegisterIOMask _registerNumberMask;
    /// <summary>
    /// Register numbers stay null when no controller XML data is found in the constructor.
    /// </summary>
    private readonly string _strInput1RegNo;
    private readonly string _strInput2RegNo;
    private readonly string _strInput3RegNo;
    private readonly string _strInput4RegNo;
    private readonly string _strTrailPointer1Min;
    private readonly string _strTrailPointer1Max;
    private readonly string _strTrailPointer2Min;
    private readonly string _strTrailPointer2Max;
    private readonly string _strTrailPointer3Min;
    private readonly string _strTrailPointer3Max;
    private readonly string _strTrailPointer4Min;
    private readonly string _strTrailPointer4Max;
    private readonly string _strLimit1Min;
    private readonly string _strLimit1Max;
    private readonly string _strLimit2Min;
    private readonly string _strLimit2Max;
    private readonly string _strLimit3Min;
    private readonly string _strLimit3Max;
    private readonly string _strLimit4Min;
    private readonly string _strLimit4Max;
    private readonly string _strStatusInput1;
    private readonly string _strStatusInput2;
    private readonly string _strStatusInput3;
    private readonly string _strStatusInput4;
    private readonly JetConnectionParam _connectionParam;

    /// <summary>
    /// True only between entering and leaving setup mode. Dispose and the connection-state handler
    /// check it before touching the adapter or the controls.
    /// </summary>
    private bool _bSetupMode;
    private readonly IJet32Adapter _jet32Adapter;
    /// <summary>
    /// The update group and its 24 items are created on the first switch into setup mode and stay
    /// null until then. SetConnectionState relies on this and checks each item for null.
    /// </summary>
    private DOJetUpdateGroup _doJetUpdateGroup;
    private DOJetUpdateItem _doJetUpdate1Item;
    private DOJetUpdateItem _doJetUpdate2Item;
    private DOJetUpdateItem _doJetUpdate3Item;
    private DOJetUpdateItem _doJetUpdate4Item;
    private DOJetUpdateItem _doJetTrailPtr1MinItem;
    private DOJetUpdateItem _doJetTrailPtr1MaxItem;
    private DOJetUpdateItem _doJetTrailPtr2MinItem;
    private DOJetUpdateItem _doJetTrailPtr2MaxItem;
    private DOJetUpdateItem _doJetTrailPtr3MinItem;
    private DOJetUpdateItem _doJetTrailPtr3MaxItem;
    private DOJetUpdateItem _doJetTrailPtr4MinItem;
    private DOJetUpdateItem _doJetTrailPtr4MaxItem;
    private DOJetUpdateItem _doJetStatusInput1Item;
    private DOJetUpdateItem _doJetStatusInput2Item;
    private DOJetUpdateItem _doJetStatusInput3Item;
    private DOJetUpdateItem _doJetStatusInput4Item;
    private DOJetUpdateItem _doJetLimit1MinItem;
    private DOJetUpdateItem _doJetLimit1MaxItem;
    private DOJetUpdateItem _doJetLimit2MinItem;
    private DOJetUpdateItem _doJetLimit2MaxItem;
    private DOJetUpdateItem _doJetLimit3MinItem;
    private DOJetUpdateItem _doJetLimit3MaxItem;
    private DOJetUpdateItem _doJetLimit4MinItem;
    private DOJetUpdateItem _doJetLimit4MaxItem;
    private IOInfos _ioInfos;
    /// <summary>
    /// Module number from the hardware node and bus node number from the parent's BusNodeID.
    /// UpdateIos matches I/O addresses against both. The bus node number stays -1 when no parent
    /// node is found.
    /// </summary>
    private int _moduleNumber;
    private int _busNodeNumber;
    /// <summary>
    /// One tooltip per alias box, holding the I/O comment.
    /// </summary>
    private ToolTip[] _tooltips;

    #endregion

    public AI4AnalogInputPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode, string strContID, Solnolia.Common.Workspace.ProjectContext prjContext,
      IControllerData cData)
    {
      // The designer controls must exist before the lists below are built from them.
      InitializeComponent();
      _mdiView = mdiView;
      _hwmdiClient = hwmdiClient;
      _hardwareNode = hwNode;
      _controllerData = cData as ControllerData;
      _strContID = strContID;
      _busNodeNumber = -1;

      string strProject, strController;
      _mdiView.GetProjectConfig(out strProject, out strController);

      // An explicit controller ID takes precedence. Without one, the main controller of the
      // current project configuration is used.
      var xmlControllerData = !string.IsNullOrEmpty(_strContID) ? _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_strContID) : _hwmdiClient.HWMClient.GetMainControllerData(strProject, strController);
      if (xmlControllerData != null)
      {
        _registerNumberMask = xmlControllerData.RegisterNumberMask;
        int fixedModules = 0;
        var list = new List<HardwareNode>();
        var hwCfg = prjContext.HardwareConfig as HardwareConfiguration;
        if (hwCfg != null)
        {
          // The parent node supplies the bus node ID and the sibling list used to place this
          // module.
          var parentNode = hwCfg.FindParentFromChild(_hardwareNode, list);
          if (parentNode != null)
          {
            // int.TryParse sets the out value to 0 when BusNodeID doesn't parse, overwriting the
            // -1 default.
            int.TryParse(parentNode.BusNodeID, out _busNodeNumber);
            var xmlData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(parentNode.ID);
            int idx = parentNode.ArrChildNodes.IndexOf(_hardwareNode);
            // The address starts at the module's index among its siblings plus two. It loses one
            // for each earlier sibling that the parent marks as fixed, or whose own data has
            // NoModuleCount set. Example: at index 3, with one fixed sibling before it, the
            // address is 3+2-1 = 4.
            int nMyLogicalAddress = idx + 2;
            for (int i = 0; i < idx; i++)
            {
              var childNode = parentNode.ArrChildNodes[i];
              if (childNode != null)
              {
                bool bFixed = xmlData.IsChildNodeFixed(childNode.ID);
                if (bFixed)
                  nMyLogicalAddress--;
                else
                {
                  var childData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(childNode.ID);
                  if (childData != null && childData.NoModuleCount)
                    nMyLogicalAddress--;
                }
              }
            }
            // Despite its name, fixedModules receives the computed logical address. It stays 0
            // when there is no hardware configuration or parent.
            fixedModules = nMyLogicalAddress;
          }
        }
        // Channels 1 to 4 use field numbers 2 to 5, the same 2-based numbering that UpdateIos
        // matches with nIdx + 2.
        _strInput1RegNo = _registerNumberMask.FillIOMask(-1, fixedModules, 2, -1, -1, -1);
        _strInput2RegNo = _registerNumberMask.FillIOMask(-1, fixedModules, 3, -1, -1, -1);
        _strInput3RegNo = _registerNumberMask.FillIOMask(-1, fixedModules, 4, -1, -1, -1);
        _strInput4RegNo = _registerNumberMask.FillIOMask(-1, fixedModules, 5, -1, -1, -1);
        // The per-channel register fields step by 100 between channels: 11xx for channel 1, 12xx
        // for channel 2, 13xx for channel 3 and 14xx for channel 4. Within a channel the offset is
        // the same: 20/21 for the trailing pointers, 08/09 for the limits and 00 for the status
        // word.
        _strTrailPointer1Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1120, -1, -1, -1);
        _strTrailPointer1Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1121, -1, -1, -1);
        _strTrailPointer2Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1220, -1, -1, -1);
        _strTrailPointer2Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1221, -1, -1, -1);
        _strTrailPointer3Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1320, -1, -1, -1);
        _strTrailPointer3Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1321, -1, -1, -1);
        _strTrailPointer4Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1420, -1, -1, -1);
        _strTrailPointer4Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1421, -1, -1, -1);
        _strLimit1Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1108, -1, -1, -1);
        _strLimit1Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1109, -1, -1, -1);
        _strLimit2Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1208, -1, -1, -1);
        _strLimit2Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1209, -1, -1, -1);
        _strLimit3Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1308, -1, -1, -1);
        _strLimit3Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1309, -1, -1, -1);
        _strLimit4Min = _registerNumberMask.FillIOMask(-1, fixedModules, 1408, -1, -1, -1);
        _strLimit4Max = _registerNumberMask.FillIOMask(-1, fixedModules, 1409, -1, -1, -1);
        _strStatusInput1 = _registerNumberMask.FillIOMask(-1, fixedModules, 1100, -1, -1, -1);
        _strStatusInput2 = _registerNumberMask.FillIOMask(-1, fixedModules, 1200, -1, -1, -1);
        _strStatusInput3 = _registerNumberMask.FillIOMask(-1, fixedModules, 1300, -1, -1, -1);
        _strStatusInput4 = _registerNumberMask.FillIOMask(-1, fixedModules, 1400, -1, -1, -1);
      }

      if (_controllerData != null)
      {
        _connectionParam = _controllerData.ConnectionParam;
        // The adapter is fetched for the controller's connection parameters. Connect, Disconnect
        // and the cyclic update group all go through this one instance.
        _jet32Adapter = Jet32Adapter.Get(_connectionParam);
      }

      _tbAliases = new List<TextBox> {textBoxAI1, textBoxAI2, textBoxAI3, textBoxAI4};
      _tbValues = new List<TextBox> { textBoxValue1, textBoxValue2, textBoxValue3, textBoxValue4 };

      // The value boxes start with the offline read-only colour. SetSetupMode and
      // SetConnectionState swap it for the online or disconnected colour.
      foreach (var tb in _tbValues)
        tb.BackColor = SetupColors.ReadOnlyBackground;

      _gcGauges = new List<Solnolia.Controls.GaugeControl>() {gaugeControl1, gaugeControl2, gaugeControl3, gaugeControl4};
      // These defaults override the designer values and place everything at 50 percent. Through
      // ValueToPercent, 50 percent corresponds to a raw value of 0. The gauges stay disabled until
      // setup mode enables them.
      foreach (var gc in _gcGauges)
      {
        gc.Enabled = false;
        gc.GaugeColor = System.Drawing.Color.FromArgb(187, 188, 102);
        gc.GaugeColorLimited = System.Drawing.Color.FromArgb(226, 139, 106);
        gc.TrailingIndicatorMin = 50;
        gc.TrailingIndicatorMax = 50;
        gc.LimitMin = 10;
        gc.LimitMinReached = false;
        gc.LimitMax = 90;
        gc.LimitMaxReached = false;
        gc.Value = 50;
        gc.ZeroLine = 50;
      }

      _ioInfos = new IOInfos(this);
      _tooltips = new ToolTip[_tbAliases.Count];
      // new ToolTip[n] holds only nulls, so Select replaces every slot with its own ToolTip
      // instance.
      _tooltips = _tooltips.Select(t => new ToolTip()).ToArray();
      _moduleNumber = _hardwareNode.IOModuleNr;
      _bSetupMode = false;

      // Fill the alias boxes once at construction. The caller can repeat this later through
      // IUpdateIos.
      UpdateIos();
    }

    #region IUpdateIos

    /// <summary>
    /// Reloads the I/O list from the client and shows, for each of the four channels, the name and
    /// comment of the matching I/O, or blanks when none matches.
    /// </summary>
    public void UpdateIos()
    {
      _ioInfos.Clear();
      _hwmdiClient.GetIOs(_ioInfos);
      for (var nIdx = 0; nIdx < _tbAliases.Count; nIdx++)
      {
        // The address is split into decimal fields: digits 7 to 8 hold the bus node, 5 to 6 the
        // module and the last 4 the channel. Example: 102030004 gives 2030004/1000000 = 2 for the
        // bus node, 30004/10000 = 3 for the module and 4 for the channel, which matches nIdx 2,
        // the third box. Only the first match is used.
        var ioinfo = _ioInfos.IoInfos.FirstOrDefault(i => (i.Address % 100000000) / 1000000 == _busNodeNumber && (i.Address % 1000000) / 10000 == _moduleNumber && (i.Address % 10000) == nIdx + 2);
        if (ioinfo != null)
        {
          _tbAliases[nIdx].Text = ioinfo.Name;
          _tooltips[nIdx].SetToolTip(_tbAliases[nIdx], ioinfo.Comment);
        }
        else
        {
          // Blank both text and tooltip so that an alias removed since the last call doesn't
          // linger.
          _tbAliases[nIdx].Text = string.Empty;
          _tooltips[nIdx].SetToolTip(_tbAliases[nIdx], string.Empty);
        }
      }
    }

    /// <summary>
    /// Switches live monitoring on or off. Repeated calls with the same state do nothing.
    /// </summary>
    public void SetSetupMode(bool bSetupMode)
    {
      if (_bSetupMode == bSetupMode)
        return;
      // BeginInvoke in the handlers needs a window handle. The switch is refused before the handle
      // exists, and _bSetupMode is left unchanged so a later call can retry.
      if (!IsHandleCreated)
        return;

      _bSetupMode = bSetupMode;
      if (_bSetupMode)
      {
        // Each item wraps one register read through the adapter and carries an ID. The handler for
        // that kind later parses the ID to find the channel. Example: the trail-min item for
        // channel 3 gets ID 4+2 = 6, and its handler computes 6-4+1 = 3.
        var jet32RemoteAccessRegister1 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strInput1RegNo));
        _doJetUpdate1Item = new DOJetUpdateItem(jet32RemoteAccessRegister1, "int", 0);
        _doJetUpdate1Item.ValueChanged += DoJetUpdateItemOnValue1Changed;
        var jet32RemoteAccessRegister2 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strInput2RegNo));
        _doJetUpdate2Item = new DOJetUpdateItem(jet32RemoteAccessRegister2, "int", 1);
        _doJetUpdate2Item.ValueChanged += DoJetUpdateItemOnValue2Changed;
        var jet32RemoteAccessRegister3 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strInput3RegNo));
        _doJetUpdate3Item = new DOJetUpdateItem(jet32RemoteAccessRegister3, "int", 2);
        _doJetUpdate3Item.ValueChanged += DoJetUpdateItemOnValue3Changed;
        var jet32RemoteAccessRegister4 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strInput4RegNo));
        _doJetUpdate4Item = new DOJetUpdateItem(jet32RemoteAccessRegister4, "int", 3);
        _doJetUpdate4Item.ValueChanged += DoJetUpdateItemOnValue4Changed;
        var jet32RemoteAccessRegister5 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer1Min));
        _doJetTrailPtr1MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister5, "int", FirstTrailPointerMinItemIdx + 0);
        _doJetTrailPtr1MinItem.ValueChanged += DoJetUpdateTrailPtrMinChanged;
        var jet32RemoteAccessRegister6 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer2Min));
        _doJetTrailPtr2MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister6, "int", FirstTrailPointerMinItemIdx + 1);
        _doJetTrailPtr2MinItem.ValueChanged += DoJetUpdateTrailPtrMinChanged;
        var jet32RemoteAccessRegister7 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer3Min));
        _doJetTrailPtr3MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister7, "int", FirstTrailPointerMinItemIdx + 2);
        _doJetTrailPtr3MinItem.ValueChanged += DoJetUpdateTrailPtrMinChanged;
        var jet32RemoteAccessRegister8 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer4Min));
        _doJetTrailPtr4MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister8, "int", FirstTrailPointerMinItemIdx + 3);
        _doJetTrailPtr4MinItem.ValueChanged += DoJetUpdateTrailPtrMinChanged;
        var jet32RemoteAccessRegister9 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer1Max));
        _doJetTrailPtr1MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister9, "int", FirstTrailPointerMaxItemIdx + 0);
        _doJetTrailPtr1MaxItem.ValueChanged += DoJetUpdateTrailPtrMaxChanged;
        var jet32RemoteAccessRegister10 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer2Max));
        _doJetTrailPtr2MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister10, "int", FirstTrailPointerMaxItemIdx + 1);
        _doJetTrailPtr2MaxItem.ValueChanged += DoJetUpdateTrailPtrMaxChanged;
        var jet32RemoteAccessRegister11 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer3Max));
        _doJetTrailPtr3MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister11, "int", FirstTrailPointerMaxItemIdx + 2);
        _doJetTrailPtr3MaxItem.ValueChanged += DoJetUpdateTrailPtrMaxChanged;
        var jet32RemoteAccessRegister12 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer4Max));
        _doJetTrailPtr4MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister12, "int", FirstTrailPointerMaxItemIdx + 3);
        _doJetTrailPtr4MaxItem.ValueChanged += DoJetUpdateTrailPtrMaxChanged;
        var jet32RemoteAccessRegister13 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strStatusInput1));
        _doJetStatusInput1Item = new DOJetUpdateItem(jet32RemoteAccessRegister13, "int", FirstStatusInputItemIdx + 0);
        _doJetStatusInput1Item.ValueChanged += DoJetUpdateStatusChanged;
        var jet32RemoteAccessRegister14 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strStatusInput2));
        _doJetStatusInput2Item = new DOJetUpdateItem(jet32RemoteAccessRegister14, "int", FirstStatusInputItemIdx + 1);
        _doJetStatusInput2Item.ValueChanged += DoJetUpdateStatusChanged;
        var jet32RemoteAccessRegister15 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strStatusInput3));
        _doJetStatusInput3Item = new DOJetUpdateItem(jet32RemoteAccessRegister15, "int", FirstStatusInputItemIdx + 2);
        _doJetStatusInput3Item.ValueChanged += DoJetUpdateStatusChanged;
        var jet32RemoteAccessRegister16 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strStatusInput4));
        _doJetStatusInput4Item = new DOJetUpdateItem(jet32RemoteAccessRegister16, "int", FirstStatusInputItemIdx + 3);
        _doJetStatusInput4Item.ValueChanged += DoJetUpdateStatusChanged;
        var jet32RemoteAccessRegister17 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit1Min));
        _doJetLimit1MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister17, "int", FirstLimitMinItemIdx + 0);
        _doJetLimit1MinItem.ValueChanged += DoJetUpdateLimitMinChanged;
        var jet32RemoteAccessRegister18 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit2Min));
        _doJetLimit2MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister18, "int", FirstLimitMinItemIdx + 1);
        _doJetLimit2MinItem.ValueChanged += DoJetUpdateLimitMinChanged;
        var jet32RemoteAccessRegister19 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit3Min));
        _doJetLimit3MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister19, "int", FirstLimitMinItemIdx + 2);
        _doJetLimit3MinItem.ValueChanged += DoJetUpdateLimitMinChanged;
        var jet32RemoteAccessRegister20 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit4Min));
        _doJetLimit4MinItem = new DOJetUpdateItem(jet32RemoteAccessRegister20, "int", FirstLimitMinItemIdx + 3);
        _doJetLimit4MinItem.ValueChanged += DoJetUpdateLimitMinChanged;
        var jet32RemoteAccessRegister21 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit1Max));
        _doJetLimit1MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister21, "int", FirstLimitMaxItemIdx + 0);
        _doJetLimit1MaxItem.ValueChanged += DoJetUpdateLimitMaxChanged;
        var jet32RemoteAccessRegister22 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit2Max));
        _doJetLimit2MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister22, "int", FirstLimitMaxItemIdx + 1);
        _doJetLimit2MaxItem.ValueChanged += DoJetUpdateLimitMaxChanged;
        var jet32RemoteAccessRegister23 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit3Max));
        _doJetLimit3MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister23, "int", FirstLimitMaxItemIdx + 2);
        _doJetLimit3MaxItem.ValueChanged += DoJetUpdateLimitMaxChanged;
        var jet32RemoteAccessRegister24 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit4Max));
        _doJetLimit4MaxItem = new DOJetUpdateItem(jet32RemoteAccessRegister24, "int", FirstLimitMaxItemIdx + 3);
        _doJetLimit4MaxItem.ValueChanged += DoJetUpdateLimitMaxChanged;

        // Every item must be in the group before it is added to the adapter's cyclic update. Only
        // grouped items are polled and raise ValueChanged.
        _doJetUpdateGroup = new DOJetUpdateGroup();
        _doJetUpdateGroup.Items.Add(_doJetUpdate1Item);
        _doJetUpdateGroup.Items.Add(_doJetUpdate2Item);
        _doJetUpdateGroup.Items.Add(_doJetUpdate3Item);
        _doJetUpdateGroup.Items.Add(_doJetUpdate4Item);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr1MinItem);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr1MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr2MinItem);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr2MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr3MinItem);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr3MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr4MinItem);
        _doJetUpdateGroup.Items.Add(_doJetTrailPtr4MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit1MinItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit2MinItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit3MinItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit4MinItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit1MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit2MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit3MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetLimit4MaxItem);
        _doJetUpdateGroup.Items.Add(_doJetStatusInput1Item);
        _doJetUpdateGroup.Items.Add(_doJetStatusInput2Item);
        _doJetUpdateGroup.Items.Add(_doJetStatusInput3Item);
        _doJetUpdateGroup.Items.Add(_doJetStatusInput4Item);
        _jet32Adapter.CyclicUpdate.AddGroup(_doJetUpdateGroup);
        // While the state reports ListeningError, Connect is retried up to ten more times at 50 ms
        // intervals. The calling thread can block for about half a second.
        _jet32Adapter.Connect();
        var bGreyed = _jet32Adapter.ConnectionState == JetConnectionState.ListeningError;
        for(int i = 0; bGreyed && i < 10; i++)
        {
          System.Threading.Thread.Sleep(50);
          _jet32Adapter.Connect();
          bGreyed = _jet32Adapter.ConnectionState == JetConnectionState.ListeningError;
        }
        // The value boxes show the disconnected colour only when the retries never left
        // ListeningError.
        foreach(var tb in _tbValues)
          tb.BackColor = bGreyed ? SetupColors.DisconnectedBackground : SetupColors.OnlineReadOnlyBackground;
        // The subscription comes after the initial colouring, so later state changes repaint
        // through SetConnectionState.
        _jet32Adapter.ConnectionStateChanged += Jet32AdapterOnConnectionStateChanged;
      }
      else
      {
        // Teardown in the same order as Dispose uses: stop listening, stop polling, then
        // disconnect.
        _jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
        _jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
        _jet32Adapter.Disconnect();
        foreach (var tb in _tbValues)
          tb.BackColor = SetupColors.ReadOnlyBackground;
      }
      // Gauges are interactive only while live values flow.
      foreach (var gc in _gcGauges)
        gc.Enabled = _bSetupMode;
    }
    #endregion

    /// <summary>
    /// Syncs this page with the client's current setup-mode flag.
    /// </summary>
    public void CheckSetupMode()
    {
      SetSetupMode(_hwmdiClient.GetSetupMode());
    }

    #region Update gauges

    /// <summary>
    /// Maps a signed 16-bit range onto 0 to 100 percent with 0 at the midpoint. For example, -32768
    /// gives 0, 0 gives 50, 16384 gives 75 and 32767 gives just under 100. Values outside that
    /// range yield percentages below 0 or above 100.
    /// </summary>
    private double ValueToPercent(int value)
    {
      return (((double) value) * 50 / 32768) + 50;
    }

    /// <summary>
    /// The four value handlers differ only in the ordinal they pass. The value is read on the
    /// thread raising the event and captured, so the UI later shows the value seen at event time.
    /// </summary>
    private void DoJetUpdateItemOnValue1Changed(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        var nValue = item.OnlineValue;
        // BeginInvoke queues the update on the form's UI thread without waiting, since the control
        // may not be touched from the event thread.
        BeginInvoke(new Action(() => UpdateValue(1, nValue)));
      }
    }

    private void DoJetUpdateItemOnValue2Changed(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        var nValue = item.OnlineValue;
        BeginInvoke(new Action(() => UpdateValue(2, nValue)));
      }
    }

    private void DoJetUpdateItemOnValue3Changed(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        var nValue = item.OnlineValue;
        BeginInvoke(new Action(() => UpdateValue(3, nValue)));
      }
    }

    private void DoJetUpdateItemOnValue4Changed(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        var nValue = item.OnlineValue;
        BeginInvoke(new Action(() => UpdateValue(4, nValue)));
      }
    }

    /// <summary>
    /// Writes the raw value to the channel's text box and its percentage to the gauge. Ordinals
    /// outside 1 to 4 are ignored.
    /// </summary>
    private void UpdateValue(int nOrdinal, int nValue)
    {
      if (nOrdinal < 1 || nOrdinal > 4)
        return;

      // Invariant culture keeps the text independent of the user's regional settings.
      _tbValues[nOrdinal - 1].Text = nValue.ToString(CultureInfo.InvariantCulture);
      _gcGauges[nOrdinal - 1].Value = ValueToPercent(nValue);
    }

    private void DoJetUpdateTrailPtrMinChanged(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        // If the ID doesn't parse, nId is 0 and the ordinal becomes -3, which UpdateTrailPointer
        // rejects.
        int.TryParse(item.ID, out var nId);
        var nValue = item.OnlineValue;
        // Example: ID 7 gives 7-4+1 = 4, the fourth gauge's lower trailing indicator.
        BeginInvoke(new Action(() => UpdateTrailPointer(Min, nId - FirstTrailPointerMinItemIdx + 1, nValue)));
      }
    }
    private void DoJetUpdateTrailPtrMaxChanged(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        int.TryParse(item.ID, out var nId);
        var nValue = item.OnlineValue;
        // Example: ID 8 gives 8-8+1 = 1, the first gauge's upper trailing indicator.
        BeginInvoke(new Action(() => UpdateTrailPointer(Max, nId - FirstTrailPointerMaxItemIdx + 1, nValue)));
      }
    }
    /// <summary>
    /// Moves one end of a gauge's trailing indicators, scaled like the value through
    /// ValueToPercent.
    /// </summary>
    private void UpdateTrailPointer(int nMinMax, int nOrdinal, int nValue)
    {
      if (nOrdinal < 1 || nOrdinal > 4)
        return;

      if (nMinMax == Min)
        _gcGauges[nOrdinal - 1].TrailingIndicatorMin = ValueToPercent(nValue);
      else
        _gcGauges[nOrdinal - 1].TrailingIndicatorMax = ValueToPercent(nValue);
    }
    private void DoJetUpdateStatusChanged(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        int.TryParse(item.ID, out var nId);
        var nValue = item.OnlineValue;
        // Example: ID 13 gives 13-12+1 = 2, so status word changes for channel 2 drive gauge 2's
        // limit flags.
        BeginInvoke(new Action(() => UpdateStatusInput(nId - FirstStatusInputItemIdx + 1, nValue)));
      }
    }

    /// <summary>
    /// Only two bits of the status word are read. One sets the gauge's lower limit-reached flag and
    /// the other its upper flag. All other bits are ignored.
    /// </summary>
    private void UpdateStatusInput(int nOrdinal, int nValue)
    {
      if (nOrdinal < 1 || nOrdinal > 4)
        return;

      _gcGauges[nOrdinal - 1].LimitMinReached = (nValue & 0x00080000) != 0;
      _gcGauges[nOrdinal - 1].LimitMaxReached = (nValue & 0x00100000) != 0;
    }
    private void DoJetUpdateLimitMinChanged(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        int.TryParse(item.ID, out var nId);
        var nValue = item.OnlineValue;
        // Example: ID 18 gives 18-16+1 = 3, the third gauge's lower limit.
        BeginInvoke(new Action(() => UpdateLimit(Min, nId - FirstLimitMinItemIdx + 1, nValue)));
      }
    }
    private void DoJetUpdateLimitMaxChanged(object src, EventArgs eventArgs)
    {
      var item = src as DOJetUpdateItem;
      if (item != null)
      {
        int.TryParse(item.ID, out var nId);
        var nValue = item.OnlineValue;
        // Example: ID 23 gives 23-20+1 = 4, the fourth gauge's upper limit.
        BeginInvoke(new Action(() => UpdateLimit(Max, nId - FirstLimitMaxItemIdx + 1, nValue)));
      }
    }
    /// <summary>
    /// Sets one of a gauge's limit marks, using the same percentage scale as the value.
    /// </summary>
    private void UpdateLimit(int nMinMax, int nOrdinal, int nValue)
    {
      if (nOrdinal < 1 || nOrdinal > 4)
        return;

      if (nMinMax == Min)
        _gcGauges[nOrdinal - 1].LimitMin = ValueToPercent(nValue);
      else
        _gcGauges[nOrdinal - 1].LimitMax = ValueToPercent(nValue);
    }

    #endregion

    #region Jet32Events
    /// <summary>
    /// The adapter may raise this on another thread, so the work is queued to the UI thread. Events
    /// arriving outside setup mode are dropped.
    /// </summary>
    private void Jet32AdapterOnConnectionStateChanged(object sender, EventArgs eventArgs)
    {
      if (!_bSetupMode)
        return;
      BeginInvoke(new Action(SetConnectionState), null);
    }

    /// <summary>
    /// Runs on the UI thread and recolours the value boxes for the current state.
    /// </summary>
    private void SetConnectionState()
    {
      // On reaching Online, every current online value is pushed again. Each update is queued with
      // its own BeginInvoke, so they all run after this method returns. The null checks cover
      // items that have not been created yet.
      if (_jet32Adapter.ConnectionState == JetConnectionState.Online)
      {
        foreach(var tb in _tbValues)
          tb.BackColor = SetupColors.OnlineReadOnlyBackground;

        if(_doJetUpdate1Item != null)
          BeginInvoke(new Action(() => UpdateValue(1, _doJetUpdate1Item.OnlineValue)));
        if (_doJetUpdate2Item != null)
          BeginInvoke(new Action(() => UpdateValue(2, _doJetUpdate2Item.OnlineValue)));
        if (_doJetUpdate3Item != null)
          BeginInvoke(new Action(() => UpdateValue(3, _doJetUpdate3Item.OnlineValue)));
        if (_doJetUpdate4Item != null)
          BeginInvoke(new Action(() => UpdateValue(4, _doJetUpdate4Item.OnlineValue)));
        if (_doJetTrailPtr1MinItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Min, 1, _doJetTrailPtr1MinItem.OnlineValue)));
        if (_doJetTrailPtr2MinItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Min, 2, _doJetTrailPtr2MinItem.OnlineValue)));
        if (_doJetTrailPtr3MinItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Min, 3, _doJetTrailPtr3MinItem.OnlineValue)));
        if (_doJetTrailPtr4MinItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Min, 4, _doJetTrailPtr4MinItem.OnlineValue)));
        if (_doJetTrailPtr1MaxItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Max, 1, _doJetTrailPtr1MaxItem.OnlineValue)));
        if (_doJetTrailPtr2MaxItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Max, 2, _doJetTrailPtr2MaxItem.OnlineValue)));
        if (_doJetTrailPtr3MaxItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Max, 3, _doJetTrailPtr3MaxItem.OnlineValue)));
        if (_doJetTrailPtr4MaxItem != null)
          BeginInvoke(new Action(() => UpdateTrailPointer(Max, 4, _doJetTrailPtr4MaxItem.OnlineValue)));
        if (_doJetStatusInput1Item != null)
          BeginInvoke(new Action(() => UpdateStatusInput(1, _doJetStatusInput1Item.OnlineValue)));
        if (_doJetStatusInput2Item != null)
          BeginInvoke(new Action(() => UpdateStatusInput(2, _doJetStatusInput2Item.OnlineValue)));
        if (_doJetStatusInput3Item != null)
          BeginInvoke(new Action(() => UpdateStatusInput(3, _doJetStatusInput3Item.OnlineValue)));
        if (_doJetStatusInput4Item != null)
          BeginInvoke(new Action(() => UpdateStatusInput(4, _doJetStatusInput4Item.OnlineValue)));
        if (_doJetLimit1MinItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Min, 1, _doJetLimit1MinItem.OnlineValue)));
        if (_doJetLimit2MinItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Min, 2, _doJetLimit2MinItem.OnlineValue)));
        if (_doJetLimit3MinItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Min, 3, _doJetLimit3MinItem.OnlineValue)));
        if (_doJetLimit4MinItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Min, 4, _doJetLimit4MinItem.OnlineValue)));
        if (_doJetLimit1MaxItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Max, 1, _doJetLimit1MaxItem.OnlineValue)));
        if (_doJetLimit2MaxItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Max, 2, _doJetLimit2MaxItem.OnlineValue)));
        if (_doJetLimit3MaxItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Max, 3, _doJetLimit3MaxItem.OnlineValue)));
        if (_doJetLimit4MaxItem != null)
          BeginInvoke(new Action(() => UpdateLimit(Max, 4, _doJetLimit4MaxItem.OnlineValue)));

      }
      else if (_jet32Adapter.ConnectionState == JetConnectionState.ListeningError || _jet32Adapter.ConnectionState == JetConnectionState.Connecting)
      {
        foreach (var tb in _tbValues)
          tb.BackColor = SetupColors.DisconnectedBackground;
      }
    }
    #endregion
  }
}
