/*
 * Reads a module's digital inputs and outputs registers, passes them to the channels as bitmasks,
 * and writes single outputs on request. At most two update items are built, one for each register
 * whose number is above 0. Their ValueChanged calls UpdateInputs or UpdateOutputs, which wrap the
 * 32-bit value in a BitArray and raise InputsChanged or OutputsChanged on the thread that raised
 * ValueChanged, so subscribers such as DigitalInputOutputItem must marshal to the UI themselves.
 * On Stopped both masks are reset to 0, on Running each item is made to re-raise its value, and
 * address builder changes are passed on as ConfigurationChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using JetBrains.Annotations;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;

namespace FenvoDor.ViewClasses.IO
{
    public class DigitalIOStatusItem : IJetUpdateItemProvider, IDisposable
    {
        [NotNull] private readonly IJet32Connection _jet32Connection;
        [CanBeNull] private readonly IController _mainController;
        [NotNull] private readonly AddressBuilder _addrBuilder;
        /// <summary>
        /// Register numbers; 0 or less means the module has no such register, and no item is
        /// created for it.
        /// </summary>
        private readonly int _regInputs;
        private readonly int _regOutputs;
        private readonly List<DOJetUpdateItem> _updateItems;

        /// <summary>
        /// Raised from OnAddressBuilderConfigurationChanged with this item as sender.
        /// </summary>
        [CanBeNull] public EventHandler<EventArgs> ConfigurationChanged;
        [CanBeNull] public EventHandler<DigitalIOStatusEventArgs> InputsChanged;
        [CanBeNull] public EventHandler<DigitalIOStatusEventArgs> OutputsChanged;

        public DigitalIOStatusItem([NotNull] IJet32Connection jet32Connection, [CanBeNull] IController mainController,
                                   [NotNull] AddressBuilder addrBuilder, int regInputs, int regOutputs)
        {
            _jet32Connection = jet32Connection;
            _mainController = mainController;
            _addrBuilder = addrBuilder;
            _regInputs = regInputs;
            _regOutputs = regOutputs;
            _updateItems = CreateUpdateItems();

            _addrBuilder.ConfigurationChanged += OnAddressBuilderConfigurationChanged;
            _jet32Connection.ConnectionStateChanged += OnConnectionStateChanged;
        }

        public void Dispose()
        {
            _jet32Connection.ConnectionStateChanged -= OnConnectionStateChanged;
            _addrBuilder.ConfigurationChanged -= OnAddressBuilderConfigurationChanged;
        }

        [NotNull]
        private DOJetUpdateItem CreateUpdateItem(int register, [NotNull] Action<int> handler)
        {
            var connection = new Jet32RemoteAccessModuleRegister(_jet32Connection, _addrBuilder, register);
            var updateItem = new DOJetUpdateItem(connection, "int");
            // Called directly, without marshaling, with the item's current online value.
            updateItem.ValueChanged += (sender, args) => handler(updateItem.OnlineValue);
            return updateItem;
        }

        [NotNull, ItemNotNull]
        private List<DOJetUpdateItem> CreateUpdateItems()
        {
            var updateItems = new List<DOJetUpdateItem>();

            if (_regInputs > 0)
            {
                updateItems.Add(CreateUpdateItem(_regInputs, UpdateInputs));
            }

            if (_regOutputs > 0)
            {
                updateItems.Add(CreateUpdateItem(_regOutputs, UpdateOutputs));
            }

            return updateItems;
        }

        #region IJetUpdateItemProvider Members

        public IEnumerable<IJetUpdateItem> UpdateItems
        {
            get { return _updateItems.AsReadOnly(); }
        }

        #endregion

        [CanBeNull]
        public ControllerType MainController
        {
            // Null when there is no main controller.
            get { return (_mainController != null) ? _mainController.ControllerType : null; }
        }

        public ControllerType DeviceController
        {
            get { return _jet32Connection.ConnectionParameter.ControllerInfo; }
        }

        [NotNull]
        public AddressBuilder AddressBuilder
        {
            get { return _addrBuilder; }
        }

        public void SetOutput(int ioIndex, bool value)
        {
            uint localIO = _addrBuilder.GetIoAddress(ioIndex);
            try
            {
                // A write is tried in any state except Stopped; exceptions from either connection
                // are caught and dropped.
                if (_jet32Connection.ConnectionState != JetConnectionState.Stopped)
                {
                    if (_mainController != null)
                    {
                        // A temporary connection to the main controller is opened to read bit 7 of
                        // register 255000. If that bit is set, the output goes to the mapped
                        // address there and the method returns after disconnecting; if it is
                        // clear, or there is no main controller, the device's local address is
                        // written.
                        var mainConnection = Jet32Adapter.Get(_mainController.ConnectionParam);
                        mainConnection.Connect();
                        bool statusSubCpuControl = mainConnection.Register.ReadBoolValue(255000u, 7);
                        if (statusSubCpuControl)
                        {
                            uint mappedIO = _addrBuilder.GetMappedIoAddress(ioIndex);
                            mainConnection.Register.WriteOutputValue(mappedIO, value);
                        }
                        mainConnection.Disconnect();
                        if (statusSubCpuControl)
                        {
                            return;
                        }
                    }
                    _jet32Connection.Register.WriteOutputValue(localIO, value);
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnAddressBuilderConfigurationChanged([NotNull] object sender, [NotNull] EventArgs args)
        {
            EventHandler<EventArgs> handler = ConfigurationChanged;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        private void OnConnectionStateChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            JetConnectionState connectionState = _jet32Connection.ConnectionState;
            switch (connectionState)
            {
                case JetConnectionState.Stopped:
                    // Zero masks turn every channel's LEDs off and uncheck the output boxes.
                    UpdateInputs(0);
                    UpdateOutputs(0);
                    break;
                case JetConnectionState.Running:
                    foreach (DOJetUpdateItem updateItem in _updateItems)
                    {
                        // Makes each item raise ValueChanged again, so the channels show current
                        // values right after the connection comes up.
                        updateItem.ForceValueChangedEvent();
                    }
                    break;
                default:
                    //do nothing
                    break;
            }
        }

        private void UpdateInputs(int value)
        {
            RaiseEvent(InputsChanged, value);
        }

        public void UpdateOutputs(int value)
        {
            RaiseEvent(OutputsChanged, value);
        }

        private void RaiseEvent([CanBeNull] EventHandler<DigitalIOStatusEventArgs> handler, int value)
        {
            if (handler != null)
            {
                // Bit n of value becomes bit n of the array: value 6 sets bits 1 and 2, meaning
                // channels 2 and 3.
                var args = new DigitalIOStatusEventArgs(new BitArray(new[] { value }));
                handler(this, args);
            }
        }
    }
}
