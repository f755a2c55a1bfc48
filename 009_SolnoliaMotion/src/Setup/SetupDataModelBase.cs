/*
 * Forms the common base of setup models: a JetDataItemManager that also answers from a config
 * model, holds one current Jet32 connection and forwards its state events. Subclasses decide
 * support, writeability, units and accessors, and the base picks the default accessor for Read and
 * Write. It builds STX accessors from the ApiReference. Changes in the config model, the
 * ApiReference and the connection all end in SetupContext.NotifyConfigurationChanged. Named groups
 * created here cache data items and register with the connection's cyclic update while enabled.
 * Configure must run before JetModule is set; until then the connection is the Jet32Dummy
 * instance.
 */
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Setup;
using Solnolia.Motion.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

// ReSharper disable CheckNamespace
namespace Solnolia.Motion.Setup
// ReSharper restore CheckNamespace
{
  /// <summary>
  /// Represents the common base for all setup data models
  /// </summary>
  public abstract class SetupDataModelBase : JetDataItemManager, IDisposable
  {
    #region internal class JetDataItemGroup
    /// <summary>
    /// Implements group operations that are only available in setup DataModels
    /// </summary>
    protected class JetDataItemGroup : IJetDataItemGroup, IJetUpdateGroup
    {
      /// <summary>
      /// Shared by every group and increased once per constructed group, so ToString shows the
      /// running total rather than a per-group number.
      /// </summary>
      private static int _uid;
      private readonly SetupDataModelBase _dataModel;
      private readonly Dictionary<string, IJetDataItemBase> _items;
      /// <summary>
      /// The set handed to the cyclic update through Items; it holds update items, not the bit or
      /// status items that were requested.
      /// </summary>
      private readonly HashSet<IJetUpdateItem> _updateSet;
      private IJet32Connection _jet32Connection;
      private bool _cyclicUpdateEnabled;

      /// <summary>
      /// A new group has no connection and cyclic update off; CreateGroup assigns the connection
      /// right after construction.
      /// </summary>
      internal JetDataItemGroup(string name, SetupDataModelBase dataModel)
      {
        _uid++;
        Name = name;
        _dataModel = dataModel;
        _cyclicUpdateEnabled = false;
        _items = new Dictionary<string, IJetDataItemBase>();
        _updateSet = new HashSet<IJetUpdateItem>();
      }

      public override string ToString()
      {
        var txt = $@"{_dataModel.Name} - '{Name}' - #Items: {_items.Count} - #UpdateItems: {_updateSet.Count} (UID: {_uid})";
        return txt;
      }

      #region ---Implementation of IJetUpdateGroup

      public ICollection<IJetUpdateItem> Items
      {
        get { return _updateSet; }
      }
      public IJet32Connection Jet32Connection
      {
        get { return _jet32Connection; }
        set
        {
          // Registration moves from the old connection to the new one only while cyclic update is
          // enabled; assigning the same instance does nothing.
          if (!ReferenceEquals(_jet32Connection, value))
          {
            if (_jet32Connection != null && CyclicUpdateEnabled)
            {
              _jet32Connection.CyclicUpdate.RemoveGroup(this);
            }
            _jet32Connection = value;
            if (_jet32Connection != null && CyclicUpdateEnabled)
            {
              _jet32Connection.CyclicUpdate.AddGroup(this);
            }
          }
        }
      }
      public bool IsCyclicUpdateActive
      {
        // Needs both the flag and a model connection whose state is anything other than
        // Disconnected.
        get { return CyclicUpdateEnabled && _dataModel.Connected; }
      }
      #endregion

      #region ---Implementation of IJetDataItemInfoSource

      public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
      {
        return _dataModel.GetDataItemInfos();
      }
      public IJetDataItemInfo GetDataItemInfo(string jetID)
      {
        return _dataModel.GetDataItemInfo(jetID);
      }

      #endregion

      #region ---Implementation of ISetupDataSource

      /// <summary>
      /// Items are created lazily on the first request for an ID and then cached. The lock guards
      /// both _items and _updateSet, because RebuildUpdateSet can run from the CyclicUpdateEnabled
      /// setter.
      /// </summary>
      public IJetDataItemBase GetDataItem(string jetID)
      {
        lock (this)
        {
          if (!_items.Keys.Contains(jetID))
          {
            var item = _dataModel.CreateJetDataItem(jetID);
            _items.Add(jetID, item);
            AddToUpdateSet(item);
          }
          return _items[jetID];
        }
      }
      /// <summary>
      /// Builds up the list of all variables that must be updated cyclically
      /// </summary>
      private void RebuildUpdateSet()
      {
        lock (this)
        {
          _updateSet.Clear();
          foreach (var item in _items.Values)
          {
            AddToUpdateSet(item);
          }
        }
      }
      /// <summary>
      /// Requested bit and status items are mapped to their underlying word item only for the
      /// duplicate check. What gets added is the set GetRequiredUpdateDataItems returns for the
      /// original item, keeping only entries that have a RemoteAccess, since only those can be read
      /// cyclically.
      /// </summary>
      private void AddToUpdateSet(IJetDataItemBase item)
      {
        // if this is a bit item we need to add the underlying word item instead
        IJetDataItemBase baseItem = item;
        if (item is JetDataItemManager.JetBitDataItem)
        {
          baseItem = ((JetDataItemManager.JetBitDataItem)item).BaseDataItem;
        }
        else if (item is JetDataItemManager.JetStatusDataItem)
        {
          baseItem = ((JetDataItemManager.JetStatusDataItem)item).BaseDataItem;
        }
        // Make sure there is no double entry!
        if (_updateSet.Any(i => i.Equals(baseItem)))
        {
          return;
        }
        // Take any additional data items that may be required by availability info
        var dependantItemSet = _dataModel.GetRequiredUpdateDataItems(item);
        // but take only items that can really act as an IJetUpdateItem!
        foreach (var dependantItem in dependantItemSet)
        {
          var updateItem = (IJetUpdateItem)dependantItem;
          if (updateItem.RemoteAccess != null)
          {
            _updateSet.Add(updateItem);
          }
        }
      }

      /// <summary>
      /// For each element the index item is written first and the value item read afterwards, so
      /// the order of the two calls matters. The array holds idxTo - idxFrom + 1 values: idxFrom 3
      /// and idxTo 5 write 3, 4 and 5 and return three values.
      /// </summary>
      public T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
      {
        var indexItem = (IJetDataItem<int>)_dataModel.CreateJetDataItem(indexJetID);
        var valueItem = (IJetDataItem<T>)_dataModel.CreateJetDataItem(dataJetID);
        var arr = new T[1 + idxTo - idxFrom];
        for (int i = 0; i < arr.Length; i++)
        {
          indexItem.RemoteAccess.WriteValue(idxFrom + i);
          arr[i] = valueItem.RemoteAccess.ReadValue<T>();
        }
        return arr;
      }
      public T GetValue<T>(string jetID)
      {
        // Returns the item's cached Value, replaced by a fresh remote read while the item is
        // connected. If that read throws, the cached value is returned instead.
        var item = (IJetDataItem<T>)_dataModel.CreateJetDataItem(jetID);
        var value = item.Value;
        if (item.ConnectionState == JetConnectionState.Connected)
        {
          try
          {
            value = item.RemoteAccess.ReadValue<T>();
          }
          catch (Exception)
          {
          }
        }
        return value;
      }
      public void SetValue<T>(string jetID, T value)
      {
        var item = (IJetDataItem<T>)_dataModel.CreateJetDataItem(jetID);
        item.Value = value;
      }
      #endregion

      #region ---Implementation of ISetupContext

      public bool ValidateUserInput<T>(string jetID, T value)
      {
        throw new NotSupportedException();
      }
      public void NotifyValueChangedByUser(string jetID)
      {
        throw new NotSupportedException();
      }
      #endregion

      #region ---Implementation of IJetDataItemGroup

      public string Name
      {
        get;
        private set;
      }
      /// <summary>
      /// The connection is cleared first, which removes the group from cyclic update if it was
      /// enabled. Disabling afterwards then only resets the flag, and finally the model forgets the
      /// group.
      /// </summary>
      public void Dispose()
      {
        Jet32Connection = null;
        CyclicUpdateEnabled = false;
        _dataModel.DeleteGroup(this);
      }      
      public bool CyclicUpdateEnabled
      {
        get { return _cyclicUpdateEnabled; }
        set
        {
          // Enabling rebuilds the update set before AddGroup so the cyclic update starts with
          // every cached item. Without a connection only the flag changes, and the Jet32Connection
          // setter registers the group once a connection arrives.
          if (_cyclicUpdateEnabled != value)
          {
            _cyclicUpdateEnabled = value;
            if (Jet32Connection != null)
            {
              if (_cyclicUpdateEnabled)
              {
                RebuildUpdateSet();
                Jet32Connection.CyclicUpdate.AddGroup(this);
              }
              else
              {
                Jet32Connection.CyclicUpdate.RemoveGroup(this);
              }
            }
          }
        }
      }
      #endregion
    }
    #endregion

    #region fields

    protected static readonly TraceSwitch SetupTraceSwitch = new TraceSwitch("SetupTraceSwitch", "Setup Trace");

    /// <summary>
    /// Every group from CreateGroup until its Dispose; locked on add and remove, and each one
    /// receives the new connection when the model switches connections.
    /// </summary>
    private readonly List<JetDataItemGroup> _updateGroups;
    private readonly IConfigDataModel _configDataModel;
    private readonly SetupContext _setupContext;
    /// <summary>
    /// A snapshot of the config model's item infos taken once in the constructor; GetDataItemInfos
    /// always returns this same list.
    /// </summary>
    private readonly IEnumerable<IJetDataItemInfo> _dataItemInfoList;
    private ApiReference _apiReference;
    private IJet32Connection _connection;
    private EventHandler _connectionStateChanged;

    #endregion

    #region abstract methods

    public abstract bool IsSupported(IJetDataItemInfo itemInfo);
    public abstract bool IsWriteable(IJetDataItemInfo itemInfo);
    public abstract string GetUnit(IJetDataItemInfo parameter);
    public abstract IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo);

    #endregion

    #region construction

    /// <summary>
    /// The connection starts as Jet32Dummy.Instance so _connection is never null; the
    /// Jet32Connection setter reads its ConnectionParameter before replacing it. The trailing calls
    /// push initial change counts, connection state and operating state to listeners.
    /// </summary>
    protected SetupDataModelBase(IConfigDataModel configDataModel)
    {
      _dataItemInfoList = configDataModel.GetDataItemInfos().ToList(); ;
      _configDataModel = configDataModel;
      _setupContext = new SetupContext(this);
      Name = "<no name>";

      _updateGroups = new List<JetDataItemGroup>();

      _connection = Jet32Dummy.Instance;
      _connection.ConnectionStateChanged += OnConnectionStateChanged;

      // Config and operating-state events from the config model are forwarded to the setup
      // context.
      _configDataModel.ConfigurationChanged += (sender, args) =>
      {
        _setupContext.NotifyConfigurationChanged();
      };
      _configDataModel.OperatingStateChanged += (sender, args) =>
      {
        _setupContext.NotifyOperatingStateChanged();
      };
      // Update initial change counts
      _setupContext.NotifyConfigurationChanged();
      // Update initial state
      OnConnectionStateChanged(this, new EventArgs());
      _setupContext.NotifyOperatingStateChanged();
    }

    public void Dispose()
    {
      // Only the ApiReference subscription is released here.
      if (_apiReference != null)
      {
        _apiReference.Changed -= OnApiReferenceChanged;
        _apiReference = null;
      }
    }

    #endregion

    #region properties

    protected IConfigDataModel ConfigModel
    {
      get { return _configDataModel; }
    }
    #endregion

    #region overrides

    public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
    {
      return _dataItemInfoList;
    }
    public override bool Exists(string jetID)
    {
      // True when either this manager or the config model knows the ID.
      return base.Exists(jetID) || _configDataModel.Exists(jetID);
    }
    public override IJetDataItemBase this[string jetID]
    {
      get
      {
        // The config model is asked only when the base lookup returns null.
        var item = base[jetID];
        item = item ?? _configDataModel.GetItem(jetID);
        return item;
      }
    }

    /// <summary>
    /// Gets the attached JetModule
    /// </summary>
    /// <remarks>This member is set initially at configuration time, see <see cref="Configure(Solnolia.Common.Jet32.IJet32Connection, Solnolia.Common.Hardware.IJetModule)"/></remarks>
    public IJetModule JetModule
    {
      get;
      private set;
    }
    internal ApiReference ApiReference
    {
      get { return _apiReference; }
      set
      {
        // The Changed subscription moves to the new reference. A notification is raised only when
        // the ordered library ID lists differ, so a new reference listing the same IDs in the same
        // order stays silent, though its later Changed events still notify.
        if (!Equals(_apiReference, value))
        {
          var oldLibraries = new List<Common.LibraryManager.LibraryID>();
          if (_apiReference != null)
          {
            oldLibraries = _apiReference.GetLibraryIDs().ToList();
            _apiReference.Changed -= OnApiReferenceChanged;
          }
          _apiReference = value;
          var newLibraries = new List<Common.LibraryManager.LibraryID>();
          if (_apiReference != null)
          {
            newLibraries = value.GetLibraryIDs().ToList();
            _apiReference.Changed += OnApiReferenceChanged;
          }
          if (!oldLibraries.SequenceEqual(newLibraries))
          {
            _setupContext.NotifyConfigurationChanged();
          }
        }
      }
    }
    private void OnApiReferenceChanged(object sender, EventArgs args)
    {
      _setupContext.NotifyConfigurationChanged();
    }
    protected override ISetupContext SetupContext
    {
      get { return _setupContext; }
    }
    #endregion

    #region cached connection state

    /// <summary>
    /// Shown by group ToString; it is "&lt;no name&gt;" until Configure combines module name,
    /// module type and the model's class name.
    /// </summary>
    private string Name
    {
      get;
      set;
    }
    /// <summary>
    /// Gets the connection parameter of the current connection
    /// </summary>
    protected JetConnectionParam ConnectionParameter
    {
      get { return _connection?.ConnectionParameter; }
    }
    protected IJet32Connection Jet32Connection
    {
      get { return _connection; }
      private set
      {
        // we make a rough check for equality
        if (!Equals(_connection.ConnectionParameter, value.ConnectionParameter) || _connection.IsSimulation != value.IsSimulation)
        {
          _connection.ConnectionStateChanged -= OnConnectionStateChanged;
          _connection = value;
          foreach (var updateGroup in _updateGroups)
          {
            updateGroup.Jet32Connection = _connection;
          }
          _connection.ConnectionStateChanged += OnConnectionStateChanged;
          _setupContext.NotifyConfigurationChanged();
          OnConnectionStateChanged(this, new EventArgs());
        }
      }
    }
    /// <summary>
    /// A null module becomes a DummyModule, so JetModule is non-null after Configure. The name is
    /// built last because it reads JetModule.
    /// </summary>
    public virtual void Configure(IJet32Connection newConnection, IJetModule jetModule)
    {
      // Link to the related JetModule is initial for all use cases
      JetModule = jetModule ?? new DummyModule();
      Jet32Connection = newConnection;
      Name = $@"{JetModule.Name} ({JetModule.ModuleType} - {GetType().Name})";
    }
    internal bool Connected
    {
      get { return Jet32Connection != null && (Jet32Connection.ConnectionState != JetConnectionState.Disconnected); }
    }
    #endregion

    #region access info

    /// <summary>
    /// Returns the access info for the passed itemInfo as a string
    /// </summary>
    public virtual string GetTargetInfo(IJetDataItemInfo parameter)
    {
      if (JetModule == null)
      {
        return "ID: " + parameter.ID;
      }
      var sb = new System.Text.StringBuilder();
      foreach (var access in GetAccessors(parameter))
      {
        var txt = access.ToString();
        if (!string.IsNullOrEmpty(txt))
        {
          sb.AppendLine(txt.Trim());
        }
      }
      return sb.ToString().Trim();
    }
    public virtual IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
    {
      return itemInfo.ValueInfo;
    }

    protected IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
    {
      // Returns null when no accessor is marked default; SingleOrDefault throws if more than one
      // is marked.
      return GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
    }
    protected IJet32RemoteAccess CreateStxAccessor(IJetDataItemInfo item)
    {
      return CreateStxAccessor(item.ID);
    }

    protected IJet32RemoteAccess CreateStxAccessor(string itemID)
    {
      // An STX accessor is produced only when an ApiReference is set, it has an entry for the ID,
      // and that entry has a library and a non-empty template; otherwise the result is null.
      IJet32RemoteAccess access = null;

      var stxItem = ApiReference?[itemID];
      if (stxItem != null)
      {
        var library = (stxItem.Library == null) ? "STX" : stxItem.Library.ToString();
        var template = stxItem.StxTemplate;
        if (stxItem.Library != null && !string.IsNullOrEmpty(template))
        {
          access = new Jet32RemoteAccessStx(Jet32Connection, JetModule, library, template, false);
        }
      }

      return access;
    }
    #endregion

    #region read/write

    public T Read<T>(IJetDataItemInfo parameter)
    {
      // Virtual items live only in the local data item, so no accessor is consulted for them.
      if (JetDataItemInfos.IsVirtualDataItem(parameter))
      {
        return ((IJetDataItem<T>)this[parameter.ID]).Value;
      }
      var access = GetDefaultAccessor(parameter);
      var value = access.ReadValue<T>();
      return value;
    }
    /// <summary>
    /// A virtual item gets its value set locally only; other items are written through the default
    /// accessor.
    /// </summary>
    public void Write<T>(IJetDataItemInfo parameter, T value)
    {
      if (JetDataItemInfos.IsVirtualDataItem(parameter))
      {
        ((IJetDataItem<T>)this[parameter.ID]).Value = value;
        return;
      }
      var access = GetDefaultAccessor(parameter);
      access.WriteValue(value);
    }
    internal virtual T GetValue<T>(IJetDataItemInfo parameter, bool online)
    {
      return base.GetValue<T>(parameter, online);
    }
    internal void SetValue<T>(IJetDataItemInfo parameter, T value, bool online)
    {
      base.SetValue(parameter, value, online);
    }

    #endregion

    #region group management

    /// <summary>
    /// The group gets the model's current connection but stays off cyclic update until the caller
    /// enables it.
    /// </summary>
    public IJetDataItemGroup CreateGroup(string name)
    {
      lock (_updateGroups)
      {
        Trace.WriteLineIf(SetupTraceSwitch.TraceInfo, $@"-- Group created: {name}");
        var group = new JetDataItemGroup(name, this) { Jet32Connection = Jet32Connection };
        _updateGroups.Add(group);
        return group;
      }
    }
    /// <summary>
    /// Reached through JetDataItemGroup.Dispose.
    /// </summary>
    private void DeleteGroup(JetDataItemGroup group)
    {
      lock (_updateGroups)
      {
        _updateGroups.Remove(group);
      }
    }

    #endregion

    #region connection

    public event EventHandler ConnectionStateChanged
    {
      add
      {
        // The handler list is swapped with a compare-and-exchange loop that retries whenever
        // another thread replaced the delegate between the read and the exchange.
        EventHandler initialHandler = _connectionStateChanged;
        EventHandler computedValue, newValue;
        do
        {
          computedValue = initialHandler;
          newValue = (EventHandler)Delegate.Combine(computedValue, value);
          initialHandler = System.Threading.Interlocked.CompareExchange(ref _connectionStateChanged, newValue, computedValue);
        } while (initialHandler != computedValue);
      }
      remove
      {
        EventHandler initialHandler = _connectionStateChanged;
        EventHandler computedValue, newValue;
        do
        {
          computedValue = initialHandler;
          newValue = (EventHandler)Delegate.Remove(computedValue, value);
          initialHandler = System.Threading.Interlocked.CompareExchange(ref _connectionStateChanged, newValue, computedValue);
        } while (initialHandler != computedValue);
      }
    }
    public JetConnectionState ConnectionState
    {
      get { return (Jet32Connection != null) ? Jet32Connection.ConnectionState : JetConnectionState.Disconnected; }
    }
    /// <summary>
    /// Forwards the original sender, which is either the connection or this model when the model
    /// raises the event itself.
    /// </summary>
    private void OnConnectionStateChanged(object src, EventArgs e)
    {
      if (_connectionStateChanged != null)
      {
        _connectionStateChanged(src, e);
      }
    }

    #endregion

    #region notifications

    protected void NotifyConfigurationChanged()
    {
      _setupContext.NotifyConfigurationChanged();
    }

    /// <summary>
    /// Lets tests trigger the same configuration notification that config changes produce.
    /// </summary>
    public void TestOnAxisConfigurationChanged()
    {
      //for the unit test - we need to simulate this event in order to test the update mechanisms
      NotifyConfigurationChanged();
    }

    #endregion

    #region Diagnostics

    /// <summary>
    /// Dumps a variable set in CSV format for building up a data base.
    /// </summary>
    internal void DumpDataItemInfo(StreamWriter writer)
    {
      // One row follows per data item, sorted by ID with string.CompareTo. The first column holds
      // the first character of the item's Type.
      writer.WriteLine("T, Reg, Fmt, Min, Max, Def, Label_Name, Unit"); // CSV header
      var itemInfos = DataItems.Select(item => item.ItemInfo).ToList();
      itemInfos.Sort((info1, info2) => info1.ID.CompareTo(info2.ID));
      foreach (var info in itemInfos)
      {
        writer.Write(info.Type[0] + @", "); //T, R or W - Type
        writer.Write(info.ID + @", ");
        writer.Write(info.ValueInfo.Format + @", ");
        writer.Write(info.ValueInfo.MinValue + @", ");
        writer.Write(info.ValueInfo.MaxValue + @", ");
        writer.Write(info.ValueInfo.DefaultValue + @", ");
        writer.Write(info.Name + @", ");
        writer.WriteLine(info.Unit);
      }
    }

    internal void RunDiagnostics(Func<string, bool> fct)
    {
      // Without connection parameters, or with a negative controller type, nothing is tested.
      if (ConnectionParameter == null || ConnectionParameter.ControllerType < 0)
      {
        return;
      }
      // A separate adapter built from the current parameters is connected for the run and always
      // disconnected at the end; a failure while disconnecting is ignored.
      var adapter = Jet32Adapter.Get(ConnectionParameter);
      try
      {
        adapter.Connect();
        fct($@"Testing {adapter.ConnectionParameter}");

        var counter = 0;
        // Only items with a RemoteAccess are counted. A failure on one item is reported through
        // fct and the loop moves on to the next.
        foreach (var item in DataItems.Select(item => (IJetUpdateItem)item).Where(item => item != null))
        {
          if (item.RemoteAccess != null)
          {
            counter++;
            try
            {
              var canEdit = ((JetDataItemManager.JetDataItemBase)item).CanEdit;
              // Only int, double and string items are accessed. Items of other value types are
              // counted and reported as ok without any read.
              if (item is IJetDataItem<int>)
              {
                CheckItemAccess<int>(adapter, item, canEdit);
              }
              else if (item is IJetDataItem<double>)
              {
                CheckItemAccess<double>(adapter, item, canEdit);
              }
              else if (item is IJetDataItem<string>)
              {
                CheckItemAccess<string>(adapter, item, canEdit);
              }
              fct(
                $@"Access to '{item.RemoteAccess.DisplayName}' was ok. {(canEdit ? @"read/write" : @"read-only")}");
            }
            catch (Exception e)
            {
              fct(e.Message);
            }
          }
        }
        fct($@"Number of tested data items: {counter}");
      }
      finally
      {
        try
        {
          adapter.Disconnect();
        }
        catch
        {
        }
      }
    }

    private static void CheckItemAccess<T>(IJet32Adapter jet32, IJetUpdateItem item, bool testWriteAccess)
    {
      // The value read is written back unchanged when the item is editable, so reading 5 writes 5.
      // Read and write failures are rethrown as IOException naming the access.
      var access = item.RemoteAccess;
      T value = default(T);
      try
      {
        value = access.ReadValue<T>();
      }
      catch (Exception e)
      {
        throw new IOException($@"Failed to read '{access}'.", e);
      }
      if (testWriteAccess)
      {
        try
        {
          access.WriteValue(value);
        }
        catch (Exception e)
        {
          throw new IOException($@"Failed to write value '{value}' to '{access}'.", e);
        }
      }
    }


    #endregion

  }
}
