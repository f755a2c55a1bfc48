/*
 * Presents one axis's setup data as a single model. The outer class forwards most calls to a
 * private CompoundDataModel. That model holds a main adapter and a device adapter, and routes each
 * data item by ID to the JM2xx, drive, MC, CANopen or optional torque-check sub-model, falling
 * back to the shared configuration model. Configure must run first: it swaps adapters, reconnects
 * them if a connection existed, and rewires each sub-model. The outer class also derives an
 * operating state from three watched items and writes it into a virtual item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using static Solnolia.Common.Setup.JetDataItemUtilities;

namespace Solnolia.Motion.Setup.Model {
    /// <summary>
    /// Most members delegate to _dataModel. The logic that lives here is operating-state tracking,
    /// the setup-mode flag, and the typed batch reads and writes, including the stepped
    /// current/overload write.
    /// </summary>
    public class AxisSetupDataModel : IAxisSetupDataModel, ISetupDataModel, IJetDataItemInfoSource, INotifyPropertyChanged {
        private const string AXIS_DATA_GROUP = "*AxisData*";
        private readonly CompoundDataModel _dataModel;
        private readonly IJetDataItem<bool> _driveStopped;
        private readonly IJetDataItem<bool> _driveEnabled;
        private readonly IJetDataItem<int> _mcOperatingState;
        private readonly IJetDataItemGroup _axisDataGroup;
        private readonly IJetDataItem<int> _operatingState;
        /// <summary>
        /// Changed only through IsSetupModeActive; each real change re-runs the connection-state
        /// handling.
        /// </summary>
        private bool _isSetupMode;

        /// <summary>
        /// Factory that normally returns the default implementation, but lets a beta switch name
        /// another type to instantiate instead.
        /// </summary>
        public static IAxisSetupDataModel CreateAxisDataModel() {
            try {
                var className = SpecialOptions.BetaSwitches.GetString("MotionSetupAxisDataModelClass");
                if (!String.IsNullOrEmpty(className)) {
                    // Type.GetType returns null for an unknown name, so Activator throws; that
                    // failure, and a failed cast, are swallowed by the empty catch.
                    return (IAxisSetupDataModel)Activator.CreateInstance(Type.GetType(className));
                }
            } catch { }
            // Reached when the switch is empty or creating the named type failed in any way.
            return new AxisSetupDataModel();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds the compound model first, because every item below is fetched from a group that
        /// the compound model creates.
        /// </summary>
        public AxisSetupDataModel() {
            _dataModel = new CompoundDataModel();
            _axisDataGroup = CreateGroup(AXIS_DATA_GROUP);
            // Virtual item that receives the computed operating state; UpdateOperatingState writes
            // it and never reads it.
            _operatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("VIRT.OperatingState");

            _driveStopped = (IJetDataItem<bool>)_axisDataGroup.GetDataItem("DR100.1");
            _driveEnabled = (IJetDataItem<bool>)_axisDataGroup.GetDataItem("DR100.11");
            _mcOperatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("MC019003");

            //Touch version/logger to force reading of the values
            _axisDataGroup.GetDataItem("VIRT.MC.Version");
            _axisDataGroup.GetDataItem("VIRT.MC.Logger");
            
            // All three watched items feed one handler, so a change to any of them recomputes the
            // whole state.
            _driveStopped.ValueChanged += OnOperatingStateChanged;
            _driveEnabled.ValueChanged += OnOperatingStateChanged;
            _mcOperatingState.ValueChanged += OnOperatingStateChanged;
            // Runs once before Configure, so the state reflects whatever the initial dummy
            // connection reports.
            UpdateOperatingState();
            // A connection change on the compound model both recomputes the state and raises
            // PropertyChanged for ConnectionState.
            _dataModel.ConnectionStateChanged += (object sender, EventArgs args) => OnConnectionStateChanged();
        }

        /// <summary>
        /// Reads through MotionControl, which Configure sets to null when the main adapter exposes
        /// no RPC channel.
        /// </summary>
        public McxAxisUserApi AxisApi => Mcx.AxisApi;

        public void ResetToDefaultValues() {
            _dataModel.ResetToDefaultValues();
        }

        /// <summary>
        /// Internal switch; the setter acts only when the value differs, so assigning the same
        /// value raises no notification.
        /// </summary>
        internal bool IsSetupModeActive {
            get { return _isSetupMode; }
            set {
                if (!Object.Equals(_isSetupMode, value)) {
                    _isSetupMode = value;
                    OnConnectionStateChanged();
                }
            }
        }

        private void TestOnAxisConfigurationChanged() {
            _dataModel.TestOnAxisConfigurationChanged(Controller, Axis);
        }

        /// <summary>
        /// Exceptions from the recomputation are swallowed; the finally block still raises the
        /// ConnectionState notification on every call.
        /// </summary>
        private void OnConnectionStateChanged() {
            try {
                UpdateOperatingState();
            } catch (Exception) {
            } finally {
                NotifyPropertyChanged("ConnectionState");
            }
        }

        /// <summary>
        /// Thin wrapper so the batch methods route through the compound model's per-ID dispatch.
        /// </summary>
        private T GetValue<T>(IJetDataItemInfo itemInfo, bool online) {
            return _dataModel.GetValue<T>(itemInfo, online);
        }

        private void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online) {
            _dataModel.SetValue(itemInfo, value, online);
        }

        /// <summary>
        /// Reads each item with the CLR type that matches its declared type, and pairs the item
        /// with its boxed value in input order.
        /// </summary>
        public List<KeyValuePair<IJetDataItemInfo, object>> GetValues(List<IJetDataItemInfo> list, bool online) {
            var ret = new List<KeyValuePair<IJetDataItemInfo, object>>();
            foreach (var itemInfo in list) {
                try {
                    object value = null;
                    // Integer and double types are detected by helper checks; bool and string need
                    // an exact type-name match, so any other name is rejected.
                    if (itemInfo.IsIntType()) {
                        value = GetValue<int>(itemInfo, online);
                    } else if (itemInfo.IsDoubleType()) {
                        value = GetValue<double>(itemInfo, online);
                    } else if (itemInfo.Type.Equals("bool")) {
                        value = GetValue<bool>(itemInfo, online);
                    } else if (itemInfo.Type.Equals("string")) {
                        value = GetValue<string>(itemInfo, online);
                    } else {
                        throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
                    }
                    ret.Add(new KeyValuePair<IJetDataItemInfo, object>(itemInfo, value));
                } catch (Exception ex) {
                    // The failure is traced and rethrown, so one bad item aborts the whole batch
                    // and no partial list is returned.
                    Trace.TraceInformation(ex.ToString());
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes each non-read-only item, converting its value to the item's declared type. For a
        /// real drive online, the nominal current and overload pair, together with three dependent
        /// items, is held back and written afterwards through the stepped path.
        /// </summary>
        public void SetValues(List<KeyValuePair<IJetDataItemInfo, object>> list, bool online) {
            //handle setting R618/R619
            bool isRealDevice = Axis != null && !HardwareConfigurationUtilities.IsSimulationAxis(Axis) && !Axis.Info.IsVirtualAxis;
            const string NOMCURR_ID = "VIRT.Drive.NominalCurrent";
            const string OVER_ID = "VIRT.Drive.OverloadFactor";
            // On a real drive online, these items are written only after the stepped R618/R619 update below.
            var steppedIds = isRealDevice && online && list.Any(k => k.Key.ID.Equals(NOMCURR_ID)) && list.Any(k => k.Key.ID.Equals(OVER_ID))
                ? new[] { NOMCURR_ID, OVER_ID, "DR127", "DR125", "DR506" } : new string[0];
            // Items are written in list order. If an ID appears more than once, each occurrence is
            // written and the last one ends up in effect.
            foreach (var kvp in list) {
                var itemInfo = kvp.Key;
                // Items in steppedIds are skipped here so they are not written before the stepped
                // update adjusts the limits they depend on.
                if (itemInfo.IsReadOnly || steppedIds.Contains(itemInfo.ID)) {
                    continue;
                }
                var value = kvp.Value;
                if (itemInfo.IsIntType()) {
                    // Convert.ChangeType rounds a double to the nearest even integer, so a value
                    // of 2.5 is written as 2 and 3.5 as 4.
                    var val = (int)Convert.ChangeType(value, typeof(int));
                    SetValue(itemInfo, val, online);
                } else if (itemInfo.IsDoubleType()) {
                    var val = (double)Convert.ChangeType(value, typeof(double));
                    SetValue(itemInfo, val, online);
                } else if (itemInfo.Type.Equals("bool")) {
                    var val = (bool)Convert.ChangeType(value, typeof(bool));
                    SetValue(itemInfo, val, online);
                } else if (itemInfo.Type.Equals("string")) {
                    var val = (string)Convert.ChangeType(value, typeof(string));
                    SetValue(itemInfo, val, online);
                } else {
                    throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
                }
            }

            // Only the online case on a real device gets the stepped treatment; offline, the pair
            // was already written in the loop above.
            if (isRealDevice && online) {
                try {
                    // Both IDs must be present; if only one is in the list, neither is written by
                    // either path.
                    if (list.Any(kvp => kvp.Key.ID.Equals(NOMCURR_ID))) {
                        if (list.Any(kvp => kvp.Key.ID.Equals(OVER_ID))) {
                            // LastOrDefault picks the final occurrence, matching the last-wins
                            // behavior of the main loop.
                            var newNomCurrentKvp = list.LastOrDefault(kvp => kvp.Key.ID.Equals(NOMCURR_ID));
                            var newOverloadKvp = list.LastOrDefault(kvp => kvp.Key.ID.Equals(OVER_ID));
                            var newNomCurrent = (double)Convert.ChangeType(newNomCurrentKvp.Value, typeof(double));
                            var newOverload = (double)Convert.ChangeType(newOverloadKvp.Value, typeof(double));
                            // The stepped update runs first. The two virtual items are then set to
                            // the requested values, so they match the targets even if the stepping
                            // stopped early.
                            Set_R618_R619(newNomCurrent, newOverload, online);
                            SetValue(newNomCurrentKvp.Key, newNomCurrent, online);
                            SetValue(newOverloadKvp.Key, newOverload, online);

                            // These three items are written after the pair, and always with online
                            // set to true. Each has its own try block, so a missing or failing
                            // item is logged and the rest are still written.
                            foreach (var id in new[] { "DR127", "DR125", "DR506" }) {
                                try {
                                    // Last throws when the ID is absent from the list; the catch
                                    // below turns that into a warning.
                                    var newValue = list.Last(kvp => kvp.Key.ID.Equals(id));
                                    var d = (double)Convert.ChangeType(newValue.Value, typeof(double));
                                    SetValue(newValue.Key, d, true);
                                } catch (Exception ex) {
                                    Trace.TraceWarning("Failed to set {0}. {1}", id, ex);
                                }
                            }
                        }
                    }
                } catch (Exception ex) {
                    // Any failure in the pair handling is logged with only the stack trace and is
                    // not rethrown, so SetValues returns normally.
                    Trace.TraceWarning("Failed to set R618 / R619. {0}", ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Moves DR618 and DR619 toward their targets in alternating steps. Each step keeps their
        /// product between DR501/4 and DR501*2, so an intermediate pair never leaves that band.
        /// </summary>
        private void Set_R618_R619(double newNomCurrent, double newOverload, bool online) {
            const double TOLERANCE = 0.0001;
            IJetDataItemInfo r618 = GetDataItemInfo("DR618");
            IJetDataItemInfo r619 = GetDataItemInfo("DR619");
            var dr501 = GetValue<double>(GetDataItemInfo("DR501"), online);
            // Example: with DR501 = 10 the allowed product runs from 2.5 to 20.
            var minVal = dr501 / 4.0;
            var maxVal = dr501 * 2.0;
            var oldNomCurrent = GetValue<double>(r618, online);
            var oldOverload = GetValue<double>(r619, online);
            var counter = 0;
            // Both values are compared with a small tolerance, because values read back from the
            // device may not equal the doubles that were written.
            while (Math.Abs(oldNomCurrent - newNomCurrent) > TOLERANCE
                || Math.Abs(oldOverload - newOverload) > TOLERANCE) {
                // Raising is capped at maxVal/overload and lowering is floored at minVal/overload.
                // Example with the band 2.5–20, start 4 × 1, target 1 × 4: pass 1 sets current to
                // max(1, 2.5) = 2.5 and overload to min(4, 20/2.5) = 4; pass 2 sets current to
                // max(1, 0.625) = 1, and the loop ends.
                if (newNomCurrent > oldNomCurrent) {
                    oldNomCurrent = Math.Min(newNomCurrent, maxVal / oldOverload);
                } else if (newNomCurrent < oldNomCurrent) {
                    oldNomCurrent = Math.Max(newNomCurrent, minVal / oldOverload);
                }
                SetValue(r618, oldNomCurrent, online);
                // The value is read back after each write, so the next bound uses what the device
                // actually holds.
                oldNomCurrent = GetValue<double>(r618, online);
                if(newOverload > oldOverload) {
                    oldOverload = Math.Min(newOverload, maxVal / oldNomCurrent);
                } else if (newOverload < oldOverload) {
                    oldOverload = Math.Max(newOverload, minVal / oldNomCurrent);
                }
                SetValue(r619, oldOverload, online);
                oldOverload = GetValue<double>(r619, online);
                // After the 26th pass the loop gives up with a warning and leaves whatever pair
                // was last accepted.
                if (++counter > 25) {
                    Trace.TraceWarning("Too many iterations when setting R618/R619");
                    return;
                }
            }
        }

        public Version ConfiguredMcxVersion => _dataModel.ConfiguredMcxVersion;

        public IJetModule JetModule => Axis;

        internal int DeviceId => _dataModel.DeviceId;
        internal DeviceManager DeviceManager => _dataModel.DeviceManager;
        internal Mcx Mcx => _dataModel.MotionControl;

        public void DumpDataItemInfo(FileInfo file) {
            _dataModel.DumpDataItemInfo(file);
        }

        public void RunDiagnostics(Func<string, bool> fct) {
            _dataModel.RunDiagnostics(fct);
        }

        private void OnOperatingStateChanged(object sender, ValueChangedEventArgs args) {
            UpdateOperatingState();
        }

        /// <summary>
        /// Chooses the connection to trust: the device connection for JM2xx Ethernet axes, the main
        /// connection for all others. Any other state than Connected yields Unknown.
        /// </summary>
        private void UpdateOperatingState() {
            var connState = HardwareConfigurationUtilities.IsJM2xxEthernetAxis(JetModule) ? DeviceConnectionState : ConnectionState;
            MotionOperatingStates opState;
            if (connState == JetConnectionState.Connected) {
                // MC axes report a state index. Other axes are classified from the enabled and
                // stopped flags: enabled and stopped gives SwitchedOff, enabled and not stopped
                // gives Moving, and not enabled gives Disabled.
                if (Axis.Info.IsMC) {
                    Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, $"--- OpState: {_mcOperatingState.Value} - IsOnline: {_mcOperatingState.ConnectionState}");
                    // The index becomes a single flag bit; for example, a reported 3 yields the
                    // flags value 8.
                    opState = (MotionOperatingStates)(1 << _mcOperatingState.Value);
                } else if (_driveEnabled.Value) {
                    opState = _driveStopped.Value ? MotionOperatingStates.SwitchedOff : MotionOperatingStates.Moving;
                } else {
                    opState = MotionOperatingStates.Disabled;
                }
            } else {
                opState = MotionOperatingStates.Unknown;
            }
            // Writing the virtual item lets observers of that item see the new state.
            _operatingState.Value = (int)opState;
        }

        /// <summary>
        /// Convenience overload: deviceId -1 and no motion context, so ConfiguredMcxVersion becomes
        /// null.
        /// </summary>
        public void Configure(IController controller, IAxis axis) {
            Configure(controller, axis, -1, null);
        }

        public void Configure(IController controller, IAxis axis, int deviceId, IMotionControlContext mcContext) {
            _dataModel.Configure(controller, axis, deviceId, mcContext);
        }

        public IController Controller => _dataModel.Controller;

        public IAxis Axis => _dataModel.Axis;

        public ApiReference GetApiReference() => _dataModel.GetApiReference();

        public void SetApiReference(ApiReference apiRef) => _dataModel.SetApiReference(apiRef);

        public string Name => _dataModel.Name;

        public void SetOnline(bool online) {
            _dataModel.SetOnline(online);
        }

        public bool Connected => _dataModel.Connected;

        public JetConnectionState ConnectionState => _dataModel.ConnectionState;
        internal JetConnectionState DeviceConnectionState => _dataModel.DeviceConnectionState;

        public IJetDataItemGroup CreateGroup(string name) {
            return _dataModel.CreateGroup(name);
        }

        public IEnumerable<IJetDataItemInfo> GetDataItemInfos() {
            return _dataModel.GetDataItemInfos();
        }

        public IJetDataItemInfo GetDataItemInfo(string jetID) {
            return _dataModel.GetDataItemInfo(jetID);
        }

        public T Read<T>(IJetDataItemInfo itemInfo) {
            return _dataModel.Read<T>(itemInfo);
        }

        public void Write<T>(IJetDataItemInfo itemInfo, T value) {
            _dataModel.Write(itemInfo, value);
        }

        /// <summary>
        /// Passes this model as the sender, with the given property name.
        /// </summary>
        protected void NotifyPropertyChanged(string name) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /*==========================================================================*/

        private class CompoundDataModel : CompoundDataModelBase {
            /// <summary>
            /// Group that holds UI settings such as the cyclic update interval.
            /// </summary>
            private const string SETTINGS_GROUP = "*Settings*";
            /// <summary>
            /// NoAxis and NoController stand in for "none", so sub-models always receive non-null
            /// objects, even when they are disabled.
            /// </summary>
            private static readonly IAxis NoAxis = new DummyAxis();
            private static readonly IJet32Adapter NoController = Jet32Dummy.Instance;
            private readonly AxisConfigDataModel _configDataModel;
            private readonly JM2xxSetupDataModel _jm2xxDataModel;
            private readonly DriveSetupDataModel _driveDataModel;
            private readonly MCAxisSetupDataModel _mcDataModel;
            private readonly CANopenSetupDataModel _canOpenDataModel;
            private readonly SetupDataModelBase _axisSpecialDataModel;
            /// <summary>
            /// Settings item whose value is copied to both adapters' cyclic update interval.
            /// </summary>
            private readonly IJetDataItem<int> _updateCycle;
            /// <summary>
            /// Main adapter for the controller bus, and device adapter for a directly reachable
            /// device. Both are replaced only inside Configure, under _syncLock.
            /// </summary>
            private IJet32Adapter _jet32MainController, _jet32DeviceController;
            private readonly object _syncLock = new object();
            /// <summary>
            /// Drives the actual connect and disconnect for both adapters when SetOnline is called.
            /// </summary>
            private readonly OnlineOfflineManager _onOffMgr = new OnlineOfflineManager();

            /// <summary>
            /// Starts with both adapters set to the dummy, so connection state and cyclic updates
            /// work before any Configure.
            /// </summary>
            public CompoundDataModel() {
                _jet32MainController = NoController;
                _jet32DeviceController = NoController;
                _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;
                _configDataModel = new AxisConfigDataModel();
                _jm2xxDataModel = AddModel(new JM2xxSetupDataModel(_configDataModel));
                _driveDataModel = AddModel(new DriveSetupDataModel(_configDataModel));
                _mcDataModel = AddModel(new MCAxisSetupDataModel(_configDataModel));
                _canOpenDataModel = AddModel(new CANopenSetupDataModel(_configDataModel));
                // The extra model exists only when the torque-check option is on; otherwise
                // _axisSpecialDataModel stays null and is never registered.
                if (SpecialOptions.Motion.Eval.TorqueCheckEnabled) {
                    _axisSpecialDataModel = AddModel(new AxisSpecialDataModel(_mcDataModel, _driveDataModel, _configDataModel));
                }

                var settingsGroup = CreateGroup(SETTINGS_GROUP);
                _updateCycle = (IJetDataItem<int>)settingsGroup.GetDataItem("VIRT.Config.UpdateCycle");
                _updateCycle.ValueChanged += (sender, args) => OnUpdateIntervalChanged();
                // Applies the initial interval right away, instead of waiting for the first change
                // of the item.
                OnUpdateIntervalChanged();
            }

            public JetConnectionState ConnectionState => _jet32MainController.ConnectionState;
            /// <summary>
            /// Ethernet axes that are not simulated talk to their own device adapter; every other
            /// axis uses the main connection state.
            /// </summary>
            internal JetConnectionState DeviceConnectionState => (Axis != null && Axis.IsEthernetAxis && !Axis.IsSimulationAxis) ? _jet32DeviceController.ConnectionState : _jet32MainController.ConnectionState;

            IJetModule JetModule => Axis;

            /// <summary>
            /// Pushes one interval to both adapters, so the main and device connections poll at the
            /// same rate.
            /// </summary>
            private void OnUpdateIntervalChanged() {
                var updateInterval = _updateCycle.Value;
                _jet32MainController.CyclicUpdate.UpdateInterval = updateInterval;
                _jet32DeviceController.CyclicUpdate.UpdateInterval = updateInterval;
            }

            internal void TestOnAxisConfigurationChanged(IController controller, IAxis axis) {
                _configDataModel.Configure(controller, controller, axis);
                foreach (var model in this.Models) {
                    model.TestOnAxisConfigurationChanged();
                }
            }

            public IController Controller { get; private set; }
            public IAxis Axis { get; private set; }
            public int DeviceId { get; private set; }
            public DeviceManager DeviceManager { get; private set; }
            public Mcx MotionControl { get; private set; }
            public Version ConfiguredMcxVersion { get; private set; }

            /// <summary>
            /// Rebinds the model to a controller and axis. Adapters are swapped only when their
            /// connection parameters change, and a connection that existed before is re-established
            /// on the new adapters.
            /// </summary>
            public void Configure(IController controller, IAxis axis, int deviceId, IMotionControlContext mcContext) {
                lock (_syncLock) {
                    ConfiguredMcxVersion = mcContext?.ConfiguredMcxVersion;
                    Axis = axis ?? NoAxis;
                    DeviceId = deviceId;
                    Name = $"{JetModule.Name} ({JetModule.ModuleType})";
                    // Captured before any swap, so the connected state of the old adapter decides
                    // whether the new ones are connected.
                    var wasConnected = ((IJet32Connection)_jet32MainController).ConnectionState != JetConnectionState.Disconnected;
                    var mainConnectable = IsMainConnectable(controller, axis);
                    var connectionParam = mainConnectable ? controller.ConnectionParam : NoController.ConnectionParameter;
                    // An unchanged parameter keeps the existing adapter and its subscriptions.
                    if (!_jet32MainController.ConnectionParameter.Equals(connectionParam)) {
                        if (wasConnected) {
                            _jet32MainController.Disconnect();
                        }
                        _jet32MainController.ConnectionStateChanged -= OnConnectionStateChanged;
                        // The event handler is moved off the old adapter before the new one is
                        // assigned, so the old adapter's events no longer reach this model.
                        _jet32MainController = mainConnectable ? Jet32Adapter.Get(controller.ConnectionParam) : Jet32Dummy.Instance;
                        _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;
                        if (wasConnected) {
                            _jet32MainController.Connect();
                        }
                    }
                    // Both helpers are rebuilt on every Configure and are null when the main
                    // adapter has no RPC channel.
                    DeviceManager = _jet32MainController.RPC == null ? null : new DeviceManager(_jet32MainController.RPC);
                    MotionControl = _jet32MainController.RPC == null ? null : Mcx.CreateMcxProxy(_jet32MainController);

                    // Ethernet axes get their own EthernetController built from the axis address.
                    // Other axes reuse the main controller as the device endpoint.
                    var isEth1 = Axis.IsEthernetAxis;
                    Controller = controller;
                    IController ethCtrl = controller;
                    if (isEth1) {
                        System.Net.IPAddress ipAddress;
                        if (string.IsNullOrEmpty(Axis.IPAddress) || !System.Net.IPAddress.TryParse(Axis.IPAddress, out ipAddress)) {
                            ipAddress = new System.Net.IPAddress(new byte[] { 0, 0, 0, 0 });
                        }
                        ethCtrl = new Solnolia.Common.Hardware.EthernetController(Axis.EthernetType, ipAddress, Axis.Timeout);
                    }

                    var deviceConnectable = IsDeviceConnectable(controller, axis);
                    // Any adapter other than Jet32Dummy counts as a real device adapter.
                    var hasJet32DeviceController = !(_jet32DeviceController is Jet32Dummy);
                    // True when connectability no longer matches the kind of adapter held, which
                    // forces a swap even if the parameter is the same.
                    var diffToMain = (deviceConnectable != hasJet32DeviceController);

                    if (!_jet32DeviceController.ConnectionParameter.Equals(ethCtrl.ConnectionParam) || diffToMain) {
                        // When the device adapter shares the main adapter's parameter, it is not
                        // disconnected here, because the main connection was already handled
                        // above.
                        var equalBus = _jet32DeviceController.ConnectionParameter.Equals(_jet32MainController.ConnectionParameter);
                        if (wasConnected && !equalBus) {
                            _jet32DeviceController.Disconnect();
                        }
                        _jet32DeviceController.ConnectionStateChanged -= OnConnectionStateChanged;
                        _jet32DeviceController = null;
                        if (deviceConnectable) {
                            // Ethernet axes get an adapter for their own address; other
                            // connectable axes share the main adapter instance.
                            _jet32DeviceController = isEth1 ? Jet32Adapter.Get(ethCtrl.ConnectionParam) : _jet32MainController;
                        } else {
                            // The dummy keeps the device parameter, so the parameter comparison on
                            // the next Configure can match it.
                            _jet32DeviceController = new Jet32Dummy((ethCtrl.ConnectionParam));
                        }
                        _jet32DeviceController.ConnectionStateChanged += OnConnectionStateChanged;
                        if (wasConnected) {
                            _jet32DeviceController.Connect();
                        }
                    }
                    _configDataModel.Configure(controller, ethCtrl, Axis);
                    // Each sub-model gets real adapters only for the axis kinds it serves and the
                    // dummies otherwise, so items of the other kinds resolve to inert models.
                    if (Axis.Info.IsMC) {
                        _mcDataModel.Configure(_jet32MainController, Axis, mcContext);
                    } else {
                        _mcDataModel.Configure(NoController, NoAxis, null);
                    }
                    // For EtherCAT- or CANopen-compatible axes, simulation axes go through the
                    // device adapter, while real ones are reached through the main controller.
                    if (Axis.Info.CompatibilityEtherCAT || Axis.Info.CompatibilityCANopen) {
                        if (Axis.IsSimulationAxis) {
                            _driveDataModel.Configure(_jet32DeviceController, Axis, deviceId);
                            _canOpenDataModel.Configure(_jet32DeviceController, Axis, deviceId);
                        } else {
                            _driveDataModel.Configure(_jet32MainController, Axis, deviceId);
                            _canOpenDataModel.Configure(_jet32MainController, Axis, deviceId);
                        }
                    } else {
                        _driveDataModel.Configure(NoController, NoAxis, deviceId);
                        _canOpenDataModel.Configure(NoController, NoAxis, deviceId);
                    }
                    // JM2xx data is off for EtherCAT/CANopen axes. Virtual axes, and Ethernet axes
                    // with no IP, get the main adapter only; all others get both adapters.
                    if (Axis.Info.CompatibilityEtherCAT || Axis.Info.CompatibilityCANopen) {
                        _jm2xxDataModel.Configure(NoController, NoAxis);
                    } else if (Axis.Info.IsVirtualAxis || (Axis.IsEthernetAxis && string.IsNullOrEmpty(Axis.IPAddress))) {
                        _jm2xxDataModel.Configure(_jet32MainController, NoController, Axis);
                    } else {
                        _jm2xxDataModel.Configure(_jet32MainController, _jet32DeviceController, Axis);
                    }
                    // Re-applied because either adapter may have been replaced, and a new adapter
                    // would not carry the configured interval.
                    OnUpdateIntervalChanged();
                }
            }

            private bool IsMainConnectable(IController mainController, IJetModule module) {
                return MotionUtilities.IsValidCombination(mainController, module);
            }

            /// <summary>
            /// Starts from the same check as the main connection. Simulation axes are then
            /// excluded, except EtherCAT- or CANopen-compatible ones, which can still be reached as
            /// a device.
            /// </summary>
            private bool IsDeviceConnectable(IController mainController, IJetModule module) {
                var deviceConnectable = MotionUtilities.IsValidCombination(mainController, module);
                if (module is IAxis axis && !axis.Info.CompatibilityEtherCAT && !axis.Info.CompatibilityCANopen) {
                    deviceConnectable &= !HardwareConfigurationUtilities.IsSimulationAxis(axis);
                }
                return deviceConnectable;
            }

            /// <summary>
            /// Routes to the sub-model that claims the ID; IDs claimed by none are read from the
            /// configuration model, with the online flag ignored.
            /// </summary>
            public T GetValue<T>(IJetDataItemInfo itemInfo, bool online) {
                var model = GetModel(itemInfo.ID);
                if (model != null) {
                    return model.GetValue<T>(itemInfo, online);
                }
                return _configDataModel.GetValue<T>(itemInfo);
            }

            /// <summary>
            /// Same routing as GetValue: unclaimed IDs are stored in the configuration model
            /// without regard to the online flag.
            /// </summary>
            public void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online) {
                var model = GetModel(itemInfo.ID);
                if (model == null) {
                    _configDataModel.SetValue(itemInfo, value);
                } else {
                    model.SetValue(itemInfo, value, online);
                }
            }

            /// <summary>
            /// Copies both adapters under the lock, then calls the manager outside it, so the
            /// connect work uses a consistent pair without holding _syncLock.
            /// </summary>
            public void SetOnline(bool online) {
                IJet32Adapter connCtrl1, connCtrl2;
                lock (_syncLock) {
                    connCtrl1 = _jet32MainController;
                    connCtrl2 = _jet32DeviceController;
                }
                _onOffMgr.SetOnline(connCtrl1, connCtrl2, online);
            }

            /// <summary>
            /// Any main-adapter state other than Disconnected counts as connected.
            /// </summary>
            public override bool Connected => _jet32MainController.ConnectionState != JetConnectionState.Disconnected;

            private static bool IsConfigItem(string id) {
                return ConfigDataItemInfo.Exists(id);
            }

            /// <summary>
            /// Hides the base Read. The outer class calls it through a CompoundDataModel reference,
            /// so this version is the one used.
            /// </summary>
            public new T Read<T>(IJetDataItemInfo itemInfo) {
                // Configuration items are checked first, so they never reach a sub-model, even if
                // a sub-model would also claim the ID.
                if (IsConfigItem(itemInfo.ID)) {
                    return _configDataModel.GetValue<T>(itemInfo);
                }
                var model = GetModel(itemInfo.ID);
                if (model == null) {
                    // Unlike GetValue, an ID claimed by no model is an error here instead of a
                    // configuration lookup.
                    throw new ArgumentException($"Invalid jetID: {itemInfo.ID}");
                }
                return model.Read<T>(itemInfo);
            }

            /// <summary>
            /// Mirrors Read: configuration items are stored locally, IDs claimed by a sub-model are
            /// written through it, and unknown IDs throw ArgumentException.
            /// </summary>
            public new void Write<T>(IJetDataItemInfo itemInfo, T value) {
                if (IsConfigItem(itemInfo.ID)) {
                    _configDataModel.SetValue(itemInfo, value);
                    return;
                }
                var model = GetModel(itemInfo.ID);
                if (model == null) {
                    throw new ArgumentException($"Invalid jetID: {itemInfo.ID}");
                }
                model.Write(itemInfo, value);
            }
        }
    }
}
