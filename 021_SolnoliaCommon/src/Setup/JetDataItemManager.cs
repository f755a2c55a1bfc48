/*
 * Keeps a registry of typed data items, each mirroring one parameter described by an
 * IJetDataItemInfo, with a default, an offline and an online copy of its value, and raises change
 * events for them. Items are built on demand by CreateJetDataItem. It first creates the items the
 * info lists as DependentUpon and, for bit and status items, the integer base item. It then picks
 * the concrete class from the info's type and enum data and registers the item in a dictionary and
 * a creation-order list. Each item takes its editability, availability, unit, accessors and target
 * info from the shared ISetupContext and follows its configuration, operating-state and connection
 * events. Value reads and writes use the online copy and the item's RemoteAccess while the context
 * reports a non-closed connection, and the offline copy otherwise; bit, status and attached
 * semi-virtual items forward to an int or double item instead of holding their own value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Jet32;
using System.Linq;

namespace Solnolia.Common.Setup
{
  /// <summary>
  /// Subclasses supply the item descriptions through GetDataItemInfos and the shared context
  /// through SetupContext; everything else here builds, looks up, reads and writes items from those
  /// two.
  /// </summary>
  public abstract class JetDataItemManager
  {
    #region private/protected types

    /// <summary>
    /// Holds the context and info, mirrors the context-derived states as notifying properties, and
    /// raises PropertyChanged plus, for the Value property only, ValueChanged.
    /// </summary>
    protected abstract class JetDataItemBase : IJetDataItemBase
    {
      /// <summary>
      /// These names are passed to NotifyPropertyChanged; PropertyValue is the one name that also
      /// triggers ValueChanged.
      /// </summary>
      protected const String PropertyName = "Name";
      protected const String PropertyUnit = "Unit";
      protected const String PropertyTargetInfo = "TargetInfo";
      protected const String PropertyConnectionState = "ConnectionState";
      protected const String PropertyIsAvailable = "IsAvailable";
      protected const String PropertyCanEdit = "CanEdit";
      protected const String PropertyValue = "Value";
      private readonly ISetupContext _context;
      private readonly IJetDataItemInfo _dataItemInfo;

      private String _unit = String.Empty;
      private String _targetInfo = String.Empty;
      private bool _canEdit;
      private bool _isAvailable;

      #region abstract methods

      public abstract bool Refresh();

      /// <summary>
      /// retryCount is the number of extra attempts after the first one.
      /// </summary>
      protected internal abstract void RefreshOnlineValue(int retryCount);

      #endregion

      #region constructor

      /// <summary>
      /// Both arguments are dereferenced here, so neither may be null. CanEdit starts from
      /// IsReadOnly and is then overwritten from the context. UpdateContextDependentStates is
      /// virtual and runs before any derived constructor body, so overrides see their own fields
      /// still at their default values.
      /// </summary>
      protected JetDataItemBase(ISetupContext context, IJetDataItemInfo dataItemInfo)
      {
        _context = context;
        _dataItemInfo = dataItemInfo;
        _canEdit = !dataItemInfo.IsReadOnly;
        _isAvailable = true;
        // Starts non-null so the list stays usable even if a context call below throws before
        // RemoteAccessList is assigned.
        RemoteAccessList = new List<IJet32RemoteAccess>();

        _context.ConfigurationChanged += OnConfigurationChanged;
        _context.OperatingStateChanged += OnOperatingStateChanged;
        _context.ConnectionStateChanged += OnConnectionStateChanged;
        UpdateContextDependentStates();
      }

      public override string ToString()
      {
        return String.Format("ID: {0} - {1}", ItemInfo.ID, GetType().FullName);
      }

      #endregion

      #region events/notification

      public event PropertyChangedEventHandler PropertyChanged;
      public event ValueChangedEventHandler ValueChanged;

      protected void NotifyValueChanged()
      {
        NotifyPropertyChanged(PropertyValue);
      }

      /// <summary>
      /// The handler is copied to a local before the null check so a concurrent unsubscribe cannot
      /// null it between check and call. The two notifications sit in separate try blocks: a
      /// throwing PropertyChanged handler is traced with the item ID and does not stop ValueChanged
      /// from being raised.
      /// </summary>
      protected virtual void NotifyPropertyChanged(String propertyName)
      {
        // notify property changed
        try
        {
          PropertyChangedEventHandler handler = PropertyChanged;
          if (handler != null)
          {
            handler(this, new PropertyChangedEventArgs(propertyName));
          }
        }
        catch (Exception ex)
        {
          Trace.TraceError(string.Format("{0}: {1}", ItemInfo.ID, ex));
        }

        // notify value changed
        try
        {
          // ValueChanged is raised only for the "Value" name, so OfflineValue's setter and
          // NotifyValueChanged both end up here.
          if (propertyName.Equals(PropertyValue) && ValueChanged != null)
          {
            var evt = new ValueChangedEventArgs(this);
            ValueChanged(this, evt);
          }
        }
        catch (Exception ex)
        {
          Trace.TraceError(string.Format("{0}: {1}", ItemInfo.ID, ex));
        }
      }

      protected virtual void OnConfigurationChanged(object src, EventArgs e)
      {
        UpdateContextDependentStates();
      }

      /// <summary>
      /// An operating-state change re-evaluates only whether the item may be edited.
      /// </summary>
      protected virtual void OnOperatingStateChanged(object src, EventArgs e)
      {
        CanEdit = _context.IsWriteable(ItemInfo);
      }

      /// <summary>
      /// Only a change to Open reads the device value, with one retry; a failed read is ignored so
      /// the ConnectionState notification and the CanEdit update below still happen.
      /// </summary>
      protected virtual void OnConnectionStateChanged(object sender, EventArgs args)
      {
        if (ConnectionState == JetConnectionState.Open)
        {
          try
          {
            RefreshOnlineValue(1);
          }
          catch
          {
            // ignore errors
          }
        }

        NotifyPropertyChanged(PropertyConnectionState);
        CanEdit = _context.IsWriteable(ItemInfo);
      }

      /// <summary>
      /// The assignments run in this order and share one try block, so if one context call throws,
      /// the later properties keep their previous values; for example, a throwing GetUnit leaves
      /// RemoteAccess, RemoteAccessList and TargetInfo unchanged. Each setter raises its own
      /// PropertyChanged only when the value differs.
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
          // workaround to suppress exception
        }
      }

      #endregion

      #region properties

      public IJetDataItemInfo ItemInfo
      {
        get { return _dataItemInfo; }
      }

      public virtual String Name
      {
        get { return _dataItemInfo.Name; }
      }

      public virtual String Unit
      {
        get { return _unit; }
        set
        {
          if (_unit != value)
          {
            _unit = value;
            NotifyPropertyChanged(PropertyUnit);
          }
        }
      }

      public virtual String TargetInfo
      {
        get { return _targetInfo; }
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
        get { return _isAvailable; }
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
      /// With no context the item reports Closed; JetDataItem and SemiVirtualDataItem override
      /// this.
      /// </summary>
      public virtual JetConnectionState ConnectionState
      {
        get
        {
          return _context != null ? _context.ConnectionState : JetConnectionState.Closed;
        }
      }

      /// <summary>
      /// Any state other than Closed counts as connected, so Value uses the online copy for states
      /// besides Open as well.
      /// </summary>
      protected bool IsConnected
      {
        get { return (ConnectionState != JetConnectionState.Closed); }
      }

      public virtual bool CanEdit
      {
        get { return _canEdit; }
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
      /// Assigned only by UpdateContextDependentStates from the context's default accessor, so it
      /// may be null.
      /// </summary>
      public virtual IJet32RemoteAccess RemoteAccess
      {
        get;
        private set;
      }

      public virtual IEnumerable<IJet32RemoteAccess> RemoteAccessList
      {
        get;
        private set;
      }

      #endregion

      protected ISetupContext Context
      {
        get { return _context; }
      }
    }

    /// <summary>
    /// Keeps three copies of one typed value: the default, the offline copy used while
    /// disconnected, and the online copy mirroring the device.
    /// </summary>
    protected class JetDataItem<T> : JetDataItemBase, IJetDataItem<T>
    {
      protected const String PropertyDefaultValue = "DefaultValue";
      private readonly bool _isVirtual;

      private T _defaultValue;
      private T _onlineValue;
      private T _offlineValue;
      /// <summary>
      /// Guards writes to _onlineValue from the Value setter, RefreshOnlineValue and the
      /// OnlineValue setter.
      /// </summary>
      private readonly object _syncWriteOnlineValue = new object();

      public JetDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo)
        : base(context, dataItemInfo)
      {
        // Items whose ID starts with "VIRT." are virtual: IsConnectable is false, so
        // ConnectionState reports Closed and their value lives in the offline copy.
        _isVirtual = dataItemInfo.ID.StartsWith("VIRT.");

        // All three copies start at the same default.
        _defaultValue = GetInitialValue(context.GetValueInfo(dataItemInfo));
        _offlineValue = _defaultValue;
        _onlineValue = _defaultValue;

        // add event listener to update control state
        foreach (String id in dataItemInfo.DependentUpon)
        {
          // Each dependency's ValueChanged triggers UpdateState on this item; the manager creates
          // dependencies before their dependents, so they exist when this runs.
          Context.GetDataItem(id).ValueChanged += OnValueChanged;
        }
      }

      /// <summary>
      /// The default is recomputed from the context only while the DriveSpecificLimits option is
      /// set, and the setter notifies only when the result differs.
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
      /// Only declared dependencies can be fetched; any other id throws ApplicationException, and a
      /// dependency whose type is not IJetDataItem&lt;V&gt; makes the cast throw.
      /// </summary>
      protected IJetDataItem<V> GetItem<V>(string id)
      {
        if (!ItemInfo.DependentUpon.Contains(id))
        {
          throw new ApplicationException(string.Format(
              "Missing dependency: '{0}' depends on '{1}'",
              ItemInfo.ID, id));
        }
        return (IJetDataItem<V>)Context.GetDataItem(id);
      }

      /// <summary>
      /// Exceptions from UpdateState are traced with the item ID and not rethrown into the
      /// dependency that raised the event.
      /// </summary>
      protected void OnValueChanged(object sender, ValueChangedEventArgs e)
      {
        try
        {
          UpdateState();
        }
        catch (Exception ex)
        {
          Trace.TraceError(string.Format("{0}: {1}", ItemInfo.ID, ex));
        }
      }
      /// <summary>
      /// No-op hook that subclasses override to recompute state when a dependency or the connection
      /// changes.
      /// </summary>
      protected virtual void UpdateState()
      {
      }

      /// <summary>
      /// The default comes from the info's DefaultValue text if it is non-empty, otherwise from the
      /// first enum option's value, otherwise default(T). Conversion uses the invariant culture, so
      /// "2.5" becomes 2.5 for a double on any machine. Text containing "[" and any failed
      /// conversion both leave default(T).
      /// </summary>
      protected virtual T GetInitialValue(IValueInfo valueInfo)
      {
        var result = default(T);

        if (valueInfo != null)
        {
          object defaultInfo = null;
          if (String.IsNullOrEmpty(valueInfo.DefaultValue) == false)
          {
            defaultInfo = valueInfo.DefaultValue;
          }
          else if (valueInfo.EnumItem != null) // use the first of the enum options
          {
            // An enum with no options makes First throw here.
            defaultInfo = valueInfo.EnumItem.Options.First().Value;
          }

          if (defaultInfo != null)
          {
            // Handle bool values like the others as they are read as an integer value from xml
            if (typeof(T) == typeof(bool))
            {
              int iVal;
              // Integer text becomes "True" only when greater than zero, so "1" gives true and "0"
              // gives false. A non-string value, such as an enum option value, is null after the
              // "as" cast and skips this step to reach ChangeType unchanged.
              if (int.TryParse(defaultInfo as string, out iVal))
                  defaultInfo = (iVal > 0).ToString();
            }

            if (!defaultInfo.ToString().Contains("[")) // don't try to convert static targets
            {
              try
              {
                result = (T)Convert.ChangeType(defaultInfo, typeof(T), CultureInfo.InvariantCulture);
              }
              catch
              {
              }
            }
          }
        }

        return result;
      }

      /// <summary>
      /// Accepts every value; numeric and enum subclasses narrow this.
      /// </summary>
      public virtual bool IsValidValue(T value)
      {
        return true;
      }

      #region IJetDataItem Members

      /// <summary>
      /// Non-connectable items report Closed, so Value uses the offline copy and the base
      /// connection handler skips the device read.
      /// </summary>
      public override JetConnectionState ConnectionState
      {
        get
        {
          if (false == IsConnectable) // if it is not a remote item -> handle it like offline
            return JetConnectionState.Closed;
          return base.ConnectionState;
        }
      }

      /// <summary>
      /// The base handler has already refreshed the online copy on Open. When the copies differ,
      /// Value now returns a different copy, so ValueChanged is raised; non-connectable items
      /// always raise it. UpdateState then runs so dependent state follows the new connection
      /// state.
      /// </summary>
      protected override void OnConnectionStateChanged(object sender, EventArgs args)
      {
        base.OnConnectionStateChanged(sender, args);

        // show the online value at the monitor again when the connection is established
        if (false == Equals(_offlineValue, _onlineValue) || !IsConnectable)
        {
          NotifyValueChanged();
        }

        UpdateState();
      }

      protected internal virtual bool IsConnectable
      {
        get { return !_isVirtual; }
      }

      public virtual T DefaultValue
      {
        get { return _defaultValue; }
        protected set
        {
          if (!Equals(_defaultValue, value))
          {
            _defaultValue = value;
            NotifyPropertyChanged(PropertyDefaultValue);
          }
        }
      }

      /// <summary>
      /// Reads return the copy selected by IsConnected.
      /// </summary>
      public virtual T Value
      {
        get { return IsConnected ? _onlineValue : _offlineValue; }
        set
        {
          bool bValueChanged = false;
          // While connected, the write and read-back run inside SyncUtilities.ExecuteSynchronized
          // on the shared lock object with TimeSpan500ms, and any exception from that call is
          // rethrown as TimeoutException naming the ID.
          if (IsConnected)
          {
            Action a = () =>
                       {
                         T oldValue = _onlineValue;
                         if (_isVirtual)
                         {
                           _onlineValue = value;
                         }
                         else
                         {
                           // write value to device
                           try
                           {
                             // A failed write is only traced; the read-back that follows decides
                             // the new online value.
                             RemoteAccess.WriteValue(value);
                           }
                           catch (Exception exception)
                           {
                             // Trace output here and below is written only when bSpecialDebug is
                             // true.
                             Trace.WriteLineIf(bSpecialDebug, string.Format("-*- MC019003: OldValue={0} -> _OnlineValue{1}. {2}", oldValue, _onlineValue, exception.ToString()));
                           }

                           // read the actual value from device
                           try
                           {
                             _onlineValue = RemoteAccess.ReadValue<T>();
                           }
                           catch (Exception exception)
                           {
                             // If the read-back fails, the online copy keeps its old value.
                             _onlineValue = oldValue;
                             Trace.WriteLineIf(bSpecialDebug, exception);
                           }
                         }

                         // Also true when the device kept or changed the requested value. With old
                         // 5 and request 10, a read-back of 8 notifies because 8 differs from 5. A
                         // read-back of 5 notifies because 5 differs from 10, so listeners see the
                         // value the device actually holds.
                         bValueChanged = !Equals(oldValue, _onlineValue) || !Equals(value, _onlineValue);
                         Trace.WriteLineIf(bSpecialDebug, string.Format("{0} - Online Assignment: {1} --> {2} --> {3}", ID, oldValue, value, _onlineValue));
                       };
            try
            {
              SyncUtilities.ExecuteSynchronized(_syncWriteOnlineValue, SyncUtilities.TimeSpan500ms, a);
            }
            catch (Exception ex)
            {
              throw new TimeoutException(string.Format("Timeout when setting value for {0}", ID), ex);
            }
          }
          else
          {
            Trace.WriteLineIf(bSpecialDebug, string.Format("{0} - Offline Assignment: {1} --> {2} ", ID, _offlineValue, value));
            // Offline assignment notifies only when the new value differs from the stored offline
            // copy.
            bValueChanged = !Equals(value, _offlineValue);
            _offlineValue = value;
          }

          if (bValueChanged)
          {
            NotifyValueChanged();
          }
        }
      }

      #endregion

      #region Refresh / RefreshOnlineValue

      /// <summary>
      /// Single attempt: failures are traced as a warning and reported as false instead of thrown.
      /// A virtual or not-open item returns without reading and still yields true.
      /// </summary>
      public override bool Refresh()
      {
        bool result = false;

        try
        {
          RefreshOnlineValue(0);
          result = true;
        }
        catch (Exception ex)
        {
          Trace.TraceWarning(ex.Message);
        }

        return result;
      }

      /// <summary>
      /// Reads only when the state is exactly Open.
      /// </summary>
      protected internal override void RefreshOnlineValue(int retryCount)
      {
        if (_isVirtual || ConnectionState != JetConnectionState.Open)
        {
          return;
        }

        // Negative counts are treated as zero, and the loop makes retryCount + 1 attempts. With
        // retryCount 1: attempt, 100 ms pause on failure, second attempt, then TimeoutException
        // wrapping the last error.
        retryCount = Math.Max(0, retryCount);
        for (int i = 0; i <= retryCount; i++)
        {
          try
          {
            bool bValueChanged = false;
            Action action = delegate
                            {
                              T oldValue = _onlineValue;
                              _onlineValue = RemoteAccess.ReadValue<T>();
                              bValueChanged = !Equals(oldValue, _onlineValue);
                            };

            SyncUtilities.ExecuteSynchronized(_syncWriteOnlineValue, SyncUtilities.TimeSpan500ms, action);

            if (bValueChanged)
            {
              // The notification is raised after the synchronized section has returned, not inside
              // it.
              NotifyValueChanged();
            }
          }
          catch(Exception ex)
          {
            if (i < retryCount)
            {
              Thread.Sleep(100);
            }
            else
            {
              throw new TimeoutException(
                  string.Format("RefreshOnlineValue: timeout when trying to update online value of item {0}", ID), ex);
            }
            continue;
          }

          break;
        }
      }

      /// <summary>
      /// The setter stores a value pushed from outside, for example from UpdateOnlineValue or
      /// SetValue, without touching the device. It takes a plain lock with no timeout and notifies
      /// only on change, after releasing the lock.
      /// </summary>
      protected internal virtual T OnlineValue
      {
        get { return _onlineValue; }
        set
        {
          // Virtual, non-connectable items ignore pushed online values.
          if (_isVirtual && !IsConnectable)
          {
            return;
          }

          bool bValueChanged = false;
          lock (_syncWriteOnlineValue)
          {
            bValueChanged = !Equals(_onlineValue, value);
            _onlineValue = value;
          }

          if (bValueChanged)
          {
            NotifyValueChanged();
          }
        }
      }

      protected internal virtual T OfflineValue
      {
        get
        {
          return _offlineValue;
        }
        set
        {
          if (!Equals(_offlineValue, value))
          {
            _offlineValue = value;
            // Raising PropertyValue also raises ValueChanged through NotifyPropertyChanged.
            NotifyPropertyChanged(PropertyValue);
          }
        }
      }

      #endregion

      #region IJetUpdateItem Members

      public String ID
      {
        get { return ItemInfo.ID; }
      }

      public String DataType
      {
        get { return ItemInfo.Type; }
      }

      /// <summary>
      /// U must be exactly T; for T int, even a small long value throws ArgumentException. After
      /// the check, ChangeType is an identity conversion.
      /// </summary>
      public void UpdateOnlineValue<U>(U value)
      {
        if (typeof(T) == typeof(U))
        {
          OnlineValue = (T)Convert.ChangeType(value, typeof(T));
        }
        else
        {
          throw new ArgumentException(string.Format("Type {0} expected, but was {1}.", typeof(T).Name, typeof(U).Name));
        }
      }

      #endregion

      public int CompareTo(IJetUpdateItem item)
      {
        // Ordinal comparison of IDs, so "A10" sorts before "A2".
        return string.Compare(ID, item.ID, StringComparison.Ordinal);
      }

      /// <summary>
      /// Only the offline copy is reset; the online copy keeps the device value.
      /// </summary>
      internal virtual void ResetToDefaultValue()
      {
        OfflineValue = DefaultValue;
      }
    }

    /// <summary>
    /// Exposes one bit of an int base item as a bool. All writes go through the base item's Value,
    /// so the base decides between offline copy and device write.
    /// </summary>
    protected class JetBitDataItem : JetDataItem<bool>
    {
      private readonly JetDataItem<int> _baseItem;
      private readonly int _bitmask;

      public JetBitDataItem(ISetupContext context, IJetBitItemInfo dataItemInfo)
        : base(context, dataItemInfo)
      {
        _baseItem = (JetDataItem<int>)Context.GetDataItem(dataItemInfo.BaseItem.ID);
        // Bit 3 gives mask 8. C# uses only the low five bits of the shift count, so Bit 33 would
        // give the same mask as Bit 1.
        _bitmask = 1 << dataItemInfo.Bit;

        // relay value changed events
        _baseItem.ValueChanged += (sender, args) => NotifyValueChanged();
      }

      public JetDataItem<int> BaseDataItem
      {
        get
        {
          return _baseItem;
        }
      }

      public override bool Value
      {
        get
        {
          // "!= 0" also sees bit 31, whose mask is negative.
          return (_baseItem.Value & _bitmask) != 0;
        }
        set
        {
          // Skips the base write when the bit already has the requested value. With base 13
          // (binary 1101) and mask 8, setting false writes 13 & ~8 = 5, and setting true on 5
          // writes 13.
          if (value != Value)
          {
            int intValue = _baseItem.Value;
            if (value)
            {
              intValue |= _bitmask;
            }
            else
            {
              intValue &= ~_bitmask;
            }
            _baseItem.Value = intValue;
          }
        }
      }

      // The cached copies are the bit of the base item's copies, as for Value.
      protected internal override bool OnlineValue
      {
        get { return (_baseItem.OnlineValue & _bitmask) != 0; }
        // Read-modify-write on the base copy; the base setter notifies only on change, and the
        // relay above then notifies this item.
        set { _baseItem.OnlineValue = value ? _baseItem.OnlineValue | _bitmask : _baseItem.OnlineValue & ~_bitmask; }
      }

      protected internal override bool OfflineValue
      {
        get { return (_baseItem.OfflineValue & _bitmask) != 0; }
        set { _baseItem.OfflineValue = value ? _baseItem.OfflineValue | _bitmask : _baseItem.OfflineValue & ~_bitmask; }
      }

      protected internal override void RefreshOnlineValue(int retryCount)
      {
        // Refreshing the base item means one device read updates every bit item on that base.
        _baseItem.RefreshOnlineValue(retryCount);
      }
    }

    /// <summary>
    /// A bit item that also carries enum options from its info.
    /// </summary>
    protected class JetBitEnumDataItem : JetBitDataItem, IJetEnumDataItem
    {
      public JetBitEnumDataItem(ISetupContext context, IJetBitItemInfo dataItemInfo)
        : base(context, dataItemInfo)
      {
        // nothing to do
      }

      public IJetEnumItem EnumItem
      {
        get { return ItemInfo.ValueInfo.EnumItem; }
      }

      public IEnumerable<IJetEnumOption> ValidEnumOptions
      {
        // Returns a new list on each call, so changing the returned list does not alter the info's
        // options.
        get { return new List<IJetEnumOption>(ItemInfo.ValueInfo.EnumItem.Options); }
      }
    }

    /// <summary>
    /// Read-only bool that is true when the base int equals one enum option's value. With a status
    /// value of 2, a base value of 2 gives true and 3 gives false.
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

        // relay property changed event
        _baseItem.PropertyChanged += OnBaseItemPropertyChanged;
      }

      public JetDataItem<int> BaseDataItem
      {
        get
        {
          return _baseItem;
        }
      }

      public override bool Value
      {
        get
        {
          return _baseItem.Value == _statusValue;
        }
        set
        {
          // Status items cannot be written; any assignment throws.
          throw new ApplicationException("Cannot set the value for status item " + ItemInfo.ID);
        }
      }

      // The cached copies are read from the base item's copies, as for Value.
      protected internal override bool OnlineValue
      {
        get { return _baseItem.OnlineValue == _statusValue; }
      }

      protected internal override bool OfflineValue
      {
        get { return _baseItem.OfflineValue == _statusValue; }
      }

      protected internal override void RefreshOnlineValue(int retryCount)
      {
        _baseItem.RefreshOnlineValue(retryCount);
      }

      /// <summary>
      /// The name is compared with the base's PropertyValue constant, which is the same string this
      /// class uses.
      /// </summary>
      private void OnBaseItemPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
        if (e.PropertyName.Equals(PropertyValue))
        {
          NotifyPropertyChanged(PropertyValue);
        }
      }
    }

    /// <summary>
    /// Adds a minimum and maximum read from the value info, a text summary of the limits in
    /// ValueDetails, and a range check. Only int and double get parsed limits; other T keep the
    /// full range from NumberUtilities.
    /// </summary>
    protected class JetNumericDataItem<T> : JetDataItem<T>, IJetNumericDataItem<T> where T : IComparable<T>
    {
      protected const String PropertyMinValue = "MinValue";
      protected const String PropertyMaxValue = "MaxValue";
      protected const String PropertyValueDetails = "ValueDetails";
      protected const String MIN_MAX_DEF_TPLT = "min: {0}, max: {1}, default: {2}";

      private T _minValue;
      private T _maxValue;
      private String _valueDetails;

      /// <summary>
      /// The base constructor may already have run UpdateMinMax through the
      /// UpdateContextDependentStates override when DriveSpecificLimits is set. The fields are
      /// reset to the full range here and recomputed.
      /// </summary>
      public JetNumericDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo) : base(context, dataItemInfo)
      {
        _minValue = NumberUtilities.GetMinValue<T>();
        _maxValue = NumberUtilities.GetMaxValue<T>();
        _valueDetails = string.Empty;
        UpdateMinMax();
      }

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
      /// Dispatches on T because the parse function and fallback limits depend on the type.
      /// UpdateValueDetails runs explicitly because the MinValue and MaxValue setters notify, and
      /// so rebuild the text, only when a limit actually changed.
      /// </summary>
      protected void UpdateMinMax()
      {
        var valueInfo = Context.GetValueInfo(ItemInfo);

        if (typeof (T) == typeof (int))
        {
          UpdateMinMax<int>(valueInfo, NumberUtilities.TryParseInt, int.MinValue, int.MaxValue);
        }
        else if (typeof (T) == typeof (double))
        {
          UpdateMinMax<double>(valueInfo, NumberUtilities.TryParseDouble, double.MinValue, double.MaxValue);
        }
        UpdateValueDetails();
      }

      private delegate bool TryParse<S>(String input, out S output);

      /// <summary>
      /// A missing value info or an unparsable limit falls back to the full range of S. For int, a
      /// MinValue of "-10" with an unparsable MaxValue gives the range -10 to int.MaxValue, shown
      /// as "min: -10, max: -, default: ...".
      /// </summary>
      private void UpdateMinMax<S>(IValueInfo valueInfo, TryParse<S> tryParseFct, S defaultMinValue, S defaultMaxValue)
      {
        S value;
        if (valueInfo != null && tryParseFct(valueInfo.MinValue, out value))
        {
          MinValue = (T)Convert.ChangeType(value, typeof(T));
        }
        else
        {
          MinValue = (T)Convert.ChangeType(defaultMinValue, typeof(T));
        }

        if (valueInfo != null && tryParseFct(valueInfo.MaxValue, out value))
        {
          MaxValue = (T)Convert.ChangeType(value, typeof(T));
        }
        else
        {
          MaxValue = (T)Convert.ChangeType(defaultMaxValue, typeof(T));
        }
      }

      public T MinValue
      {
        get { return _minValue; }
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
        get { return _maxValue; }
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
      /// Limit and default changes rebuild ValueDetails. With the "MotionSetupExtendedTooltip" beta
      /// switch, Value changes rebuild it too, because the text then includes the value. The
      /// ValueDetails notification matches none of these names, so it causes no further rebuild.
      /// </summary>
      protected override void NotifyPropertyChanged(string propertyName)
      {
        base.NotifyPropertyChanged(propertyName);

        if (propertyName.Equals(PropertyMinValue) ||
            propertyName.Equals(PropertyMaxValue) ||
            propertyName.Equals(PropertyDefaultValue))
        {
          UpdateValueDetails();
        }

        if (SpecialOptions.BetaSwitches.IsEnabled("MotionSetupExtendedTooltip") && propertyName.Equals(PropertyValue))
        {
          UpdateValueDetails();
        }
      }

      /// <summary>
      /// Limits at the type's extremes print as "-". For int with min int.MinValue, max 100 and
      /// default 5, the result is "min: -, max: 100, default: 5". Types other than int and double
      /// give an empty string.
      /// </summary>
      protected virtual String GetMinMaxDefaultInfo()
      {
        String result = string.Empty;

        if (typeof(T) == typeof(int))
        {
          var min = (int)Convert.ChangeType(MinValue, typeof(int));
          var max = (int)Convert.ChangeType(MaxValue, typeof(int));
          var def = (int)Convert.ChangeType(DefaultValue, typeof(int));
          result = String.Format(MIN_MAX_DEF_TPLT, (min == int.MinValue) ? "-" : Convert.ToString(min), (max == int.MaxValue) ? "-" : Convert.ToString(max), Convert.ToString(def));
        }
        else if (typeof(T) == typeof(double))
        {
          var min = (double)Convert.ChangeType(MinValue, typeof(double));
          var max = (double)Convert.ChangeType(MaxValue, typeof(double));
          var def = (double)Convert.ChangeType(DefaultValue, typeof(double));
          min = NumberUtilities.Round4(min);
          max = NumberUtilities.Round4(max);
          def = NumberUtilities.Round4(def);
          result = String.Format(MIN_MAX_DEF_TPLT, (min == double.MinValue) ? "-" : NumberUtilities.DoubleToString(min), (max == double.MaxValue) ? "-" : NumberUtilities.DoubleToString(max), NumberUtilities.DoubleToString(def));
        }

        return result;
      }

      protected virtual void UpdateValueDetails()
      {
        ValueDetails = GetMinMaxDefaultInfo();
        if (SpecialOptions.BetaSwitches.IsEnabled("MotionSetupExtendedTooltip"))
        {
          // Value here is whichever copy the connection state currently selects.
          ValueDetails += String.Format("\nValue: {0}", Value);
        }
      }

      public String ValueDetails
      {
        get { return _valueDetails; }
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
      /// Doubles are compared after NumberUtilities.Round4 is applied to the value and both limits.
      /// Other types use inclusive bounds: "&gt; -1" means at least the minimum and "&lt; 1" means
      /// at most the maximum, so with limits 0 and 10 the value 10 passes and 11 fails.
      /// </summary>
      public override bool IsValidValue(T value)
      {
        if (typeof(T) == typeof(double))
        {
          var val = (double)Convert.ChangeType(value, typeof(double));
          var min = (double)Convert.ChangeType(MinValue, typeof(double));
          var max = (double)Convert.ChangeType(MaxValue, typeof(double));

          val = NumberUtilities.Round4(val);
          var minVal = NumberUtilities.Round4(min);
          var maxVal = NumberUtilities.Round4(max);

          return (minVal <= val && val <= maxVal);
        }
        else
        {
          return (value.CompareTo(_minValue) > -1 && value.CompareTo(_maxValue) < 1);
        }
      }
    }

    protected class JetIntDataItem : JetNumericDataItem<int>
    {
      public JetIntDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo) : base(context, dataItemInfo)
      {
      }
    }

    protected class JetDoubleDataItem : JetNumericDataItem<double>
    {
      public JetDoubleDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo) : base(context, dataItemInfo)
      {
      }
    }

    /// <summary>
    /// The valid values are the current option set, initially all enum options. Membership in that
    /// set replaces the numeric range check, and the limits text is suppressed.
    /// </summary>
    protected class JetIntEnumDataItem : JetIntDataItem, IJetIntEnumDataItem
    {
      protected const String PropertyValidEnumOptions = "ValidEnumOptions";

      private IEnumerable<IJetEnumOption> _validOptions;

      public JetIntEnumDataItem(ISetupContext context, IJetDataItemInfo dataItemInfo)
        : base(context, dataItemInfo)
      {
        _validOptions = EnumItem.Options;
      }

      public virtual IJetEnumItem EnumItem
      {
        get { return ItemInfo.ValueInfo.EnumItem; }
      }

      /// <summary>
      /// Equals here is the collection's own equality, so for a list a new instance with the same
      /// options still counts as a change.
      /// </summary>
      public virtual IEnumerable<IJetEnumOption> ValidEnumOptions
      {
        get { return _validOptions; }
        set
        {
          if (Equals(_validOptions, value) == false)
          {
            // The value is captured before the options are replaced so it can be checked against
            // the new set.
            int value_offline = Value;
            _validOptions = value;
            NotifyPropertyChanged(PropertyValidEnumOptions);
            if (IsValidValue(value_offline) == false)
            {
              // Only while offline, an out-of-set value is moved to the first valid option, or to
              // 0 when the set is empty. With options {1,2,3} changed to {2,3} and value 1, the
              // value becomes 2. Online values are left as they are.
              if (ConnectionState == JetConnectionState.Closed)
              { // offline mode
                List<IJetEnumOption> validOptions = _validOptions.ToList();
                Value = validOptions.Any() ? validOptions.First().Value : 0;
              }
            }
          }
        }
      }

      public override bool IsValidValue(int value)
      {
        // An empty option set makes every value invalid.
        return ValidEnumOptions.Any(e => e.Value == value);
      }

      protected override string GetMinMaxDefaultInfo()
      {
        return string.Empty;
      }

      /// <summary>
      /// When no options are valid, the offline copy stays at the default even if that default is
      /// not a valid option.
      /// </summary>
      internal override void ResetToDefaultValue()
      {
        base.ResetToDefaultValue();

        // if default value is not valid anymore set it to the first valid value
        if (IsValidValue(DefaultValue) == false && ValidEnumOptions.Any())
        {
          OfflineValue = ValidEnumOptions.First().Value;
        }
      }
    }

    /// <summary>
    /// A double item that SetItem can attach to another JetDoubleDataItem. While attached, name,
    /// unit, states, accessor and all value copies are read from and written to that item, and its
    /// property changes are re-raised as this item's own. When detached, the item falls back to its
    /// own state.
    /// </summary>
    protected abstract class SemiVirtualDataItem : JetDoubleDataItem
    {
      /// <summary>
      /// Kept in a field so SetItem can unsubscribe the same delegate instance it subscribed.
      /// </summary>
      private readonly PropertyChangedEventHandler _eventHandler;
      private JetDoubleDataItem _jetDoubleDataItem;

      protected SemiVirtualDataItem(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo)
        : base(itemMgr, dataItemInfo)
      {
        _eventHandler = OnBaseItemPropertyChanged;
        // The handler is assigned before UpdateState runs, so a SetItem call made from UpdateState
        // subscribes a real handler.
        UpdateState();
      }

      public override String Name
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.Name;
          return base.Name;
        }
      }

      public override String TargetInfo
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.TargetInfo;
          return base.TargetInfo;
        }
      }

      public override String Unit
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.Unit;
          return base.Unit;
        }
      }

      public override JetConnectionState ConnectionState
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.ConnectionState;
          return base.ConnectionState;
        }
      }

      public override bool CanEdit
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.CanEdit;
          return base.CanEdit;
        }
      }

      public override bool IsAvailable
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.IsAvailable;
          return base.IsAvailable;
        }
      }

      public override IJet32RemoteAccess RemoteAccess
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.RemoteAccess;
          return base.RemoteAccess;
        }
      }

      protected internal override bool IsConnectable
      {
        // A detached item is not connectable, so the inherited ConnectionState reports Closed and
        // its own offline copy is used.
        get { return null != _jetDoubleDataItem; }
      }

      protected internal override double OnlineValue
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.OnlineValue;
          return base.OnlineValue;
        }
        set
        {
          if (null == _jetDoubleDataItem)
          {
            base.OnlineValue = value;
            return;
          }
          _jetDoubleDataItem.OnlineValue = value;
        }
      }

      protected internal override double OfflineValue
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.OfflineValue;
          return base.OfflineValue;
        }
        set
        {
          if (null == _jetDoubleDataItem)
          {
            base.OfflineValue = value;
            return;
          }
          _jetDoubleDataItem.OfflineValue = value;
        }
      }

      public override double Value
      {
        get
        {
          if (null != _jetDoubleDataItem)
            return _jetDoubleDataItem.Value;
          return base.Value;
        }
        set
        {
          if (null == _jetDoubleDataItem)
          {
            base.Value = value;
            return;
          }
          _jetDoubleDataItem.Value = value;
        }
      }

      /// <summary>
      /// Re-attaching the same item does nothing. Passing null detaches without raising any
      /// notification.
      /// </summary>
      protected void SetItem(JetDoubleDataItem item)
      {
        if (item == _jetDoubleDataItem)
          return;

        if (null != _jetDoubleDataItem)
          _jetDoubleDataItem.PropertyChanged -= _eventHandler;            // remove listener

        if (null == item)
        {
          _jetDoubleDataItem = null;
          return;
        }

        // The new item's current value is read here and written back to it below.
        double value = item.Value;

        _jetDoubleDataItem = item;
        _jetDoubleDataItem.PropertyChanged += _eventHandler;

        foreach (var propertyName in new [] {PropertyName, PropertyTargetInfo,PropertyUnit,
                            PropertyConnectionState,PropertyCanEdit, PropertyIsAvailable, PropertyValue})
        {
          // Every mirrored property is announced, because each one now comes from the new item;
          // the Value announcement also raises ValueChanged.
          NotifyPropertyChanged(propertyName);
        }

        // Goes through the attached item's Value setter. While connected, this writes the value to
        // the device and reads it back, notifying if the device returns something else. While
        // offline, the unchanged value raises nothing.
        item.Value = value;  // force update
      }

      /// <summary>
      /// Re-raises every property name, so a Value change of the attached item also raises this
      /// item's ValueChanged.
      /// </summary>
      private void OnBaseItemPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
        NotifyPropertyChanged(e.PropertyName);
      }
    }

    #endregion

    /// <summary>
    /// Gates the diagnostic trace lines in the Value setter.
    /// </summary>
    private static readonly bool bSpecialDebug = false;
    /// <summary>
    /// Both collections are accessed under syncCreateItem in CreateJetDataItem and LookUpItem. The
    /// list keeps creation order, which puts dependencies and base items before the items that need
    /// them.
    /// </summary>
    private readonly Dictionary<String, JetDataItemBase> items;
    private readonly List<JetDataItemBase> itemsInOrderOfCreation;
    private readonly object syncCreateItem = new object();

    #region initialization

    protected JetDataItemManager()
    {
      items = new Dictionary<string, JetDataItemBase>();
      itemsInOrderOfCreation = new List<JetDataItemBase>();
    }

    /// <summary>
    /// Resets only offline copies, in creation order. A base int item is reset before its bit
    /// items, and each bit item then writes its own default into its bit of the base's offline
    /// copy. Items of types other than int, double, bool and string are skipped.
    /// </summary>
    public void ResetToDefaultValues()
    {
      foreach (var item in itemsInOrderOfCreation)
      {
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

    #endregion

    #region public interface

    public abstract IEnumerable<IJetDataItemInfo> GetDataItemInfos();

    /// <summary>
    /// Checks only items already created, not the available infos.
    /// </summary>
    public virtual bool Exists(String jetID)
    {
      return LookUpItem(jetID) != null;
    }

    protected abstract ISetupContext SetupContext { get; }

    /// <summary>
    /// Returns null for an ID that has not been created yet; it never creates an item.
    /// </summary>
    public virtual IJetDataItemBase this[String jetID]
    {
      get
      {
        return LookUpItem(jetID);
      }
    }

    /// <summary>
    /// Double-checked creation: the first lookup runs under the lock as well, the second inside
    /// the inner lock. An ID with no matching info returns null instead of throwing.
    /// </summary>
    public IJetDataItemBase CreateItem(String jetID)
    {
      IJetDataItemBase result = null;
      // The lock is reentrant, so the nested lock here and the recursive CreateJetDataItem calls
      // on the same thread do not block. IDs are matched with case-sensitive Equals.
      lock (syncCreateItem)
      {
      if (items.ContainsKey(jetID))
      {
        result = items[jetID];
      }
      else
      {
        lock (syncCreateItem)
        {
          if (items.ContainsKey(jetID))
          {
            result = items[jetID];
            return result;
          }

          if (GetDataItemInfos().Any(i => i.ID.Equals(jetID)))
          {
            CreateJetDataItem(jetID);
            result = (items.ContainsKey(jetID)) ? items[jetID] : null;
          }
        }
      }
      }
      return result;
    }

    /// <summary>
    /// Single throws when no info, or more than one, has this ID.
    /// </summary>
    public IJetDataItemInfo GetDataItemInfo(String id)
    {
      return GetDataItemInfos().Single(item => item.ID.Equals(id));
    }

    /// <summary>
    /// Bit and status infos map to their base item's ID; any other info maps to its own ID, which
    /// CreateJetDataItem treats as having no base.
    /// </summary>
    private String GetBaseItemID(IJetDataItemInfo jetDataItemInfo)
    {
      var retval = jetDataItemInfo.ID;
      if (jetDataItemInfo is IJetBitItemInfo)
      {
        retval = ((IJetBitItemInfo) jetDataItemInfo).BaseItem.ID;
      }
      else if (jetDataItemInfo is IJetStatusItemInfo)
      {
        retval = ((IJetStatusItemInfo)jetDataItemInfo).BaseItem.ID;
      }
      return retval;
    }
    #endregion

    /// <summary>
    /// The DependentUpon graph must not contain a cycle: an item is registered only after all its
    /// dependencies, so a cycle keeps recursing. An unknown ID throws from GetDataItemInfo.
    /// </summary>
    protected IJetDataItemBase CreateJetDataItem(String jetID)
    {
      lock (syncCreateItem)
      {
        if (Exists(jetID))
        {
          return this[jetID];
        }

        IJetDataItemInfo jetDataItemInfo = GetDataItemInfo(jetID);

        // add dependent upon items first
        foreach (String id in jetDataItemInfo.DependentUpon)
        {
          CreateJetDataItem(id);
        }

        // add base item first
        string baseItemID = GetBaseItemID(jetDataItemInfo);
        if (!jetDataItemInfo.ID.Equals(baseItemID))
        {
          // The base is created through this same path, so it is registered in both collections
          // before the bit or status item looks it up.
          CreateJetDataItem(baseItemID);
        }

        // now create the item itself
        var item = CreateJetDataItem(jetDataItemInfo);
        
        // Runs before registration, so lookups for this ID still return null during InitDataItem.
        InitDataItem(item);

        // add item to dictionary
        items.Add(item.ItemInfo.ID, item);
        itemsInOrderOfCreation.Add(item);
        return item;
      }
    }

    protected bool IsEnumDataItem(IJetDataItemInfo itemInfo)
    {
      return (itemInfo.ValueInfo != null && itemInfo.ValueInfo.EnumItem != null);
    }

    /// <summary>
    /// int becomes an enum or plain int item, and double becomes a double item. bool requires a bit
    /// info (enum or plain) or a status info, and anything else throws; string becomes a plain
    /// item. Any other type throws ArgumentException. Type names are compared case-sensitively.
    /// </summary>
    protected virtual JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
    {
      JetDataItemBase item=null;
      if (JetDataItemUtilities.IsIntType(itemInfo))
      {
        if (IsEnumDataItem(itemInfo))
        {
          item = new JetIntEnumDataItem(SetupContext, itemInfo);
        }
        else
        {
          item = new JetIntDataItem(SetupContext, itemInfo);
        }
      }
      else if (JetDataItemUtilities.IsDoubleType(itemInfo))
      {
        item = new JetDoubleDataItem(SetupContext, itemInfo);
      }
      else if (itemInfo.Type.Equals("bool"))
      {
        // Ensure that the base item exists. If it doesn't this will create it.
        var baseItem = GetBaseItem(itemInfo);
        if (itemInfo is IJetBitItemInfo)
        {
          if (IsEnumDataItem(itemInfo))
          {
            item = new JetBitEnumDataItem(SetupContext, (IJetBitItemInfo)itemInfo);
          }
          else
          {
            item = new JetBitDataItem(SetupContext, (IJetBitItemInfo)itemInfo);
          }
        }
        else if (itemInfo is IJetStatusItemInfo)
        {
          item = new JetStatusDataItem(SetupContext, (IJetStatusItemInfo)itemInfo);
        }
        else
        {
          throw new ArgumentException("Unexpected Bool DataItem: " + itemInfo.ID);
        }
      }
      else if (itemInfo.Type.Equals("string"))
      {
        item = new JetDataItem<string>(SetupContext, itemInfo);
      }
      else
      {
        throw new ArgumentException("Illegal ID for JetDataItem: " + itemInfo.ID);
      }
      return item;
    }

    protected virtual void InitDataItem(JetDataItemBase dataItem)
    {
    }

    protected ICollection<IJetDataItemBase> GetRequiredUpdateDataItems(IJetDataItemBase dataItem)
    {
      var items = new HashSet<IJetDataItemBase>();
      CollectRequiredUpdateDataItems(dataItem, ref items);
      return items;
    }

    /// <summary>
    /// The set both collects the items and stops revisits, so shared or circular dependencies are
    /// handled once. Each dependency must already be created, because the indexer returns null for
    /// unknown IDs.
    /// </summary>
    private void CollectRequiredUpdateDataItems(IJetDataItemBase dataItem, ref HashSet<IJetDataItemBase> list)
    {
      IJetDataItemBase baseDataItem = dataItem;
      if (dataItem is JetBitDataItem)
      {
        baseDataItem = ((JetBitDataItem) dataItem).BaseDataItem;
      }
      else if (dataItem is JetStatusDataItem)
      {
        baseDataItem = ((JetStatusDataItem)dataItem).BaseDataItem;
      }
      if (false == list.Contains(baseDataItem))
      {
        list.Add(baseDataItem);
        foreach (var id in baseDataItem.ItemInfo.DependentUpon)
        {
          var linkedItemMgr = this[id];
          if (false == list.Contains(linkedItemMgr))
          {
            CollectRequiredUpdateDataItems(linkedItemMgr, ref list);
          }
        }
      }
    }

    /// <summary>
    /// Creates the item if needed and refreshes it once. A failed refresh is swallowed, so the
    /// returned online copy may be stale. The cast throws if the item is not a
    /// JetDataItem&lt;T&gt;.
    /// </summary>
    protected T GetValue<T>(IJetDataItemInfo parameter, bool online)
    {
      var jetItem = (JetDataItem<T>)CreateJetDataItem(parameter.ID);
      jetItem.Refresh();

      // Non-connectable items always answer with their offline copy.
      if (!online || !jetItem.IsConnectable)
      {
        return jetItem.OfflineValue;
      }

      return jetItem.OnlineValue;
    }

    /// <summary>
    /// The online flag, not the current connection state, decides the path. The online path writes
    /// and reads back directly through RemoteAccess, outside the synchronized section that Value
    /// uses. Any failure is swallowed, leaving the online copy unchanged, and a null RemoteAccess
    /// writes nothing.
    /// </summary>
    protected void SetValue<T>(IJetDataItemInfo parameter, T value, bool online)
    {
      var jetItem = (JetDataItem<T>)CreateJetDataItem(parameter.ID);

      if (online && jetItem.IsConnectable)
      {
        try
        {
          if (jetItem.RemoteAccess != null)
          {
            jetItem.RemoteAccess.WriteValue(value);
            jetItem.OnlineValue = jetItem.RemoteAccess.ReadValue<T>();
          }
        }
        catch (Exception)
        {
          
        }
      }
      else
      {
        jetItem.OfflineValue = value;
      }
    }

    protected JetDataItemBase GetDataItem(String jetID)
    {
      return LookUpItem(jetID);
    }

    /// <summary>
    /// Uses the same lock as creation, so a lookup never sees the dictionary mid-change.
    /// </summary>
    private JetDataItemBase LookUpItem(String jetID)
    {
      lock (syncCreateItem)
      {
        JetDataItemBase item;
        return items.TryGetValue(jetID, out item) ? item : null;
      }
    }

    protected List<JetDataItemBase> DataItems
    {
      get
      {
        // Returns a copy, so callers can iterate while new items are being created.
        return new List<JetDataItemBase>(itemsInOrderOfCreation);
      }
    }

    /// <summary>
    /// The base item must be a JetDataItem&lt;int&gt;; otherwise the final cast throws.
    /// </summary>
    private JetDataItem<int> GetBaseItem(IJetDataItemInfo dataItemInfo)
    {
      String baseItemId = GetBaseItemID(dataItemInfo);
      if (!items.ContainsKey(baseItemId))
      {
        IJetDataItemInfo baseItem = GetDataItemInfo(baseItemId);
        JetDataItem<int> baseJetItem = new JetDataItem<int>(SetupContext, baseItem);
        items.Add(baseItemId, baseJetItem);
      }

      return (JetDataItem<int>)items[baseItemId];
    }
  }
}
