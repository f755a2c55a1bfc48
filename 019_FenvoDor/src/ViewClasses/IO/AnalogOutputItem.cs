/*
 * Binds one analog output channel to a track bar and a value text box, within a range that
 * defaults to the full short range. A single update item watches the output register. Its changes,
 * and the connection's state changes, are posted through CallAsync onto the text box's UI thread
 * before they touch any control. Dragging writes each new position either to the device's local
 * register or, when a main controller exists and a flag bit on the device is set, to the mapped
 * register on that main controller. Mouse down and mouse up bracket a drag, so incoming online
 * values don't move the thumb while the user holds it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using JetBrains.Annotations;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Common.Hardware;
using Solnolia.Controls;
using Solnolia.Controls.Colors;

namespace FenvoDor.ViewClasses.IO
{
    public class AnalogOutputItem : IOItem, IJetUpdateItemProvider, IDisposable
    {
        /// <summary>
        /// Default track bar range is -32768 to 32767, the full range of a 16-bit signed value.
        /// </summary>
        private static readonly ValueRange OutputValueRange = new ValueRange(short.MinValue, short.MaxValue);

        [NotNull] private readonly AddressBuilder _addrBuilder;
        private readonly int _ioIndex;
        private readonly int _regNoOutputValue;
        [NotNull] private readonly TextBox _txtVarName;
        [NotNull] private readonly ToolTip _tooltip;
        [NotNull] private readonly IJet32Connection _jet32Connection;
        [CanBeNull] private readonly IController _mainController;
        /// <summary>
        /// Built once in the constructor and only handed out read-only; it holds the one item for
        /// the output register.
        /// </summary>
        private readonly List<DOJetUpdateItem> _updateItems;

        [NotNull] protected readonly TrackBar _trackBar;
        [NotNull] protected readonly TextBox _txtValue;

        /// <summary>
        /// True between mouse down and mouse up on the track bar; while it is set, UpdateValue only
        /// records incoming values in lastValue.
        /// </summary>
        private bool userIsEditing;
        /// <summary>
        /// Most recent online value, kept so OnTrackBarMouseUp can apply whatever arrived during a
        /// drag.
        /// </summary>
        private int lastValue;

        /// <summary>
        /// Uses the default short range for the track bar.
        /// </summary>
        public AnalogOutputItem([NotNull] IJet32Adapter jet32Connection, [CanBeNull] IController mainController, [NotNull] AddressBuilder addrBuilder, 
            int ioNumber, [NotNull] TextBox txtVarName, [NotNull] TrackBar trackBar, [NotNull] TextBox txtValue, int regNoOutputValue)
            : this(jet32Connection, mainController, addrBuilder, ioNumber, txtVarName, trackBar, txtValue, regNoOutputValue, OutputValueRange)
        {
        }

        public AnalogOutputItem([NotNull] IJet32Adapter jet32Connection, [CanBeNull] IController mainController, [NotNull] AddressBuilder addrBuilder,
            int ioNumber, [NotNull] TextBox txtVarName, [NotNull] TrackBar trackBar, [NotNull] TextBox txtValue, int regNoOutputValue, 
            [NotNull] ValueRange outputValueRange)
        {
            _jet32Connection = jet32Connection;
            _mainController = mainController;
            _addrBuilder = addrBuilder;
            _ioIndex = ioNumber;
            _regNoOutputValue = regNoOutputValue;
            _txtVarName = txtVarName;
            _trackBar = trackBar;
            _txtValue = txtValue;
            _tooltip = new ToolTip();
            // Must come after the assignments above, because CreateUpdateItemInt reads
            // _jet32Connection, _addrBuilder and the register number.
            _updateItems = CreateUpdateItems();

            _txtValue.BackColor = JetColors.ReadOnlyBackground;
            _trackBar.Minimum = outputValueRange.Min;
            _trackBar.Maximum = outputValueRange.Max;
            // The track bar stays disabled at 0 until ConnectionStateChanged sees Running, so
            // nothing can be dragged or written before the connection is up.
            _trackBar.Enabled = false;
            _trackBar.Value = 0;

            _trackBar.Scroll += OnTrackBarScrolled;
            _trackBar.MouseUp += OnTrackBarMouseUp;
            _trackBar.MouseDown += OnTrackBarMouseDown;

            _addrBuilder.ConfigurationChanged += OnAddressBuilderConfigurationChanged;
            _jet32Connection.ConnectionStateChanged += OnConnectionStateChanged;

            UpdateRegisterTooltips();
        }

        /// <summary>
        /// Unhooks the address builder and connection handlers, so those objects no longer call
        /// back into this item.
        /// </summary>
        public void Dispose()
        {
            _addrBuilder.ConfigurationChanged -= OnAddressBuilderConfigurationChanged;
            _jet32Connection.ConnectionStateChanged -= OnConnectionStateChanged;
        }

        private void OnAddressBuilderConfigurationChanged(object sender, [NotNull] EventArgs args)
        {
            //After a new configuration was populated
            if (_txtVarName.IsHandleCreated)
            {
                // Posts the refresh to the text box's UI thread; if the box has no window handle
                // yet, the refresh is skipped and the constructor's tooltip stands.
                _txtVarName.BeginInvoke(new Action(UpdateRegisterTooltips));
            }
        }

        private void UpdateRegisterTooltips()
        {
            // The main controller type is null when there is no main controller; the base helper
            // gets both the local and the mapped register numbers for the value box tooltip.
            SetValueFieldTooltip(_mainController?.ControllerType, _jet32Connection.ConnectionParameter.ControllerInfo, _txtValue, _tooltip, LocalRegister, MappedRegister);
        }

        [NotNull]
        [ItemNotNull]
        protected List<DOJetUpdateItem> CreateUpdateItems()
        {
            return new List<DOJetUpdateItem> { CreateUpdateItemInt(_regNoOutputValue, UpdateValue) };
        }

        public int IoIndex
        {
            get { return _ioIndex; }
        }

        public uint LocalRegister
        {
            // Device register number for the output value, from the address builder;
            // MappedRegister is the number used when writing through the main controller.
            get { return _addrBuilder.GetRegister(_regNoOutputValue); }
        }

        public uint MappedRegister
        {
            get { return _addrBuilder.GetMappedRegister(_regNoOutputValue); }
        }

        public override void UpdateStx([NotNull] IEnumerable<IOInfo> ioInfos)
        {
            //Update ST2 address
            uint mappedRegster = MappedRegister;
            // Hands the mapped register, not the local one, to the base helper that fills the
            // variable name box.
            UpdateVarNameBox(_txtVarName, _tooltip, CreateTooltipText, mappedRegster, ioInfos);
        }

        [NotNull]
        protected DOJetUpdateItem CreateUpdateItemInt(int register, [NotNull] Action<int> handler)
        {
            // Wraps the register so the update item reads it through the device connection and
            // address builder, typed as int.
            var connection = new Jet32RemoteAccessModuleRegister(_jet32Connection, _addrBuilder, register);
            var updateItem = new DOJetUpdateItem(connection, "int");
            updateItem.ValueChanged += 
                delegate
                    {
                        // The handler is not called directly but posted through CallAsync, so it
                        // runs on the UI thread with the online value read when the event fired.
                        CallAsync(handler, updateItem.OnlineValue);
                    };
            return updateItem;
        }

        #region IJetUpdateItemProvider Members

        public IEnumerable<IJetUpdateItem> UpdateItems
        {
            // Read-only wrapper: callers can enumerate the items but not add or remove any.
            get { return _updateItems.AsReadOnly(); }
        }

        #endregion

        private void OnConnectionStateChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // The state is read from the connection rather than from the event args, then handled
            // on the UI thread.
            JetConnectionState connectionState = _jet32Connection.ConnectionState;
            CallAsync(ConnectionStateChanged, connectionState);
        }

        private void CallAsync<T>([NotNull] Action<T> handler, T value)
        {
            // BeginInvoke needs a window handle, so without one the call is dropped rather than
            // run on the current thread.
            if (_txtVarName.IsHandleCreated)
            {
                _txtVarName.BeginInvoke(new Action(() => handler(value)));
            }
        }

        private void ConnectionStateChanged(JetConnectionState connectionState)
        {
            // Stopped clears the value, resets the thumb to 0 and disables dragging. Connecting
            // only disables dragging and recolours the box, keeping the last value shown. Running
            // enables dragging.
            switch (connectionState)
            {
                case JetConnectionState.Stopped:
                    _txtValue.BackColor = JetColors.ReadOnlyBackground;
                    _txtValue.Text = string.Empty;
                    _trackBar.Enabled = false;
                    _trackBar.Value = 0;
                    break;
                case JetConnectionState.Connecting:
                    _txtValue.BackColor = JetColors.DisconnectedBackground;
                    _trackBar.Enabled = false;
                    break;
                case JetConnectionState.Running:
                    _txtValue.BackColor = JetColors.OnlineReadOnlyBackground;
                    _trackBar.Enabled = true;
                    break;
                default:
                    //do nothing
                    break;
            }
        }

        private void OnTrackBarMouseDown([NotNull] object sender, [NotNull] EventArgs e)
        {
            userIsEditing = true;
        }

        private void OnTrackBarMouseUp([NotNull] object sender, [NotNull] EventArgs e)
        {
            userIsEditing = false;
            // Applies the value that arrived during the drag, or the one from before it, so the
            // display catches up with the controller.
            UpdateValue(lastValue);
        }

        private void UpdateValue(int value)
        {
            // Stored even while editing, so mouse up can show it.
            lastValue = value;
            if (!userIsEditing)
            {
                // The text shows the raw value and only the thumb is clamped: 40000 with the
                // default range shows "40000" while the thumb sits at 32767.
                _txtValue.Text = value.ToString(CultureInfo.InvariantCulture);
                value = Math.Min(_trackBar.Maximum, value);
                value = Math.Max(_trackBar.Minimum, value);
                _trackBar.Value = value;
            }
        }

        private void OnTrackBarScrolled([NotNull] object sender, [NotNull] EventArgs e)
        {
            // Runs on each drag step: it shows the new position and writes it at once. Any
            // exception from formatting or writing is caught and ignored, so the thumb stays where
            // the user put it.
            int value = _trackBar.Value;
            try
            {
                _txtValue.Text = value.ToString(CultureInfo.InvariantCulture);
                WriteAnalogOutput(value);
            }
            catch (Exception)
            {
            }
        }

        private void WriteAnalogOutput(int value)
        {
            uint localRegister = LocalRegister;
            // Writes happen only while Running; in any other state the position is shown but not
            // sent.
            if (_jet32Connection.ConnectionState == JetConnectionState.Running)
            {
                //uMainCpu with subCpuControll!!
                if (_mainController != null && _jet32Connection.Register.ReadBoolValue(250000u, 7))
                {
                    // Chosen when a main controller exists and bit 7 of register 250000, read over
                    // the device connection, is set. A separate connection to the main controller
                    // is opened for this one write to the mapped register, then closed.
                    uint mappedRegster = MappedRegister;
                    var mainConnection = Jet32Adapter.Get(_mainController.ConnectionParam);
                    mainConnection.Connect();
                    mainConnection.Register.WriteValue(mappedRegster, value);
                    mainConnection.Disconnect();
                }
                else
                {
                    // Otherwise the device's local register is written, followed by a 250 ms pause
                    // on the calling thread.
                    _jet32Connection.Register.WriteValue(localRegister, value);
                    System.Threading.Thread.Sleep(250);
                }
            }
        }
    }
}
