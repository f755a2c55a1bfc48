/*
 * Defines the motion-control axis commands of the setup view model as nested command classes and
 * builds them from string IDs. Each ID is "MC" plus a nested class name. CreateCommand strips that
 * prefix, finds the nested type by reflection, constructs it with the axis command context and
 * calls Init. Every command derives from MCCommandBase, which supplies the axis-mode and
 * operating-state data items, the default enable rule and the optional buffered-mode prompt. Each
 * subclass sets its allowed operating states, labels and button text, and overrides ExecuteCommand
 * to issue axis calls through the shared IMCAxisCommandContext. StartReversing also exposes
 * NotifyParameterChanged, so a running cyclic reversing can be issued again with new parameters.
 */
using DevExpress.Mvvm;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.Controls.MC.JM1xxx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Setup.ViewModel {

  /// <summary>
  /// Static holder for the command IDs and the factory. The nested command classes are protected,
  /// so code outside this class reaches them only as ISetupCommand through CreateCommand.
  /// </summary>
  internal class MCAxisCommands {

    /// <summary>
    /// Read once when the type is initialized. When false, CheckBufferedMode returns at once and
    /// never prompts or touches the buffer.
    /// </summary>
    private static readonly bool CHECK_BUFFERED_MODE = Solnolia.Common.SpecialOptions.Motion.Eval.CheckBufferedMode;

    // declare commands here !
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
    /// <summary>
    /// ForceStop gets an ID but is not in cmdList, so CommandList does not offer it. CreateCommand
    /// still builds it when given this ID.
    /// </summary>
    public static readonly string CmdForceStop = "MC" + typeof(ForceStop).Name;
    /// <summary>
    /// The field names say Right/Left, but the ID strings come from the class names, so they are
    /// "MCMoveEndlessForward" and "MCMoveEndlessBackward".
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

    // register commands here !
    static IEnumerable<string> cmdList = new List<string>() {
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
      CmdSetAbsoluteNormalPosition, CmdClearAbsoluteNormalPosition,
      CmdSetReferenceShift,
      CmdActivateAbsEncOverflowHandling, CmdDeactivateAbsEncOverflowHandling,
    }.AsReadOnly();

    /// <summary>
    /// List of all available MC commands
    /// </summary>
    public static IEnumerable<String> CommandList { get { return cmdList; } }

    /// <summary>
    /// Creates the specified command.
    /// </summary>
    /// <param name="cmdID">The command id.</param>
    /// <param name="cmdContext">The command context.</param>
    /// <returns></returns>
    public static ISetupCommand CreateCommand(string cmdID, IMCAxisCommandContext cmdContext) {
      // remove the prefix "MC" and create an instance of the corresponding class
      var cmdName = cmdID.Substring(2);
      // For "MCStop", cmdName is "Stop" and the type name is
      // "Solnolia.Motion.Setup.ViewModel.MCAxisCommands+Stop". An ID must therefore carry exactly
      // two prefix characters before a nested class name, and an ID shorter than two characters
      // makes Substring throw.
      string typeString = typeof(MCAxisCommands).FullName + "+" + cmdName;
      // The type is looked up in the executing assembly and needs a public constructor taking one
      // IMCAxisCommandContext. An unknown name yields a null type, so CreateInstance throws rather
      // than returning null. The cast requires the class to derive from MotionCommandBase.
      var cmd = (MotionCommandBase)Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(typeString), new object[] { cmdContext });
      // Init runs only after the subclass constructor has finished, so all data items created in
      // constructors already exist when it runs.
      cmd.Init();
      return cmd;
    }

    /// <summary>
    ///   Common base class for all Motion Control (MC) commands
    /// </summary>
    protected abstract class MCCommandBase : MotionCommandBase {
      /// <summary>
      /// Typed view of the same context passed to the base constructor. It is used for the
      /// axis-specific calls: power, moves, homing, buffers and parameters.
      /// </summary>
      protected readonly IMCAxisCommandContext mcCmdContext;
      private readonly IJetDataItem<Int32> _mcAxMode;
      private readonly IJetDataItem<Int32> _mcOpState;

      /// <summary>
      /// execAsync defaults to true. Disable, MeasureCommutationOffset, Stop, the endless moves,
      /// StopReversing, UpdateConfig and SetReferenceShift pass false.
      /// </summary>
      protected MCCommandBase(IMCAxisCommandContext cmdContext, Int32 labelNo, Int32 tooltipLabelNo, MotionOperatingStates execStates, bool execAsync = true)
        : base(cmdContext, labelNo, tooltipLabelNo, execStates, execAsync) {
        this.mcCmdContext = cmdContext;

        // Axis-mode item: IsDefined treats any value above 0 as a defined axis, and IsInternalAxis
        // requires exactly 1.
        _mcAxMode = CreateSourceDataItem<Int32>("MC010001"); // axis mode defined?
        // Operating-state item. This class never reads its value; UpdateOperatingState only forces
        // a refresh of it.
        _mcOpState = CreateSourceDataItem<Int32>("MC019003"); // operating state
      }

      /// <summary>
      /// Calls ReadParameter on every access. Only OperatingMode.Buffered counts as buffered; every
      /// other mode is false.
      /// </summary>
      bool IsBuffered {
        get {
          return mcCmdContext.ReadParameter<OperatingMode>(AxisParameter.StatusOperatingMode) == OperatingMode.Buffered;
        }
      }

      /// <summary>
      /// Asks whether to leave buffered mode and, on Yes, deletes and then clears the axis buffer;
      /// No leaves the buffer as it is. Any exception from the read, the dialog or the buffer calls
      /// is traced and swallowed, so the calling command still completes.
      /// </summary>
      protected void CheckBufferedMode() {
        if (!CHECK_BUFFERED_MODE) {
          return;
        }
        try {
          if (IsBuffered) {
            var caption = "Terminate buffered mode?";
            var msg = "Axis is in buffered mode. Terminate buffered mode?";
            if (ShowDialog(msg, caption, MessageBoxButtons.YesNo) == DialogResult.Yes) {
              mcCmdContext.BufferDelete();
              mcCmdContext.BufferClear();
            }
          }
        }
        catch (Exception e) {
          Trace.TraceError("MC: checking buffered mode failed: " + e);
        }
      }

      protected bool IsDefined { get { return this._mcAxMode.Value > 0; } }
      protected bool IsInternalAxis { get { return this._mcAxMode.Value == 1; } }

      /// <summary>
      /// Default enable rule for all MC commands: online, an operating state accepted by the base
      /// class, and a defined axis mode. Subclasses that add conditions either call this first or
      /// replace it entirely.
      /// </summary>
      protected override void UpdateState() {
        CanExecute = IsOnline && IsOpStateOK && IsDefined;
      }

      /// <summary>
      /// Waits 5 ms before refreshing the operating-state item. The empty catch ignores an
      /// interrupted sleep, so the refresh still happens.
      /// </summary>
      protected void UpdateOperatingState() {
        try {
          Thread.Sleep(5);
        }
        catch { }
        _mcOpState.Refresh();
      }
    }

    protected class Enable : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      const int NameLabelNo = 2520; // ShortName: "On", Tooltip: "Enable axis"
      private const int TooltipLabelNo = -1;

      public Enable(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

      /// <summary>
      /// Offers to end buffered mode before the axis is powered.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        CheckBufferedMode();
        mcCmdContext.PowerEnable();
      }
    }

    protected class Disable : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running |
                                               MotionOperatingStates.Suspended | MotionOperatingStates.EnabledError;
      const int NameLabelNo = 2521; // ShortName: "Off", Tooltip: "Disable axis"
      private const int TooltipLabelNo = -1;

      public Disable(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false) { }

      /// <summary>
      /// An axis in EnabledError is switched off with ErrorDisable; any other allowed state uses
      /// PowerDisable. The buffered-mode prompt comes after the axis is off, the reverse of the
      /// order in Enable.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        var os = mcCmdContext.ReadParameter<MotionOperatingStates>(AxisParameter.StatusOperatingState);

        if (os == MotionOperatingStates.EnabledError) {
          mcCmdContext.ErrorDisable();
        }
        else {
          mcCmdContext.PowerDisable();
        }
        CheckBufferedMode();
      }
    }

    protected class ClearErrors : MCCommandBase {
      const MotionOperatingStates ExecStates = 0;
      const int NameLabelNo = 40060; // ShortName: "Erase error", Tooltip: "Erase error of axis"
      private const int TooltipLabelNo = -1;

      public ClearErrors(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

      /// <summary>
      /// Clears axis errors without a prompt, relying only on the base enable rule.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        mcCmdContext.ClearErrors();
      }
    }

    protected class ResetTrailingIndicators : MCCommandBase {
      const MotionOperatingStates EXEC_STATES = (MotionOperatingStates)0;
      const int NameLabelNo  = 7317; // Short name: "Reset"
      const int TooltipLabelNo = 7316; // Tooltip: "Reset trailing indicator"
      /// <summary>
      /// Used only for their availability; their values are not read or written here.
      /// </summary>
      private readonly IJetDataItem<double> _mcTrailingIndicatorPos;
      private readonly IJetDataItem<double> _mcTrailingIndicatorNeg;

      private readonly IJetDataItemInfo _dr538; // normal positions and endless directions
      private readonly IJetDataItemInfo _dr539; // normal positions

      public ResetTrailingIndicators(IMCAxisCommandContext cmdContext) :
        base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES) {
        _mcTrailingIndicatorPos = CreateSourceDataItem<double>("MC019225");
        _mcTrailingIndicatorNeg = CreateSourceDataItem<double>("MC019226");
        _dr538 = cmdContext.GetDataItemInfo("DR538");
        _dr539 = cmdContext.GetDataItemInfo("DR539");
      }

      /// <summary>
      /// Keeps the base enable rule but hides the command unless both trailing-indicator items
      /// report IsAvailable.
      /// </summary>
      protected override void UpdateState() {
        base.UpdateState();
        IsAvailable = _mcTrailingIndicatorPos.IsAvailable && _mcTrailingIndicatorNeg.IsAvailable;
      }

      /// <summary>
      /// Resets by writing 0.0 to both DR items through the generic context, not through the
      /// trailing-indicator items above.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        cmdContext.Write(_dr538, 0.0);
        cmdContext.Write(_dr539, 0.0);
      }
    }

    // JM1XXX internal command, not to use for Enterprise drives since there is a dedicated command in cia402
    protected class MeasureCommutationOffset : MCCommandBase {
      const bool requiresUI = true;
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      const int NameLabelNo = 40040; //ShortName: "Find phase position", Tooltip: "Determine commutation offset"
      private const int TooltipLabelNo = -1;

      private readonly IJetDataItemInfo _mcVersionLow;
      private readonly IJetDataItemInfo _driveCmdReg;
      private readonly IJetDataItemInfo _driveBusyBit;
      private readonly IJetDataItemInfo _driveErrorBit;

      public MeasureCommutationOffset(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false) {
        _mcVersionLow = cmdContext.GetDataItemInfo("MC.VersionLow");
        _driveCmdReg = cmdContext.GetDataItemInfo("DR101");
        _driveBusyBit = cmdContext.GetDataItemInfo("DR100.13");
        _driveErrorBit = cmdContext.GetDataItemInfo("DR100.19");
      }

      /// <summary>
      /// Replaces the base rule instead of extending it, adding IsInternalAxis, so the command is
      /// enabled only when the axis-mode value is exactly 1.
      /// </summary>
      protected override void UpdateState() {
        CanExecute = IsOnline && IsOpStateOK && IsDefined && IsInternalAxis;
      }

      protected override void ExecuteCommand(ICommandContext cmdContext) {
        // The firmware version read from the controller is compared to this constant as a plain
        // integer. A lower value shows message 81015 and returns before any prompt or write.
        const int minimumSupportedMCFirmwareVersion = 0x01120311;

        var caption = MotionResources.Strings.GetString(8600); // "Method 1: Test travel"

        if (this.Read<int>(_mcVersionLow) < minimumSupportedMCFirmwareVersion) {
          string msg = MotionResources.Strings.GetString(81015);
          ShowDialog(msg, caption, MessageBoxButtons.OK);
          return;
        }

        var cmdMessage = MotionResources.Strings.GetString(8603); // "Start phase position locator now? (this may cause the motor to move)"
        // Any answer but Yes cancels; nothing has been written to the drive at this point.
        if (ShowDialog(cmdMessage, caption, MessageBoxButtons.YesNo) != DialogResult.Yes) {
          return;
        }

        // The drive sequence runs on a BackgroundWorker thread, so the waits below do not block
        // the calling UI thread.
        var worker = new BackgroundWorker();
        worker.DoWork += (sender, e) => {
          // User activity stays marked inactive for the whole sequence and is restored in finally,
          // even when a write throws.
          mcCmdContext.SetUserInactive(true);
          try {
            // Sequence: wait up to 2000 ms for the drive to go idle, write 2 to the drive command
            // register, wait again, write 31, then wait with a timeout of 0. A timeout in any wait
            // is only traced, so the later writes still go out.
            WaitWhileDriveBusy(2000);
            cmdContext.Write(_driveCmdReg, 2);
            WaitWhileDriveBusy(2000);
            cmdContext.Write(_driveCmdReg, 31);
            WaitWhileDriveBusy(0);
          }
          finally {
            mcCmdContext.SetUserInactive(false);
          }
        };

        worker.RunWorkerCompleted += (sender, e) => {
          // An exception thrown in DoWork arrives here as e.Error. It is traced and shown in an
          // error dialog over the owner window; nothing is rethrown.
          if (e.Error != null) {
            var errMsg = Motion.Properties.Resources.ErrorMsg_CommandExecutionFailed;
            Trace.TraceError(errMsg);
            Trace.WriteLine(e.Error);
            CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, errMsg);
          }
        };
        worker.RunWorkerAsync();
      }

      /// <summary>
      /// Goes false as soon as the axis is offline or the drive error bit is set, so an error ends
      /// the wait instead of running until the timeout.
      /// </summary>
      private Boolean IsDriveBusy {
        get {
          return IsOnline && !this.Read<bool>(_driveErrorBit) && this.Read<bool>(_driveBusyBit);
        }
      }

      /// <summary>
      /// Refreshes the operating state before and after waiting. If WaitWhileTrue throws, only a
      /// trace line is written and the second refresh is skipped.
      /// </summary>
      private void WaitWhileDriveBusy(int timeout) {
        try {
          UpdateOperatingState();
          WaitWhileTrue(() => {
            return IsDriveBusy;
          }, timeout);
          UpdateOperatingState();
        }
        catch (Exception) {
          Trace.WriteLine("Timeout while waiting for MC busy");
        }
      }
    }

    protected class SetReference : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      const int NameLabelNo = 40020; // Short name: "Set reference", Tooltip: "Set reference"
      const int TooltipLabelNo = 64000; // tooltip: "Set reference"

      public SetReference(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

            /// <summary>
            /// Sets home to the configured homing normal position, not to the axis's current
            /// position.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext) {
                var position = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigHomingNormalPosition);
                mcCmdContext.SetHome(position);
            }
        }

    protected class SetReferenceToTargetPos : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      const int NameLabelNo = 40021; // Short name: "Start reference", Tooltip: "Set reference position to target"
      const int TooltipLabelNo = 64003; // tooltip: "Set reference position to target"

      public SetReferenceToTargetPos(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

      protected override void ExecuteCommand(ICommandContext cmdContext) {
        // Works like SetReference but takes the position from the point-to-point target parameter,
        // so the reference becomes whatever value that parameter holds, including one left by a
        // step move.
        var position = mcCmdContext.ReadParameter<Double>(AxisParameter.MovePtpTargetPos);
        mcCmdContext.SetHome(position);
      }
    }

    protected class StartReferenceRun : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled;
      const int NameLabelNo = 40030; // Short name: "Start reference run", Tooltip: "Start reference run"
      private const int TooltipLabelNo = -1;

      public StartReferenceRun(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

      protected override void ExecuteCommand(ICommandContext cmdContext) {
        // Passes Wildcard for both modes, int.MaxValue cast to Direction, and double.MaxValue for
        // every numeric argument, then starts the homing run with MoveHome. The order matters: the
        // configuration call comes first.
        mcCmdContext.ConfigHoming(ReferencingMode.Wildcard, ReferencingSwitchConfig.Wildcard, (Direction)int.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue);
        mcCmdContext.MoveHome();
      }
    }

    /// <summary>
    /// Shared relative-step move. Subclasses fix only the direction, the tooltip and the button
    /// text.
    /// </summary>
    protected abstract class MoveStepBase : MCCommandBase {
      const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      private readonly bool _positiveDirection;
      private readonly IJetDataItemInfo _movePtpStep;

      protected MoveStepBase(IMCAxisCommandContext cmdContext, Int32 labelNo, Int32 tooltipLabelNo, bool positiveDirection)
        : base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES) {
        this._positiveDirection = positiveDirection;
        this._movePtpStep = mcCmdContext.GetDataItemInfo("VIRT.MCAxis.MovePtpStep");
      }

      /// <summary>
      /// Example: a step width of 2.5 moves +2.5 forward or -2.5 backward, relative to the actual
      /// position.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        double target = ((ICommandContext)mcCmdContext).Read<double>(this._movePtpStep);
        if (!this._positiveDirection) {
          target = -target;
        }
        mcCmdContext.MovePtp(AxisPositioningMode.RelActual, target, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue);
        // After the move is issued, the controller's resulting target position is copied into the
        // point-to-point target parameter, which SetReferenceToTargetPos reads.
        var targetPosition = mcCmdContext.ReadParameter<Double>(AxisParameter.ValueTargetPosition);
        mcCmdContext.WriteParameter<Double>(AxisParameter.MovePtpTargetPos, targetPosition);
      }
    }

    protected class MoveStepForward : MoveStepBase {
      const Int32 NameLabelNo = -1; // not used, instead we use a hard coded button label here
      const Int32 TooltipLabelNo = 64008; // no text available, yet

      public MoveStepForward(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, true) {

        // Name is set directly, so the name label number -1 is never used for the button text; the
        // same holds for the other commands that set Name.
        this.Name = @">|+";
      }
    }

    protected class MoveStepBackward : MoveStepBase {
      const Int32 NameLabelNo = -1; // not used, instead we use a hard coded button label here
      const Int32 TooltipLabelNo = 64009; // no text available, yet

      public MoveStepBackward(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, false) {

        this.Name = @"-|<";
      }
    }

    protected class MoveToTargetPosition : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      const int NameLabelNo = -1; // not used, instead we use a hard coded button label "<>" here
      const Int32 TooltipLabelNo = 64001; // tooltip: Move to target

      readonly IJetDataItemInfo _mcTargetPos;

      public MoveToTargetPosition(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) {
        _mcTargetPos = mcCmdContext.GetDataItemInfo("MC010502");
        this.Name = @"<>";
      }

      /// <summary>
      /// On a modulo axis the target is clamped into [lower, upper] and moved with AbsModuloAuto.
      /// For example, with limits 0 and 360 a target of 400 becomes 360 and -10 becomes 0. Other
      /// axes move absolutely to the unclamped target.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        Double target = ((ICommandContext)mcCmdContext).Read<Double>(this._mcTargetPos);

        var mode = AxisPositioningMode.AbsNormal;

        if (HardwareConfigurationUtilities.IsModuloAxis(mcCmdContext.JetModule)) {
          var lowerLimit = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigAxisPosLower);
          var upperLimit = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigAxisPosUpper);
          target = Math.Min(target, upperLimit);
          target = Math.Max(target, lowerLimit);
          mode = AxisPositioningMode.AbsModuloAuto;
        }

        mcCmdContext.MovePtp(mode, target, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue);
      }
    }

    protected class Stop : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Running | MotionOperatingStates.Suspended;
      const int NameLabelNo = 64002; // Short name: none, Tooltip: "Stop"
      private const int TooltipLabelNo = -1;


      public Stop(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false) {
        this.Name = @"■";
      }

      /// <summary>
      /// Halts with the normal halt mode, then offers to end buffered mode.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        mcCmdContext.MoveHalt(AxisHaltMode.Normal, double.MaxValue);
        CheckBufferedMode();
      }
    }

    protected class ForceStop : Stop {
      public ForceStop(IMCAxisCommandContext cmdContext)
        : base(cmdContext) { }

      /// <summary>
      /// Always executable, whatever the online or operating state, while keeping Stop's halt call
      /// and buffered-mode prompt.
      /// </summary>
      public override bool CanExecute { get { return true; } }
    }

    protected abstract class MoveEndlessBase : MCCommandBase {
      const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      readonly Int32 _direction;

      protected MoveEndlessBase(IMCAxisCommandContext cmdContext, Int32 labelNo, Int32 tooltipLabel, Int32 direction)
        : base(cmdContext, labelNo, tooltipLabel, EXEC_STATES, false) {
        _direction = direction;
      }

      /// <summary>
      /// Modulo axes run at velocity in the chosen direction with no end point. Other axes move
      /// absolutely to the upper or lower axis limit. Any direction value above 0 counts as
      /// positive, so the 0 passed by MoveEndlessBackward selects Direction.Negative or the lower
      /// limit.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {

        if (HardwareConfigurationUtilities.IsModuloAxis(mcCmdContext.JetModule)) {
          // make it endless by using MoveVelocity with Direction.Positive resp. .Negative
          var dir = _direction > 0 ? Direction.Positive : Direction.Negative;
          mcCmdContext.MoveVelocity(dir, double.MaxValue, double.MaxValue, double.MaxValue);
        }
        else {
          // if we are not in normalized mode, we limit endless movement to ±one "revolution".
          var lowerLimit = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigAxisPosLower);
          var upperLimit = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigAxisPosUpper);

          var target = _direction > 0 ? upperLimit : lowerLimit;
          mcCmdContext.MovePtp(AxisPositioningMode.AbsNormal, target, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue);
        }
      }
    }

    protected class MoveEndlessForward : MoveEndlessBase {
      const Int32 NameLabelNo = -1; // not used, instead we use a hard coded button label here
      const Int32 TooltipLabelNo = 64004; // tooltip: "Move endless forward"
      public MoveEndlessForward(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, 1) {
        this.Name = @"> ∞"; ;
      }
    }

    protected class MoveEndlessBackward : MoveEndlessBase {
      const Int32 NameLabelNo = -1; // not used, instead we use a hard coded button label here
      const Int32 TooltipLabelNo = 64005; // tooltip: "Move endless backwards"
      public MoveEndlessBackward(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, 0) {
        this.Name = @"∞ <";
      }
    }

    /// <summary>
    /// Starts a back-and-forth motion between two limits read from virtual items, and can issue it
    /// again while the motion runs.
    /// </summary>
    protected class StartReversing : MCCommandBase, IStartReversingCommand {
      enum ModuloDirection {
        None = 0,
        Bidirectional = 1,
        Positive = 2,
        Negative = 3,
      }
      /// <summary>
      /// Cast to AxisPositioningMode by numeric value when reversing starts, so the values 1, 2 and
      /// 6 are passed on unchanged.
      /// </summary>
      enum PositioningMode {
        Absolute = 1,
        RelativeTarget = 2,
        ModuloAuto = 6,
      }
      const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running;
      const Int32 NameLabelNo = -1; // not used, instead we use a hard coded button label here
      const Int32 TooltipLabelNo = 64006; // tooltip: "Start Reversing"

      public StartReversing(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) {
        this.Name = @"◄ ►";
      }

      /// <summary>
      /// Updates this instance.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        ExecuteCommand(cmdContext, true);
      }

      /// <summary>
      /// Maps undefined values to None. For example, 5 becomes None, while 2 stays Positive.
      /// </summary>
      private static ModuloDirection ToModuloDirection(Int32 value) {
        var enumOption = (ModuloDirection)value;
        if (Enum.IsDefined(typeof(ModuloDirection), enumOption)) {
          return enumOption;
        }
        else {
          return ModuloDirection.None;
        }
      }

      #region IStartReversingCommand Members

      /// <summary>
      /// configures the reversing
      /// </summary>
      public void NotifyParameterChanged() {
        // Runs on a thread-pool thread and issues the reversing again only while the axis buffer
        // reports Cyclic; otherwise a parameter change has no effect. Failures are traced and
        // never shown to the user.
        ThreadPool.QueueUserWorkItem(x => {
          try {
            // only update parameter if the motion is running
            // issuing a reset during the motion is not allowed!
            if (mcCmdContext.ReadParameter<BufferType>(AxisParameter.StatusBuffer) == BufferType.Cyclic) {
              ExecuteCommand(mcCmdContext, false);
            }
          }
          catch (Exception exc) {
            Trace.WriteLine("MotionSetup: re-configuring reversing command during execution failed. " + exc);
          }
        });
      }

      #endregion

      /// <summary>
      /// bButton is true for a start from the button and false when NotifyParameterChanged issues
      /// the reversing again. It decides how the first point and the end point are chosen.
      /// </summary>
      private void ExecuteCommand(ICommandContext cmdContext, Boolean bButton) {
        IJetDataItem<Double> p3047 = (IJetDataItem<Double>)cmdContext.GetDataItem("VIRT.MCAxis.ReversingLimitMin");
        IJetDataItem<Double> p3048 = (IJetDataItem<Double>)cmdContext.GetDataItem("VIRT.MCAxis.ReversingLimitMax");
        IJetDataItem<Int32> p3049 = (IJetDataItem<Int32>)cmdContext.GetDataItem("VIRT.MCAxis.ReversingTime");
        IJetDataItem<Int32> unModuloType = (IJetDataItem<Int32>)cmdContext.GetDataItem("VIRT.Config.Axis.ModuloType");

        Double p3047Value = p3047.Value;
        Double p3048Value = p3048.Value;
        Int32 p3049Value = p3049.Value;
        ModuloDirection moduloType = ToModuloDirection(unModuloType.Value);
        // Only the Positive and Negative modulo types ask for the shortest way; None and
        // Bidirectional do not.
        bool shortestWay = moduloType == ModuloDirection.Negative || moduloType == ModuloDirection.Positive;

        PositioningMode mode = PositioningMode.Absolute;

        // Only modulo axes get limit clamping and a modulo positioning mode; all other axes keep
        // Absolute.
        if (HardwareConfigurationUtilities.IsModuloAxis(mcCmdContext.JetModule)) {
          // check if the values really are in range of the modulo ring!
          // if this is not the case ths MC will not use the BufferedReversingType correctly.
          // this would lead to an higher nubmer of reversings!
          var ringUpperLimit = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigAxisPosUpper);
          var ringLowerLimit = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigAxisPosLower);

          // Clamping writes to the data items, while the locals keep the values read before
          // clamping. The comparisons here therefore all use the original values.
          if (p3047Value > ringUpperLimit) {
            p3047.Value = ringUpperLimit;
          }

          if (p3047Value < ringLowerLimit) {
            p3047.Value = ringLowerLimit;
          }

          if (p3048Value > ringUpperLimit) {
            p3048.Value = ringUpperLimit;
          }

          if (p3048Value < ringLowerLimit) {
            p3048.Value = ringLowerLimit;
          }
          // Bidirectional uses ModuloAuto; every other modulo type, including None, uses
          // RelativeTarget.
          mode = moduloType == ModuloDirection.Bidirectional ? PositioningMode.ModuloAuto : PositioningMode.RelativeTarget;
        }

        // Read back from the items after the clamping above instead of reusing the locals.
        var p3047ValueBuffer = p3047.Value;
        var p3048ValueBuffer = p3048.Value;
        Double position;
        Double target;

        if (bButton) {

          // Example with limits 10 and 50: the midpoint is 30. At an actual position of 40 the
          // result is position = 10 and target = 50; at 20 it is position = 50 and target = 10.
          // Exactly 30 takes the else branch.
          if (mcCmdContext.ReadParameter<Double>(AxisParameter.ValueActualPosition) > ((p3048ValueBuffer - p3047ValueBuffer) / 2) + p3047ValueBuffer) {
            position = p3047ValueBuffer;
            target = p3048ValueBuffer;
          }
          else {
            position = p3048ValueBuffer;
            target = p3047ValueBuffer;
          }

        }
        else {
          // On a repeat call, the current target decides the order. If it equals the max limit,
          // the pair is (min, max); otherwise it is (max, min). The test is exact floating-point
          // equality.
          if (mcCmdContext.ReadParameter<Double>(AxisParameter.ValueTargetPosition) == p3048ValueBuffer) {
            position = p3047ValueBuffer;
            target = p3048ValueBuffer;
          }
          else {
            position = p3048ValueBuffer;
            target = p3047ValueBuffer;
          }
        }

        // The Positive modulo type forces a non-negative first point and the Negative type a
        // non-positive one. For example, -90 becomes 90 under Positive and 90 becomes -90 under
        // Negative. The end point is never changed.
        if (moduloType == ModuloDirection.Positive && position < 0) {
          position = -position;
        }

        if (moduloType == ModuloDirection.Negative && position > 0) {
          position = -position;
        }

        // execute reversing
        mcCmdContext.StartReversing((AxisPositioningMode)mode, position, target, p3049Value, shortestWay);
      }
    }

    protected class StopReversing : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running | MotionOperatingStates.EnabledError;
      const Int32 NameLabelNo = -1; // not used, instead we use a hard coded button label here
      const Int32 TooltipLabelNo = 64007; // tooltip: "Stop Reversing"

      public StopReversing(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false) {
        this.Name = @"■";
      }

      /// <summary>
      /// Unlike StartReversing, this command is also allowed in EnabledError.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        mcCmdContext.StopReversing();
      }
    }

    /// <summary>
    /// Visible and enabled only while the controller's axis type, units or axis mode differ from
    /// the setup configuration. Running it calls CheckAxisDefinitionMC and then waits for the
    /// controller.
    /// </summary>
    protected class UpdateConfig : MCCommandBase {
      const bool requiresUI = true;
      const MotionOperatingStates ExecStates = MotionOperatingStates.Inactive | MotionOperatingStates.Disabled;
      const Int32 NameLabelNo = -1; // not used, instead we use a hard coded button label here
      const Int32 TooltipLabelNo = 70005; // tooltip: "Update config"

      private readonly IJetDataItem<Int32> _mcAxisMode;
      private readonly IJetDataItem<Int32> _cfgAxisMode;
      private readonly IJetDataItem<Int32> _cfgAxisMechanism;
      private readonly IJetDataItem<Int32> _cfgAxisModuloType;
      private readonly IJetDataItem<Int32> _mc010002;
      private readonly IJetDataItem<String> _cfgUnitPosition;
      private readonly IJetDataItem<String> _cfgUnitSpeed;
      private readonly IJetDataItem<String> _cfgUnitAcceleration;
      private readonly IJetDataItem<String> _cfgUnitJerk;
      private readonly IJetDataItem<String> _cfgDimSpeed;
      private readonly IJetDataItem<String> _cfgDimAcceleration;
      private readonly IJetDataItem<Int32> _mc018501;
      private readonly IJetDataItem<Int32> _mc018502;
      private readonly IJetDataItem<Int32> _mc018503;
      private readonly IJetDataItem<Int32> _mc018504;
      private readonly IJetDataItem<Int32> _mc018505;
      private readonly IJetDataItem<Int32> _mc018506;
      private readonly IJetDataItem<Int32> _mc018507;
      private readonly IJetDataItem<Int32> _mc018508;
      private readonly IJetDataItem<Int32> _mc014002;
      private readonly IJetDataItem<Int32> _mc014004;

      public UpdateConfig(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false) {
        _mcAxisMode = CreateSourceDataItem<Int32>("VIRT.MCAxis.MCAxisMode");
        _cfgAxisMode = CreateSourceDataItem<Int32>("VIRT.Config.Axis.AxisMode");
        _cfgAxisMechanism = CreateSourceDataItem<Int32>("VIRT.Config.Axis.Mechanism");
        _cfgAxisModuloType = CreateSourceDataItem<Int32>("VIRT.Config.Axis.ModuloType");
        _mc010002 = CreateSourceDataItem<Int32>("MC010002");
        _cfgUnitPosition = CreateSourceDataItem<String>("VIRT.Config.Unit.Position");
        _cfgUnitSpeed = CreateSourceDataItem<String>("VIRT.Config.Unit.Speed");
        _cfgUnitAcceleration = CreateSourceDataItem<String>("VIRT.Config.Unit.Acceleration");
        _cfgUnitJerk = CreateSourceDataItem<String>("VIRT.Config.Unit.Jerk");
        _cfgDimSpeed = CreateSourceDataItem<String>("VIRT.Config.Dimension.Speed");
        _cfgDimAcceleration = CreateSourceDataItem<String>("VIRT.Config.Dimension.Acceleration");
        _mc018501 = CreateSourceDataItem<Int32>("MC018501");
        _mc018502 = CreateSourceDataItem<Int32>("MC018502");
        _mc018503 = CreateSourceDataItem<Int32>("MC018503");
        _mc018504 = CreateSourceDataItem<Int32>("MC018504");
        _mc018505 = CreateSourceDataItem<Int32>("MC018505");
        _mc018506 = CreateSourceDataItem<Int32>("MC018506");
        _mc018507 = CreateSourceDataItem<Int32>("MC018507");
        _mc018508 = CreateSourceDataItem<Int32>("MC018508");
        _mc014002 = CreateSourceDataItem<Int32>("MC014002");
        _mc014004 = CreateSourceDataItem<Int32>("MC014004");
      }

      /// <summary>
      /// Builds the enum name from the template. For example, "MC{0}SpeedUnits" becomes
      /// "MCLinearSpeedUnits" for a linear axis and "MCRotatorySpeedUnits" otherwise. It returns
      /// the Value of the first option whose Name equals the unit exactly (case-sensitive), or -1
      /// when none does.
      /// </summary>
      static Int32 GetEnumValue(string enumnameTemplate, bool isLinear, string unit) {
        var enumName = String.Format(enumnameTemplate, isLinear ? "Linear" : "Rotatory");
        var match = ZenriLixEnums.Get().GetEnumItem(enumName).Options
                    .Where(o => o.Name.Equals(unit))
                    .ToList();
        return match.Any() ? match.ElementAt(0).Value : -1;
      }

      protected override void UpdateState() {
        Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, "MCCommand 'UpdateConfig' - UpdateState");
        var axisModesMatch = (_cfgAxisMode.Value == _mcAxisMode.Value);
        var unCfgMechanism = _cfgAxisMechanism.Value;
        var axisModuloType = _cfgAxisModuloType.Value;
        // A mechanism value of 1 counts as linear; any other value selects the rotary enums and
        // the rotary MC unit items.
        var isLinearAxis = unCfgMechanism == 1;
        Int32 axisType = unCfgMechanism;
        // The expected MC axis type is the mechanism value alone, or mechanism*10 + modulo type
        // when the modulo type is above 0. For example, mechanism 2 with modulo type 3 gives 23,
        // and with modulo type 0 it stays 2.
        if (axisModuloType > 0) {
          axisType = axisType * 10 + axisModuloType;
        }

        var moduloConfigMatch = axisType == _mc010002.Value;
        Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, String.Format("Config (Mech: {0}, Modulo: {1})  {2} <->  MC-Type {3}",
          unCfgMechanism, axisModuloType, axisType, _mc010002.Value));

        var unitConfigMatch = true;
        // Units are compared only when the axis type matches. Otherwise unitConfigMatch stays
        // true, but updated is still false because of the axis-type mismatch.
        if (moduloConfigMatch) {
          // update the enum value of the MC commands
          var rawVal_01_mc018501 = GetEnumValue("MC{0}PositionUnits", isLinearAxis, _cfgUnitPosition.Value);
          var rawVal_02_mc018502 = GetEnumValue("MC{0}SpeedUnits", isLinearAxis, _cfgUnitSpeed.Value);
          var rawVal_03_mc018503 = GetEnumValue("MC{0}AccelerationUnits", isLinearAxis, _cfgUnitAcceleration.Value);
          var rawVal_04_mc018504 = GetEnumValue("MC{0}JerkUnits", isLinearAxis, _cfgUnitJerk.Value);
          var rawVal_14_mc014002 = _cfgDimSpeed.Value.Equals(_cfgUnitSpeed.Value) ? 1 : 2; //1:= relative to UN_CFG_UNIT_SPEED, 2:= "U/s"
          var rawVal_14_mc014004 = _cfgDimAcceleration.Value.Equals(_cfgUnitAcceleration.Value) ? 1 : //1:= relative to UN_CFG_UNIT_ACCELERATION,
                                   _cfgDimAcceleration.Value.Equals("%") ? 2 : 3; //2:= "%", 3:= "U/s²",

          // check the values for the compatibility!
          unitConfigMatch &= (rawVal_01_mc018501 == (isLinearAxis ? _mc018501.Value : _mc018505.Value));
          // Linear axes are checked against the first four unit items and rotary axes against
          // items 5 to 8. The dimension checks below apply to both kinds of axis.
          unitConfigMatch &= (rawVal_02_mc018502 == (isLinearAxis ? _mc018502.Value : _mc018506.Value));
          unitConfigMatch &= (rawVal_03_mc018503 == (isLinearAxis ? _mc018503.Value : _mc018507.Value));
          unitConfigMatch &= (rawVal_04_mc018504 == (isLinearAxis ? _mc018504.Value : _mc018508.Value));
          unitConfigMatch &= (rawVal_14_mc014002 == _mc014002.Value);
          unitConfigMatch &= (rawVal_14_mc014004 == _mc014004.Value);
        }

        var updated = moduloConfigMatch && unitConfigMatch;

        // CanExecute and IsAvailable share one rule: controller online, and either the config
        // differs or the axis modes differ. Once everything matches, the command is hidden.
        CanExecute = IsControllerOnline && (!updated || !axisModesMatch);
        IsAvailable = IsControllerOnline && (!updated || !axisModesMatch);
        Trace.WriteLineIf(SpecialOptions.UNIT_TEST_DIAGNOSTICS, "MCCommand 'UpdateConfig' - UpdateState DONE");
      }

      /// <summary>
      /// An exception from the definition check or the wait is shown as a dialog with its message.
      /// A busy timeout is only traced inside WaitWhileBusy and never reaches this catch.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        try {
          AxisUtilities.CheckAxisDefinitionMC(OwnerWindow, SetupDataSourceFactory.Create(mcCmdContext));
          WaitWhileBusy(1500);
        }
        catch (Exception exc) {
          ShowErrorDialog(exc.Message);
        }
      }

      /// <summary>
      /// Offline counts as not busy, so a lost connection ends the wait early.
      /// </summary>
      private Boolean IsBusy {
        get { return IsOnline && mcCmdContext.IsBusy; }
      }

      /// <summary>
      /// Same wait pattern as in MeasureCommutationOffset, but it polls the context's IsBusy flag
      /// instead of drive status bits.
      /// </summary>
      private void WaitWhileBusy(int timeout) {
        try {
          UpdateOperatingState();
          WaitWhileTrue(() => {
            return IsBusy;
          }, timeout);
          UpdateOperatingState();
        }
        catch (Exception) {
          Trace.WriteLine("Timeout while waiting for MC busy");
        }
      }
    }

    protected class SetAbsoluteNormalPosition : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      const int NameLabelNo = 74000; // Short name: "Set positon", Tooltip: "Set positon"
      private const int TooltipLabelNo = -1;

      public SetAbsoluteNormalPosition(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

      /// <summary>
      /// Uses the configured homing normal position as the absolute-encoder reference, as
      /// SetReference does for home.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        var position = mcCmdContext.ReadParameter<Double>(AxisParameter.ConfigHomingNormalPosition);
        mcCmdContext.SetAbsEncoderReference(position);
      }
    }

    protected class ClearAbsoluteNormalPosition : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;
      const int NameLabelNo = 74001; // Short name: "Erase positon", Tooltip: "Erase the not used absolute encoder reference position."
      const int TooltipLabelNo = 74004; // tooltip: "Erase the not used absolute encoder reference position."

      public ClearAbsoluteNormalPosition(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) { }

      /// <summary>
      /// Uses the execute-time context cast with as, instead of mcCmdContext. A context that is not
      /// an IMCAxisCommandContext gives null, and the call then throws NullReferenceException.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        (cmdContext as IMCAxisCommandContext).ClearAbsEncoderReferenceStatus();
      }
    }

    protected class SetReferenceShift : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
      const int NameLabelNo = 74005; // Short name: "Set reference shift", Tooltip: "Set reference position by external shifting"
      const int TooltipLabelNo = 74005; // tooltip: "Set reference position by external shifting"

      public SetReferenceShift(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false) { }

      /// <summary>
      /// Uses the same as-cast. The dialog fills newRefShift, and only OK applies it; any other
      /// result leaves the shift unchanged. The command is allowed only while the axis is Disabled.
      /// </summary>
      protected override void ExecuteCommand(ICommandContext cmdContext) {
        var mcCmdCtx = cmdContext as IMCAxisCommandContext;
        Double newRefShift;

        var dlgResult = CmdSetReferenceShiftDialog.ShowDialog(OwnerWindow, mcCmdCtx.DataSource, out newRefShift);

        if (dlgResult == DialogResult.OK) {
          mcCmdCtx.SetReferenceShift(newRefShift);
        }
      }
    }

    protected class ActivateAbsEncOverflowHandling : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled |
                                               MotionOperatingStates.Enabled |
                                               MotionOperatingStates.Running;
      const int NameLabelNo = 74007; // Short name: "Activate Overflow Handling"
      const int TooltipLabelNo = 74008; // tooltip: "Activate the Absolute Encoder Overflow Handling for 
                                        // subsequent Reference-runs on "Infinite Aboslute Encoders"

      readonly IJetDataItem<Int32> _activationState;

      public ActivateAbsEncOverflowHandling(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) {
        _activationState = CreateSourceDataItem<Int32>("MC019020");
      }

      /// <summary>
      /// With the TestAbsEcnOverflowHandler option set, only online and a defined axis are
      /// required. Otherwise the base conditions apply plus an activation-state value of exactly 0;
      /// the non-short-circuit &amp; evaluates both sides.
      /// </summary>
      protected override void UpdateState() {
        var isInactive = _activationState.Value == 0;

        if (Solnolia.Common.SpecialOptions.Motion.Eval.TestAbsEcnOverflowHandler) {
          CanExecute = (IsOnline && IsDefined);
          return;
        }
        CanExecute = (IsOnline && IsOpStateOK && IsDefined) & isInactive;
      }

      protected override void ExecuteCommand(ICommandContext cmdContext) {
        mcCmdContext.AbsEncOverflow(AbsEncOverflowHandlerOption.Activate);
      }
    }

    protected class DeactivateAbsEncOverflowHandling : MCCommandBase {
      const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled |
                                               MotionOperatingStates.Enabled |
                                               MotionOperatingStates.Running;
      const int NameLabelNo = 74009; // Short name: "Deactivate Overflow Handling"
      const int TooltipLabelNo = 74010; // tooltip: "Deactivate the Absolute Encoder Overflow Handling for 
                                        // subsequent Reference-runs on "Infinite Aboslute Encoders"


      readonly IJetDataItem<Int32> _activationState;

      public DeactivateAbsEncOverflowHandling(IMCAxisCommandContext cmdContext)
        : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates) {
        _activationState = CreateSourceDataItem<Int32>("MC019020");
      }

      /// <summary>
      /// Mirror of the activate rule, but here the state value must be exactly 1. Any other
      /// non-zero value, such as 2, enables neither command outside the test option.
      /// </summary>
      protected override void UpdateState() {
        var isActivated = _activationState.Value == 1;

        if (Solnolia.Common.SpecialOptions.Motion.Eval.TestAbsEcnOverflowHandler) {
          CanExecute = (IsOnline && IsDefined);
          return;
        }

        CanExecute = (IsOnline && IsOpStateOK && IsDefined) & isActivated;
      }

      protected override void ExecuteCommand(ICommandContext cmdContext) {
        mcCmdContext.AbsEncOverflow(AbsEncOverflowHandlerOption.Deactivate);
      }
    }

    /// <summary>
    /// Lets a caller reach NotifyParameterChanged on a StartReversing instance, typed as
    /// ISetupCommand, even though the class itself is protected.
    /// </summary>
    public interface IStartReversingCommand : ISetupCommand, INotifyPropertyChanged {
      void NotifyParameterChanged();
    }
  }
}
