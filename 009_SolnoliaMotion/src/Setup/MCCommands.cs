/*
 * Builds the motion control setup commands and keeps the list of the ones a user can select. Each
 * command ID is "MC" plus the name of a nested command class. CreateCommand strips the prefix,
 * finds that nested class by reflection, constructs it with the command context and calls Init
 * before returning it. MCCommandBase holds what the commands share: the context, the busy bit, the
 * cached axis mode and operating state, the busy waits and the buffered-mode prompt. Each command
 * class sets the operating states it runs in, its labels and whether it runs asynchronously, then
 * overrides ExecuteCommand and, where needed, UpdateState.
 */
using Solnolia.Common;
using Solnolia.Common.Jet32.Rpc;
using Solnolia.Common.Jet32.Rpc.MC;
using Solnolia.Common.Hardware;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Setup;
using Solnolia.Controls;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Controls.MC.JM1xxx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MC = Solnolia.Common.Jet32.Rpc.MC;
using Timer = System.Threading.Timer;

namespace Solnolia.Motion.Setup
{
  /// <summary>
  /// Supports the creation of various motion commands and handles the management of the command list.
  /// </summary>
  internal class MCCommands
  {
    #region fields

    /// <summary>
    /// Read once when the class is initialised. When it is false, CheckBufferedMode returns at once
    /// in every command, so no controller read and no dialog happens.
    /// </summary>
    private static readonly bool CHECK_BUFFERED_MODE = SpecialOptions.Motion.Eval.CheckBufferedMode;

    #region command IDs

    #region The names of the command have to be disjunct from the names of the AxisFunction enumeration!

    /// <summary>
    /// CreateCommand strips the first two characters and looks up the rest as a nested class name,
    /// so each ID must be exactly "MC" plus the name of an existing nested command class;
    /// typeof(...).Name keeps the two in step when a class is renamed.
    /// </summary>
    public static readonly string CmdEnable = "MC" + typeof(Enable).Name;
    public static readonly string CmdDisable = "MC" + typeof(Disable).Name;
    public static readonly string CmdClearErrors = "MC" + typeof(ClearErrors).Name;

    public static readonly string CmdResetTrailingIndicators = "MC" + typeof(ResetTrailingIndicators).Name;

    public static readonly string CmdMeasureCommutationOffset = "MC" + typeof(MeasureCommutationOffset).Name;

    public static readonly string CmdSetReference = "MC" + typeof(SetReference).Name;
    public static readonly string CmdSetReferenceToTargetPos = "MC" + typeof(SetReferenceToTargetPos).Name;
    public static readonly string CmdStartReferenceRun = "MC" + typeof(StartReferenceRun).Name;

    public static readonly string CmdMoveStepForward = "MC" + typeof(MoveStepForward).Name;
    public static readonly string CmdMoveStepBackward = "MC" + typeof(MoveStepBackward).Name;

    public static readonly string CmdMoveToTargetPosition = "MC" + typeof(MoveToTargetPosition).Name;

    public static readonly string CmdStop = "MC" + typeof(Stop).Name;
    public static readonly string CmdForceStop = "MC" + typeof(ForceStop).Name;

    /// <summary>
    /// The ID field name differs from the class name, but the ID string is "MCMoveEndlessForward",
    /// so CreateCommand still resolves MoveEndlessForward.
    /// </summary>
    public static readonly string CmdMoveEndlessRight = "MC" + typeof(MoveEndlessForward).Name;
    public static readonly string CmdMoveEndlessLeft = "MC" + typeof(MoveEndlessBackward).Name;

    public static readonly string CmdStartReversing = "MC" + typeof(StartReversing).Name;
    public static readonly string CmdStopReversing = "MC" + typeof(StopReversing).Name;

    public static readonly string CmdUpdateConfig = "MC" + typeof(UpdateConfig).Name;

    public static readonly string CmdSetAbsoluteNormalPosition = "MC" + typeof(SetAbsoluteNormalPosition).Name;

    public static readonly string CmdClearAbsoluteNormalPosition = "MC" + typeof(ClearAbsoluteNormalPosition).Name;

    public static readonly string CmdSetReferenceShift = "MC" + typeof(SetReferenceShift).Name;

    public static readonly string CmdActivateAbsEncOverflowHandling = "MC" + typeof(ActivateAbsEncOverflowHandling).Name;

    public static readonly string CmdDeactivateAbsEncOverflowHandling = "MC" + typeof(DeactivateAbsEncOverflowHandling).Name;

    #endregion The names of the command have to be disjunct from the names of the AxisFunction enumeration!

    #endregion command IDs

    /// <summary>
    /// Holds the selectable IDs in a fixed order; it is filled once in the static constructor and
    /// never changed afterwards.
    /// </summary>
    private static readonly IEnumerable<string> cmdList;

    #endregion fields

    #region static constructor

    /// <summary>
    /// Static constructor to initialized the IDs of this command class.
    /// </summary>
    static MCCommands()
    {
      // Order here is the order that CommandList yields. An ID left out of this list can still be
      // created through CreateCommand, as CmdForceStop shows.
      List<string> list = new List<string>()
      {
        CmdEnable,
        CmdDisable,
        CmdClearErrors,
        CmdResetTrailingIndicators,
        CmdMeasureCommutationOffset,
        CmdSetReference,
        CmdSetReferenceToTargetPos,
        CmdStartReferenceRun,
        CmdMoveStepForward,
        CmdMoveStepBackward,
        CmdMoveToTargetPosition,
        CmdStop,
        CmdMoveEndlessRight,
        CmdMoveEndlessLeft,
        CmdStartReversing,
        CmdStopReversing,
        CmdUpdateConfig,
        CmdSetAbsoluteNormalPosition,
        CmdClearAbsoluteNormalPosition,
        CmdSetReferenceShift,
        CmdActivateAbsEncOverflowHandling,
        CmdDeactivateAbsEncOverflowHandling
      };

      //The ForceStop is not part of the selectable commands

      cmdList = list.AsReadOnly();
    }

    #endregion static constructor

    #region properties

    /// <summary>
    /// Gets the list of the internal command IDs.
    /// </summary>
    public static IEnumerable<string> CommandList
    {
      // Returns the read-only wrapper, so casting the result back to a List and adding to it
      // throws NotSupportedException instead of changing the shared list.
      get { return cmdList; }
    }

    #endregion properties

    #region methods

    /// <summary>
    /// Creates a command object.
    /// </summary>
    /// <param name="cmdID">The command id are identical with the Rpc command names. That has to be disjunct from the AxisFunction enumeration of the Rpc Service.</param>
    /// <param name="cmdContext">The command context object</param>
    /// <returns></returns>
    public static IMotionSetupCommand CreateCommand(string cmdID, IMCCommandContext cmdContext)
    {
      //the command id includes the "MC" prefix, the class name does not
      string cmdClassName = cmdID.Substring(2);
      // Nested types are named with a '+' between outer and inner type in reflection. For example,
      // "MCStop" gives "Stop" and then "Solnolia.Motion.Setup.MCCommands+Stop".
      string specificCmdClassName = string.Format("{0}+{1}", typeof(MCCommands).FullName, cmdClassName);

      //identify className of specific command
      Type cmdClass = System.Reflection.Assembly.GetExecutingAssembly().GetType(specificCmdClassName);

      // GetType returns null for an unknown name, and Activator.CreateInstance then throws
      // ArgumentNullException. The context is passed as the only constructor argument, so each
      // command class needs a public constructor that takes one IMCCommandContext. An ID shorter
      // than two characters already throws in Substring.
      MotionCommandBase cmd = (MotionCommandBase)Activator.CreateInstance(cmdClass, cmdContext);
      // Init runs after the full constructor chain, so it can use every field a command class set
      // in its own constructor.
      cmd.Init();
      return cmd;
    }

    #endregion methods

    #region nested classes

    #region Motion Control cmd base class

    /// <summary>
    /// Shared base of all MC commands. It keeps the typed context and the data items that the busy,
    /// definition and state checks read.
    /// </summary>
    protected abstract class MCCommandBase : MotionCommandBase
    {
      #region fields

      /// <summary>
      /// Same object as the context passed to the base class, kept with its MC-specific type so
      /// that subclasses can call the MC operations directly.
      /// </summary>
      protected readonly IMCCommandContext mcCmdContext;

      private readonly IJetDataItemInfo _mcBusyBit;

      /// <summary>
      /// Created as source data items, so their Value is read from the cache. IsDefined and
      /// IsInternalAxis both read the axis mode item. The operating state item is only refreshed
      /// explicitly in UpdateOperatingState.
      /// </summary>
      private readonly IJetDataItem<int> _mcAxMode;
      private readonly IJetDataItem<int> _mcOpState;
      #endregion fields

      #region ctor

      /// <summary>
      /// (Default) constructor
      /// </summary>
      /// <param name="cmdContext"></param>
      /// <param name="labelNo"></param>
      /// <param name="tooltipLabelNo"></param>
      /// <param name="execStates">The MC operating states to execute the command.</param>
      /// <param name="execAsync">Flag to indicate that this command has to be executed asynchronously.</param>
      protected MCCommandBase(IMCCommandContext cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates, bool execAsync = true)
        : base(cmdContext, labelNo, tooltipLabelNo, execStates, execAsync)
      {
        this.mcCmdContext = cmdContext;

        // Only the item info is stored here; IsBusy reads the bit afresh on every access.
        this._mcBusyBit = cmdContext.GetDataItemInfo("MC.Obj.BusyState.0");

        this._mcAxMode = this.CreateSourceDataItem<int>("MC010001");
        this._mcOpState = this.CreateSourceDataItem<int>("MC019003");
      }

      #endregion ctor

      #region properties

      /// <summary>
      /// Reads the OperatingMode parameter from the controller on each access, so every check is a
      /// round trip.
      /// </summary>
      private bool IsBuffered
      {
        get
        {
          OperatingMode opMode = this.mcCmdContext.ReadParameter<OperatingMode>(MC.AxisParameter.OperatingMode);
          return opMode == OperatingMode.DirectBuffered;
        }
      }

      /// <summary>
      /// Call it where the axis may be left in buffered mode. If the flag is on and the axis is
      /// DirectBuffered, the user is asked whether to end it; "Yes" deletes the buffer and then
      /// clears the buffered commands.
      /// </summary>
      protected void CheckBufferedMode()
      {
        
        if(CHECK_BUFFERED_MODE == false)
        {
          return;
        }

        // Any failure in the read, the dialog or the buffer calls is only traced. The command that
        // called this check therefore goes on as if the check had passed.
        try
        {
          if (this.IsBuffered)
          {
            string title = "Terminate buffered mode?";
            string text = "Axis is in buffered mode. Terminate buffered mode?";
            if (this.ShowDialog(text, title, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
              // Delete comes before Clear. Declining the dialog leaves the buffer untouched.
              this.mcCmdContext.BufferDelete();
              this.mcCmdContext.BufferClear();
            }
          }
        }
        catch(Exception ex)
        {
          System.Diagnostics.Trace.TraceError("MC: checking buffered mode failed: " + ex);
        }
      }

      /// <summary>
      /// Get the information if the MC axis is defined.
      /// </summary>
      protected bool IsDefined
      {
        // Any positive axis mode counts as defined, so 0 or a negative value blocks every command
        // whose UpdateState uses IsDefined.
        get { return this._mcAxMode.Value > 0; }
      }

      /// <summary>
      /// True only for axis mode 1, which is a subset of IsDefined. MeasureCommutationOffset
      /// requires it.
      /// </summary>
      protected bool IsInternalAxis
      {
        get { return this._mcAxMode.Value == 1; }
      }

      #endregion properties

      #region methods
      protected enum MCAxisFunction
      {
        /// <summary>
        /// Define axis
        /// </summary>
        /// <remarks>axis will be generated and accessible in MC-Library</remarks>
        DefineAxis = 0,
        /// <summary>
        /// Define gantry
        /// </summary>
        /// <remarks>axis will be generated and accessible in MC-Library</remarks>
        DefineGantry = 1,
        /// <summary>
        /// Define coupling
        /// </summary>
        /// <remarks>axis will be generated and accessible in MC-Library</remarks>
        DefineCoupling = 2,
        /// <summary>
        /// Next position will be generated using point-to-point positioning
        /// </summary>
        /// <remarks>expects value in position units</remarks>
        MovePtp = 5,
        /// <summary>
        /// Perform velocity movement
        /// </summary>
        /// <remarks>expects value in speed units, speed will be squared regarding expected speed for stop condition</remarks>
        MoveVelocity = 6,
        /// <summary>
        /// Halting movement to stop axis, maybe buffered
        /// </summary>
        /// <remarks>expects value in %</remarks>
        MoveHalt = 7,
        MoveHome = 13,
        /// <summary>
        /// Set axis home position
        /// </summary>
        /// <remarks>expects value in position units</remarks>
        SetHome = 14,
        /// <summary>
        /// Handles absolute encoder overflows
        /// </summary>
        AbsEncOverflowHandler = 16,
        /// <summary>
        /// (Re-)configure axis configuration
        /// </summary>
        ConfigAxis = 30,
        /// <summary>
        /// Configure the referencing settings
        /// </summary>             
        ConfigHoming = 34,
        /// <summary>
        /// Define changeable axis options
        /// </summary>
        DefineOptions = 50,
        /// <summary>
        /// Activate power drive procedure
        /// </summary>
        /// <remarks>Enables power if no errors are detected, errors are represented by <see cref="AxisActualError"/> and <see cref="AxisStatus"/></remarks>
        Enable = 51,
        /// <summary>
        /// Deactivate power drive
        /// </summary>
        Disable = 52,
        ErrorDisable = 59,
        /// <summary>
        /// Clear axis and drive errors
        /// </summary>
        ClearError = 60,
        /// <summary>
        /// Set user inactive to deactivate power drive procedure
        /// </summary>
        UserInactive = 63,
        /// <summary>
        /// Create buffer to buffer next commands
        /// </summary>
        BufferCreate = 70,
        /// <summary>
        /// Delete axis buffer and active command
        /// </summary>
        BufferDelete = 71,
        /// <summary>
        /// Clear buffered commands from buffer but not active command
        /// </summary>
        BufferClear = 74,
        /// <summary>
        /// Wait the next command after elapsed time when buffering next commands
        /// </summary>
        BufferWait = 75,
        ReadStatus = 90,
        ReadValue = 92,
      }

      /// <summary>
      /// Refreshes the operating state, polls IsBusy until it is false or the timeout ends, then
      /// refreshes again. A timeout or any other exception is only written to the trace, so callers
      /// always go on as if the axis had become idle.
      /// </summary>
      protected void WaitWhileBusy(int timeout)
      {
        try
        {
          this.UpdateOperatingState();

          WaitWhileTrue(() => this.IsBusy, timeout);

          this.UpdateOperatingState();
        }
        catch(Exception ex)
        {
          Trace.WriteLine("Timeout while waiting for MC busy");
        }
      }

      /// <summary>
      /// Updates the operating state.
      /// </summary>
      protected void UpdateOperatingState()
      {
        // Waits 5 ms before each refresh. The empty catch makes sure an interrupted sleep still
        // reaches the refresh below.
        try
        {
          Thread.Sleep(5);
        }
        catch
        { }

        // This is the only place in the shown code that refreshes the cached operating state item.
        this._mcOpState.Refresh();
      }

      /// <summary>
      /// Gets the information if the axis is busy or not.
      /// </summary>
      protected bool IsBusy
      {
        // When offline, the && stops before the controller read, so an offline axis never counts
        // as busy and waits end at once.
        get { return IsOnline && this.Read<bool>(this._mcBusyBit); }
      }
      #endregion methods

      #region MCCommandBase overrides

      protected override void UpdateState()
      {
        // Default availability: online, state accepted by the base class, and axis defined.
        // Subclasses that override UpdateState without calling this replace the rule completely.
        base.CanExecute = IsOnline && IsOpStateOK && IsDefined;
      }

      #endregion MCCommandBase overrides
    }

    #endregion Motion Control cmd base class

    #region command classes

    /// <summary>
    /// The enable command class.
    /// </summary>
    protected class Enable : MCCommandBase
    {

      #region consts

      /// <summary>
      /// Runs only while the axis is disabled. The base default makes the command asynchronous.
      /// </summary>
      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      private const int NameLabelNo = 2520;
      private const int TooltipLabelNo = -1;//UnavailableTooltipStringId;

      #endregion consts


      #region Ctor

      public Enable(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      /// <summary>
      /// The buffered-mode prompt comes before power-on, so a declined or failed prompt still
      /// enables the axis.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        this.CheckBufferedMode();
        this.mcCmdContext.PowerEnable();
      }


      #endregion MCCommandBase overrides
    }

    /// <summary>
    /// The disable command class.
    /// </summary>
    protected class Disable : MCCommandBase
    {

      #region consts

      /// <summary>
      /// Several states are combined as flags, so disabling is offered while enabled, moving,
      /// suspended or enabled with an error.
      /// </summary>
      private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running | MotionOperatingStates.Suspended | MotionOperatingStates.EnabledError;
      private const int NameLabelNo = 2521;
      private const int TooltipLabelNo = -1;//UnavailableTooltipStringId;

      #endregion consts


      #region Ctor

      /// <summary>
      /// Passes false for the async flag, so this command runs synchronously, unlike Enable.
      /// </summary>
      public Disable(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Reads the current status from the controller instead of using the cached operating
        // state, so the choice below is based on a fresh value.
        MotionOperatingStates opState = mcCmdContext.ReadParameter<MotionOperatingStates>(AxisParameter.AxisStatus);
        if(opState == MotionOperatingStates.EnabledError)
        {
          // a still activated axis still blocks further movement (e.g. elongation)
          mcCmdContext.ErrorDisable();
        }
        else
        {
          mcCmdContext.PowerDisable();
        }

        // Unlike Enable, the buffered-mode check comes after the power change here.
        this.CheckBufferedMode();
      }


      #endregion MCCommandBase overrides
    }

    protected class ClearErrors : MCCommandBase
    {
      #region consts

      /// <summary>
      /// Zero means no operating state flag is set for this command.
      /// </summary>
      private const MotionOperatingStates ExecStates = 0;
      private const int NameLabelNo = 40060;
      private const int TooltipLabelNo = -1;//UnavailableTooltipStringId;

      #endregion consts

      #region Ctor

      public ClearErrors(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        mcCmdContext.ClearErrors();
      }

      #endregion MCCommandBase overrides
    }

    /// <summary>
    /// Resets the trailing indicators of the axis.
    /// </summary>
    protected class ResetTrailingIndicators : MCCommandBase
    {
      #region consts

      /// <summary>
      /// No operating state flag is set for this command.
      /// </summary>
      private const MotionOperatingStates EXEC_STATES = 0;

      private const int NameLabelNo = 7317;

      private const int TooltipLabelNo = 7316;

      #endregion consts

      #region fields

      private readonly IJetDataItem<double> _mcTrailingIndicatorPos;
      private readonly IJetDataItem<double> _mcTrailingIndicatorNeg;

      private readonly IJetDataItemInfo _dr538;
      private readonly IJetDataItemInfo _dr539;

      #endregion fields

      #region ctor

      public ResetTrailingIndicators(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
      {
        this._mcTrailingIndicatorPos = this.CreateSourceDataItem<double>("MC019225");
        this._mcTrailingIndicatorNeg = this.CreateSourceDataItem<double>("MC019226");

        this._dr538 = cmdContext.GetDataItemInfo("DR538");
        this._dr539 = cmdContext.GetDataItemInfo("DR539");
      }

      #endregion ctor

      #region properties
      #endregion properties

      #region methods
      #endregion methods

      #region MCCommandBase overrides

      /// <summary>
      /// Keeps the base availability rule, then hides the command unless both source items for the
      /// positive and negative values are available.
      /// </summary>
      protected override void UpdateState()
      {
        base.UpdateState();

        // Both items must be available; if only one exists, the command is not available.
        IsAvailable = _mcTrailingIndicatorPos.IsAvailable && _mcTrailingIndicatorNeg.IsAvailable;
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Writes go through the context passed to the call, not the stored context. Both targets
        // are reset to 0.0 in this order, and the items checked in UpdateState are not the ones
        // written here.
        cmdContext.Write(this._dr538, 0.0);
        cmdContext.Write(this._dr539, 0.0);
      }

      #endregion MCCommandBase overrides


    }


    /// <summary>
    /// Measures the Drive commutation offsets of the axis.
    /// </summary>
    protected class MeasureCommutationOffset : MCCommandBase
    {
      #region consts
      private const bool requiresUI = true;

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      private const int NameLabelNo = 40040;
      private const int TooltipLabelNo = -1;
      #endregion consts

      #region fields

      private readonly IJetDataItemInfo _mcVersionLow;
      private readonly IJetDataItemInfo _driveCmdReg;
      private readonly IJetDataItemInfo _driveBusyBit;
      private readonly IJetDataItemInfo _driveErrorBit;

      #endregion fields

      #region ctor

      /// <summary>
      /// Synchronous at the command level; the long work is moved to a BackgroundWorker in
      /// ExecuteCommand. The drive register, busy and error bit infos are resolved once here.
      /// </summary>
      public MeasureCommutationOffset(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates,false)
      {
        this._mcVersionLow = cmdContext.GetDataItemInfo("MC.VersionLow");
        this._driveCmdReg = cmdContext.GetDataItemInfo("DR101");
        this._driveBusyBit = cmdContext.GetDataItemInfo("DR100.13");
        this._driveErrorBit = cmdContext.GetDataItemInfo("DR100.19");
      }

      #endregion ctor

      #region MCCommandBase overrides

      /// <summary>
      /// Replaces the base rule rather than extending it: it adds IsInternalAxis, so only an axis
      /// whose mode is exactly 1 can measure.
      /// </summary>
      protected override void UpdateState()
      {
        CanExecute = IsOnline && IsOpStateOK && IsDefined && IsInternalAxis;
      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Title and texts come from the resource table by number and run in two steps: a version
        // gate, then a confirmation.
        string title = MotionResources.Strings.GetString(8600);
        string text;

        //ensure minimum version
        if (this.Read<int>(this._mcVersionLow) < 0x01120311)
        {
          // Below the minimum version the dialog only informs; the method returns before the
          // confirmation, and nothing is written to the drive.
          text = MotionResources.Strings.GetString(81015);
          this.ShowDialog(text, title, MessageBoxButtons.OK);
          return;
        }

        text = MotionResources.Strings.GetString(8603);
        // Any answer other than Yes, including closing the dialog, ends the command without
        // touching the axis.
        if(this.ShowDialog(text, title, MessageBoxButtons.YesNo) != DialogResult.Yes)
        {
          return;
        }

        // The drive sequence runs on a worker thread, so the UI is not blocked during its busy
        // waits.
        BackgroundWorker backgroundWorker = new BackgroundWorker();
        backgroundWorker.DoWork += (sender, e) =>
        {
          // The axis is marked user-inactive for the whole sequence; the finally block below
          // resets it even if a wait or write throws.
          this.mcCmdContext.SetUserInactive(true);

          try
          {
            // Each write waits first for the drive to become idle, up to 2000 ms. A timeout is
            // swallowed in WaitWhileDriveBusy, so the next value is written anyway.
            this.WaitWhileDriveBusy(2000);
            cmdContext.Write(this._driveCmdReg, 2);

            this.WaitWhileDriveBusy(2000);
            cmdContext.Write(this._driveCmdReg, 31);

            // The last wait uses timeout 0; what that means depends on WaitWhileTrue in the base
            // class.
            this.WaitWhileDriveBusy(0);
          }
          finally
          {
            // Runs after success and after failure, so the user-inactive flag never stays set.
            this.mcCmdContext.SetUserInactive(false);
          }
        };

        // BackgroundWorker catches an exception thrown in DoWork and hands it over in e.Error.
        // Only that case is reported here, with a trace and an error dialog; success shows
        // nothing.
        backgroundWorker.RunWorkerCompleted += (sender, e) =>
        {
          if (e.Error != null)
          {
            string error = Solnolia.Controls.Properties.Resources.ErrorMsg_CommandExecutionFailed;

            Trace.TraceError(error);
            Trace.WriteLine(e.Error);
            CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, error);
          }
        };
        // Returns at once; ExecuteCommand finishes before the drive sequence has run.
        backgroundWorker.RunWorkerAsync();
      }

      #endregion MCCommandBase overrides

      #region private methods

      private bool IsDriveBusy
      {
        // A set error bit makes the drive count as not busy, so a drive fault ends the wait early
        // instead of running into the timeout.
        get { return IsOnline && !this.Read<bool>(this._driveErrorBit) && this.Read<bool>(this._driveBusyBit); }
      }

      /// <summary>
      /// Same pattern as WaitWhileBusy, but polls the drive busy bit. A timeout is only traced, so
      /// the calling sequence continues.
      /// </summary>
      private void WaitWhileDriveBusy(int timeout)
      {
        try
        {
          this.UpdateOperatingState();

          WaitWhileTrue(() => this.IsDriveBusy, timeout);

          this.UpdateOperatingState();
        }
        catch (Exception ex)
        {
          Trace.WriteLine("Timeout while waiting for MC busy");
        }
      }


      #endregion private methods
    }

    /// <summary>
    /// The SetRef command class.
    /// </summary>
    protected class SetReference : MCCommandBase
    {

      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      private const int NameLabelNo = 40020;
      private const int TooltipLabelNo = 64000;//SetRefTooltipStringId;

      #endregion consts


      #region Ctor

      public SetReference(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, true)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // The current actual position is read and passed to SetHome, so referencing happens at the
        // spot where the axis stands.
        Double newPos = this.mcCmdContext.ReadParameter<double>(AxisParameter.PositionActualValue);
        mcCmdContext.SetHome(newPos);
      }

      #endregion MCCommandBase overrides
    }

    /// <summary>
    /// Set reference to target position
    /// </summary>
    protected class SetReferenceToTargetPos : MCCommandBase
    {

      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      private const int NameLabelNo = 40021;
      private const int TooltipLabelNo = 64003;//SetRefTooltipStringId;

      #endregion consts

      #region Ctor

      public SetReferenceToTargetPos(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, true)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Same as SetReference, but the value comes from the target position parameter instead of
        // the actual position.
        Double newPos = this.mcCmdContext.ReadParameter<double>(AxisParameter.PositionTarget);
        mcCmdContext.SetHome(newPos);
      }

      #endregion MCCommandBase overrides
    }

    /// <summary>
    /// The Referencing command class.
    /// </summary>
    protected class StartReferenceRun : MCCommandBase
    {

      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled;
      private const int NameLabelNo = 40030;
      private const int TooltipLabelNo = -1;//UnavailableTooltipStringId;

      #endregion consts


      #region Ctor

      public StartReferenceRun(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Every argument gets its type's maximum value, the same MaxValue pattern used in the
        // MovePtp, MoveVelocity and MoveHalt calls in this file. The homing config is sent before
        // MoveHome, so the run starts with it.
        mcCmdContext.ConfigHoming(
          (ReferencingMode)int.MaxValue,
          (ReferencingSwitchConfig)int.MaxValue,
          (Direction)int.MaxValue,
          Double.MaxValue,
          Double.MaxValue,
          Double.MaxValue,
          Double.MaxValue,
          Double.MaxValue,
          Double.MaxValue,
          Double.MaxValue,
          Double.MaxValue); //Null
        // Starts the reference run right after the config call, with no wait for busy in between.
        mcCmdContext.MoveHome();
      }

      #endregion MCCommandBase overrides
    }

    protected abstract class MoveStepBase : MCCommandBase
    {
      #region consts

      /// <summary>
      /// Shared by both step directions: a step is allowed while enabled or already moving.
      /// </summary>
      private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Enabled | MotionOperatingStates.Running;

      #endregion consts


      #region fields
      /// <summary>
      /// Chosen by the subclass. False negates the step in ExecuteCommand.
      /// </summary>
      private readonly bool _positiveDirection;

      private readonly IJetDataItemInfo _movePtpStep;

      #endregion fields


      #region constructors

      protected MoveStepBase(IMCCommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positiveDirection)
        : base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES)
      {
        _positiveDirection = positiveDirection;
        _movePtpStep = this.mcCmdContext.GetDataItemInfo("VIRT.MCAxis.MovePtpStep");
      }

      #endregion constructors

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // The step size is read from the virtual item on every run, so a changed value takes
        // effect on the next click.
        double step = base.mcCmdContext.Read<double>(this._movePtpStep);

        // Backward steps negate the stored value. For example, a stored step of 5 moves by -5, and
        // a stored -5 would move by +5.
        if (this._positiveDirection == false)
        {
          step = -step;
        }

        // The positioning mode is passed as the raw value 3, with MaxValue in the remaining four
        // arguments.
        mcCmdContext.MovePtp((AxisPositioningMode)3, step, Double.MaxValue, Double.MaxValue, Double.MaxValue, Double.MaxValue);
        // Right after starting the move, the parameter read as 9201 is copied into PositionTarget,
        // so the target parameter shows that value.
        Double newPos = this.mcCmdContext.ReadParameter<double>((AxisParameter)9201);
        this.mcCmdContext.WriteParameter(AxisParameter.PositionTarget, newPos);
      }

      #endregion MCCommandBase overrides
    }

    protected class MoveStepForward : MoveStepBase
    {
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 64008;//MovePtpStepForwardTooltipStringID;
      public MoveStepForward(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
      {

        // Name is set after the base constructor, and NameLabelNo is -1, so this fixed symbol is
        // the visible name.
        base.Name = ">|+"; 
      }
    }

    protected class MoveStepBackward : MoveStepBase
    {
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 64009;//MovePtpStepBackwardTooltipStringID;
      public MoveStepBackward(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
      {
        // Same as MoveStepForward, with false for the direction, so the step is negated.
        base.Name = "-|<"; 
      }
    }

    protected class MoveToTargetPosition : MCCommandBase
    {
      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 64001;

      #endregion consts


      #region fields

      private readonly IJetDataItemInfo _mcTargetPos;

      #endregion fields


      #region Ctor

      public MoveToTargetPosition(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
      {
        // The target comes from a data item resolved once here, not from the PositionTarget
        // parameter.
        this._mcTargetPos = this.mcCmdContext.GetDataItemInfo("MC010502");
        base.Name = "<>";
      }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Read from the controller on each run, so the latest value entered is used.
        double newPos = (double)base.mcCmdContext.Read<double>(this._mcTargetPos);

        AxisPositioningMode posMode = AxisPositioningMode.Absolute;
        // Only modulo axes are clamped and switched to ModuloAuto; other axes move absolute to the
        // unclamped value.
        if (HardwareConfigurationUtilities.IsModuloAxis(this.mcCmdContext.JetModule))
        {
          double lowerLimit = this.mcCmdContext.ReadParameter<double>(AxisParameter.SWLimitNeg);
          double upperLimit = this.mcCmdContext.ReadParameter<double>(AxisParameter.SWLimitPos);
          // Clamps into the software limits. With limits 0 and 360, a target of 400 becomes 360
          // and -10 becomes 0. Max runs last, so if the lower limit is above the upper one the
          // lower limit wins.
          newPos = Math.Min(newPos, upperLimit);
          newPos = Math.Max(newPos, lowerLimit);
          posMode = AxisPositioningMode.ModuloAuto;
        }

        // Starts the move without waiting for it to finish.
        mcCmdContext.MovePtp(posMode, newPos, Double.MaxValue, Double.MaxValue, Double.MaxValue, Double.MaxValue);
      }

      #endregion MCCommandBase overrides
    }

    protected class Stop : MCCommandBase
    {
      #region consts

      /// <summary>
      /// Offered only while moving or suspended. ForceStop lifts this limit by overriding
      /// CanExecute.
      /// </summary>
      private const MotionOperatingStates ExecStates = MotionOperatingStates.Running | MotionOperatingStates.Suspended;
      private const int NameLabelNo = 64002;
      private const int TooltipLabelNo = -1;
      #endregion consts


      #region Ctor

      public Stop(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
      {
        base.Name = "■";
      }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Halts at once; the buffered-mode prompt afterwards can then also remove queued moves.
        mcCmdContext.MoveHalt(AxisHaltMode.Immediately, Double.MaxValue);
        // Comes after the halt, so the axis is already stopping while the dialog is open.
        this.CheckBufferedMode();
      }

      #endregion MCCommandBase overrides
    }

    /// <summary>
    /// Runs the same halt and buffered check as Stop. It is not in CommandList, so it can only be
    /// created by passing CmdForceStop to CreateCommand.
    /// </summary>
    protected class ForceStop : Stop
    {
      public ForceStop(IMCCommandContext cmdContext)
        : base(cmdContext)
      { }

      /// <summary>
      /// Replaces whatever UpdateState computes: the getter ignores every state and availability
      /// check.
      /// </summary>
      public override bool CanExecute
      {
        //Allow this command to execute in every state
        get { return true; }
      }

    }

    protected abstract class MoveEndlessBase : MCCommandBase
    {
      #region consts

      /// <summary>
      /// Same states as a step: enabled or already moving.
      /// </summary>
      private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Running | MotionOperatingStates.Enabled;

      #endregion consts

      #region fields

      /// <summary>
      /// Any value above zero means positive; zero or negative means negative. The two subclasses
      /// pass 1 and 0.
      /// </summary>
      private readonly int _direction;

      #endregion fields

      #region ctor

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="cmdContext"></param>
      /// <param name="labelNo"></param>
      /// <param name="tooltipLabelNo"></param>
      /// <param name="direction">The direction where 1 means move to the positive end position and 0 means move to the negative end position.</param>
      protected MoveEndlessBase(IMCCommandContext cmdContext, int labelNo, int tooltipLabelNo, int direction)
        : base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES, false)
      {
        this._direction = direction;
      }

      #endregion ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // A modulo axis has no end position to aim for, so it gets a velocity move; other axes
        // move to the software limit in the chosen direction.
        if (HardwareConfigurationUtilities.IsModuloAxis(this.mcCmdContext.JetModule))
        {
          Direction dir = this._direction > 0 ? Direction.Positive : Direction.Negative;
          mcCmdContext.MoveVelocity(dir, Double.MaxValue, Double.MaxValue, Double.MaxValue);
        }
        else
        {
          double lowerLimit = this.mcCmdContext.ReadParameter<double>(AxisParameter.SWLimitNeg);
          double upperLimit = this.mcCmdContext.ReadParameter<double>(AxisParameter.SWLimitPos);

          // For example, with limits -100 and 500, direction 1 gives 500 and direction 0 gives
          // -100.
          double dest = this._direction > 0 ? upperLimit : lowerLimit;

          // An absolute point-to-point move to the limit, so the axis stops there instead of
          // running endlessly.
          mcCmdContext.MovePtp(AxisPositioningMode.Absolute, dest, Double.MaxValue, Double.MaxValue, Double.MaxValue, Double.MaxValue);
        }
      }


      #endregion MCCommandBase overrides
    }

    protected class MoveEndlessForward : MoveEndlessBase
    {
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 64004;
      public MoveEndlessForward(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, 1)
      {
        base.Name = "> ∞";
      }
    }

    protected class MoveEndlessBackward : MoveEndlessBase
    {
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 64005;
      public MoveEndlessBackward(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, 0)
      {
        // Passes 0, which ExecuteCommand treats as the negative direction.
        base.Name = "∞ <";
      }
    }

    protected class StartReversing : MCCommandBase, MCCommands.IStartReversingCommand
    {
      /// <summary>
      /// Decoded from the config modulo type value by ToModuloDirection. Positive or Negative makes
      /// the sequence one-way with a single move.
      /// </summary>
      private enum ModuloDirection
      {
        None,
        Bidirectional,
        Positive,
        Negative,
      }

      /// <summary>
      /// Values are cast to AxisPositioningMode by number, so these numbers are what reaches
      /// MovePtp.
      /// </summary>
      private enum PositioningMode
      {
        Absolute = 1,
        RelativeTarget = 2,
        ModuloAuto = 6
      }

      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 64006;

      #endregion consts

      #region ctor

      public StartReversing(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
      {
        base.Name = "◄ ►";
      }

      #endregion ctor

      #region helper methods

      /// <summary>
      /// Maps 1, 2 and 3 to the named directions. Any other value, including 0 and values out of
      /// range, gives None, which is treated like Bidirectional in the uniAxis check but selects
      /// RelativeTarget on modulo axes.
      /// </summary>
      private static ModuloDirection ToModuloDirection(int value)
      {
        switch (value)
        {
          case 1:
            return ModuloDirection.Bidirectional;
          case 2:
            return ModuloDirection.Positive;
          case 3:
            return ModuloDirection.Negative;
          default:
            return ModuloDirection.None;
        };
      }

      #endregion helper methods

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // A click runs with bButton true, so the first target is picked from the actual position.
        this.ExecuteCommand(cmdContext, true);
      }

      /// <summary>
      /// Runs on the thread pool, so the caller is not blocked. It rebuilds the sequence only if
      /// the command buffer state reads AlwaysBuffered, the type that ExecuteCommand creates;
      /// otherwise it does nothing.
      /// </summary>
      public void NotifyParameterChanged()
      {
        ThreadPool.QueueUserWorkItem((param0) =>
        {
          try
          {
            // Any failure here, including an exception from the rebuild, is only traced, since no
            // UI thread is involved.
            BufferType commandState = this.mcCmdContext.ReadParameter<BufferType>(AxisParameter.CommandBufferState);
            if (commandState == BufferType.AlwaysBuffered)
            {
              // Passes false so the next target follows the current target instead of the actual
              // position.
              this.ExecuteCommand(mcCmdContext, false);
            }
          }
          catch (Exception ex)
          {
            Trace.WriteLine("MotionSetup: re-configuring reversing command during execution failed. " + ex);
          }
        });
      }

      #endregion MCCommandBase overrides

      /// <summary>
      /// Reads the two reversing limits, the wait time and the modulo type, picks which limit to
      /// move to first, then builds a buffer: clear, create as always-buffered, first move and
      /// wait, then second move and wait unless the direction is one-way, and finally BufferDelete.
      /// </summary>
      private void ExecuteCommand(ICommandContext cmdContext, bool bButton)
      {
        // Each item is cast to a typed item; a type other than the one cast to throws
        // InvalidCastException.
        IJetDataItem<double> limitMin = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.MCAxis.ReversingLimitMin");
        IJetDataItem<double> limitMax = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.MCAxis.ReversingLimitMax");
        IJetDataItem<int> dataItemTime = (IJetDataItem<int>)cmdContext.GetDataItem("VIRT.MCAxis.ReversingTime");
        IJetDataItem<int> dataItemModuloType = (IJetDataItem<int>)cmdContext.GetDataItem("VIRT.Config.Axis.ModuloType");

        double firstDest = limitMin.Value;
        double secndDest = limitMax.Value;
        int time = dataItemTime.Value;

        // Decoded once and used both for the positioning mode and for the sign and one-way
        // handling below.
        StartReversing.ModuloDirection dir = StartReversing.ToModuloDirection(dataItemModuloType.Value);
        PositioningMode pMode = PositioningMode.Absolute;
        // Only on modulo axes are the limits clamped to the software limits, and the clamped value
        // is written back into the items, so the values entered are changed too.
        if (HardwareConfigurationUtilities.IsModuloAxis(this.mcCmdContext.JetModule))
        {
          double lowerLimit = this.mcCmdContext.ReadParameter<double>(AxisParameter.SWLimitNeg);
          double upperLimit = this.mcCmdContext.ReadParameter<double>(AxisParameter.SWLimitPos);

          // Each check compares the value read before any write. For example, with limits 0 and
          // 360, a minimum of -20 is written back as 0 and a maximum of 400 as 360.
          if (firstDest > upperLimit) { limitMin.Value = upperLimit; }
          if (firstDest < lowerLimit) { limitMin.Value = lowerLimit; }
          if (secndDest > upperLimit) { limitMax.Value = upperLimit; }
          if (secndDest < lowerLimit) { limitMax.Value = lowerLimit; }
          // Bidirectional modulo axes use ModuloAuto; every other modulo direction, including
          // None, uses RelativeTarget.
          pMode = (dir == ModuloDirection.Bidirectional) ? PositioningMode.ModuloAuto : PositioningMode.RelativeTarget;
        }

        // Both ends are read back from the items after any clamp writes, so the sequence uses the
        // same values that the items hold.
        double dest1 = limitMin.Value;
        double dest2 = limitMax.Value;

        double targetDest = dest1;
        double otherDest = dest2;

        // bButton selects how the first target is chosen: from the actual position on a click, or
        // from the current target on a parameter change.
        if (bButton)
        {
          double pos_act = this.mcCmdContext.ReadParameter<double>((AxisParameter)9208);
          // Compares against the midpoint between the two ends and heads for the end on the other
          // side. With ends 0 and 100 the midpoint is 50; a position of 70 picks 0 first, and a
          // position of 20 picks 100.
          if (pos_act > (otherDest - targetDest) / 2 + targetDest)
          {
            targetDest = dest1;
            otherDest = dest2;
          }
          else
          {
            targetDest = dest2;
            otherDest = dest1;
          }
        }
        else
        {
          // Exact double comparison with the second end. If the current target equals that end,
          // the first end is picked; any other value, even one that is only close, picks the
          // second end.
          double pos_tgt = this.mcCmdContext.ReadParameter<double>((AxisParameter)9201);
          if (pos_tgt == dest2)
          {
            targetDest = dest1;
            otherDest = dest2;
          }
          else
          {
            targetDest = dest2;
            otherDest = dest1;
          }
        }

        // For one-way directions the sign of the target is forced. For example, -30 becomes 30 for
        // Positive and 30 becomes -30 for Negative. The other end is not changed.
        if (dir == ModuloDirection.Positive && targetDest < 0)
        {
          targetDest = -targetDest;
        }
        if (dir == ModuloDirection.Negative && targetDest > 0)
        {
          targetDest = -targetDest;
        }

        // Clearing first removes commands queued by an earlier run, so a rebuild from
        // NotifyParameterChanged replaces the sequence instead of adding to it.
        mcCmdContext.BufferClear();
        // Moves issued after this call go into the buffer, so the MovePtp and BufferWait calls
        // below are queued in order.
        mcCmdContext.BufferCreate(BufferType.AlwaysBuffered);

        // The private enum value is cast by number into the library's positioning mode.
        mcCmdContext.MovePtp((AxisPositioningMode)pMode, targetDest, Double.MaxValue, Double.MaxValue, Double.MaxValue, Double.MaxValue);
        mcCmdContext.BufferWait(time);

        // One-way directions queue only the first move and wait; None and Bidirectional also queue
        // the return move.
        bool uniAxis = (dir == ModuloDirection.Negative || dir == ModuloDirection.Positive);
        if (!uniAxis)
        {
          mcCmdContext.MovePtp((AxisPositioningMode)pMode, otherDest, Double.MaxValue, Double.MaxValue, Double.MaxValue, Double.MaxValue);
          mcCmdContext.BufferWait(time);
        }

        // Ends the buffer building after the moves are queued.
        mcCmdContext.BufferDelete();
      }
    }


    protected class StopReversing : MCCommandBase
    {
      #region consts

      /// <summary>
      /// Unlike Stop, this also allows EnabledError but not Suspended.
      /// </summary>
      private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running | MotionOperatingStates.EnabledError;
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 64007;

      #endregion consts

      #region ctor
      public StopReversing(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
      {
        base.Name = "■";
      }
      #endregion ctor
      #region MCCommandBase overrides

      /// <summary>
      /// Clears queued moves before the halt, so the reversing sequence does not go on after the
      /// axis stops.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        mcCmdContext.BufferClear();
        mcCmdContext.MoveHalt(AxisHaltMode.Immediately, double.MaxValue);
      }
      #endregion MCCommandBase overrides
    }
    
    protected class UpdateConfig : MCCommandBase
    {
      #region consts

      private const bool requiresUI = true;
      /// <summary>
      /// These states are passed to the base class, but the UpdateState override below sets
      /// CanExecute itself.
      /// </summary>
      private const MotionOperatingStates ExecStates = MotionOperatingStates.Inactive | MotionOperatingStates.Disabled;
      private const int NameLabelNo = -1;
      private const int TooltipLabelNo = 70005;
      #endregion consts

      #region fields

      private readonly IJetDataItem<int> _mcAxisMode;
      private readonly IJetDataItem<int> _cfgAxisMode;
      private readonly IJetDataItem<int> _cfgAxisMechanism;
      private readonly IJetDataItem<int> _cfgAxisModuloType;

      private readonly IJetDataItem<int> _mc010002;

      private readonly IJetDataItem<string> _cfgUnitPosition;
      private readonly IJetDataItem<string> _cfgUnitSpeed;
      private readonly IJetDataItem<string> _cfgUnitAcceleration;
      private readonly IJetDataItem<string> _cfgUnitJerk;

      private readonly IJetDataItem<string> _cfgDimSpeed;
      private readonly IJetDataItem<string> _cfgDimAcceleration;

      /// <summary>
      /// Pairs of unit items: the first four are compared for a linear mechanism and the last four
      /// for others, in the order position, speed, acceleration, jerk.
      /// </summary>
      private readonly IJetDataItem<int> _mc018501;
      private readonly IJetDataItem<int> _mc018502;
      private readonly IJetDataItem<int> _mc018503;
      private readonly IJetDataItem<int> _mc018504;
      private readonly IJetDataItem<int> _mc018505;
      private readonly IJetDataItem<int> _mc018506;
      private readonly IJetDataItem<int> _mc018507;
      private readonly IJetDataItem<int> _mc018508;

      /// <summary>
      /// Compared with the speed and acceleration dimension codes computed in UpdateState.
      /// </summary>
      private readonly IJetDataItem<int> _mc014002;
      private readonly IJetDataItem<int> _mc014004;
      #endregion fields

      #region ctor

      public UpdateConfig(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
      {
        this._mcAxisMode = this.CreateSourceDataItem<int>("VIRT.MCAxis.MCAxisMode");
        this._cfgAxisMode = this.CreateSourceDataItem<int>("VIRT.Config.Axis.AxisMode");
        this._cfgAxisMechanism = this.CreateSourceDataItem<int>("VIRT.Config.Axis.Mechanism");
        this._cfgAxisModuloType = this.CreateSourceDataItem<int>("VIRT.Config.Axis.ModuloType");

        this._mc010002 = this.CreateSourceDataItem<int>("MC010002");

        this._cfgUnitPosition = this.CreateSourceDataItem<string>("VIRT.Config.Unit.Position");
        this._cfgUnitSpeed = this.CreateSourceDataItem<string>("VIRT.Config.Unit.Speed");
        this._cfgUnitAcceleration = this.CreateSourceDataItem<string>("VIRT.Config.Unit.Acceleration");
        this._cfgUnitJerk = this.CreateSourceDataItem<string>("VIRT.Config.Unit.Jerk");

        this._cfgDimSpeed = this.CreateSourceDataItem<string>("VIRT.Config.Dimension.Speed");
        this._cfgDimAcceleration = this.CreateSourceDataItem<string>("VIRT.Config.Dimension.Acceleration");

        this._mc018501 = this.CreateSourceDataItem<int>("MC018501");
        this._mc018502 = this.CreateSourceDataItem<int>("MC018502");
        this._mc018503 = this.CreateSourceDataItem<int>("MC018503");
        this._mc018504 = this.CreateSourceDataItem<int>("MC018504");
        this._mc018505 = this.CreateSourceDataItem<int>("MC018505");
        this._mc018506 = this.CreateSourceDataItem<int>("MC018506");
        this._mc018507 = this.CreateSourceDataItem<int>("MC018507");
        this._mc018508 = this.CreateSourceDataItem<int>("MC018508");

        this._mc014002 = this.CreateSourceDataItem<int>("MC014002");
        this._mc014004 = this.CreateSourceDataItem<int>("MC014004");
      }

      #endregion ctor

      #region MCCommandBase overrides

      /// <summary>
      /// Builds an enum name from the template, looks it up, and returns the value of the first
      /// option whose name equals the unit string, or -1 if none does.
      /// </summary>
      private static int GetEnumValue(string enumnameTemplate, bool isLinear, string unit)
      {
        // For example, "MC{0}PositionUnits" with isLinear true becomes "MCLinearPositionUnits",
        // and with false "MCRotatoryPositionUnits".
        String posEnumName = String.Format(enumnameTemplate, isLinear ? "Linear" : "Rotatory");
        IJetEnumItem enumItem = ZenriLixEnums.Get().GetEnumItem(posEnumName);

        // String.Equals here is ordinal and case-sensitive, so a unit that differs only in case is
        // not found and gives -1.
        List<IJetEnumOption> foundUnits = enumItem.Options.Where(o => o.Name.Equals(unit)).ToList();
        if (!foundUnits.Any())
        {
          return -1;
        }
        else
        {
          // If several options share the name, the first one in option order wins.
          return foundUnits.ElementAt(0).Value;
        }
      }

      /// <summary>
      /// Decides whether the config on the controller differs from the config in the setup. The
      /// command is offered only when it does, or when the two axis modes differ.
      /// </summary>
      protected override void UpdateState()
      {
        Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, "MCCommand 'UpdateConfig' - UpdateState");
        // Compares the configured axis mode with the MC axis mode item.
        bool mode = (this._cfgAxisMode.Value == this._mcAxisMode.Value);
        int mech = this._cfgAxisMechanism.Value;
        int modulo = this._cfgAxisModuloType.Value;
        bool isLinear = mech == 1;
        //Merge settings to int value to be able to compare both sets
        int configValue = mech;
        if (modulo > 0)
        {
          // Mechanism and modulo type are merged into one number to compare against a single
          // controller item. For example, mechanism 2 with modulo 3 gives 23, and mechanism 2 with
          // modulo 0 stays 2.
          configValue = configValue * 10 + modulo;
        }

        // Units are compared only when this matches; otherwise they are skipped and the config
        // counts as out of date.
        bool mcAxisTypeOk = (configValue == this._mc010002.Value);
        Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, String.Format("Config (Mech: {0}, Modulo: {1})  {2} <->  MC-Type {3}", mech, modulo, configValue, this._mc010002.Value));
        bool unitsOk = true;
        // Each unit string is turned into its enum value for the mechanism kind; a unit that is
        // not found gives -1, which will not match a stored value unless that value is also -1.
        if (mcAxisTypeOk)
        {
          int posUnit = GetEnumValue("MC{0}PositionUnits", isLinear, this._cfgUnitPosition.Value);
          int speedUnit = GetEnumValue("MC{0}SpeedUnits", isLinear, this._cfgUnitSpeed.Value);
          int accUnit = GetEnumValue("MC{0}AccelerationUnits", isLinear, this._cfgUnitAcceleration.Value);
          int jerkUnit = GetEnumValue("MC{0}JerkUnits", isLinear, this._cfgUnitJerk.Value);

          // Code 1 when the speed dimension string equals the speed unit string, otherwise 2.
          int speedDim = this._cfgDimSpeed.Value.Equals(this._cfgUnitSpeed.Value) ? 1 : 2;
          // Code 1 when the acceleration dimension equals its unit, 2 when it is "%", otherwise 3.
          int accDim = this._cfgDimAcceleration.Value.Equals(this._cfgUnitAcceleration.Value) ? 1 : (this._cfgDimAcceleration.Value.Equals("%") ? 2 : 3);

          // Only one bank of controller values is checked, chosen by isLinear; a single mismatch
          // turns unitsOk false for good through &=.
          unitsOk &= (posUnit == (isLinear ? this._mc018501.Value : this._mc018505.Value));
          unitsOk &= (speedUnit == (isLinear ? this._mc018502.Value : this._mc018506.Value));
          unitsOk &= (accUnit == (isLinear ? this._mc018503.Value : this._mc018507.Value));
          unitsOk &= (jerkUnit == (isLinear ? this._mc018504.Value : this._mc018508.Value));

          unitsOk &= (speedDim == this._mc014002.Value);
          unitsOk &= (accDim == this._mc014004.Value);
        }

        // False whenever the axis type differs, whatever the unit checks gave.
        bool configUpToDate = mcAxisTypeOk ? unitsOk : false;

        // Uses IsControllerOnline, does not call base.UpdateState, and ignores the operating state
        // and IsDefined. CanExecute and IsAvailable get the same value, so the command is only
        // shown when an update is needed.
        base.CanExecute = IsControllerOnline && (!configUpToDate || !mode);
        this.IsAvailable = IsControllerOnline && (!configUpToDate || !mode);
        Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, "MCCommand 'UpdateConfig' - UpdateState DONE");
      }

      /// <summary>
      /// Runs the axis definition check with the owner window and a data source built from the
      /// context, then waits up to 1500 ms for the MC busy bit to clear.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        try
        {
          AxisUtilities.CheckAxisDefinitionMC(base.OwnerWindow, SetupDataSourceFactory.Create(this.mcCmdContext));
          // WaitWhileBusy swallows its own timeout, so the error dialog below only shows failures
          // from the definition check or from building the data source.
          this.WaitWhileBusy(1500);
        }
        catch (Exception ex)
        {
          // Only the exception message is shown; the exception does not leave the command.
          this.ShowErrorDialog(ex.Message);
        }
      }

      #endregion MCCommandBase overrides
    }

    protected class SetAbsoluteNormalPosition : MCCommandBase
    {
      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      private const int NameLabelNo = 74000;
      private const int TooltipLabelNo = -1;
      #endregion consts




      #region Ctor

      public SetAbsoluteNormalPosition(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, true)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // The current actual position is passed as the new absolute encoder reference.
        Double newPos = this.mcCmdContext.ReadParameter<double>(AxisParameter.PositionActualValue);
        mcCmdContext.SetAbsEncoderReference(newPos);
      }

      #endregion MCCommandBase overrides
    }

    protected class ClearAbsoluteNormalPosition : MCCommandBase
    {
      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      private const int NameLabelNo = 74001;
      private const int TooltipLabelNo = 74004;
      #endregion consts




      #region Ctor

      public ClearAbsoluteNormalPosition(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        // Uses the context passed to the call, cast to the MC interface, instead of the stored
        // context.
        var mcCtx = cmdContext as IMCCommandContext;
        mcCtx.ClearAbsEncoderReferenceStatus();
      }

      #endregion MCCommandBase overrides
    }

    protected class SetReferenceShift : MCCommandBase
    {
      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      private const int NameLabelNo = 74005;
      private const int TooltipLabelNo = 74005;

      #endregion consts
      




      #region Ctor

      public SetReferenceShift(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
      { }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        var mcCtx = cmdContext as IMCCommandContext;

        double newShiftValue;
        // The user enters the new shift in a dialog built on the context's data source; the value
        // comes back through the out parameter.
        DialogResult result = CmdSetReferenceShiftDialog.ShowDialog(this.OwnerWindow, mcCtx.DataSource, out newShiftValue);
        // Only OK applies the shift; any other result leaves the axis unchanged.
        if(result == DialogResult.OK)
        {
          mcCtx.SetReferenceShift(newShiftValue);
        }
      }

      #endregion MCCommandBase overrides
    }

    protected class ActivateAbsEncOverflowHandling : MCCommandBase
    {
      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      private const int NameLabelNo = 74007;
      private const int TooltipLabelNo = 74008;
      #endregion consts

      #region fields
      private readonly IJetDataItem<int> _activationState;
      #endregion fields

      #region Ctor

      public ActivateAbsEncOverflowHandling(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, true)
      {
        this._activationState = this.CreateSourceDataItem<int>("MC019020");
      }

      #endregion Ctor

      #region MCCommandBase overrides
      /// <summary>
      /// Does not call base.UpdateState. The normal rule adds a check that the activation state
      /// item is 0.
      /// </summary>
      protected override void UpdateState()
      {
        bool isInactiv = this._activationState.Value == 0;

        // With the evaluation option set, the operating state and activation checks are skipped,
        // so the command can run in any state of an online, defined axis.
        if (SpecialOptions.Motion.Eval.TestAbsEcnOverflowHandler)
        {
          CanExecute = IsOnline && IsDefined;
        }
        else
        {
          // Activation is offered only for state value 0, and deactivation only for 1. With any
          // other value neither command can run outside the evaluation option.
          CanExecute = IsOnline && IsOpStateOK && IsDefined && isInactiv;
        }
      }
      protected override void ExecuteCommand(ICommandContext cmdContext)
      {

        mcCmdContext.AbsEncOverflow(AbsEncOverflowHandlerOption.Activate);
      }

      #endregion MCCommandBase overrides
    }

    protected class DeactivateAbsEncOverflowHandling : MCCommandBase
    {
      #region consts

      private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      private const int NameLabelNo = 74009;
      private const int TooltipLabelNo = 74010;
      #endregion consts

      #region fields

      private readonly IJetDataItem<int> _activationState;
      #endregion fields

      #region Ctor

      public DeactivateAbsEncOverflowHandling(IMCCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, true)
      {
        this._activationState = this.CreateSourceDataItem<int>("MC019020");
      }

      #endregion Ctor

      #region MCCommandBase overrides

      protected override void UpdateState()
      {
        // Mirror of the activate command: here the item must read 1.
        bool isActiv = this._activationState.Value == 1;
        if (SpecialOptions.Motion.Eval.TestAbsEcnOverflowHandler)
        {
          CanExecute = IsOnline && IsDefined;
        }
        else
        {
          // Same rule as the activate command, apart from the expected activation value.
          CanExecute = IsOnline && IsOpStateOK && IsDefined && isActiv;
        }

      }

      protected override void ExecuteCommand(ICommandContext cmdContext)
      {
        mcCmdContext.AbsEncOverflow(AbsEncOverflowHandlerOption.Deactivate);
      }

      #endregion MCCommandBase overrides
    }
    #endregion command classes


    /// <summary>
    /// Lets code outside this class reach the reversing command's parameter-change hook through the
    /// public interface, since the command class itself is protected. StartReversing is the only
    /// implementation shown here.
    /// </summary>
    public interface IStartReversingCommand : ISetupCommand
    {

      /// <summary>
      /// Called after a reversing parameter changes; the implementation returns at once and
      /// rebuilds the running sequence on the thread pool.
      /// </summary>
      void NotifyParameterChanged();

    }

    #endregion nested classes
  }
}
