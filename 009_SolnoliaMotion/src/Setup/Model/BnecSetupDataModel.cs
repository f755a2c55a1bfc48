/*
 * Exposes one setup data model for a motion module, combining local configuration items with a
 * CANopen data model behind one `IBnecDataModel` facade. The nested `CompoundDataModel` owns the
 * controller adapter. It starts with a dummy adapter and swaps in a real one in `Configure` when
 * the controller and module form a valid combination. Reads and writes are routed by item ID: to
 * the sub-model that holds the ID, otherwise to the local configuration model. The outer class
 * converts untyped value lists to the four supported types and turns connection-state changes into
 * `PropertyChanged` notifications for `ConnectionState`.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using JetDataItemUtilities = Solnolia.Common.Setup.JetDataItemUtilities;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.Model
{
    public class BnecSetupDataModel : IBnecDataModel
    {
        /// <summary>
        /// Holds the configuration items listed by `ConfigDataItemInfo.Items`, with no controller
        /// attached. Its setup context reports an `Unknown` connection and has no accessors.
        /// </summary>
        private class BnecConfigDataModel : JetDataItemManager, IConfigDataModel
        {
            private readonly IEnumerable<IJetDataItemInfo> _itemList;
            private readonly ISetupContext _ctx;

            public event EventHandler ConfigurationChanged;
            public event EventHandler OperatingStateChanged;

            public BnecConfigDataModel()
            {
                _ctx = new ConfigModelContext(this);
                // The item list is copied once and wrapped read-only, so later changes to
                // `ConfigDataItemInfo.Items` do not reach this model.
                _itemList = new List<IJetDataItemInfo>(ConfigDataItemInfo.Items).AsReadOnly();

                _ = ConfigurationChanged;
                _ = OperatingStateChanged;
            }

            protected override ISetupContext SetupContext { get { return _ctx; } }

            public IJetDataItemBase GetItem(string jetID)
            {
                return this[jetID];
            }

            public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                return _itemList;
            }

            /// <summary>
            /// Passes `false` as the flag argument of the inherited `GetValue`, so callers of this
            /// model never choose that flag themselves.
            /// </summary>
            internal T GetValue<T>(IJetDataItemInfo parameter)
            {
                return GetValue<T>(parameter, false);
            }

            internal void SetValue<T>(IJetDataItemInfo parameter, T value)
            {
                SetValue(parameter, value, false);
            }

            /// <summary>
            /// Answers setup queries for the configuration model as if no controller were attached.
            /// Every item counts as supported, and units and value infos come straight from the
            /// item info.
            /// </summary>
            class ConfigModelContext : ISetupContext
            {
                private readonly BnecConfigDataModel _model;

                public event EventHandler ConnectionStateChanged;
                public event EventHandler ConfigurationChanged;
                public event EventHandler OperatingStateChanged;

                public ConfigModelContext(BnecConfigDataModel model)
                {
                    _model = model;
                }

                public JetConnectionState ConnectionState
                {
                    get { return JetConnectionState.Unknown; }
                }

                public bool IsSupported(IJetDataItemInfo itemInfo)
                {
                    return true;
                }

                public bool IsWriteable(IJetDataItemInfo itemInfo)
                {
                    // Editability is judged for a fixed situation: connection `Unknown` and
                    // operating state `Enabled`, whatever the real controller is doing.
                    return ConfigDataItemInfo.IsEditable(itemInfo, ConnectionState, MotionOperatingStates.Enabled);
                }

                public string GetUnit(IJetDataItemInfo itemInfo)
                {
                    return itemInfo.Unit;
                }

                public IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
                {
                    return itemInfo.ValueInfo;
                }

                public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
                {
                    // `GetAccessors` always returns an empty list, so `SingleOrDefault` yields
                    // null here for every item.
                    return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
                }

                public IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
                {
                    return new List<IJet32RemoteAccess>();
                }

                public string GetTargetInfo(IJetDataItemInfo itemInfo)
                {
                    return "";
                }

                public IJetDataItemInfo GetDataItemInfo(string jetID)
                {
                    return _model.GetDataItemInfo(jetID);
                }

                public IJetDataItemBase GetDataItem(string jetID)
                {
                    return _model[jetID];
                }

            }
        }


        class CompoundDataModel : CompoundDataModelBase
        {
            /// <summary>
            /// The shared dummy adapter used while no valid controller is configured. Its
            /// `ConnectionParameter` is also the "no controller" value compared against in
            /// `Configure`.
            /// </summary>
            static readonly IJet32Adapter NoController = Jet32Dummy.Instance;

            private const String SETTINGS_GROUP = "*Settings*";

            private readonly BnecConfigDataModel _configDataModel;
            private readonly CANopenSetupDataModel _canOpenDataModel;
            private readonly IJetDataItem<int> _updateCycle;

            private IJet32Adapter _jet32MainController;

            private readonly object _syncLock = new object();
            private readonly OnlineOfflineManager _onOffMgr = new OnlineOfflineManager();

            /// <summary>
            /// Subscribes to the dummy adapter before anything else, so `Configure` can always
            /// unsubscribe from the current adapter before replacing it. The configuration model
            /// must exist before the CANopen model, because the CANopen model receives it.
            /// </summary>
            public CompoundDataModel()
            {          
                _jet32MainController = NoController;
                _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;
                
                _configDataModel = new BnecConfigDataModel();
                _canOpenDataModel = AddModel(new CANopenSetupDataModel(_configDataModel));

                var group = CreateGroup(SETTINGS_GROUP);
              
                // The cast throws `InvalidCastException` if the settings group does not return an
                // int item for this ID.
                _updateCycle = (IJetDataItem<int>)group.GetDataItem("VIRT.Config.UpdateCycle");
                _updateCycle.ValueChanged += delegate { OnUpdateIntervalChanged(); };

                // Pushes the initial update cycle to the dummy adapter, because `ValueChanged`
                // fires only on later changes.
                OnUpdateIntervalChanged();
            }
            public JetConnectionState ConnectionState => _jet32MainController.ConnectionState;

            private IJetModule JetModule { get; set; }

            /// <summary>
            /// Copies the current update-cycle item value into whichever adapter is current. It
            /// therefore has to run again after each adapter swap.
            /// </summary>
            void OnUpdateIntervalChanged()
            {
                int value = _updateCycle.Value;                
                _jet32MainController.CyclicUpdate.UpdateInterval = value;                
            }

            public IController Controller
            {
                get; private set;
            }

            public int DeviceId
            {
                get; private set;
            }

            public DeviceManager DeviceManager
            {
                get; private set;
            }
            
            /// <summary>
            /// Serialised on `_syncLock` so that `SetOnline` never sees a half-swapped adapter.
            /// `Name` becomes module name and type, e.g. "Axis1 (X)".
            /// </summary>
            public void Configure(IController controller, IJetModule jetModule, int deviceId)
            {
                lock (_syncLock)
                {
                    JetModule = jetModule;
                    DeviceId = deviceId;
                    Name = string.Format("{0} ({1})", JetModule.Name, JetModule.ModuleType);

                    // True when the current adapter reports any state other than `Unknown`. That
                    // connection is then carried over: the old adapter is disconnected and the new
                    // one connected.
                    bool oldSimulationMode = _jet32MainController.ConnectionState != JetConnectionState.Unknown;
                    bool mainConnected = IsMainConnectable(controller, JetModule);
                    var newConnectionParam = mainConnected ? controller.ConnectionParam : NoController.ConnectionParameter;

                    // The adapter is replaced only when the connection parameter changes.
                    // Reconfiguring with the same controller keeps the existing adapter and its
                    // connection untouched.
                    if (!_jet32MainController.ConnectionParameter.Equals(newConnectionParam))
                    {
                        if (oldSimulationMode)
                            _jet32MainController.Disconnect();

                        // Unsubscribe before reassigning, so the old adapter no longer raises
                        // state changes into this model.
                        _jet32MainController.ConnectionStateChanged -= OnConnectionStateChanged;
                        _jet32MainController = mainConnected ? Jet32Adapter.Get(controller.ConnectionParam) : Jet32Dummy.Instance;
                        _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;

                        if (oldSimulationMode)
                            _jet32MainController.Connect();
                    }

                    // Rebuilt on every call from the current adapter's RPC. It is null when that
                    // adapter has no RPC.
                    DeviceManager = _jet32MainController.RPC == null ? null : new DeviceManager(_jet32MainController.RPC);
                    
                    // The CANopen model receives the same adapter, so both share one connection.
                    _canOpenDataModel.Configure(_jet32MainController, JetModule, deviceId);

                    // Re-applies the update interval, because a new adapter does not yet have it.
                    OnUpdateIntervalChanged();
                }
            }

            private bool IsMainConnectable(IController mainController, IJetModule module)
            {
                return MotionUtilities.IsValidCombination(mainController, module);
            }

            /// <summary>
            /// Items not found in any sub-model fall back to the configuration model, where the
            /// `online` flag is ignored.
            /// </summary>
            public T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
            {
                var containingModel = GetModel(itemInfo.ID);

                if (containingModel != null)
                    return containingModel.GetValue<T>(itemInfo, online);
                else
                    return _configDataModel.GetValue<T>(itemInfo);
            }

            public void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
            {
                var containingModel = GetModel(itemInfo.ID);

                if (containingModel == null)
                    _configDataModel.SetValue<T>(itemInfo, value);
                else
                    containingModel.SetValue<T>(itemInfo, value, online);
            }
            
            /// <summary>
            /// The adapter reference is taken under the lock, but the online switch itself runs
            /// outside it. A concurrent `Configure` may therefore swap adapters while this call
            /// works on the old one.
            /// </summary>
            public void SetOnline(bool online)
            {
                IJet32Adapter controller;

                lock (_syncLock)
                    controller = _jet32MainController;

                _onOffMgr.SetOnline(controller, controller, online);
            }

            public override bool Connected
            {
                get
                {
                    return _jet32MainController.ConnectionState != JetConnectionState.Unknown;
                }
            }

            private static Boolean IsConfigItem(String id)
            {
                return ConfigDataItemInfo.Exists(id);
            }

            /// <summary>
            /// Unlike `GetValue`, this checks configuration items first. It throws
            /// `ArgumentException` for IDs that are neither configuration items nor held by any
            /// sub-model.
            /// </summary>
            public T Read<T>(IJetDataItemInfo itemInfo)
            {
                if (IsConfigItem(itemInfo.ID))
                    return _configDataModel.GetValue<T>(itemInfo);

                var containingModel = GetModel(itemInfo.ID);

                if (containingModel == null)
                    throw new ArgumentException("Invalid jetID: " + itemInfo.ID);

                return containingModel.Read<T>(itemInfo);
            }

            /// <summary>
            /// Mirrors `Read`: configuration items are set locally and unknown IDs throw. Other
            /// items go to the sub-model's `Write`.
            /// </summary>
            public void Write<T>(IJetDataItemInfo itemInfo, T value)
            {
                if (IsConfigItem(itemInfo.ID))
                {
                    _configDataModel.SetValue<T>(itemInfo, value);
                    return;
                }

                var containingModel = GetModel(itemInfo.ID);

                if (containingModel == null)
                    throw new ArgumentException("Invalid jetID: " + itemInfo.ID);

                 containingModel.Write<T>(itemInfo, value);
            }

        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private readonly CompoundDataModel _dataModel;

        public static IBnecDataModel CreateDataModel()
        {
            return new BnecSetupDataModel();
        }

        /// <summary>
        /// Backing field for `IsSetupModeActive`. It starts false.
        /// </summary>
        private bool _isSetupMode;

        internal bool IsSetupModeActive
        {
            get { return _isSetupMode; }
            // Raises a `ConnectionState` notification only when the value actually changes.
            // Setting the same value twice fires nothing.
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
            NotifyPropertyChanged(nameof(ConnectionState));
        }

        private T GetValue<T> (IJetDataItemInfo itemInfo, bool online)
        {            
            return _dataModel.GetValue<T>(itemInfo, online);
        }

        private void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
        {
            _dataModel.SetValue<T>(itemInfo, value, online);
        }

        /// <summary>
        /// Reads each item with the type its info declares. Int and double types are recognised by
        /// `JetDataItemUtilities`; "bool" and "string" are matched exactly, case-sensitively.
        /// Results keep the input order and include duplicates.
        /// </summary>
        public List<KeyValuePair<IJetDataItemInfo, object>> GetValues(List<IJetDataItemInfo> list, bool online)
        {
            var result = new List<KeyValuePair<IJetDataItemInfo, object>>();

            foreach (var itemInfo in list)
            {
                try
                {
                    object subResult = null;

                    if (JetDataItemUtilities.IsIntType(itemInfo))
                        subResult = GetValue<int>(itemInfo, online);
                    else if (JetDataItemUtilities.IsDoubleType(itemInfo))
                        subResult = GetValue<double>(itemInfo, online);
                    else if (itemInfo.Type.Equals("bool"))
                        subResult = GetValue<bool>(itemInfo, online);
                    else if (itemInfo.Type.Equals("string"))
                        subResult = GetValue<string>(itemInfo, online);
                    else
                        throw new ArgumentException("Unexpected data type: " + itemInfo.Type);

                    result.Add(new KeyValuePair<IJetDataItemInfo, object>(itemInfo, subResult));
                }
                catch (Exception e)
                {
                    // Any failure is traced and rethrown, so one bad item aborts the whole call.
                    // No partial list is returned. For example, an int item followed by an item of
                    // type "xyz" ends in `ArgumentException`.
                    Trace.TraceInformation(e.ToString());
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes pairs in list order and silently skips read-only items. There is no catch here,
        /// so an exception leaves earlier items already written and later ones unwritten.
        /// </summary>
        public void SetValues(List<KeyValuePair<IJetDataItemInfo, object>> list, bool online)
        {
            foreach (var pair in list)
            {
                var itemInfo = pair.Key;

                if (itemInfo.IsReadOnly)
                    continue;

                var value = pair.Value;

                if (JetDataItemUtilities.IsIntType(itemInfo))
                {
                    // `Convert.ChangeType` coerces the boxed value. The string "12" becomes 12,
                    // and 2.5 becomes 2 while 3.5 becomes 4 (rounding to even). A null value
                    // throws `InvalidCastException` for int, double and bool, but passes through
                    // as null for string.
                    var typedValue = (int)Convert.ChangeType(value, typeof(int));
                    SetValue<int>(itemInfo, typedValue, online);
                }
                else if (JetDataItemUtilities.IsDoubleType(itemInfo))
                {
                    var typedValue = (double)Convert.ChangeType(value, typeof(double));
                    SetValue<double>(itemInfo, typedValue, online);
                }
                else if (itemInfo.Type.Equals("bool"))
                {
                    var typedValue = (Boolean)Convert.ChangeType(value, typeof(bool));
                    SetValue<bool>(itemInfo, typedValue, online);
                }
                else if (itemInfo.Type.Equals("string"))
                {
                    var typedValue = (String)Convert.ChangeType(value, typeof(string));
                    SetValue<string>(itemInfo, typedValue, online);
                }
                else
                    throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
            }
        }        

        /// <summary>
        /// The compound model's connection event is re-raised as `PropertyChanged` for
        /// `ConnectionState`, so bound views refresh.
        /// </summary>
        public BnecSetupDataModel()
        {            
            _dataModel = new CompoundDataModel();
            _dataModel.ConnectionStateChanged += (sender, args) => OnConnectionStateChanged();
        }

        internal int DeviceId { get { return _dataModel.DeviceId; } }

        internal DeviceManager DeviceManager { get { return _dataModel.DeviceManager; } }

        public void DumpDataItemInfo(FileInfo file)
        {
            _dataModel.DumpDataItemInfo(file);
        }

        public void RunDiagnostics(Func<string, bool> fct)
        {
            _dataModel.RunDiagnostics(fct);
        }

        /// <summary>
        /// `JetModule` is stored only after the compound model has been configured. If that call
        /// throws, this property keeps its previous module.
        /// </summary>
        public void Configure(IController controller, IJetModule jetModule, int deviceId)
        {
            _dataModel.Configure(controller, jetModule, deviceId);
            JetModule = jetModule;
        }

        public string Name => _dataModel.Name;

        public void SetOnline(bool online)
        {
            _dataModel.SetOnline(online);
        }

        public bool Connected => _dataModel.Connected;

        public JetConnectionState ConnectionState => _dataModel.ConnectionState;        

        public IJetModule JetModule { get; private set; }

        public IJetDataItemGroup CreateGroup(String name)
        {
            return _dataModel.CreateGroup(name);
        }

        public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            return _dataModel.GetDataItemInfos();
        }

        public IJetDataItemInfo GetDataItemInfo(String jetID)
        {
            return _dataModel.GetDataItemInfo(jetID);
        }

        public T Read<T>(IJetDataItemInfo itemInfo)
        {
            return _dataModel.Read<T>(itemInfo);
        }

        public void Write<T>(IJetDataItemInfo itemInfo, T value)
        {
            _dataModel.Write<T>(itemInfo, value);
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

    }
}
