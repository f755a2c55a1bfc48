/*
 * Exposes the setup parameters of one motion axis as a single data model, and keeps a derived
 * operating-state value up to date. The outer class forwards most calls to a private compound
 * model that owns the controller connections and a set of sub-models (JM2xx, drive, MC, CANopen,
 * optional special). Each parameter read or write goes to the sub-model that claims its ID, or
 * else to the shared axis configuration model. Configure must run before values reach real
 * hardware; until then, reads and writes go to dummy adapters. Connection and drive-state events
 * recompute the operating state and raise PropertyChanged for "ConnectionState".
 */
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Models;
using Solnolia.Common.Setup;
using Solnolia.Motion.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Solnolia.Motion.Setup
  {
  public class AxisSetupDataModel: IAxisSetupDataModel
    {
    #region Setup

    /// <summary>
    /// If the beta switch names a type, an instance of it is built by reflection. Any failure falls
    /// back to the default class, so callers always get a model: the name does not resolve
    /// (Type.GetType gives null and CreateInstance throws), there is no parameterless constructor,
    /// or the cast to IAxisSetupDataModel fails.
    /// </summary>
    public static IAxisSetupDataModel CreateAxisDataModel()
      {
      try
        {
        string type = SpecialOptions.BetaSwitches.GetString("MotionSetupAxisDataModelClass");
        if (!string.IsNullOrEmpty(type))
          {
          Type t = Type.GetType(type);
          object instance = Activator.CreateInstance(t);
          return (IAxisSetupDataModel)instance;
          }
        }
      catch {}
      return new AxisSetupDataModel();
      }

    /// <summary>
    /// The empty delegate lets NotifyPropertyChanged invoke the event without a null check when
    /// nobody has subscribed.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = delegate { };

    const string AXIS_DATA_GROUP = "*AxisData*";        // name of the axis data group

    readonly CompoundDataModel _dataModel;
    readonly IJetDataItem<bool> _driveStopped;
    readonly IJetDataItem<bool> _driveEnabled;
    readonly IJetDataItem<int> _mcOperatingState;
    readonly IJetDataItemGroup _axisDataGroup;
    readonly IJetDataItem<int> _operatingState;

    /// <summary>
    /// The operating state is computed once here, before any Configure call, so the derived item
    /// holds a value from the start.
    /// </summary>
    public AxisSetupDataModel()
      {
      _dataModel = new CompoundDataModel();
      _axisDataGroup = CreateGroup(AXIS_DATA_GROUP);

      // VIRT.OperatingState is the derived item written by UpdateOperatingState, and the next
      // three items are its inputs.
      _operatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("VIRT.OperatingState");
      _driveStopped = (IJetDataItem<bool>)_axisDataGroup.GetDataItem("DR100.1");
      _driveEnabled = (IJetDataItem<bool>)_axisDataGroup.GetDataItem("DR100.11");
      _mcOperatingState = (IJetDataItem<int>)_axisDataGroup.GetDataItem("MC019003");
      // These two results are not kept; the calls only request the items from the axis data group.
      _axisDataGroup.GetDataItem("VIRT.MC.Version");
      _axisDataGroup.GetDataItem("VIRT.MC.Logger");

      // All three inputs share one handler, so a change to any of them recomputes the derived
      // state.
      _driveStopped.ValueChanged += OnOperatingStateChanged;
      _driveEnabled.ValueChanged += OnOperatingStateChanged;
      _mcOperatingState.ValueChanged += OnOperatingStateChanged;
      UpdateOperatingState();

      _dataModel.ConnectionStateChanged += (sender, args) => OnConnectionStateChanged();
      }

    public void ResetToDefaultValues()
      {
      _dataModel.ResetToDefaultValues();
      }

    bool _isSetupMode;

    /// <summary>
    /// The setter only acts on a real change, and then runs the same refresh as a connection
    /// change.
    /// </summary>
    internal bool IsSetupModeActive {
      get { return _isSetupMode; }
      set {
          if (! _isSetupMode.Equals(value))
            {
            _isSetupMode = value;
            OnConnectionStateChanged();
            }
          }
      }

    void TestOnAxisConfigurationChanged()
      {
      _dataModel.TestOnAxisConfigurationChanged(Controller, Axis);
      }

    /// <summary>
    /// Errors from UpdateOperatingState are swallowed, and the finally block still raises
    /// "ConnectionState", so listeners are notified even when the state could not be recomputed.
    /// </summary>
    void OnConnectionStateChanged()
      {
      try
        {
        UpdateOperatingState();
        } 
      catch (Exception)
        {
        }
      finally
        {
        NotifyPropertyChanged("ConnectionState");
        }
      }

    T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
      {
      return _dataModel.GetValue<T>(itemInfo, online);
      }

    void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
      {
      _dataModel.SetValue<T>(itemInfo, value, online);
      }

    /// <summary>
    /// Each item is read with the generic type that matches its declared type, and boxed into the
    /// result in input order. An unsupported type throws ArgumentException; that error is traced
    /// and rethrown, so the caller gets no partial list.
    /// </summary>
    public List<KeyValuePair<IJetDataItemInfo, object>> GetValues(List<IJetDataItemInfo> list, bool online)
      {
      var result = new List<KeyValuePair<IJetDataItemInfo, object>>();
      try
        {
        foreach (IJetDataItemInfo it in list)
          {
          object value = null;
          if (JetDataItemUtilities.IsIntType(it))
            {
            value = GetValue<int>(it, online);
            }
          else if (JetDataItemUtilities.IsDoubleType(it))
            {
            value = GetValue<double>(it, online);
            }
          else if (it.Type.Equals("bool"))
            {
            value = GetValue<bool>(it, online);
            }
          else if (it.Type.Equals("string"))
            {
            value = GetValue<string>(it, online);
            }
          else
            {
            throw new ArgumentException("Unexpected data type: " + it.Type);
            }

          var keyValuePair = new KeyValuePair<IJetDataItemInfo, object>(it, value);
          result.Add(keyValuePair);
          }
        }
      catch (Exception ex)
        {
        Trace.TraceInformation(ex.ToString());
        throw;
        }
      return result;
      }

    /// <summary>
    /// Writes each pair in order and skips read-only items. Values are converted with
    /// Convert.ChangeType; for example, 2.7 given for an int item becomes 3, and the string "2.5"
    /// for a double item becomes 2.5 under the current culture. An unsupported type throws
    /// mid-loop, and earlier items stay written.
    /// </summary>
    public void SetValues(List<KeyValuePair<IJetDataItemInfo, object>> list, bool online)
      {
      foreach (KeyValuePair<IJetDataItemInfo, object> pair in list)
        {
        IJetDataItemInfo jetInfo = pair.Key;
        if (jetInfo.IsReadOnly)
          {
          continue;
          }

        object value = pair.Value;
        if (JetDataItemUtilities.IsIntType(jetInfo))
          {
          var intValue = (int) Convert.ChangeType(value, typeof (int));
          SetValue(jetInfo, intValue, online);
          continue;
          }
        if (JetDataItemUtilities.IsDoubleType(jetInfo))
          {
          var doubleValue = (double) Convert.ChangeType(value, typeof (double));
          SetValue(jetInfo, doubleValue, online);
          continue;
          }
        if (jetInfo.Type.Equals("bool"))
          {
          var boolValue = (bool) Convert.ChangeType(value, typeof (bool));
          SetValue(jetInfo, boolValue, online);
          continue;
          }
        if (jetInfo.Type.Equals("string"))
          {
          var stringValue = (string) Convert.ChangeType(value, typeof (string));
          SetValue(jetInfo, stringValue, online);
          continue;
          }
        throw new ArgumentException("Unexpected data type: " + jetInfo.Type);
        }

      // A null axis, a simulation axis or a virtual axis counts as simulated, and the extra drive
      // current handling below is skipped for it.
      bool isSimDrive = Axis == null || HardwareConfigurationUtilities.IsSimulationAxis(Axis) || Axis.Info.IsVirtualAxis;
      if (!isSimDrive && online)
        {
        // Drive is modified, so we need to set R618 + R619 according to documentation
        try
          {
          // The current pair is only adjusted when both nominal current and overload factor are in
          // the list. If an ID occurs more than once, the last entry wins, the same as in the loop
          // above.
          if (list.Any(kvp => kvp.Key.ID.Equals("VIRT.Drive.NominalCurrent")) &&
              list.Any(kvp => kvp.Key.ID.Equals("VIRT.Drive.OverloadFactor")))
            {
            KeyValuePair<IJetDataItemInfo, object> kvpNomCurrent = list.LastOrDefault(kvp => kvp.Key.ID.Equals("VIRT.Drive.NominalCurrent"));
            KeyValuePair<IJetDataItemInfo, object> kvpOverload = list.LastOrDefault(kvp => kvp.Key.ID.Equals("VIRT.Drive.OverloadFactor"));

            var newNomCurrent = (double)Convert.ChangeType(kvpNomCurrent.Value, typeof(double));
            var newOverload = (double)Convert.ChangeType(kvpOverload.Value, typeof(double));

            Set_R618_R619(newNomCurrent, newOverload, online);
            // The two VIRT items are written again after DR618/DR619 have been stepped to their
            // targets.
            SetValue(kvpNomCurrent.Key, newNomCurrent, online);
            SetValue(kvpOverload.Key, newOverload, online);

            // follow parameters based on R618 change
            string[] fields = { "DR127", "DR125", "DR506" };
            foreach (string id in fields)
              {
              try
                {
                // Last throws when a field is absent from the list. The inner catch traces that
                // and moves on to the next field, so one missing field does not block the others.
                KeyValuePair<IJetDataItemInfo, object> kvpField = list.Last(kvp => kvp.Key.ID.Equals(id));
                var newValue = (double)Convert.ChangeType(kvpField.Value, typeof(double));
                SetValue(kvpField.Key, newValue, true);
                }
              catch (Exception ex)
                {
                Trace.TraceWarning("Failed to set {0}. {1}", id, ex);
                }
              }
            }
          }
        catch (Exception ex)
          {
          // Only the stack trace is logged here, and the exception does not reach the caller of
          // SetValues.
          Trace.TraceWarning("Failed to set R618 / R619. {0}", ex.StackTrace);
          }
        }
      }

    /// <summary>
    /// Moves DR618 and DR619 toward their targets in alternating, clamped steps. Each step keeps
    /// their product within minCurrent..ocpCurrent, which derive from DR501. Example: DR501 = 10
    /// gives bounds 2.5 and 20. Start at 4 / 4, target 8 / 2. First pass: DR618 = min(8, 20/4) = 5,
    /// then DR619 = max(2, 2.5/5) = 2. Second pass: DR618 = min(8, 20/2) = 8. Both values now match
    /// and the loop ends.
    /// </summary>
    void Set_R618_R619(double newNomCurrent, double newOverload, bool online)
      {
      IJetDataItemInfo nomInfo = GetDataItemInfo("DR618");
      IJetDataItemInfo overInfo = GetDataItemInfo("DR619");
      double maxCurrent = GetValue<double>(GetDataItemInfo("DR501"), online);
      double minCurrent = maxCurrent / 4.0;
      double ocpCurrent = maxCurrent * 2.0;

      double curOCP = GetValue<double>(nomInfo, online);
      double curOverload = GetValue<double>(overInfo, online);
      int retry = 0;
      // Values are compared within 0.0001 of the target, because each value is read back from the
      // device after writing and may not match exactly.
      while (Math.Abs(curOCP - newNomCurrent) > 0.0001 || Math.Abs(curOverload - newOverload) > 0.0001)
        {
        if (newNomCurrent > curOCP)
          {
          curOCP = Math.Min(newNomCurrent, (ocpCurrent / curOverload));
          }
        else if (newNomCurrent < curOCP)
          {
          curOCP = Math.Max(newNomCurrent, (minCurrent / curOverload));
          }
        SetValue(nomInfo, curOCP, online);
        // Reading back makes the next clamp use the value the device actually accepted, not the
        // one requested.
        curOCP = GetValue<double>(nomInfo, online);

        if (newOverload > curOverload)
          {
          curOverload = Math.Min(newOverload, (ocpCurrent / curOCP));
          }
        else if (newOverload < curOverload)
          {
          curOverload = Math.Max(newOverload, (minCurrent / curOCP));
          }
        SetValue(overInfo, curOverload, online);
        curOverload = GetValue<double>(overInfo, online);


        // After 26 passes without convergence, it traces a warning and returns, leaving both
        // parameters at their last intermediate values.
        retry++;
        if (retry > 25)
          {
          Trace.TraceWarning("Too many iterations when setting R618/R619");
          return;
          }
        }
      }

    public IJetModule JetModule { get { return Axis; } }

    internal int DeviceId => _dataModel.DeviceId;

    internal DeviceManager DeviceManager => _dataModel.DeviceManager;

    internal MotionControl MotionControl => _dataModel.MotionControl;

    public void DumpDataItemInfo(FileInfo file)
      {
      _dataModel.DumpDataItemInfo(file);
      }
    public void RunDiagnostics(Func<string, bool> fct)
      {
      _dataModel.RunDiagnostics(fct);
      }

    void OnOperatingStateChanged(object sender, ValueChangedEventArgs args)
      {
      UpdateOperatingState();
      }

    /// <summary>
    /// JM2xx Ethernet axes are judged by the device connection, and all other axes by the main
    /// controller connection. When not connected, the derived state is 0.
    /// </summary>
    void UpdateOperatingState()
      {
      JetConnectionState connectionState;
      if (HardwareConfigurationUtilities.IsJM2xxEthernetAxis(JetModule))
        connectionState = DeviceConnectionState;
      else
        connectionState = ConnectionState;

      if (connectionState == JetConnectionState.Connected)
      {
        if (Axis.Info.IsMC)
        {
          Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, string.Format("--- OpState: {0} - IsOnline: {1}", _mcOperatingState.Value, _mcOperatingState.ConnectionState));
          // For MC axes, the MC state number becomes a single bit, e.g. state 3 gives 1 << 3 = 8.
          _operatingState.Value = 1 << (int)_mcOperatingState.Value;
        }
        else if (_driveEnabled.Value)
        {
          // For other axes, an enabled drive maps to Stopped or Running from the stopped flag, and
          // a disabled drive maps to the Disabled state.
          var s = _driveStopped.Value ? ServoState.Stopped : ServoState.Running;

          _operatingState.Value = (int)s;
        }
        else
        {
          _operatingState.Value = (int)MotionOperatingStates.Disabled;
        }
      }
      else
      {
        _operatingState.Value = 0;
      }
      }

    public void Configure(IController controller, IAxis axis)
      {
      // -1 is passed as the device ID and null as the motion control context.
      Configure(controller, axis, -1, null);
      }

    public void Configure(IController controller, IAxis axis, int deviceId, IMotionControlContext mcContext)
      {
      _dataModel.Configure(controller, axis, deviceId, mcContext);
      }

    public IController Controller { get { return _dataModel.Controller; } }
    public IAxis Axis { get { return _dataModel.Axis; } }

    public ApiReference GetApiReference()
      {
      return _dataModel.GetApiReference();
      }

    public void SetApiReference(ApiReference apiRef)
      {
      _dataModel.SetApiReference(apiRef);
      }

    public string Name { get { return _dataModel.Name; } }

    public void SetOnline(bool online)
      {
      _dataModel.SetOnline(online);
      }

    public bool Connected { get { return _dataModel.Connected; } }

    public JetConnectionState ConnectionState { get { return _dataModel.ConnectionState; } }

    internal JetConnectionState DeviceConnectionState => _dataModel.DeviceConnectionState;

    #endregion Setup

    #region CompoundDataModel

    #region -----[ ISetupDataModel ]-----

    public IJetDataItemGroup CreateGroup(string name)
      {
      IJetDataItemGroup group = _dataModel.CreateGroup(name);
      return group;
      }

    public IEnumerable<IJetDataItemInfo> GetDataItemInfos()
      {
      IEnumerable<IJetDataItemInfo> list = _dataModel.GetDataItemInfos();
      return list;
      }

    public IJetDataItemInfo GetDataItemInfo(string jetID)
      {
      IJetDataItemInfo di = _dataModel.GetDataItemInfo(jetID);
      return di;
      }

    public T Read<T>(IJetDataItemInfo itemInfo)
      {
      T value = _dataModel.Read<T>(itemInfo);
      return value;
      }

    public void Write<T>(IJetDataItemInfo itemInfo, T value)
      {
      _dataModel.Write<T>(itemInfo, value);
      }

    #endregion -----[ ISetupDataModel ]-----

    /// <summary>
    /// Raised in this class only with "ConnectionState".
    /// </summary>
    protected void NotifyPropertyChanged(string name)
      {
      PropertyChanged(this, new PropertyChangedEventArgs(name));
      }

    /// <summary>
    /// Owns both controller adapters and all sub-models, and routes each data item ID to the
    /// sub-model that handles it. _syncLock guards adapter replacement in Configure and the adapter
    /// snapshot in SetOnline.
    /// </summary>
    private class CompoundDataModel: CompoundDataModelBase
      {
      private const string SETTINGS_GROUP = "*Settings*";      // name of the settings group

      static readonly IAxis NoAxis = new DummyAxis();
      static readonly IJet32Adapter NoController = Jet32Dummy.Instance;
      readonly object _syncLock = new object();
      /// <summary>
      /// The adapter pair for SetOnline is handed to this manager.
      /// </summary>
      readonly OnlineOfflineManager _onOffMgr = new OnlineOfflineManager();
      /// <summary>
      /// Shared by every sub-model, and it answers IDs that no sub-model claims.
      /// </summary>
      readonly AxisConfigDataModel _configDataModel;

      readonly JM2xxSetupDataModel _jm2xxDataModel;
      readonly DriveSetupDataModel _driveDataModel;
      readonly MCAxisSetupDataModel _mcDataModel;
      readonly CANopenSetupDataModel _canOpenDataModel;
      readonly SetupDataModelBase _axisSpecialDataModel;

      readonly IJetDataItem<int> _updateCycle;    // in ms

      /// <summary>
      /// Both adapters start as the shared dummy, and Configure swaps them for real adapters. The
      /// device adapter may be the very same object as the main adapter.
      /// </summary>
      IJet32Adapter _jet32MainController;   // normal controller connection
      IJet32Adapter _jet32DeviceController; // module within controller MainController (if separate jet32 connection is necessary)

      public CompoundDataModel()
        {
        _jet32MainController = NoController;
        _jet32DeviceController = NoController;
        // Only the main adapter is subscribed here; the device adapter gets its subscription when
        // Configure replaces it.
        _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;

        _configDataModel = new AxisConfigDataModel();
        _jm2xxDataModel = AddModel(new JM2xxSetupDataModel(_configDataModel));
        _driveDataModel = AddModel(new DriveSetupDataModel(_configDataModel));
        _mcDataModel = AddModel(new MCAxisSetupDataModel(_configDataModel));
        _canOpenDataModel = AddModel(new CANopenSetupDataModel(_configDataModel));
        // The special model exists only when the torque-check option is set when this model is
        // built.
        if (SpecialOptions.Motion.Eval.TorqueCheckEnabled)
          {
          _axisSpecialDataModel = AddModel(new AxisSpecialDataModel(_mcDataModel, _driveDataModel, _configDataModel));
          }

        IJetDataItemGroup group = CreateGroup(SETTINGS_GROUP);
        _updateCycle = (IJetDataItem<int>)group.GetDataItem("VIRT.Config.UpdateCycle");
        _updateCycle.ValueChanged += (sender, args) => OnUpdateIntervalChanged();

        // The current cycle value is pushed to both adapters right away, so they do not wait for
        // the first change event.
        OnUpdateIntervalChanged();
        }

      public JetConnectionState ConnectionState
        {
        get { return _jet32MainController.ConnectionState; }
        }

      internal JetConnectionState DeviceConnectionState
        {
        get
          {
          // Non-Ethernet axes and simulation axes report the main connection, because they talk
          // through the main controller.
          bool isEthernetAxis = Axis != null && Axis.IsEthernetAxis && !Axis.IsSimulationAxis;
          if (!isEthernetAxis)
            {
            return _jet32MainController.ConnectionState;
            }
          return _jet32DeviceController.ConnectionState;
          }
        }

      IJetModule JetModule => Axis;

      /// <summary>
      /// The same interval is applied to both adapters, even when they are one shared object.
      /// </summary>
      void OnUpdateIntervalChanged()
        {
        int cycle = _updateCycle.Value;
        _jet32MainController.CyclicUpdate.UpdateInterval = cycle;
        _jet32DeviceController.CyclicUpdate.UpdateInterval = cycle;
        }

      internal void TestOnAxisConfigurationChanged(IController controller, IAxis axis)
        {
        _configDataModel.Configure(controller, controller, axis);

        // Each sub-model runs its own test step after the configuration model is set with the
        // controller as both main and device controller.
        foreach (var model in Models)
          {
          model.TestOnAxisConfigurationChanged();
          }
        }

      public IController Controller { get; private set; }
      public IAxis Axis { get; private set; }

      public int DeviceId { get; private set; }
      public DeviceManager DeviceManager { get; private set; }
      public MotionControl MotionControl { get; private set; }

      /// <summary>
      /// Rebuilds the connections and reconfigures every sub-model for a new controller and axis,
      /// under the lock. An adapter is only replaced when its connection parameters change. If the
      /// main link was not Disconnected before, the new adapters are connected again, so a live
      /// session survives reconfiguration. The update interval is reapplied at the end because the
      /// adapters may be new.
      /// </summary>
      public void Configure(IController controller, IAxis axis, int deviceId, IMotionControlContext mcContext)
        {
        lock (_syncLock)
          {
          // A null axis becomes the dummy axis, so the code below can read Axis members without
          // null checks.
          Axis = axis ?? NoAxis;
          DeviceId = deviceId;
          Name = string.Format("{0} ({1})", JetModule.Name, JetModule.ModuleType);

          bool wasConnected = _jet32MainController.ConnectionState != JetConnectionState.Disconnected;
          bool isMainConnectable = IsMainConnectable(controller, axis);
          JetConnectionParam mainConnParam = isMainConnectable ? controller.ConnectionParam : NoController.ConnectionParameter;
          // The main adapter is swapped only when the connection parameters differ; the same
          // controller keeps its existing connection.
          if (!_jet32MainController.ConnectionParameter.Equals(mainConnParam))
            {
            if (wasConnected)
              {
              _jet32MainController.Disconnect();
              }

            // The handler moves from the old adapter to the new one, so events from the discarded
            // adapter no longer reach this model.
            _jet32MainController.ConnectionStateChanged -= OnConnectionStateChanged;
            _jet32MainController = isMainConnectable ? Jet32Adapter.Get(controller.ConnectionParam) : Jet32Dummy.Instance;
            _jet32MainController.ConnectionStateChanged += OnConnectionStateChanged;

            if (wasConnected)
              {
              _jet32MainController.Connect();
              }
            }

          // These helpers are rebuilt on each Configure against the current main adapter, and are
          // null when it has no RPC channel.
          DeviceManager = _jet32MainController.RPC == null ? null : new DeviceManager(_jet32MainController.RPC);
          MotionControl = _jet32MainController.RPC == null ? null : new MotionControl(_jet32MainController);

          bool isEthernetAxis = Axis.IsEthernetAxis;
          Controller = controller;

          //  Determine device bus controller
          IController deviceController = controller;
          if (isEthernetAxis)
            {
            IPAddress ipAddress;
            // A missing or unparsable IP address falls back to the zero address instead of
            // failing, and the Ethernet controller is still built.
            if (string.IsNullOrEmpty(Axis.IPAddress) || !IPAddress.TryParse(Axis.IPAddress, out ipAddress))
              {
              ipAddress = new IPAddress(0L);
              }
            deviceController = new EthernetController(Axis.EthernetType, ipAddress, Axis.Timeout);
            }

          bool isDeviceConnectable = IsDeviceConnectable(controller, axis);
          bool isDeviceDummy = _jet32DeviceController is Jet32Dummy;
          // Equality here means the adapter kind is wrong: connectable but still a dummy, or no
          // longer connectable but still real. Either case forces a swap even when the parameters
          // match.
          bool isConvertToDummyOrBack = (isDeviceConnectable == isDeviceDummy);
          if (!_jet32DeviceController.ConnectionParameter.Equals(deviceController.ConnectionParam) || isConvertToDummyOrBack)
          {
            // When the device adapter shares the main adapter's parameters, it is not
            // disconnected, because that would drop the main link that was just handled.
            bool useSameController = _jet32DeviceController.ConnectionParameter.Equals(_jet32MainController.ConnectionParameter);
            if (wasConnected && !useSameController)
              {
              _jet32DeviceController.Disconnect();
              }

            _jet32DeviceController.ConnectionStateChanged -= OnConnectionStateChanged;
            _jet32DeviceController = null;
            if (isDeviceConnectable)
              {
              // connect to different controllers if axis can be connect via ethernet (and is not simulation axis)
              _jet32DeviceController = isEthernetAxis ? Jet32Adapter.Get(deviceController.ConnectionParam) : _jet32MainController;
              }
            else
              {
              // A non-connectable device still gets a dummy carrying the device's connection
              // parameters. This keeps the parameter comparison above meaningful on the next
              // Configure.
              _jet32DeviceController = new Jet32Dummy(deviceController.ConnectionParam);
              }
            _jet32DeviceController.ConnectionStateChanged += OnConnectionStateChanged;

            if (wasConnected)
              {
              _jet32DeviceController.Connect();
              }
            }

          _configDataModel.Configure(controller, deviceController, Axis);

          // MC Modules
          if (Axis.Info.IsMC)
            {
            // Only MC axes get the real main adapter; every other axis detaches the MC model with
            // the dummies.
            _mcDataModel.Configure(_jet32MainController, Axis, mcContext);
            }
          else
            {
            _mcDataModel.Configure(NoController, NoAxis, null);
            }

          // Drive
          if (Axis.Info.CompatibilityEtherCAT)
          {
            // EtherCAT-compatible simulation axes use the device adapter, real ones use the main
            // adapter, and axes without EtherCAT compatibility are detached.
            if (Axis.IsSimulationAxis)
            {
              _driveDataModel.Configure(_jet32DeviceController, Axis, deviceId);
              _canOpenDataModel.Configure(_jet32DeviceController, Axis, deviceId);
            }
            else
            {
              _driveDataModel.Configure(_jet32MainController, Axis, deviceId);
              _canOpenDataModel.Configure(_jet32MainController, Axis, deviceId);
            }
          }
          else
          {
            _driveDataModel.Configure(NoController, NoAxis, deviceId);
            _canOpenDataModel.Configure(NoController, NoAxis, deviceId);
          }

          // JM2xx
          if (Axis.Info.CompatibilityEtherCAT)
            {
            // EtherCAT-compatible axes are not JM2xx, so that model is detached.
            _jm2xxDataModel.Configure(NoController, NoAxis);
            }
          else if (Axis.Info.IsVirtualAxis || (Axis.IsEthernetAxis && string.IsNullOrEmpty(Axis.IPAddress)))
            {
            // Special case for the virtual axis: Use _jet32MainController also for the JM2xx parameters.
            _jm2xxDataModel.Configure(_jet32MainController, NoController, Axis);
            }
          else
            {
            // Regular JM2xx axes read through both the main adapter and the device adapter.
            _jm2xxDataModel.Configure(_jet32MainController, _jet32DeviceController, Axis);
            }
          OnUpdateIntervalChanged();
          }
        }


      private bool IsMainConnectable(IController mainController, IJetModule module)
        {
        var result = MotionUtilities.IsValidCombination(mainController, module);
        return result;
        }
      /// <summary>
      /// Uses the same rule as IsMainConnectable, and additionally rules out simulation axes unless
      /// the axis is EtherCAT-compatible.
      /// </summary>
      private bool IsDeviceConnectable(IController mainController, IJetModule module)
        {
        var result = MotionUtilities.IsValidCombination(mainController, module);
        var axis = module as IAxis;
        if (axis != null && !axis.Info.CompatibilityEtherCAT)
          {
          result &= !HardwareConfigurationUtilities.IsSimulationAxis(module as IAxis);
          }

        return result;
        }

      #region IAxisDataModel Members

      /// <summary>
      /// The sub-model that claims the ID handles the read with the online flag; unclaimed IDs are
      /// read from the configuration model, which takes no online flag.
      /// </summary>
      public T GetValue<T>(IJetDataItemInfo itemInfo, bool online)
        {
        SetupDataModelBase model = GetModel(itemInfo.ID);
        if (model != null)
          {
          return model.GetValue<T>(itemInfo, online);
          }

        return _configDataModel.GetValue<T>(itemInfo);
        }

      /// <summary>
      /// Writes route the same way as GetValue; unclaimed IDs go to the configuration model.
      /// </summary>
      public void SetValue<T>(IJetDataItemInfo itemInfo, T value, bool online)
        {
        SetupDataModelBase model = GetModel(itemInfo.ID);
        if (model == null)
          {
          _configDataModel.SetValue<T>(itemInfo, value);
          return;
          }

        model.SetValue<T>(itemInfo, value, online);
        }

      #endregion

      /// <summary>
      /// Both adapters are copied under the lock, so the online switch works on a consistent pair
      /// while the lock is not held during the manager call.
      /// </summary>
      public void SetOnline(bool online)
        {
        IJet32Adapter jet32MainController, jet32DeviceController;
        lock (_syncLock)
          {
          jet32MainController = _jet32MainController;
          jet32DeviceController = _jet32DeviceController;
          }
        _onOffMgr.SetOnline(jet32MainController, jet32DeviceController, online);
        }

      /// <summary>
      /// Any state other than Disconnected counts as connected, including states on the way to a
      /// connection.
      /// </summary>
      public override bool Connected { get { return _jet32MainController.ConnectionState != JetConnectionState.Disconnected; } }

      static bool IsConfigItem(string id) { return ConfigDataItemInfo.Exists(id); }

      /// <summary>
      /// Known configuration IDs go to the configuration model first. Unlike GetValue, an ID that
      /// no sub-model claims throws ArgumentException here.
      /// </summary>
      public T Read<T>(IJetDataItemInfo itemInfo)
        {
        if (IsConfigItem(itemInfo.ID))
          {
          return _configDataModel.GetValue<T>(itemInfo);
          }

        SetupDataModelBase model = GetModel(itemInfo.ID);
        if (model == null)
          {
          throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
          }
        return model.Read<T>(itemInfo);
        }

      /// <summary>
      /// Uses the same routing as Read: configuration IDs first, then the owning sub-model, and
      /// ArgumentException for an unknown ID.
      /// </summary>
      public void Write<T>(IJetDataItemInfo itemInfo, T value)
        {
        if (IsConfigItem(itemInfo.ID))
          {
          _configDataModel.SetValue<T>(itemInfo, value);
          return;
          }

        SetupDataModelBase model = GetModel(itemInfo.ID);
        if (model == null)
          {
          throw new ArgumentException("Invalid jetID: " + itemInfo.ID);
          }
        model.Write<T>(itemInfo, value);
        }

      }

    #endregion CompoundDataModel
    }
  }
