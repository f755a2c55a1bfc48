/*
 * Base form for I/O pages. Subclasses call the Create* helpers, which put every item in _ioItems
 * so it receives variable names, and put items with cyclic data in _updateItemProvider. Subclasses
 * then call PrepareCommunication, which copies all providers' update items into one
 * DOJetUpdateGroup. While the 2-second timer runs, each tick on a visible page adds that group to
 * the Jet32 adapter and connects, and on a hidden page disconnects and removes it. UpdateIos
 * fetches IOInfos through the callback on a background task and applies them on the UI thread, and
 * address-builder changes replay the last result. Disposal unhooks the events, disconnects and
 * disposes the items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Controls;
using DigitalIOStatusItem = FenvoDor.ViewClasses.IO.DigitalIOStatusItem;
using DigitalInputOutputItem = FenvoDor.ViewClasses.IO.DigitalInputOutputItem;
using AnalogInputItem = FenvoDor.ViewClasses.IO.AnalogInputItem;
using MixAnalogInputItem = FenvoDor.ViewClasses.IO.MixAnalogInputItem;
using DMSAnalogInputItem = FenvoDor.ViewClasses.IO.DMSAnalogInputItem;
using AnalogOutputItem = FenvoDor.ViewClasses.IO.AnalogOutputItem;
using MixProcessDataInputItem = FenvoDor.ViewClasses.IO.MixProcessDataInputItem;
using THIAnalogInputItem = FenvoDor.ViewClasses.IO.THIAnalogInputItem;
using ControllerData = FenvoDor.ControllerData;
using Win32Utils = Solnolia.Controls.Win32Utils;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses.Utilities;

namespace FenvoDor.ViewClasses.IO
{
    public class InputOutputPageBase : Form, IUpdateIos
    {
        #region Constants

        protected const int PD_STATUS      =   0;   //  0/ 0/  0/  0   Digital inputs + modulation status, mapped to 128..159
        protected const int PD_JX2_0       =   2;   //  2/ 2/  2/  2   D4-D6: "Solnolia Sign", D0..D3: Bits from MultiLoader
        protected const int PD_JX2_1       =   3;   //  3/ 3/  3/  3   D4-D6: "Solnolia Sign", D0..D3: Bits from MultiLoader
        protected const int PD_JX2_2       =   4;   //  4/ 4/  4/  4   D4-D6: "Solnolia Sign", D0..D3: Bits from MultiLoader
        protected const int PD_JX2_3       =   5;   //  5/ 5/  5/  5   D4-D6: "Solnolia Sign", D0..D3: Bits from MultiLoader


        protected const int PDI_0          =  64;   // 64/ 72/ 80/ 88   Inputs / Outputs
        protected const int PDI_1          =  65;   // 65/ 73/ 81/ 89   Inputs / Outputs
        protected const int PDI_2          =  66;   // 66/ 74/ 82/ 90   Inputs / Outputs
        protected const int PDI_3          =  67;   // 67/ 75/ 83/ 91   Inputs / Outputs
        protected const int PDI_4          =  68;   // 68/ 76/ 84/ 92   Inputs / Outputs

        protected const int PDO_0          =  80;   // 80/ 88/ 96/104
        protected const int PDO_1          =  81;   // 81/ 89/ 97/105
        protected const int PDO_2          =  82;   // 82/ 90/ 98/106
        protected const int PDO_3          =  83;   // 83/ 91/ 99/107
        protected const int PDO_4          =  84;   // 84/ 92/100/108

        /// <summary>
        /// DMSAnalogInputPage passes this register and the next one as the value registers of its
        /// two inputs.
        /// </summary>
        protected const int PD_INPUTS_LEGACY        =   2;   
        protected const int PD_OUTPUTS_LEGACY        =   3;  

        protected const int PD_INPUTS      = 256; 
        protected const int PD_OUTPUTS     = 512;
        #endregion

        private readonly HardwareConfiguration _hwConfig;
        private HardwareNode _hwNode;
        /// <summary>
        /// Null when the page was built with a null or empty controller id. It is handed unchanged
        /// to every item created below.
        /// </summary>
        private readonly IController _mainCtrl;
        protected readonly AddressBuilder _addrBuilder;
        private readonly Action<IOInfos> _getIoVarInfo;
        private readonly DOJetUpdateGroup _doJetUpdateGroup;
        private readonly List<IJetUpdateItemProvider> _updateItemProvider;
        private readonly List<IOItem> _ioItems;
        private readonly ControllerData _controllerData;
        /// <summary>
        /// Obtained from the connection parameters only when cData is a ControllerData; otherwise
        /// it stays null.
        /// </summary>
        private readonly IJet32Adapter _jet32Adapter;
        private readonly JetConnectionParam _connectionParam;
        private PictureBox _pictureBoxOnline;
        private PictureBox _pictureBoxOffline;
        /// <summary>
        /// The most recent names applied by UpdateIos(IOInfos). They are kept so they can be
        /// re-applied after the address builder reports a change.
        /// </summary>
        private IOInfos _lastIoInfos;
        protected readonly ToolTip _tooltip;
        private readonly System.Windows.Forms.Timer _isVisibleTimer;
        private System.ComponentModel.IContainer components = null;
        private readonly Bitmap _ledGreenOn = LedBitMap.GreenOn;
        private readonly Bitmap _ledGreenOff = LedBitMap.GreenOff;
        private readonly Bitmap _ledRedOn = LedBitMap.RedOn;
        private readonly Bitmap _ledRedOff = LedBitMap.RedOff;
        /// <summary>
        /// A one-element array so its slot can be passed by ref to Interlocked. The value is 0 when
        /// no visibility check is queued and 1 while one is waiting on the UI thread.
        /// </summary>
        private readonly int[] _pendingOperations = new int[1];

        /// <summary>
        /// Builds only the form layout; the tooltip, adapter, lists and timer stay unset.
        /// </summary>
        private InputOutputPageBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base class Constructor for inheritade classes in IOClient part
        /// </summary>
        /// <param name="strContId">if string is empty, there's no controller available for process connection</param>
        /// <param name="getIoVarInfo">data received asynchronously</param>
        public InputOutputPageBase(HardwareNode hwNode, string strContId, HardwareConfiguration hardwareConfig, IControllerData cData, Action<IOInfos> getIoVarInfo)
        {
            _tooltip = new ToolTip();
            InitializeComponent();
            _getIoVarInfo = getIoVarInfo;
            _hwNode = hwNode;
            _hwConfig = hardwareConfig;
            // Without a controller id no controller is used, so items get a null controller.
            _mainCtrl = string.IsNullOrEmpty(strContId) ? null : hardwareConfig.Controller;
            _addrBuilder = new AddressBuilder(hwNode, strContId, hardwareConfig);

            _doJetUpdateGroup = new DOJetUpdateGroup();
            _updateItemProvider = new List<IJetUpdateItemProvider>();
            _ioItems = new List<IOItem>();

            // If cData is not a ControllerData, _connectionParam and _jet32Adapter stay null. The
            // catch blocks and the null check in SetSetupMode then absorb the missing adapter.
            _controllerData = cData as ControllerData;
            if (_controllerData != null) 
            {
                _connectionParam = _controllerData.ConnectionParam;
                _jet32Adapter = Jet32Adapter.Get(_connectionParam);
            }

            // The timer is only configured here. It first runs after SetVisibleTimer(true) or
            // SetSetupMode(true).
            _isVisibleTimer = new System.Windows.Forms.Timer();
            _isVisibleTimer.Tick += IsVisibleTimerElapsed;
            _isVisibleTimer.Interval = 2000;

            // All three subscriptions are removed again in OnDisposed.
            _addrBuilder.ConfigurationChanged += OnAddressBuilderConfigurationChanged;
            _hwNode.PropertyChanged += OnHardwareNodePropertyChanged;
            _hwConfig.HardwareConfigChangedExternal += OnHardwareConfigChanged;
            // Component.Dispose raises Disposed, so OnDisposed runs as part of Dispose(bool)
            // below.
            Disposed += (sender, args) => OnDisposed();
        }

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread. Without a handle, BeginInvoke would fail,
        /// so that tick is skipped. CompareExchange swaps 0 for 1 only when nothing is queued, so
        /// at most one check waits at a time, and ticks in between are dropped.
        /// </summary>
        private void IsVisibleTimerElapsed(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
                return;
            if (Interlocked.CompareExchange(ref _pendingOperations[0], 1, 0) == 0)
                BeginInvoke((Action)(() => UpdateVisbilityState(ref _pendingOperations[0])));
        }

        /// <summary>
        /// Compares window visibility with the adapter state and changes the connection only when
        /// they disagree. For example, a hidden page whose adapter is Ready is disconnected, and a
        /// visible page with a Disconnected adapter is connected. In all other combinations nothing
        /// changes. On connect, the handler is attached before Connect so that a state change
        /// raised during connecting reaches it.
        /// </summary>
        void UpdateVisbilityState(ref int pendingOperations)
        {
            try
            {
                var isVisible = !Win32Utils.IsHidden(this);
                if (!isVisible && _jet32Adapter.ConnectionState != JetConnectionState.Disconnected)
                {
                    // Window is Hiden and connection was successful before so close connection and disable update action
                    _jet32Adapter.Disconnect();
                    _jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
                    _jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
                }
                else if (isVisible && _jet32Adapter.ConnectionState == JetConnectionState.Disconnected)
                {
                    // Window is Visiblie but connection is not setup so setup connection and enable update action
                    _jet32Adapter.ConnectionStateChanged += Jet32AdapterOnConnectionStateChanged;
                    _jet32Adapter.CyclicUpdate.AddGroup(_doJetUpdateGroup);
                    _jet32Adapter.Connect();
                }
            }
            catch
            {
                // ignored
            }
            // Runs after the catch-all, so the flag returns to 0 even when an adapter call throws;
            // otherwise no later tick could queue another check.
            Interlocked.Decrement(ref pendingOperations);
        }


        /// <summary>
        /// Both LEDs start dark until UpdateStatusPictureBox sets them from the connection state.
        /// Pages that never call this keep both boxes null, and the LED update then skips them.
        /// </summary>
        protected void InitStatusPictureBox(PictureBox pictureBoxOnline, PictureBox pictureBoxOffline)
        {
            _pictureBoxOnline = pictureBoxOnline;
            _pictureBoxOnline.SizeMode = PictureBoxSizeMode.Zoom;
            _pictureBoxOnline.Image = _ledGreenOff;

            _pictureBoxOffline = pictureBoxOffline;
            _pictureBoxOffline.SizeMode = PictureBoxSizeMode.Zoom;
            _pictureBoxOffline.Image = _ledRedOff;
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old node to the new one and passes the
        /// node to the address builder. Both happen under the same lock as UpdateIos(IOInfos). A
        /// null node is accepted and leaves no subscription.
        /// </summary>
        public void SetHwNode(HardwareNode hwNode)
        {
            lock (this)
            {
                if (_hwNode != null)
                    _hwNode.PropertyChanged -= OnHardwareNodePropertyChanged;
                _hwNode = hwNode;
                _addrBuilder.SetHwNode(hwNode);
                if (hwNode != null)
                    _hwNode.PropertyChanged += OnHardwareNodePropertyChanged;
            }
        }

        public void SetVisibleTimer(bool bStart)
        {
            if (bStart)
                _isVisibleTimer.Start();
            else
                _isVisibleTimer.Stop();
        }

        /// <summary>
        /// SetSetupMode(false) stops the timer, and if the adapter is connected it also
        /// disconnects. The following block repeats the teardown with every failure ignored,
        /// including a null adapter.
        /// </summary>
        void OnDisposed()
        {
            _addrBuilder.ConfigurationChanged -= OnAddressBuilderConfigurationChanged;
            if (_hwNode != null)
                _hwNode.PropertyChanged -= OnHardwareNodePropertyChanged;
            _hwConfig.HardwareConfigChangedExternal -= OnHardwareConfigChanged;
            SetSetupMode(false);
            SetVisibleTimer(false);
            try
            {
                if (_jet32Adapter.ConnectionState != JetConnectionState.Disconnected)
                {
                    _jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
                    _jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
                    _jet32Adapter.Disconnect();
                }
            }
            catch (Exception)
            {
                // ignored
            }
            // Analog items sit in both lists. Union drops the duplicate so each is disposed once,
            // and ToList takes the snapshot before any Dispose call.
            foreach (var disposableElement in _ioItems.OfType<IDisposable>().Union(_updateItemProvider.OfType<IDisposable>()).ToList())
                disposableElement.Dispose();
        }

        /// <summary>
        /// Every node property change rebuilds the addresses, whatever the property was.
        /// </summary>
        void OnHardwareNodePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            _addrBuilder.Refresh();
        }

        /// <summary>
        /// Only the GNN and ENN properties trigger a refresh; all other property names are ignored.
        /// </summary>
        void OnHardwareConfigChanged(object sender, EventArgsHardwareConfigurationChanged eventArgs)
        {
            switch (eventArgs.Property)
            {
                case "GNN":
                case "ENN":
                    _addrBuilder.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Re-applies the stored names so items pick up the new addresses. Before the first
        /// UpdateIos result arrives, nothing happens.
        /// </summary>
        void OnAddressBuilderConfigurationChanged(object sender, EventArgs args)
        {
            if (null != _lastIoInfos)
                UpdateUIAsync(() => UpdateIos(_lastIoInfos));
        }

        /// <summary>
        /// The status item is only an update provider, not an IO item. The digital items created
        /// from it read their state through it.
        /// </summary>
        protected DigitalIOStatusItem CreateDigitalStatusItem(int regInputs, int regOutputs)
        {
            var item = new DigitalIOStatusItem(_jet32Adapter, _mainCtrl, _addrBuilder, regInputs, regOutputs);
            _updateItemProvider.Add(item);
            return item;
        }

        #region Create DigitalIO Items

        /// <summary>
        /// Digital items go only into _ioItems; their data comes through the shared status item.
        /// The output picture box and the button are passed as null here because this item has no
        /// output.
        /// </summary>
        protected void CreateDigitalInputItem(DigitalIOStatusItem statusItem, int ioNumber, TextBox txtVarName, PictureBox pbIn)
        {
            DigitalInputOutputItem item = new DigitalInputOutputItem(statusItem, ioNumber, txtVarName, pbIn, null, null);
            _ioItems.Add(item);
        }

        protected void CreateDigitalOutputItem(DigitalIOStatusItem statusItem, int ioNumber, TextBox txtVarName, PictureBox pbOut, CheckBox btnOutput)
        {
            DigitalInputOutputItem item = new DigitalInputOutputItem(statusItem, ioNumber, txtVarName, null, pbOut, btnOutput);
            _ioItems.Add(item);
        }

        protected void CreateDigitalInputOutputItem(DigitalIOStatusItem statusItem, int ioNumber, TextBox txtVarName, PictureBox pbIn, PictureBox pbOut, CheckBox btnOutput)
        {
            DigitalInputOutputItem item = new DigitalInputOutputItem(statusItem, ioNumber, txtVarName, pbIn, pbOut, btnOutput);
            _ioItems.Add(item);
        }

        #endregion Create DigitalIO Items

        #region Create Analog Items

        /// <summary>
        /// Analog items are registered twice: as an update provider for cyclic values and as an IO
        /// item for variable names.
        /// </summary>
        protected void CreateAnalogInputItem(int ioNumber, TextBox txtVarName, GaugeControl gaugeControl, TextBox txtValue, int regNoValue)
        {
            AnalogInputItem item = new AnalogInputItem(_jet32Adapter, _mainCtrl, _addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue);
            _updateItemProvider.Add(item);
            _ioItems.Add(item);
        }

        protected void CreateMixAnalogInputItem(int ioNumber, TextBox txtVarName, GaugeControl gaugeControl, TextBox txtValue, int regNoValue)
        {
            MixAnalogInputItem item = new MixAnalogInputItem(_jet32Adapter, _mainCtrl, _addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue);
            _updateItemProvider.Add(item);
            _ioItems.Add(item);
        }

        protected void CreateMixProcessDataInputItem(int ioNumber, TextBox txtVarName, Label lblName, GaugeControl gaugeControl, TextBox txtValue,  int regNoValue)
        {
            MixProcessDataInputItem item = new MixProcessDataInputItem(_jet32Adapter, _mainCtrl, _addrBuilder, ioNumber, txtVarName, lblName, gaugeControl, txtValue, regNoValue);
            _updateItemProvider.Add(item);
            _ioItems.Add(item);
        }

        protected void CreateDMSAnalogInputItem(int ioNumber, TextBox txtVarName, GaugeControl gaugeControl, TextBox txtValue, int regNoValue)
        {
            DMSAnalogInputItem item = new DMSAnalogInputItem(_jet32Adapter, _mainCtrl, _addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue);
            _updateItemProvider.Add(item);
            _ioItems.Add(item);
        }

        protected void CreateTHIAnalogInputItem(int ioNumber, TextBox txtVarName, GaugeControl gaugeControl, TextBox txtValue, int regNoValue, Label lblUnit)
        {
            THIAnalogInputItem item = new THIAnalogInputItem(_jet32Adapter, _mainCtrl, _addrBuilder, ioNumber, txtVarName, gaugeControl, txtValue, regNoValue, lblUnit);
            _updateItemProvider.Add(item);
            _ioItems.Add(item);
        }

        protected void CreateAnalogOutputItem(int ioNumber, TextBox txtVarName, TrackBar trackBar, TextBox txtValue, int regNoOutputValue)
        {
            AnalogOutputItem item = new AnalogOutputItem(_jet32Adapter, _mainCtrl, _addrBuilder, ioNumber, txtVarName, trackBar, txtValue, regNoOutputValue);
            _updateItemProvider.Add(item);
            _ioItems.Add(item);
        }

        /// <summary>
        /// Same as the overload above, but also passes an explicit output value range.
        /// </summary>
        protected void CreateAnalogOutputItem(int ioNumber, TextBox txtVarName, TrackBar trackBar, TextBox txtValue, int regNoOutputValue, ValueRange outputValueRange)
        {
            AnalogOutputItem item = new AnalogOutputItem(_jet32Adapter, _mainCtrl, _addrBuilder, ioNumber, txtVarName, trackBar, txtValue, regNoOutputValue, outputValueRange);
            _updateItemProvider.Add(item);
            _ioItems.Add(item);
        }

        #endregion Create Analog Items

        /// <summary>
        /// Add all jet update items to our update group
        /// </summary>
        protected void PrepareCommunication()
        {
            // Clearing first lets a second call rebuild the group without duplicates. Items
            // created after the last call are not polled until this runs again.
            _doJetUpdateGroup.Items.Clear();
            foreach (var itemProvider in _updateItemProvider)
            {
                foreach (var updateItem in itemProvider.UpdateItems)
                {
                    _doJetUpdateGroup.Items.Add(updateItem);
                }
            }
        }

        #region Connection handling
        bool IsOffline
        {
            get
            {
                return _jet32Adapter.ConnectionState == JetConnectionState.Disconnected;
            }
        }

        /// <summary>
        /// True only starts the timer, so connecting happens on a later tick when the page is
        /// visible, up to 2 seconds later. False stops the timer, and if the adapter is connected
        /// it also disconnects, removes the group, detaches the handler and refreshes the LEDs.
        /// </summary>
        public void SetSetupMode(bool bSetupMode)
        {
            SetVisibleTimer(bSetupMode);
            if (!bSetupMode && _jet32Adapter != null && _jet32Adapter.ConnectionState != JetConnectionState.Disconnected)
            {
                _jet32Adapter.Disconnect();
                _jet32Adapter.CyclicUpdate.RemoveGroup(_doJetUpdateGroup);
                _jet32Adapter.ConnectionStateChanged -= Jet32AdapterOnConnectionStateChanged;
                UpdateUI();
            }
        }
        
        private void Jet32AdapterOnConnectionStateChanged(object sender, EventArgs eventArgs)
        {
            // On reaching Ready, every DOJetUpdateItem in the group is forced to raise its change
            // event. The LED refresh below runs for every state change.
            if (_jet32Adapter.ConnectionState == JetConnectionState.Ready)
            {
                // Force a value changed event for all DO items because we need the initial value to be send
                foreach(var doItem in _doJetUpdateGroup.Items.OfType<DOJetUpdateItem>())
                {
                    doItem.ForceValueChangedEvent();
                }
            }
            UpdateUI();
        }

        void UpdateUI()
        {
            UpdateUIAsync(UpdateStatusPictureBox);
        }

        /// <summary>
        /// When called off the UI thread, the action is queued with BeginInvoke. Otherwise it runs
        /// right away on the calling thread, which includes the background task in UpdateIos
        /// whenever the handle does not exist yet.
        /// </summary>
        void UpdateUIAsync(Action uiUpdateAction)
        {
            if (IsHandleCreated && InvokeRequired) 
                BeginInvoke(uiUpdateAction);
            else
                uiUpdateAction();
        }

        /// <summary>
        /// Only Ready counts as online. Any other state, including one still connecting, shows
        /// green off and red on.
        /// </summary>
        void UpdateStatusPictureBox()
        {
            var online = _jet32Adapter.ConnectionState == JetConnectionState.Ready;
            if (_pictureBoxOnline != null)
                _pictureBoxOnline.Image = online ? _ledGreenOn : _ledGreenOff;
            if (_pictureBoxOffline != null)
                _pictureBoxOffline.Image = online ? _ledRedOff : _ledRedOn;
        }

        #endregion Connection handling

        #region Ios update handling
        /// <summary>
        /// Start a readout of variable names for digital- and process io and update the gui
        /// </summary>
        public void UpdateIos()
        {
            // The callback runs on a thread-pool task and fills a fresh IOInfos. The result is
            // then applied through UpdateUIAsync.
            Action taskAction = () =>
            {
                var ioInfos = new IOInfos();
                _getIoVarInfo(ioInfos);
                UpdateUIAsync(() => UpdateIos(ioInfos));
            };
            Task.Factory.StartNew(taskAction);
        }

        /// <summary>
        /// Holds the same lock as SetHwNode, so names are never applied while the node is being
        /// swapped. Each item gets its own UpdateStx call with a copy of the list, and the infos
        /// are kept for later replay.
        /// </summary>
        private void UpdateIos(IOInfos ioInfos)
        {
            lock (this)
            {
                _lastIoInfos = ioInfos;
                var allIos = new List<IOInfo>(ioInfos.IoInfos);
                foreach (var item in _ioItems)
                {
                    item.UpdateStx(allIos);
                }
            }
        }
        #endregion Ios update handling

        /// <summary>
        /// components is never assigned in this class, so this only forwards to the base Dispose,
        /// which raises Disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the page no border.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputOutputPageBase));
            this.SuspendLayout();
            // 
            // InputOutputPageBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InputOutputPageBase";
            this.ResumeLayout(false);
        }
    }
}
