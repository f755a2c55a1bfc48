/*
 * Creates typed data items on demand from item descriptions, caches them, and gives each one an
 * offline value, an online value and a default. CreateItem and CreateJetDataItem resolve an ID to
 * its info. They create the item's declared dependencies and base item first, then pick a concrete
 * class from the info's type string and record the item in a dictionary and a creation-order list.
 * Creation and lookup take the same lock. Each item subscribes to the setup context's
 * configuration, operating-state and connection events to update its edit rights, availability,
 * unit, accessors and online value. Items raise PropertyChanged and ValueChanged through the
 * dispatcher of the thread that created them. Bit and status items derive a bool from an int base
 * item, numeric items track min/max limits, and semi-virtual items forward to a double item that
 * can be swapped at run time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Common.DataTypes;
using JetDataItemUtilities = Solnolia.Common.Setup.JetDataItemUtilities;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.ViewModel;

namespace Solnolia.Motion.Setup.Model.DataItems
{
    /// <summary>
    /// Subclasses supply the setup context and the catalog of item infos. This class turns them
    /// into live items, keyed by ID, and reuses an item once it has been created.
    /// </summary>
    public abstract class JetDataItemManager
    {
        /// <summary>
        /// Passed to Trace.WriteLineIf in the online and offline assignment paths of
        /// JetDataItem&lt;T&gt;.Value, so those traces appear only when it is true.
        /// </summary>
        private static readonly bool bSpecialDebug;
        /// <summary>
        /// Guards both collections below. Monitor locks are reentrant, so the recursive
        /// CreateJetDataItem calls made while creating dependencies can take this lock again on the
        /// same thread.
        /// </summary>
        private readonly object syncCreateItem = new object();
        /// <summary>
        /// Keyed by ItemInfo.ID. Dictionary.Add throws if an entry with the same key already
        /// exists, so each ID may be registered once.
        /// </summary>
        private readonly Dictionary<string, JetDataItemBase> items;
        /// <summary>
        /// CreateJetDataItem appends an item only after its dependencies and base item have been
        /// appended. ResetToDefaultValues and DataItems therefore see dependencies before the items
        /// that depend on them.
        /// </summary>
        private readonly List<JetDataItemBase> itemsInOrderOfCreation;

        protected JetDataItemManager()
        {
            items = new Dictionary<string, JetDataItemBase>();
            itemsInOrderOfCreation = new List<JetDataItemBase>();
        }

        /// <summary>
        /// Handed to the constructor of every item created here. Items read units, accessors and
        /// value infos from it and subscribe to its events.
        /// </summary>
        protected abstract ISetupContext SetupContext { get; }
        /// <summary>
        /// Scanned linearly by CreateItem and GetDataItemInfo on every call, so its cost is paid on
        /// each creation.
        /// </summary>
        public abstract IEnumerable<IJetDataItemInfo> GetDataItemInfos();

        /// <summary>
        /// Returns default(T) when dataItem is not a JetDataItem&lt;T&gt;. When online is true it
        /// refreshes first. Refresh catches its own errors, so a failed read returns the last
        /// online value. A non-connectable item, for example one whose ID starts with "VIRT.", gets
        /// the offline value even when online is true.
        /// </summary>
        internal static T ReadValue<T>(IJetDataItem<T> dataItem, bool online)
        {
            var item = dataItem as JetDataItem<T>;
            if (item == null)
                return default(T);

            if (online)
                item.Refresh();

            if (!online || !item.IsConnectable)
                return item.OfflineValue;
            return item.OnlineValue;
        }

        /// <summary>
        /// When online and connectable, it writes to the remote end and then stores value as the
        /// online value without reading it back. SetValue, by contrast, stores what the remote end
        /// reports after the write.
        /// </summary>
        internal static void WriteValue<T>(IJetDataItem<T> dataItem, bool online, T value)
        {
            var item = dataItem as JetDataItem<T>;
            if (online && item.IsConnectable)
            {
                // The remote write comes first, so an exception from it propagates and leaves
                // OnlineValue unchanged.
                item.RemoteAccess.WriteValue(value);
                item.OnlineValue = value;
                return;
            }

            item.OfflineValue = value;
        }

        /// <summary>
        /// Walks the items in creation order and resets only their offline values. Items of any
        /// type other than int, double, bool or string are skipped, including Position3D and
        /// Orientation3D items.
        /// </summary>
        public void ResetToDefaultValues()
        {
            foreach (var item in itemsInOrderOfCreation)
            {
                // The "is" tests also match subclasses, and ResetToDefaultValue is virtual. A
                // JetIntEnumDataItem therefore takes this branch and still runs its own override.
                if (item is JetDataItem<int>)
                {
                    (item as JetDataItem<int>).ResetToDefaultValue();
                }
                else if (item is JetDataItem<double>)
                {
                    (item as JetDataItem<double>).ResetToDefaultValue();
                }
                else if (item is JetDataItem<bool>)
                {
                    (item as JetDataItem<bool>).ResetToDefaultValue();
                }
                else if (item is JetDataItem<string>)
                {
                    (item as JetDataItem<string>).ResetToDefaultValue();
                }
            }
        }

        /// <summary>
        /// Only reports items that have already been created. It never triggers creation, so an ID
        /// known to the catalog but not yet requested returns false.
        /// </summary>
        public virtual bool Exists(string jetID)
        {
            return LookUpItem(jetID) != null;
        }

        /// <summary>
        /// Returns null for IDs that have not been created yet. Use CreateItem when the item must
        /// exist.
        /// </summary>
        public virtual IJetDataItemBase this[string jetID]
        {
            get
            {
                return LookUpItem(jetID);
            }
        }

        /// <summary>
        /// Returns null for IDs without an info. The first lookup is done under the lock, and the
        /// check is repeated inside the lock before creating.
        /// </summary>
        public IJetDataItemBase CreateItem(string jetID)
        {
            // Stays null when the ID is unknown to GetDataItemInfos.
            IJetDataItemBase result = null;

            lock (syncCreateItem)
            {
            if (items.ContainsKey(jetID))
            {
                result = items[jetID];
            } else
            {
                // Taking syncCreateItem again on the same thread does not block, because the lock
                // is already held above.
                lock (syncCreateItem)
                {
                    if (items.ContainsKey(jetID))
                    {
                        result = items[jetID];
                    }
                    else if (GetDataItemInfos().Any(i => i.ID.Equals(jetID)))
                    {
                        // Only IDs that the catalog contains reach this call. Unknown IDs keep
                        // result null instead of reaching GetDataItemInfo, whose Single would
                        // throw.
                        CreateJetDataItem(jetID);
                        // CreateJetDataItem registers the item under ItemInfo.ID. That matches
                        // jetID here because the info was found by that ID.
                        result = items.ContainsKey(jetID) ? items[jetID] : null;
                    }
                }
            }
            }
            return result;
        }

        /// <summary>
        /// Enumerable.Single throws InvalidOperationException when no info, or more than one info,
        /// has this ID.
        /// </summary>
        public IJetDataItemInfo GetDataItemInfo(string id)
        {
            return GetDataItemInfos().Single(item => item.ID.Equals(id));
        }

        /// <summary>
        /// For bit and status infos it returns the ID of the int item that holds their value, and
        /// for any other info its own ID. Callers compare the result with the info's own ID to tell
        /// whether a separate base item must exist.
        /// </summary>
        private string GetBaseItemID(IJetDataItemInfo jetDataItemInfo)
        {
            string baseItemId = jetDataItemInfo.ID;
            if (jetDataItemInfo is IJetBitItemInfo)
            {
                baseItemId = ((IJetBitItemInfo)jetDataItemInfo).BaseItem.ID;
            } else if (jetDataItemInfo is IJetStatusItemInfo)
            {
                baseItemId = ((IJetStatusItemInfo)jetDataItemInfo).BaseItem.ID;
            }
            return baseItemId;
        }

        /// <summary>
        /// Builds an item and everything it needs, depth-first: declared dependencies, then the
        /// base item, then the item itself. For example, a bit item "B" on base "W" creates and
        /// registers W before B's constructor looks W up through the context. DependentUpon must
        /// contain no cycle. Nothing is registered until construction finishes, so a cycle would
        /// recurse without end.
        /// </summary>
        protected IJetDataItemBase CreateJetDataItem(string jetID)
        {
            lock (syncCreateItem)
            {
                // This check makes an item shared by several dependents, or requested again later,
                // come back as the existing instance instead of being built twice.
                if (Exists(jetID))
                    return this[jetID];
                var itemInfo = GetDataItemInfo(jetID);

                // Dependencies must exist before construction. The JetDataItem constructor looks
                // each dependency up through Context.GetDataItem and subscribes to its
                // ValueChanged.
                foreach (var id in itemInfo.DependentUpon)
                    CreateJetDataItem(id);

                var baseItemId = GetBaseItemID(itemInfo);
                // Bit and status constructors cast Context.GetDataItem(BaseItem.ID) to
                // JetDataItem<int>, so the base item has to be created first.
                if (!itemInfo.ID.Equals(baseItemId))
                    CreateJetDataItem(baseItemId);

                var dataItem = CreateJetDataItem(itemInfo);
                // The hook runs before registration, so no lookup can see the item until
                // InitDataItem has finished.
                InitDataItem(dataItem);
                // Registered under the info's own ID in both collections, always in this order.
                items.Add(dataItem.ItemInfo.ID, dataItem);
                itemsInOrderOfCreation.Add(dataItem);
                return dataItem;
            }
        }

        /// <summary>
        /// An item counts as an enum when its value info carries an enum description. This chooses
        /// between the plain and the enum classes for int and bit items.
        /// </summary>
        protected bool IsEnumDataItem(IJetDataItemInfo itemInfo)
        {
            return itemInfo.ValueInfo != null && itemInfo.ValueInfo.EnumItem != null;
        }

        /// <summary>
        /// Chooses the class from the info. Int types give JetIntEnumDataItem when the info has an
        /// enum, otherwise JetIntDataItem. Double types give JetDoubleDataItem. "bool" must be a
        /// bit or status info. "string", "Position3D" and "Orientation3D" give plain generic items.
        /// Any other type string throws ArgumentException. The string comparisons are
        /// case-sensitive.
        /// </summary>
        protected virtual JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
        {
            JetDataItemBase result = null;
            if (JetDataItemUtilities.IsIntType(itemInfo))
            {
                if (IsEnumDataItem(itemInfo))
                {
                    result = new JetIntEnumDataItem(SetupContext, itemInfo);
                } else
                {
                    result = new JetIntDataItem(SetupContext, itemInfo);
                }
            } else if (JetDataItemUtilities.IsDoubleType(itemInfo))
            {
                result = new JetDoubleDataItem(SetupContext, itemInfo);
            } else if (itemInfo.Type.Equals("bool"))
            {
                // Its return value is ignored. The call only makes sure an entry exists in items
                // under the base ID before the bit or status constructor looks it up.
                GetBaseItem(itemInfo);

                if (itemInfo is IJetBitItemInfo)
                {
                    if (IsEnumDataItem(itemInfo))
                    {
                        result = new JetBitEnumDataItem(SetupContext, (IJetBitItemInfo)itemInfo);
                    } else
                    {
                        result = new JetBitDataItem(SetupContext, (IJetBitItemInfo)itemInfo);
                    }
                } else if (itemInfo is IJetStatusItemInfo)
                {
                    result = new JetStatusDataItem(SetupContext, (IJetStatusItemInfo)itemInfo);
                } else
                {
                    throw new ArgumentException("Unexpected Bool DataItem: " + itemInfo.ID);
                }
            } else if (itemInfo.Type.Equals("string"))
            {
                result = new JetDataItem<string>(SetupContext, itemInfo);
            } else if (itemInfo.Type.Equals("Position3D"))
            {
                result = new JetDataItem<Position3D>(SetupContext, itemInfo);
            } else if (itemInfo.Type.Equals("Orientation3D"))
            {
                result = new JetDataItem<Orientation3D>(SetupContext, itemInfo);
            } else
            {
                throw new ArgumentException("Illegal ID for JetDataItem: " + itemInfo.ID);
            }

            return result;
        }

        /// <summary>
        /// Called once for each new item, after construction and before registration. The default
        /// does nothing.
        /// </summary>
        protected virtual void InitDataItem(JetDataItemBase dataItem)
        {
        }

        /// <summary>
        /// Returns the set of items that must be refreshed together with dataItem: the item itself,
        /// or its base int item for bit and status items, plus all declared dependencies, followed
        /// transitively.
        /// </summary>
        protected ICollection<IJetDataItemBase> GetRequiredUpdateDataItems(IJetDataItemBase dataItem)
        {
            var result = new HashSet<IJetDataItemBase>();
            CollectRequiredUpdateDataItems(dataItem, ref result);
            return result;
        }

        /// <summary>
        /// Bit and status items are replaced by their base int item, because the value to update
        /// lives there. The Contains check stops the walk at items already collected. For example,
        /// if A depends on B and B on A, the walk adds A, adds B, then stops at A. Every dependency
        /// ID must already have been created, because this[id] only looks up.
        /// </summary>
        private void CollectRequiredUpdateDataItems(IJetDataItemBase dataItem, ref HashSet<IJetDataItemBase> list)
        {
            var item = dataItem;
            if (dataItem is JetBitDataItem)
            {
                item = ((JetBitDataItem)dataItem).BaseDataItem;
            } else if (dataItem is JetStatusDataItem)
            {
                item = ((JetStatusDataItem)dataItem).BaseDataItem;
            }

            if (!list.Contains(item))
            {
                list.Add(item);
                foreach (var id in item.ItemInfo.DependentUpon)
                {
                    var dependent = this[id];
                    if (!list.Contains(dependent))
                        CollectRequiredUpdateDataItems(dependent, ref list);
                }
            }
        }

        /// <summary>
        /// Creates the item if needed and casts it to JetDataItem&lt;T&gt;, which throws
        /// InvalidCastException if the item holds another type. It refreshes even when online is
        /// false. Refresh is a no-op unless the item is online and not virtual.
        /// </summary>
        protected T GetValue<T>(IJetDataItemInfo parameter, bool online)
        {
            var dataItem = (JetDataItem<T>)CreateJetDataItem(parameter.ID);
            dataItem.Refresh();

            if (online && dataItem.IsConnectable)
            {
                return dataItem.OnlineValue;
            } else
            {
                return dataItem.OfflineValue;
            }
        }

        /// <summary>
        /// When online and connectable, it writes and then reads back. Exceptions on this path are
        /// swallowed, so a failed write leaves OnlineValue unchanged and the caller is not told.
        /// Otherwise it sets the offline value. online defaults to false.
        /// </summary>
        protected void SetValue<T>(IJetDataItemInfo parameter, T value, bool online = false)
        {
            var dataItem = (JetDataItem<T>)CreateJetDataItem(parameter.ID);
            if (online && dataItem.IsConnectable)
            {
                try
                {
                    if (dataItem.RemoteAccess != null)
                    {
                        dataItem.RemoteAccess.WriteValue(value);
                        // OnlineValue is set to what the remote end reports after the write, which
                        // can differ from the value that was sent.
                        dataItem.OnlineValue = dataItem.RemoteAccess.ReadValue<T>();
                    }
                }
                catch (Exception)
                {
                }
            } else
            {
                dataItem.OfflineValue = value;
            }
        }

        protected JetDataItemBase GetDataItem(string jetID)
        {
            return LookUpItem(jetID);
        }

        /// <summary>
        /// Takes the creation lock so that a lookup never reads the dictionary while
        /// CreateJetDataItem is adding to it on another thread.
        /// </summary>
        private JetDataItemBase LookUpItem(string jetID)
        {
            lock (syncCreateItem)
            {
                return items.TryGetValue(jetID, out var item) ? item : null;
            }
        }

        /// <summary>
        /// Returns a new copy on each access, so the caller can enumerate it while other threads
        /// create more items.
        /// </summary>
        protected List<JetDataItemBase> DataItems => new List<JetDataItemBase>(itemsInOrderOfCreation);

        /// <summary>
        /// Has no lock of its own. It is reached from CreateJetDataItem(IJetDataItemInfo), which
        /// CreateJetDataItem(string) calls under the creation lock. A missing base is added as a
        /// plain JetDataItem&lt;int&gt; and only to the dictionary, not to the creation-order list.
        /// The final cast throws if the existing entry is not a JetDataItem&lt;int&gt;.
        /// </summary>
        private JetDataItem<int> GetBaseItem(IJetDataItemInfo dataItemInfo)
        {
            var baseItemId = GetBaseItemID(dataItemInfo);

            if (!items.ContainsKey(baseItemId))
            {
                var baseItemInfo = GetDataItemInfo(baseItemId);
                var baseItem = new JetDataItem<int>(SetupContext, baseItemInfo);
                items.Add(baseItemId, baseItem);
            }

            return (JetDataItem<int>)items[baseItemId];
        }

        /// <summary>
        /// Holds the state every item shares: edit rights, availability, unit, target info and
        /// accessors. It keeps that state current from context events and raises change
        /// notifications on the creating thread's dispatcher.
        /// </summary>
        protected abstract class JetDataItemBase : IJetDataItemBase, INotifyPropertyChanged
        {
            /// <summary>
            /// These names are passed to NotifyPropertyChanged. PropertyValue also triggers
            /// ValueChanged there.
            /// </summary>
            protected const string PropertyName = "Name";
            protected const string PropertyUnit = "Unit";
            protected const string PropertyTargetInfo = "TargetInfo";
            protected const string PropertyConnectionState = "ConnectionState";
            protected const string PropertyIsAvailable = "IsAvailable";
            protected const string PropertyCanEdit = "CanEdit";
            protected const string PropertyValue = "Value";
            /// <summary>
            /// Dispatcher.FromThread returns null when the constructing thread has no dispatcher.
            /// In that case notifications are raised synchronously on whatever thread calls
            /// NotifyPropertyChanged.
            /// </summary>
            private readonly System.Windows.Threading.Dispatcher _dispatcher;
            private readonly ISetupContext _context;
            private readonly IJetDataItemInfo _dataItemInfo;
            private bool _canEdit;
            private bool _isAvailable;

            protected JetDataItemBase(ISetupContext context, IJetDataItemInfo dataItemInfo)
            {
                _dispatcher = System.Windows.Threading.Dispatcher.FromThread(Thread.CurrentThread);
                _context = context;
                _dataItemInfo = dataItemInfo;
                // Only a starting value. UpdateContextDependentStates, called at the end of this
                // constructor, replaces it with the context's answer.
                _canEdit = !dataItemInfo.IsReadOnly;
                _isAvailable = true;
                RemoteAccessList = new List<IJet32RemoteAccess>();

                _context.ConfigurationChanged += OnConfigurationChanged;
                _context.OperatingStateChanged += OnOperatingStateChanged;
                _context.ConnectionStateChanged += OnConnectionStateChanged;
                // This virtual call runs derived overrides before the derived constructors'
                // bodies. At this point derived fields still hold their field-initializer or
                // default values, and assignments in the derived constructors may later overwrite
                // what the overrides set.
                UpdateContextDependentStates();
            }

            /// <summary>
            /// Prefers the ID reported by the remote accessor when that accessor implements
            /// IRemoteAccess, and falls back to the info's ID otherwise.
            /// </summary>
            public override string ToString()
            {
                var remoteItem = RemoteAccess as IRemoteAccess;
                var id = remoteItem == null ? ItemInfo.ID : remoteItem.ID;
                return "ID: " + id + " - " + ItemInfo.Name + " - " + GetType().Name;
            }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raised only for PropertyValue notifications, with the same dispatcher handling as
            /// PropertyChanged.
            /// </summary>
            public event ValueChangedEventHandler ValueChanged;

            protected virtual void OnConfigurationChanged(object src, EventArgs e)
            {
                UpdateContextDependentStates();
            }

            /// <summary>
            /// An operating-state change only changes whether the item may be edited.
            /// </summary>
            protected virtual void OnOperatingStateChanged(object src, EventArgs e)
            {
                CanEdit = _context.IsWriteable(ItemInfo);
            }

            /// <summary>
            /// On going online it refreshes the value once with one retry, which means up to two
            /// reads 100 ms apart. Any failure is ignored, so the connection-state notification and
            /// CanEdit update below still run.
            /// </summary>
            protected virtual void OnConnectionStateChanged(object sender, EventArgs args)
            {
                if (ConnectionState == JetConnectionState.Online)
                {
                    try
                    {
                        RefreshOnlineValue(1);
                    } catch
                    {
                    }
                }

                NotifyPropertyChanged(PropertyConnectionState);

                CanEdit = _context.IsWriteable(ItemInfo);
            }

            /// <summary>
            /// The context queries run in sequence, and the first exception ends them silently. For
            /// example, if GetUnit throws, RemoteAccess, RemoteAccessList and TargetInfo keep their
            /// previous values.
            /// </summary>
            protected virtual void UpdateContextDependentStates()
            {
                try
                {
                    CanEdit = _context.IsWriteable(ItemInfo);
                    IsAvailable = _context.IsSupported(ItemInfo);
                    Unit = _context.GetUnit(ItemInfo);
                    RemoteAccess = _context.GetDefaultAccessor(ItemInfo);
                    RemoteAccessList = _context.GetAccessors(ItemInfo);
                    TargetInfo = _context.GetTargetInfo(ItemInfo);
                }
                catch (Exception)
                {
                }
            }

            public IJetDataItemInfo ItemInfo => _dataItemInfo;

            public virtual string Name => _dataItemInfo.Name;

            private string _unit = string.Empty;

            public virtual string Unit
            {
                get => _unit;
                set
                {
                    if (_unit != value)
                    {
                        _unit = value;
                        NotifyPropertyChanged(PropertyUnit);
                    }
                }
            }

            private string _targetInfo = string.Empty;

            public virtual string TargetInfo
            {
                get => _targetInfo;
                set
                {
                    if (!_targetInfo.Equals(value))
                    {
                        _targetInfo = value;
                        NotifyPropertyChanged(PropertyTargetInfo);
                    }
                }
            }

            public virtual bool IsAvailable
            {
                get => _isAvailable;
                set
                {
                    if (_isAvailable != value)
                    {
                        _isAvailable = value;
                        NotifyPropertyChanged(PropertyIsAvailable);
                    }
                }
            }

            /// <summary>
            /// Follows the context's state, and reports None when there is no context.
            /// </summary>
            public virtual JetConnectionState ConnectionState
            {
                get
                {
                    if (_context != null)
                    {
                        return _context.ConnectionState;
                    }

                    return JetConnectionState.None;
                }
            }

            /// <summary>
            /// Any state other than None counts as connected. Value therefore uses the online side
            /// even in states where RefreshOnlineValue, which requires Online, will not read.
            /// </summary>
            protected bool IsConnected => ConnectionState != JetConnectionState.None;

            public virtual bool CanEdit
            {
                get => _canEdit;
                set
                {
                    if (_canEdit != value)
                    {
                        _canEdit = value;
                        NotifyPropertyChanged(PropertyCanEdit);
                    }
                }
            }

            /// <summary>
            /// The private setter is used only by UpdateContextDependentStates, so the accessor can
            /// change on every configuration change.
            /// </summary>
            public virtual IJet32RemoteAccess RemoteAccess { get; private set; }
            public virtual IEnumerable<IJet32RemoteAccess> RemoteAccessList { get; private set; }

            public abstract bool Refresh();

            protected void NotifyValueChanged()
            {
                NotifyPropertyChanged(PropertyValue);
            }

            /// <summary>
            /// Posts PropertyChanged and then ValueChanged to the creating thread's dispatcher with
            /// BeginInvoke, so handlers run later, in posting order. Each event has its own try
            /// block, so a failure raising PropertyChanged does not stop ValueChanged. Exceptions
            /// caught here are traced, not rethrown. Exceptions thrown by queued handlers occur
            /// later on the dispatcher thread, outside these blocks.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                try
                {
                    // A local copy of the delegate means the null check and the invocation use the
                    // same subscriber list even if subscriptions change in between.
                    var eventHandler = PropertyChanged;
                    if (eventHandler != null)
                    {
                        if (_dispatcher != null)
                        {
                            _dispatcher?.BeginInvoke(
                                new Action(() =>
                                {
                                    eventHandler(this, new PropertyChangedEventArgs(propertyName));
                                }));
                        }
                        else
                        {
                            eventHandler(this, new PropertyChangedEventArgs(propertyName));
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.TraceError($"{ItemInfo.ID}: {e}");
                }

                try
                {
                    if (propertyName.Equals(PropertyValue) && ValueChanged != null)
                    {
                        // One args instance is created and passed to every ValueChanged
                        // subscriber.
                        var args = new ValueChangedEventArgs(this);
                        if (_dispatcher != null)
                        {
                            _dispatcher?.BeginInvoke(
                                new Action(() =>
                                {
                                    ValueChanged(this, args);
                                }));
                        }
                        else
                        {
                            ValueChanged(this, args);
                        }
                    }
                }
                catch (Exception e)
                {
                    Trace.TraceError($"{ItemInfo.ID}: {e}");
                }
            }

            /// <summary>
            /// retryCount is the number of extra attempts after the first one.
            /// </summary>
            protected internal abstract void RefreshOnlineValue(int retryCount);

            protected ISetupContext Context => _context;
        }

        /// <summary>
        /// Holds three values of type T: a default, an offline value edited locally, and an online
        /// value mirrored from the remote accessor. Value picks the online or offline side from the
        /// connection state, and only the online side talks to the remote end.
        /// </summary>
        protected class JetDataItem<T> : JetDataItemBase, IJetDataItem<T>, IJetUpdateItem
        {
            /// <summary>
            /// Serialises the online read-modify cycles of the Value setter and RefreshOnlineValue
            /// with the OnlineValue setter.
            /// </summary>
            private readonly object _syncWriteOnlineValue = new object();
            /// <summary>
            /// Set once from the ID prefix, which is compared case-sensitively. Virtual items never
            /// read from or write to a remote accessor.
            /// </summary>
            private readonly bool _isVirtual;

            protected const string PropertyDefaultValue = "DefaultValue";

            private T _defaultValue;
            private T _onlineValue;
            private T _offlineValue;

            public JetDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo) : base(context, dataItemInfo)
            {
                _isVirtual = dataItemInfo.ID.StartsWith("VIRT.");

                // Both sides start at the default, and these assignments raise no notifications.
                // They also overwrite any DefaultValue that the base constructor's call to
                // UpdateContextDependentStates may already have set.
                _defaultValue = GetInitialValue(context.GetValueInfo(dataItemInfo));
                _offlineValue = _defaultValue;
                _onlineValue = _defaultValue;

                // Any declared dependency's value change runs UpdateState on this item. The
                // dependencies must already exist, which CreateJetDataItem ensures.
                foreach (var id in dataItemInfo.DependentUpon)
                {
                    Context.GetDataItem(id).ValueChanged += OnValueChanged;
                }
            }

            /// <summary>
            /// Only when the DriveSpecificLimits option is on, the default is recomputed after each
            /// context update and a DefaultValue change is raised if it differs.
            /// </summary>
            protected override void UpdateContextDependentStates()
            {
                base.UpdateContextDependentStates();
                if (SpecialOptions.Motion.Eval.DriveSpecificLimits)
                {
                    DefaultValue = GetInitialValue(Context.GetValueInfo(ItemInfo));
                }
            }

            /// <summary>
            /// Only allows access to items listed in DependentUpon. For example, item "A" asking
            /// for "B" that it does not declare throws ApplicationException "Missing dependency:
            /// 'A' depends on 'B'". The cast throws if B does not hold V.
            /// </summary>
            protected IJetDataItem<V> GetItem<V>(string id)
            {
                if (!ItemInfo.DependentUpon.Contains(id))
                {
                    throw new ApplicationException(string.Format($"Missing dependency: '{{0}}' depends on '{{1}}'",
                        ItemInfo.ID, id));
                }

                return (IJetDataItem<V>)Context.GetDataItem(id);
            }

            /// <summary>
            /// Exceptions are traced instead of rethrown, so one failing UpdateState does not stop
            /// the dependency's remaining ValueChanged subscribers.
            /// </summary>
            protected void OnValueChanged(object sender, ValueChangedEventArgs e)
            {
                try
                {
                    UpdateState();
                } catch (Exception exc)
                {
                    Trace.TraceError($"{ItemInfo.ID}: {exc}");
                }
            }

            protected virtual void UpdateState()
            {
            }

            /// <summary>
            /// Takes the configured default text, or the first enum option's value when that text
            /// is empty, and converts it to T with the invariant culture. For example, "2.5"
            /// becomes 2.5 for a double. A default containing "[" or one that fails to convert
            /// leaves default(T). With no value info the result is also default(T).
            /// </summary>
            protected virtual T GetInitialValue(IValueInfo valueInfo)
            {
                T initialValue = default(T);
                if (valueInfo != null)
                {
                    object defaultInit = null;
                    if (!string.IsNullOrEmpty(valueInfo.DefaultValue))
                    {
                        defaultInit = valueInfo.DefaultValue;
                    } else if (valueInfo.EnumItem != null)
                    {
                        defaultInit = valueInfo.EnumItem.Options.First().Value;
                    }

                    if (defaultInit != null)
                    {
                        // For bool items, numeric text becomes "True" or "False" before
                        // conversion. For example, "1" gives true and "0" gives false. An enum
                        // option value is an int, not a string, so it skips this step and
                        // Convert.ChangeType turns a non-zero int into true.
                        if (typeof(T) == typeof(bool) && int.TryParse(defaultInit as string, out var val))
                        {
                            defaultInit = (val > 0).ToString();
                        }

                        if (!defaultInit.ToString().Contains("["))
                        {
                            try
                            {
                                initialValue = (T)Convert.ChangeType(defaultInit, typeof(T), CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                return initialValue;
            }

            /// <summary>
            /// The base type accepts every value. Numeric and enum items override this, and the
            /// Value setter does not call it.
            /// </summary>
            public virtual bool IsValidValue(T value)
            {
                return true;
            }

            /// <summary>
            /// Non-connectable items always report None. For them IsConnected is false, so Value
            /// reads and writes the offline side.
            /// </summary>
            public override JetConnectionState ConnectionState
            {
                get
                {
                    if (!IsConnectable)
                    {
                        return JetConnectionState.None;
                    }

                    return base.ConnectionState;
                }
            }

            /// <summary>
            /// Value switches sides when the connection changes, so a change is signalled whenever
            /// the two sides differ, or for non-connectable items, before UpdateState runs.
            /// </summary>
            protected override void OnConnectionStateChanged(object sender, EventArgs args)
            {
                base.OnConnectionStateChanged(sender, args);

                if (!Equals(_offlineValue, _onlineValue) || !IsConnectable)
                    NotifyValueChanged();

                UpdateState();
            }

            protected internal virtual bool IsConnectable => !_isVirtual;

            /// <summary>
            /// Only derived classes may change the default. Setting it raises DefaultValue, which
            /// numeric items use to rebuild their details text.
            /// </summary>
            public virtual T DefaultValue
            {
                get => _defaultValue;
                protected set
                {
                    if (!Equals(_defaultValue, value))
                    {
                        _defaultValue = value;
                        NotifyPropertyChanged(PropertyDefaultValue);
                    }
                }
            }

            public virtual T Value
            {
                get
                {
                    if (!IsConnected)
                    {
                        return _offlineValue;
                    } else
                    {
                        return _onlineValue;
                    }
                }
                // Offline it just replaces the offline value. Online it writes and reads back
                // under the lock, within the 500 ms passed to ExecuteSynchronized. A failed write
                // is only traced. If the readback fails, the old online value is restored.
                set
                {
                    bool valueChanged = false;
                    if (IsConnected)
                    {
                        Action assignment = () =>
                        {
                            var oldValue = _onlineValue;

                            if (_isVirtual)
                            {
                                _onlineValue = value;
                            } else
                            {
                                try
                                {
                                    RemoteAccess.WriteValue(value);
                                } catch (Exception e)
                                {
                                    Trace.WriteLineIf(bSpecialDebug,
                                        $"-*- MC019003: OldValue={oldValue} -> _OnlineValue{_onlineValue}. {e}");
                                }

                                try
                                {
                                    _onlineValue = RemoteAccess.ReadValue<T>();
                                } catch (Exception e)
                                {
                                    _onlineValue = oldValue;
                                    Trace.WriteLineIf(bSpecialDebug, e);
                                }
                            }

                            // A change is signalled if the readback differs from the old value or
                            // from the requested one. For example, with old 5 and requested 7, a
                            // readback of 5 still signals, so bindings re-read and show 5.
                            valueChanged = !Equals(oldValue, _onlineValue) || !Equals(value, _onlineValue);
                            Trace.WriteLineIf(bSpecialDebug,
                                $"{ID} - Online Assignment: {oldValue} --> {value} --> {_onlineValue}");
                        };

                        try
                        {
                            // Any exception escaping this call is rethrown as TimeoutException,
                            // with the original as its inner exception.
                            SyncUtilities.ExecuteSynchronized(_syncWriteOnlineValue, SyncUtilities.TimeSpan500ms,
                                assignment);
                        }
                        catch (Exception e)
                        {
                            throw new TimeoutException($"Timeout when setting value for {ID}", e);
                        }
                    } else
                    {
                        Trace.WriteLineIf(bSpecialDebug,
                            $"{ID} - Offline Assignment: {_offlineValue} --> {value} ");
                        // The comparison happens before assignment so that setting the same value
                        // raises nothing.
                        valueChanged = !Equals(value, _offlineValue);
                        _offlineValue = value;
                    }

                    // The notification is raised after the lock has been released, on both the
                    // online and offline paths.
                    if (valueChanged)
                        NotifyValueChanged();
                }
            }

            /// <summary>
            /// Makes a single attempt with no retry. A failure is traced as a warning and reported
            /// as false instead of thrown.
            /// </summary>
            public override bool Refresh()
            {
                var success = false;
                try
                {
                    RefreshOnlineValue(0);
                    success = true;
                } catch (Exception e)
                {
                    Trace.TraceWarning(e.Message);
                }

                return success;
            }

            /// <summary>
            /// Reads the online value with up to retryCount+1 attempts, pausing 100 ms between
            /// failures, and rethrows the last failure as TimeoutException. For example, retryCount
            /// 1 means that if attempt 0 fails, it sleeps and tries once more, then throws. A
            /// negative count becomes 0, which means a single attempt. Virtual items and items not
            /// exactly Online return at once.
            /// </summary>
            protected internal override void RefreshOnlineValue(int retryCount)
            {
                if (_isVirtual || ConnectionState != JetConnectionState.Online)
                {
                    return;
                }

                retryCount = Math.Max(0, retryCount);

                for (int i = 0; i <= retryCount; i++)
                {
                    try
                    {
                        var valueChanged = false;
                        Action res = () =>
                        {
                            var oldValue = _onlineValue;
                            _onlineValue = RemoteAccess.ReadValue<T>();
                            valueChanged = !Equals(oldValue, _onlineValue);
                        };

                        SyncUtilities.ExecuteSynchronized(_syncWriteOnlineValue, SyncUtilities.TimeSpan500ms, res);

                        // Notifies outside the lock, and only when the read changed the stored
                        // value.
                        if (valueChanged)
                            NotifyValueChanged();
                    } catch (Exception e)
                    {
                        if (i < retryCount)
                        {
                            Thread.Sleep(100);
                        } else
                        {
                            throw new TimeoutException(
                                $"RefreshOnlineValue: timeout when trying to update online value of item {ID}", e);
                        }

                        continue;
                    }

                    break;
                }
            }

            /// <summary>
            /// Stores a value without touching the remote end and raises Value only when it
            /// differs. Unlike the Value setter it takes the lock directly, with no timeout.
            /// </summary>
            protected internal virtual T OnlineValue
            {
                get => _onlineValue;
                set
                {
                    // Assignments to virtual, non-connectable items are dropped.
                    if (_isVirtual && !IsConnectable)
                        return;
                    var valueChanged = false;
                    lock (_syncWriteOnlineValue)
                    {
                        valueChanged = !Equals(_onlineValue, value);
                        _onlineValue = value;
                    }

                    if (valueChanged)
                        NotifyValueChanged();
                }
            }

            protected internal virtual T OfflineValue
            {
                get => _offlineValue;
                set
                {
                    if (!Equals(_offlineValue, value))
                    {
                        _offlineValue = value;
                        // Raises the same notification as NotifyValueChanged, including
                        // ValueChanged.
                        NotifyPropertyChanged(PropertyValue);
                    }
                }
            }

            #region IJetDataItemBase

            public string ID => ItemInfo.ID;

            public string DataType => ItemInfo.Type;

            /// <summary>
            /// Type parameter U must be exactly T. For example, UpdateOnlineValue&lt;double&gt; on
            /// a JetDataItem&lt;int&gt; throws ArgumentException, and a matching call goes through
            /// the OnlineValue setter.
            /// </summary>
            public void UpdateOnlineValue<U>(U value)
            {
                if (typeof(T) == typeof(U))
                {
                    OnlineValue = (T)Convert.ChangeType(value, typeof(T));
                } else
                {
                    throw new ArgumentException(string.Format("Type {0} expected, but was {1}.", typeof(T).Name,
                        typeof(U).Name));
                }
            }

            /// <summary>
            /// Orders update items by ID with an ordinal, case-sensitive comparison.
            /// </summary>
            public int CompareTo(IJetUpdateItem item) =>
                string.Compare(ID, item.ID, StringComparison.Ordinal);

            #endregion

            /// <summary>
            /// Resets only the offline side. The online value is not changed.
            /// </summary>
            internal virtual void ResetToDefaultValue()
            {
                OfflineValue = DefaultValue;
            }
        }

        /// <summary>
        /// Presents one bit of an int base item as a bool. Reads and writes of Value go to the base
        /// item, so this item's own offline and online fields do not hold the bit.
        /// </summary>
        protected class JetBitDataItem : JetDataItem<bool>
        {
            private readonly JetDataItem<int> _baseItem;
            private readonly int _bitmask;

            public JetBitDataItem(ISetupContext context, IJetBitItemInfo dataItemInfo)
                : base(context, dataItemInfo)
            {
                // The cast throws if the base item is not a JetDataItem<int>. CreateJetDataItem
                // creates the base before this constructor runs.
                _baseItem = (JetDataItem<int>)Context.GetDataItem(dataItemInfo.BaseItem.ID);
                // The bit number gives the mask; for example, bit 4 gives 0x10. Bit 31 gives a
                // negative mask, which the "!= 0" test in the getter still handles.
                _bitmask = 1 << dataItemInfo.Bit;
                // Every base value change is re-raised as a value change of this bit, even when
                // the bit itself did not change.
                _baseItem.ValueChanged += (sender, args) => NotifyValueChanged();
            }

            public JetDataItem<int> BaseDataItem => _baseItem;

            public override bool Value
            {
                // For example, with bit 4 and a base value of 0x13, 0x13 & 0x10 is 0x10, so the
                // result is true.
                get => (_baseItem.Value & _bitmask) != 0;
                set
                {
                    // Writes only when the bit actually differs, so a redundant assignment causes
                    // no base write.
                    if (value != Value)
                    {
                        var intValue = _baseItem.Value;
                        if (value)
                        {
                            intValue |= _bitmask;
                        }
                        else
                        {
                            intValue &= ~_bitmask;
                        }

                        // Writes the whole int back through the base item's Value setter. For
                        // example, setting bit 4 on 0x03 writes 0x13, which goes through remote
                        // write and readback when online.
                        _baseItem.Value = intValue;
                    }
                }
            }

            /// <summary>
            /// The bit is available only when both it and its base are available.
            /// </summary>
            public override bool IsAvailable
            {
                get => base.IsAvailable && _baseItem.IsAvailable;
            }

            /// <summary>
            /// The bit's value lives in the base item, so refreshing means refreshing the base.
            /// </summary>
            protected internal override void RefreshOnlineValue(int retryCount)
            {
                _baseItem.RefreshOnlineValue(retryCount);
            }
        }

        /// <summary>
        /// A bit item with enum metadata. ValidEnumOptions returns a new list on each access.
        /// </summary>
        protected class JetBitEnumDataItem : JetBitDataItem, IJetEnumDataItem
        {
            public JetBitEnumDataItem(ISetupContext context, IJetBitItemInfo dataItemInfo)
                : base(context, dataItemInfo)
            {
            }

            public IJetEnumItem EnumItem => ItemInfo.ValueInfo.EnumItem;

            public IEnumerable<IJetEnumOption> ValidEnumOptions => new List<IJetEnumOption>(ItemInfo.ValueInfo.EnumItem.Options);
        }

        /// <summary>
        /// Reports whether the int base item currently equals one enum option's value. For example,
        /// with an option value of 3, a base value of 3 gives true and 2 gives false.
        /// </summary>
        protected class JetStatusDataItem : JetDataItem<bool>
        {
            private readonly JetDataItem<int> _baseItem;
            private readonly int _statusValue;

            public JetStatusDataItem(ISetupContext context, IJetStatusItemInfo dataItemInfo)
                : base(context, dataItemInfo)
            {
                _baseItem = (JetDataItem<int>)Context.GetDataItem(dataItemInfo.BaseItem.ID);
                _statusValue = dataItemInfo.EnumOption.Value;
                // Follows the base item's PropertyChanged. When the base has a dispatcher, its
                // notification is already queued, so this item's own notification is queued one
                // dispatch later.
                _baseItem.PropertyChanged += OnBaseItemPropertyChanged;
            }

            public JetDataItem<int> BaseDataItem => _baseItem;

            public override bool Value
            {
                get => _baseItem.Value == _statusValue;
                set
                {
                    // Status items are read-only. Change the base item instead.
                    throw new ApplicationException("Cannot set the value for status item " + ItemInfo.ID);
                }
            }

            /// <summary>
            /// The status value is computed from the base item, so the base is what gets refreshed.
            /// </summary>
            protected internal override void RefreshOnlineValue(int retryCount)
            {
                _baseItem.RefreshOnlineValue(retryCount);
            }

            private void OnBaseItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName.Equals(PropertyValue))
                {
                    NotifyPropertyChanged(PropertyValue);
                }
            }
        }

        /// <summary>
        /// Adds min/max limits taken from the context's value info, a range check, and a details
        /// text with min, max and default.
        /// </summary>
        protected class JetNumericDataItem<T> : JetDataItem<T>, IJetNumericDataItem<T> where T : IComparable<T>
        {
            /// <summary>
            /// Matches the signatures of NumberUtilities.TryParseInt and TryParseDouble, so
            /// UpdateMinMax&lt;S&gt; can take either one.
            /// </summary>
            private delegate bool TryParse<S>(string input, out S output);

            protected const string PropertyMinValue = "MinValue";
            protected const string PropertyMaxValue = "MaxValue";
            protected const string PropertyValueDetails = "ValueDetails";
            /// <summary>
            /// Filled in by GetMinMaxDefaultInfo. "-" stands for a limit left at the type's
            /// extreme.
            /// </summary>
            protected const string MIN_MAX_DEF_TPLT = "min: {0}, max: {1}, default: {2}";

            private T _minValue;
            private T _maxValue;
            private string _valueDetails;

            public JetNumericDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo)
                : base(context, dataItemInfo)
            {
                // These assignments overwrite any limits the base constructor's virtual
                // UpdateContextDependentStates may already have set. The following UpdateMinMax
                // call computes them again.
                _minValue = NumberUtilities.GetMinValue<T>();
                _maxValue = NumberUtilities.GetMaxValue<T>();
                _valueDetails = string.Empty;
                UpdateMinMax();
            }

            /// <summary>
            /// Only when the DriveSpecificLimits option is on, limits are recomputed and
            /// UpdateState runs after each context update.
            /// </summary>
            protected override void UpdateContextDependentStates()
            {
                base.UpdateContextDependentStates();

                if (SpecialOptions.Motion.Eval.DriveSpecificLimits)
                {
                    UpdateMinMax();
                    UpdateState();
                }
            }

            /// <summary>
            /// Only int and double get limits from the value info. For any other T the limits stay
            /// as they are, but the details text is still rebuilt.
            /// </summary>
            protected void UpdateMinMax()
            {
                var valueInfo = Context.GetValueInfo(ItemInfo);

                if (typeof(T) == typeof(int))
                {
                    UpdateMinMax(valueInfo, NumberUtilities.TryParseInt, int.MinValue, int.MaxValue);
                } else if (typeof(T) == typeof(double))
                {
                    UpdateMinMax(valueInfo, NumberUtilities.TryParseDouble, double.MinValue, double.MaxValue);
                }

                UpdateValueDetails();
            }

            /// <summary>
            /// A limit that is missing or cannot be parsed falls back to the given type extreme.
            /// For example, a MinValue of "abc" on an int item gives int.MinValue, which the
            /// details show as "-".
            /// </summary>
            private void UpdateMinMax<S>(IValueInfo valueInfo, TryParse<S> tryParseFct, S defaultMinValue,
                S defaultMaxValue)
            {
                S inputValue;
                if (valueInfo != null && tryParseFct(valueInfo.MinValue, out inputValue))
                {
                    MinValue = (T)Convert.ChangeType(inputValue, typeof(T));
                } else
                {
                    MinValue = (T)Convert.ChangeType(defaultMinValue, typeof(T));
                }

                if (valueInfo != null && tryParseFct(valueInfo.MaxValue, out inputValue))
                {
                    MaxValue = (T)Convert.ChangeType(inputValue, typeof(T));
                } else
                {
                    MaxValue = (T)Convert.ChangeType(defaultMaxValue, typeof(T));
                }
            }

            public T MinValue
            {
                get => _minValue;
                set
                {
                    if (!Equals(_minValue, value))
                    {
                        _minValue = value;
                        NotifyPropertyChanged(PropertyMinValue);
                    }
                }
            }

            public T MaxValue
            {
                get => _maxValue;
                set
                {
                    if (!Equals(_maxValue, value))
                    {
                        _maxValue = value;
                        NotifyPropertyChanged(PropertyMaxValue);
                    }
                }
            }

            /// <summary>
            /// Rebuilds the details text when a limit or the default changes, and on every value
            /// change when the "MotionSetupExtendedTooltip" switch is on. Setting ValueDetails
            /// raises ValueDetails, which matches none of these names, so no loop results.
            /// </summary>
            protected override void NotifyPropertyChanged(string propertyName)
            {
                base.NotifyPropertyChanged(propertyName);

                if (propertyName.Equals(PropertyMinValue)
                    || propertyName.Equals(PropertyMaxValue)
                    || propertyName.Equals(PropertyDefaultValue))
                {
                    UpdateValueDetails();
                }

                if (SpecialOptions.BetaSwitches.IsEnabled("MotionSetupExtendedTooltip") && propertyName.Equals(PropertyValue))
                {
                    UpdateValueDetails();
                }
            }

            /// <summary>
            /// Formats limits and default, showing "-" for a limit at the type's extreme. For
            /// example, an int item with min int.MinValue, max 100 and default 10 gives "min: -,
            /// max: 100, default: 10". Doubles are rounded with Round4 before the comparison and
            /// formatting, and other types give an empty string.
            /// </summary>
            protected virtual string GetMinMaxDefaultInfo()
            {
                string res = string.Empty;

                if (typeof(T) == typeof(int))
                {
                    var min = (int)Convert.ChangeType(MinValue, typeof(int));
                    var max = (int)Convert.ChangeType(MaxValue, typeof(int));
                    var defaultValue = (int)Convert.ChangeType(DefaultValue, typeof(int));
                    res = string.Format(MIN_MAX_DEF_TPLT, min == int.MinValue ? "-" : Convert.ToString(min),
                        max == int.MaxValue ? "-" : Convert.ToString(max), Convert.ToString(defaultValue));
                } else if (typeof(T) == typeof(double))
                {
                    var min = (double)Convert.ChangeType(MinValue, typeof(double));
                    var max = (double)Convert.ChangeType(MaxValue, typeof(double));
                    var defaultValue = (double)Convert.ChangeType(DefaultValue, typeof(double));

                    min = NumberUtilities.Round4(min);
                    max = NumberUtilities.Round4(max);
                    defaultValue = NumberUtilities.Round4(defaultValue);

                    res = string.Format(MIN_MAX_DEF_TPLT, min == double.MinValue ? "-" : NumberUtilities.DoubleToString(min), max == double.MaxValue ? "-" : NumberUtilities.DoubleToString(max), NumberUtilities.DoubleToString(defaultValue));
                }

                return res;
            }

            /// <summary>
            /// The current value is appended only when the "MotionSetupExtendedTooltip" switch is
            /// on.
            /// </summary>
            protected virtual void UpdateValueDetails()
            {
                ValueDetails = GetMinMaxDefaultInfo();

                if (SpecialOptions.BetaSwitches.IsEnabled("MotionSetupExtendedTooltip"))
                {
                    ValueDetails += string.Format("\nValue: {0}", Value);
                }
            }

            public string ValueDetails
            {
                get => _valueDetails;
                set
                {
                    if (!Equals(_valueDetails, value))
                    {
                        _valueDetails = value;
                        NotifyPropertyChanged(PropertyValueDetails);
                    }
                }
            }

            /// <summary>
            /// Doubles are compared after rounding the value and both limits with Round4, so
            /// differences removed by that rounding do not make a value invalid. Other types use
            /// CompareTo, inclusive at both ends. For example, with limits 0 and 10, 10 is valid
            /// and 11 is not.
            /// </summary>
            public override bool IsValidValue(T value)
            {
                if (typeof(T) == typeof(double))
                {
                    var currentValue = (double)Convert.ChangeType(value, typeof(double));
                    var minValue = (double)Convert.ChangeType(MinValue, typeof(double));
                    var maxValue = (double)Convert.ChangeType(MaxValue, typeof(double));

                    currentValue = NumberUtilities.Round4(currentValue);
                    var roundedMin = NumberUtilities.Round4(minValue);
                    var roundedMax = NumberUtilities.Round4(maxValue);
                    return roundedMin <= currentValue && currentValue <= roundedMax;
                }

                return value.CompareTo(_minValue) > -1 && value.CompareTo(_maxValue) < 1;
            }
        }

        /// <summary>
        /// The class CreateJetDataItem picks for int items without an enum description.
        /// </summary>
        protected class JetIntDataItem : JetNumericDataItem<int>
        {
            public JetIntDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo)
                : base(context, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// The class CreateJetDataItem picks for double items. SemiVirtualDataItem builds on it.
        /// </summary>
        protected class JetDoubleDataItem : JetNumericDataItem<double>
        {
            public JetDoubleDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo)
                : base(context, dataItemInfo)
            {
            }
        }

        /// <summary>
        /// An int item restricted to a set of enum options. Validity means membership in the
        /// current options, not a range.
        /// </summary>
        protected class JetIntEnumDataItem : JetIntDataItem, IJetIntEnumDataItem
        {
            protected const string PropertyValidEnumOptions = "ValidEnumOptions";

            private IEnumerable<IJetEnumOption> _validOptions;

            public JetIntEnumDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo) : base(context, dataItemInfo)
            {
                // EnumItem is not null here, because CreateJetDataItem picks this class only when
                // IsEnumDataItem is true.
                _validOptions = EnumItem.Options;
            }

            public virtual IJetEnumItem EnumItem => ItemInfo.ValueInfo.EnumItem;

            /// <summary>
            /// Equals compares the sequences as references, so assigning a new sequence with the
            /// same content still counts as a change.
            /// </summary>
            public virtual IEnumerable<IJetEnumOption> ValidEnumOptions
            {
                get => _validOptions;
                set
                {
                    if (!Equals(_validOptions, value))
                    {
                        var oldValue = Value;
                        _validOptions = value;
                        NotifyPropertyChanged(PropertyValidEnumOptions);

                        // Only when disconnected, a current value that is no longer valid is moved
                        // to the first valid option, or to 0 when none remain. For example,
                        // narrowing {1,2,3} to {2,3} with value 1 sets the value to 2.
                        if (!IsValidValue(oldValue) && ConnectionState == JetConnectionState.None)
                        {
                            var validOptions = _validOptions.ToList();
                            Value = validOptions.Any() ? validOptions.First().Value : 0;
                        }
                    }
                }
            }

            public override bool IsValidValue(int value)
            {
                // An empty option set makes every value invalid.
                return ValidEnumOptions.Any(e => e.Value == value);
            }

            /// <summary>
            /// Enums have no meaningful numeric range, so no min/max text is shown.
            /// </summary>
            protected override string GetMinMaxDefaultInfo()
            {
                return string.Empty;
            }

            /// <summary>
            /// When the default is not among the valid options, the offline value falls back to the
            /// first valid option. With no options at all, it keeps the default.
            /// </summary>
            internal override void ResetToDefaultValue()
            {
                base.ResetToDefaultValue();

                if (!IsValidValue(DefaultValue) && ValidEnumOptions.Any())
                {
                    OfflineValue = ValidEnumOptions.First().Value;
                }
            }
        }

        /// <summary>
        /// Without a target it behaves as its own unconnectable double item. IsConnectable is
        /// false, so ConnectionState is None and Value uses the offline side. Once SetItem gives it
        /// a target, it forwards names, state, edit rights and values to that item.
        /// </summary>
        protected abstract class SemiVirtualDataItem : JetDoubleDataItem
        {
            private readonly PropertyChangedEventHandler _eventHandler;
            private JetDoubleDataItem _jetDoubleDataItem;

            protected SemiVirtualDataItem(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
                : base(itemMgr, dataItemInfo)
            {
                // The handler is kept in a field so that SetItem can unsubscribe the same delegate
                // it subscribed.
                _eventHandler = OnBaseItemPropertyChanged;
                // Runs the subclass's UpdateState once at construction. It runs again through
                // OnValueChanged whenever a declared dependency's value changes.
                UpdateState();
            }

            public override string Name => _jetDoubleDataItem != null
                ? _jetDoubleDataItem.Name
                : base.Name;

            public override string TargetInfo => _jetDoubleDataItem != null
                ? _jetDoubleDataItem.TargetInfo
                : base.TargetInfo;

            public override string Unit => _jetDoubleDataItem != null
                ? _jetDoubleDataItem.Unit
                : base.Unit;

            public override JetConnectionState ConnectionState => _jetDoubleDataItem != null
                ? _jetDoubleDataItem.ConnectionState
                : base.ConnectionState;

            public override bool CanEdit => _jetDoubleDataItem != null
                ? _jetDoubleDataItem.CanEdit
                : base.CanEdit;

            public override bool IsAvailable => _jetDoubleDataItem != null
                ? _jetDoubleDataItem.IsAvailable
                : base.IsAvailable;

            public override IJet32RemoteAccess RemoteAccess => _jetDoubleDataItem != null
                ? _jetDoubleDataItem.RemoteAccess
                : base.RemoteAccess;

            /// <summary>
            /// The item counts as connectable only while it has a target, which also makes the
            /// inherited ConnectionState report None without one.
            /// </summary>
            protected internal override bool IsConnectable => _jetDoubleDataItem != null;

            protected internal override double OnlineValue
            {
                get => _jetDoubleDataItem != null ? _jetDoubleDataItem.OnlineValue : base.OnlineValue;
                set
                {
                    if (_jetDoubleDataItem == null)
                    {
                        base.OnlineValue = value;
                    } else
                    {
                        _jetDoubleDataItem.OnlineValue = value;
                    }
                }
            }

            protected internal override double OfflineValue
            {
                get => _jetDoubleDataItem != null ? _jetDoubleDataItem.OfflineValue : base.OfflineValue;
                set
                {
                    if (_jetDoubleDataItem == null)
                    {
                        base.OfflineValue = value;
                    } else
                    {
                        _jetDoubleDataItem.OfflineValue = value;
                    }
                }
            }

            public override double Value
            {
                get => _jetDoubleDataItem != null ? _jetDoubleDataItem.Value : base.Value;
                set
                {
                    if (_jetDoubleDataItem == null)
                    {
                        base.Value = value;
                    } else
                    {
                        _jetDoubleDataItem.Value = value;
                    }
                }
            }

            /// <summary>
            /// Switches the target. Assigning the current target does nothing, and null returns the
            /// item to standalone behaviour. A new target is subscribed to, then every forwarded
            /// property is announced so bindings re-read it.
            /// </summary>
            protected void SetItem(JetDoubleDataItem item)
            {
                if (item == _jetDoubleDataItem)
                    return;

                if (_jetDoubleDataItem != null)
                {
                    _jetDoubleDataItem.PropertyChanged -= _eventHandler;
                }

                if (item == null)
                {
                    _jetDoubleDataItem = null;
                } else
                {
                    // The target's value is read before switching and written back after the
                    // announcements. Online, that write goes through the target's remote
                    // write-and-readback path.
                    var value = item.Value;
                    _jetDoubleDataItem = item;
                    _jetDoubleDataItem.PropertyChanged += _eventHandler;

                    foreach (var propertyName in new[]
                    {
                        PropertyName,
                        PropertyTargetInfo,
                        PropertyUnit,
                        PropertyConnectionState,
                        PropertyCanEdit,
                        PropertyIsAvailable,
                        PropertyValue
                    })
                    {
                        NotifyPropertyChanged(propertyName);
                    }

                    item.Value = value;
                }
            }

            /// <summary>
            /// Re-raises every property change of the target under the same name on this item.
            /// </summary>
            private void OnBaseItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(e.PropertyName);
            }
        }
    }
}
