/*
 * Common base for the analog input rows. The constructor asks the subclass for its register update
 * items, puts the gauge into its offline state and subscribes to the address builder and the
 * connection. Every value or state change is queued onto the thread that owns the name text box
 * through BeginInvoke, and Dispose removes both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Controls;
using Solnolia.Controls.Colors;

namespace FenvoDor.ViewClasses.IO
{
    public abstract class AnalogInputItemBase : IOItem, IJetUpdateItemProvider, IDisposable
    {
        private readonly AddressBuilder _addrBuilder;
        private readonly int _ioIndex;
        private readonly int _regNoValue;
        private readonly TextBox _txtVarName;
        private readonly IJet32Connection _jet32Connection;
        private readonly IController _mainController;
        private readonly List<DOJetUpdateItem> _updateItems;
        protected readonly ToolTip _tooltip;
        protected readonly GaugeControl _gaugeControl;
        protected readonly TextBox _txtValue;

        /// <summary>
        /// Used as the offline value, the zero line and both trailing indicators.
        /// </summary>
        protected abstract double InitialValue { get; }

        protected abstract List<DOJetUpdateItem> CreateUpdateItems();
        
        /// <summary>
        /// CreateUpdateItems and InitialValue are called from here, before the derived constructor
        /// body runs, so overrides can only rely on base fields and static members.
        /// </summary>
        protected AnalogInputItemBase(IJet32Adapter jet32Connection, IController mainController, AddressBuilder addrBuilder, int ioNumber, TextBox txtVarName, 
            GaugeControl gaugeControl, TextBox txtValue, int regNoValue)
        {
            _jet32Connection = jet32Connection;
            _mainController = mainController;
            _addrBuilder = addrBuilder;
            _ioIndex = ioNumber;
            _regNoValue = regNoValue;
            _txtVarName = txtVarName;
            _gaugeControl = gaugeControl;
            _txtValue = txtValue;
            _tooltip = new ToolTip();

            _updateItems = CreateUpdateItems();

            ResetToOfflineConfiguration();
            _gaugeControl.GaugeColor = Color.FromArgb(187, 188, 102); // yellow
            _gaugeControl.GaugeColorLimited = Color.FromArgb(226, 139, 106); // orange
            
            // These subscriptions keep the item referenced by the builder and the connection until
            // Dispose removes them.
            _addrBuilder.ConfigurationChanged += OnAddressBuilderConfigurationChanged;
            _jet32Connection.ConnectionStateChanged += OnConnectionStateChanged;

            UpdateRegisterTooltips();
        }

        public void Dispose()
        {
            _addrBuilder.ConfigurationChanged -= OnAddressBuilderConfigurationChanged;
            _jet32Connection.ConnectionStateChanged -= OnConnectionStateChanged;
        }

        /// <summary>
        /// The value box tooltip shows both the local and the mapped register; a null main
        /// controller passes a null controller type.
        /// </summary>
        private void UpdateRegisterTooltips()
        {
            IOItem.SetValueFieldTooltip(_mainController?.ControllerType, _jet32Connection.ConnectionParameter.ControllerInfo, _txtValue, _tooltip, LocalRegister, MappedRegister);
        }
        
        /// <summary>
        /// Clears the value text and disables the gauge. It also restores the default limits of 10
        /// and 90 and clears both limit flags.
        /// </summary>
        private void ResetToOfflineConfiguration()
        {
            _gaugeControl.Enabled = false;
            _gaugeControl.GaugeColor = Color.FromArgb(187, 188, 102); // yellow
            _gaugeControl.GaugeColorLimited = Color.FromArgb(226, 139, 106); // orange
            _gaugeControl.TrailingIndicatorMin = InitialValue;
            _gaugeControl.TrailingIndicatorMax = InitialValue;
            _gaugeControl.LimitMin = 10;
            _gaugeControl.LimitMinReached = false;
            _gaugeControl.LimitMax = 90;
            _gaugeControl.LimitMaxReached = false;
            _gaugeControl.Value = InitialValue;
            _gaugeControl.ZeroLine = InitialValue;
            _txtValue.BackColor = JetColors.ReadOnlyBackground;
            _txtValue.Text = string.Empty;
        }

        public int IoIndex => _ioIndex;

        protected int RegNoValue => _regNoValue;

        /// <summary>
        /// Both registers are computed on each read, so they follow the builder's latest Refresh.
        /// </summary>
        public uint LocalRegister => _addrBuilder.GetRegister(_regNoValue);

        public uint MappedRegister => _addrBuilder.GetMappedRegister(_regNoValue);

        /// <summary>
        /// The mapped register is the key used to find this row's variable name among the I/O
        /// infos.
        /// </summary>
        public override void UpdateStx(IEnumerable<IOInfo> ioInfos)
        {
            var varName = MappedRegister;
            UpdateVarNameBox(_txtVarName, _tooltip, CreateTooltipText, varName, ioInfos);
        }

        protected DOJetUpdateItem CreateUpdateItemInt(int register, Action<int> handler)
        {
            var moduleRegister = new Jet32RemoteAccessModuleRegister(_jet32Connection, _addrBuilder, register);
            var updateItem = new DOJetUpdateItem(moduleRegister, "int");
            // OnlineValue is read when the event fires, and the handler later runs on the UI
            // thread with that captured value.
            updateItem.ValueChanged += delegate { CallAsync(handler, updateItem.OnlineValue); };
            return updateItem;
        }
        
        protected DOJetUpdateItem CreateUpdateItemDouble(int register, Action<double> handler)
        {
            var moduleRegister = new Jet32RemoteAccessModuleRegister(_jet32Connection, _addrBuilder, register);
            var updateItem = new DOJetUpdateItem(moduleRegister, "double");
            updateItem.ValueChanged += delegate { CallAsync(handler, updateItem.OnlineValueDouble); };
            return updateItem;
        }

        public IEnumerable<IJetUpdateItem> UpdateItems => _updateItems.AsReadOnly();

        /// <summary>
        /// The tooltip is rebuilt on the name box's thread, because its register numbers may have
        /// changed.
        /// </summary>
        private void OnAddressBuilderConfigurationChanged(object sender, EventArgs args)
        {
            if (_txtVarName.IsHandleCreated)
            {
                _txtVarName.BeginInvoke(new Action(UpdateRegisterTooltips));
            }
        }
        
        private void OnConnectionStateChanged(object sender, EventArgs eventArgs)
        {
            var jetConnectionState = _jet32Connection.ConnectionState;
            CallAsync(ConnectionStateChanged, jetConnectionState);
        }

        /// <summary>
        /// If the name box has no window handle yet, the update is dropped rather than queued.
        /// </summary>
        private void CallAsync<T>(Action<T> handler, T value)
        {
            if (_txtVarName.IsHandleCreated)
            {
                _txtVarName.BeginInvoke(new Action(() => handler(value)));
            }
        }
        
        /// <summary>
        /// Reconnecting only dims the row and keeps the last values shown. Only NotConnected runs
        /// the full offline reset, and any other state leaves the row as it is.
        /// </summary>
        private void ConnectionStateChanged(JetConnectionState connectionState)
        {
            switch (connectionState)
            {
                case JetConnectionState.Connected:
                    _txtValue.BackColor = JetColors.OnlineReadOnlyBackground;
                    _gaugeControl.Enabled = true;
                    break;
                case JetConnectionState.ReConnecting:
                    _txtValue.BackColor = JetColors.DisconnectedBackground;
                    _gaugeControl.Enabled = false;
                    break;
                case JetConnectionState.NotConnected:
                    ResetToOfflineConfiguration();
                    break;
            }
        }
    }
}
