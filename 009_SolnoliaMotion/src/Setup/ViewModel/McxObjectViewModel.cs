/*
 * Builds a setup view model for one motion-controller object. It resolves data items by ID and
 * registers each one, with everything it depends on, into a single update group. The nested setup
 * context gets the view model's lookup methods as delegates and works out each item's units, write
 * permission, register number and remote accessors. IDs starting with MC0 are reached by class,
 * object, function, parameter and sub numbers, other IDs use a version-reading accessor, and a
 * text-only accessor is added when the API reference has a template for the ID. Commands follow an
 * operating-state item and are enabled only while its value matches one of the allowed states.
 */
namespace Solnolia.Motion.Setup.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Input;
    using System.Windows.Threading;

    using Solnolia.Common;
    using Solnolia.Common.Hardware;
    using Solnolia.Common.Jet32;
    using Solnolia.Common.DataTypes;
    using Solnolia.Motion.Interfaces;
    using Solnolia.Motion.McxProxy;
    using Solnolia.Motion.Setup.Model;
    using Solnolia.Motion.Setup.Model.DataItems;
    using Solnolia.Motion.Data;


    /// <summary>
    /// Derived view models fetch items through GetUpdateItem so that each item and its dependencies
    /// end up in the object's update group, which is exposed through UpdateItems.
    /// </summary>
    public abstract class McxObjectViewModel<T> : IMcxObjectViewModel<T>, IUpdateItems where T : IMcxObjectConfig
    {
        /// <summary>
        /// Provider handed to item wrappers. Unlike ItemProvider, its GetUpdateItem goes through
        /// the view model and therefore registers items in the update group.
        /// </summary>
        protected readonly ItemProviderX _itemProvider;

        private readonly IMcxInfo _mcxInfo;
        protected readonly ApiReference _apiReference;
        private readonly IMcxUnitConfig _unitConfig;
        private readonly McxObjectSetupContext<T> _setupContext;
        private readonly McxDataItemModel _dataItems;
        private readonly UpdateGroup _updateGroup;
        /// <summary>
        /// Holds only _updateGroup; UpdateItems returns it as a new one-element array on every
        /// call.
        /// </summary>
        private readonly IList<IJetUpdateGroup> _updateGroups;
        /// <summary>
        /// Snapshot of the configuration's text taken in the constructor; replacing Config later
        /// does not change ToString.
        /// </summary>
        private readonly string _ToStringInfo;

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Variant without a unit configuration: GetUnitConfig then yields null, and GetUnit
        /// returns an empty string for every item unless a subclass overrides GetUnitConfig.
        /// </summary>
        public McxObjectViewModel(IMcxInfo mcxInfo, T objectConfig, McxConnection mcxConnection, ApiReference apiReference)
            : this(mcxInfo, objectConfig, null, mcxConnection, apiReference)
        {
        }

        /// <summary>
        /// Cache of each item's transitive dependencies, filled once per item by GetUpdateItem.
        /// GetUpdateItems reads it through the indexer, so a root item must first have been fetched
        /// through GetUpdateItem or a KeyNotFoundException is thrown.
        /// </summary>
        private readonly IDictionary<IJetDataItemBase, IEnumerable<IJetDataItemBase>> mapDependentItems
            = new Dictionary<IJetDataItemBase, IEnumerable<IJetDataItemBase>>();


        public McxObjectViewModel(IMcxInfo mcxInfo, T objectConfig, IMcxUnitConfig unitConfig, McxConnection mcxConnection, ApiReference apiReference)
        {
            // _mcxInfo and _apiReference must be set before CreateSetupContext runs, because it
            // passes both to the context.
            _mcxInfo = mcxInfo;
            _apiReference = apiReference;
            _itemProvider = new ItemProviderX(this);

            _unitConfig = unitConfig;
            // The context gets GetDataItem and the other lookups as delegates bound to this
            // instance; they read _dataItems only when called, so assigning _dataItems on the next
            // line is enough. An override of CreateSetupContext runs before a derived constructor
            // body, so it cannot rely on fields that constructor sets.
            _setupContext = CreateSetupContext(objectConfig, mcxConnection);
            // The item model is built from the context, so the item wrappers it creates use the
            // context's unit, support and write checks.
            _dataItems = new McxDataItemModel(_setupContext);
            // Example: Name "Axis1" and ObjectID 3 give "McxViewModel Axis1 (ObjNo: 3)" once
            // UpdateGroup adds its prefix.
            _updateGroup = new UpdateGroup(string.Format("{0} (ObjNo: {1})", objectConfig.Name, objectConfig.ObjectID));
            _updateGroups = new List< IJetUpdateGroup>() { _updateGroup };
            _ToStringInfo = objectConfig.ToString();
            Config = objectConfig;

        }

        public IMcxInfo McxInfo => _mcxInfo;

        public T Config { get; set; }

        public bool IsOnline => _setupContext.IsOnline;

        /// <summary>
        /// Lookups through the context only walk dependencies and add nothing to the update group;
        /// use _itemProvider when registration is needed.
        /// </summary>
        protected IItemProvider ItemProvider => _setupContext;

        protected virtual McxObjectSetupContext<T> CreateSetupContext(T objectConfig, McxConnection mcxConnection)
        {
            return new McxObjectSetupContext<T>(_mcxInfo, objectConfig, GetUnitConfig, GetDataItemInfo, GetDataItem, mcxConnection, _apiReference);
        }

        /// <summary>
        /// Returns the item cast to S. If it is an update item not yet in the group, the item is
        /// added and so, recursively, is every item in its DependentUpon. The Contains check skips
        /// items already registered, but a VIRT. item is never stored, so each call walks its
        /// dependencies again. The cast throws InvalidCastException when the item is not an S.
        /// </summary>
        protected S GetUpdateItem<S>(string jetID) where S : IJetDataItemBase
        {
            var dataItem = GetDataItem(jetID);
            if (dataItem is IJetUpdateItem updateItem && !_updateGroup.Contains(updateItem))
            {
                _updateGroup.Add(updateItem);
                foreach (var itemID in dataItem.ItemInfo.DependentUpon)
                {
                    GetUpdateItem<IJetDataItemBase>(itemID);
                }
            }

            // Dependency lists are stored for every fetched item, whether or not it is an update
            // item, so GetUpdateItems can later expand any root.
            if (!mapDependentItems.ContainsKey(dataItem)) 
            {
                mapDependentItems.Add(dataItem, GetDependentItems(dataItem));
            }
            

            return (S)dataItem;
        }

        /// <summary>
        /// Builds a separate group from the given roots plus their cached dependencies and leaves
        /// the object's own group unchanged. Like every UpdateGroup, the new group starts disabled.
        /// Example: root A depending on B and C yields a group with A, B and C when all three have
        /// a remote accessor.
        /// </summary>
        public IJetUpdateGroup CreateUpdateGroupForItems(string groupName, params IJetDataItemBase[] rootItems)
        {
            var items=GetUpdateItems(rootItems);
            var group= new UpdateGroup(groupName);
            foreach (var item in items)
            {
                group.Add(item);
            }
            return group;
        }

        /// <summary>
        /// Unavailable roots are skipped together with their dependencies. The result keeps only
        /// update items that have a remote accessor, and Distinct with default equality removes
        /// duplicates, so a dependency shared by two roots appears once.
        /// </summary>
        private IEnumerable<IJetUpdateItem>GetUpdateItems(params IJetDataItemBase[] rootItems) 
        {
            var itemList = new List<IJetDataItemBase>();
            foreach (var rootItem in rootItems)
            {
                if (rootItem.IsAvailable)
                {
                    itemList.Add(rootItem);
                    itemList.AddRange(mapDependentItems[rootItem]);
                }
            }

            return itemList.OfType<IJetUpdateItem>().Where(i=>i.RemoteAccess!=null).Distinct().ToList();
        }


        /// <summary>
        /// Depth-first walk over DependentUpon that collects direct and indirect dependencies; a
        /// null root yields an empty list. Duplicates are then removed and the list is sorted by
        /// item ID. Example: A depends on C and B, and B on C, so the walk collects C, B, C, which
        /// becomes B, C.
        /// </summary>
        private IEnumerable<IJetDataItemBase> GetDependentItems(IJetDataItemBase rootItem)
        {
            var items = new List< IJetDataItemBase>();
            if (rootItem != null)
            {
                foreach (var itemID in rootItem.ItemInfo.DependentUpon)
                {
                    var updItem = GetDataItem(itemID);
                    items.Add(updItem);
                    items.AddRange(GetDependentItems(updItem));
                }
            }

            items=items.Distinct().OrderBy(i=>i.ItemInfo.ID).ToList();
            return  items;
        }

        /// <summary>
        /// Copies another group's items into this object's group through the same Add filter, so
        /// null entries and VIRT. IDs are dropped.
        /// </summary>
        protected void AddToUpdateGroup(IJetUpdateGroup group)
        {
            foreach (var item in group.Items)
            {
                _updateGroup.Add(item);
            }
        }

        public IJetUpdateGroup[] UpdateItems => _updateGroups.ToArray();


        protected IJetDataItemInfo GetDataItemInfo(string jetID)
        {
            return _dataItems.GetDataItemInfo(jetID);
        }

        protected IJetDataItemBase GetDataItem(string jetID)
        {
            return _dataItems.GetItem(jetID);
        }

        /// <summary>
        /// The base rule gives one unit configuration to every item of the object. The context
        /// calls this per item, so a subclass can return a different configuration for each item.
        /// </summary>
        protected virtual IMcxUnitConfig GetUnitConfig(IJetDataItemInfo itemInfo)
        {
            return _unitConfig;
        }

        public void SetApiReference()
        {
        }


        public int ObjectId => _setupContext.ObjectId;

        public string Name => _setupContext.Name;


        public override string ToString()
        {
            return _ToStringInfo;
        }


        /// <summary>
        /// Holds only the view model; McxInfo and GetUpdateItem forward to it.
        /// </summary>
        protected class ItemProviderX : IItemProvider
        {
            private readonly McxObjectViewModel<T> _viewModel;

            public ItemProviderX(McxObjectViewModel<T> viewModel)
            {
                _viewModel = viewModel;
            }


            public IMcxInfo McxInfo => _viewModel.McxInfo;

            public V GetUpdateItem<V>(string jetID) where V : IJetDataItemBase
            {
                return _viewModel.GetUpdateItem<V>(jetID);
            }
        }

        /// <summary>
        /// The command can execute only while the numeric item's value equals one of the allowed
        /// OperatingState values converted to int.
        /// </summary>
        protected class Command : ICommand
        {
            private readonly Dispatcher _dispatcher;
            private readonly IJetNumericDataItem<int> _operatingState;
            private readonly IEnumerable<OperatingState> _opStates;
            private bool _canExecute;
            private readonly Action _execute;

            public event EventHandler CanExecuteChanged;


            public Command(IJetNumericDataItem<int> operatingState, IEnumerable<OperatingState> opStates, Action execute)
            {
                // Captures the constructing thread's dispatcher so that CanExecuteChanged can
                // later be raised on that thread.
                _dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
                _operatingState = operatingState;
                _opStates = opStates;
                _execute = execute;
                _operatingState.ValueChanged += OnOperatingStateChanged;
                // _canExecute starts false, so this first check raises the event only when the
                // current state already allows execution; no handler can be attached yet at this
                // point.
                UpdateCanExecute();
            }

            private void OnOperatingStateChanged(object src, ValueChangedEventArgs e)
            {
                UpdateCanExecute();
            }

            /// <summary>
            /// Example: with allowed states whose values are 2 and 5, a value of 5 enables the
            /// command. The event fires only when the result flips.
            /// </summary>
            private void UpdateCanExecute()
            {
                var opState = _operatingState.Value;
                var canExecute = _opStates.Any(s => (int) s == opState);
                if (_canExecute != canExecute)
                {
                    _canExecute = canExecute;
                    RaiseCanExecuteChanged();
                }
            }

            /// <summary>
            /// Returns the cached result and does not use the parameter.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return _canExecute;
            }

            public void Execute(object parameter)
            {
                _execute();
            }

            /// <summary>
            /// Listeners are copied to a local first, so a handler removed on another thread cannot
            /// turn the call into a null invocation. A call from the dispatcher's own thread runs
            /// at once; a call from another thread is queued with BeginInvoke.
            /// </summary>
            private void RaiseCanExecuteChanged()
            {
                var eventListeners = CanExecuteChanged;
                if (eventListeners != null)
                {
                    Action action = () => eventListeners(this, EventArgs.Empty);
                    if (_dispatcher.CheckAccess())
                    {
                        action();
                    }
                    else
                    {
                        _dispatcher?.BeginInvoke(action);
                    }
                }
            }
        }

        /// <summary>
        /// Every group starts disabled and unoptimized, with a 200 ms interval and a divider of 0;
        /// callers switch it on through Disabled.
        /// </summary>
        private class UpdateGroup : IJetUpdateGroup
        {
            private List<IJetUpdateItem> items = new List<IJetUpdateItem>();

            public UpdateGroup(string objName)
            {
                Name = "McxViewModel " + objName;
                Disabled = true;
                Optimize = false;
                UpdateIntervalMs = 200;
                UpdateDivider = 0;
            }


            public string Name { get; }

            public ICollection<IJetUpdateItem> Items => items;

            /// <summary>
            /// Ignores null and any item whose ID begins with VIRT. Other items are appended
            /// without a duplicate check, which is why GetUpdateItem tests Contains first.
            /// </summary>
            public void Add(IJetUpdateItem updateItem)
            {
                if (updateItem != null && !updateItem.ID.StartsWith("VIRT."))
                {
                    items.Add(updateItem);
                }
            }

            /// <summary>
            /// Null is reported as not contained and is not searched for.
            /// </summary>
            public bool Contains(IJetUpdateItem updateItem)
            {
                return updateItem != null && items.Contains(updateItem);
            }

            public bool Disabled { get; set; }

            public bool Optimize { get; set; }

            public int UpdateIntervalMs { get; set; }

            public uint UpdateDivider { get; set; }

            public override string ToString()
            {
                return $"{Name} (#{items.Count} items)";
            }
        }

        /// <summary>
        /// Per-object context shared with the data item wrappers. It forwards item lookups to the
        /// view model's delegates, keeps the controller version current on connection changes, and
        /// works out units, write permission, register numbers and accessors for each item.
        /// </summary>
        protected class McxObjectSetupContext<S> : IItemProvider, ISetupContext where S : IMcxObjectConfig
        {
            /// <summary>
            /// Sub index that means no sub index; RemoteAccessMcx.ToID omits the .sub suffix for
            /// this value.
            /// </summary>
            protected const int NO_SUB = int.MaxValue;
            protected readonly IMcxInfo _mcxInfo;
            protected readonly S _objectConfig;
            protected readonly Func<IJetDataItemInfo, IMcxUnitConfig> _fctGetUnitConfig;
            private readonly Func<string, IJetDataItemInfo> _fctGetItemInfo;
            private readonly Func< string, IJetDataItemBase> _fctGetItem;
            protected readonly McxCommunication _mcxCommunication;

            /// <summary>
            /// Null until a version is read while connected, and set back to null on disconnect.
            /// </summary>
            private Version _mcxVersion;
            /// <summary>
            /// Set to Inactive here and passed to IsEditable by IsWriteable.
            /// </summary>
            private MotionOperatingStates _operatingState;
            private readonly McxConnection _mcxConnection;
            private ApiReference _apiReference;


            public event EventHandler ConnectionStateChanged;
            public event EventHandler ConfigurationChanged;
            public event EventHandler OperatingStateChanged;

            public McxObjectSetupContext(IMcxInfo mcxInfo, S objectConfig, Func<IJetDataItemInfo, IMcxUnitConfig> fctGetUnitConfig, 
                Func<string, IJetDataItemInfo> fctGetItemInfo, 
                Func<string, IJetDataItemBase> fctGetItem, 
                McxConnection mcxConnection,
                ApiReference apiReference)
            {
                _mcxInfo = mcxInfo;
                _objectConfig = objectConfig;
                _fctGetUnitConfig = fctGetUnitConfig;
                _fctGetItemInfo = fctGetItemInfo;
                _fctGetItem = fctGetItem;
                _mcxVersion = null;
                _operatingState = MotionOperatingStates.Inactive;
                _mcxConnection = mcxConnection;
                _mcxCommunication = new McxCommunication(_mcxConnection) ;
                _apiReference = apiReference;

                // Changes to the configuration and to the API reference are both raised as
                // ConfigurationChanged, so listeners refresh on either one.
                _objectConfig.PropertyChanged += OnConfigChanged;
                _mcxConnection.ConnectionStateChanged += OnConnectionStateChanged;
                _apiReference.Changed += OnApiReferenceChanged;
            }

            private void OnApiReferenceChanged(object sender, EventArgs e)
            {
                ConfigurationChanged?.Invoke(this,e);
            }

            private void OnConfigChanged(object sender, PropertyChangedEventArgs e)
            {
                ConfigurationChanged?.Invoke(this, e);
            }

            /// <summary>
            /// The version is refreshed only while someone listens to ConnectionStateChanged. It is
            /// refreshed before they are notified, so handlers read an up-to-date McxVersion.
            /// </summary>
            private void OnConnectionStateChanged(object sender, EventArgs e)
            {
                if (ConnectionStateChanged != null)
                {
                    UpdateMcxVersion();
                    ConnectionStateChanged(this, e);
                }
            }

            /// <summary>
            /// Connected reads the version, Disconnected clears it, and any other state keeps the
            /// last value. A failed read is written to the console and leaves the previous version
            /// in place.
            /// </summary>
            private void UpdateMcxVersion()
            {
                try
                {
                    if (_mcxConnection.ConnectionState == JetConnectionState.Connected)
                    {
                        _mcxVersion = _mcxCommunication.ReadVersion();
                    }
                    else if (_mcxConnection.ConnectionState == JetConnectionState.Disconnected)
                    {
                        _mcxVersion = null;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    //ignore 
                }
            }

            public IMcxInfo McxInfo => _mcxInfo;

            public int ObjectId => _objectConfig.ObjectID;

            public string Name => _objectConfig.Name;

            /// <summary>
            /// Every state other than Disconnected counts as online, including intermediate ones.
            /// </summary>
            public bool IsOnline => _mcxConnection.ConnectionState != JetConnectionState.Disconnected;

            public Version McxVersion => _mcxVersion;

            /// <summary>
            /// Resolves dependencies recursively before returning the item, but registers nothing
            /// in any update group.
            /// </summary>
            public V GetUpdateItem<V>(string jetID) where V : IJetDataItemBase
            {
                var dataItem = GetDataItem(jetID);
                foreach (var itemID in dataItem.ItemInfo.DependentUpon)
                {
                    GetUpdateItem<IJetDataItemBase>(itemID);
                }
                return (V)dataItem;
            }

       

            public JetConnectionState ConnectionState => _mcxConnection.ConnectionState;

            /// <summary>
            /// Passes _mcxVersion, which is null until a version has been read.
            /// </summary>
            public virtual bool IsSupported(IJetDataItemInfo itemInfo)
            {
                return MCDataItemInfo.IsAvailable(_mcxVersion, itemInfo.ID, DriveType.Any, null);
            }

            public virtual bool IsWriteable(IJetDataItemInfo itemInfo)
            {
                return MCDataItemInfo.IsEditable(itemInfo, ConnectionState, _operatingState);
            }

            /// <summary>
            /// Returns an empty string when the item has no unit configuration. Otherwise
            /// placeholder units are resolved from the configured units and the axis kind.
            /// </summary>
            public virtual string GetUnit(IJetDataItemInfo itemInfo)
            {
                var unitConfig = _fctGetUnitConfig(itemInfo);
                if (unitConfig != null)
                {
                    return GetUnit(itemInfo, unitConfig.IsRotatory, unitConfig.Units);
                }

                return string.Empty;
            }

            public IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
            {
                return itemInfo.ValueInfo;
            }


            /// <summary>
            /// Lists each accessor's text, trimmed, one per line; empty texts are skipped and the
            /// whole result is trimmed again. Without a configuration, only the item ID is shown.
            /// </summary>
            public string GetTargetInfo(IJetDataItemInfo itemInfo)
            {
                if (_objectConfig == null)
                {
                    return "ID: " + itemInfo.ID;
                }

                StringBuilder infoTxt = new StringBuilder();
                foreach (var accessor in GetAccessors(itemInfo))
                {
                    var accessInfo = accessor.ToString();
                    if (!string.IsNullOrEmpty(accessInfo))
                    {
                        infoTxt.AppendLine(accessInfo.Trim());
                    }
                }
                return infoTxt.ToString().Trim();
            }

            public IJetDataItemInfo GetDataItemInfo(string jetID)
            {
                return _fctGetItemInfo(jetID);
            }

            public IJetDataItemBase GetDataItem(string jetID)
            {
                return _fctGetItem(jetID);
            }

            /// <summary>
            /// SingleOrDefault throws InvalidOperationException when more than one accessor is
            /// marked default. The base GetAccessors adds exactly one default accessor, either the
            /// MC accessor or the X accessor, and the STX accessor is never default.
            /// </summary>
            public IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
            {
                return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
            }

            /// <summary>
            /// Uses the object's own number and NO_SUB, so the resulting IDs have no sub suffix.
            /// </summary>
            public virtual IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
            {
                return GetAccessors(itemInfo, _objectConfig.ObjectID, NO_SUB);
            }

            /// <summary>
            /// IDs starting with MC0 are parsed into class, function and parameter numbers and get
            /// a RemoteAccessMcx built with the given object and sub numbers; other IDs get a
            /// RemoteAccessX. An STX accessor is appended when the API reference has a template for
            /// the ID.
            /// </summary>
            public virtual IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo, int objId, int subId)
            {
                var accList = new List<IJet32RemoteAccess>();
                if (itemInfo.ID.StartsWith("MC0"))
                {
                    var pUid = MCDataItemInfo.MCParamUID.Parse(itemInfo.ID);
                    var objNo = objId;
                    // The parsed class number becomes an MCObjectClass value even when the enum
                    // has no named member for it.
                    var cls = (MCObjectClass)Enum.ToObject(typeof(MCObjectClass), pUid.ObjClass);
                    var fct = pUid.FctNo;
                    var par = pUid.ParamNo;
                    var sub = subId;
                    var regInfo = GetRegisterInfo(itemInfo);
                    accList.Add(new RemoteAccessMcx(_mcxCommunication, cls, objNo, fct, par, sub, regInfo, true));
                }
                else
                {
                    accList.Add(new RemoteAccessX(_mcxCommunication, itemInfo));
                }

                var stxAccess = CreateStxAccessor(itemInfo.ID);
                if (stxAccess != null)
                {
                    accList.Add(stxAccess);
                }

                return accList;
            }

            /// <summary>
            /// Returns 0 when no controller info is available or the item is not a controller
            /// parameter. For classes 2 and 3, the object number is replaced by the configuration's
            /// techno or geo object number, if it has one, and shifted by the controller's offset.
            /// Example: techno object 1 with OffsetTechnoID 100 gives 101.
            /// </summary>
            private uint GetRegisterNo(IJetDataItemInfo itemInfo)
            {
                var hwInfo = _mcxConnection.ControllerInfo;
                if (hwInfo == null)
                {
                    return 0;
                }

                // Derived items take their register layout from their base item.
                var baseInfo = itemInfo;
                var derivedInfo = itemInfo as IJetDerivedDataItemInfo;
                if (derivedInfo != null)
                {
                    baseInfo = derivedInfo.BaseItem;
                }

                var offsObjNo = _objectConfig.ObjectID; ;
                var mcParamInfo = itemInfo as MCDataItemInfo.IMCParameterInfo;
                if (mcParamInfo != null)
                {
                    switch (mcParamInfo.ClassID)
                    {
                        case 2:
                            if (_objectConfig is IMcxTechnoMemberConfig tm)
                            {
                                offsObjNo = tm.TechnoObjectID;
                            }

                            offsObjNo += hwInfo.Motion.MC.OffsetTechnoID;
                            break;
                        case 3:
                            if (_objectConfig is IMcxGeoMemberConfig gm)
                            {
                                offsObjNo = gm.GeoObjectID;
                            }

                            offsObjNo += hwInfo.Motion.MC.OffsetGeoID;
                            break;
                        default:
                            break;
                    }
                }
                else     // ItemInfo gehört nicht zum Mechatronic-Controller, keine RegisterNo. vorhanden!
                {
                    return 0;
                }

                // The setup offset uses the version read from the controller and falls back to
                // _mcxInfo.Version while none has been read.
                var setupRegNoOffs = MCDataItemInfo.GetSetupRegisterOffset(baseInfo,
                    _mcxVersion == null ? _mcxInfo.Version : _mcxVersion);
                return MCDataItemInfo.GetRegisterNo(hwInfo, offsObjNo, baseInfo) + setupRegNoOffs;
            }

            /// <summary>
            /// Builds text such as "Register: 1200 Bit: 3 (read-only)". A bit item takes precedence
            /// over a status item, which adds " = " and its option value. A register number of 0
            /// gives an empty string, so GetTargetInfo skips that line.
            /// </summary>
            protected string GetRegisterInfo(IJetDataItemInfo parameter)
            {
                var regNo = GetRegisterNo(parameter);
                var bitItem = parameter as IJetBitItemInfo;
                var statusItem = parameter as IJetStatusItemInfo;

                var infoTxt = new StringBuilder();
                if (regNo > 0)
                {
                    infoTxt.Append($"Register: {regNo}");
                    if (bitItem != null)
                    {
                        infoTxt.Append(" Bit: " + bitItem.Bit);
                    }
                    else if (statusItem != null)
                    {
                        infoTxt.Append(" = " + statusItem.EnumOption.Value);
                    }
                   
                    if (parameter != null && parameter.IsReadOnly)
                    {
                        infoTxt.Append($" (read-only)");
                    }
                }

                return infoTxt.ToString();
            }

            /// <summary>
            /// Returns null unless the API reference has an entry for the ID with both a library
            /// and a non-empty template.
            /// </summary>
            protected IJet32RemoteAccess CreateStxAccessor(string itemID)
            {
                IJet32RemoteAccess stxAccess = null;
                var stxItemInfo = _apiReference?[itemID];
                if (stxItemInfo != null)
                {
                    var libName = stxItemInfo.Library == null ? "STX" : (stxItemInfo.Library).ToString();
                    string stxTemplate = stxItemInfo.StxTemplate;
                    if (stxItemInfo.Library != null && !string.IsNullOrEmpty(stxTemplate))
                    {
                        // Created as non-default; RemoteAccessStx reports IsDefault false in any
                        // case.
                        stxAccess = new RemoteAccessStx(_objectConfig.Name, libName, stxTemplate, false);
                    }
                }
                return stxAccess;
            }

            /// <summary>
            /// Units that do not start with '[' are returned unchanged. Bracketed placeholders are
            /// mapped to enum option names chosen by axis kind, e.g. [Position] on a rotatory axis
            /// looks up MCRotatoryPositionUnits. Speed and acceleration switch to % or ms only for
            /// items that are not limit items; limit items always keep physical units.
            /// </summary>
            private static string GetUnit(IJetDataItemInfo itemInfo, bool isRotatory, Solnolia.Motion.Interfaces.Units units)
            {
                var isLimitItem = IsLimitItem(itemInfo);
                var unit = itemInfo.Unit;

                if (unit.StartsWith("["))
                {
                    switch (unit)
                    {
                        case "[Position]":
                            unit = GetUnit(isRotatory ? "MCRotatoryPositionUnits" : "MCLinearPositionUnits", units.Position);
                            break;

                        case "[Speed]":
                            if (!isLimitItem && units.SpeedDimension == SpeedDimension.Percentaged)
                                unit = "%";
                            else
                                unit = GetUnit(isRotatory ? "MCRotatorySpeedUnits" : "MCLinearSpeedUnits", units.Speed);
                            break;

                        case "[Acceleration]":
                            if (!isLimitItem && units.AccelerationDimension == AccelerationDimension.Percentaged)
                                unit = "%";
                            else if (!isLimitItem && units.AccelerationDimension == AccelerationDimension.MilliSeconds)
                                unit = "ms";
                            else
                                unit = GetUnit(isRotatory ? "MCRotatoryAccelerationUnits" : "MCLinearAccelerationUnits", units.Acceleration);
                            break;

                        case "[Jerk]":
                            unit = GetUnit(isRotatory ? "MCRotatoryJerkUnits" : "MCLinearJerkUnits", units.Jerk);
                            break;

                        // Example: a position unit named mm gives "mm/" followed by whatever
                        // Units.GetUnit returns for "rev".
                        case "[Ratio]":
                            var posUnit = GetUnit(isRotatory ? "MCRotatoryPositionUnits" : "MCLinearPositionUnits", units.Position);
                            unit = $"{posUnit}/{Solnolia.Motion.Data.Units.GetUnit("rev")}";
                            break;

                        case "[Orientation]":
                            unit = "°";
                            break;

                        default:
                            if (!string.IsNullOrEmpty(unit))
                                unit = Solnolia.Motion.Data.Units.GetUnit(itemInfo.Unit);
                            break;
                    }
                }
                return unit;
            }

            /// <summary>
            /// Falls back to the enum name and value, e.g. "MCLinearSpeedUnits-2", when the enum or
            /// option is missing or the lookup throws.
            /// </summary>
            private static string GetUnit(string enumName, int enumValue)
            {
                var unitCandidate = enumName + "-" + enumValue;
                try
                {
                    var sateUnit = ZenriLixEnums.Get().GetEnumItem(enumName).GetOption(enumValue);
                    if (sateUnit != null)
                    {
                        unitCandidate = sateUnit.Name;
                    }
                }
                catch
                {
                    // ignore, because unitCandiate is returned 
                }
                return unitCandidate;
            }

            /// <summary>
            /// Items whose ID begins with MC0130 are treated as limit items by GetUnit.
            /// </summary>
            private static bool IsLimitItem(IJetDataItemInfo itemInfo)
            {
                return itemInfo.ID.StartsWith("MC0130");
            }
        }

        /// <summary>
        /// Accessor for one controller parameter, addressed by class, object, function, parameter
        /// and sub numbers. Reads, writes and function calls all go through McxCommunication.
        /// </summary>
        public class RemoteAccessMcx : IRemoteAccessMcx
        {
            private readonly McxCommunication _mc;
            private readonly MCObjectClass _mcCls;
            private readonly int _mcObjNo;
            private readonly int _mcFct;
            private readonly int _mcPar;
            private readonly int _mcSub;

            private readonly bool _triggerFunctionAfterWrite;

            /// <summary>
            /// Example: class 2, function 5, parameter 12, object 3 and sub NO_SUB give
            /// "MC020512-3"; with sub 1 the result is "MC020512-3.1".
            /// </summary>
            private static string ToID(MCObjectClass mcCls, int mcFct, int mcPar, int mcObjNo, int mcSub)
            {
                var id = $"MC{(int)mcCls:00}{mcFct:00}{mcPar:00}-{mcObjNo}";
                if (mcSub != int.MaxValue)
                {
                    id += ($".{mcSub}");
                }

                return id;
            }


            public RemoteAccessMcx(McxCommunication jet32, MCObjectClass mcCls, int mcObjNo, int mcFct, int mcPar,
                int mcSub, string regInfo, bool isDefault)
            {
                _mc = jet32;
                _mcCls = mcCls;
                _mcObjNo = mcObjNo;
                _mcFct = mcFct;
                _mcPar = mcPar;
                _mcSub = mcSub;

                // Decided once per accessor from class, function and parameter; InvokeFunction
                // does nothing when this is false.
                _triggerFunctionAfterWrite = McxDataItemModel.IsInvokeFunctionAllowed(mcCls, mcFct, mcPar);
                IsDefault = isDefault;
                DisplayName = string.Empty;
                ClipboardText = string.Empty;

                ID = ToID(mcCls, mcFct, mcPar, mcObjNo, mcSub);

                // DisplayName is the register text; in developer mode the RPC address is appended
                // on a second line.
                DisplayName = regInfo;
                if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
                {
                    DisplayName += $"\nMC-RPC: {mcCls}, ObjNo={mcObjNo}, Fct={mcFct:00}, Par={mcPar:00}, Sub={mcSub:00}";
                }
            }

            public bool IsDefault { get; }

            public string ID { get; }

            public string DisplayName { get; }


            public string ClipboardText { get; }

            /// <summary>
            /// Parameter 0 returns default(S) without contacting the controller. Only int and
            /// double are read; any other type gives default(S). Failures are traced in developer
            /// mode and rethrown unchanged.
            /// </summary>
            public S ReadValue<S>()
            {
                if (_mcPar == 0)
                    return default(S);

                try
                {
                    if (typeof(S) == typeof(int))
                    {
                        var value = _mc.ReadValue<int>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub);
                        return (S)Convert.ChangeType(value, typeof(S));
                    }

                    if (typeof(S) == typeof(double))
                    {
                        var value = _mc.ReadValue<double>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub);
                        return ((S)Convert.ChangeType(value, typeof(S)));
                    }

                    return default(S);
                }
                catch (Exception e)
                {
                    var excMsg = $"MC Read failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub}";

                    Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, excMsg);
                    throw;
                }
            }

            /// <summary>
            /// Only int and double values are sent; other types are ignored without an error.
            /// Exceptions are traced in developer mode and rethrown.
            /// </summary>
            public void WriteValue<S>(S value)
            {
                try
                {
                    if (typeof(S) == typeof(int))
                    {
                        _mc.WriteValue(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub, Convert.ToInt32(value));
                    }
                    else if (typeof(S) == typeof(double))
                    {
                        _mc.WriteValue(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub, Convert.ToDouble(value));
                    }
                }
                catch (Exception e)
                {
                    var excMsg = $"Mcx write value failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub} # Value={value}";
                    Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, excMsg);
                    throw;
                }
            }

            /// <summary>
            /// Calls the function by class, object, function and sub; the parameter number is not
            /// part of the call.
            /// </summary>
            public void InvokeFunction()
            {
                try
                {
                    if (_triggerFunctionAfterWrite)
                    {
                        _mc.InvokeFunction(_mcCls, _mcObjNo, _mcFct, _mcSub);
                    }
                }
                catch (Exception e)
                {
                    var excMsg = $"MC invoke function failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub}";

                    Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, excMsg);
                    throw;
                }
            }

            public override string ToString()
            {
                return DisplayName;
            }
        }


        /// <summary>
        /// Default accessor for IDs that do not start with MC0; ReadValue serves only the three
        /// version IDs listed there.
        /// </summary>
        public class RemoteAccessX : IRemoteAccess
        {
            private readonly McxCommunication _jet32;
            private readonly string _itemID;

            public RemoteAccessX(McxCommunication jet32, IJetDataItemInfo parameter)
            {
                _jet32 = jet32;
                IsDefault = true;
                _itemID = parameter.ID;
                DisplayName = _itemID;
                ClipboardText = string.Empty;

                ID = parameter.ID;
            }

            public string ID { get; private set; }

            public bool IsDefault { get; }

            public string DisplayName { get; }

            public string ClipboardText { get; }


            public S ReadValue<S>()
            {

                switch (_itemID)
                {
                    case "VIRT.MC.Version":
                        return ((S)Convert.ChangeType(_jet32.ReadVersion().ToString(), typeof(S)));

                    case "MC.VersionHigh":
                        var ver = _jet32.ReadVersion();
                        return ((S)Convert.ChangeType(ver.Major * 100 + ver.Minor, typeof(S)));

                    case "MC.VersionLow":
                        var verLow = _jet32.ReadVersion();
                        return ((S)Convert.ChangeType(verLow.Build * 100 + verLow.Revision, typeof(S)));

                    default:
                        return default(S);
                }
            }


            public void WriteValue<S>(S value)
            {

            }

            public override string ToString()
            {
                return DisplayName;
            }
        }


        /// <summary>
        /// Text-only accessor that formats the template with the object name as argument {0}.
        /// Example: template "Axis_{0}.Move()" and object "X1" give the clipboard text
        /// "Axis_X1.Move()", and DisplayName adds the library name in front.
        /// </summary>
        private class RemoteAccessStx : IJet32RemoteAccess
        {
            public RemoteAccessStx(string objName, string libName, string stxApi, bool isDefault)
            {
                DisplayName = string.Format(libName + ": " + stxApi, objName);
                ClipboardText = string.Format(stxApi, objName);
            }

            public bool IsDefault => false;

            public string DisplayName { get; }

            public string ClipboardText { get; }

            public T0 ReadValue<T0>()
            {
                throw new NotImplementedException();
            }

            public void WriteValue<T0>(T0 value)
            {
                throw new NotImplementedException();
            }

            public override string ToString()
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Delegate with the same shape as GetUpdateItem.
        /// </summary>
        protected delegate S DelGetUpdateItem<S>(string jetID) where S : IJetDataItemBase;
    }
}
