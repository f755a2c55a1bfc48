using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.LibraryManager;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Motion.Setup.Model.DataItems;
using JetConnectionParam = Solnolia.Common.Jet32.JetConnectionParam;

namespace Solnolia.Motion.Setup.Model
{
  public abstract class SetupDataModelBase : JetDataItemManager, IDisposable
  {
    #region Members

    protected static readonly TraceSwitch SetupTraceSwitch = new TraceSwitch("SetupTraceSwitch", "Setup Trace");

    /// <summary>
    /// A set of all json update groups
    /// </summary>
    private readonly List<JetDataItemGroup> _updateGroups;

    /// <summary>
    /// Provides access to the .xml configuration source
    /// </summary>
    private readonly IConfigDataModel _configDataModel;

    /// <summary>
    /// Provides meta informations about the data items
    /// </summary>
    private readonly SetupContext _setupContext;

    /// <summary>
    /// Provides a list of all IJetDataItemInfo objects
    /// </summary>
    private readonly IEnumerable<IJetDataItemInfo> _dataItemInfoList;

    /// <summary>
    /// Provides access to the .api source
    /// </summary>
    private ApiReference _apiReference;

    /// <summary>
    /// Provides access to the Jet32 connection
    /// </summary>
    private IJet32Connection _connection;

    #endregion

    #region Class JetDataItemGroup

    protected class JetDataItemGroup : IJetDataItemGroup, ISetupDataSource, IJetDataItemInfoSource, IDisposable, IJetUpdateGroup
    {
      #region Members

      /// <summary>
      /// A unique ID
      /// </summary>
      private static int _uid;

      /// <summary>
      /// The setup data model
      /// </summary>
      private readonly SetupDataModelBase _dataModel;

      /// <summary>
      /// A dictionary managing all in this group managed data items.
      /// </summary>
      private readonly Dictionary<string, IJetDataItemBase> _items;

      /// <summary>
      /// A hash set managing all update relevant items
      /// </summary>
      private readonly HashSet<IJetUpdateItem> _updateSet;

      /// <summary>
      /// Provides access to the Jet32 connection
      /// </summary>
      private IJet32Connection _jet32Connection;

      /// <summary>
      /// A flag indicating whether cyclic update is enabled for this group
      /// </summary>
      private bool _cyclicUpdateEnabled;

      #endregion

      #region Properties

      /// <summary>
      /// (cyclic update) Returns/sets whether this subscriber may reduce the number of read requests
      /// </summary>
      public bool Optimize { get; set; } = true;

      #endregion

      #region Construction

      /// <summary>
      /// Initializes a new instance
      /// </summary>
      /// <param name="dataModel">The data model</param>
      internal JetDataItemGroup(string name, SetupDataModelBase dataModel)
      {
        // _uid is static and counts every group created. It is not a per-group id, so ToString
        // shows the same shared counter for all groups.
        _uid++;
        Name = name;
        _dataModel = dataModel;
        _cyclicUpdateEnabled = false;
        _items = new Dictionary<string, IJetDataItemBase>();
        _updateSet = new HashSet<IJetUpdateItem>();
      }

      public override string ToString()
      {
        return $"{_dataModel.Name} - '{Name}' - #Items: {_items.Count} - #UpdateItems: {_updateSet.Count} (UID: {_uid})";
      }

      #endregion

      #region IJetDataItemGroup Members

      /// <summary>
      /// (IJetDataItemGroup) - Enables/disables the data group.
      /// </summary>
      public bool Disabled { get; set; }

      /// <summary>
      /// (IJetDataItemGroup) - An update cycle interval in ms
      /// </summary>
      public int UpdateIntervalMs
      {
        // This group does not use a time interval. It always reports -1, and assignments are
        // ignored.
        get { return -1; }
        set { }
      }

      /// <summary>
      /// (IJetDataItemGroup) - An update cycle divider
      /// </summary>
      public uint UpdateDivider { get; set; }

      /// <summary>
      /// (cyclic update) - Provides the update items of this group
      /// </summary>
      public ICollection<IJetUpdateItem> Items
      {
        get
        {
          return _updateSet;
        }
      }

      /// <summary>
      /// (cyclic update) - Provides access to the Jet32 connection instance
      /// </summary>
      public virtual IJet32Connection Jet32Connection
      {
        get { return _jet32Connection;}
        set
        {
          if (_jet32Connection != value)
          {
            // Leave the cyclic update of the old connection before switching, and join the new one
            // only while cyclic update is enabled. Without this the group would stay registered
            // with a stale connection.
            if (_jet32Connection != null && CyclicUpdateEnabled)
              _jet32Connection.CyclicUpdate.RemoveGroup(this);

            _jet32Connection = value;

            if (_jet32Connection != null && CyclicUpdateEnabled)
              _jet32Connection.CyclicUpdate.AddGroup(this);
          }
        }
      }

      /// <summary>
      /// (cyclic update) - Provides whether cyclic update is active for this group.
      /// </summary>
      public bool IsCyclicUpdateActive
      {
        get { return CyclicUpdateEnabled && _dataModel.Connected; }
      }

      #endregion

      #region IJetDataItemInfoSource Members

      public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
      {
        return _dataModel.GetDataItemInfos();
      }

      public IJetDataItemInfo GetDataItemInfo(string jetID)
      {
        return _dataModel.GetDataItemInfo(jetID);
      }
      #endregion

      #region ISetupDataSource Members

      public IJetDataItemBase GetDataItem(string jetID)
      {
        lock (this)
        {
          // Items are created lazily once per jetID and cached under the group lock, so repeated
          // calls return the same instance. New items also join the update set immediately.
          if (_items.Keys.Contains(jetID) == false)
          {
            IJetDataItemBase item = _dataModel.CreateJetDataItem(jetID);
            _items.Add(jetID, item);
            AddToUpdateSet(item);
          }

          return _items[jetID];
        }
      }

      private void RebuildUpdateSet()
      {
        lock (this)
        {
          _updateSet.Clear();
          foreach (IJetDataItemBase item in _items.Values)
          {
            AddToUpdateSet(item);
          }
        }
      }

      private void AddToUpdateSet(IJetDataItemBase item)
      {
        IJetDataItemBase baseItem = item;
        // Bit and status items are views on a base item. The duplicate check is done against that
        // base item, so the base item is not registered twice. The required items are still taken
        // from the original item.
        if (item is JetBitDataItem)
        {
          baseItem = ((JetBitDataItem)item).BaseDataItem;
        }
        else if (item is JetStatusDataItem)
        {
          baseItem = ((JetStatusDataItem)item).BaseDataItem;
        }

        // This is a linear Any scan rather than a HashSet lookup, so the check is driven by Equals
        // on the base item. Only required items with a RemoteAccess enter the update set; the
        // others cannot be read cyclically.
        if (_updateSet.Any(i => i.Equals(baseItem)) == false)
        {
          // get required items for setup
          IEnumerable<IJetUpdateItem> requiredItems = _dataModel.GetRequiredUpdateDataItems(item).Cast<IJetUpdateItem>();
          foreach (IJetUpdateItem requiredItem in requiredItems)
          {
            if (requiredItem.RemoteAccess != null)
            {
              _updateSet.Add(requiredItem);
            }
          }
        }
      }

      public virtual T[] GetIndexedValue<T>(string indexJetID, string dataJetID, int idxFrom, int idxTo)
      {
        IJetDataItem<int> idx = (IJetDataItem<int>)_dataModel.CreateJetDataItem(indexJetID);
        IJetDataItem<T> dat = (IJetDataItem<T>)_dataModel.CreateJetDataItem(dataJetID);
        // The range is inclusive. For example, idxFrom 2 and idxTo 5 give 4 values. If idxTo is
        // less than idxFrom - 1, the length becomes negative and array creation throws.
        T[] values = new T[1 + idxTo - idxFrom];
        for (int i = 0; i < values.Length; i++)
        {
          // The index parameter is written on the device before each data read. The steps must
          // stay in this order, and the pair is not atomic against other writers of the same index
          // parameter.
          idx.RemoteAccess.WriteValue(idxFrom + i);
          values[i] = dat.RemoteAccess.ReadValue<T>();
        }
        
        return values;
      }

      public T GetValue<T>(string jetID)
      {
        IJetDataItem<T> item = (IJetDataItem<T>)_dataModel.CreateJetDataItem(jetID);
        T value = item.Value;
        // Falls back to the item's cached Value when offline or when the remote read fails. Read
        // exceptions are swallowed here on purpose by this path.
        if (item.ConnectionState == JetConnectionState.Online)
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
        IJetDataItem<T> item = (IJetDataItem<T>)_dataModel.CreateJetDataItem(jetID);
        item.Value = value;
      }

      public bool ValidateUserInput<T>(string jetID, T value)
      {
        throw new NotSupportedException();
      }

      public void NotifyValueChangedByUser(string jetID)
      {
        throw new NotSupportedException();
      }

      #endregion

      #region IDisposable Members

      public string Name { get; private set; }

      /// <summary>
      /// Dispose removes the group from the connection first, then disables cyclic update, then
      /// drops the group from the model's list. After Jet32Connection is null, setting the flag
      /// only changes local state.
      /// </summary>
      public void Dispose()
      {
        Jet32Connection = null;
        CyclicUpdateEnabled = false;
        _dataModel.DeleteGroup(this);
      }

      #endregion

      #region IJetUpdateGroup Members

      /// <summary>
      /// (IJetUpdateGroup) - Returns/sets whether cyclic update is enabled for this group
      /// </summary>
      public bool CyclicUpdateEnabled
      {
        get
        {
          return _cyclicUpdateEnabled;
        }
        set
        {
          if (_cyclicUpdateEnabled != value)
          {
            // The flag is stored before the connection is touched. If no connection is set yet,
            // enabling only records the flag, and the Jet32Connection setter registers the group
            // later.
            _cyclicUpdateEnabled = value;

            if (Jet32Connection != null)
            {
              if (_cyclicUpdateEnabled)
              {
                // The update set is rebuilt before the group is registered, so the first cyclic
                // read sees items added since the last enable.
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

    #region ParameterInfo

    protected class ParameterInfo : IParameterInfo
    {
      public ParameterInfo(IJetDataItemInfo parameter)
      {
        // A null parameter yields an empty ID and is treated as read-only. BitNo and StatusValue
        // are -1 when the info is not a bit or status item.
        ID = parameter?.ID ?? string.Empty;

        IJetBitItemInfo bitInfo = parameter as IJetBitItemInfo;
        IJetStatusItemInfo statusInfo = parameter as IJetStatusItemInfo;

        IsBitInfo = bitInfo != null;
        BitNo = bitInfo?.Bit ?? -1;
        IsStatusInfo = statusInfo != null;
        StatusValue = statusInfo?.EnumOption.Value ?? -1;
        IsReadOnly = parameter?.IsReadOnly ?? true;
      }

      public string ID { get; }

      public bool IsBitInfo { get; }

      public int BitNo { get; }

      public bool IsStatusInfo { get; }

      public int StatusValue { get; }

      public bool IsReadOnly { get; }
    }

    #endregion

    #region Construction


    protected SetupDataModelBase(IConfigDataModel configDataModel)
    {
      _configDataModel = configDataModel;
      // The item infos are materialized once, so GetDataItemInfos returns a fixed snapshot even if
      // the config model changes later.
      _dataItemInfoList = _configDataModel.GetDataItemInfos().ToList();

      _setupContext = new SetupContext(this);

      Name = "<no name>";
      _updateGroups = new List<JetDataItemGroup>();

      // init with dummy
      _connection = Jet32Dummy.Instance;
      _connection.ConnectionStateChanged += OnConnectionStateChanged;

      _configDataModel.ConfigurationChanged += (sender, args) =>
      {
        _setupContext.NotifyConfigurationChanged();
      };

      _configDataModel.OperatingStateChanged += (sender, args) =>
      {
        _setupContext.NotifyOperatingStateChanged();
      };

      // Initial notifications make the context and listeners pick up the starting configuration,
      // connection state and operating state.
      _setupContext.NotifyConfigurationChanged();
      OnConnectionStateChanged(this, new EventArgs());
      _setupContext.NotifyOperatingStateChanged();
    }

    public void Dispose()
    {
      // Only the api reference subscription is released here. The handlers on the connection and
      // config model stay attached.
      if (_apiReference != null)
      {
        _apiReference.Changed -= OnApiReferenceChanged;
        _apiReference = null;
      }
    }

    #endregion


    #region Item Access

    protected IConfigDataModel ConfigModel
    {
      get { return _configDataModel; }
    }

    /// <summary>
    /// Provides an enumeration of <see cref="IJetDataItemInfo"/> objects retrieved
    /// from our internal <see cref="ConfigModel"/>.
    /// </summary>
    /// <returns>an <see cref="IEnumerable<IJetDataItemInfo>"/> for all parameters</returns>
    public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
    {
      return _dataItemInfoList;
    }

    /// <summary>
    /// Extends base implementation to check the config model for parameters too.
    /// </summary>
    /// <param name="jetID">an item id to be checked for instantiation</param>
    /// <returns>a flag indicating whether an instance exists for specified item or not</returns>
    public override bool Exists(string jetID)
    {
      return base.Exists(jetID) || _configDataModel.Exists(jetID);
    }

    /// <summary>
    /// Extends base implementation to check the config model for an item first.
    /// </summary>
    /// <param name="jetID">an item to be retrieved</param>
    /// <returns>a reference to actual item or null if no item is present with specified id</returns>
    public override IJetDataItemBase this[string jetID]
    {
      get
      {
        IJetDataItemBase item = base[jetID];
        return item ?? _configDataModel.GetItem(jetID);
      }
    }

    #endregion

    #region ApiReference Handling

    public IJetModule JetModule { get; private set; }

    /// <summary>
    /// Provides access to the .api source
    /// </summary>
    internal ApiReference ApiReference
    {
      get { return _apiReference; }
      set
      {
        // Library IDs are compared in order. A reordered but otherwise equal list still counts as
        // a configuration change.
        if (object.Equals(_apiReference, value) == false)
        {
          List<LibraryID> oldLibIDs = new List<LibraryID>();
          if (_apiReference != null)
          {
            oldLibIDs = _apiReference.GetLibraryIDs().ToList();
            _apiReference.Changed -= OnApiReferenceChanged;
          }

          _apiReference = value;

          List<LibraryID> newLibIDs = new List<LibraryID>();
          if (_apiReference != null)
          {
            newLibIDs = value.GetLibraryIDs().ToList();
            _apiReference.Changed += OnApiReferenceChanged;
          }

          if (oldLibIDs.SequenceEqual(newLibIDs) == false)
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

    private string Name { get; set; }

    /// <summary>
    /// Provides the parameters of the Jet32 connection
    /// </summary>
    protected JetConnectionParam ConnectionParameter
    {
      get { return _connection?.ConnectionParameter; }
    }

    /// <summary>
    /// Provides access to a Jet32 connection instance
    /// </summary>
    protected IJet32Connection Jet32Connection
    {
      get { return _connection; }
      private set
      {
        // A new connection only replaces the current one when its connection parameters or its
        // simulation flag differ. Passing an equal connection object keeps the old instance, and
        // the old one keeps its event subscription. The value must not be null, because
        // value.ConnectionParameter is read before anything else.
        if (object.Equals(_connection.ConnectionParameter, value.ConnectionParameter) == false 
            || _connection.IsSimulation != value.IsSimulation)
        {
          // Unsubscribe before swapping so state changes of the old connection stop reaching
          // ConnectionStateChanged. The groups are moved to the new connection before it is
          // subscribed, and listeners then get one synthetic state-change notification.
          _connection.ConnectionStateChanged -= OnConnectionStateChanged;
          _connection = value;

          foreach (JetDataItemGroup group in _updateGroups)
          {
            group.Jet32Connection = _connection;
          }

          _connection.ConnectionStateChanged += OnConnectionStateChanged;
          _setupContext.NotifyConfigurationChanged();
          OnConnectionStateChanged(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Configures this instance with a new jet connection object and a jet module
    /// </summary>
    /// <param name="newConnection">new connection instance, must not be null</param>
    /// <param name="jetModule">new jet module instance or null</param>
    public virtual void Configure(IJet32Connection newConnection, IJetModule jetModule)
    {
      // A null module is replaced by DummyModule, so JetModule is non-null after Configure and the
      // name can be built from it.
      JetModule = jetModule ?? new DummyModule();
      Jet32Connection = newConnection;
      Name = $"{JetModule.Name} ({JetModule.ModuleType} - {GetType().Name})";
    }

    /// <summary>
    /// Provides whether this instance is connected
    /// </summary>
    internal bool Connected
    {
      // Any state other than Offline counts as connected.
      get { return Jet32Connection != null && Jet32Connection.ConnectionState != JetConnectionState.Offline; }
    }

    #endregion

    #region Content Description

    /// <summary>
    /// Provides whether the item is supported
    /// </summary>
    /// <param name="itemInfo">The item to be queried</param>
    /// <returns>true if supported</returns>
    public abstract bool IsSupported(IJetDataItemInfo itemInfo);

    /// <summary>
    /// Provides whether the item may be written
    /// </summary>
    /// <param name="itemInfo">The item to be queried</param>
    /// <returns>true if writeable</returns>
    public abstract bool IsWriteable(IJetDataItemInfo itemInfo);

    /// <summary>
    /// Provides the unit of the item
    /// </summary>
    /// <param name="parameter">the parameter</param>
    /// <returns>the unit</returns>
    public abstract string GetUnit(IJetDataItemInfo parameter);

    /// <summary>
    /// Provides very detailed description about item
    /// </summary>
    /// <param name="parameter">the parameter</param>
    /// <returns>a description</returns>
    public virtual string GetTargetInfo(IJetDataItemInfo parameter)
    {
      if (JetModule == null)
        return "ID: " + parameter.ID;

      StringBuilder sb = new StringBuilder();
      foreach (IJet32RemoteAccess access in GetAccessors(parameter))
      {
        string accesstext = access.ToString();
        if (!string.IsNullOrEmpty(accesstext))
        {
          sb.AppendLine( accesstext.Trim());
        }
      }

      return sb.ToString().Trim();
    }

    /// <summary>
    /// Provides all accessors for the Jet32 parameter
    /// </summary>
    /// <param name="itemInfo">The item to be queried</param>
    /// <returns>all accessors</returns>
    public abstract IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo);

    /// <summary>
    /// By default returns the itemInfo.ValueInfo object.
    /// Special implmentation may ovveride this behaviour to return specialized ValueInfo instances!
    /// </summary>
    /// <param name="itemInfo">the datat item's info object</param>
    /// <returns>default: the itemInfo.ValueInfo object</returns>
    public virtual IValueInfo GetValueInfo(IJetDataItemInfo itemInfo)
    {
      return itemInfo.ValueInfo;
    }

    /// <summary>
    /// Provides the first accessor marked as default.
    /// </summary>
    /// <param name="itemInfo">The item to be queried</param>
    /// <returns>an accessor object</returns>
    protected IJet32RemoteAccess GetDefaultAccessor(IJetDataItemInfo itemInfo)
    {
      IJet32RemoteAccess access = GetAccessors(itemInfo).SingleOrDefault(a => a.IsDefault);
      return access;
    }

    /// <summary>
    /// Creates a stx access object using the access data of given item
    /// </summary>
    /// <param name="item">The item to create the accessor for</param>
    /// <returns>A stx access or null</returns>
    protected IJet32RemoteAccess CreateStxAccessor(IJetDataItemInfo item)
    {
      return CreateStxAccessor(item.ID);
    }

    /// <summary>
    /// Creates a stx access object using the access data of given item
    /// </summary>
    /// <param name="itemID">The item id to create the accessor for</param>
    /// <returns>A stx access or null</returns>
    protected IJet32RemoteAccess CreateStxAccessor(string itemID)
    {
      IJet32RemoteAccess accessor = null;
      // Returns null when there is no api reference, no STX entry for the ID, no library, or an
      // empty template. The "STX" default name is never used for a created accessor, because
      // creation requires a library.
      ApiReference.StxAccess access = ApiReference == null ? null : ApiReference[itemID];
      if (access != null)
      {
        string libraryName = access.Library == null ? "STX" : access.Library.ToString();
        string stxTemplate = access.StxTemplate;
        if (access.Library != null && string.IsNullOrEmpty(stxTemplate) == false)
        {
          accessor = new Jet32RemoteAccessStx(Jet32Connection, JetModule, libraryName, stxTemplate, false);
        }
      }
      
      return accessor;
    }

    /// <summary>
    /// Reads a value from device.
    /// </summary>
    /// <typeparam name="T">The value type</typeparam>
    /// <param name="parameter">The item to be read</param>
    /// <returns>The current value</returns>
    public T Read<T>(IJetDataItemInfo parameter)
    {
      // Virtual items live only in this model, so they are read from the in-memory item instead of
      // the device.
      if (JetDataItemInfos.IsVirtualDataItem(parameter))
      {
        return ((IJetDataItem<T>) this[parameter.ID]).Value;
      }

      IJet32RemoteAccess remoteAccess = GetDefaultAccessor(parameter);
      return remoteAccess.ReadValue<T>();
    }

    /// <summary>
    /// Writes the value to the device
    /// </summary>
    /// <typeparam name="T">The value type</typeparam>
    /// <param name="parameter">The item to be written</param>
    /// <param name="value">The value to be written()</param>
    public void Write<T>(IJetDataItemInfo parameter, T value)
    {
      if (JetDataItemInfos.IsVirtualDataItem(parameter))
      {
        ((IJetDataItem<T>) this[parameter.ID]).Value = value;
        return;
      }

      IJet32RemoteAccess remoteAccess = GetDefaultAccessor(parameter);
      remoteAccess.WriteValue(value);
    }

    #endregion

    #region Update

    internal virtual T GetValue<T>(IJetDataItemInfo parameter, bool online)
    {
      return base.GetValue<T>(parameter, online);
    }

    internal void SetValue<T>(IJetDataItemInfo parameter, T value, bool online)
    {
      base.SetValue<T>(parameter, value, online);
    }

    /// <summary>
    /// Creates an update data group
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public IJetDataItemGroup CreateGroup(string name)
    {
      JetDataItemGroup group;
      lock (_updateGroups)
      {
        Trace.WriteLineIf(SetupTraceSwitch.TraceInfo, "-- Group created: " + name);
        group = CreateItemGroupInstance(name);
        _updateGroups.Add(group);
      }

      return group;
    }

    /// <summary>
    /// Deletes an existing update data group
    /// </summary>
    private void DeleteGroup(JetDataItemGroup group)
    {
      lock (_updateGroups)
      {
        _updateGroups.Remove(group);
      }
    }

    protected virtual JetDataItemGroup CreateItemGroupInstance(string name)
    {
      return new JetDataItemGroup(name, this)
      {
        Jet32Connection = Jet32Connection,
      };
    }

    #endregion

    #region ConnectionState

    public event EventHandler ConnectionStateChanged;

    public JetConnectionState ConnectionState
    {
      get
      {
        if (Jet32Connection != null)
        {
          return Jet32Connection.ConnectionState;
        }
        return JetConnectionState.Offline;
      }
    }

    private void OnConnectionStateChanged(object src, EventArgs e)
    {
      if (ConnectionStateChanged != null)
      {
        ConnectionStateChanged(src, e);
      }
    }

    #endregion

    protected void NotifyConfigurationChanged()
    {
      _setupContext.NotifyConfigurationChanged();
    }

    #region Tests

    public void TestOnAxisConfigurationChanged()
    {
      NotifyConfigurationChanged();
    }

    /// <summary>
    /// Retrieves all <see cref="IJetDataItemInfo"/> objects internally managed by this data model
    /// and writes a detailed table with all corresponding informations to the specified <see cref="StreamWriter"/>.
    /// </summary>
    /// <param name="writer"></param>
    internal void DumpDataItemInfo(StreamWriter writer)
    {
      writer.WriteLine("T, Reg, Fmt, Min, Max, Def, Label_Name, Unit");
      List<IJetDataItemInfo> itemInfos = DataItems.Select(item => item.ItemInfo).ToList();
      // Rows are sorted by ID with the culture-sensitive string CompareTo. Type[0] throws for an
      // empty type string.
      itemInfos.Sort((info1, info2) => info1.ID.CompareTo(info2.ID));
      foreach (IJetDataItemInfo info in itemInfos)
      {
        writer.Write(info.Type[0] + ", ");
        writer.Write(info.ID + ", ");
        writer.Write(info.ValueInfo.Format + ", ");
        writer.Write(info.ValueInfo.MinValue + ", ");
        writer.Write(info.ValueInfo.MaxValue + ", ");
        writer.Write(info.ValueInfo.DefaultValue + ", ");
        writer.Write(info.Name + ", ");
        writer.WriteLine(info.Unit);
      }
    }

    internal void RunDiagnostics(Func<string, bool> fct)
    {
      // Diagnostics are skipped without connection parameters or with a negative controller type.
      // A separate adapter is used and is always disconnected afterwards; disconnect errors are
      // ignored.
      if (ConnectionParameter == null || ConnectionParameter.ControllerType < 0)
        return;

      IJet32Adapter jet32 = Jet32Adapter.Get(ConnectionParameter);
      try
      {
        jet32.Connect();

        fct($"Testing {jet32.ConnectionParameter}");
        int numChecked = 0;
        IEnumerable<IJetUpdateItem> items = DataItems.Select(item => item as IJetUpdateItem).Where(item => item != null);
        foreach (IJetUpdateItem item in items)
        {
          if (item.RemoteAccess != null)
          {
            numChecked++;
            try
            {
              // The cast assumes every update item derives from JetDataItemBase. Items that are
              // not int, double or string are counted and reported as ok without any access test.
              bool writeAccess = ((JetDataItemBase) item).CanEdit;
              if (item is IJetDataItem<int>)
              {
                CheckItemAccess<int>(jet32, item, writeAccess);
              }
              else if (item is IJetDataItem<double>)
              {
                CheckItemAccess<double>(jet32, item, writeAccess);
              }
              else if (item is IJetDataItem<string>)
              {
                CheckItemAccess<string>(jet32, item, writeAccess);
              }

              fct($"Access to '{item.RemoteAccess.DisplayName}' was ok. {(writeAccess ? "read/write" : "read-only")}");
            }
            catch (Exception ex)
            {
              fct(ex.Message);
            }
          }
        }
        fct($"Number of tested data items: {numChecked}");
      }
      finally
      {
        try
        {
          jet32.Disconnect();
        }
        catch
        {
          // ignored
        }
      }
    }

    private static void CheckItemAccess<T>(IJet32Adapter jet32, IJetUpdateItem item, bool testWriteAccess)
    {
      IJet32RemoteAccess access = item.RemoteAccess;

      // Write access is tested by writing back the value just read, so a successful check leaves
      // the device value unchanged. Each failure is wrapped in an IOException whose message is
      // passed to the callback.
      T value = default(T);
      try
      {
        value = access.ReadValue<T>();
      }
      catch (Exception ex)
      {
        throw new IOException($"Failed to read '{access}'.", ex);
      }

      if (testWriteAccess)
      {
        try
        {
          access.WriteValue(value);
        }
        catch (Exception ex)
        {
          throw new IOException($"Failed to write value '{value}' to '{access}'.", ex);
        }
      }
    }
    #endregion

  }
}
