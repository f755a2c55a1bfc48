/*
 * Wraps one compound setup model behind the IBnecDataModel interface and forwards almost every
 * call to it. The compound model owns the controller adapter and a CANopen sub-model, and sends
 * each item ID either to the sub-model that owns it or to an offline configuration model built
 * from the ConfigDataItemInfo definitions. When the compound model reports a connection change, it
 * is re-raised here as PropertyChanged for "ConnectionState". Call Configure before relying on
 * JetModule, DeviceId or DeviceManager; until then the adapter is a shared dummy.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;

using Solnolia.Common;
using Solnolia.Common.Data.Model;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Setup;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Controls.BnecSetup;

#endregion

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Holds no item data itself: values, connection state and item metadata all come from the
    /// single CompoundDataModel created in the constructor.
    /// </summary>
    public class BnecSetupDataModel : IBnecDataModel
    {
        /// <summary>
        /// Each call returns a new instance with its own compound model, adapter subscription and
        /// settings group.
        /// </summary>
        public static IBnecDataModel CreateDataModel()
        {
            return new BnecSetupDataModel();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly CompoundDataModel _dataModel;

        public BnecSetupDataModel()
        {
            _dataModel = new CompoundDataModel();
            // Bridges the compound model's connection event to PropertyChanged so bound views
            // re-read ConnectionState.
            _dataModel.ConnectionStateChanged += (sender, args) => { OnConnectionStateChanged(); };
        }

        private bool _isSetupMode = false;

        /// <summary>
        /// Changing the flag raises the same "ConnectionState" notification as a real connection
        /// change; assigning the current value raises nothing.
        /// </summary>
        internal bool IsSetupModeActive
        {
            get { return _isSetupMode; }
            set
            {
                if (!Equals(_isSetupMode, value))
                {
                    _isSetupMode = value;
                    OnConnectionStateChanged();
                }
            }
        }

        private void OnConnectionStateChanged()
        {
            NotifyPropertyChanged("ConnectionState");
        }

        /// <summary>
        /// Routing between the CANopen sub-model and the configuration model happens in
        /// CompoundDataModel.GetValue.
        /// </summary>
        private T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
        {
            return _dataModel.GetValue<T>(itemInfo, online);
        }

        private void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
        {
            _dataModel.SetValue(itemInfo, value, online);
        }


        /// <summary>
        /// Reads items in list order and picks the value type from each item's declared type: int
        /// and double through JetDataItemUtilities, bool and string by exact, case-sensitive match
        /// on Type. An empty list returns an empty list; a null list throws on enumeration.
        /// </summary>
        public List<KeyValuePair<IJetDataItemInfo, object>> GetValues(List<IJetDataItemInfo> list, bool online)
        {
            var rc = new List<KeyValuePair<IJetDataItemInfo, object>>();

            foreach (IJetDataItemInfo itemInfo in list)
            {
                try
                {
                    object value = null;
                    if (JetDataItemUtilities.IsIntType(itemInfo))
                    {
                        value = GetValue<int>(itemInfo, online);
                    }
                    else if (JetDataItemUtilities.IsDoubleType(itemInfo))
                    {
                        value = GetValue<double>(itemInfo, online);
                    }
                    else if (itemInfo.Type.Equals("bool"))
                    {
                        value = GetValue<bool>(itemInfo, online);
                    }
                    else if (itemInfo.Type.Equals("string"))
                    {
                        value = GetValue<string>(itemInfo, online);
                    }
                    else
                    {
                        // Any other type aborts the whole call, so a caller gets either every
                        // value or an exception and no partial list.
                        throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
                    }
                    rc.Add(new KeyValuePair<IJetDataItemInfo, object>(itemInfo, value));
                }
                catch (Exception e)
                {
                    Trace.TraceInformation(e.ToString());
                    // Rethrowing with a bare throw keeps the original stack trace after the trace
                    // output.
                    throw;
                }
            }
            return rc;
        }

        /// <summary>
        /// Writes in list order and does not catch exceptions, so items before a failing one stay
        /// written.
        /// </summary>
        public void SetValues(List<KeyValuePair<IJetDataItemInfo, object>> list, bool online)
        {
            foreach (KeyValuePair<IJetDataItemInfo, object> kvp in list)
            {
                IJetDataItemInfo itemInfo = kvp.Key;
                // Read-only items are skipped without any error, so a list read by GetValues can
                // be written back unchanged.
                if (itemInfo.IsReadOnly)
                    continue;
                object value = kvp.Value;
                if (JetDataItemUtilities.IsIntType(itemInfo))
                {
                    // Convert.ChangeType rounds rather than truncates: a boxed 2.7 becomes 3 and a
                    // boxed 2.5 becomes 2. A null value throws InvalidCastException for int,
                    // double and bool, but passes through as null for string.
                    int val = (int)Convert.ChangeType(value, typeof(int));
                    SetValue(itemInfo, val, online);
                }
                else if (JetDataItemUtilities.IsDoubleType(itemInfo))
                {
                    double val = (double)Convert.ChangeType(value, typeof(double));
                    SetValue(itemInfo, val, online);
                }
                else if (itemInfo.Type.Equals("bool"))
                {
                    bool val = (bool)Convert.ChangeType(value, typeof(bool));
                    SetValue(itemInfo, val, online);
                }
                else if (itemInfo.Type.Equals("string"))
                {
                    string val = (string)Convert.ChangeType(value, typeof(string));
                    SetValue(itemInfo, val, online);
                }
                else
                {
                    // An unsupported type stops the loop, leaving the remaining items unwritten.
                    throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
                }
            }
        }

        internal int DeviceId
        {
            get { return _dataModel.DeviceId; }
        }

        internal DeviceManager DeviceManager
        {
            get { return _dataModel.DeviceManager; }
        }

        public void DumpDataItemInfo(FileInfo file)
        {
            _dataModel.DumpDataItemInfo(file);
        }

        public void RunDiagnostics(Func<string, bool> fct)
        {
            _dataModel.RunDiagnostics(fct);
        }

        /// <summary>
        /// The compound model is configured first, and JetModule is only stored after that call
        /// returns, so a throwing Configure leaves the previous JetModule.
        /// </summary>
        public void Configure(IController controller, IJetModule jetModule, int deviceId)
        {
            _dataModel.Configure(controller, jetModule, deviceId);
            JetModule = jetModule;
        }


        public string Name { get { return _dataModel.Name; } }
        public void SetOnline(bool online)
        {
            _dataModel.SetOnline(online);
        }
        public bool Connected
        {
            get { return _dataModel.Connected; }
        }

        /// <summary>
        /// Reads the state of whichever adapter the compound model currently holds;
        /// IsSetupModeActive does not affect the returned value.
        /// </summary>
        public JetConnectionState ConnectionState
        {
            get { return _dataModel.ConnectionState; }
        }


        #region Jet file based access, for generic SetUp dialog

        /// <summary>
        /// Stays null until Configure runs.
        /// </summary>
        public IJetModule JetModule { get; private set; }

        public IJetDataItemGroup CreateGroup(string name)
        {
            IJetDataItemGroup rc = _dataModel.CreateGroup(name);
            return rc;
        }

        public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            IEnumerable<IJetDataItemInfo> rc = _dataModel.GetDataItemInfos();
            return rc;
        }

        public IJetDataItemInfo GetDataItemInfo(string jetID)
        {
            IJetDataItemInfo rc = _dataModel.GetDataItemInfo(jetID);
            return rc;
        }

        public T Read<T>(IJetDataItemInfo itemInfo)
        {
            T rc = _dataModel.Read<T>(itemInfo);
            return rc;
        }

        public void Write<T>(IJetDataItemInfo itemInfo, T value)
        {
            _dataModel.Write(itemInfo, value);
        }
        #endregion


        /// <summary>
        /// Used both for real connection events and for setup-mode toggles.
        /// </summary>
        protected void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }


        #region BnecConfigDataModel

        /// <summary>
        /// Offline-only item manager over the static ConfigDataItemInfo.Items list; its value
        /// helpers always pass online as false.
        /// </summary>
        private class BnecConfigDataModel : JetDataItemManager, IConfigDataModel
        {
            private readonly IEnumerable<IJetDataItemInfo> _itemList;
            private readonly ISetupContext _ctx;

            #region ConfigModelContext

            /// <summary>
            /// Gives fixed answers: always Disconnected, every item supported, and no remote
            /// accessors. None of its three events is raised by the code shown.
            /// </summary>
            private class ConfigModelContext : ISetupContext
            {
                private readonly BnecConfigDataModel _model;

                public ConfigModelContext(BnecConfigDataModel model)
                {
                    _model = model;
                }

                public JetConnectionState ConnectionState
                {
                    get { return JetConnectionState.Disconnected; }
                }

                public bool IsSupported(IJetDataItemInfo itemInfo)
                {
                    bool rc = true;
                    return rc;
                }

                public bool IsWriteable(IJetDataItemInfo itemInfo)
                {
                    // Editability is judged as if disconnected with the motion operating state
                    // Enabled, whatever the controller's real state is.
                    bool readOnly = !ConfigDataItemInfo.IsEditable(itemInfo, ConnectionState, MotionOperatingStates.Enabled);
                    bool rc = !readOnly;
                    return rc;
                }

                public string GetUnit(IJetDataItemInfo itemInfo)
                {
                    string rc = itemInfo.Unit;
                    return rc;
                }

                public IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
                {
                    IValueInfo rc = itemInfo.ValueInfo;
                    return rc;
                }

                public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
                {
                    // GetAccessors always returns an empty list, so this is always null.
                    var rc = GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
                    return rc;
                }

                public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
                {
                    var rc = new List<IJet32RemoteAccess>();
                    return rc;
                }

                public string GetTargetInfo(IJetDataItemInfo itemInfo)
                {
                    string rc = "";
                    return rc;
                }

                public event EventHandler ConnectionStateChanged;
                public event EventHandler ConfigurationChanged;
                public event EventHandler OperatingStateChanged;

                public IJetDataItemInfo GetDataItemInfo(string jetID)
                {
                    IJetDataItemInfo rc = _model.GetDataItemInfo(jetID);
                    return rc;
                }


                public IJetDataItemBase GetDataItem(string jetID)
                {
                    // Resolves through the JetDataItemManager indexer of the owning model.
                    IJetDataItemBase rc = _model[jetID];
                    return rc;
                }
            }
            #endregion


            public event EventHandler ConfigurationChanged;

            public event EventHandler OperatingStateChanged;

            public BnecConfigDataModel()
                : base()
            {
                _ctx = new ConfigModelContext(this);
                // Copies the definitions into a new list and wraps it read-only, so callers of
                // GetDataItemInfos cannot change the item set.
                _itemList = new List<IJetDataItemInfo>(ConfigDataItemInfo.Items).AsReadOnly();
            }

            /// <summary>
            /// The base manager gets its metadata and writability rules from this fixed context.
            /// </summary>
            protected override ISetupContext SetupContext
            {
                get { return _ctx; }
            }

            public IJetDataItemBase GetItem(string jetID)
            {
                return this[jetID];
            }

            public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                return _itemList;
            }

            /// <summary>
            /// Always reads the offline value.
            /// </summary>
            internal T GetValue<T>(IJetDataItemInfo parameter)
            {
                return GetValue<T>(parameter, false);
            }

            internal void SetValue<T>(IJetDataItemInfo parameter, T value)
            {
                SetValue(parameter, value, false);
            }
        }
        #endregion


        #region Main CompoundDataModel

        /// <summary>
        /// Composes the CANopen sub-model with the configuration model and tracks the current
        /// controller adapter. The settings item "VIRT.Config.UpdateCycle" drives the adapter's
        /// cyclic update interval.
        /// </summary>
        private class CompoundDataModel : CompoundDataModelBase
        {
            private const string SETTINGS_GROUP = "*Settings*";
            /// <summary>
            /// Shared dummy adapter used before Configure and whenever the controller and module do
            /// not form a valid combination.
            /// </summary>
            private static readonly IJet32Adapter NoController = Solnolia.Motion.Setup.Jet32Dummy.Instance;

            private readonly BnecConfigDataModel _configDataModel;
            private readonly CANopenSetupDataModel _canOpenDataModel;
            private readonly IJetDataItem<int> _updateCycle;

            private IJet32Adapter _jet32MainController;
            /// <summary>
            /// Guards the adapter swap in Configure and the adapter read in SetOnline.
            /// </summary>
            private readonly object _syncLock = new object();

            private readonly OnlineOfflineManager _onOffMgr = new OnlineOfflineManager();

            public CompoundDataModel()
            {
                // The adapter must be assigned before OnUpdateIntervalChanged runs below, because
                // that method writes into its CyclicUpdate.
                _jet32MainController = NoController;
                _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;
                // Created before the CANopen model because that model receives it in its
                // constructor.
                _configDataModel = new BnecConfigDataModel();

                _canOpenDataModel = AddModel(new CANopenSetupDataModel(_configDataModel));


                IJetDataItemGroup settingsGroup = CreateGroup(SETTINGS_GROUP);
                _updateCycle = (IJetDataItem<int>)settingsGroup.GetDataItem("VIRT.Config.UpdateCycle");
                _updateCycle.ValueChanged += (sender, args) => OnUpdateIntervalChanged();
                // Pushes the initial setting to the dummy adapter at once, instead of waiting for
                // the first change.
                OnUpdateIntervalChanged();
            }

            public JetConnectionState ConnectionState
            {
                get { return _jet32MainController.ConnectionState; }
            }

            private IJetModule JetModule { get; set; }

            /// <summary>
            /// Copies the setting to the current adapter only; Configure calls it again after a
            /// swap so a new adapter gets the same interval.
            /// </summary>
            private void OnUpdateIntervalChanged()
            {
                int val = _updateCycle.Value;
                _jet32MainController.CyclicUpdate.UpdateInterval = val;
            }

            public IController Controller { get; private set; }

            public int DeviceId { get; private set; }

            public DeviceManager DeviceManager { get; private set; }

            /// <summary>
            /// Runs under the lock so SetOnline never sees a half-swapped adapter. Example: module
            /// Name "Axis1" with ModuleType "BNEC" gives Name "Axis1 (BNEC)".
            /// </summary>
            public void Configure(IController controller, IJetModule jetModule, int deviceId)
            {
                lock (_syncLock)
                {
                    JetModule = jetModule;
                    DeviceId = deviceId;
                    Name = string.Format("{0} ({1})", JetModule.Name, JetModule.ModuleType);

                    // Captured before any swap so that the replacement adapter reconnects only if
                    // the old one was connected.
                    bool connected = _jet32MainController.ConnectionState != JetConnectionState.Disconnected;
                    bool connectable = IsMainConnectable(controller, JetModule);
                    // An invalid controller and module pair falls back to the dummy's parameters,
                    // so it swaps back to the dummy.
                    JetConnectionParam connectionParam = connectable ? controller.ConnectionParam : NoController.ConnectionParameter;
                    // changed connection parameter ?
                    if (!_jet32MainController.ConnectionParameter.Equals(connectionParam))
                    {
                        if (connected) _jet32MainController.Disconnect();
                        // Unsubscribing before the swap stops the old adapter's events from
                        // reaching this model.
                        _jet32MainController.ConnectionStateChanged -= OnConnectionStateChanged;
                        _jet32MainController = connectable ? Jet32Adapter.Get(controller.ConnectionParam) : Jet32Dummy.Instance;
                        _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;
                        if (connected) _jet32MainController.Connect();
                    }

                    // DeviceManager is null whenever the current adapter exposes no RPC, for
                    // example the dummy if its RPC is null.
                    DeviceManager = _jet32MainController.RPC == null ? null : new DeviceManager(_jet32MainController.RPC);
                    _canOpenDataModel.Configure(_jet32MainController, JetModule, deviceId);
                    OnUpdateIntervalChanged();
                }
            }


            private bool IsMainConnectable(IController mainController, IJetModule module)
            {
                bool rc = MotionUtilities.IsValidCombination(mainController, module);
                return rc;
            }

            #region public methods

            /// <summary>
            /// An ID owned by no sub-model goes to the configuration model, which ignores the
            /// online flag and reads offline.
            /// </summary>
            public T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
            {
                SetupDataModelBase model = GetModel(itemInfo.ID);
                if (model == null)
                {
                    var rc = _configDataModel.GetValue<T>(itemInfo);
                    return rc;
                }
                return model.GetValue<T>(itemInfo, online);
            }

            public void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
            {
                SetupDataModelBase model = GetModel(itemInfo.ID);
                if (model == null)
                {
                    _configDataModel.SetValue(itemInfo, value);
                    return;
                }
                model.SetValue(itemInfo, value, online);
            }

            /// <summary>
            /// The adapter is read under the lock, but the possibly slow online switch runs outside
            /// it. The same adapter is passed as both arguments.
            /// </summary>
            public void SetOnline(bool online)
            {
                IJet32Adapter controller1;
                lock (_syncLock)
                {
                    controller1 = _jet32MainController;
                }
                _onOffMgr.SetOnline(controller1, controller1, online);
            }

            /// <summary>
            /// Any state other than Disconnected counts as connected.
            /// </summary>
            public override bool Connected
            {
                get
                {
                    return _jet32MainController.ConnectionState != JetConnectionState.Disconnected;
                }
            }

            private static bool IsConfigItem(string id)
            {
                return ConfigDataItemInfo.Exists(id);
            }
            #endregion


            #region Jet file handling

            /// <summary>
            /// Configuration IDs are checked first. Unlike GetValue, an ID unknown to both the
            /// configuration list and the sub-models throws ArgumentException instead of falling
            /// back.
            /// </summary>
            public T Read<T>(IJetDataItemInfo itemInfo)
            {
                if (IsConfigItem(itemInfo.ID))
                {
                    var rc = _configDataModel.GetValue<T>(itemInfo);
                    return rc;
                }
                SetupDataModelBase model = GetModel(itemInfo.ID);
                if (model == null)
                {
                    throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
                }
                return model.Read<T>(itemInfo);
            }

            /// <summary>
            /// Uses the same routing as Read: configuration items are written offline, sub-model
            /// items go through Write, and unknown IDs throw.
            /// </summary>
            public void Write<T>(IJetDataItemInfo itemInfo, T value)
            {
                if (IsConfigItem(itemInfo.ID))
                {
                    _configDataModel.SetValue(itemInfo, value);
                    return;
                }

                SetupDataModelBase model = GetModel(itemInfo.ID);
                if (model == null)
                {
                    throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
                }
                model.Write(itemInfo, value);
            }
            #endregion
        }
        #endregion
    }
}
