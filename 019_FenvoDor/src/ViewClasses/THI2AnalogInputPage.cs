/*
 * Shows a temperature module's two analog input channels as live values, unit labels and gauges,
 * and names each channel from the controller's I/O list. The constructor works out the module's
 * offset from its place among its parent's children and derives thirteen register numbers from it.
 * SetSetupMode(true) wraps those registers in update items, adds them as one group to the
 * adapter's cyclic update and connects. Each item's ValueChanged handler posts the new value to
 * the UI thread, where the Update methods write text boxes, unit labels and gauge properties.
 * SetSetupMode(false) removes the group and disconnects, and every gauge percentage goes through
 * ValueToPercent, which is scaled by the shared _bCentigrade flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using Solnolia.Controls;
using Solnolia.Controls.Setup;
using FenvoDor.Interfaces;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;
using ProjectContext = Solnolia.Common.Workspace.ProjectContext;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace FenvoDor.ViewClasses
{
    public partial class THI2AnalogInputPage : Form, IUpdateIos
    {
        /// <summary>
        /// Bounds of the gauge's percent scale. ValueToPercent uses the spans 850 − (−50) = 900 and
        /// 1562 − (−58) = 1620 as literals, so a changed bound here also needs the matching divisor
        /// changed there.
        /// </summary>
        private const double MinTempCentigrade = -50.0;
        private const double MaxTempCentigrade = 850.0;
        private const double MinTempFahrenheit = -58.0;
        private const double MaxTempFahrenheit = 1562.0;
        /// <summary>
        /// IDs given to the limit update items: the min items get 8 and 9, the max items 10 and 11.
        /// The limit handlers subtract these bases and add one to get back channel 1 or 2.
        /// </summary>
        private const int FirstLimitMinItemIdx = 8;
        private const int FirstLimitMaxItemIdx = 10;
        /// <summary>
        /// Min and Max do two jobs: they are the channel ordinals 1 and 2, used as ordinal − 1 to
        /// index the control lists, and they select the minimum or maximum side of a trail pointer
        /// or limit.
        /// </summary>
        private const int Min = 1;
        private const int Max = 2;
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly List<TextBox> _tbAliases;
        private readonly List<TextBox> _tbValues;
        private readonly List<GaugeControl> _gcGauges;
        private readonly HardwareNode _hardwareNode;
        private readonly ControllerData _controllerData;
        /// <summary>
        /// Controller ID whose XML data supplies the register mask; when it is empty, the main
        /// controller data of the active configuration is used instead.
        /// </summary>
        private readonly string _strContID;
        /// <summary>
        /// Set only when controller XML data is found; otherwise this and every register-number
        /// string below stay null.
        /// </summary>
        private readonly RegisterIOMask _registerNumberMask;
        private readonly string _strInput1RegNo;
        private readonly string _strInput2RegNo;
        private readonly string _strTemp1StateRegNo;
        private readonly string _strTemp2StateRegNo;
        private readonly string _strTrailPointer1Min;
        private readonly string _strTrailPointer1Max;
        private readonly string _strTrailPointer2Min;
        private readonly string _strTrailPointer2Max;
        private readonly string _strLimit1Min;
        private readonly string _strLimit1Max;
        private readonly string _strLimit2Min;
        private readonly string _strLimit2Max;
        private readonly string _strModuleState;
        private readonly JetConnectionParam _connectionParam;
        /// <summary>
        /// True while the update group is registered with the adapter. SetSetupMode uses it to
        /// ignore repeated calls, and the connection handler uses it to drop events that arrive
        /// after leaving setup mode.
        /// </summary>
        private bool _bSetupMode;
        private readonly IJet32Adapter _jet32Adapter;
        /// <summary>
        /// The group and all its items are created only on the first switch into setup mode, so
        /// they are null before that; SetConnectionState checks each item for null for this reason.
        /// </summary>
        private DOJetUpdateGroup _doJetUpdateGroup;
        private DOJetUpdateItem _doJetUpdate1Item;
        private DOJetUpdateItem _doJetUpdate2Item;
        private DOJetUpdateItem _doJetTemp1StateItem;
        private DOJetUpdateItem _doJetTemp2StateItem;
        private DOJetUpdateItem _doJetTrailPtr1MinItem;
        private DOJetUpdateItem _doJetTrailPtr1MaxItem;
        private DOJetUpdateItem _doJetTrailPtr2MinItem;
        private DOJetUpdateItem _doJetTrailPtr2MaxItem;
        private DOJetUpdateItem _doJetLimit1MinItem;
        private DOJetUpdateItem _doJetLimit1MaxItem;
        private DOJetUpdateItem _doJetLimit2MinItem;
        private DOJetUpdateItem _doJetLimit2MaxItem;
        private DOJetUpdateItem _doJetModuleStateItem;
        private IOInfos _ioInfos;
        /// <summary>
        /// Module number and bus node number are the two address fields UpdateIos filters on.
        /// _busNodeNumber stays −1 unless a parent node is found.
        /// </summary>
        private int _moduleNumber;
        private int _busNodeNumber;
        private ToolTip[] _tooltips;
        /// <summary>
        /// One flag for both channels: whichever channel's state register changed last decides the
        /// scale ValueToPercent uses for both gauges.
        /// </summary>
        private bool _bCentigrade;
        public THI2AnalogInputPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient,
            HardwareNode hwNode, string strContID, ProjectContext prjContext, IControllerData cData, bool bTC)
        {
            // Must run before the control lists are built below, because they capture the
            // designer-created controls and would otherwise hold nulls.
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hardwareNode = hwNode;
            _controllerData = cData as ControllerData;
            _strContID = strContID;
            _busNodeNumber = -1;
            string strApplicationName, strActiveConfigurationName;
            // The names are needed only when no controller ID was given, to fetch the main
            // controller's data.
            _mdiView.GetProjectConfig(out strApplicationName, out strActiveConfigurationName);
            var xmlHardwareData = !string.IsNullOrEmpty(_strContID)
                ? _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_strContID)
                : _hwmdiClient.HWMClient.GetMainControllerData(strApplicationName, strActiveConfigurationName);

            if (xmlHardwareData != null)
            {
                _registerNumberMask = xmlHardwareData.RegisterNumberMask;
                // Stays 0 when the project's hardware config is not a HardwareConfiguration or no
                // parent node is found, so registers are then built with offset 0.
                var nVarOffset = 0;
                var lstFoundNode = new List<HardwareNode>();
                var pkrHWConfiguration = prjContext.HardwareConfig as HardwareConfiguration;
                if (pkrHWConfiguration != null)
                {
                    var pFoundParentNode = pkrHWConfiguration.FindParentFromChild(_hardwareNode, lstFoundNode);
                    if (pFoundParentNode != null)
                    {
                        // If BusNodeID does not parse, TryParse sets _busNodeNumber to 0,
                        // replacing the −1 set above.
                        int.TryParse(pFoundParentNode.BusNodeID, out _busNodeNumber);
                        var pParentXMLData =
                            _hwmdiClient.HWMClient.GetXMLControllerDataFromID(pFoundParentNode.ID);
                        // Offset is the node's child index plus 2, minus one for each earlier
                        // sibling that does not count. Example: the node at index 3 with one fixed
                        // sibling before it gives 3 + 2 − 1 = 4. If the node is not in the list,
                        // IndexOf returns −1, the loop does not run and the offset is 1.
                        var nIdx = pFoundParentNode.ArrChildNodes.IndexOf(_hardwareNode);
                        var nOffset = nIdx + 2;
                        for (var i = 0; i < nIdx; i++)
                        {
                            var pNode = pFoundParentNode.ArrChildNodes[i];
                            if (pNode != null)
                            {
                                // Fixed child modules do not take up an offset slot, so each one
                                // before this node lowers the offset by one.
                                var bFixedModule = pParentXMLData.IsChildNodeFixed(pNode.ID);
                                if (bFixedModule)
                                {
                                    nOffset--;
                                    continue;
                                }
                                var pNodeXMLData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(pNode.ID);
                                // Children whose XML data has NoModuleCount set also lower the
                                // offset by one; children without XML data keep their slot.
                                if (pNodeXMLData != null && pNodeXMLData.NoModuleCount)
                                {
                                    nOffset--;
                                }
                            }
                        }
                        nVarOffset = nOffset;
                    }
                }
                // All thirteen numbers share the offset and differ only in the third argument. The
                // handlers tie them to channels: 2 and 3 feed channel 1 and 2 values, the 11xx
                // registers channel 1's state, trail pointers and limits, the 12xx ones channel
                // 2's.
                _strInput1RegNo = _registerNumberMask.FillIOMask(-1, nVarOffset, 2, -1, -1, -1);
                _strInput2RegNo = _registerNumberMask.FillIOMask(-1, nVarOffset, 3, -1, -1, -1);
                _strTemp1StateRegNo = _registerNumberMask.FillIOMask(-1, nVarOffset, 1100, -1, -1, -1);
                _strTemp2StateRegNo = _registerNumberMask.FillIOMask(-1, nVarOffset, 1200, -1, -1, -1);
                _strTrailPointer1Min = _registerNumberMask.FillIOMask(-1, nVarOffset, 1120, -1, -1, -1);
                _strTrailPointer1Max = _registerNumberMask.FillIOMask(-1, nVarOffset, 1121, -1, -1, -1);
                _strTrailPointer2Min = _registerNumberMask.FillIOMask(-1, nVarOffset, 1220, -1, -1, -1);
                _strTrailPointer2Max = _registerNumberMask.FillIOMask(-1, nVarOffset, 1221, -1, -1, -1);
                _strLimit1Min = _registerNumberMask.FillIOMask(-1, nVarOffset, 1108, -1, -1, -1);
                _strLimit1Max = _registerNumberMask.FillIOMask(-1, nVarOffset, 1109, -1, -1, -1);
                _strLimit2Min = _registerNumberMask.FillIOMask(-1, nVarOffset, 1208, -1, -1, -1);
                _strLimit2Max = _registerNumberMask.FillIOMask(-1, nVarOffset, 1209, -1, -1, -1);
                // Register 0 feeds UpdateModuleState, which sets the limit-reached flags on both
                // gauges.
                _strModuleState = _registerNumberMask.FillIOMask(-1, nVarOffset, 0, -1, -1, -1);
            }
            if (_controllerData != null)
            {
                // The adapter is looked up from the connection parameters; when cData is not a
                // ControllerData, both fields stay null.
                _connectionParam = _controllerData.ConnectionParam;
                _jet32Adapter = Jet32Adapter.Get(_connectionParam);
            }
            // The three lists are parallel: index 0 is channel 1 and index 1 is channel 2,
            // matching ordinal − 1 in the Update methods.
            _tbAliases = new List<TextBox> {textBoxAI1, textBoxAI2};
            _tbValues = new List<TextBox> { textBoxValue1, textBoxValue2 };
            _gcGauges = new List<GaugeControl> {gaugeControl1, gaugeControl2};
            foreach (var gc in _gcGauges)
            {
                gc.Enabled = false;
                // 100 / 18.0 ≈ 5.56 is ValueToPercent(0) on the centigrade scale: (0 + 50) × 100 /
                // 900. Value, zero line and both trail indicators therefore start at 0 °C.
                var dZeroLinePrecentage = 100 / 18.0;
                gc.GaugeColor = Color.FromArgb(187, 188, 102);
                gc.GaugeColorLimited = Color.FromArgb(226, 139, 106);
                gc.TrailingIndicatorMin = dZeroLinePrecentage;
                gc.TrailingIndicatorMax = dZeroLinePrecentage;
                // Initial limits of 10 % and 90 %; the limit registers overwrite them once setup
                // mode is on and values arrive.
                gc.LimitMin = 10.0;
                gc.LimitMinReached = false;
                gc.LimitMax = 90.0;
                gc.LimitMaxReached = false;
                gc.Value = dZeroLinePrecentage;
                gc.ZeroLine = dZeroLinePrecentage;
            }
            // Container refilled by UpdateIos on every call; it is kept for the form's lifetime.
            _ioInfos = new IOInfos(this);
            // One tooltip per alias text box, at the same index, so UpdateIos can set each
            // channel's comment.
            _tooltips = new ToolTip[_tbAliases.Count];
            _tooltips = _tooltips.Select(t => new ToolTip()).ToArray();
            _moduleNumber = _hardwareNode.IOModuleNr;
            // Centigrade until a state register reports bit 0 set.
            _bCentigrade = true;
            // Fills the alias boxes once at construction; later calls come through IUpdateIos.
            UpdateIos();
        }
        public void UpdateIos()
        {
            // Clears and refills the I/O list, then for each channel takes the first entry whose
            // address matches this bus node, this module and the channel.
            _ioInfos.Clear();
            _hwmdiClient.GetIOs(_ioInfos);
            IOInfo ioInfo;
            for (var nIdx = 0; nIdx < _tbAliases.Count; nIdx++)
            {
                // Address fields are decimal digits: 3021102 gives 3021102 / 1000000 = 3 for the
                // bus node, 21102 / 10000 = 2 for the module, and 1102 as the last four digits.
                // For channel index 0 the last four must be 2 or 1102, for index 1 they must be 3
                // or 1202.
                ioInfo = _ioInfos.IoInfos.FirstOrDefault(i => i.Address % 100000000 / 1000000 == _busNodeNumber
                                 && i.Address % 1000000 / 10000 == _moduleNumber
                                 && (i.Address % 10000 == (nIdx + 2) || i.Address % 10000 == ((1102 + nIdx * 100))));
                if (ioInfo != null)
                {
                    _tbAliases[nIdx].Text = ioInfo.Name;
                    _tooltips[nIdx].SetToolTip(_tbAliases[nIdx], ioInfo.Comment);
                }
                else
                {
                    // Without a match, name and tooltip are cleared so an alias from an earlier
                    // refresh does not remain.
                    _tbAliases[nIdx].Text = string.Empty;
                    _tooltips[nIdx].SetToolTip(_tbAliases[nIdx], string.Empty);
                }
            }
        }
        /// <summary>
        /// Switching on registers the update group and connects; switching off removes it and
        /// disconnects; the gauges follow the mode in both cases.
        /// </summary>
        public void SetSetupMode(bool bSetupMode)
        {
            // A repeated value is ignored, so the group is never added twice. Without a window
            // handle nothing is done, since every handler relies on BeginInvoke, which needs one.
            if (_bSetupMode == bSetupMode || !IsHandleCreated)
            {
                return;
            }
            _bSetupMode = bSetupMode;
            if (_bSetupMode)
            {
                foreach (var tb in _tbValues)
                {
                    tb.BackColor = SetupColors.OnlineReadOnlyBackground;
                }
                {
                    // Each item pairs one register with a value type and an ID. The "double" items
                    // are read through OnlineValueDouble in their handlers, the "int" items
                    // through OnlineValue.
                    var pJetItem = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                        Convert.ToUInt32(_strInput1RegNo));
                    _doJetUpdate1Item = new DOJetUpdateItem(pJetItem, "double", 0);
                    _doJetUpdate1Item.ValueChanged += DoJetUpdateItemOnValue1Changed;
                    {
                        var pJetItem2 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                            Convert.ToUInt32(_strInput2RegNo));
                        _doJetUpdate2Item = new DOJetUpdateItem(pJetItem2, "double", 1);
                        _doJetUpdate2Item.ValueChanged += DoJetUpdateItemOnValue2Changed;
                        {
                            var pJetItem3 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                                Convert.ToUInt32(_strTemp1StateRegNo));
                            _doJetTemp1StateItem = new DOJetUpdateItem(pJetItem3, "int", 2);
                            _doJetTemp1StateItem.ValueChanged += DoJetUpdateTemp1StateChanged;
                            {
                                var pJetItem4 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                                    Convert.ToUInt32(_strTemp2StateRegNo));
                                _doJetTemp2StateItem = new DOJetUpdateItem(pJetItem4, "int", 3);
                                _doJetTemp2StateItem.ValueChanged += DoJetUpdateTemp2StateChanged;
                                {
                                    var pJetItem5 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                                        Convert.ToUInt32(_strTrailPointer1Min));
                                    _doJetTrailPtr1MinItem = new DOJetUpdateItem(pJetItem5, "int", 4);
                                    _doJetTrailPtr1MinItem.ValueChanged += DoJetUpdateTrailPtr1MinChanged;
                                    {
                                        var pJetItem6 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                                            Convert.ToUInt32(_strTrailPointer1Max));
                                        _doJetTrailPtr1MaxItem = new DOJetUpdateItem(pJetItem6, "int", 5);
                                        _doJetTrailPtr1MaxItem.ValueChanged += DoJetUpdateTrailPtr1MaxChanged;
                                        {
                                            var pJetItem7 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                                                Convert.ToUInt32(_strTrailPointer2Min));
                                            _doJetTrailPtr2MinItem = new DOJetUpdateItem(pJetItem7, "int", 6);
                                            _doJetTrailPtr2MinItem.ValueChanged += DoJetUpdateTrailPtr2MinChanged;
                                            {
                                                var pJetItem8 = new Jet32RemoteAccessRegister(_jet32Adapter, true, null,
                                                    Convert.ToUInt32(_strTrailPointer2Max));
                                                _doJetTrailPtr2MaxItem = new DOJetUpdateItem(pJetItem8, "int", 7);
                                                _doJetTrailPtr2MaxItem.ValueChanged += DoJetUpdateTrailPtr2MaxChanged;
                                                {
                                                    var pJetItem9 = new Jet32RemoteAccessRegister(_jet32Adapter, true,
                                                        null, Convert.ToUInt32(_strLimit1Min));
                                                    // The limit items use the IDs 8 to 11; the two
                                                    // shared limit handlers parse the ID back to tell
                                                    // channel 1 from channel 2.
                                                    _doJetLimit1MinItem = new DOJetUpdateItem(pJetItem9, "int",
                                                        FirstLimitMinItemIdx);
                                                    _doJetLimit1MinItem.ValueChanged += DoJetUpdateLimitMinChanged;
                                                    {
                                                        var pJetItem10 = new Jet32RemoteAccessRegister(_jet32Adapter,
                                                            true, null, Convert.ToUInt32(_strLimit2Min));
                                                        _doJetLimit2MinItem = new DOJetUpdateItem(pJetItem10, "int",
                                                            FirstLimitMinItemIdx + 1);
                                                        _doJetLimit2MinItem.ValueChanged += DoJetUpdateLimitMinChanged;
                                                        {
                                                            var pJetItem11 = new Jet32RemoteAccessRegister(
                                                                _jet32Adapter, true, null,
                                                                Convert.ToUInt32(_strLimit1Max));
                                                            _doJetLimit1MaxItem = new DOJetUpdateItem(pJetItem11,
                                                                "int", FirstLimitMaxItemIdx);
                                                            _doJetLimit1MaxItem.ValueChanged +=
                                                                DoJetUpdateLimitMaxChanged;
                                                            {
                                                                var pJetItem12 = new Jet32RemoteAccessRegister(
                                                                    _jet32Adapter, true, null,
                                                                    Convert.ToUInt32(_strLimit2Max));
                                                                _doJetLimit2MaxItem = new DOJetUpdateItem(pJetItem12,
                                                                    "int", FirstLimitMaxItemIdx + 1);
                                                                _doJetLimit2MaxItem.ValueChanged +=
                                                                    DoJetUpdateLimitMaxChanged;
                                                                {
                                                                    var pJetItem13 =
                                                                        new Jet32RemoteAccessRegister(_jet32Adapter,
                                                                            true, null,
                                                                            Convert.ToUInt32(_strModuleState));
                                                                    // This item's handler does not read the ID, so the
                                                                    // value given here has no effect on which gauges it
                                                                    // updates.
                                                                    _doJetModuleStateItem = new DOJetUpdateItem(
                                                                        pJetItem13, "int", FirstLimitMinItemIdx);
                                                                    _doJetModuleStateItem.ValueChanged +=
                                                                        DoJetUpdateModuleStateChanged;
                                                                    // All thirteen items go into one group, which is
                                                                    // added to the cyclic update before connecting.
                                                                    _doJetUpdateGroup = new DOJetUpdateGroup();
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetUpdate1Item);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetUpdate2Item);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetTemp1StateItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetTemp2StateItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetTrailPtr1MinItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetTrailPtr1MaxItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetTrailPtr2MinItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetTrailPtr2MaxItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetLimit1MinItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetLimit1MaxItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetLimit2MinItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetLimit2MaxItem);
                                                                    _doJetUpdateGroup.Items.Add(
                                                                        _doJetModuleStateItem);
                                                                    _jet32Adapter.CyclicUpdate.AddGroup(
                                                                        _doJetUpdateGroup);
                                                                    // After Connect, the loop retries while the state is
                                                                    // still Connecting, at most FirstLimitMaxItemIdx
                                                                    // (10) times with 50 ms sleeps. This runs on the
                                                                    // calling thread, so it can block for about 500 ms;
                                                                    // it stops early once the state leaves Connecting.
                                                                    _jet32Adapter.Connect();
                                                                    var bConnectionSucceeded =
                                                                        _jet32Adapter.ConnectionState ==
                                                                        JetConnectionState.Connecting;
                                                                    var nTimeoutCnt = 0;
                                                                    while (bConnectionSucceeded &&
                                                                           nTimeoutCnt < FirstLimitMaxItemIdx)
                                                                    {
                                                                        ++nTimeoutCnt;
                                                                        System.Threading.Thread.Sleep(50);
                                                                        _jet32Adapter.Connect();
                                                                        bConnectionSucceeded =
                                                                            _jet32Adapter.ConnectionState ==
                                                                            JetConnectionState.Connecting;
                                                                    }
                                                                    // The handler is attached only after the wait and is
                                                                    // the first thing removed when leaving setup mode.
                                                                    _jet32Adapter.ConnectionStateChanged +=
                                                                        Jet32AdapterOnConnectionStateChanged;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // _bSetupMode is already false here, so a connection event still queued from
                // before returns at once. The handler is removed before the group so no further
                // events post SetConnectionState.
                _jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
                _jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
                _jet32Adapter.Disconnect();
                // Value boxes go back to the offline read-only colour; the last values shown stay
                // in them.
                foreach (var tb in _tbValues)
                {
                    tb.BackColor = SetupColors.ReadOnlyBackground;
                }
            }
            // Gauges are enabled only in setup mode.
            foreach (var gc in _gcGauges)
            {
                gc.Enabled = _bSetupMode;
            }
        }
        /// <summary>
        /// Called on whatever thread the adapter raises the event on; the UI work is posted to the
        /// form's thread with BeginInvoke.
        /// </summary>
        private void Jet32AdapterOnConnectionStateChanged(object sender, EventArgs eventArgs)
        {
            if (!_bSetupMode)
            {
                return;
            }
            BeginInvoke(new Action(SetConnectionState));
        }
        /// <summary>
        /// On Connected, replays the current online value of every channel item through the same
        /// Update methods the ValueChanged handlers use, so the display is filled without waiting
        /// for a change. Each update is posted separately with BeginInvoke and runs later on the UI
        /// thread.
        /// </summary>
        private void SetConnectionState()
        {
            if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
            {
                foreach (var tb in _tbValues)
                {
                    tb.BackColor = SetupColors.OnlineReadOnlyBackground;
                }
                if (_doJetUpdate1Item != null)
                {
                    // The second argument is the channel ordinal: Min is channel 1, Max is channel
                    // 2.
                    BeginInvoke(new Action(() => UpdateValue(Min, _doJetUpdate1Item.OnlineValue)));
                }
                if (_doJetUpdate2Item != null)
                {
                    BeginInvoke(new Action(() => UpdateValue(Max, _doJetUpdate2Item.OnlineValue)));
                }
                if (_doJetTrailPtr1MinItem != null)
                {
                    // UpdateTrailPtr takes the channel first and the min/max selector second.
                    BeginInvoke(new Action(
                        () => UpdateTrailPtr(Min, Min, _doJetTrailPtr1MinItem.OnlineValue)));
                }
                if (_doJetTrailPtr2MinItem != null)
                {
                    BeginInvoke(new Action(
                        () => UpdateTrailPtr(Max, Min, _doJetTrailPtr2MinItem.OnlineValue)));
                }
                if (_doJetTrailPtr1MaxItem != null)
                {
                    BeginInvoke(new Action(
                        () => UpdateTrailPtr(Min, Max, _doJetTrailPtr1MaxItem.OnlineValue)));
                }
                if (_doJetTrailPtr2MaxItem != null)
                {
                    BeginInvoke(new Action(
                        () => UpdateTrailPtr(Max, Max, _doJetTrailPtr2MaxItem.OnlineValue)));
                }
                if (_doJetTemp1StateItem != null)
                {
                    BeginInvoke(new Action(() => UpdateTempState(Min, _doJetTemp1StateItem.OnlineValue)));
                }
                if (_doJetTemp2StateItem != null)
                {
                    BeginInvoke(new Action(() => UpdateTempState(Max, _doJetTemp2StateItem.OnlineValue)));
                }
                if (_doJetLimit1MinItem != null)
                {
                    // UpdateLimit takes its arguments in the opposite order to UpdateTrailPtr:
                    // min/max selector first, channel second. Limit2Min is therefore (Min, Max),
                    // the minimum limit of channel 2.
                    BeginInvoke(new Action(() => UpdateLimit(Min, Min, _doJetLimit1MinItem.OnlineValue)));
                }
                if (_doJetLimit2MinItem != null)
                {
                    BeginInvoke(new Action(() => UpdateLimit(Min, Max, _doJetLimit2MinItem.OnlineValue)));
                }
                if (_doJetLimit1MaxItem != null)
                {
                    BeginInvoke(new Action(() => UpdateLimit(Max, Min, _doJetLimit1MaxItem.OnlineValue)));
                }
                if (_doJetLimit2MaxItem != null)
                {
                    BeginInvoke(new Action(() => UpdateLimit(Max, Max, _doJetLimit2MaxItem.OnlineValue)));
                }
            }
            else if (_jet32Adapter.ConnectionState == JetConnectionState.Connecting ||
                     _jet32Adapter.ConnectionState == JetConnectionState.NotConnected)
            {
                foreach (var tb in _tbValues)
                {
                    tb.BackColor = SetupColors.DisconnectedBackground;
                }
            }
        }
        /// <summary>
        /// The value is read into a local before BeginInvoke, so the posted action shows the value
        /// at event time, not at run time.
        /// </summary>
        private void DoJetUpdateItemOnValue1Changed(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var dValue = pUpdateItem.OnlineValueDouble;
                BeginInvoke(new Action(() => UpdateValue(Min, dValue)));
            }
        }
        private void DoJetUpdateItemOnValue2Changed(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var dValue = pUpdateItem.OnlineValueDouble;
                BeginInvoke(new Action(() => UpdateValue(Max, dValue)));
            }
        }
        /// <summary>
        /// Bit 0 of the state value picks the unit in UpdateTempState, which also sets the shared
        /// scale flag.
        /// </summary>
        private void DoJetUpdateTemp1StateChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateTempState(Min, nValue)));
            }
        }
        private void DoJetUpdateTemp2StateChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateTempState(Max, nValue)));
            }
        }
        private void DoJetUpdateTrailPtr1MinChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateTrailPtr(Min, Min, nValue)));
            }
        }
        private void DoJetUpdateTrailPtr1MaxChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateTrailPtr(Min, Max, nValue)));
            }
        }
        private void DoJetUpdateTrailPtr2MinChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateTrailPtr(Max, Min, nValue)));
            }
        }
        private void DoJetUpdateTrailPtr2MaxChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateTrailPtr(Max, Max, nValue)));
            }
        }
        /// <summary>
        /// One value updates the limit-reached flags of both gauges.
        /// </summary>
        private void DoJetUpdateModuleStateChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateModuleState(nValue)));
            }
        }
        /// <summary>
        /// Maps a temperature to the gauge's 0–100 % range: 400 °C gives (400 + 50) × 100 / 900 =
        /// 50 %, and 752 °F gives (752 + 58) × 100 / 1620 = 50 %. Values outside the range give
        /// percentages below 0 or above 100; they are not clamped here.
        /// </summary>
        private double ValueToPercent(double value)
        {
            // input values in centigrade: from -50 to 850: means
            // percent values: -50 --> 0, +850 --> 100 -> sum = :900 => Y = (X - (-50))*100/900
            // input values in fahrenheit: from -58 to 1562: means
            // percent values: -58 --> 0, +1562 --> 100 -> sum = 1620 => Y = (X - (-58))*100/1620
            var dPercent = _bCentigrade
                ? (value - MinTempCentigrade) * 100 / 900
                : (value - MinTempFahrenheit) * 100 / 1620;
            return dPercent;
        }
        /// <summary>
        /// Ordinals outside 1..2 are ignored. The text shows three decimals in the current culture,
        /// e.g. 23.5 becomes "23.500" or "23,500", while the gauge receives the percent of the same
        /// value.
        /// </summary>
        private void UpdateValue(int nOrdinal, double dValue)
        {
            if (nOrdinal < Min || nOrdinal > Max)
            {
                return;
            }
            _tbValues[nOrdinal - 1].Text = dValue.ToString("F3", CultureInfo.CurrentCulture);
            _gcGauges[nOrdinal - 1].Value = ValueToPercent(dValue);
        }
        private void UpdateTempState(int nOrdinal, int nValue)
        {
            if (nOrdinal < Min || nOrdinal > Max)
            {
                return;
            }
            // Each channel has its own unit label, but the scale flag set below is shared.
            if (nOrdinal == Min)
            {
                labelUnit1.Text = (nValue & 0x0001) != 0 ? "°F" : "°C";
            }
            else
            {
                labelUnit2.Text = (nValue & 0x0001) != 0 ? "°F" : "°C";
            }
            // Whichever channel's state arrived last sets the scale for later ValueToPercent calls
            // on both gauges; values already shown are not rescaled.
            _bCentigrade = ((nValue & 0x0001) == 0);
        }
        /// <summary>
        /// The register value is divided by 1000 before scaling: 250000 gives 250.0, which on the
        /// centigrade scale is 300 × 100 / 900 ≈ 33.3 %. nMinMax equal to Min sets the lower
        /// indicator, any other value the upper one.
        /// </summary>
        private void UpdateTrailPtr(int nOrdinal, int nMinMax, int nValue)
        {
            if (nOrdinal < Min || nOrdinal > Max)
            {
                return;
            }
            if (nMinMax == Min)
            {
                _gcGauges[nOrdinal - 1].TrailingIndicatorMin = ValueToPercent(nValue / 1000.0);
            }
            else
            {
                _gcGauges[nOrdinal - 1].TrailingIndicatorMax = ValueToPercent(nValue / 1000.0);
            }
        }
        /// <summary>
        /// Parses the item's ID to find the channel: ID 8 gives 8 − 8 + 1 = 1 and 9 gives 2. If the
        /// ID does not parse, TryParse leaves 0, giving −7, which UpdateLimit ignores as out of
        /// range.
        /// </summary>
        private void DoJetUpdateLimitMinChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                int nId;
                int.TryParse(pUpdateItem.ID, out nId);
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateLimit(Min, nId - FirstLimitMinItemIdx + 1, nValue)));
            }
        }
        /// <summary>
        /// Same decoding with base 10: ID 10 gives channel 1 and 11 gives channel 2.
        /// </summary>
        private void DoJetUpdateLimitMaxChanged(object src, EventArgs eventArgs)
        {
            var pUpdateItem = src as DOJetUpdateItem;
            if (pUpdateItem != null)
            {
                int nId;
                int.TryParse(pUpdateItem.ID, out nId);
                var nValue = pUpdateItem.OnlineValue;
                BeginInvoke(new Action(() => UpdateLimit(Max, nId - FirstLimitMaxItemIdx + 1, nValue)));
            }
        }
        /// <summary>
        /// Same ÷ 1000 and percent scaling as UpdateTrailPtr. Out-of-range channels are ignored,
        /// and any nMinMax other than Min sets the upper limit.
        /// </summary>
        private void UpdateLimit(int nMinMax, int nOrdinal, int nValue)
        {
            if (nOrdinal < Min || nOrdinal > Max)
            {
                return;
            }
            if (nMinMax == Min)
            {
                _gcGauges[nOrdinal - 1].LimitMin = ValueToPercent(nValue / 1000.0);
            }
            else
            {
                _gcGauges[nOrdinal - 1].LimitMax = ValueToPercent(nValue / 1000.0);
            }
        }
        /// <summary>
        /// Two single bits of the module state, 0x80000 and 0x100000, set the min- and
        /// max-limit-reached flags. Both gauges get the same two flags.
        /// </summary>
        private void UpdateModuleState(int nValue)
        {
            _gcGauges[0].LimitMinReached = !((nValue & 524288) == 0);
            _gcGauges[0].LimitMaxReached = !((nValue & 1048576) == 0);
            _gcGauges[1].LimitMinReached = !((nValue & 524288) == 0);
            _gcGauges[1].LimitMaxReached = !((nValue & 1048576) == 0);
        }
        /// <summary>
        /// Brings the form into line with the client's current setup mode; SetSetupMode does
        /// nothing when the mode has not changed.
        /// </summary>
        public void CheckSetupMode()
        {
            SetSetupMode(_hwmdiClient.GetSetupMode());
        }
    }
}
