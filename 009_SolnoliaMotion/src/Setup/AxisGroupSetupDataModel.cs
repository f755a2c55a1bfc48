/*
 * Combines the setup data models for a motion axis group behind one object. Almost every public
 * call is forwarded to a nested CompoundDataModel. That model holds a config model and a list of
 * sub-models (here one MCAxisSetupDataModel) and routes each item ID to the first sub-model that
 * declares it. It also owns the main controller adapter: Configure swaps that adapter, and
 * SetOnline queues connect or disconnect requests that run on one background thread. A virtual
 * operating-state item is recomputed as a single bit from the controller's state item whenever
 * that value or the connection state changes, and each recompute raises PropertyChanged for
 * "ConnectionState".
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Common.SpecialOptions;
using Solnolia.Common.Tracing;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup
{
    using static Solnolia.Common.Setup.JetDataItemUtilities;

    public class AxisGroupSetupDataModel : ISetupDataModel, IJetDataItemInfoSource, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns an instance of the type named by the beta switch, created through its
        /// parameterless constructor, or a plain instance if the switch is empty. A name
        /// Type.GetType cannot resolve gives null, so CreateInstance throws; a type that is not
        /// this class or a subclass fails the cast. All such errors are swallowed by the empty
        /// catch, and the default instance is returned.
        /// </summary>
        public static AxisGroupSetupDataModel CreateAxisGroupDataModel()
        {
            try
            {
                var switchValue = BetaSwitches.GetString("MotionSetupAxisGroupDataModelClass");
                if (!string.IsNullOrEmpty(switchValue))
                {
                    var type = Type.GetType(switchValue);
                    var instance = Activator.CreateInstance(type);
                    return (AxisGroupSetupDataModel)instance;
                }
            }
            catch
            {
                // just ignore
            }
            return new AxisGroupSetupDataModel();
        }
        
        /// <summary>
        /// Owns the sub-models and the main controller adapter. Item lookups go to the first model
        /// in _modelList that declares the ID, with the config model as fallback or override
        /// depending on the method.
        /// </summary>
        private class CompoundDataModel
        {
            private const string SETTINGS_GROUP = "*Settings*";

            /// <summary>
            /// Shared instances used when Configure gets a null axis group or a non-connectable
            /// controller, so members such as Name and ConnectionState can be read without null
            /// checks.
            /// </summary>
            private static readonly IAxisGroup NoAxisGroup = new DummyAxisGroup();
            private static readonly IJet32Adapter NoController = Jet32Dummy.Instance;
            private readonly object _syncLock = new object();

            /// <summary>
            /// Order matters: GetModel returns the first match, GetApiReference reads index 0, and
            /// CreateGroup builds one subgroup per entry in this order.
            /// </summary>
            private readonly List<SetupDataModelBase> _modelList = new List<SetupDataModelBase>();
            private readonly AxisGroupConfigDataModel _configDataModel;
            private readonly MCAxisSetupDataModel _mcDataModel;
            private readonly IJetDataItem<int> _updateCycle;

            // access must be synchronized
            private IJet32Adapter _jet32MainController;
            /// <summary>
            /// Serializes connect and disconnect requests made through SetOnline.
            /// </summary>
            private readonly OnlineOfflineManager _onOffMgr = new OnlineOfflineManager();

            public IController Controller { get; private set; }
            public IAxisGroup AxisGroup { get; private set; }
            public string Name { get; private set; }

            public event EventHandler ConnectionStateChanged;

            /// <summary>
            /// Begins on NoController and subscribes to it, so the ConnectionStateChanged handler
            /// is always attached to the current adapter; Configure later moves the subscription.
            /// The settings group is created only after the MC model is added, because CreateGroup
            /// covers only the models already in the list.
            /// </summary>
            public CompoundDataModel()
            {
                Name = "<no name>";
                _jet32MainController = NoController;
                _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;

                _configDataModel = new AxisGroupConfigDataModel();
                _mcDataModel = AddModel(new MCAxisSetupDataModel(_configDataModel));

                var settingsGroup = CreateGroup(SETTINGS_GROUP);
                // GetDataItem throws ArgumentException if no sub-model declares this ID. The cast
                // throws if the item is not int-typed.
                _updateCycle = (IJetDataItem<int>)settingsGroup.GetDataItem("VIRT.Config.UpdateCycle");
                _updateCycle.ValueChanged += (sender, args) => OnUpdateIntervalChanged();
                // Pushes the current value once, so the adapter does not have to wait for a change
                // to receive it.
                OnUpdateIntervalChanged();
            }

            private T AddModel<T>(T model) where T : SetupDataModelBase
            {
                _modelList.Add(model);
                return model;
            }

            private void OnConnectionStateChanged(object sender, EventArgs eventArgs)
            {
                // Re-raises with this model as sender, so subscribers stay attached across the
                // adapter swaps done in Configure.
                ConnectionStateChanged?.Invoke(this, new EventArgs());
            }

            public JetConnectionState ConnectionState => _jet32MainController.ConnectionState;

            /// <summary>
            /// The axis group seen as an IJetModule. It is null until Configure has run, because
            /// AxisGroup starts unset.
            /// </summary>
            private IJetModule JetModule => AxisGroup;

            /// <summary>
            /// The item value is used directly as milliseconds and always goes to the current
            /// adapter, so Configure calls this again after a swap.
            /// </summary>
            private void OnUpdateIntervalChanged()
            {
                int msec = _updateCycle.Value;

                _jet32MainController.CyclicUpdate.UpdateInterval = msec;
            }

            /// <summary>
            /// Test hook that reconfigures the config model first, then lets each sub-model react
            /// to the new configuration.
            /// </summary>
            internal void TestOnAxisConfigurationChanged(IController controller, IAxisGroup axis)
            {
                _configDataModel.Configure(controller, axis);
                foreach (var model in _modelList)
                {
                    model.TestOnAxisConfigurationChanged();
                }
            }
            /// <summary>
            /// Linear scan over every model's item infos. Returns null when no model declares the
            /// ID, and each caller decides whether that falls back to the config model or throws.
            /// </summary>
            private SetupDataModelBase GetModel(string itemID)
            {
                return _modelList.FirstOrDefault(
                    model => model.GetDataItemInfos().Count(info => info.ID.Equals(itemID)) > 0);
            }

            /// <summary>
            /// Runs under _syncLock so SetOnline never reads the adapter halfway through a swap.
            /// The adapter is replaced only when the connection parameters differ. Example: moving
            /// from a connectable controller to an invalid combination resolves to NoController's
            /// parameter, so the real adapter is disconnected if it was online and is replaced by
            /// Jet32Dummy.Instance.
            /// </summary>
            public void Configure(IController controller, IAxisGroup axisGroup, int deviceId, IMotionControlContext mcContext)
            {
                lock (_syncLock)
                {
                    Controller = controller;
                    // A null axis group becomes NoAxisGroup, so the Name line below can
                    // dereference JetModule.
                    AxisGroup = axisGroup ?? NoAxisGroup;
                    // Produces "name (type)", for example a module named Axis1 gives "Axis1 (" +
                    // its ModuleType + ")".
                    Name = $"{JetModule.Name} ({JetModule.ModuleType})";

                    // Captured before any swap, so a new adapter is connected only if the old one
                    // was in any state other than Offline.
                    bool wasConnected = _jet32MainController.ConnectionState != JetConnectionState.Offline;

                    bool mainAdapter = IsMainConnectable(controller, axisGroup);
                    // For an invalid combination the target is NoController's parameter. If the
                    // current adapter is already that instance, the comparison below finds no
                    // difference and no swap happens.
                    var jetConnectionParam = mainAdapter ? controller.ConnectionParam : NoController.ConnectionParameter;
                    if (!_jet32MainController.ConnectionParameter.Equals(jetConnectionParam))
                    {
                        if (wasConnected) _jet32MainController.Disconnect();
                        // The handler is moved from the old adapter to the new one, so only the
                        // current adapter raises events into this model.
                        _jet32MainController.ConnectionStateChanged -= OnConnectionStateChanged;
                        _jet32MainController = mainAdapter ? Jet32Adapter.Get(controller.ConnectionParam) : Jet32Dummy.Instance;
                        _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;
                        if (wasConnected) _jet32MainController.Connect();
                    }
                    // Reapplied on every call, including when the adapter did not change.
                    OnUpdateIntervalChanged();
                }
            }

            private bool IsMainConnectable(IController mainController, IJetModule module)
            {
                bool canUseMain = MotionUtilities.IsValidCombination(mainController, module);
                return canUseMain;
            }

            /// <summary>
            /// IDs not declared by any sub-model go to the config model instead of throwing, unlike
            /// Read and Write.
            /// </summary>
            public T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
            {
                var model = GetModel(itemInfo.ID);
                if (model != null)
                {
                    return model.GetValue<T>(itemInfo, online);
                }
                else
                {
                    return _configDataModel.GetValue<T>(itemInfo);
                }
            }

            /// <summary>
            /// Uses the same routing as GetValue: the owning sub-model if one declares the ID,
            /// otherwise the config model.
            /// </summary>
            public void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
            {
                var model = GetModel(itemInfo.ID);
                if (model == null)
                {
                    _configDataModel.SetValue(itemInfo, value);
                }
                else
                {
                    model.SetValue(itemInfo, value, online);
                }
            }

            /// <summary>
            /// Index 0 stands for all models, because SetApiReference assigns the same reference to
            /// each. The list is never empty, since the constructor adds the MC model.
            /// </summary>
            public ApiReference GetApiReference()
            {
                return _modelList[0].ApiReference;
            }

            public void SetApiReference(ApiReference apiRef)
            {
                foreach (var model in _modelList)
                {
                    model.ApiReference = apiRef;
                }
            }

            /// <summary>
            /// The adapter reference is taken under the lock, but the connect or disconnect runs
            /// outside it through the manager, so a slow connection does not block Configure.
            /// </summary>
            public void SetOnline(bool online)
            {
                IJet32Adapter adapter;
                lock (_syncLock)
                {
                    adapter = _jet32MainController;
                }
                _onOffMgr.SetOnline(adapter, online);
            }

            /// <summary>
            /// Any state other than Offline counts as connected, so intermediate states are
            /// included.
            /// </summary>
            public bool Connected => _jet32MainController.ConnectionState != JetConnectionState.Offline;

            /// <summary>
            /// Creates a subgroup with the same name in every model and merges them. The merged
            /// group reports cyclic update as active only while Connected is true at the moment it
            /// is asked.
            /// </summary>
            public IJetDataItemGroup CreateGroup(string name)
            {
                var groupList = new List<IJetDataItemGroup>();
                foreach (var model in _modelList)
                {
                    var group = model.CreateGroup(name);
                    groupList.Add(group);
                }
                IJetDataItemGroup updateGroup = new JetDataItemGroup(groupList, () => Connected);
                return updateGroup;
            }

            /// <summary>
            /// The HashSet drops infos that more than one model returns, going by IJetDataItemInfo
            /// equality. The result is in no fixed order.
            /// </summary>
            public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
            {
                var set = new HashSet<IJetDataItemInfo>();
                foreach (var model in _modelList)
                {
                    set.UnionWith(model.GetDataItemInfos());
                }
                return set;
            }
            /// <summary>
            /// Throws ArgumentException for IDs that no sub-model declares. The config model is not
            /// consulted here.
            /// </summary>
            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                var model = GetModel(jetID);
                if (model == null)
                {
                    throw new ArgumentException("Invalid jetID: " + jetID);
                }
                return model.GetDataItemInfo(jetID);
            }

            /// <summary>
            /// Checks the static ConfigDataItemInfo registry, not the config model instance.
            /// </summary>
            private static bool IsConfigItem(string id)
            {
                return ConfigDataItemInfo.Exists(id);
            }

            /// <summary>
            /// Config items take precedence here, while GetValue asks the sub-models first. Unknown
            /// non-config IDs throw ArgumentException.
            /// </summary>
            public T Read<T>(IJetDataItemInfo itemInfo)
            {
                if (IsConfigItem(itemInfo.ID))
                {
                    return _configDataModel.GetValue<T>(itemInfo);
                }

                var model = GetModel(itemInfo.ID);
                if (model == null)
                {
                    throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
                }
                return model.Read<T>(itemInfo);
            }

            /// <summary>
            /// Mirrors Read: config IDs are stored in the config model, and all others go to the
            /// owning sub-model or throw.
            /// </summary>
            public void Write<T>(IJetDataItemInfo itemInfo, T value)
            {
                if (IsConfigItem(itemInfo.ID))
                {
                    _configDataModel.SetValue(itemInfo, value);
                    return;
                }

                var model = GetModel(itemInfo.ID);
                if (model == null)
                {
                    throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
                }
                model.Write<T>(itemInfo, value);
            }

            /// <summary>
            /// Writes every model's dump into one file in list order. StreamWriter opened on a path
            /// replaces any existing file.
            /// </summary>
            public void DumpDataItemInfo(FileInfo file)
            {
                using (var sw = new StreamWriter(file.FullName))
                {
                    foreach (var model in _modelList)
                    {
                        model.DumpDataItemInfo(sw);
                    }
                }
            }

            public void RunDiagnostics(Func<string, bool> fct)
            {
                foreach (var model in _modelList)
                {
                    model.RunDiagnostics(fct);
                }
            }

            /// <summary>
            /// Holds pending connect and disconnect requests and runs them in order on at most one
            /// background thread. It drops or replaces requests that would be redundant for the
            /// same adapter.
            /// </summary>
            private class OnlineOfflineManager
            {
                private readonly List<OnlineOfflineAction> _queue = new List<OnlineOfflineAction>();
                private Thread _executionThread;

                public void SetOnline(IJet32Adapter main, bool online)
                {
                    var action = new OnlineOfflineAction(main, online);
                    lock (_queue)
                    {
                        // Only the newest queued request for the same adapter is checked. Example:
                        // the queue holds [A online] and SetOnline(A, true) returns at once
                        // without waiting. SetOnline(A, false) instead removes that pending online
                        // request and queues the offline one.
                        var lastAnodeAction = _queue.LastOrDefault(
                            a => a.MainController == action.MainController);
                        if (lastAnodeAction != null)
                        {
                            if (lastAnodeAction.Online == action.Online)
                            {
                                // nothing
                                return;
                            }
                            else
                            {
                                _queue.Remove(lastAnodeAction);
                            }
                        }
                        _queue.Add(action);
                    }
                    // Starts a worker if none is running; otherwise the running worker picks up
                    // the new entry.
                    ExecuteAction();
                    // Only a caller on a thread without a running message loop blocks, and only
                    // for up to the adapter's timeout. A caller on a thread with a message loop
                    // returns straight away.
                    if (!Application.MessageLoop)
                    {
                        try
                        {
                            // A request removed by a later opposite request never runs, so a
                            // caller waiting on it waits until the timeout. Any exception from the
                            // wait is only traced.
                            SyncUtilities.WaitUntilTrue(() => { return action.Completed; },
                                main.ConnectionParameter.Timeout);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }
                }

                /// <summary>
                /// The unlocked check skips the lock in the common case, and the locked recheck
                /// ensures only one worker exists at a time. No thread is started for an empty
                /// queue.
                /// </summary>
                private void ExecuteAction()
                {
                    if (_executionThread == null)
                    {
                        lock (_queue)
                        {
                            if (_executionThread == null && _queue.Any())
                            {
                                _executionThread = new Thread(PerformAction);
                                _executionThread.Name = "AsyncOnlineOffline";
                                _executionThread.IsBackground = true;
                                _executionThread.Priority = ThreadPriority.AboveNormal;
                                _executionThread.Start();
                            }
                        }
                    }
                }

                /// <summary>
                /// Takes the head of the queue under the lock but runs it outside, so new requests
                /// can be queued during a slow connect. The finally block clears the thread field
                /// and calls ExecuteAction again. That picks up requests added after the last empty
                /// check but before the field was cleared.
                /// </summary>
                private void PerformAction()
                {
                    try
                    {
                        // Read without the lock. If the queue empties in between,
                        // ElementAtOrDefault returns null and the loop just checks again.
                        while (_queue.Any())
                        {
                            OnlineOfflineAction action;
                            lock (_queue)
                            {
                                action = _queue.ElementAtOrDefault(0);
                                if (action != null)
                                {
                                    _queue.RemoveAt(0);
                                }
                            }
                            action?.Execute();
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                    finally
                    {
                        lock (_queue)
                        {
                            _executionThread = null;
                        }
                        ExecuteAction();
                    }
                }

                /// <summary>
                /// One queued request for one adapter. Completed is set only after the attempt, and
                /// failures are swallowed.
                /// </summary>
                private class OnlineOfflineAction
                {
                    private readonly IJet32Adapter _main;
                    private readonly bool _online;

                    public OnlineOfflineAction(IJet32Adapter main, bool online)
                    {
                        _main = main;
                        _online = online;
                        this.Completed = false;
                    }

                    public IJet32Adapter MainController => _main;
                    public bool Online => _online;

                    public bool Completed { get; private set; }

                    public void Execute()
                    {
                        if (Online)
                        {
                            TryConnect(MainController);
                        }
                        else
                        {
                            TryDisconnect(MainController);
                        }
                        // Set even when Connect or Disconnect threw, so a waiting caller learns
                        // the attempt finished, not that it succeeded.
                        Completed = true;
                    }

                    private void TryConnect(IJet32Adapter jet32)
                    {
                        try
                        {
                            jet32.Connect();
                        }
                        catch
                        {
                            // ignore errors
                        }
                    }

                    private void TryDisconnect(IJet32Adapter jet32)
                    {
                        try
                        {
                            jet32.Disconnect();
                        }
                        catch
                        {
                            // ignore errors
                        }
                    }
                }

            }

            /// <summary>
            /// Merges one subgroup per sub-model. Per-ID calls go to the first subgroup that
            /// declares the ID and throw ArgumentException if none does, while whole-group settings
            /// are applied to every subgroup.
            /// </summary>
            private class JetDataItemGroup : IJetDataItemGroup
            {
                private readonly List<IJetDataItemGroup> _groupList;
                private readonly Func<bool> _isConnected;

                internal JetDataItemGroup(List<IJetDataItemGroup> groupList, Func<bool> isConnected)
                {
                    _groupList = groupList;
                    _isConnected = isConnected;
                }

                private IJetDataItemGroup GetGroup(string jetID)
                {
                    return _groupList.FirstOrDefault(
                        group => group.GetDataItemInfos().Count(info => info.ID.Equals(jetID)) > 0);
                }

                /// <summary>
                /// Requires both the first subgroup's enabled flag and the connection callback
                /// supplied by CreateGroup.
                /// </summary>
                public bool IsCyclicUpdateActive => CyclicUpdateEnabled && _isConnected();

                /// <summary>
                /// Same de-duplicating union as CompoundDataModel.GetDataItemInfos, taken over the
                /// subgroups.
                /// </summary>
                public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
                {
                    var set = new HashSet<IJetDataItemInfo>();
                    foreach (var group in _groupList)
                    {
                        set.UnionWith(group.GetDataItemInfos());
                    }
                    return set;
                }
                public IJetDataItemInfo GetDataItemInfo(string jetID)
                {
                    var group = GetGroup(jetID);
                    if (group == null)
                    {
                        throw new ArgumentException("Invalid jetID: " + jetID);
                    }
                    return group.GetDataItemInfo(jetID);
                }
                public IJetDataItemBase GetDataItem(string jetID)
                {
                    var group = GetGroup(jetID);
                    if (group == null)
                    {
                        throw new ArgumentException("Invalid jetID: " + jetID);
                    }
                    return group.GetDataItem(jetID);
                }

                /// <summary>
                /// Both IDs must resolve to the same subgroup. An index ID from another subgroup,
                /// or one declared nowhere (null), throws ArgumentException.
                /// </summary>
                public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
                {
                    var group = GetGroup(dataJetID);
                    if (group == null)
                    {
                        throw new ArgumentException("Invalid jetID: " + dataJetID);
                    }

                    var indexGroup = GetGroup(indexJetID);
                    if (indexGroup != group)
                    {
                        throw new ArgumentException("Invalid jet ID or jet ID combination: " + indexJetID + ", " + dataJetID);
                    }

                    return group.GetIndexedValue<T>(indexJetID, dataJetID, idxFrom, idxTo);
                }

                public T GetValue<T>(string jetID)
                {
                    var group = GetGroup(jetID);
                    if (group == null)
                    {
                        throw new ArgumentException("Invalid jetID: " + jetID);
                    }
                    return group.GetValue<T>(jetID);
                }
                public void SetValue<T>(string jetID, T value)
                {
                    var group = GetGroup(jetID);
                    if (group == null)
                    {
                        throw new ArgumentException("Invalid jetID: " + jetID);
                    }
                    group.SetValue<T>(jetID, value);
                }
                /// <summary>
                /// The getter reports only the first subgroup, and the setter writes all of them,
                /// so they match as long as the flag is set only through this property.
                /// </summary>
                public bool CyclicUpdateEnabled
                {
                    get
                    {
                        return _groupList[0].CyclicUpdateEnabled;
                    }
                    set
                    {
                        foreach (var group in _groupList)
                        {
                            group.CyclicUpdateEnabled = value;
                        }
                    }
                }
                /// <summary>
                /// Taken from the first subgroup; CreateGroup gives every subgroup the same name.
                /// </summary>
                public string Name => _groupList[0].Name;

                /// <summary>
                /// Disposes each subgroup in turn. An exception from one stops the rest.
                /// </summary>
                public void Dispose()
                {
                    foreach (var group in _groupList)
                    {
                        group.Dispose();
                    }
                }

                public override string ToString()
                {
                    return $"JetUpdateItemGroup '{Name}'";
                }
            }
        }

        private const string AXIS_DATA_GROUP = "*AxisGroupData*";

        private readonly CompoundDataModel _dataModel;
        /// <summary>
        /// Controller item whose integer value is used as a bit index in UpdateOperatingState.
        /// </summary>
        private readonly IJetDataItem<int> _mcOperatingState;
        private readonly IJetDataItemGroup _axisDataGroup;
        /// <summary>
        /// Virtual item that receives the derived operating-state bit.
        /// </summary>
        private readonly IJetDataItem<int> _operatingState;

        private bool _isSetupMode;

        /// <summary>
        /// The compound model must exist before CreateGroup is called. Each GetDataItem throws
        /// ArgumentException at construction if no sub-model declares the ID. The Version and
        /// Logger items are looked up without keeping the result.
        /// </summary>
        public AxisGroupSetupDataModel()
        {
            _dataModel = new CompoundDataModel();

            _axisDataGroup = CreateGroup(AXIS_DATA_GROUP);
            _operatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("VIRT.OperatingState");
            _mcOperatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("MC019003");
            _axisDataGroup.GetDataItem("VIRT.MC.Version");
            _axisDataGroup.GetDataItem("VIRT.MC.Logger");

            _mcOperatingState.ValueChanged += OnOperatingStateChanged;
            // Computes the initial state once before any change events arrive.
            UpdateOperatingState();

            _dataModel.ConnectionStateChanged += (sender, args) => OnConnectionStateChanged();
        }

        /// <summary>
        /// Only an actual change of the flag triggers the operating-state recompute and the
        /// "ConnectionState" notification.
        /// </summary>
        internal bool IsSetupModeActive 
        {
            get { return _isSetupMode; }
            set
            {
                if (!object.Equals(_isSetupMode, value))
                {
                    _isSetupMode = value;
                    OnConnectionStateChanged();
                }
            }
        }

        private void TestOnAxisConfigurationChanged()
        {
        }

        /// <summary>
        /// Errors from the recompute are swallowed, but the finally block still raises the
        /// notification.
        /// </summary>
        private void OnConnectionStateChanged()
        {
            try
            {
                UpdateOperatingState();
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            {
                NotifyPropertyChanged("ConnectionState");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #region ISetupDataModel Members

        private T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
        {
            return _dataModel.GetValue<T>(itemInfo, online);
        }

        private void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
        {
            _dataModel.SetValue(itemInfo, value, online);
        }

        /// <summary>
        /// Dispatches on the item's declared type and returns pairs in input order. An unsupported
        /// type or a failed read is traced and rethrown, so no partial list is returned.
        /// </summary>
        public List<KeyValuePair<IJetDataItemInfo, object>> GetValues(List<IJetDataItemInfo> list, bool online)
        {
            var specList = new List<KeyValuePair<IJetDataItemInfo, object>>();
            foreach (var itemInfo in list)
            {
                try
                {
                    object value = null;
                    if (itemInfo.IsIntType())
                    {
                        value = GetValue<int>(itemInfo, online);
                    }
                    else if (itemInfo.IsDoubleType())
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
                        throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
                    }
                    specList.Add(new KeyValuePair<IJetDataItemInfo, object>(itemInfo, value));
                }
                catch (Exception ex)
                {
                    Trace.TraceInformation(ex.ToString());
                    throw;
                }
            }
            return specList;
        }

        /// <summary>
        /// Read-only items are skipped silently. Values are converted with Convert.ChangeType, so a
        /// double 3.7 for an int item is stored as 4, and a null value throws for int, double and
        /// bool but passes as null for string. An exception stops the loop after earlier items have
        /// already been written.
        /// </summary>
        public void SetValues(List<KeyValuePair<IJetDataItemInfo, object>> list, bool online)
        {
            foreach (var pair in list)
            {
                var itemInfo = pair.Key;
                if (itemInfo.IsReadOnly)
                {
                    // cannot set
                    continue;
                }
                var value = pair.Value;
                if (itemInfo.IsIntType())
                {
                    var val = (int)Convert.ChangeType(value, typeof(int));
                    SetValue(itemInfo, val, online);
                }
                else if (itemInfo.IsDoubleType())
                {
                    var val = (double)Convert.ChangeType(value, typeof(double));
                    SetValue(itemInfo, val, online);
                }
                else if (itemInfo.Type.Equals("bool"))
                {
                    var val = (bool)Convert.ChangeType(value, typeof(bool));
                    SetValue(itemInfo, val, online);
                }
                else if (itemInfo.Type.Equals("string"))
                {
                    var val = (string)Convert.ChangeType(value, typeof(string));
                    SetValue(itemInfo, val, online);
                }
                else
                {
                    throw new ArgumentException("Unexpected data type: " + itemInfo.Type);
                }
            }
        }

        #endregion

        #region ISetupDataModel Members


        /// <summary>
        /// Null until the first Configure call, because AxisGroup starts unset.
        /// </summary>
        public IJetModule JetModule => AxisGroup;

        public void DumpDataItemInfo(FileInfo file)
        {
            _dataModel.DumpDataItemInfo(file);
        }

        public void RunDiagnostics(Func<string, bool> fct)
        {
            _dataModel.RunDiagnostics(fct);
        }
    
        #endregion
        #region public functions

        private void OnOperatingStateChanged(object sender, ValueChangedEventArgs args)
        {
            UpdateOperatingState();
        }

        /// <summary>
        /// While online, the controller value selects one bit: a value of 3 stores 1 &lt;&lt; 3 =
        /// 8. In any other connection state the stored value is 0. The shift uses only the low five
        /// bits of the count, so a value of 33 also gives 2.
        /// </summary>
        private void UpdateOperatingState()
        {
            MotionOperatingStates value;
            var state = ConnectionState;
            if (state == JetConnectionState.Online)
            {
                Trace.WriteLineIf(BetaSwitches.UNIT_TEST_DIAGNOSTICS,
                    $"--- OpState: {_mcOperatingState.Value} - IsOnline: {_mcOperatingState.ConnectionState}");
                value = (MotionOperatingStates)(1 << _mcOperatingState.Value);
            }
            else
            {
                value = 0;
            }
            _operatingState.Value = (int)value;
        }

        /// <summary>
        /// Passes -1 as device id and no motion-control context.
        /// </summary>
        public void Configure(IController controller, IAxisGroup axisGroup)
        {
            Configure(controller, axisGroup, -1, null);
        }

        public void Configure(IController controller, IAxisGroup axisGroup, int deviceId,
                IMotionControlContext mcContext)
        {
            _dataModel.Configure(controller, axisGroup, deviceId, mcContext);
        }

        public IController Controller => _dataModel.Controller;
        public IAxisGroup AxisGroup => _dataModel.AxisGroup;

        public ApiReference GetApiReference()
        {
            return _dataModel.GetApiReference();
        }

        public void SetApiReference(ApiReference apiRef)
        {
            _dataModel.SetApiReference(apiRef);
        }

        public string Name => _dataModel.Name;

        /// <summary>
        /// May block the caller until the request completes or times out; see
        /// OnlineOfflineManager.SetOnline.
        /// </summary>
        public void SetOnline(bool online)
        {
            _dataModel.SetOnline(online);
        }

        public bool Connected => _dataModel.Connected;

        /// <summary>
        /// Comes from the current main adapter, which Configure may replace.
        /// </summary>
        public JetConnectionState ConnectionState => _dataModel.ConnectionState;

        /// <summary>
        /// A new group is created with the given name.
        /// </summary>
        /// <param name="name">The name of the group.</param>
        /// <returns>A group, never <c>null</c>.</returns>
        public IJetDataItemGroup CreateGroup(string name)
        {
            var jetDataItemGroup = _dataModel.CreateGroup(name);
            return jetDataItemGroup;
        }


        /// <summary>
        /// Provides a list of all <see cref="IJetDataItemInfo"/> objects.
        /// </summary>
        /// <returns>A list of item infos, never <c>null</c>.</returns>
        public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
        {
            var infos = _dataModel.GetDataItemInfos();
            return infos;
        }

        /// <summary>
        /// Provides <see cref="IJetDataItemInfo"/> items.
        /// </summary>
        /// <param name="jetID">The JetID of the item.</param>
        /// <returns>An item info, never <c>null</c>.</returns>
        /// <exception cref="ArgumentException">If the name was unknown.</exception>
        public IJetDataItemInfo GetDataItemInfo(string jetID)
        {
            var itemInfo = _dataModel.GetDataItemInfo(jetID);
            return itemInfo;
        }

        /// <summary>
        /// Reads a value for the given <paramref name="itemInfo"/>.
        /// </summary>
        /// <typeparam name="T">The expected type.</typeparam>
        /// <param name="itemInfo">The item info of the value.</param>
        /// <returns>The value.</returns>
        /// <exception cref="InvalidCastException">If the cast was unsuccessful.</exception>
        /// <exception cref="ArgumentException">If the <paramref name="itemInfo"/> was unknown.</exception>
        public T Read<T>(IJetDataItemInfo itemInfo)
        {
            var value = _dataModel.Read<T>(itemInfo);
            return value;
        }

        /// <summary>
        /// Config IDs are stored in the config model and others go to the owning sub-model. Unknown
        /// IDs throw ArgumentException.
        /// </summary>
        public void Write<T>(IJetDataItemInfo itemInfo, T value)
        {
            _dataModel.Write(itemInfo, value);
        }
        #endregion
        #region private/protected functions

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

    }

}
