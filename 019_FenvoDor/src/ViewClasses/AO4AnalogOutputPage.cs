/*
 * Shows four analog output channels of one IO module and, in setup mode, lets the user drive them
 * from track bars. The constructor works out the module's position under its bus node, fills four
 * register numbers from the controller's register mask and loads channel aliases through
 * UpdateIos. SetSetupMode then registers a cyclic update group that reads the four registers back.
 * Each ValueChanged event is passed to the UI thread and shown by UpdateValue. Track bar moves
 * write the slider value, shifted by MinDigitValue, to the matching register while the adapter is
 * connected, and connection changes switch the track bars and text box colours.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;
using Solnolia.Controls.Setup;
using FenvoDor.Interfaces;
using SetupColors = Solnolia.Controls.Colors.JetColors;

namespace FenvoDor.ViewClasses
{
    public partial class AO4AnalogOutputPage : Form, IUpdateIos
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// Alias text boxes in channel order: index n belongs to IO channel n + 2 and to output
        /// register n + 1.
        /// </summary>
        private readonly List<TextBox> _tbAliases;
        private readonly HardwareNode _hardwareNode;
        private readonly ControllerData _controllerData;
        private readonly string _strContID;
        /// <summary>
        /// Offset between the track bar range 0..65535 and the signed value written to the
        /// register. Slider 32768 writes 0, slider 0 writes -32768 and slider 65535 writes 32767.
        /// </summary>
        private const int MinDigitValue = 32768;
        IJet32Adapter _jet32Adapter;

        private readonly RegisterIOMask _registerNumberMask;

        /// <summary>
        /// Register numbers as strings from FillIOMask for channels 2 to 5. They stay null when no
        /// controller XML data is found, and the track bar handlers then write nothing.
        /// </summary>
        private readonly string _strOutput1RegNo;
        private readonly string _strOutput2RegNo;
        private readonly string _strOutput3RegNo;
        private readonly string _strOutput4RegNo;

        private readonly JetConnectionParam _connectionParam;

        /// <summary>
        /// True between entering and leaving setup mode. Dispose detaches from the adapter only
        /// while it is set.
        /// </summary>
        private bool _bSetupMode;

        /// <summary>
        /// Created anew each time setup mode is entered. It holds the four read-back items handed
        /// to the adapter's cyclic update.
        /// </summary>
        DOJetUpdateGroup _doJetUpdateGroup;
        DOJetUpdateItem _doJetUpdate1Item;
        DOJetUpdateItem _doJetUpdate2Item;
        DOJetUpdateItem _doJetUpdate3Item;
        DOJetUpdateItem _doJetUpdate4Item;

        IOInfos _ioInfos;

        /// <summary>
        /// Compared against decoded IO addresses in UpdateIos. The bus node number stays -1 when no
        /// parent bus node is found.
        /// </summary>
        int _moduleNumber;
        int _busNodeNumber;

        /// <summary>
        /// One tooltip per alias box, carrying the IO comment.
        /// </summary>
        ToolTip[] _tooltips;

        public AO4AnalogOutputPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode, string strContID, ProjectContext prjContext, IControllerData cData)
        {
            InitializeComponent();
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hardwareNode = hwNode;
            _controllerData = cData as ControllerData;
            _strContID = strContID;
            _busNodeNumber = -1;
            string coreConfigID;
            string progConfigID;
            _mdiView.GetProjectConfig(out coreConfigID, out progConfigID);
            // A non-empty controller ID selects that controller's data; otherwise the main
            // controller of the current project config is used.
            XmlHardwareData xmlHardwareData = !string.IsNullOrEmpty(_strContID) ? _hwmdiClient.HWMClient.GetXMLControllerDataFromID(_strContID) : _hwmdiClient.HWMClient.GetMainControllerData(coreConfigID, progConfigID);

            if (xmlHardwareData != null)
            {
                _registerNumberMask = xmlHardwareData.RegisterNumberMask;

                int nRelExtModNr = 0;
                var hierachy = new List<HardwareNode>();
                var config = prjContext.HardwareConfig as HardwareConfiguration;
                if (config != null)
                {
                    HardwareNode busnode = config.FindParentFromChild(_hardwareNode, hierachy);
                    if (busnode != null)
                    {
                        // A BusNodeID that is not a number gives 0 here, not -1.
                        Int32.TryParse(busnode.BusNodeID, out _busNodeNumber);
                        XmlHardwareData xmlBusHardwareData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(busnode.ID);
                        int i = busnode.ArrChildNodes.IndexOf(_hardwareNode);
                        // Relative extension module number: it starts at the module's index + 2
                        // and drops by one for each earlier sibling that is fixed or has
                        // NoModuleCount. Example: a module at index 3 with one fixed sibling
                        // before it gives 3 + 2 - 1 = 4.
                        int nExt = i + 2;
                        for (int k = 0; k < i; ++k)
                        {
                            HardwareNode nd = busnode.ArrChildNodes[k];
                            if (nd != null)
                            {
                                bool bFixed = xmlBusHardwareData.IsChildNodeFixed(nd.ID);
                                if (bFixed)
                                    nExt--;
                                else
                                {
                                    XmlHardwareData xmlNoNameHardwareData = _hwmdiClient.HWMClient.GetXMLControllerDataFromID(nd.ID);
                                    if (xmlNoNameHardwareData != null)
                                        if (xmlNoNameHardwareData.NoModuleCount)
                                            nExt--;
                                }
                            }
                        }
                        // Stays 0 when there is no hardware configuration or no bus node.
                        nRelExtModNr = nExt;
                    }
                }

                // Outputs 1 to 4 map to channels 2 to 5 of the module; UpdateIos uses the same
                // channel numbering.
                _strOutput1RegNo = _registerNumberMask.FillIOMask(-1, nRelExtModNr, 2, -1, -1, -1);
                _strOutput2RegNo = _registerNumberMask.FillIOMask(-1, nRelExtModNr, 3, -1, -1, -1);
                _strOutput3RegNo = _registerNumberMask.FillIOMask(-1, nRelExtModNr, 4, -1, -1, -1);
                _strOutput4RegNo = _registerNumberMask.FillIOMask(-1, nRelExtModNr, 5, -1, -1, -1);
            }

            // Without controller data no adapter is fetched, and _jet32Adapter stays null.
            if (_controllerData != null)
            {
                _connectionParam = _controllerData.ConnectionParam;
                _jet32Adapter = Jet32Adapter.Get(_connectionParam);
            }

            _tbAliases = new List<TextBox> { textBoxAO1, textBoxAO2, textBoxAO3, textBoxAO4 };

            // Track bars stay disabled until setup mode connects. Starting them at MinDigitValue
            // makes each slider match the displayed 0.
            trackBarAO1.Enabled = false;
            trackBarAO2.Enabled = false;
            trackBarAO3.Enabled = false;
            trackBarAO4.Enabled = false;

            trackBarAO1.Value = MinDigitValue;
            trackBarAO2.Value = MinDigitValue;
            trackBarAO3.Value = MinDigitValue;
            trackBarAO4.Value = MinDigitValue;

            textBoxOutputValue1.Text = @"0";
            textBoxOutputValue2.Text = @"0";
            textBoxOutputValue3.Text = @"0";
            textBoxOutputValue4.Text = @"0";

            _ioInfos = new IOInfos(this);
            _tooltips = new ToolTip[_tbAliases.Count];
            // Replaces the empty array with one new ToolTip per slot; the first allocation only
            // supplies the count.
            _tooltips = _tooltips.Select(t => new ToolTip()).ToArray();

            _moduleNumber = _hardwareNode.IOModuleNr;

            UpdateIos();
        }

        public void UpdateIos()
        {
            // Rebuilds the IO list from the client on each call, so renamed or removed IOs show
            // up.
            _ioInfos.Clear();
            _hwmdiClient.GetIOs(_ioInfos);

            for (int nIdx = 0; nIdx < _tbAliases.Count; ++nIdx)
            {
                // The address is decoded by digits: bus node from the millions below 10^8, module
                // from the ten-thousands, channel from the last four digits. Example: 203040005
                // gives bus node 3, module 4 and channel 5, which is the fourth output (nIdx 3).
                IOInfo ioInfo = _ioInfos.IoInfos.FirstOrDefault(i =>
                {
                    int nBusNode = (i.Address % 100000000) / 1000000;
                    int nModuleNumber = (i.Address % 1000000) / 10000;
                    int nChannel = i.Address % 10000;
                    return nBusNode == _busNodeNumber && nModuleNumber == _moduleNumber && nChannel == nIdx + 2;
                });

                if (ioInfo != null)
                {
                    _tbAliases[nIdx].Text = ioInfo.Name;
                    _tooltips[nIdx].SetToolTip(_tbAliases[nIdx], ioInfo.Comment);
                }
                else
                {
                    // Clearing both text and tooltip keeps a name from an earlier call off a
                    // channel that no longer has an IO.
                    _tbAliases[nIdx].Text = string.Empty;
                    _tooltips[nIdx].SetToolTip(_tbAliases[nIdx], string.Empty);
                }
            }
        }

        public void SetSetupMode(bool bSetupMode)
        {
            // A repeated call with the same mode does nothing, so items and handlers are not added
            // twice.
            if (_bSetupMode == bSetupMode)
                return;

            _bSetupMode = bSetupMode;

            if (_bSetupMode)
            {
                // Each item reads one output register as int. The trailing numbers 0 to 3 follow
                // the ordinal order used by UpdateValue.
                _doJetUpdate1Item = new DOJetUpdateItem(new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strOutput1RegNo)), "int", 0);
                _doJetUpdate1Item.ValueChanged += DoJetUpdateItemOnValueChanged;

                _doJetUpdate2Item = new DOJetUpdateItem(new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strOutput2RegNo)), "int", 1);
                _doJetUpdate2Item.ValueChanged += DoJetUpdateItemOnValueChanged;

                _doJetUpdate3Item = new DOJetUpdateItem(new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strOutput3RegNo)), "int", 2);
                _doJetUpdate3Item.ValueChanged += DoJetUpdateItemOnValueChanged;

                _doJetUpdate4Item = new DOJetUpdateItem(new Jet32RemoteAccessRegister(_jet32Adapter, true, null, Convert.ToUInt32(_strOutput4RegNo)), "int", 3);
                _doJetUpdate4Item.ValueChanged += DoJetUpdateItemOnValueChanged;

                _doJetUpdateGroup = new DOJetUpdateGroup();
                _doJetUpdateGroup.Items.Add(_doJetUpdate1Item);
                _doJetUpdateGroup.Items.Add(_doJetUpdate2Item);
                _doJetUpdateGroup.Items.Add(_doJetUpdate3Item);
                _doJetUpdateGroup.Items.Add(_doJetUpdate4Item);

                // The group is registered with the cyclic update before Connect is called.
                _jet32Adapter.CyclicUpdate.AddGroup(_doJetUpdateGroup);
                _jet32Adapter.Connect();

                // Makes up to 10 more Connect calls 50 ms apart, so the UI thread can block for
                // about half a second. The loop ends early once the state leaves Connecting.
                bool bConnect = (_jet32Adapter.ConnectionState == JetConnectionState.Connecting);
                int i = 0;
                while (bConnect && i < 10)
                {
                    ++i;
                    System.Threading.Thread.Sleep(50);
                    _jet32Adapter.Connect();
                    bConnect = (_jet32Adapter.ConnectionState == JetConnectionState.Connecting);
                }

                // Track bars are enabled, and the value boxes get the online colour, whenever the
                // state is no longer Connecting after the loop.
                trackBarAO1.Enabled = !bConnect;
                trackBarAO2.Enabled = !bConnect;
                trackBarAO3.Enabled = !bConnect;
                trackBarAO4.Enabled = !bConnect;

                var backgroundColor = bConnect ? SetupColors.DisconnectedBackground : SetupColors.OnlineReadOnlyBackground;
                textBoxOutputValue1.BackColor = backgroundColor;
                textBoxOutputValue2.BackColor = backgroundColor;
                textBoxOutputValue3.BackColor = backgroundColor;
                textBoxOutputValue4.BackColor = backgroundColor;

                // Subscribed only after the initial state is applied; later changes go through
                // SetConnectionState.
                _jet32Adapter.ConnectionStateChanged += Jet32AdapterOnConnectionStateChanged;
            }
            else
            {
                // Unsubscribing before Disconnect keeps the handler from running for this
                // disconnect.
                _jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
                _jet32Adapter.Disconnect();

                textBoxOutputValue1.BackColor = SetupColors.ReadOnlyBackground;
                textBoxOutputValue2.BackColor = SetupColors.ReadOnlyBackground;
                textBoxOutputValue3.BackColor = SetupColors.ReadOnlyBackground;
                textBoxOutputValue4.BackColor = SetupColors.ReadOnlyBackground;
                trackBarAO1.Enabled = false;
                trackBarAO2.Enabled = false;
                trackBarAO3.Enabled = false;
                trackBarAO4.Enabled = false;
            }
        }

        private void Jet32AdapterOnConnectionStateChanged(object sender, EventArgs eventArgs)
        {
            // Ignores events that arrive after setup mode has ended.
            if (!_bSetupMode)
                return;

            // Events may arrive off the UI thread. They are queued to it once the window handle
            // exists and handled directly otherwise.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new Action(SetConnectionState));
            else
                SetConnectionState();
        }

        private void SetConnectionState()
        {
            // Other connection states leave the controls as they are.
            if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
            {
                textBoxOutputValue1.BackColor = SetupColors.OnlineReadOnlyBackground;
                textBoxOutputValue2.BackColor = SetupColors.OnlineReadOnlyBackground;
                textBoxOutputValue3.BackColor = SetupColors.OnlineReadOnlyBackground;
                textBoxOutputValue4.BackColor = SetupColors.OnlineReadOnlyBackground;

                trackBarAO1.Enabled = true;
                trackBarAO2.Enabled = true;
                trackBarAO3.Enabled = true;
                trackBarAO4.Enabled = true;
            }
            else if (_jet32Adapter.ConnectionState == JetConnectionState.Connecting || _jet32Adapter.ConnectionState == JetConnectionState.Disconnected)
            {
                textBoxOutputValue1.BackColor = SetupColors.DisconnectedBackground;
                textBoxOutputValue2.BackColor = SetupColors.DisconnectedBackground;
                textBoxOutputValue3.BackColor = SetupColors.DisconnectedBackground;
                textBoxOutputValue4.BackColor = SetupColors.DisconnectedBackground;

                trackBarAO1.Enabled = false;
                trackBarAO2.Enabled = false;
                trackBarAO3.Enabled = false;
                trackBarAO4.Enabled = false;
            }
        }

        /// <summary>
        /// Brings the page into line with the client's current setup mode.
        /// </summary>
        public void CheckSetupMode()
        {
            SetSetupMode(_hwmdiClient.GetSetupMode());
        }

        private void DoJetUpdateItemOnValueChanged(object src, EventArgs eventArgs)
        {
            // May run off the UI thread. The online value is read here and captured, and the text
            // box is written later on the UI thread.
            var doJetUpdateItem = src as DOJetUpdateItem;
            if (doJetUpdateItem != null)
            {
                int id;
                // An ID that does not parse yields 0, which UpdateValue maps to the first box.
                Int32.TryParse(doJetUpdateItem.ID, out id);
                int nValue = doJetUpdateItem.OnlineValue;

                BeginInvoke((Action)(() => UpdateValue(id, nValue)));
            }
        }

        private void UpdateValue(int nOrdinal, int nValue)
        {
            // Ordinals outside 0..3 are ignored. The invariant culture keeps the number free of
            // locale formatting.
            switch (nOrdinal)
            {
                case 0:
                    textBoxOutputValue1.Text = nValue.ToString(CultureInfo.InvariantCulture);
                    break;
                case 1:
                    textBoxOutputValue2.Text = nValue.ToString(CultureInfo.InvariantCulture);
                    break;
                case 2:
                    textBoxOutputValue3.Text = nValue.ToString(CultureInfo.InvariantCulture);
                    break;
                case 3:
                    textBoxOutputValue4.Text = nValue.ToString(CultureInfo.InvariantCulture);
                    break;
            }
        }

        private void trackBarAO1_Scroll(object sender, EventArgs e)
        {
            var tbAO = sender as TrackBar;
            if (tbAO == null)
                return;

            uint regAO;
            // If the register string is null or not a number, TryParse leaves 0 and nothing is
            // written.
            UInt32.TryParse(_strOutput1RegNo, out regAO);
            if (regAO == 0)
                return;

            // The write is queued and reads tbAO.Value and the connection state when it runs, so
            // it sends the slider's position at that moment. Example: slider 40000 writes 40000 -
            // 32768 = 7232.
            this.BeginInvoke(new Action(() =>
            {
                if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
                    _jet32Adapter.Register.WriteValue(regAO, (double)(tbAO.Value - MinDigitValue));
            }));
        }

        /// <summary>
        /// Same steps as for output 1, using the second output register.
        /// </summary>
        private void trackBarAO2_Scroll(object sender, EventArgs e)
        {
            var tbAO = sender as TrackBar;
            if (tbAO == null)
                return;

            uint regAO;
            UInt32.TryParse(_strOutput2RegNo, out regAO);
            if (regAO == 0)
                return;

            this.BeginInvoke(new Action(() =>
            {
                if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
                    _jet32Adapter.Register.WriteValue(regAO, (double)(tbAO.Value - MinDigitValue));
            }));
        }

        /// <summary>
        /// Same steps as for output 1, using the third output register.
        /// </summary>
        private void trackBarAO3_Scroll(object sender, EventArgs e)
        {
            var tbAO = sender as TrackBar;
            if (tbAO == null)
                return;

            uint regAO;
            UInt32.TryParse(_strOutput3RegNo, out regAO);
            if (regAO == 0)
                return;

            this.BeginInvoke(new Action(() =>
            {
                if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
                    _jet32Adapter.Register.WriteValue(regAO, (double)(tbAO.Value - MinDigitValue));
            }));
        }

        /// <summary>
        /// Same steps as for output 1, using the fourth output register.
        /// </summary>
        private void trackBarAO4_Scroll(object sender, EventArgs e)
        {
            var tbAO = sender as TrackBar;
            if (tbAO == null)
                return;

            uint regAO;
            UInt32.TryParse(_strOutput4RegNo, out regAO);
            if (regAO == 0)
                return;

            this.BeginInvoke(new Action(() =>
            {
                if (_jet32Adapter.ConnectionState == JetConnectionState.Connected)
                    _jet32Adapter.Register.WriteValue(regAO, (double)(tbAO.Value - MinDigitValue));
            }));
        }

    }
}
