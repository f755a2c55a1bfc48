/*
 * Defines the setup commands for one drive family as nested classes and creates them by name at
 * runtime. The static constructor takes each nested class's simple name as its command ID and
 * gathers the IDs into a read-only list. CreateCommand turns an ID back into its nested type
 * through reflection, constructs it with the command context and calls Init. Every nested command
 * derives from DriveCommandBase, whose WriteCommand writes a DriveCommand code to DR101 and then
 * polls the busy bit DR100.13. Some commands use that path, while others write data items directly
 * or hand the work to AxisUtilities. Several override UpdateState to decide availability from live
 * register values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Threading;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;

namespace Solnolia.Motion.Setup.ViewModel
{
    /// <summary>
    /// Acts only as a static registry and factory. All command logic lives in the nested classes,
    /// whose names double as the public command IDs.
    /// </summary>
    class JM2xxCommands
    {

        /// <summary>
        /// Each ID is filled in the static constructor from typeof(...).Name, so it always matches
        /// the nested class it names. A field name can differ from its value: CmdMoveStepFwd holds
        /// "MoveStepForward" and CmdMoveEndlessRight holds "MoveEndlessForward".
        /// </summary>
        public static readonly string CmdEnable;
        public static readonly string CmdDisable;
        public static readonly string CmdClearErrors;
        public static readonly string CmdMeasureCommutationOffset;
        public static readonly string CmdSetReference;
        public static readonly string CmdSetReferenceToTargetPos;
        public static readonly string CmdStartReferenceRun;
        public static readonly string CmdMoveStepFwd;
        public static readonly string CmdMoveStepBack;
        public static readonly string CmdMoveToTargetPosition;
        public static readonly string CmdStop;
        public static readonly string CmdMoveEndlessRight;
        public static readonly string CmdMoveEndlessLeft;
        public static readonly string CmdStartReversing;
        public static readonly string CmdStopReversing;
        public static readonly string CmdCalculateKp;
        public static readonly string CmdCalculateCurrentControlSettings;
        public static readonly string CmdResetTrailingIndicatorNegative;
        public static readonly string CmdResetTrailingIndicatorPositive;
        public static readonly string CmdResetTrailingIndicators;
        public static readonly string CmdResetMotorParameters;
        public static readonly string CmdUpdateConfig;
        public static readonly string CmdCheckMechanismAndMotor;

        /// <summary>
        /// Holds the IDs in declaration order. It is wrapped with AsReadOnly, so callers that cast
        /// it back to a list cannot add or remove IDs.
        /// </summary>
        private static readonly IEnumerable<string> cmdList;

        static JM2xxCommands()
        {
            // Using typeof(...).Name keeps an ID tied to its class through a rename. This matters
            // because CreateCommand looks the type up by this exact string.
            CmdEnable = typeof(Enable).Name;
            CmdDisable = typeof(Disable).Name;
            CmdClearErrors = typeof(ClearErrors).Name;
            CmdMeasureCommutationOffset = typeof(MeasureCommutationOffset).Name;
            CmdSetReference = typeof(SetReference).Name;
            CmdSetReferenceToTargetPos = typeof(SetReferenceToTargetPos).Name;
            CmdStartReferenceRun = typeof(StartReferenceRun).Name;
            CmdMoveStepFwd = typeof(MoveStepForward).Name;
            CmdMoveStepBack = typeof(MoveStepBackward).Name;
            CmdMoveToTargetPosition = typeof(MoveToTargetPosition).Name;
            CmdStop = typeof(Stop).Name;
            CmdMoveEndlessRight = typeof(MoveEndlessForward).Name;
            CmdMoveEndlessLeft = typeof(MoveEndlessBackward).Name;
            CmdStartReversing = typeof(StartReversing).Name;
            CmdStopReversing = typeof(StopReversing).Name;
            CmdCalculateKp = typeof(CalculateKp).Name;
            CmdCalculateCurrentControlSettings = typeof(CalculateCurrentControlSettings).Name;
            CmdResetTrailingIndicatorNegative = typeof(ResetTrailingIndicatorNegative).Name;
            CmdResetTrailingIndicatorPositive = typeof(ResetTrailingIndicatorPositive).Name;
            CmdResetTrailingIndicators = typeof(ResetTrailingIndicators).Name;
            CmdResetMotorParameters = typeof(ResetMotorParameters).Name;
            CmdUpdateConfig = typeof(UpdateConfig).Name;
            CmdCheckMechanismAndMotor = typeof(CheckMechanismAndMotor).Name;

            // A new nested command must be added both to the fields above and to this list, or
            // CommandList will not offer it. CreateCommand itself would still build it from its
            // name.
            cmdList = new List<string>() {
                CmdEnable,
                CmdDisable,
                CmdClearErrors,
                CmdMeasureCommutationOffset,
                CmdSetReference,
                CmdSetReferenceToTargetPos,
                CmdStartReferenceRun,
                CmdMoveStepFwd,
                CmdMoveStepBack,
                CmdMoveToTargetPosition,
                CmdStop,
                CmdMoveEndlessRight,
                CmdMoveEndlessLeft,
                CmdStartReversing,
                CmdStopReversing,
                CmdCalculateKp,
                CmdCalculateCurrentControlSettings,
                CmdResetTrailingIndicatorNegative,
                CmdResetTrailingIndicatorPositive,
                CmdResetTrailingIndicators,
                CmdResetMotorParameters,
                CmdUpdateConfig,
                CmdCheckMechanismAndMotor
            }.AsReadOnly();
        }

        /// <summary>
        /// Exposes the read-only ID list. Each entry can be passed to CreateCommand unchanged.
        /// </summary>
        public static IEnumerable<string> CommandList
        {
            get { return cmdList; }
        }

        public static ISetupCommand CreateCommand(string cmdID, ICommandContext cmdContext)
        {
            // The ID must be the exact name of a nested class here, since "+" is the CLR separator
            // for nested types, for example
            // "Solnolia.Motion.Setup.ViewModel.JM2xxCommands+Enable". An unknown ID makes GetType
            // return null and CreateInstance throw.
            string typeName = string.Format("{0}+{1}", typeof(JM2xxCommands).FullName, cmdID);
            // Activator needs a public constructor that takes one ICommandContext, which every
            // concrete nested command declares. The cast needs the type to derive from
            // MotionCommandBase, which holds through DriveCommandBase.
            MotionCommandBase command = (MotionCommandBase)Activator.CreateInstance(
                Assembly.GetExecutingAssembly().GetType(typeName), new object[] { cmdContext });
            // Init runs before the command is returned, so callers always receive an initialised
            // instance.
            command.Init();
            return command;
        }

        /// <summary>
        /// Shared base for all commands here. It keeps the operating-state item DR100, the command
        /// register DR101 and the busy bit DR100.13, and provides the write-then-wait sequence the
        /// concrete commands use.
        /// </summary>
        protected abstract class DriveCommandBase : MotionCommandBase
        {
            /// <summary>
            /// Codes written into DR101 by WriteCommand. The numbering has gaps, and only the
            /// listed values are ever sent from this class.
            /// </summary>
            protected enum DriveCommand
            {
                EnableController = 1,
                DisableController = 2,
                SetReference = 3,
                StopWithMaxDecelartion = 5,
                StopWithUserDefinedDeceleration = 6,
                QuickStopRamp = 7,
                AcknowledgeError = 8,
                StartReferenceRun = 9,
                StartAbsolutePositioning = 10,
                StartRelativePositioning = 20,
                StartCommutationOffset = 31,
                StartSetupMode = 32,
                StopSetupMode = 33,
                StartEndlessPositioning = 56,
                ReverseEndlessPositioning = 57
            }

            /// <summary>
            /// A live data item, refreshed around each wait so the operating state read after a
            /// command reflects the drive's response.
            /// </summary>
            private readonly IJetDataItem<int> _opState;
            private readonly IJetDataItemInfo _cmdReg;
            /// <summary>
            /// The ".13" suffix addresses a single bit of DR100. IsBusy reads it as a bool.
            /// </summary>
            private readonly IJetDataItemInfo _busyBit;

            protected DriveCommandBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo,
                MotionOperatingStates execStates, bool execAsync = true) :
                base(cmdContext, labelNo, tooltipLabelNo, execStates, execAsync)
            {
                // _opState is created as a source data item and can be refreshed. The two
                // registers below are only looked up as item infos for direct reads and writes.
                _opState = CreateSourceDataItem<int>("DR100");
                _cmdReg = cmdContext.GetDataItemInfo("DR101");
                _busyBit = cmdContext.GetDataItemInfo("DR100.13");
            }

            /// <summary>
            /// Writes the code and then blocks for up to a timeout of 1000 while the drive reports
            /// busy. Commands that issue two codes in a row therefore send the second only after
            /// the first wait ends.
            /// </summary>
            protected void WriteCommand(DriveCommand command)
            {
                Write(_cmdReg, (int)command);
                WaitWhileBusy(1000);
            }

            protected bool IsBusy
            {
                // Offline, this is false without reading the bit, so WaitWhileBusy stops waiting
                // at once when no drive is connected.
                get { return IsOnline && Read<bool>(_busyBit); }
            }

            protected void UpdateOperatingState()
            {
                _opState.Refresh();
            }

            /// <summary>
            /// Refreshes the operating state before and after the wait. Any exception from the wait
            /// or the refresh is caught and traced instead of being passed on, so WriteCommand
            /// returns normally even if the drive is still busy.
            /// </summary>
            protected void WaitWhileBusy(int timeout)
            {
                try
                {
                    UpdateOperatingState();
                    WaitWhileTrue(() => IsBusy, timeout);
                    UpdateOperatingState();
                }
                catch (Exception)
                {
                    // The trace text names a timeout, but the catch block logs every exception
                    // type the same way.
                    System.Diagnostics.Trace.WriteLine("Timeout while waiting for 'drive busy'");
                }
            }
        }

        protected class Enable : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 2520;
            private const int TooltipLabelNo = -1;

            public Enable(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Sends EnableController. ExecStates limits the command to the Disabled state it
                // is meant to leave.
                WriteCommand(DriveCommand.EnableController);
            }
        }

        protected class Disable : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running;

            private const int NameLabelNo = 2521;
            private const int TooltipLabelNo = -1;

            public Disable(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Sends DisableController. It is offered in both the Enabled and Running states.
                WriteCommand(DriveCommand.DisableController);
            }
        }

        protected class ClearErrors : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.None;

            private const int NameLabelNo = 40060;
            private const int TooltipLabelNo = -1;

            public ClearErrors(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Acknowledges drive errors. ExecStates is None, so this command names no specific
                // operating state.
                WriteCommand(DriveCommand.AcknowledgeError);
            }
        }

        protected class MeasureCommutationOffset : DriveCommandBase
        {
            private const bool requiresUI = true;
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            public MeasureCommutationOffset(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
            }

            /// <summary>
            /// Asks for confirmation before measuring. Only a Yes answer writes
            /// StartCommutationOffset, and any other answer leaves the drive untouched.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                string Caption = MotionResources.Strings.GetString(8600);
                string warning = MotionResources.Strings.GetString(8603);
                if (ShowDialog(warning, Caption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The write and its busy wait run on a thread-pool task that is not awaited.
                    // ExecuteCommand therefore returns before the drive has taken the command, and
                    // the dialog thread is not held during the wait.
                    Task.Factory.StartNew(() => WriteCommand(DriveCommand.StartCommutationOffset));
                }
            }
        }

        protected class SetReference : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;

            private const int NameLabelNo = 40020;
            private const int TooltipLabelNo = 64000;

            private readonly IJetDataItemInfo _dr102;
            private readonly IJetDataItemInfo _dr169;

            public SetReference(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
                _dr102 = cmdContext.GetDataItemInfo("DR102");
                _dr169 = cmdContext.GetDataItemInfo("DR169");
            }

            /// <summary>
            /// The only difference from SetReferenceToTargetPos is the copy below. DR169 is moved
            /// into DR102 before SetReference is issued, whereas that command issues SetReference
            /// with DR102 as it already stands.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                double dr169Value = cmdContext.Read<double>(_dr169);
                cmdContext.Write(_dr102, dr169Value);
                // The copy must come before the code: the drive acts on the code, so writing DR102
                // afterwards would not affect this reference.
                WriteCommand(DriveCommand.SetReference);
            }
        }

        protected class SetReferenceToTargetPos : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;

            private const int NameLabelNo = 40021;
            private const int TooltipLabelNo = 64003;

            public SetReferenceToTargetPos(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Sends SetReference with whatever DR102 currently holds.
                WriteCommand(DriveCommand.SetReference);
            }
        }

        protected class StartReferenceRun : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled;

            private const int NameLabelNo = 40030;
            private const int TooltipLabelNo = -1;

            public StartReferenceRun(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Starts the reference run. It is offered only in the Enabled state.
                WriteCommand(DriveCommand.StartReferenceRun);
            }
        }

        /// <summary>
        /// Base for the two jog-step commands. It moves by the configured step relative to the
        /// current position and then, on supported drives, corrects the target in DR102 to match
        /// the drive's modulo mapping.
        /// </summary>
        protected abstract class MoveStepBase : DriveCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Enabled;

            /// <summary>
            /// Decides the sign of the step. True moves forward by +step and false moves by -step.
            /// </summary>
            private readonly bool _positiveDirection;

            private readonly IJetDataItemInfo _driveType;
            private readonly IJetDataItemInfo _dr199;
            private readonly IJetDataItemInfo _dr999;

            private readonly IJetDataItemInfo _dr102;
            private readonly IJetDataItemInfo _dr143;

            private readonly IJetDataItemInfo _dr149;
            private readonly IJetDataItemInfo _dr182;
            private readonly IJetDataItemInfo _dr183;
            private readonly IJetDataItemInfo _movePtpStep;

            #region "Initialization"
            protected MoveStepBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positiveDirection) :
                base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES)
            {
                _positiveDirection = positiveDirection;

                _driveType = cmdContext.GetDataItemInfo("VIRT.Config.Axis.DriveType");
                _dr199 = cmdContext.GetDataItemInfo("DR199");
                _dr999 = cmdContext.GetDataItemInfo("DR999");

                _dr102 = cmdContext.GetDataItemInfo("DR102");
                _dr143 = cmdContext.GetDataItemInfo("DR143");

                _dr149 = cmdContext.GetDataItemInfo("DR149");
                _dr182 = cmdContext.GetDataItemInfo("DR182");
                _dr183 = cmdContext.GetDataItemInfo("DR183");
                _movePtpStep = cmdContext.GetDataItemInfo("VIRT.Setup.MovePtpStep");
            }
            #endregion

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The step width comes from the virtual setup item, not from a drive register, so
                // it is the value the user entered.
                double movePtpStep = cmdContext.Read<double>(_movePtpStep);

                // The sign of the step follows the direction. For example, a step of 5 moving
                // backward writes -5 to DR102, which StartRelativePositioning then uses.
                cmdContext.Write(_dr102, _positiveDirection ? movePtpStep : -movePtpStep);
                // DR143 is set to 1 before the relative move is started, so the drive reads it
                // together with DR102.
                cmdContext.Write(_dr143, 1);
                WriteCommand(DriveCommand.StartRelativePositioning);
                // The target correction below runs only when the drive type matches or the OS
                // version and revision reach the threshold. On older drives, DR102 keeps the
                // relative step just written.
                if (IsTargetPositionUpdateSupported(cmdContext))
                {
                    // The fixed 250 pause comes before reading DR149, so the value is read a
                    // little after the move was started rather than straight away.
                    Thread.Sleep(250);
                    double position = cmdContext.Read<double>(_dr149);
                    double travelRangeMin = cmdContext.Read<double>(_dr183);
                    // DR182 is read as the upper and DR183 as the lower travel-range limit, the
                    // same pairing MoveToTargetPosition uses.
                    double travelRangeMax = cmdContext.Read<double>(_dr182);
                    // The drive internaly forwards the 'position' to the modulo range and so the value is altered in the back. Thus we need to
                    // do the same step here.
                    double modPos = GetModuloValue(position, travelRangeMin, travelRangeMax);
                    cmdContext.Write(_dr102, modPos);
                }
            }

            private bool IsTargetPositionUpdateSupported(ICommandContext cmdContext)
            {
                // A matching drive-type string returns true without reading DR199 or DR999.
                if (cmdContext.Read<string>(_driveType).Equals("JMD203"))
                {
                    return true;
                }
                // Combines version and revision into one comparable number. Version 204 revision
                // 15 gives 20415 and passes, 204 with revision 14 gives 20414 and fails, and 205
                // with revision 0 gives 20500 and passes.
                return (GetOSVersion(cmdContext) * 100 + GetOSRevision(cmdContext) >= 204 * 100 + 15);
            }

            private int GetOSVersion(ICommandContext cmdContext)
            {
                int osVersion = cmdContext.Read<int>(_dr199);
                // Readings of 99 or less, or 1000 or more, are treated as version 100. For
                // example, 42 becomes 100, which gives 10000 plus the revision and stays below the
                // 20415 threshold for any revision under 10415.
                return (osVersion <= 99) || (osVersion >= 1000) ? 100 : osVersion;
            }

            private int GetOSRevision(ICommandContext cmdContext)
            {
                // The revision is returned unchanged and added without scaling in the threshold
                // check.
                int osVersion = cmdContext.Read<int>(_dr999);
                return osVersion;
            }

            /// <summary>
            /// Returns the position mapped into the modulo range of the axis
            /// </summary>
            private static double GetModuloValue(double position, double travelRangeMin, double travelRangeMax)
            {
                // The width of the travel range. For a minimum of 0 and a maximum of 360, this is
                // 360.
                double range = Math.Abs(travelRangeMax - travelRangeMin);
                double factor = 0;
                // Positions at or above the maximum fold down by whole ranges. For a range of 0 to
                // 360, 370 gives factor floor(10/360)+1 = 1 and becomes 10, and 720 gives factor 2
                // and becomes 0. Positions from the minimum up to just below the maximum are
                // returned unchanged.
                if (position >= travelRangeMax)
                {
                    factor = Math.Floor((position - travelRangeMax) / range) + 1;
                    position -= factor * range;
                }
                else if (position < travelRangeMin)
                {
                    // Positions below the minimum fold up. With a range of 0 to 360, -10 gives
                    // factor floor(10/360)+1 = 1 and becomes 350.
                    factor = Math.Floor((travelRangeMin - position) / range) + 1;
                    position += factor * range;
                }
                return position;
            }
        }

        protected class MoveStepForward : MoveStepBase
        {
            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 64008;
            public MoveStepForward(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            {
                // With no name label number, the display Name is set to a symbol here. The tooltip
                // label still comes from TooltipLabelNo.
                Name = ">|+";
            }
        }

        protected class MoveStepBackward : MoveStepBase
        {
            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 64009;
            public MoveStepBackward(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            {
                // Same pattern as MoveStepForward, but it passes false so the step is subtracted.
                Name = "-|<";
            }
        }

        /// <summary>
        /// Starts an absolute move to the target already held in DR102. On a modulo axis, it first
        /// clamps that target into the travel range.
        /// </summary>
        protected class MoveToTargetPosition : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates =
                MotionOperatingStates.Enabled | MotionOperatingStates.Running;

            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 64001;

            private readonly IJetDataItemInfo _dr102;
            private readonly IJetDataItemInfo _dr141;
            private readonly IJetDataItemInfo _dr182;
            private readonly IJetDataItemInfo _dr183;

            public MoveToTargetPosition(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
                _dr102 = cmdContext.GetDataItemInfo("DR102");
                _dr141 = cmdContext.GetDataItemInfo("DR141");
                _dr182 = cmdContext.GetDataItemInfo("DR182");
                _dr183 = cmdContext.GetDataItemInfo("DR183");
                Name = "<>";
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                double targetPosition = cmdContext.Read<double>(_dr102);

                // On a modulo axis, a target outside DR183..DR182 is clamped, not wrapped. With a
                // range of 0 to 360, a target of 400 is rewritten as 360 and -20 as 0. DR141 then
                // gets 4 on a modulo axis and 1 on any other axis before the move is started.
                if (HardwareConfigurationUtilities.IsModuloAxis(cmdContext.JetModule))
                {
                    double travelRangeMin = cmdContext.Read<double>(_dr183);
                    double travelRangeMax = cmdContext.Read<double>(_dr182);

                    // Only a target out of range is rewritten. A target inside the range stays in
                    // DR102 as the user set it.
                    if (targetPosition > travelRangeMax)
                    {
                        cmdContext.Write(_dr102, travelRangeMax);
                    }
                    else if (targetPosition < travelRangeMin)
                    {
                        cmdContext.Write(_dr102, travelRangeMin);
                    }

                    cmdContext.Write(_dr141, 4);
                }
                else
                {
                    cmdContext.Write(_dr141, 1);
                }

                WriteCommand(DriveCommand.StartAbsolutePositioning);
            }
        }

        protected class Stop : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled |
                MotionOperatingStates.Running | MotionOperatingStates.EnabledError;

            private const int NameLabelNo = 64002;
            private const int TooltipLabelNo = -1;

            /// <summary>
            /// A second handle on DR100, read directly rather than through the refreshed _opState
            /// item.
            /// </summary>
            private readonly IJetDataItemInfo _dr100;

            public Stop(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _dr100 = cmdContext.GetDataItemInfo("DR100");
                Name = "■";
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // When the status bit masked by 4096 is set in DR100, StopSetupMode is sent first
                // and waited on. The user-defined deceleration stop below is always sent after it.
                if ((cmdContext.Read<int>(_dr100) & 4096) > 0)
                {
                    WriteCommand(DriveCommand.StopSetupMode);
                }
                WriteCommand(DriveCommand.StopWithUserDefinedDeceleration);
            }
        }

        /// <summary>
        /// Base for the two endless-move commands. A modulo axis gets a true endless move with a
        /// direction flag, and any other axis gets an absolute move to the end of its travel range.
        /// </summary>
        protected abstract class MoveEndlessBase : DriveCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Enabled;

            private readonly bool _positiveDirection;
            private readonly IJetDataItemInfo _dr102;
            private readonly IJetDataItemInfo _dr142;
            private readonly IJetDataItemInfo _dr182;
            private readonly IJetDataItemInfo _dr183;

            protected MoveEndlessBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positiveDirection) :
                base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES)
            {
                _positiveDirection = positiveDirection;

                _dr102 = cmdContext.GetDataItemInfo("DR102");
                _dr142 = cmdContext.GetDataItemInfo("DR142");
                _dr182 = cmdContext.GetDataItemInfo("DR182");
                _dr183 = cmdContext.GetDataItemInfo("DR183");
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                if (HardwareConfigurationUtilities.IsModuloAxis(cmdContext.JetModule))
                {
                    // DR142 holds the direction: 0 for forward and 1 for backward. It is written
                    // before StartEndlessPositioning so the drive picks it up with the command.
                    cmdContext.Write(_dr142, _positiveDirection ? 0 : 1);
                    WriteCommand(DriveCommand.StartEndlessPositioning);
                }
                else
                {
                    // Without a modulo axis, the move is bounded. Forward targets DR182 and
                    // backward targets DR183, the registers MoveStepBase reads as the maximum and
                    // minimum, and the value is copied into DR102 before absolute positioning
                    // starts.
                    double moveTargetPos = cmdContext.Read<double>(_positiveDirection ? _dr182 : _dr183);
                    cmdContext.Write(_dr102, moveTargetPos);
                    WriteCommand(DriveCommand.StartAbsolutePositioning);
                }
            }
        }

        protected class MoveEndlessForward : MoveEndlessBase
        {
            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 64004;
            public MoveEndlessForward(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            {
                // Display symbol set in place of a name label.
                Name = "> ∞";
            }
        }

        protected class MoveEndlessBackward : MoveEndlessBase
        {
            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 64005;
            public MoveEndlessBackward(ICommandContext cmdContext) : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            {
                Name = "∞ <";
            }
        }

        protected class StartReversing : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled;

            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 64006;

            public StartReversing(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
                Name = "◄ ►";
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Reversing is started as the drive's setup mode. StopReversing and, when its
                // status bit is set, Stop end it with StopSetupMode.
                WriteCommand(DriveCommand.StartSetupMode);
            }
        }

        protected class StopReversing : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled |
                MotionOperatingStates.Running | MotionOperatingStates.EnabledError;

            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 64007;

            public StopReversing(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                Name = "■";
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The order is fixed: setup mode is left first, and only after that wait is the
                // user-defined deceleration stop sent. Unlike Stop, this command does not check
                // DR100 first.
                WriteCommand(DriveCommand.StopSetupMode);
                WriteCommand(DriveCommand.StopWithUserDefinedDeceleration);
            }
        }

        /// <summary>
        /// Clears one trailing indicator by writing zero to its data item. It sends no drive
        /// command code and does not wait on the busy bit.
        /// </summary>
        protected abstract class ResetTrailingIndicatorBase : DriveCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.None;

            private readonly IJetDataItemInfo _drTrailingIndicator;

            protected ResetTrailingIndicatorBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positive) :
                base(cmdContext, labelNo, tooltipLabelNo, ExecStates)
            {
                // True selects DR538 and false selects DR539. ResetTrailingIndicatorPositive and
                // ResetTrailingIndicatorNegative differ only in this flag.
                _drTrailingIndicator = cmdContext.GetDataItemInfo(
                    positive ? "DR538" : "DR539");
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The cast passes zero as a double rather than an int.
                cmdContext.Write(_drTrailingIndicator, (double)0);
            }
        }

        protected class ResetTrailingIndicatorPositive : ResetTrailingIndicatorBase
        {
            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = 7316;

            public ResetTrailingIndicatorPositive(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            {
            }
        }

        protected class ResetTrailingIndicatorNegative : ResetTrailingIndicatorBase
        {
            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = 7316;

            public ResetTrailingIndicatorNegative(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            {
            }
        }

        protected class ResetTrailingIndicators : DriveCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;

            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = 7316;

            private readonly IJetDataItemInfo _dr538;
            private readonly IJetDataItemInfo _dr539;

            public ResetTrailingIndicators(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                _dr538 = cmdContext.GetDataItemInfo("DR538");
                _dr539 = cmdContext.GetDataItemInfo("DR539");
            }

            /// <summary>
            /// Clears both indicators in one execution, writing DR538 first and then DR539, again
            /// without any command code.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                cmdContext.Write(_dr538, (double)0);
                cmdContext.Write(_dr539, (double)0);
            }
        }

        protected class CalculateKp : DriveCommandBase
        {
            private const bool requiresUI = true;
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 7217;
            private const int TooltipLabelNo = 71298;

            private readonly IJetDataItem<double> _dr611;

            public CalculateKp(ICommandContext cmdContext) : 
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _dr611 = CreateSourceDataItem<double>("DR611");
            }

            protected override void UpdateState()
            {
                // Besides the offline or operating-state check, DR611 must be positive. A value of
                // 0 or below keeps the command from executing.
                CanExecute = (IsOffline || IsOpStateOK) && _dr611.Value > 0;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The result is computed from a setup data source built on the same context. It is
                // then written to DR503 through its data item, not through cmdContext.Write.
                double kp = AxisUtilities.CalculateKp(SetupDataSourceFactory.Create(cmdContext));
                ((IJetDataItem<double>)cmdContext.GetDataItem("DR503")).Value = kp;
            }
        }

        protected class CalculateCurrentControlSettings : DriveCommandBase
        {
            private const bool requiresUI = true;
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 7217;
            private const int TooltipLabelNo = 71299;

            private readonly IJetDataItem<int> _dr610;

            public CalculateCurrentControlSettings(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _dr610 = CreateSourceDataItem<int>("DR610");
            }

            protected override void UpdateState()
            {
                CanExecute = IsOffline || IsOpStateOK;
                // The command is shown only when DR610 equals exactly 500, while CanExecute
                // depends only on the offline or operating-state check.
                IsAvailable = _dr610.Value == 500;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    ISetupDataSource ds = SetupDataSourceFactory.Create(cmdContext);
                    // DR615 is read as a double and cast to int when stored in DR118, which
                    // truncates it. For example, 2999.9 becomes 2999.
                    double maximumCurrent = ds.GetValue<double>("DR615");
                    ds.SetValue("DR118", (int)maximumCurrent);
                    // Runs after DR118 is set, so the calculation sees the new value. An exception
                    // from this call or the copy above is shown in an error dialog instead of
                    // being passed on.
                    AxisUtilities.CalculateSettings(ds, null);
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }   
            }
        }

        protected class ResetMotorParameters : DriveCommandBase
        {
            private const bool requiresUI = true;
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 7237;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<string> _driveType;
            private readonly IJetDataItem<int> _dr610;
            private readonly IJetDataItem<double> _dr116;
            private readonly IJetDataItem<int> _dr123;
            private readonly IJetDataItem<int> _dr505;
            private readonly IJetDataItem<double> _dr611;
            private readonly IJetDataItem<double> _dr612;
            private readonly IJetDataItem<double> _dr613;
            private readonly IJetDataItem<double> _dr614;
            private readonly IJetDataItem<double> _dr615;
            private readonly IJetDataItem<double> _dr616;
            private readonly IJetDataItem<double> _dr647;

            public ResetMotorParameters(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
                _dr610 = CreateSourceDataItem<int>("DR610");
                _dr116 = CreateSourceDataItem<double>("DR116");
                _dr123 = CreateSourceDataItem<int>("DR123");
                _dr505 = CreateSourceDataItem<int>("DR505");
                _dr611 = CreateSourceDataItem<double>("DR611");
                _dr612 = CreateSourceDataItem<double>("DR612");
                _dr613 = CreateSourceDataItem<double>("DR613");
                _dr614 = CreateSourceDataItem<double>("DR614");
                _dr615 = CreateSourceDataItem<double>("DR615");
                _dr616 = CreateSourceDataItem<double>("DR616");
                _dr647 = CreateSourceDataItem<double>("DR647");
            }

            /// <summary>
            /// Makes the command visible only when a motor is selected in DR610 and at least one
            /// stored parameter differs from that motor's data.
            /// </summary>
            protected override void UpdateState()
            {
                bool needsUpdate = false;
                // The lookup is skipped when DR610 is 500 or 0, so in those cases needsUpdate
                // stays false and the command is hidden.
                if (_dr610.Value != 500 && _dr610.Value != 0)
                {
                    Motor motor = Motor.Get(_dr610.Value);
                    DriveType driveType = DriveType.Get(_driveType.Value);
                    // An unknown motor number returns no motor here, which also leaves the command
                    // hidden.
                    if (motor != null)
                    {
                        bool is400VDevice = MotionUtilities.Is400VDevice(driveType);
                        // The alternative current and speed values apply only when the motor has
                        // them and its DC link voltage is 320 on a 400 V device or 560 on any
                        // other device.
                        bool isAltActive = motor.HasAlternativeSettings &&
                            ((is400VDevice && motor.DCLinkVoltage == 320) || (!is400VDevice && motor.DCLinkVoltage == 560));
                        // Each comparison uses its own precision argument: 4 for most values, 5
                        // for the torque constant, and none for pole pairs. One mismatch is enough
                        // to set needsUpdate.
                        needsUpdate |= !NumberUtilities.AreEqual(_dr116.Value, motor.CommutationOffset, 4);
                        needsUpdate |= !NumberUtilities.AreEqual((double)_dr123.Value, (double)motor.PolePairs);
                        // The voltage constant is rounded with Math.Round before comparing, which
                        // rounds halves to even. For example, 42.5 gives 42 and 43.5 gives 44.
                        needsUpdate |= !NumberUtilities.AreEqual((double)_dr505.Value, (double)(int)Math.Round(motor.VoltageConstant));
                        needsUpdate |= !NumberUtilities.AreEqual(_dr611.Value, motor.Inductance, 4);
                        needsUpdate |= !NumberUtilities.AreEqual(_dr612.Value, motor.Resistance, 4);
                        needsUpdate |= !NumberUtilities.AreEqual(_dr613.Value, (isAltActive ? motor.RatedCurrentAlt : motor.RatedCurrent), 4);
                        needsUpdate |= !NumberUtilities.AreEqual(_dr614.Value, (isAltActive ? motor.MaxCurrentAlt : motor.MaxCurrent), 4);
                        needsUpdate |= !NumberUtilities.AreEqual(_dr615.Value, (isAltActive ? motor.RatedSpeedAlt : motor.RatedSpeed), 4);
                        needsUpdate |= !NumberUtilities.AreEqual(_dr616.Value, motor.TorqueConstant, 5);
                        needsUpdate |= !NumberUtilities.AreEqual(_dr647.Value, motor.ThermalTimeConstant, 4);
                    }
                }
                // Whether the command can run follows only whether DR610 is editable. Its
                // visibility follows only the mismatch check.
                CanExecute = _dr610.CanEdit;
                IsAvailable = needsUpdate;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    // Writes the selected motor's data through AxisUtilities. Any exception is
                    // shown to the user in an error dialog.
                    AxisUtilities.SetMotorParameter(SetupDataSourceFactory.Create(cmdContext));
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }
            }
        }

        protected class UpdateConfig : DriveCommandBase
        {
            private const bool requiresUI = true;
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 70005;

            private readonly IJetDataItem<int> _cfgAxisMechanism;
            private readonly IJetDataItem<int> _cfgAxisModuloType;
            private readonly IJetDataItem<int> _dr191;
            private readonly IJetDataItem<int> _dr192;

            public UpdateConfig(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _cfgAxisMechanism = CreateSourceDataItem<int>("VIRT.Config.Axis.Mechanism");
                _cfgAxisModuloType = CreateSourceDataItem<int>("VIRT.Config.Axis.ModuloType");
                _dr191 = CreateSourceDataItem<int>("DR191");
                _dr192 = CreateSourceDataItem<int>("DR192");
            }

            protected override void UpdateState()
            {
                // Needed when the configured mechanism differs from DR191 or the configured modulo
                // type differs from DR192. Both flags also require the drive to be online, so the
                // command is hidden offline.
                bool isNeeded = _cfgAxisMechanism.Value != _dr191.Value || _cfgAxisModuloType.Value != _dr192.Value;
                CanExecute = IsOnline && isNeeded;
                IsAvailable = IsOnline && isNeeded;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    // OwnerWindow is passed so the check can show its own UI. Any exception ends
                    // up in the error dialog.
                    AxisUtilities.CheckAxisDefinitionJM(OwnerWindow, SetupDataSourceFactory.Create(cmdContext));
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }
            }
        }

        protected class CheckMechanismAndMotor : DriveCommandBase
        {
            private const bool requiresUI = true;
            private const MotionOperatingStates ExecStates = MotionOperatingStates.None;

            private const int NameLabelNo = -1;
            private const int TooltipLabelNo = 71602;

            private readonly IJetDataItem<int> _dr118;
            private readonly IJetDataItem<double> _requiredMotorSpeed;

            public CheckMechanismAndMotor(ICommandContext cmdContext) :
                base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _dr118 = CreateSourceDataItem<int>("DR118");
                _requiredMotorSpeed = CreateSourceDataItem<double>("VIRT.JMAxis.RequiredMotorSpeed");
            }

            protected override void UpdateState()
            {
                // The required speed is truncated to int before comparing. With DR118 at 3000, a
                // required speed of 3000.7 gives 3000 and is not needed, 3001.2 gives 3001 and is
                // needed, and a negative required speed is never needed.
                bool isNeeded = _requiredMotorSpeed.Value >= 0 && (int)_requiredMotorSpeed.Value > _dr118.Value;
                CanExecute = IsOpStateOK && isNeeded;
                // Visibility mirrors CanExecute, so the command is shown only when it can also
                // run.
                IsAvailable = CanExecute;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    // Passes DR118's ID to the handler that AxisUtilities exposes for user
                    // changes, with a fresh setup data source and no extra argument.
                    AxisUtilities.OnChangedByUser(_dr118.ItemInfo.ID, SetupDataSourceFactory.Create(cmdContext), null);
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }
            }
        }
    }
}
