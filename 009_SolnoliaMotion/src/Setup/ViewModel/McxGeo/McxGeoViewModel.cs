/*
 * Builds the setup view model for one geometric motion group, a set of axes driven together, from
 * its configuration, its axis configurations and a controller connection. The constructor checks
 * that members and axes match, makes a view model for each member and joins their update items to
 * this model's groups. It then binds typed groups of controller data items, each fetched by a
 * fixed key from the shared item provider, and hands the group commands to McxGeoCommands. Offline
 * entries are restored from a temp parameter file and McxGeoSettings when the model is built, and
 * written back by SaveTempOfflineValues. The nested setup context gives 3D parameters
 * per-component read/write accessors, gives keys that start with "MC0393" a read-only whole-value
 * accessor, and leaves all other items to the base context.
 */
using DevExpress.Mvvm.Native;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Data;
using Solnolia.Motion.Data.Kinematic;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using MathNet.Numerics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Input;

using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Setup.ViewModel.McxGeo
{
  /// <summary>
  /// Exposes one geo group to the GUI, with its members, data-item groups and commands.
  /// Construction order matters: member view models come first, then the item groups, then the
  /// commands, which need the member list, and last the temp values, which are written into
  /// VirtualParam.
  /// </summary>
  public class McxGeoViewModel : McxMotionObjectViewModel<IMcxGeoConfig>, IMcxMotionGroupViewModel, IMcxMotionObjectViewModel, IUpdateItems, IMcxGeoViewModel
  {
    /// <summary>
    /// Offline pose values, positioning mode and waiting time; synced with VirtualParam both ways
    /// by LoadTempOfflineValues and SaveTempOfflineValues.
    /// </summary>
    private readonly McxGeoSettings _geoSettings;
    /// <summary>
    /// Owns the command objects and their executor; every Cmd property and the cancel members below
    /// forward to it.
    /// </summary>
    private readonly McxGeoCommands _commands;

    /// <summary>
    /// Created once and filled only in the constructor; the same instance is handed to
    /// McxGeoCommands and returned by Members.
    /// </summary>
    private readonly ObservableCollection<McxGeoMemberViewModel> _memberModels = new ObservableCollection<McxGeoMemberViewModel>();

    /// <summary>
    /// Per-group temp parameter file in the project's temp folder, used only for offline values.
    /// </summary>
    private readonly FileInfo _tmpParamFile;

    /// <summary>
    /// Constructor
    /// </summary>
    public McxGeoViewModel(IMcxProjectContext projectContext,IMcxGeoConfig geoConfig, Solnolia.Motion.McxProxy.McxConnection mcxConnection, IEnumerable<IMcxAxisConfig> axisConfigs)
      : base(projectContext, geoConfig, geoConfig, mcxConnection)
    {
      // Materialized once because the axis list is searched twice, in CheckConfiguration and again
      // for each member below.
      List<IMcxAxisConfig> configAxis = axisConfigs.ToList();
      // Validation runs first, so a bad configuration throws before any member view model or
      // update group is created.
      CheckConfiguration(geoConfig, configAxis);

      _geoSettings = new McxGeoSettings(geoConfig.Name, projectContext.TempFileDir);

      foreach (var geoMemberConfig in geoConfig.Members)
      {
        // CheckConfiguration has made sure a match exists; Single still throws if two axis configs
        // share the same ObjectID.
        IMcxAxisConfig axisConfig = configAxis.Single(m => m.ObjectID == geoMemberConfig.ObjectID);
        McxGeoMemberViewModel vm = new McxGeoMemberViewModel(projectContext.McxInfo, geoMemberConfig, geoConfig, axisConfig,mcxConnection,_apiReference);
        _memberModels.Add(vm);

        // Each member's update items go into this model's update groups, so polling the group also
        // refreshes its member axes.
        foreach ( var updateGroup in vm.UpdateItems)
        {
          AddToUpdateGroup(updateGroup);
        }
      }

      // The kinematics parameter groups are built only for V3 controllers; on other versions
      // ConfigKinematics stays null and callers must check for that.
      bool isMcx3 = HardwareConfigurationUtilities.IsMcxV3(projectContext.McxInfo.Version);
      ConfigKinematics = isMcx3 ? new GeoConfigKinematics(geoConfig.GeoType, _itemProvider) : null;
      // All groups share the one item provider, so an item fetched here by its key is the same
      // item the parameter file and the commands work with.
      VirtualParam = new GeoVirtualDataItems(_itemProvider);
      UnitsParam = new GeoDefineUnits(_itemProvider);
      DynamicsParam = new GeoConfigDynamics(_itemProvider);
      SlopeParam = new GeoConfigSlope(_itemProvider);
      MoveLinearParam = new GeoMoveLinear(_itemProvider);
      MoveOrientationParam = new GeoMoveOrientation(_itemProvider);
      MovePtpParam = new GeoMovePtp(_itemProvider);
      Status = new GeoReadStatus(_itemProvider);
      ProcessData = new GeoReadValue(_itemProvider);

      // The command object gets the live member collection, not a copy, along with the group's
      // object ID and kinematic type.
      _commands = new McxGeoCommands(geoConfig.ObjectID, geoConfig.KinematicType, _memberModels, mcxConnection, _itemProvider);

      // For a group named "Geo1" the file is "<TempFileDir>/Temp_Geo1.ini_".
      _tmpParamFile = new FileInfo(Path.Combine(projectContext.TempFileDir.FullName, $"Temp_{geoConfig.Name}.ini_"));
      // Must stay last: it writes into VirtualParam and reads _tmpParamFile, and both are set just
      // above.
      LoadTempOfflineValues();
    }

    /// <summary>
    /// Throws ArgumentException if two members share an ObjectID or if any member has no axis with
    /// its ObjectID. Extra axis configs that no member uses are allowed.
    /// </summary>
    private void CheckConfiguration(IMcxGeoConfig geoConfig, List<IMcxAxisConfig> axisConfigs)
    {
      // Member IDs 1, 2, 2 give 2 distinct values against 3 members, so this throws; an empty
      // member list passes with 0 against 0.
      if (geoConfig.Members.Select(m=>m.ObjectID).Distinct().ToList().Count < geoConfig.Members.Count())
      {
        throw new ArgumentException("Invalid geo member configuration: duplicate member object IDs");
      }

      foreach(var geoMemberConfig in geoConfig.Members)
      {
        // The error message names the member's role, not its ID, so the user can find the entry at
        // fault.
        if (axisConfigs.FirstOrDefault(m => m.ObjectID == geoMemberConfig.ObjectID) == null)
        {
          throw new ArgumentException($"Invalid geo member configuration: missing axis configuration for member {geoMemberConfig.MemberRole}");
        }
      }
    }

    /// <summary>
    /// Returns the geo-specific context, so that 3D parameters and keys starting with "MC0393" get
    /// the special accessors in GetAccessors; the lookup delegates and the API reference are passed
    /// through from this model.
    /// </summary>
    protected override McxObjectViewModel<IMcxGeoConfig>.McxObjectSetupContext<IMcxGeoConfig> CreateSetupContext(IMcxGeoConfig geoConfig, McxConnection mcxDataProxy)
    {
      return new McxGeoSetupContext(McxInfo, geoConfig, GetUnitConfig, GetDataItemInfo, GetDataItem, mcxDataProxy, _apiReference);
    }

    public IKinematicType KinematicType => Config.KinematicType;

    public McxGeoSettings Settings => _geoSettings;

    public ObservableCollection<McxGeoMemberViewModel> Members => _memberModels;

    /// <summary>
    /// Forwarded from the command object; it is read live and never cached here.
    /// </summary>
    public bool IsCommandExecutorRunningInEndlessMode => _commands.IsCommandExecutorRunningInEndlessMode;
    public void CancelCommandExecution()
    {
      _commands.CancelCommandExecution();
    }

    /// <summary>
    /// A plain flag with no logic in this class; it is set and read from outside.
    /// </summary>
    public bool CancelRequestDialogOpen { get; set; }

    /// <summary>
    /// Null when the controller is not V3. Otherwise it holds the parameter group for the
    /// configured GeoType, or none at all when the type is Unknown.
    /// </summary>
    public GeoConfigKinematics ConfigKinematics { get; }

    /// <summary>
    /// Collection of virtual data items which are updated from the GUI only.
    /// </summary>
    public GeoVirtualDataItems VirtualParam { get; }

    public GeoDefineUnits UnitsParam { get; }

    public GeoConfigDynamics DynamicsParam { get; }
    public GeoConfigSlope SlopeParam { get; }

    public GeoMoveLinear MoveLinearParam { get; }
    public GeoMoveOrientation MoveOrientationParam { get; }
    public GeoMovePtp MovePtpParam { get; }

    public GeoReadStatus Status { get; }
    public GeoReadValue ProcessData { get; }


    public ICommand CmdActivate => _commands.CmdActivate;
    public ICommand CmdDeactivate => _commands.CmdDeactivate;

    public override ICommand CmdEnable => _commands.CmdEnable;
    public override ICommand CmdDisable => _commands.CmdDisable;
    public override ICommand CmdClearErrors => _commands.CmdClearErrors;

    public ICommand CmdMoveLinear => _commands.CmdMoveLinear;
    public ICommand CmdMovePtp => _commands.CmdMovePtp;
    public ICommand CmdStop => _commands.CmdStop;
    public ICommand CmdTeachPositionA => _commands.CmdTeachPositionA;
    public ICommand CmdTeachPositionB => _commands.CmdTeachPositionB;

    /// <summary>
    /// Any connection state other than zero counts as online. The value comes from the polled
    /// status item, so it is only as current as its last update.
    /// </summary>
    private bool IsOnline => Status.OperatingState.ConnectionState != 0;

    /// <summary>
    /// IsOnline is read at the moment of the call and passed to the parameter file loader; the
    /// offline temp load below always passes false.
    /// </summary>
    protected override void LoadFromFile(FileInfo parameterFile)
    {
      McxGeoParameterFile.LoadParameterFile(this, parameterFile, IsOnline);
    }

    protected override void SaveToFile(FileInfo parameterFile)
    {
      McxGeoParameterFile.SaveParameterFile(this, parameterFile, IsOnline);
    }

    /// <summary>
    /// Order matters. The temp file is loaded first when it exists, and then the virtual items are
    /// overwritten from _geoSettings, so for these items the settings win over the file. With no
    /// file, only the settings values are applied.
    /// </summary>
    private void LoadTempOfflineValues()
    {
      if (File.Exists(_tmpParamFile.FullName))
      {
        McxGeoParameterFile.LoadParameterFile(this, _tmpParamFile, online: false);
      }

      VirtualParam.PositioningMode.Value = _geoSettings.PositioningMode;

      // Pose A, pose B and the delta each carry x, y, z and only the u orientation component; v
      // and w are not kept.
      VirtualParam.PositionA_X.Value = _geoSettings.PoseA.position.x;
      VirtualParam.PositionA_Y.Value = _geoSettings.PoseA.position.y;
      VirtualParam.PositionA_Z.Value = _geoSettings.PoseA.position.z;
      VirtualParam.OrientationA_U.Value = _geoSettings.PoseA.orientation.u;

      VirtualParam.PositionB_X.Value = _geoSettings.PoseB.position.x;
      VirtualParam.PositionB_Y.Value = _geoSettings.PoseB.position.y;
      VirtualParam.PositionB_Z.Value = _geoSettings.PoseB.position.z;
      VirtualParam.OrientationB_U.Value = _geoSettings.PoseB.orientation.u;

      VirtualParam.Delta_X.Value = _geoSettings.PoseDelta.position.x;
      VirtualParam.Delta_Y.Value = _geoSettings.PoseDelta.position.y;
      VirtualParam.Delta_Z.Value = _geoSettings.PoseDelta.position.z;
      VirtualParam.Delta_U.Value = _geoSettings.PoseDelta.orientation.u;

      VirtualParam.WaitingTimeReversalPoint.Value = _geoSettings.WaitingTimeReversalPoint;

    }

    /// <summary>
    /// Writes the temp file first and then copies VirtualParam back into _geoSettings, the reverse
    /// of LoadTempOfflineValues.
    /// </summary>
    public override void SaveTempOfflineValues()
    {
      try
      {
        // Always saved with online false, whatever the connection state, to match the offline load
        // in LoadTempOfflineValues.
        McxGeoParameterFile.SaveParameterFile(this, _tmpParamFile, online: false);
      }
      catch (Exception e)
      {
        // A failed file write is only printed to the console; the settings below are still updated
        // and no exception reaches the caller.
        Console.WriteLine(e);
      }

      _geoSettings.PositioningMode = VirtualParam.PositioningMode.Value;
      // A new Pose3D is built each time from the virtual items; its orientation v and w keep their
      // default values because only u is stored.
      _geoSettings.PoseA = new Pose3D() { position = new Position3D() { x = VirtualParam.PositionA_X.Value, y = VirtualParam.PositionA_Y.Value, z = VirtualParam.PositionA_Z.Value }, orientation = new Orientation3D() { u = VirtualParam.OrientationA_U.Value } };
      _geoSettings.PoseB = new Pose3D() { position = new Position3D() { x = VirtualParam.PositionB_X.Value, y = VirtualParam.PositionB_Y.Value, z = VirtualParam.PositionB_Z.Value }, orientation = new Orientation3D() { u = VirtualParam.OrientationB_U.Value } };
      _geoSettings.PoseDelta = new Pose3D() { position = new Position3D() { x = VirtualParam.Delta_X.Value, y = VirtualParam.Delta_Y.Value, z = VirtualParam.Delta_Z.Value }, orientation = new Orientation3D() { u = VirtualParam.Delta_U.Value } };
      _geoSettings.WaitingTimeReversalPoint = VirtualParam.WaitingTimeReversalPoint.Value;
    }

    /// <summary>
    /// Values kept only on the GUI side; their keys start with "VIRT." and are resolved through the
    /// same item provider as the controller items. The constructor is protected internal, so the
    /// outer view model creates them.
    /// </summary>
    public class GeoVirtualDataItems
    {
      private const string POS_MODE = "VIRT.MCGeo.PositioningMode";
      private const string POS_A_X = "VIRT.MCGeo.PositionA_X";
      private const string POS_A_Y = "VIRT.MCGeo.PositionA_Y";
      private const string POS_A_Z = "VIRT.MCGeo.PositionA_Z";
      private const string ORI_A_U = "VIRT.MCGeo.OrientationA_U";
      private const string POS_B_X = "VIRT.MCGeo.PositionB_X";
      private const string POS_B_Y = "VIRT.MCGeo.PositionB_Y";
      private const string POS_B_Z = "VIRT.MCGeo.PositionB_Z";
      private const string ORI_B_U = "VIRT.MCGeo.OrientationB_U";
      private const string DELTA_X = "VIRT.MCGeo.Delta_X";
      private const string DELTA_Y = "VIRT.MCGeo.Delta_Y";
      private const string DELTA_Z = "VIRT.MCGeo.Delta_Z";
      private const string DELTA_U = "VIRT.MCGeo.Delta_U";

      private const string WAIT_TIME = "VIRT.MCGeo.WaitingTimeReversalPoint";

      /// <summary>
      /// Each property is bound once here and never reassigned. The mode and waiting time are int
      /// items; the pose and delta entries are double items.
      /// </summary>
      protected internal GeoVirtualDataItems(IItemProvider itemProvider)
      {
        PositioningMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>(POS_MODE);

        PositionA_X = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_X);
        PositionA_Y = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Y);
        PositionA_Z = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(POS_A_Z);
        OrientationA_U = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(ORI_A_U);

        PositionB_X = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_X);
        PositionB_Y = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Y);
        PositionB_Z = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(POS_B_Z);
        OrientationB_U = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(ORI_B_U);

        Delta_X = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_X);
        Delta_Y = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_Y);
        Delta_Z = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_Z);
        Delta_U = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>(DELTA_U);

        WaitingTimeReversalPoint = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>(WAIT_TIME);
      }

      public IJetNumericDataItem<int> PositioningMode { get; }

      public IJetNumericDataItem<double> PositionA_X { get; }
      public IJetNumericDataItem<double> PositionA_Y { get; }
      public IJetNumericDataItem<double> PositionA_Z { get; }
      public IJetNumericDataItem<double> OrientationA_U { get; }

      public IJetNumericDataItem<double> PositionB_X { get; }
      public IJetNumericDataItem<double> PositionB_Y { get; }
      public IJetNumericDataItem<double> PositionB_Z { get; }
      public IJetNumericDataItem<double> OrientationB_U { get; }

      public IJetNumericDataItem<double> Delta_X { get; }
      public IJetNumericDataItem<double> Delta_Y { get; }
      public IJetNumericDataItem<double> Delta_Z { get; }
      public IJetNumericDataItem<double> Delta_U { get; }

      public IJetNumericDataItem<int> WaitingTimeReversalPoint { get; }
    }

    /// <summary>
    /// Unit selections for position, speed, acceleration, jerk and orientation, read as int items
    /// from five consecutive keys.
    /// </summary>
    public class GeoDefineUnits
    {
      public GeoDefineUnits(IItemProvider itemProvider)
      {
        Position = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC038501");
        Speed = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC038502");
        Acceleration = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC038503");
        Jerk = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC038504");
        Orientation = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC038505");
      }

      public IJetNumericDataItem<int> Position { get; }
      public IJetNumericDataItem<int> Speed { get; }
      public IJetNumericDataItem<int> Acceleration { get; }
      public IJetNumericDataItem<int> Jerk { get; }
      public IJetNumericDataItem<int> Orientation { get; }
    }

    public class GeoConfigDynamics
    {
      /// <summary>
      /// Binds seventeen double items to consecutive keys, parameters 01 to 17 of one function:
      /// path limits, workspace and orientation bounds, filter and singularity distance.
      /// </summary>
      public GeoConfigDynamics(IItemProvider itemProvider)
      {
        MaxPathVelocity = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033001");
        MaxPathAcceleration = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033002");
        MaxPathJerk = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033003");
        WorkspaceLimitMaxX = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033004");
        WorkspaceLimitMaxY = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033005");
        WorkspaceLimitMaxZ = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033006");
        WorkspaceLimitMinX = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033007");
        WorkspaceLimitMinY = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033008");
        WorkspaceLimitMinZ = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033009");
        OrientationLimitMaxU = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033010");
        OrientationLimitMaxV = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033011");
        OrientationLimitMaxW = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033012");
        OrientationLimitMinU = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033013");
        OrientationLimitMinV = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033014");
        OrientationLimitMinW = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033015");
        OrientationFilter = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033016");
        SingularityDistance1 = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC033017");
      }

      public IJetNumericDataItem<double> MaxPathVelocity { get; }
      public IJetNumericDataItem<double> MaxPathAcceleration { get; }
      public IJetNumericDataItem<double> MaxPathJerk { get; }
      public IJetNumericDataItem<double> WorkspaceLimitMaxX { get; }
      public IJetNumericDataItem<double> WorkspaceLimitMaxY { get; }
      public IJetNumericDataItem<double> WorkspaceLimitMaxZ { get; }
      public IJetNumericDataItem<double> WorkspaceLimitMinX { get; }
      public IJetNumericDataItem<double> WorkspaceLimitMinY { get; }
      public IJetNumericDataItem<double> WorkspaceLimitMinZ { get; }
      public IJetNumericDataItem<double> OrientationLimitMaxU { get; }
      public IJetNumericDataItem<double> OrientationLimitMaxV { get; }
      public IJetNumericDataItem<double> OrientationLimitMaxW { get; }
      public IJetNumericDataItem<double> OrientationLimitMinU { get; }
      public IJetNumericDataItem<double> OrientationLimitMinV { get; }
      public IJetNumericDataItem<double> OrientationLimitMinW { get; }
      public IJetNumericDataItem<double> OrientationFilter { get; }
      public IJetNumericDataItem<double> SingularityDistance1 { get; }
    }

    public class GeoConfigSlope
    {
      /// <summary>
      /// Speed and acceleration each come as an int dimension item followed by its double value
      /// item; the override is a fifth double item.
      /// </summary>
      protected internal GeoConfigSlope(IItemProvider itemProvider)
      {
        SpeedDimension = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC034001");
        Speed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC034002");

        AccelerationDimension = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC034003");
        Acceleration = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC034004");

        SpeedOverride = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC034005");
      }

      public IJetNumericDataItem<int> SpeedDimension { get; }
      public IJetNumericDataItem<double> Speed { get; }

      public IJetNumericDataItem<int> AccelerationDimension { get; }
      public IJetNumericDataItem<double> Acceleration { get; }

      public IJetNumericDataItem<double> SpeedOverride { get; }
    }

    public class GeoMoveLinear
    {
      /// <summary>
      /// Keys for parameters 01 to 12 of one function; PositioningMode, BlockEnd and Delay are int,
      /// the rest double. These are the inputs behind CmdMoveLinear.
      /// </summary>
      protected internal GeoMoveLinear(IItemProvider itemProvider)
      {
        PositioningMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC030501");
        BlockEnd = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC030502");
        Speed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030503");
        SmoothingDistance = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030504");
        Delay = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC030505");
        TargetWindow = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030506");

        TargetPositionX = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030507");
        TargetPositionY = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030508");
        TargetPositionZ = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030509");

        TargetOrientationU = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030510");
        TargetOrientationV = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030511");
        TargetOrientationW = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC030512");

      }

      public IJetNumericDataItem<int> PositioningMode { get; }
      public IJetNumericDataItem<int> BlockEnd { get; }
      public IJetNumericDataItem<double> Speed { get; }
      public IJetNumericDataItem<double> SmoothingDistance { get; }
      public IJetNumericDataItem<int> Delay { get; }
      public IJetNumericDataItem<double> TargetWindow { get; }

      public IJetNumericDataItem<double> TargetPositionX { get; }
      public IJetNumericDataItem<double> TargetPositionY { get; }
      public IJetNumericDataItem<double> TargetPositionZ { get; }

      public IJetNumericDataItem<double> TargetOrientationU { get; }
      public IJetNumericDataItem<double> TargetOrientationV { get; }
      public IJetNumericDataItem<double> TargetOrientationW { get; }

    }

    public class GeoMoveOrientation
    {
      /// <summary>
      /// Keys for parameters 01 to 10. Unlike the linear move, this group has acceleration and jerk
      /// but no smoothing distance and no target position.
      /// </summary>
      protected internal GeoMoveOrientation(IItemProvider itemProvider)
      {
        PositioningMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC031001");
        BlockEnd = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC031002");
        Speed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031003");
        Acceleration = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031004");
        Jerk = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031005");
        Delay = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC031006");
        TargetWindow = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031007");

        TargetOrientationU = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031008");
        TargetOrientationV = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031009");
        TargetOrientationW = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031010");

    }

      public IJetNumericDataItem<int> PositioningMode { get; }
      public IJetNumericDataItem<int> BlockEnd { get; }
      public IJetNumericDataItem<double> Speed { get; }
      public IJetNumericDataItem<double> Acceleration { get; }
      public IJetNumericDataItem<double> Jerk { get; }
      public IJetNumericDataItem<int> Delay { get; }
      public IJetNumericDataItem<double> TargetWindow { get; }

      public IJetNumericDataItem<double> TargetOrientationU { get; }
      public IJetNumericDataItem<double> TargetOrientationV { get; }
      public IJetNumericDataItem<double> TargetOrientationW { get; }
    }

    public class GeoMovePtp
    {
      /// <summary>
      /// Parameter numbering skips 04: Delay is bound to 05, and no item is fetched for 04.
      /// </summary>
      protected internal GeoMovePtp(IItemProvider itemProvider)
      {
        PositioningMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC031201");
        BlockEnd = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC031202");
        Speed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031203");
        Delay = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC031205");
        TargetWindow = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031206");

        TargetPositionX = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031207");
        TargetPositionY = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031208");
        TargetPositionZ = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031209");

        TargetOrientationU = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031210");
        TargetOrientationV = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031211");
        TargetOrientationW = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC031212");
      }

      public IJetNumericDataItem<int> PositioningMode { get; }
      public IJetNumericDataItem<int> BlockEnd { get; }
      public IJetNumericDataItem<double> Speed { get; }
      public IJetNumericDataItem<int> Delay { get; }
      public IJetNumericDataItem<double> TargetWindow { get; }

      public IJetNumericDataItem<double> TargetPositionX { get; }
      public IJetNumericDataItem<double> TargetPositionY { get; }
      public IJetNumericDataItem<double> TargetPositionZ { get; }

      public IJetNumericDataItem<double> TargetOrientationU { get; }
      public IJetNumericDataItem<double> TargetOrientationV { get; }
      public IJetNumericDataItem<double> TargetOrientationW { get; }
    }

    public class GeoReadStatus
    {
      /// <summary>
      /// Status items read as int values. OperatingState is the item that IsOnline inspects.
      /// </summary>
      public GeoReadStatus(IItemProvider itemProvider)
      {
        OperatingMode = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC039002");
        OperatingState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC039003");
        TypeOfMotion = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC039004");
        SlopeState = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC039005");

        SyncEvents = itemProvider.GetUpdateItem<IJetNumericDataItem<int>>("MC039006");
      }

      public IJetNumericDataItem<int> OperatingMode { get; }
      public IJetNumericDataItem<int> OperatingState { get; }
      public IJetNumericDataItem<int> TypeOfMotion { get; }
      public IJetNumericDataItem<int> SlopeState { get; }
      public IJetNumericDataItem<int> SyncEvents { get; }
    }

    public class GeoReadValue
    {
      /// <summary>
      /// Target and actual values come from parameters 01-03, 17 and 21-26 of one function.
      /// ActualPosition uses another key whose prefix is "MC0393", the prefix GetAccessors checks
      /// for.
      /// </summary>
      public GeoReadValue(IItemProvider itemProvider)
      {
        TargetPositionX = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039201");
        TargetPositionY = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039202");
        TargetPositionZ = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039203");
        SetSpeed = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039217");

        ActualPositionX = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039221");
        ActualPositionY = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039222");
        ActualPositionZ = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039223");
        ActualOrientationU = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039224");
        ActualOrientationV = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039225");
        ActualOrientationW = itemProvider.GetUpdateItem<IJetNumericDataItem<double>>("MC039226");

        // The only item here typed as a whole Position3D rather than a single double.
        ActualPosition = itemProvider.GetUpdateItem<IJetDataItem<Position3D>>("MC039305");
      }

      public IJetNumericDataItem<double> TargetPositionX { get; }
      public IJetNumericDataItem<double> TargetPositionY { get; }
      public IJetNumericDataItem<double> TargetPositionZ { get; }
      public IJetNumericDataItem<double> SetSpeed { get; }

      public IJetNumericDataItem<double> ActualPositionX { get; }
      public IJetNumericDataItem<double> ActualPositionY { get; }
      public IJetNumericDataItem<double> ActualPositionZ { get; }
      public IJetNumericDataItem<double> ActualOrientationU { get; }
      public IJetNumericDataItem<double> ActualOrientationV { get; }
      public IJetNumericDataItem<double> ActualOrientationW { get; }

      public IJetDataItem<Position3D> ActualPosition { get; }
    }

    /// <summary>
    /// Base for kinematics parameter groups, which build their item keys from object class,
    /// function and parameter number instead of hard-coded strings. T must be an enum-like struct
    /// that Convert.ToInt32 accepts.
    /// </summary>
    public class McxFunctionParamsBase<T> where T : struct, IConvertible
    {
      private readonly MCObjectClass _mcxObjectClass;
      private readonly T _mcxFunction;
      private readonly IItemProvider _itemProvider;

      public McxFunctionParamsBase(MCObjectClass mcxObjClass, T mcxFunctionEnum, IItemProvider itemProvider)
      {
        _mcxObjectClass = mcxObjClass;
        _mcxFunction = mcxFunctionEnum;
        _itemProvider = itemProvider;
      }

      /// <summary>
      /// Looks up the numeric item for parameter parNo of this class and function; S is the value
      /// type asked of the provider.
      /// </summary>
      protected IJetNumericDataItem<S> GetParamItem<S>(int parNo)
      {
        // Each part is printed with at least two digits: class 12, function 40 and parameter 3
        // give "MC124003". Values of 100 or more print in full and make the key longer.
        string key = string.Format("MC{0:00}{1:00}{2:00}", Convert.ToInt32(_mcxObjectClass), Convert.ToInt32(_mcxFunction), parNo);
        return _itemProvider.GetUpdateItem<IJetNumericDataItem<S>>(key);
      }
    }

    public class GeoConfigKinematicsDelta3D : McxFunctionParamsBase<GeoFunction>
    {
      public GeoConfigKinematicsDelta3D(IItemProvider itemProvider)
        :   base(MCObjectClass.Geo,GeoFunction.ConfigKinematicsDelta3D,itemProvider)
      {
        // paramNo++ hands out numbers 1 to 11 in assignment order, so UpperArmALength is parameter
        // 1 and MotorRadius parameter 11. Reordering these lines rebinds the items; the property
        // declaration order below plays no part.
        int paramNo = 1;
        UpperArmALength = GetParamItem<double>(paramNo++);
        ForeArmALength = GetParamItem<double>(paramNo++);
        UpperArmBLength = GetParamItem<double>(paramNo++);
        ForeArmBLength = GetParamItem<double>(paramNo++);
        UpperArmCLength = GetParamItem<double>(paramNo++);
        ForeArmCLength = GetParamItem<double>(paramNo++);

        TcpOffsetX = GetParamItem<double>(paramNo++);
        TcpOffsetY = GetParamItem<double>(paramNo++);
        TcpOffsetZ = GetParamItem<double>(paramNo++);
        TcpRadius = GetParamItem<double>(paramNo++);
        MotorRadius = GetParamItem<double>(paramNo++);

      }

      public IJetNumericDataItem<double> TcpOffsetX { get; }
      public IJetNumericDataItem<double> TcpOffsetY { get; }
      public IJetNumericDataItem<double> TcpOffsetZ { get; }
      public IJetNumericDataItem<double> TcpRadius { get; }
      public IJetNumericDataItem<double> MotorRadius { get; }

      public IJetNumericDataItem<double> UpperArmALength { get; }
      public IJetNumericDataItem<double> ForeArmALength { get; }
      public IJetNumericDataItem<double> UpperArmBLength { get; }
      public IJetNumericDataItem<double> ForeArmBLength { get; }
      public IJetNumericDataItem<double> UpperArmCLength { get; }
      public IJetNumericDataItem<double> ForeArmCLength { get; }

    }

    public class GeoConfigKinematicsDelta2D : McxFunctionParamsBase<GeoFunction>
    {
      public GeoConfigKinematicsDelta2D(IItemProvider itemProvider)
        : base(MCObjectClass.Geo, GeoFunction.ConfigKinematicsDelta2D, itemProvider)
      {
        // Binds parameters 1 to 9 in assignment order, from the left arm lengths through
        // ToolLength.
        int paramNo = 1;
        UpperArmLeftLength = GetParamItem<double>(paramNo++);
        ForeArmLeftLength = GetParamItem<double>(paramNo++);

        UpperArmRightLength = GetParamItem<double>(paramNo++);
        ForeArmRightLength = GetParamItem<double>(paramNo++);

        ShoulderRightOffsetX = GetParamItem<double>(paramNo++);
        ShoulderRightOffsetY = GetParamItem<double>(paramNo++);

        TcpOffsetX = GetParamItem<double>(paramNo++);
        TcpOffsetY = GetParamItem<double>(paramNo++);
        ToolLength = GetParamItem<double>(paramNo++);
      }


      public IJetNumericDataItem<double> UpperArmLeftLength { get; }
      public IJetNumericDataItem<double> ForeArmLeftLength { get; }

      public IJetNumericDataItem<double> UpperArmRightLength { get; }
      public IJetNumericDataItem<double> ForeArmRightLength { get; }

      public IJetNumericDataItem<double> ShoulderRightOffsetX { get; }
      public IJetNumericDataItem<double> ShoulderRightOffsetY { get; }

      public IJetNumericDataItem<double> TcpOffsetX { get; }
      public IJetNumericDataItem<double> TcpOffsetY { get; }
      public IJetNumericDataItem<double> ToolLength { get; }
    }

    public class GeoConfigKinematicsCartesian : McxFunctionParamsBase<GeoFunction>
    {
      public GeoConfigKinematicsCartesian(IItemProvider itemProvider)
        : base(MCObjectClass.Geo, GeoFunction.ConfigKinematicsCartesian, itemProvider)
      {
        // One parameter only: WristLength is parameter 1.
        int paramNo = 1;
        WristLength = GetParamItem<double>(paramNo++);
      }


      public IJetNumericDataItem<double> WristLength { get; }
    }

    public class GeoConfigKinematicsScara : McxFunctionParamsBase<GeoFunction>
    {
      public GeoConfigKinematicsScara(IItemProvider itemProvider)
        : base(MCObjectClass.Geo, GeoFunction.ConfigKinematicsScara, itemProvider)
      {
        // Parameters 1 to 4: the two arm lengths, then TCP offset X and Y.
        int paramNo = 1;

        UpperArmLength = GetParamItem<double>(paramNo++);
        ForeArmLength = GetParamItem<double>(paramNo++);

        TcpOffsetX = GetParamItem<double>(paramNo++);
        TcpOffsetY = GetParamItem<double>(paramNo++);
      }

      public IJetNumericDataItem<double> UpperArmLength { get; }
      public IJetNumericDataItem<double> ForeArmLength { get; }

      public IJetNumericDataItem<double> TcpOffsetX { get; }
      public IJetNumericDataItem<double> TcpOffsetY { get; }

    }

    public class GeoConfigKinematicsSerial6Ax : McxFunctionParamsBase<GeoFunction>
    {
      public GeoConfigKinematicsSerial6Ax(IItemProvider itemProvider)
        : base(MCObjectClass.Geo, GeoFunction.ConfigKinematicsSerial6Ax, itemProvider)
      {
        // Parameters 1 to 7 in assignment order, with arm lengths and offsets interleaved as
        // written.
        int paramNo = 1;
        ArmALength = GetParamItem<double>(paramNo++);
        OffsetAB = GetParamItem<double>(paramNo++);
        OffsetAD = GetParamItem<double>(paramNo++);
        ArmBLength = GetParamItem<double>(paramNo++);
        ArmCLength = GetParamItem<double>(paramNo++);
        OffsetCD = GetParamItem<double>(paramNo++);
        ArmELength = GetParamItem<double>(paramNo++);

      }

      public IJetNumericDataItem<double> ArmALength { get; }
      public IJetNumericDataItem<double> OffsetAB { get; }
      public IJetNumericDataItem<double> OffsetAD { get; }
      public IJetNumericDataItem<double> ArmBLength { get; }
      public IJetNumericDataItem<double> ArmCLength { get; }
      public IJetNumericDataItem<double> OffsetCD { get; }
      public IJetNumericDataItem<double> ArmELength { get; }
    }

    /// <summary>
    /// Holds the parameter set for one kinematics type. At most one property is non-null, matching
    /// the GeoType passed in.
    /// </summary>
    public class GeoConfigKinematics
    {
      public GeoConfigKinematics(GeoType geoType, IItemProvider itemProvider)
      {
        // Every property starts out null, so only the type chosen below is ever created.
        Cartesian = null;
        Delta2D = null;
        Delta3D = null;
        Scara = null;
        Serial6Ax = null;

        switch (geoType)
        {
          case GeoType.Cartesian:
            Cartesian = new GeoConfigKinematicsCartesian(itemProvider);
            break;
          case GeoType.Scara:
            Scara = new GeoConfigKinematicsScara(itemProvider);
            break;
          case GeoType.Delta2D:
            Delta2D = new GeoConfigKinematicsDelta2D(itemProvider);
            break;
          case GeoType.Delta3D:
            Delta3D = new GeoConfigKinematicsDelta3D(itemProvider);
            break;
          case GeoType.Serial6Ax:
            Serial6Ax = new GeoConfigKinematicsSerial6Ax(itemProvider);
            break;
          // Unknown is allowed and leaves all five properties null; any value not listed here
          // throws ArgumentOutOfRangeException.
          case GeoType.Unknown:
            break;
          default:
            throw new ArgumentOutOfRangeException(nameof(geoType), geoType, "Unexpected GeoType");
        }
      }

      public GeoConfigKinematicsCartesian Cartesian { get; }
      public GeoConfigKinematicsDelta2D Delta2D { get; }
      public GeoConfigKinematicsDelta3D Delta3D { get; }
      public GeoConfigKinematicsScara Scara { get; }
      public GeoConfigKinematicsSerial6Ax Serial6Ax { get; }
    }


    /// <summary>
    /// Setup context that hands out remote accessors for geo data items, with special handling for
    /// 3D parameters.
    /// </summary>
    protected class McxGeoSetupContext : McxObjectSetupContext<IMcxGeoConfig>
    {
      public McxGeoSetupContext(IMcxInfo mcxInfo, IMcxGeoConfig geoConfig, Func<IJetDataItemInfo, IMcxUnitConfig> fctGetUnitConfig, Func<string, IJetDataItemInfo> fctGetItemInfo, Func<string, IJetDataItemBase> fctGetItem, McxConnection mcxConnection, ApiReference apiReference) : base(mcxInfo, geoConfig, fctGetUnitConfig, fctGetItemInfo, fctGetItem, mcxConnection, apiReference)
      {
      }



      /// <summary>
      /// Picks the accessors for one item. A component of a 3D parameter gets a
      /// RemoteAccessValue3DComponent and, when one exists, an STX accessor. An ID starting with
      /// "MC0393" gets a read-only RemoteAccessValue3D. Anything else uses the base context's
      /// accessors.
      /// </summary>
      public override IEnumerable<IJet32RemoteAccess> GetAccessors(IJetDataItemInfo itemInfo, int objId, int subId)
      {
        var accessors = new List<IJet32RemoteAccess>();

        // A non-null result marks the item as one component of a 3D value, giving the base
        // parameter, the component index and whether it is a position or an orientation.
        var valInfo = MCDataItemInfo.GetValue3DInfo(itemInfo);
        if (valInfo != null)
        {
          int parBase = valInfo.BaseParam;
          int index = valInfo.Index;
          bool isPos3D = (valInfo.DataType == MCDataItemInfo.ParamType3D.Position3D);

          var par3DUID = MCDataItemInfo.MCParamUID.Parse(itemInfo.ID);

          // The object number is taken from objId as passed in, while class and function come from
          // the parsed item ID.
          var cls = objId;
          // Enum.ToObject does not check the number, so a class number with no matching member
          // still gives an MCObjectClass value.
          var mcCls = (MCObjectClass)Enum.ToObject(typeof(MCObjectClass), par3DUID.ObjClass);
          var fct = par3DUID.FctNo;
          var sub = subId;

          string regInfo = GetRegisterInfo(itemInfo);

          // The component accessor is added first, so it precedes the optional STX accessor in the
          // list.
          accessors.Add(new RemoteAccessValue3DComponent(_mcxCommunication, mcCls, cls, fct, parBase,sub , regInfo, isPos3D, index));

          var stxRemoteAccess = CreateStxAccessor(itemInfo.ID);
          if (stxRemoteAccess != null)
          {
            accessors.Add(stxRemoteAccess);
          }
        }
        else if (itemInfo.ID.StartsWith("MC0393"))
        {
          // Whole 3D values are addressed with the parameter number taken straight from the ID,
          // with no component index and no sub-index.
          var par3DUID = MCDataItemInfo.MCParamUID.Parse(itemInfo.ID);

          var cls = objId;
          var mcCls = (MCObjectClass)Enum.ToObject(typeof(MCObjectClass), par3DUID.ObjClass);
          var fct = par3DUID.FctNo;
          var par = par3DUID.ParamNo;

          accessors.Add(new RemoteAccessValue3D(_mcxCommunication,mcCls,cls,fct,par));
        }
        else
        {
          // Every item that is not 3D-related uses the unchanged behaviour of the base context.
          accessors.AddRange(base.GetAccessors(itemInfo, objId, subId));
        }
        return accessors;
      }

      /// <summary>
      /// RemoteAccessValue3D allows to read actual position of Kinematics
      /// </summary>
      private class RemoteAccessValue3D : IRemoteAccess
      {
        /// <summary>
        /// Connection used for every read; the class never writes through it.
        /// </summary>
        private readonly McxCommunication _mc;

        private readonly MCObjectClass _mcCls;
        private readonly int _mcObjNo;
        private readonly int _mcFct;
        private readonly int _mcPar;

        /// <summary>
        /// Class 7, function 12, parameter 3 and object 4 give "MC071203-4".
        /// </summary>
        private static string ToID(MCObjectClass mcCls, int mcFct, int mcPar, int mcObjNo)
        {
          return $"MC{(int)mcCls:00}{mcFct:00}{mcPar:00}-{mcObjNo}";
        }

        public RemoteAccessValue3D(McxCommunication jet32, MCObjectClass mcCls, int mcObjNo, int mcFct, int mcPar)
        {
          _mc = jet32;
          _mcCls = mcCls;
          _mcObjNo = mcObjNo;
          _mcFct = mcFct;
          _mcPar = mcPar;

          // DisplayName is set again below, so the value it ends with is empty, or only the
          // developer-mode line, which starts with a newline.
          this.IsDefault = true;
          this.DisplayName = string.Empty;
          this.ClipboardText = string.Empty;

          ID = ToID(mcCls, mcFct, mcPar, mcObjNo);

          DisplayName = string.Empty;
          if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
          {
            DisplayName += $"\nMC-RPC: {_mcCls}, ObjNo={_mcObjNo}, Fct={_mcFct:00}";
          }
        }

        public bool IsDefault { get; }

        public string ID { get; }

        public string DisplayName { get; }
        public string ClipboardText { get; }

        /// <summary>
        /// On V3 it reads the whole struct, and only Position3D or Orientation3D may be requested;
        /// any other S throws ArgumentException. int.MaxValue goes in as the sub argument, the same
        /// value the component accessor's ToID treats as having no sub-index.
        /// </summary>
        public S ReadValue<S>()
        {
          try
          {
            if (_mc.IsMcxV3)
            {
              if (typeof(S) == typeof(Position3D))
              {
                return (S)Convert.ChangeType(_mc.ReadValue<Position3D>(_mcCls, _mcObjNo, _mcFct, _mcPar, int.MaxValue), typeof(S));
              }
              if(typeof(S) == typeof(Orientation3D))
              {
                return (S)Convert.ChangeType(_mc.ReadValue<Orientation3D>(_mcCls, _mcObjNo, _mcFct, _mcPar, int.MaxValue), typeof(S));
              }

              throw new ArgumentException($"Unexpected type {typeof(S).FullName}");
            }


            // On older controllers the function and parameter are folded into one number: function
            // 93 and parameter 5 give 9305, the only value handled here.
            int valueID = _mcFct * 100 + _mcPar;

            if ((valueID == 9305))
            {
              int structFunctionNo = 92;
              int structParamNo = 21;

              Position3D actualPosition;
              // With RPC support the whole struct is read and its ActualPosition taken; without
              // it, function 92, parameter 21 is read as a single Position3D.
              if (_mc.IsMcRpcSupported)
              {
                actualPosition = _mc.ReadStruct<GeoReadValueParam>(_mcCls, _mcObjNo, structFunctionNo).ActualPosition;
              }
              else
              {
                actualPosition = _mc.ReadValue<Position3D>(_mcCls, _mcObjNo, structFunctionNo, structParamNo, int.MaxValue);
              }
              return (S)Convert.ChangeType(actualPosition, typeof(S));
            }

            // Any other parameter on a non-V3 controller ends in this IOException, which the catch
            // below logs and rethrows.
            throw new IOException($"Motion Control: reading 3D parameter {valueID} for Motion Control 1.x not supported");

          }
          catch (Exception)
          {
            // The failure is traced only in developer mode; throw; keeps the original exception
            // and its stack trace.
            string msg = string.Format("MC Read failed for CLS={0}, OBJ={1}, FCT={2}, PAR={3}", _mcCls, _mcObjNo, _mcFct, _mcPar);

            Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
            throw;
          }
        }

        /// <summary>
        /// Every write attempt throws IOException; the number in the message is built the same way
        /// as in ReadValue.
        /// </summary>
        public void WriteValue<S>(S value)
        {
          int valueID = _mcFct * 100 + _mcPar;
          throw new IOException($"Motion Control: writing 3D parameter {valueID} not supported");
        }
      }

      /// <summary>
      /// RemoteAccessValue3DComponent reads and writes a single component of a 3D parameter
      /// </summary>
      private class RemoteAccessValue3DComponent : IRemoteAccessMcx
      {
        /// <summary>
        /// Connection used for reads, writes and function invocation.
        /// </summary>
        private readonly McxCommunication _mc;

        private readonly MCObjectClass _mcCls;
        private readonly int _mcObjNo;
        private readonly int _mcFct;
        private readonly int _mcPar;
        private readonly int _mcSub;

        /// <summary>
        /// Chooses between Position3D (x, y, z) and Orientation3D (u, v, w) on V3 controllers.
        /// </summary>
        private readonly bool _isPos3D;
        /// <summary>
        /// Component number from 1 to 3. ReadValue returns 0 for any other number, and WriteValue
        /// then leaves all three fields at double.MaxValue.
        /// </summary>
        private readonly int _index;

        /// <summary>
        /// Worked out once in the constructor for the component's flat parameter number; it decides
        /// whether InvokeFunction writes anything.
        /// </summary>
        private readonly bool _triggerFunctionAfterWrite;

        /// <summary>
        /// int.MaxValue means no sub-index, so the suffix is left off: "MC071203-4", or
        /// "MC071203-4.2" with sub-index 2.
        /// </summary>
        private static string ToID(MCObjectClass mcCls, int mcFct, int mcPar, int mcObjNo, int mcSub)
        {
          string id = $"MC{(int)mcCls:00}{mcFct:00}{mcPar:00}-{mcObjNo}";
          if (mcSub != int.MaxValue) id += $".{mcSub}";
          return id;
        }

        public RemoteAccessValue3DComponent(McxCommunication jet32, MCObjectClass mcCls, int mcObjNo, int mcFct, int mcPar, int mcSub, string regInfo, bool isPos3D, int idx)
        {
          _mc = jet32;

          _mcCls = mcCls;
          _mcObjNo = mcObjNo;
          _mcFct = mcFct;
          _mcPar = mcPar;
          _mcSub = mcSub;

          _isPos3D = isPos3D;
          _index = idx;
          // Flat parameter number of the component: base 10 with index 2 gives 11. It is used for
          // the ID, the display text and the invoke check.
          int parIdx = mcPar + idx - 1;

          _triggerFunctionAfterWrite = McxDataItemModel.IsInvokeFunctionAllowed(mcCls , mcFct ,  parIdx);

          this.IsDefault = true;
          this.DisplayName = string.Empty;
          this.ClipboardText = string.Empty;

          ID = ToID(mcCls, mcFct, parIdx, mcObjNo, mcSub);

          // The register info from the context is the display text; developer mode appends the
          // MC-RPC address on a new line.
          DisplayName = regInfo;
          if (SpecialOptions.Motion.Eval.MotionSetupDeveloperMode)
          {
            DisplayName += $"\nMC-RPC: {_mcCls}, ObjNo={_mcObjNo}, Fct={_mcFct:00}, Par={parIdx:00}, Sub={_mcSub:00}";
          }
        }

        public bool IsDefault { get; }

        public string ID { get; }

        public string DisplayName { get; }
        public string ClipboardText { get; }

        /// <summary>
        /// On V3 the whole struct is read at the base parameter and the component picked by _index.
        /// On older controllers a single double is read at the flat number _mcPar + _index - 1. The
        /// result is converted to S with Convert.ChangeType.
        /// </summary>
        public S ReadValue<S>()
        {
          try
          {
            S retVal;
            if (_mc.IsMcxV3)
            {
              if (_isPos3D)
              {
                var pos=_mc.ReadValue<Position3D>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub);
                double val = 0;
                switch (_index)
                {
                  case 1: val = pos.x; break;
                  case 2: val = pos.y; break;
                  case 3: val = pos.z; break;
                }
                retVal = (S)Convert.ChangeType(val, typeof(S));
              }
              else
              {
                var pos = _mc.ReadValue<Orientation3D>(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub);
                double val = 0;
                switch (_index)
                {
                  case 1: val = pos.u; break;
                  case 2: val = pos.v; break;
                  case 3: val = pos.w; break;
                }
                retVal = (S)Convert.ChangeType(val, typeof(S));
              }
            }
            else
            {
              // For base 10 and index 3 this reads parameter 12 as a double.
              retVal = (S)Convert.ChangeType(_mc.ReadValue<double>(_mcCls, _mcObjNo, _mcFct, _mcPar + _index - 1, _mcSub), typeof(S));
            }
            return retVal;
          }
          catch (Exception)
          {
            // The message names the base parameter _mcPar, not the flat component number.
            string msg = $"MC Read failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub}";

            Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
            throw;
          }
        }

        /// <summary>
        /// On V3 a full struct is sent to the base parameter with only the chosen component set. On
        /// older controllers one double goes to the flat parameter number. Failures are traced in
        /// developer mode and rethrown.
        /// </summary>
        public void WriteValue<S>(S value)
        {
          try
          {
            if (_mc.IsMcxV3)
            {
              if (_isPos3D)
              {
                Position3D val = new Position3D() { x = double.MaxValue, y = double.MaxValue, z = double.MaxValue };
                switch (_index)
                {
                  case 1: val.x = Convert.ToDouble(value); break;
                  case 2: val.y = Convert.ToDouble(value); break;
                  case 3: val.z = Convert.ToDouble(value); break;
                }
                _mc.WriteValue(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub, val);
              }
              else
              {
                Orientation3D val = new Orientation3D() { u = double.MaxValue, v = double.MaxValue, w = double.MaxValue };
                switch (_index)
                {
                  case 1: val.u = Convert.ToDouble(value); break;
                  case 2: val.v = Convert.ToDouble(value); break;
                  case 3: val.w = Convert.ToDouble(value); break;
                }
                _mc.WriteValue(_mcCls, _mcObjNo, _mcFct, _mcPar, _mcSub, val);
              }
            }
            else
            {
              // Same flat numbering as ReadValue: base 10 and index 2 write parameter 11.
              _mc.WriteValue(_mcCls, _mcObjNo, _mcFct, _mcPar + _index - 1, _mcSub, Convert.ToDouble(value));
            }
          }
          catch (Exception)
          {
            string msg = $"Mcx write value failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub} # Value={value}";

            Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode , msg);
            throw;
          }
        }

        /// <summary>
        /// Writes 1 to parameter 0 of the same function and sub-index, but only when
        /// IsInvokeFunctionAllowed returned true in the constructor; otherwise it does nothing.
        /// </summary>
        public void InvokeFunction()
        {
          try
          {
            if (_triggerFunctionAfterWrite)
            {
              _mc.WriteValue(_mcCls, _mcObjNo, _mcFct, 0, _mcSub, 1);
            }
          }
          catch (Exception)
          {
            string msg = $"Mcx invoke function failed for CLS={_mcCls}, OBJ={_mcObjNo}, FCT={_mcFct}, PAR={_mcPar}, SUB={_mcSub}";

            Trace.WriteLineIf(SpecialOptions.Motion.Eval.MotionSetupDeveloperMode, msg);
            throw;
          }
        }

        /// <summary>
        /// Returns the display text, the register info plus the debug line in developer mode.
        /// </summary>
        public override string ToString()
        {
          return DisplayName;
        }
      }

      
    }
  }
}
