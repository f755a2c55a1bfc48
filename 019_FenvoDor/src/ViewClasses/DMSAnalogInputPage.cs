/*
 * Shows two analog inputs of one hardware module on a borderless form. Each input has a read-only
 * alias box, a value box and a gauge. The constructor works out the module's slot and bus node and
 * builds the register number for each input, trailing pointer, limit, quantity range and status
 * word. Aliases and tooltips come from the project I/O list through UpdateIos. In setup mode,
 * SetSetupMode registers one cyclic update group with the Jet32 adapter and connects. Each
 * ValueChanged handler copies the online value and queues a UI update with BeginInvoke. Gauge
 * positions are scaled with the per-input quantity range fields, which the quantity handlers
 * update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Controls;
using Solnolia.Controls.Setup;
using FenvoDor.Interfaces;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;
using ProjectContext = Solnolia.Common.Workspace.ProjectContext;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace FenvoDor.ViewClasses
{
	/// <summary>
	/// UpdateIos and CheckSetupMode are the public entry points that the hosting client calls to
	/// refresh aliases and follow setup mode.
	/// </summary>
	public class DMSAnalogInputPage : Form, IUpdateIos
	{
		/// <summary>
		/// These indices become the IDs of the update items. The first input uses the index and the
		/// second input uses index + 1, so a handler can get the input ordinal back as ID - index +
		/// 1.
		/// </summary>
		private const int FirstTrailPointerMinItemIdx = 2;
		private const int FirstTrailPointerMaxItemIdx = 4;
		private const int FirstLimitMinItemIdx = 6;
		private const int FirstLimitMaxItemIdx = 8;
		private const int FirstQuantityMinIdx = 10;
		private const int FirstQuantityMaxIdx = 12;
		private const int FirstStatusInputItemIdx = 14;
		/// <summary>
		/// Min and Max have two roles: they are the input ordinals 1 and 2, and they are the
		/// selector for a minimum or maximum pointer.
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
		private readonly string _strContID;

		private readonly RegisterIOMask _registerNumberMask;
		private readonly string _strInput1RegNo;
		private readonly string _strInput2RegNo;
		private readonly string _strTrailPointer1Min;
		private readonly string _strTrailPointer1Max;
		private readonly string _strTrailPointer2Min;
		private readonly string _strTrailPointer2Max;
		private readonly string _strLimit1Min;
		private readonly string _strLimit1Max;
		private readonly string _strLimit2Min;
		private readonly string _strLimit2Max;
		private readonly string _strQuantity1Min;
		private readonly string _strQuantity1Max;
		private readonly string _strQuantity2Min;
		private readonly string _strQuantity2Max;
		private readonly string _strStatusInput1;
		private readonly string _strStatusInput2;

		private readonly JetConnectionParam _connectionParam;
		private bool _bSetupMode;
		private readonly IJet32Adapter _jet32Adapter;
		private DOJetUpdateGroup _doJetUpdateGroup;
		private DOJetUpdateItem _doJetUpdate1Item;
		private DOJetUpdateItem _doJetUpdate2Item;
		private DOJetUpdateItem _doJetTrailPtr1MinItem;
		private DOJetUpdateItem _doJetTrailPtr1MaxItem;
		private DOJetUpdateItem _doJetTrailPtr2MinItem;
		private DOJetUpdateItem _doJetTrailPtr2MaxItem;
		private DOJetUpdateItem _doJetLimit1MinItem;
		private DOJetUpdateItem _doJetLimit1MaxItem;
		private DOJetUpdateItem _doJetLimit2MinItem;
		private DOJetUpdateItem _doJetLimit2MaxItem;
		private DOJetUpdateItem _doJetQuantity1MinItem;
		private DOJetUpdateItem _doJetQuantity2MinItem;
		private DOJetUpdateItem _doJetQuantity1MaxItem;
		private DOJetUpdateItem _doJetQuantity2MaxItem;
		private DOJetUpdateItem _doJetStatusInput1Item;
		private DOJetUpdateItem _doJetStatusInput2Item;

		/// <summary>
		/// These hold the raw value range that ValueToPercent maps onto 0..100. They start at the
		/// signed 16-bit bounds and are replaced when the controller reports quantity values.
		/// </summary>
		private int _quantity1Min;
		private int _quantity2Min;
		private int _quantity1Max;
		private int _quantity2Max;
		private IOInfos _ioInfos;
		private int _moduleNumber;
		private int _busNodeNumber;
		private ToolTip[] _tooltips;

		private IContainer components;
		private Label labelAIValue2;
		private Label labelAIValue1;
		private TextBox textBoxAI2;
		private TextBox textBoxAI1;
		private Label labelInputs;
		private TextBox textBoxValue2;
		private TextBox textBoxValue1;
		private GaugeControl gaugeControl1;
		private GaugeControl gaugeControl2;

		/// <summary>
		/// Call order matters here. InitializeComponent must create the controls before they go
		/// into the lists, and _ioInfos and the tooltips must exist before the closing UpdateIos
		/// call fills them.
		/// </summary>
		public DMSAnalogInputPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient,
			HardwareNode hwNode, string strContID, ProjectContext prjContext, IControllerData cData)
		{
			InitializeComponent();

			_mdiView = mdiView;
			_hwmdiClient = hwmdiClient;
			_hardwareNode = hwNode;
			_controllerData = cData as ControllerData;
			_strContID = strContID;
			// -1 only lasts if no parent node is found. If the parent's BusNodeID fails to parse,
			// int.TryParse sets the field to 0.
			_busNodeNumber = -1;

			string strConfigType;
			string strConfigVersion;
			_mdiView.GetProjectConfig(out strConfigType, out strConfigVersion);

			// With a controller ID, that controller's data is used. Otherwise the main controller
			// for the project's configuration type and version is used.
			var xhwData = !string.IsNullOrEmpty(_strContID)
				? _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_strContID)
				: _hwmdiClient.HWMClient.GetMainControllerData(strConfigType, strConfigVersion);

			if (xhwData != null)
			{
				_registerNumberMask = xhwData.RegisterNumberMask;

				// nIonr stays 0 when there is no hardware configuration or no parent, and the
				// registers are then built for module 0.
				var nIonr = 0;
				var hwPath = new List<HardwareNode>();
				var hwConfig = prjContext.HardwareConfig as HardwareConfiguration;
				if (hwConfig != null)
				{
					var parent = hwConfig.FindParentFromChild(_hardwareNode, hwPath);
					if (parent != null)
					{
						int.TryParse(parent.BusNodeID, out _busNodeNumber);

						var parentXmlHardwareData =
							_hwmdiClient.HWMClient.GetXMLControllerDataFromID(parent.ID);
						var idxChild = parent.ArrChildNodes.IndexOf(_hardwareNode);

						// The slot starts at the child's position plus 2 and drops by one for each
						// earlier sibling that is fixed or marked NoModuleCount. For example, a
						// node at index 3 with one fixed sibling before it gets slot 4.
						var nSlotnr = idxChild + 2;
						for (var i = 0; i < idxChild; i++)
						{
							var childNode = parent.ArrChildNodes[i];
							if (childNode != null)
							{
								var isFixed = parentXmlHardwareData.IsChildNodeFixed(childNode.ID);
								if (isFixed)
									nSlotnr--;
								else
								{
									var xmlHardwareData =
										_hwmdiClient.HWMClient.GetXMLControllerDataFromID(childNode.ID);
									if (xmlHardwareData != null && xmlHardwareData.NoModuleCount)
										nSlotnr--; // Don't count 'I/O display only (no module)'
								}
							}
						}
						nIonr = nSlotnr;
					}
				}
				// Each register number comes from the controller's mask, using the module number
				// and a fixed register offset. The first input's set uses offsets 11xx and the
				// second input's set uses 12xx.
				_strInput1RegNo = _registerNumberMask.FillIOMask(-1, nIonr, 2, -1, -1, -1);
				_strInput2RegNo = _registerNumberMask.FillIOMask(-1, nIonr, 3, -1, -1, -1);
				_strTrailPointer1Min = _registerNumberMask.FillIOMask(-1, nIonr, 1120, -1, -1, -1);
				_strTrailPointer1Max = _registerNumberMask.FillIOMask(-1, nIonr, 1121, -1, -1, -1);
				_strTrailPointer2Min = _registerNumberMask.FillIOMask(-1, nIonr, 1220, -1, -1, -1);
				_strTrailPointer2Max = _registerNumberMask.FillIOMask(-1, nIonr, 1221, -1, -1, -1);
				_strLimit1Min = _registerNumberMask.FillIOMask(-1, nIonr, 1108, -1, -1, -1);
				_strLimit1Max = _registerNumberMask.FillIOMask(-1, nIonr, 1109, -1, -1, -1);
				_strLimit2Min = _registerNumberMask.FillIOMask(-1, nIonr, 1208, -1, -1, -1);
				_strLimit2Max = _registerNumberMask.FillIOMask(-1, nIonr, 1209, -1, -1, -1);
				_strQuantity1Min = _registerNumberMask.FillIOMask(-1, nIonr, 1125, -1, -1, -1);
				_strQuantity1Max = _registerNumberMask.FillIOMask(-1, nIonr, 1127, -1, -1, -1);
				_strQuantity2Min = _registerNumberMask.FillIOMask(-1, nIonr, 1225, -1, -1, -1);
				_strQuantity2Max = _registerNumberMask.FillIOMask(-1, nIonr, 1227, -1, -1, -1);
				_strStatusInput1 = _registerNumberMask.FillIOMask(-1, nIonr, 1100, -1, -1, -1);
				_strStatusInput2 = _registerNumberMask.FillIOMask(-1, nIonr, 1200, -1, -1, -1);
			}

			// The adapter is only set when the controller data is a ControllerData. Setup mode
			// relies on it.
			if (_controllerData != null)
			{
				_connectionParam = _controllerData.ConnectionParam;
				_jet32Adapter = Jet32Adapter.Get(_connectionParam);
			}

			_tbAliases = new List<TextBox>
			{
				textBoxAI1, textBoxAI2
			};
			_tbValues = new List<TextBox>
			{
				textBoxValue1, textBoxValue2
			};
			_gcGauges = new List<GaugeControl>
			{
				gaugeControl1,
				gaugeControl2,
			};

			// These settings replace the designer values: a centred value and zero line at 50 %,
			// limits at 10 % and 90 %, and disabled gauges until setup mode starts.
			foreach (var gcGauge in _gcGauges)
			{
				gcGauge.Enabled = false;
				gcGauge.GaugeColor = Color.FromArgb(187, 188, 102);
				gcGauge.GaugeColorLimited = Color.FromArgb(226, 139, 106);
				gcGauge.TrailingIndicatorMin = 50;
				gcGauge.TrailingIndicatorMax = 50;
				gcGauge.LimitMin = 10;
				gcGauge.LimitMinReached = false;
				gcGauge.LimitMax = 90;
				gcGauge.LimitMaxReached = false;
				gcGauge.Value = 50;
				gcGauge.ZeroLine = 50;
			}

			_ioInfos = new IOInfos(this);
			// The array is replaced with one new ToolTip per alias box, so index n serves
			// _tbAliases[n].
			_tooltips = new ToolTip[_tbAliases.Count];
			_tooltips = _tooltips.Select(t => new ToolTip()).ToArray();

			_moduleNumber = _hardwareNode.IOModuleNr;

			// These defaults give the signed 16-bit span, so a raw value of 0 maps to (0 + 32768)
			// * 100 / 65535 = 50 %.
			_quantity1Min = -32768;
			_quantity2Min = -32768;
			_quantity1Max = +32767;
			_quantity2Max = +32767;

			UpdateIos();
		}

		/// <summary>
		/// Rebuilds the I/O list from the client and then sets each alias box to the matching
		/// entry's name and comment. If there is no match, the box and its tooltip are cleared.
		/// </summary>
		public void UpdateIos()
		{
			_ioInfos.Clear();
			_hwmdiClient.GetIOs(_ioInfos);

			IOInfo info;
			for (var nIdx = 0; nIdx < _tbAliases.Count; nIdx++)
			{
				// The address is split into decimal fields: digits 7-8 give the bus node, digits
				// 5-6 the module, and the low four digits the channel. For example, 12030002 is
				// bus node 12, module 3, channel 2. Channel nIdx + 2 or 1102 + nIdx * 100 then
				// selects input nIdx, so nIdx 1 matches channel 3 or 1202.
				info = _ioInfos.IoInfos.FirstOrDefault(
					i => i.Address%100000000/1000000 == _busNodeNumber
						&& i.Address%1000000/10000 == _moduleNumber
						&& (i.Address%10000 == nIdx + 2 || i.Address%10000 == 1102 + nIdx*100));
				if (info != null)
				{
					_tbAliases[nIdx].Text = info.Name;
					_tooltips[nIdx].SetToolTip(_tbAliases[nIdx], info.Comment);
				}
				else
				{
					_tbAliases[nIdx].Text = string.Empty;
					_tooltips[nIdx].SetToolTip(_tbAliases[nIdx], string.Empty);
				}
			}
		}

		/// <summary>
		/// Moves between offline and online display. Entering setup mode builds new update items,
		/// registers them and connects. Leaving it unregisters and disconnects. The gauges are
		/// enabled only while setup mode is on.
		/// </summary>
		public void SetSetupMode(bool bSetupMode)
		{
			// Repeated calls with the same state do nothing, so items and event subscriptions are
			// not added twice.
			if (_bSetupMode == bSetupMode)
				return;

			// Without a window handle, the BeginInvoke calls in the handlers cannot run. The state
			// is left unchanged so that a later call can apply it.
			if (!IsHandleCreated)
				return;

			_bSetupMode = bSetupMode;

			if (_bSetupMode)
			{
				// Every entry into setup mode creates new register objects. The last constructor
				// argument of DOJetUpdateItem is the ID that the handlers later parse back into an
				// input ordinal.
				var jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strInput1RegNo), false);
				_doJetUpdate1Item = new DOJetUpdateItem(jet32RARegister, "int", 0);
				_doJetUpdate1Item.ValueChanged += DoJetUpdateItemOnValue1Changed;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strInput2RegNo), false);
				_doJetUpdate2Item = new DOJetUpdateItem(jet32RARegister, "int", 1);
				_doJetUpdate2Item.ValueChanged += DoJetUpdateItemOnValue2Changed;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer1Min), false);
				_doJetTrailPtr1MinItem = new DOJetUpdateItem(jet32RARegister, "int", FirstTrailPointerMinItemIdx);
				_doJetTrailPtr1MinItem.ValueChanged += DoJetUpdateTrailPtrMinChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer2Min), false);
				_doJetTrailPtr2MinItem = new DOJetUpdateItem(jet32RARegister, "int", FirstTrailPointerMinItemIdx + 1);
				_doJetTrailPtr2MinItem.ValueChanged += DoJetUpdateTrailPtrMinChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer1Max), false);
				_doJetTrailPtr1MaxItem = new DOJetUpdateItem(jet32RARegister, "int", FirstTrailPointerMaxItemIdx);
				_doJetTrailPtr1MaxItem.ValueChanged += DoJetUpdateTrailPtrMaxChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strTrailPointer2Max), false);
				_doJetTrailPtr2MaxItem = new DOJetUpdateItem(jet32RARegister, "int", FirstTrailPointerMaxItemIdx + 1);
				_doJetTrailPtr2MaxItem.ValueChanged += DoJetUpdateTrailPtrMaxChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit1Min), false);
				_doJetLimit1MinItem = new DOJetUpdateItem(jet32RARegister, "int", FirstLimitMinItemIdx);
				_doJetLimit1MinItem.ValueChanged += DoJetUpdateLimitMinChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit2Min), false);
				_doJetLimit2MinItem = new DOJetUpdateItem(jet32RARegister, "int", FirstLimitMinItemIdx + 1);
				_doJetLimit2MinItem.ValueChanged += DoJetUpdateLimitMinChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit1Max), false);
				_doJetLimit1MaxItem = new DOJetUpdateItem(jet32RARegister, "int", FirstLimitMaxItemIdx);
				_doJetLimit1MaxItem.ValueChanged += DoJetUpdateLimitMaxChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strLimit2Max), false);
				_doJetLimit2MaxItem = new DOJetUpdateItem(jet32RARegister, "int", FirstLimitMaxItemIdx + 1);
				_doJetLimit2MaxItem.ValueChanged += DoJetUpdateLimitMaxChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strQuantity1Min), false);
				_doJetQuantity1MinItem = new DOJetUpdateItem(jet32RARegister, "int", FirstQuantityMinIdx);
				_doJetQuantity1MinItem.ValueChanged += DoJetUpdateQuantityMinChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strQuantity2Min), false);
				_doJetQuantity2MinItem = new DOJetUpdateItem(jet32RARegister, "int", FirstQuantityMinIdx + 1);
				_doJetQuantity2MinItem.ValueChanged += DoJetUpdateQuantityMinChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strQuantity1Max), false);
				_doJetQuantity1MaxItem = new DOJetUpdateItem(jet32RARegister, "int", FirstQuantityMaxIdx);
				_doJetQuantity1MaxItem.ValueChanged += DoJetUpdateQuantityMaxChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strQuantity2Max), false);
				_doJetQuantity2MaxItem = new DOJetUpdateItem(jet32RARegister, "int", FirstQuantityMaxIdx + 1);
				_doJetQuantity2MaxItem.ValueChanged += DoJetUpdateQuantityMaxChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strStatusInput1), false);
				_doJetStatusInput1Item = new DOJetUpdateItem(jet32RARegister, "int", FirstStatusInputItemIdx);
				_doJetStatusInput1Item.ValueChanged += DoJetUpdateStatusChanged;

				jet32RARegister = new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strStatusInput2), false);
				_doJetStatusInput2Item = new DOJetUpdateItem(jet32RARegister, "int", FirstStatusInputItemIdx + 1);
				_doJetStatusInput2Item.ValueChanged += DoJetUpdateStatusChanged;

				// create update group for online trail- and limit-pointers
				_doJetUpdateGroup = new DOJetUpdateGroup();
				// The quantity items are added first, ahead of the values and pointers that are
				// scaled with their range.
				_doJetUpdateGroup.Items.Add(_doJetQuantity1MinItem);
				_doJetUpdateGroup.Items.Add(_doJetQuantity2MinItem);
				_doJetUpdateGroup.Items.Add(_doJetQuantity1MaxItem);
				_doJetUpdateGroup.Items.Add(_doJetQuantity2MaxItem);
				_doJetUpdateGroup.Items.Add(_doJetUpdate1Item);
				_doJetUpdateGroup.Items.Add(_doJetUpdate2Item);
				_doJetUpdateGroup.Items.Add(_doJetTrailPtr1MinItem);
				_doJetUpdateGroup.Items.Add(_doJetTrailPtr2MinItem);
				_doJetUpdateGroup.Items.Add(_doJetTrailPtr1MaxItem);
				_doJetUpdateGroup.Items.Add(_doJetTrailPtr2MaxItem);
				_doJetUpdateGroup.Items.Add(_doJetLimit1MinItem);
				_doJetUpdateGroup.Items.Add(_doJetLimit2MinItem);
				_doJetUpdateGroup.Items.Add(_doJetLimit1MaxItem);
				_doJetUpdateGroup.Items.Add(_doJetLimit2MaxItem);
				_doJetUpdateGroup.Items.Add(_doJetStatusInput1Item);
				_doJetUpdateGroup.Items.Add(_doJetStatusInput2Item);

				// The group is registered before Connect so that cyclic updates begin with the
				// connection.
				_jet32Adapter.CyclicUpdate.AddGroup(_doJetUpdateGroup);

				// Wait until connection was established
				_jet32Adapter.Connect();
				// This blocks the UI thread. After the first attempt it retries at most 10 times,
				// 50 ms apart, while the state is still Connecting, so the wait is about 500 ms at
				// most.
				var bConnFailed = _jet32Adapter.ConnectionState == JetConnectionState.Connecting;
				var iLoopCounter = 0;
				while (bConnFailed && iLoopCounter < 10)
				{
					iLoopCounter++;
					Thread.Sleep(50);
					_jet32Adapter.Connect();
					bConnFailed = _jet32Adapter.ConnectionState == JetConnectionState.Connecting;
				}

				// Value boxes show the disconnected background if the adapter is still Connecting
				// after the retries.
				foreach (var tb in _tbValues)
				{
					tb.BackColor = bConnFailed ? SetupColors.DisconnectedBackground : SetupColors.OnlineReadOnlyBackground;
				}
				// The subscription comes after the colours are set, so later state changes
				// override this first colouring.
				_jet32Adapter.ConnectionStateChanged += Jet32AdapterOnConnectionStateChanged;
			}
			else
			{
				// Teardown is the reverse of setup. The same steps are repeated in Dispose when
				// the form closes while in setup mode.
				_jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
				_jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
				_jet32Adapter.Disconnect();
				foreach (var tb in _tbValues)
				{
					tb.BackColor = SetupColors.ReadOnlyBackground;
				}
			}
			// The gauges are enabled only in setup mode, matching the disabled start set in the
			// constructor.
			foreach (var gcGauge in _gcGauges)
			{
				gcGauge.Enabled = _bSetupMode;
			}
		}

		/// <summary>
		/// Ignored after setup mode ends. Otherwise it moves the work to the UI thread, because the
		/// control colours and gauges may only be changed there.
		/// </summary>
		private void Jet32AdapterOnConnectionStateChanged(object sender, EventArgs eventArgs)
		{
			if (!_bSetupMode)
				return;
			BeginInvoke(new Action(SetConnectionState));
		}

		/// <summary>
		/// When the adapter connects, every item's last online value is applied again so the
		/// display catches up. The quantity updates are queued first, so the values and pointers
		/// queued after them are scaled with the refreshed ranges.
		/// </summary>
		private void SetConnectionState()
		{
			if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
			{
				foreach (var tb in _tbValues)
				{
					tb.BackColor = SetupColors.OnlineReadOnlyBackground;
				}

				// The null checks cover items that were never created because setup mode was not
				// yet entered.
				if (_doJetQuantity1MinItem != null)
					BeginInvoke(new Action(() => { UpdateQuantity(Min, Min, _doJetQuantity1MinItem.OnlineValue); }));
				if (_doJetQuantity2MinItem != null)
					BeginInvoke(new Action(() => { UpdateQuantity(Min, Max, _doJetQuantity2MinItem.OnlineValue); }));
				if (_doJetQuantity1MaxItem != null)
					BeginInvoke(new Action(() => { UpdateQuantity(Max, Min, _doJetQuantity1MaxItem.OnlineValue); }));
				if (_doJetQuantity2MaxItem != null)
					BeginInvoke(new Action(() => { UpdateQuantity(Max, Max, _doJetQuantity2MaxItem.OnlineValue); }));
				if (_doJetUpdate1Item != null)
					BeginInvoke(new Action(() =>
					{
						UpdateValue(1, _doJetUpdate1Item.OnlineValue);
					}));
				if (_doJetUpdate2Item != null)
					BeginInvoke(new Action(() =>
					{
						UpdateValue(2, _doJetUpdate2Item.OnlineValue);
					}));
				if (_doJetTrailPtr1MinItem != null)
					BeginInvoke(new Action(() => { UpdateTrailPointer(Min, Min, _doJetTrailPtr1MinItem.OnlineValue); }));
				if (_doJetTrailPtr2MinItem != null)
					BeginInvoke(new Action(() => { UpdateTrailPointer(Min, Max, _doJetTrailPtr2MinItem.OnlineValue); }));
				if (_doJetTrailPtr1MaxItem != null)
					BeginInvoke(new Action(() => { UpdateTrailPointer(Max, Min, _doJetTrailPtr1MaxItem.OnlineValue); }));
				if (_doJetTrailPtr2MaxItem != null)
					BeginInvoke(new Action(() => { UpdateTrailPointer(Max, Max, _doJetTrailPtr2MaxItem.OnlineValue); }));
				if (_doJetStatusInput1Item != null)
					BeginInvoke(new Action(() =>
					{
						UpdateStatusInput(Min, _doJetStatusInput1Item.OnlineValue);
					}));
				if (_doJetStatusInput2Item != null)
					BeginInvoke(
						new Action(() => { UpdateStatusInput(Max, _doJetStatusInput2Item.OnlineValue); }));
				if (_doJetLimit1MinItem != null)
					BeginInvoke(new Action(() => { UpdateLimit(Min, Min, _doJetLimit1MinItem.OnlineValue); }));
				if (_doJetLimit2MinItem != null)
					BeginInvoke(new Action(() => { UpdateLimit(Min, Max, _doJetLimit2MinItem.OnlineValue); }));
				if (_doJetLimit1MaxItem != null)
					BeginInvoke(new Action(() => { UpdateLimit(Max, Min, _doJetLimit1MaxItem.OnlineValue); }));
				if (_doJetLimit2MaxItem != null)
					BeginInvoke(new Action(() => { UpdateLimit(Max, Max, _doJetLimit2MaxItem.OnlineValue); }));
			}
			else if (_jet32Adapter.ConnectionState == JetConnectionState.Connecting ||
				     _jet32Adapter.ConnectionState == JetConnectionState.NotConnected)
			{
				// Any other connection state leaves the current background colour unchanged.
				foreach (var tb in _tbValues)
				{
					tb.BackColor = SetupColors.DisconnectedBackground;
				}
			}
		}

		/// <summary>
		/// The value is read before BeginInvoke, so the queued update shows the value from the time
		/// of the event.
		/// </summary>
		private void DoJetUpdateItemOnValue1Changed(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				var iVal = jetItem.OnlineValue;
				BeginInvoke(new Action(() => { UpdateValue(1, iVal); }));
			}
		}

		private void DoJetUpdateItemOnValue2Changed(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				var iVal = jetItem.OnlineValue;
				BeginInvoke(new Action(() => { UpdateValue(2, iVal); }));
			}
		}

		/// <summary>
		/// Ordinals outside 1..2 are ignored. The value box shows the raw number in the current
		/// culture, and the gauge shows it scaled to a percentage.
		/// </summary>
		private void UpdateValue(int nOrdinal, int nValue)
		{
			if (nOrdinal < Min || nOrdinal > Max)
				return;

			_tbValues[nOrdinal - 1].Text = nValue.ToString(System.Globalization.CultureInfo.CurrentCulture);

			_gcGauges[nOrdinal - 1].Value = ValueToPercent(nOrdinal, nValue);
		}


		/// <summary>
		/// The ordinal comes from the item ID: item 3 gives 3 - 2 + 1 = 2, the second input. If the
		/// ID does not parse, id is 0, the ordinal is out of range and UpdateTrailPointer ignores
		/// it.
		/// </summary>
		private void DoJetUpdateTrailPtrMinChanged(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				string strID = jetItem.ID;
				int id;
				int.TryParse(strID, out id);
				var iVal = jetItem.OnlineValue;
				BeginInvoke(
					new Action(
						() => { UpdateTrailPointer(Min, id - FirstTrailPointerMinItemIdx + 1, iVal); }));
			}
		}

		private void DoJetUpdateTrailPtrMaxChanged(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				string strID = jetItem.ID;
				int id;
				int.TryParse(strID, out id);
				var iVal = jetItem.OnlineValue;
				BeginInvoke(
					new Action(
						() => { UpdateTrailPointer(Max, id - FirstTrailPointerMaxItemIdx + 1, iVal); }));
			}
		}

		/// <summary>
		/// Maps a raw value linearly onto 0..100 using the quantity range of the input, with
		/// integer division. For example, with a range of 0..1000 a value of 250 gives 25. Any
		/// other ordinal uses the full signed 16-bit span.
		/// </summary>
		private int ValueToPercent(int nOrdinal, int value)
		{
			switch (nOrdinal)
			{
				case Min:
					return (value - _quantity1Min) * 100 / (_quantity1Max - _quantity1Min);
				case Max:
					return (value - _quantity2Min)*100/(_quantity2Max - _quantity2Min);
				default:
					return (value + 32768)*100/65535;
			}
		}

		/// <summary>
		/// Trailing pointer values are divided by 1000 with integer division before scaling. For
		/// example, 25000 becomes 25, which is then mapped with the input's quantity range.
		/// </summary>
		private void UpdateTrailPointer(int nMinMax, int nOrdinal, int nValue)
		{
			if (nOrdinal < Min || nOrdinal > Max)
				return;
			if (nMinMax == Min)
				_gcGauges[nOrdinal - 1].TrailingIndicatorMin = ValueToPercent(nOrdinal, nValue/1000);
			else
				_gcGauges[nOrdinal - 1].TrailingIndicatorMax = ValueToPercent(nOrdinal, nValue/1000);
		}


		/// <summary>
		/// Ordinal = ID - 14 + 1, so items 14 and 15 go to inputs 1 and 2. An unparsable ID gives
		/// an ordinal that UpdateStatusInput rejects.
		/// </summary>
		private void DoJetUpdateStatusChanged(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				var strID = jetItem.ID;
				int id;
				int.TryParse(strID, out id);
				var iVal = jetItem.OnlineValue;
				BeginInvoke(
					new Action(() =>
					{
						UpdateStatusInput(id - FirstStatusInputItemIdx + 1, iVal);
					}));
			}
		}

		/// <summary>
		/// Only two bits of the status word are used. Bit 0x80000 sets LimitMinReached and bit
		/// 0x100000 sets LimitMaxReached. All other bits are ignored.
		/// </summary>
		private void UpdateStatusInput(int nOrdinal, int nValue)
		{
			if (nOrdinal < Min || nOrdinal > Max)
				return;
			_gcGauges[nOrdinal - 1].LimitMinReached = (nValue & 0x80000) != 0;
			_gcGauges[nOrdinal - 1].LimitMaxReached = (nValue & 0x100000) != 0;
		}

		private void DoJetUpdateLimitMinChanged(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				var strID = jetItem.ID;
				int id;
				int.TryParse(strID, out id);
				var iVal = jetItem.OnlineValue;
				BeginInvoke(
					new Action(
						() => { UpdateLimit(Min, id - FirstLimitMinItemIdx + 1, iVal); }));
			}
		}

		private void DoJetUpdateLimitMaxChanged(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				var strID = jetItem.ID;
				int id;
				int.TryParse(strID, out id);
				var iVal = jetItem.OnlineValue;
				BeginInvoke(
					new Action(
						() => { UpdateLimit(Max, id - FirstLimitMaxItemIdx + 1, iVal); }));
			}
		}

		/// <summary>
		/// Limits are scaled the same way as trailing pointers: the raw value is divided by 1000,
		/// then mapped with the input's quantity range.
		/// </summary>
		private void UpdateLimit(int nMinMax, int nOrdinal, int nValue)
		{
			if (nOrdinal < Min || nOrdinal > Max)
				return;
			if (nMinMax == Min)
				_gcGauges[nOrdinal - 1].LimitMin = ValueToPercent(nOrdinal, nValue/1000);
			else
				_gcGauges[nOrdinal - 1].LimitMax = ValueToPercent(nOrdinal, nValue/1000);
		}

		/// <summary>
		/// Unlike the other handlers, this one checks InvokeRequired, so it updates directly when
		/// it is already on the UI thread.
		/// </summary>
		private void DoJetUpdateQuantityMinChanged(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;

			if (jetItem != null)
			{
				var strID = jetItem.ID;
				int id;
				int.TryParse(strID, out id);
				var iVal = jetItem.OnlineValue;
				if (InvokeRequired)
					BeginInvoke(
						new Action(
							() => { UpdateQuantity(Min, id - FirstQuantityMinIdx + 1, iVal); }));
				else
					UpdateQuantity(Min, id - FirstQuantityMinIdx + 1, iVal);
			}
		}

		private void DoJetUpdateQuantityMaxChanged(object src, EventArgs eventArgs)
		{
			var jetItem = src as DOJetUpdateItem;
			if (jetItem != null)
			{
				var strID = jetItem.ID;
				int id;
				int.TryParse(strID, out id);
				var iVal = jetItem.OnlineValue;
				if (InvokeRequired)
					BeginInvoke(
						new Action(
							() => { UpdateQuantity(Max, id - FirstQuantityMaxIdx + 1, iVal); }));
				else
					UpdateQuantity(Max, id - FirstQuantityMaxIdx + 1, iVal);
			}
		}

		/// <summary>
		/// A reported 0 is treated as not set and replaced by the 16-bit bound, so a range limit of
		/// exactly 0 cannot be stored this way. The zero line is then set to the position of raw 0,
		/// for example 1000 * 100 / 2000 = 50 % for a range of -1000..1000.
		/// </summary>
		private void UpdateQuantity(int nMinMax, int nOrdinal, int nValue)
		{
			if (nOrdinal < Min || nOrdinal > Max)
				return;
			if (nMinMax == Min)
			{
				if (nOrdinal == Min)
					_quantity1Min = nValue == 0 ? -32768 : nValue;
				else
					_quantity2Min = nValue == 0 ? -32768 : nValue;
			}
			else
			{
				if (nOrdinal == Min)
					_quantity1Max = nValue == 0 ? 32767 : nValue;
				else
					_quantity2Max = nValue == 0 ? 32767 : nValue;
			}

			// Only the zero line is recalculated here. The value, limits and pointers already
			// drawn keep their old scaling until their next update.
			_gcGauges[nOrdinal - 1].ZeroLine = ValueToPercent(nOrdinal, 0);
		}

		/// <summary>
		/// Reads the client's current setup flag and applies it on the UI thread, calling directly
		/// when no marshalling is needed.
		/// </summary>
		public void CheckSetupMode()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action(() => { SetSetupMode(_hwmdiClient.GetSetupMode()); }));
			}
			else
			{
				SetSetupMode(_hwmdiClient.GetSetupMode());
			}
		}

		protected override void Dispose(bool disposing)
		{
			// If the form is disposed while online, this repeats the teardown from SetSetupMode so
			// the adapter does not keep the group or the event handler.
			if (disposing && _bSetupMode)
			{
				_bSetupMode = false;
				_jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
				_jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
				_jet32Adapter.Disconnect();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The gauge values set here are replaced by the constructor loop that
		/// runs after this method.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(DMSAnalogInputPage));
			labelAIValue2 = new Label();
			labelAIValue1 = new Label();
			textBoxAI2 = new TextBox();
			textBoxAI1 = new TextBox();
			labelInputs = new Label();
			textBoxValue2 = new TextBox();
			textBoxValue1 = new TextBox();
			gaugeControl1 = new GaugeControl();
			gaugeControl2 = new GaugeControl();
			SuspendLayout();
			// 
			// labelAIValue2
			// 
			resources.ApplyResources(labelAIValue2, "labelAIValue2");
			labelAIValue2.Name = "labelAIValue2";
			// 
			// labelAIValue1
			// 
			resources.ApplyResources(labelAIValue1, "labelAIValue1");
			labelAIValue1.Name = "labelAIValue1";
			// 
			// textBoxAI2
			// 
			resources.ApplyResources(textBoxAI2, "textBoxAI2");
			textBoxAI2.Name = "textBoxAI2";
			textBoxAI2.ReadOnly = true;
			// 
			// textBoxAI1
			// 
			resources.ApplyResources(textBoxAI1, "textBoxAI1");
			textBoxAI1.Name = "textBoxAI1";
			textBoxAI1.ReadOnly = true;
			// 
			// labelInputs
			// 
			labelInputs.BackColor = Color.FromArgb(0, 85, 142);
			resources.ApplyResources(labelInputs, "labelInputs");
			labelInputs.ForeColor = SystemColors.ControlLight;
			labelInputs.Name = "labelInputs";
			// 
			// textBoxValue2
			// 
			resources.ApplyResources(textBoxValue2, "textBoxValue2");
			textBoxValue2.Name = "textBoxValue2";
			textBoxValue2.ReadOnly = true;
			// 
			// textBoxValue1
			// 
			resources.ApplyResources(textBoxValue1, "textBoxValue1");
			textBoxValue1.Name = "textBoxValue1";
			textBoxValue1.ReadOnly = true;
			// 
			// gaugeControl1
			// 
			gaugeControl1.GaugeColor = Color.SteelBlue;
			gaugeControl1.LimitMax = 5D;
			gaugeControl1.LimitMaxReached = false;
			gaugeControl1.LimitMin = 95D;
			gaugeControl1.LimitMinReached = false;
			gaugeControl1.LimitsVisible = true;
			resources.ApplyResources(gaugeControl1, "gaugeControl1");
			gaugeControl1.Name = "gaugeControl1";
			gaugeControl1.TrailingIndicatorMax = 10D;
			gaugeControl1.TrailingIndicatorMin = 80D;
			gaugeControl1.TrailingIndicatorsVisible = true;
			gaugeControl1.Value = 50D;
			gaugeControl1.ZeroLine = 0D;
			// 
			// gaugeControl2
			// 
			gaugeControl2.GaugeColor = Color.SteelBlue;
			gaugeControl2.LimitMax = 5D;
			gaugeControl2.LimitMaxReached = false;
			gaugeControl2.LimitMin = 95D;
			gaugeControl2.LimitMinReached = false;
			gaugeControl2.LimitsVisible = true;
			resources.ApplyResources(gaugeControl2, "gaugeControl2");
			gaugeControl2.Name = "gaugeControl2";
			gaugeControl2.TrailingIndicatorMax = 10D;
			gaugeControl2.TrailingIndicatorMin = 80D;
			gaugeControl2.TrailingIndicatorsVisible = true;
			gaugeControl2.Value = 50D;
			gaugeControl2.ZeroLine = 0D;
			// 
			// DMSAnalogInputPage
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(gaugeControl2);
			Controls.Add(gaugeControl1);
			Controls.Add(textBoxValue2);
			Controls.Add(textBoxValue1);
			Controls.Add(labelAIValue2);
			Controls.Add(labelAIValue1);
			Controls.Add(textBoxAI2);
			Controls.Add(textBoxAI1);
			Controls.Add(labelInputs);
			FormBorderStyle = FormBorderStyle.None;
			Name = "DMSAnalogInputPage";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
