/*
 * Defines the drive-parameter setup commands and the drive-parameter data model for an axis. Each
 * command is a nested class whose ID is "DP" plus its class name; CommandList publishes the nine
 * IDs and CreateCommand turns an ID back into an instance by reflection. Commands look up their
 * target items in the constructor, decide CanExecute in UpdateState and, in ExecuteCommand, write
 * either 1 to a trigger item or 0 to trailing-indicator items. DriveParameterSetupDataModel lists,
 * filters and locates drive-parameter items, building a nested DataItem class for an ID when one
 * exists. Those motor-setting items pin or free their range depending on whether the configured
 * motor is external.
 */
namespace Solnolia.Motion.Setup
{
  using Solnolia.Common.DataTypes;
  using Solnolia.Common.Hardware;
  using Solnolia.Common.Resource;
  using Solnolia.Common.Setup;
  using Solnolia.Motion.Data;

  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Linq;
  using System.Reflection;

  using Jet32 = Solnolia.Common.Jet32;

  /// <summary>
  /// The commands are nested here so that CreateCommand can find them by the outer type's full name
  /// plus "+" and the class name; renaming a nested class changes its public command ID as well.
  /// </summary>
  class DriveParameterCommands
  {
    #region Inner Classes

    /// <summary>
    /// Shared base for every command in this file; it only adds ExecFuntion, used by the commands
    /// that fire a drive function through a trigger item.
    /// </summary>
    protected abstract class DriveParameterCommandBase : MotionCommandBase
    {
      protected DriveParameterCommandBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates, bool execAsync = true) : base(cmdContext, labelNo, tooltipLabelNo, execStates, execAsync)
      {
      }

      /// <summary>
      /// Writes the value 1 as a short to the given item; nothing here writes it back to 0, so any
      /// reset of the trigger is left to the item's other side.
      /// </summary>
      protected void ExecFuntion(ICommandContext cmdContext, IJetDataItemInfo cmdInfo)
      {
        cmdContext.Write(cmdInfo, (short)1);
      }
    }

    #endregion

    #region Inner Classes - Read Back Registers

    /// <summary>
    /// Clears one trailing indicator; the two concrete subclasses differ only in the positive flag
    /// they pass.
    /// </summary>
    protected abstract class ResetTrailingIndicatorBase : DriveParameterCommandBase
    {
      const MotionOperatingStates ExecStates = MotionOperatingStates.None;

      readonly IJetDataItemInfo drTrailingIndicator;

      protected ResetTrailingIndicatorBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positive) : base(cmdContext, labelNo, tooltipLabelNo, ExecStates)
      {
        // The item info is resolved once here, so ExecuteCommand does no lookup: true selects
        // DP020030, false selects DP020031.
        this.drTrailingIndicator = cmdContext.GetDataItemInfo(positive ? "DP020030" : "DP020031");
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Writing 0 is the reset; unlike ExecFuntion, no trigger value of 1 is involved.
        cmdContext.Write(this.drTrailingIndicator, 0);
      }
    }

    #endregion

    #region Inner Classes - Read Back Registers

    protected class ResetTrailingIndicatorPositive : ResetTrailingIndicatorBase
    {
      const int NameLabelNo = 7317;
      const int TooltipLabelNo = 7316;

      public ResetTrailingIndicatorPositive(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
      {
      }
    }

    protected class ResetTrailingIndicatorNegative : ResetTrailingIndicatorBase
    {
      const int NameLabelNo = 7317;
      const int TooltipLabelNo = 7316;

      public ResetTrailingIndicatorNegative(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
      {
      }
    }

    /// <summary>
    /// Clears both trailing indicators in one command instead of running the positive and negative
    /// commands separately.
    /// </summary>
    protected class ResetTrailingIndicators : DriveParameterCommandBase
    {
      const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;
      const int NameLabelNo = 7317;
      const int TooltipLabelNo = 7316;

      readonly IJetDataItemInfo dp020030;
      readonly IJetDataItemInfo dp020031;

      public ResetTrailingIndicators(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
      {
        this.dp020030 = cmdContext.GetDataItemInfo("DP020030");
        this.dp020031 = cmdContext.GetDataItemInfo("DP020031");
      }

      protected override void UpdateState()
      {
        base.UpdateState();
      }

      /// <summary>
      /// Writes DP020030 first and then DP020031; each write is separate, so a failure on the
      /// second leaves the first already cleared.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        cmdContext.Write(this.dp020030, 0);
        cmdContext.Write(this.dp020031, 0);
      }
    }

    #endregion

    #region Inner Classes - Reset Command

    /// <summary>
    /// Fires the drive function behind DP980003 through ExecFuntion, and only enables itself when
    /// DP020013 reports the expected value.
    /// </summary>
    protected class BrakeApply : DriveParameterCommandBase
    {
      const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;
      const int NameLabelNo = 2050;
      const int TooltipLabelNo = -1;

      readonly IJetDataItemInfo dp980003;
      readonly IJetDataItem<int> dp020013;

      public BrakeApply(ICommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
      {
        this.dp980003 = DriveParameterInfo.GetItem("DP980003");
        // Created as a source item so that UpdateState can read its current value each time the
        // state is refreshed.
        this.dp020013 = CreateSourceDataItem<int>("DP020013");
      }

      protected override void UpdateState()
      {
        base.UpdateState();

        // The command is enabled only when DP020013 equals 2 and the base checks for online state
        // and operating state also pass; any other value of DP020013 disables it.
        Boolean hasBrake = this.dp020013.Value == 0x02;
        CanExecute = (IsOnline && IsOpStateOK && hasBrake);
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        ExecFuntion(cmdContext, this.dp980003);
      }
    }

    /// <summary>
    /// Mirrors BrakeApply with the same enabling rule on DP020013 but writes the trigger DP980004.
    /// </summary>
    protected class BrakeRelease : DriveParameterCommandBase
    {
      const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;
      const int NameLabelNo = 2051;
      const int TooltipLabelNo = -1;

      readonly IJetDataItemInfo dp980004;
      readonly IJetDataItem<int> dp020013;

      public BrakeRelease(ICommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
      {
        this.dp980004 = DriveParameterInfo.GetItem("DP980004");
        this.dp020013 = CreateSourceDataItem<int>("DP020013");
      }

      protected override void UpdateState()
      {
        base.UpdateState();

        Boolean hasBrake = this.dp020013.Value == 0x02;
        CanExecute = (IsOnline && IsOpStateOK && hasBrake);
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        ExecFuntion(cmdContext, this.dp980004);
      }
    }

    /// <summary>
    /// Enabled when offline or in a suitable operating state, and shown only when the virtual motor
    /// type item reads 500; its ExecuteCommand writes nothing.
    /// </summary>
    protected class CalculateCurrentControlSettings : DriveParameterCommandBase
    {
      const bool requiresUI = true;
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      const int NameLabelNo = 7217;
      const int TooltipLabelNo = 71299;

      readonly IJetDataItem<int> motorType;

      public CalculateCurrentControlSettings(ICommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
      {
        this.motorType = CreateSourceDataItem<int>("VIRT.DP.MotorType");
      }

      protected override void UpdateState()
      {
        // Both flags are computed here directly instead of through base.UpdateState, so offline
        // alone is enough for CanExecute.
        CanExecute = IsOffline || IsOpStateOK;
        IsAvailable = this.motorType.Value == 500; // only for external motor available
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
      }
    }

    /// <summary>
    /// Triggers DP980001 through ExecFuntion; like CalculateCurrentControlSettings it is built with
    /// execAsync set to false.
    /// </summary>
    protected class ControlOptimization : DriveParameterCommandBase
    {
      const bool requiresUI = true;
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      const int NameLabelNo = 40040;
      const int TooltipLabelNo = -1;

      readonly IJetDataItemInfo dp980001;

      public ControlOptimization(ICommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
      {
        this.dp980001 = DriveParameterInfo.GetItem("DP980001");
      }

      protected override void UpdateState()
      {
        base.UpdateState();
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        ExecFuntion(cmdContext, this.dp980001);
      }
    }

    /// <summary>
    /// Triggers DP980002 through ExecFuntion; its operating-state mask is Disabled, as for the
    /// other commutation and control commands.
    /// </summary>
    protected class StartCommutationOffsetMeasurement : DriveParameterCommandBase
    {
      const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;
      const int NameLabelNo = 40040;
      const int TooltipLabelNo = -1;

      readonly IJetDataItemInfo dp980002;

      public StartCommutationOffsetMeasurement(ICommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
      {
        this.dp980002 = DriveParameterInfo.GetItem("DP980002");
      }

      protected override void UpdateState()
      {
        base.UpdateState();
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        ExecFuntion(cmdContext, this.dp980002);
      }
    }

    /// <summary>
    /// Triggers DP980003 through ExecFuntion, the same item BrakeApply writes, but without the
    /// DP020013 check.
    /// </summary>
    protected class CancelCommutationOffsetMeasurement : DriveParameterCommandBase
    {
      const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;
      const int NameLabelNo = 80001;
      const int TooltipLabelNo = -1;

      readonly IJetDataItemInfo dp980003;

      public CancelCommutationOffsetMeasurement(ICommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
      {
        this.dp980003 = DriveParameterInfo.GetItem("DP980003");
      }

      protected override void UpdateState()
      {
        base.UpdateState();
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        ExecFuntion(cmdContext, this.dp980003);
      }
    }

    /// <summary>
    /// IDs are built from the type name, for example "DP" plus "BrakeApply" gives "DPBrakeApply",
    /// which CreateCommand later splits back into the class name.
    /// </summary>
    public static readonly String CmdResetTrailingIndicatorNegative = "DP" + typeof(ResetTrailingIndicatorNegative).Name;
    public static readonly String CmdResetTrailingIndicatorPositive = "DP" + typeof(ResetTrailingIndicatorPositive).Name;
    public static readonly String CmdResetTrailingIndicators = "DP" + typeof(ResetTrailingIndicators).Name;
    public static readonly String CmdBrakeApply = "DP" + typeof(BrakeApply).Name;
    public static readonly String CmdBrakeRelease = "DP" + typeof(BrakeRelease).Name;
    public static readonly String CmdCalculateCurrentControlSettings = "DP" + typeof(CalculateCurrentControlSettings).Name;
    public static readonly String CmdControlOptimization = "DP" + typeof(ControlOptimization).Name;
    public static readonly String CmdStartCommutationOffsetMeasurement = "DP" + typeof(StartCommutationOffsetMeasurement).Name;
    public static readonly String CmdCancelCommutationOffsetMeasurement = "DP" + typeof(CancelCommutationOffsetMeasurement).Name;

    static readonly IEnumerable<String> cmdList;

    static DriveParameterCommands()
    {
      // The list holds the nine IDs in a fixed order, the order callers see through CommandList.
      List<String> cmdList = new List<String> {CmdResetTrailingIndicatorNegative, CmdResetTrailingIndicatorPositive, CmdResetTrailingIndicators, CmdBrakeApply, CmdBrakeRelease, CmdCalculateCurrentControlSettings, CmdControlOptimization, CmdStartCommutationOffsetMeasurement, CmdCancelCommutationOffsetMeasurement };
      // AsReadOnly wraps the list so callers of CommandList cannot add or remove IDs.
      DriveParameterCommands.cmdList = cmdList.AsReadOnly();
    }

    #endregion

    #region Methods

    public static IEnumerable<string> CommandList { get { return cmdList; } }

    /// <summary>
    /// Rebuilds a command from an ID produced by the Cmd fields; the ID must carry a two-character
    /// prefix and name a nested type with a public constructor taking one ICommandContext.
    /// </summary>
    public static IMotionSetupCommand CreateCommand(string cmdID, ICommandContext cmdContext)
    {
      // Drops the first two characters without checking that they are "DP"; an ID shorter than two
      // characters makes Substring throw ArgumentOutOfRangeException.
      var id = cmdID.Substring(2);
      // Nested types are found by reflection under their CLR name, where "+" joins the outer and
      // the nested class. Example: "DPBrakeApply" gives
      // "Solnolia.Motion.Setup.DriveParameterCommands+BrakeApply".
      var typeName = String.Format("{0}+{1}", typeof(DriveParameterCommands).FullName, id);
      Type t = Assembly.GetExecutingAssembly().GetType(typeName);
      // If no nested type matches, GetType returns null and CreateInstance throws
      // ArgumentNullException rather than returning null.
      var cmd = (MotionCommandBase)Activator.CreateInstance(t, cmdContext);
      // Init runs after construction and before the command is handed out, so callers always
      // receive an initialised command.
      cmd.Init();
      return cmd;
    }

    #endregion
  }

  /// <summary>
  /// Supplies the drive-parameter items of an axis to the setup framework: which exist, which the
  /// drive supports, which can be written and how they reach the controller.
  /// </summary>
  public class DriveParameterSetupDataModel : SetupDataModelBase
  {
    #region  c'tor

    public DriveParameterSetupDataModel(AxisConfigDataModel configDataModel)
      : base(configDataModel)
    {
    }

    #endregion

    #region Methods

    private AxisConfigDataModel AxisConfigModel
    {
      // The cast assumes the model was built with an AxisConfigDataModel, which the constructor
      // enforces through its parameter type.
      get { return (AxisConfigDataModel)ConfigModel; }
    }

    public override IEnumerable<IJetDataItemInfo> GetDataItemInfos()
    {
      // Drive-parameter items come first, followed by the base model's items; the two lists are
      // joined without removing duplicates.
      var result = DriveParameterInfo.Items.Select(i => (IJetDataItemInfo)i).ToList();
      result.AddRange(base.GetDataItemInfos());
      return result;
    }

    public override bool IsSupported(IJetDataItemInfo itemInfo)
    {
      // Support depends on the configured drive type and OS version, so changing either can change
      // which items are reported as supported.
      var result = DriveParameterInfo.IsAvailable(itemInfo.ID, AxisConfigModel.DriveType, AxisConfigModel.ConfiguredOSVersion);
      return result;
    }

    public override bool IsWriteable(IJetDataItemInfo itemInfo)
    {
      // Writability depends on the live connection state and the axis operating state, so the
      // answer can change while the model is in use.
      var result = DriveParameterInfo.IsEditable(itemInfo, ConnectionState, AxisConfigModel.OperatingState);
      return result;
    }

    public override string GetUnit(IJetDataItemInfo itemInfo)
    {
      return Units.GetUnit(JetModule, itemInfo);
    }

    /// <summary>
    /// Builds the list of remote accessors for one item; it may be empty when neither the
    /// controller accessor nor the STX accessor applies.
    /// </summary>
    public override IEnumerable<Jet32.IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo)
    {
      var result = new List<Jet32.IJet32RemoteAccess>();

      // Without connection parameters the controller type stays null and no controller accessor is
      // created.
      var controllerType = ConnectionParameter == null ? null : ConnectionParameter.ControllerInfo;
      var axis = JetModule as Solnolia.Common.Hardware.IAxis;
      if (controllerType != null && axis != null && !ZenriLixDataItemInfos.IsVirtualDataItem(itemInfo))
      {
        var derived = itemInfo as IJetDerivedDataItemInfo; // derived items are never located directly on the controller; we must use their base item location
        var baseItem = derived == null ? itemInfo : derived.BaseItem;
        var objectNumber = axis.ObjectNumber;
        // The ID is split by position: for "DP020030" the object type is int.Parse("02") = 2 and
        // the offset is int.Parse("0030") = 30; IDs without digits in those places make int.Parse
        // throw.
        var objectType = int.Parse(baseItem.ID.Substring(2, 2));
        var offset = int.Parse(baseItem.ID.Substring(4));
        // The original itemInfo is handed to the accessor, while the address is taken from the
        // base item.
        result.Add(new Jet32.Jet32RemoteAccessRpcJM1xxx(Jet32Connection, itemInfo, objectNumber, objectType, offset, baseItem.Type, true));
      }

      // The STX accessor is added after the controller accessor, so when both exist the controller
      // accessor is first in the list.
      var accessory = CreateStxAccessor(itemInfo);
      if (accessory != null)
      {
        result.Add(accessory);
      }

      return result;
    }

    protected override JetDataItemManager.JetDataItemBase CreateJetDataItem(IJetDataItemInfo itemInfo)
    {
      // An item already held by the config model is returned as that same instance, so both models
      // share one object and one value.
      if (ConfigModel.Exists(itemInfo.ID))
      {
        return ConfigModel.GetItem(itemInfo.ID); // avoid multiple data items with the same ID
      }

      JetDataItemManager.JetDataItemBase item = null;
      // A nested DataItem class, when one exists, replaces the generic item the base model would
      // build.
      var type = FindType(itemInfo.ID);
      if (type != null)
      {
        // The nested class must have a constructor taking the setup context and the item info.
        item = (JetDataItemManager.JetDataItemBase)Activator.CreateInstance(type, SetupContext, itemInfo);
      }
      else
      {
        item = base.CreateJetDataItem(itemInfo);
      }
      return item;
    }

    private Type FindType(String id)
    {
      // Dots become underscores so the ID forms a valid class name, for example "DP020075" gives
      // the runtime type's full name plus "+DataItemDP020075"; because GetType() is used, a
      // derived model searches its own nested classes.
      var name = String.Format("{0}+DataItem{1}", GetType().FullName, id.Replace('.', '_'));
      var result = Assembly.GetExecutingAssembly().GetType(name);
      return result;
    }

    #endregion

    #region Inner Classes

    /// <summary>
    /// Numeric item whose value comes from the motor catalog: for a catalog motor the range is
    /// pinned to one value and editing is blocked, while for an external motor (ID 500) the normal
    /// range applies and the item is editable.
    /// </summary>
    protected abstract class MotorSettingBase<T> : JetDataItemManager.JetNumericDataItem<T> where T : IComparable<T>
    {
      #region Fields

      /// <summary>
      /// Filled with motor ID, value and unit; the ALT variant adds a DC link voltage in volts.
      /// </summary>
      protected const String VALUEDETAILS_TMPL = "Default value for {0}: {1} {2}";
      protected const String VALUEDETAILS_TMPL_ALT = "Default value for {0}: {1} {2} ({3}V)";

      /// <summary>
      /// Picks the catalog value from a motor; the bool tells it whether to use the motor's
      /// alternative settings.
      /// </summary>
      readonly Func<Motor, bool, T> setting;

      Boolean isExternal;
      T defaultMinValue;
      T defaultMaxValue;

      #endregion

      /// <summary>
      /// The defaults are stored before InitMinMax and UpdateState run, since both read them;
      /// UpdateState is called from here so the range and details are set as soon as the item
      /// exists.
      /// </summary>
      protected MotorSettingBase(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo, T minValue, T maxValue, Func<Motor, bool, T> setting) : base(itemMgr, dataItemInfo, minValue, maxValue)
      {
        this.setting = setting;
        this.defaultMinValue = minValue;
        this.defaultMaxValue = maxValue;
        InitMinMax(dataItemInfo);

        UpdateState();
      }

      /// <summary>
      /// Starts from the constructor defaults and overrides each bound only when the item info
      /// string parses, for example a MinValue of "-10" gives -10 for int; unparsable bounds and
      /// any T other than int or double keep the defaults.
      /// </summary>
      private void InitMinMax(IJetDataItemInfo dataItemInfo)
      {
        MinValue = this.defaultMinValue;
        MaxValue = this.defaultMaxValue;

        if (typeof(T) == typeof(int))
        {
          var val = 0;
          if (int.TryParse(dataItemInfo.ValueInfo.MinValue, out val))
          {
            MinValue = (T)Convert.ChangeType(val, typeof(T));
          }
          if (int.TryParse(dataItemInfo.ValueInfo.MaxValue, out val))
          {
            MaxValue = (T)Convert.ChangeType(val, typeof(T));
          }
        }
        else if (typeof(T) == typeof(double))
        {
          var val = 0.0;
          if (Common.NumberUtilities.TryParseDouble(dataItemInfo.ValueInfo.MinValue, out val))
          {
            MinValue = (T)Convert.ChangeType(val, typeof(T));
          }
          if (Common.NumberUtilities.TryParseDouble(dataItemInfo.ValueInfo.MaxValue, out val))
          {
            MaxValue = (T)Convert.ChangeType(val, typeof(T));
          }
        }
      }

      protected T RecommendedValue { get; private set; }
      protected Int32 MotorID { get; private set; }

      protected Motor Motor { get { return Motor.Get(MotorID); } }

      /// <summary>
      /// Reads the drive type and motor type from the virtual config items on every refresh, so a
      /// change of motor type re-pins or frees the range.
      /// </summary>
      protected override void UpdateState()
      {
        var dt = GetItem<String>("VIRT.Config.Axis.DriveType");
        var driveType = DriveType.Get(dt.Value);

        var mt = GetItem<int>("VIRT.Config.Motor.Type");
        MotorID = mt.Value;

        if (MotorID == 500) // external motor
        {
          IsExternalMotor = true;
          InitMinMax(ItemInfo); // restore defaults
          // An external motor has no catalog value, so the recommendation is default(T), which is
          // 0 for int and double.
          RecommendedValue = default(T);
        }
        else
        {
          var is400VDevice = MotionUtilities.Is400VDevice(driveType);
          var m = Motor;
          // When no motor is found for the ID, the range collapses to the current value, keeping
          // it while blocking changes.
          if (m == null)
          {
            MinValue = Value;
            MaxValue = Value;
            RecommendedValue = Value;
          }
          else
          {
            // Alternative settings are used only when the motor has them and its DC link voltage
            // differs from the device class: a 400V device with a 320 motor, or a non-400V device
            // with a 560 motor; a 400V device with a 560 motor uses the primary value.
            var usealt = m.HasAlternativeSettings && ((is400VDevice && m.DCLinkVoltage == 320) || (!is400VDevice && m.DCLinkVoltage == 560));
            var v = this.setting(m, usealt);
            MinValue = v;
            MaxValue = v;
            RecommendedValue = v;
          }

          IsExternalMotor = false;
        }

        UpdateValueDetails();
      }

      /// <summary>
      /// Shows the catalog default only for a real catalog motor; motor ID 0, ID 500 or a missing
      /// motor fall back to the generic min/max/default text.
      /// </summary>
      protected override void UpdateValueDetails()
      {
        var motor = Motor;
        if (motor != null && MotorID != 500 && MotorID != 0)
        {
          ValueDetails = String.Format(VALUEDETAILS_TMPL, motor.ID, RecommendedValue, Unit);
        }
        else
        {
          ValueDetails = GetMinMaxDefaultInfo();
        }
      }

      /// <summary>
      /// The setter raises a change for CanEdit only when the flag really changes, so bindings on
      /// CanEdit refresh without repeated notifications.
      /// </summary>
      Boolean IsExternalMotor
      {
        get { return this.isExternal; }
        set
        {
          if (this.isExternal != value)
          {
            this.isExternal = value;
            NotifyPropertyChanged("CanEdit");
          }
        }
      }

      /// <summary>
      /// CanEdit is true only for an external motor and when the base also allows it; the setter
      /// still forwards to the base, so reading back right after setting true can give false.
      /// </summary>
      public override Boolean CanEdit
      {
        get { return IsExternalMotor && base.CanEdit; }
        set
        {
          base.CanEdit = value;
        }
      }
    }

    protected sealed class DataItemDP020075 : MotorSettingBase<double>
    {
      /// <summary>
      /// The selector ignores useAltSettings because the catalog offers a single value for this
      /// setting; DP020076, DP020078 and DP020079 follow the same pattern.
      /// </summary>
      public DataItemDP020075(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => { return motor.Inductance; }) { }
    }

    protected sealed class DataItemDP020076 : MotorSettingBase<double>
    {
      public DataItemDP020076(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => { return motor.Resistance; }) { }
    }

    protected sealed class DataItemDP020078 : MotorSettingBase<double>
    {
      public DataItemDP020078(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => { return motor.TorqueConstant; }) { }
    }

    protected sealed class DataItemDP020079 : MotorSettingBase<int>
    {
      public DataItemDP020079(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, int.MinValue, int.MaxValue, (motor, useAltSettings) => { return motor.PolePairs; }) { }
    }

    protected sealed class DataItemDP020080 : MotorSettingBase<double>
    {
      /// <summary>
      /// Unlike the plain settings, the maximum current has a separate alternative value, chosen by
      /// the useAltSettings flag.
      /// </summary>
      public DataItemDP020080(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => { return useAltSettings ? motor.MaxCurrentAlt : motor.MaxCurrent; }) { }

      /// <summary>
      /// For motors with alternative settings, the details list both values, each labelled with its
      /// DC link voltage; all other cases use the base text.
      /// </summary>
      protected override void UpdateValueDetails()
      {
        var motor = Motor;
        if (motor != null && MotorID != 500 && MotorID != 0 && Motor.HasAlternativeSettings)
        {
          var lowVoltage = Motor.DCLinkVoltage;
          // The second label is the other of the two known voltages: a motor at 320 gives 560, and
          // any other value, such as 560, gives 320.
          var highVoltage = lowVoltage == 320 ? 560 : 320;
          var sb = new System.Text.StringBuilder();
          sb.AppendLine(String.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrent, Unit, lowVoltage));
          sb.AppendLine(String.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.MaxCurrentAlt, Unit, highVoltage));
          ValueDetails = sb.ToString();
        }
        else
        {
          base.UpdateValueDetails();
        }
      }
    }

    /// <summary>
    /// Same scheme as DP020080, applied to the rated current and its alternative value.
    /// </summary>
    protected sealed class DataItemDP020081 : MotorSettingBase<double>
    {
      public DataItemDP020081(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => { return useAltSettings ? motor.RatedCurrentAlt : motor.RatedCurrent; }) {}

      protected override void UpdateValueDetails()
      {
        var motor = Motor;
        if (motor != null && MotorID != 500 && MotorID != 0 && Motor.HasAlternativeSettings)
        {
          var lowVoltage = Motor.DCLinkVoltage;
          var highVoltage = lowVoltage == 320 ? 560 : 320;
          var sb = new System.Text.StringBuilder();
          sb.AppendLine(String.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrent, Unit, lowVoltage));
          sb.AppendLine(String.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedCurrentAlt, Unit, highVoltage));
          ValueDetails = sb.ToString();
        }
        else
        {
          base.UpdateValueDetails();
        }
      }
    }

    /// <summary>
    /// Same scheme as DP020080, applied to the rated speed and its alternative value.
    /// </summary>
    protected sealed class DataItemDP020082 : MotorSettingBase<double>
    {
      public DataItemDP020082(ISetupContext itemMgr, IJetDataItemInfo dataItemInfo) : base(itemMgr, dataItemInfo, double.MinValue, double.MaxValue, (motor, useAltSettings) => { return useAltSettings ? motor.RatedSpeedAlt : motor.RatedSpeed; }) { }

      protected override void UpdateValueDetails()
      {
        var motor = Motor;
        if (motor != null && MotorID != 500 && MotorID != 0 && Motor.HasAlternativeSettings)
        {
          var lowVoltage = Motor.DCLinkVoltage;
          var highVoltage = lowVoltage == 320 ? 560 : 320;
          var sb = new System.Text.StringBuilder();
          sb.AppendLine(String.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeed, Unit, lowVoltage));
          sb.AppendLine(String.Format(VALUEDETAILS_TMPL_ALT, motor.ID, motor.RatedSpeedAlt, Unit, highVoltage));
          ValueDetails = sb.ToString();
        }
        else
        {
          base.UpdateValueDetails();
        }
      }
    }

    #endregion
  }
}
