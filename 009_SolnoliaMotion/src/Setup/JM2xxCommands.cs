/*
 * Builds the axis setup commands as nested classes whose type names double as command IDs:
 * CommandList publishes those names, and CreateCommand turns one back into an instance through
 * reflection and calls Init on it. Most commands derive from DriveCommandBase, which writes a
 * DriveCommand code into register DR101 and then polls the bit DR100.13 until it clears,
 * refreshing the DR100 item before and after. Motion commands first fill parameter registers such
 * as DR102, DR141, DR142 or DR143 and only then write the command code, so the order of writes
 * inside each ExecuteCommand matters. The remaining commands either write registers directly,
 * without the busy wait, or hand a setup data source to AxisUtilities and show any exception in an
 * error dialog. Several override UpdateState to set CanExecute and IsAvailable from live register
 * values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Setup;
using Solnolia.Motion.Data;
using MR = Solnolia.Motion.Setup.MotionResources.Strings;

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Holds the command IDs, the factory and every command class; the nested classes are found by
    /// name at run time, so renaming one changes its ID as well.
    /// </summary>
    class JM2xxCommands
    {
        /// <summary>
        /// Each ID is the simple name of its nested class, which is exactly the string
        /// CreateCommand later uses to look that class up again.
        /// </summary>
        public static readonly string CmdEnable = typeof(Enable).Name;
        public static readonly string CmdDisable = typeof(Disable).Name;
        public static readonly string CmdClearErrors = typeof(ClearErrors).Name;
        public static readonly string CmdMeasureCommutationOffset = typeof(MeasureCommutationOffset).Name;
        public static readonly string CmdSetReference = typeof(SetReference).Name;
        public static readonly string CmdSetReferenceToTargetPos = typeof(SetReferenceToTargetPos).Name;
        public static readonly string CmdStartReferenceRun = typeof(StartReferenceRun).Name;
        public static readonly string CmdMoveStepFwd = typeof(MoveStepForward).Name;
        public static readonly string CmdMoveStepBack = typeof(MoveStepBackward).Name;
        public static readonly string CmdMoveToTargetPosition = typeof(MoveToTargetPosition).Name;
        public static readonly string CmdStop = typeof(Stop).Name;
        public static readonly string CmdMoveEndlessRight = typeof(MoveEndlessForward).Name;
        public static readonly string CmdMoveEndlessLeft = typeof(MoveEndlessBackward).Name;
        public static readonly string CmdStartReversing = typeof(StartReversing).Name;
        public static readonly string CmdStopReversing = typeof(StopReversing).Name;
        public static readonly string CmdCalculateKp = typeof(CalculateKp).Name;
        public static readonly string CmdCalculateCurrentControlSettings = typeof(CalculateCurrentControlSettings).Name;
        public static readonly string CmdResetTrailingIndicatorNegative = typeof(ResetTrailingIndicatorNegative).Name;
        public static readonly string CmdResetTrailingIndicatorPositive = typeof(ResetTrailingIndicatorPositive).Name;
        public static readonly string CmdResetTrailingIndicators = typeof(ResetTrailingIndicators).Name;
        public static readonly string CmdResetMotorParameters = typeof(ResetMotorParameters).Name;
        public static readonly string CmdUpdateConfig = typeof(UpdateConfig).Name;
        public static readonly string CmdCheckMechanismAndMotor = typeof(CheckMechanismAndMotor).Name;

        /// <summary>
        /// Read-only view of the IDs, built once in the static constructor.
        /// </summary>
        static readonly IEnumerable<string> cmdList;

        /// <summary>
        /// Static field initializers run before this body, so every Cmd field already holds its
        /// name when the list is built.
        /// </summary>
        static JM2xxCommands()
        {
            List<string> list = new List<string>
            {
                CmdEnable, CmdDisable, CmdClearErrors, CmdMeasureCommutationOffset,
                CmdSetReference, CmdSetReferenceToTargetPos, CmdStartReferenceRun,
                CmdMoveStepFwd, CmdMoveStepBack, CmdMoveToTargetPosition, CmdStop,
                CmdMoveEndlessRight, CmdMoveEndlessLeft, CmdStartReversing, CmdStopReversing,
                CmdCalculateKp, CmdCalculateCurrentControlSettings,
                CmdResetTrailingIndicatorNegative, CmdResetTrailingIndicatorPositive,
                CmdResetTrailingIndicators, CmdResetMotorParameters, CmdUpdateConfig,
                CmdCheckMechanismAndMotor
            };
            // AsReadOnly wraps the list, so callers of CommandList cannot add or remove IDs
            // through a cast back to List.
            cmdList = list.AsReadOnly();
        }

        public static IEnumerable<string> CommandList
        {
            get { return cmdList; }
        }

        /// <summary>
        /// Resolves a command ID to its nested class and constructs it with the context; the ID
        /// must be one of the names in CommandList.
        /// </summary>
        public static IMotionSetupCommand CreateCommand(string cmdID, ICommandContext cmdContext)
        {
            string cmdName = cmdID;
            // Nested types are named with a '+' after the outer type's full name, e.g. "Enable"
            // becomes "Solnolia.Motion.Setup.JM2xxCommands+Enable".
            string fullTypeName = string.Format("{0}+{1}", typeof(JM2xxCommands).FullName, cmdName);
            // For an ID that names no nested class, GetType returns null and the following
            // CreateInstance throws.
            Type type = Assembly.GetExecutingAssembly().GetType(fullTypeName);
            // CreateInstance picks the public constructor that takes one ICommandContext; every
            // concrete command here declares one, and the cast requires the type to derive from
            // MotionCommandBase.
            MotionCommandBase instance = (MotionCommandBase)Activator.CreateInstance(type, cmdContext);
            // Init runs on the fully constructed instance before it is handed out.
            instance.Init();

            return instance;
        }

        /// <summary>
        /// Shared base for the commands that talk to the drive through the command register DR101
        /// and the status word DR100.
        /// </summary>
        protected abstract class DriveCommandBase : MotionCommandBase
        {
            /// <summary>
            /// Source data item for DR100; it is refreshed around every busy wait so the cached
            /// operating state matches the drive after a command.
            /// </summary>
            readonly IJetDataItem<int> _opState;
            private readonly IJetDataItemInfo _cmdReg;
            private readonly IJetDataItemInfo _busyBit;

            /// <summary>
            /// Numeric codes written as int into DR101; only the listed values are ever sent by
            /// this code.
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
            /// The three items are resolved once per instance, so each later command write reuses
            /// the same DR101 and DR100.13 handles.
            /// </summary>
            protected DriveCommandBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo,
                MotionOperatingStates execStates, bool execAsync = true)
                : base(cmdContext, labelNo, tooltipLabelNo, execStates, execAsync)
            {
                _opState = CreateSourceDataItem<int>("DR100");
                _cmdReg = cmdContext.GetDataItemInfo("DR101");
                _busyBit = cmdContext.GetDataItemInfo("DR100.13");
            }

            /// <summary>
            /// Writes the code and then blocks for up to 1000 in the WaitWhileTrue timeout unit
            /// until the busy bit clears, so callers that write two codes in a row send the second
            /// only after the first has finished or timed out.
            /// </summary>
            protected void WriteCommand(DriveCommand command)
            {
                Write(_cmdReg, (int)command);
                WaitWhileBusy(1000);
            }

            /// <summary>
            /// False whenever the context is offline, so the busy wait's condition is false from
            /// the start and offline commands return without polling.
            /// </summary>
            protected bool IsBusy
            {
                get
                {
                    return IsOnline && this.Read<bool>(_busyBit);
                }
            }

            protected void UpdateOperatingState()
            {
                _opState.Refresh();
            }

            /// <summary>
            /// Any exception from the refresh or the wait, a timeout included, is caught and only
            /// traced, so callers carry on as if the command had completed.
            /// </summary>
            protected void WaitWhileBusy(int timeout)
            {
                try
                {
                    UpdateOperatingState();
                    // Polls IsBusy until it turns false or the timeout passes.
                    WaitWhileTrue(() => { return IsBusy; }, timeout);
                    UpdateOperatingState();
                }
                catch (Exception)
                {
                    // The message is the sole trace of a failed wait; nothing is rethrown.
                    Trace.WriteLine("Timeout while waiting for 'drive busy'");
                }
            }
        }

        /// <summary>
        /// Sends EnableController; the constructor keeps the base's default asynchronous execution.
        /// </summary>
        protected class Enable : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            const int NameLabelNo = 2520;
            const int TooltipLabelNo = -1;

            public Enable(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            { }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                WriteCommand(DriveCommand.EnableController);
            }
        }

        /// <summary>
        /// Sends DisableController and runs synchronously (execAsync false).
        /// </summary>
        protected class Disable : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running;

            const int NameLabelNo = 2521;
            const int TooltipLabelNo = -1;

            /// <summary>
            /// execAsync is false, so the base runs ExecuteCommand in the caller's flow rather than
            /// in the background.
            /// </summary>
            public Disable(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: false)
            { }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                WriteCommand(DriveCommand.DisableController);
            }
        }

        /// <summary>
        /// Sends AcknowledgeError; ExecStates has no flag set.
        /// </summary>
        protected class ClearErrors : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = 0;

            const int NameLabelNo = 40060;
            const int TooltipLabelNo = -1;

            public ClearErrors(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            { }

            protected override void  ExecuteCommand(ICommandContext cmdContext)
            {
                WriteCommand(DriveCommand.AcknowledgeError);
            }
        }

        /// <summary>
        /// Asks for confirmation before starting the commutation offset measurement; requiresUI
        /// makes the command synchronous so the dialog can be shown.
        /// </summary>
        protected class MeasureCommutationOffset : DriveCommandBase
        {
            const bool requiresUI = true;

            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            const int NameLabelNo = 40040;
            const int TooltipLabelNo = -1;

            public MeasureCommutationOffset(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: !requiresUI)
            { }

            /// <summary>
            /// Only a Yes answer sends the command; any other answer leaves the drive untouched.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                string title = MR.GetString(8600);
                string text = MR.GetString(8603);

                if (ShowDialog(text, title, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The write and its busy wait run on a thread-pool task, so ExecuteCommand
                    // returns right after the dialog and does not wait for the measurement.
                    Task.Factory.StartNew(() => { WriteCommand(DriveCommand.StartCommutationOffset); });
                }
            }
        }

        /// <summary>
        /// Sets the reference using the value read from DR169, which is copied into DR102 before
        /// the SetReference code is sent.
        /// </summary>
        protected class SetReference : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;

            const int NameLabelNo = 40020;
            const int TooltipLabelNo = 64000;

            readonly IJetDataItemInfo _dr102;
            readonly IJetDataItemInfo _dr169;

            public SetReference(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
                _dr102 = cmdContext.GetDataItemInfo("DR102");
                _dr169 = cmdContext.GetDataItemInfo("DR169");

            }

            /// <summary>
            /// The order is required: DR102 must hold the value before SetReference is written to
            /// DR101.
            /// </summary>
            protected override void  ExecuteCommand(ICommandContext cmdContext)
            {
                // Read directly from the context, not from a refreshed data item, so it is the
                // value at the moment of execution.
                double actPosition = cmdContext.Read<double>(_dr169);
                cmdContext.Write(_dr102, actPosition);

                WriteCommand(DriveCommand.SetReference);
            }
        }

        /// <summary>
        /// Sends SetReference without touching DR102, so the drive uses whatever DR102 already
        /// holds; SetReference differs only by first copying DR169 there.
        /// </summary>
        protected class SetReferenceToTargetPos : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled | MotionOperatingStates.Enabled;

            const int NameLabelNo = 40021;
            const int TooltipLabelNo = 64003; //Setzt den Referenzpunkt auf den Wert der Sollposition

            public SetReferenceToTargetPos(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            { }

            protected override void  ExecuteCommand(ICommandContext cmdContext)
            {
                WriteCommand(DriveCommand.SetReference);
            }
        }

        /// <summary>
        /// Sends StartReferenceRun and returns after the busy wait, which ends after the 1000
        /// timeout at the latest.
        /// </summary>
        protected class StartReferenceRun : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled;

            const int NameLabelNo = 40030;
            const int TooltipLabelNo = -1;

            public StartReferenceRun(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: true)
            { }

            protected override void  ExecuteCommand(ICommandContext cmdContext)
            {
                WriteCommand(DriveCommand.StartReferenceRun);
            }
        }

        /// <summary>
        /// Moves the axis by one step of VIRT.Setup.MovePtpStep in the direction chosen by the
        /// derived class, then on supported drives rewrites DR102 with the wrapped reading of
        /// DR149.
        /// </summary>
        protected abstract class MoveStepBase : DriveCommandBase
        {
            const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Enabled;

            readonly bool _positiveDirection;

            readonly IJetDataItemInfo _driveType;
            readonly IJetDataItemInfo _dr199;
            readonly IJetDataItemInfo _dr999;
            readonly IJetDataItemInfo _dr102;
            readonly IJetDataItemInfo _dr143;
            readonly IJetDataItemInfo _dr149;
            readonly IJetDataItemInfo _dr182;
            readonly IJetDataItemInfo _dr183;
            /// <summary>
            /// Step width shared by both step directions.
            /// </summary>
            readonly IJetDataItemInfo _movePtpStep;

            protected MoveStepBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positiveDirection)
                : base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES)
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

            /// <summary>
            /// Parameters are written before the command code, because the drive reads DR102 and
            /// DR143 when StartRelativePositioning arrives.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                double offset = cmdContext.Read<double>(_movePtpStep);
                // A step of 5 gives +5 forward and -5 backward; a negative setting reverses both
                // buttons.
                cmdContext.Write(_dr102, _positiveDirection ? offset : -offset);
                cmdContext.Write(_dr143, 1); //RelativePositioningType = DRIVE_REL_POS_TYPE_TARGET_POS

                WriteCommand(DriveCommand.StartRelativePositioning);

                // The follow-up only runs after WriteCommand has returned, i.e. after the busy bit
                // cleared or the wait timed out.
                if (IsTargetPositionUpdateSupported(cmdContext))
                {
                    // Pauses 250 ms before reading DR149.
                    System.Threading.Thread.Sleep(250);

                    double actPosition = cmdContext.Read<double>(_dr149);
                    double travelRangeMin = cmdContext.Read<double>(_dr183);
                    double travelRangeMax = cmdContext.Read<double>(_dr182);
                    // Wraps the DR149 reading into the range from DR183 to DR182; with 0 and 360 a
                    // reading of 725 becomes 5.
                    double targetPos = GetModuloValue(actPosition, travelRangeMin, travelRangeMax);

                    // Replaces the relative step left in DR102 with that wrapped reading.
                    cmdContext.Write(_dr102, targetPos);
                }
            }

            /// <summary>
            /// True for drive type "JMD203"; otherwise true only when version*100 + revision
            /// reaches 20415.
            /// </summary>
            private bool IsTargetPositionUpdateSupported(ICommandContext cmdContext)
            {
                // Compared with Equals, so case and exact spelling of the type string matter.
                if (cmdContext.Read<string>(_driveType).Equals("JMD203"))
                {
                    return true;
                }
                // Example: major 204 and revision 15 give 20400 + 15 = 20415, which passes;
                // revision 14 gives 20414, which fails.
                int osVersion = GetOSVersion(cmdContext) * 100 + GetOSRevision(cmdContext);

                return osVersion >= 20415;
            }

            /// <summary>
            /// Returns DR199 when it lies in 100..999, otherwise 100.
            /// </summary>
            private int GetOSVersion(ICommandContext cmdContext)
            {
                int osVersionMajor = cmdContext.Read<int>(_dr199);

                // A major of 99 or less, or 1000 or more, is replaced by 100; that yields 10000
                // plus the revision, which stays below 20415 unless the revision is at least
                // 10415.
                if (99 >= osVersionMajor || osVersionMajor >= 1000)
                {
                    return 100; //also for JM-2xx-NET
                }
                return osVersionMajor;
            }

            private int GetOSRevision(ICommandContext cmdContext)
            {
                int osVersionMinor = cmdContext.Read<int>(_dr999);

                return osVersionMinor;
            }

            /// <summary>
            /// Shifts a position by whole multiples of the range width until it falls between min
            /// and max; a position already inside is returned unchanged.
            /// </summary>
            private static double GetModuloValue(double position, double travelRangeMin, double travelRangeMax)
            {
                // Abs makes the width positive even if the two bounds are passed the wrong way
                // round.
                double travelRange = Math.Abs(travelRangeMax - travelRangeMin);
                double shift = 0;

                // Equal to max counts as outside, so with 0 and 360 a position of 360 maps to 0.
                if (position >= travelRangeMax)
                {
                    // Example with 0 and 360: 725 gives floor(365 / 360) + 1 = 2 shifts, so 725 -
                    // 720 = 5.
                    shift = Math.Floor((position - travelRangeMax) / travelRange) + 1;
                    position -= shift * travelRange;
                }
                else if (position < travelRangeMin)
                {
                    // Example with 0 and 360: -10 gives floor(10 / 360) + 1 = 1 shift, so -10 +
                    // 360 = 350.
                    shift = Math.Floor((travelRangeMin - position) / travelRange) + 1;
                    position += shift * travelRange;
                }

                return position;
            }
        }

        /// <summary>
        /// Positive step; the button text is set here directly instead of through a name label.
        /// </summary>
        protected class MoveStepForward : MoveStepBase
        {
            const int NameLabelNo = -1;
            const int TooltipLabelNo = 64008;

            public MoveStepForward(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            {
                // Symbol text shown as the command name.
                Name = ">|+";
            }
        }

        /// <summary>
        /// Negative step, the mirror of MoveStepForward.
        /// </summary>
        protected class MoveStepBackward : MoveStepBase
        {
            const int NameLabelNo = -1;
            const int TooltipLabelNo = 64009;

            public MoveStepBackward(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            {
                Name = "-|<";
            }
        }

        /// <summary>
        /// Starts an absolute move to the position already in DR102, clamping it into the travel
        /// range first on a modulo axis.
        /// </summary>
        protected class MoveToTargetPosition : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running;

            const int NameLabelNo = -1;
            const int TooltipLabelNo = 64001;

            readonly IJetDataItemInfo _dr102;
            readonly IJetDataItemInfo _dr141;
            readonly IJetDataItemInfo _dr182;
            readonly IJetDataItemInfo _dr183;

            public MoveToTargetPosition(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
                _dr102 = cmdContext.GetDataItemInfo("DR102");
                _dr141 = cmdContext.GetDataItemInfo("DR141");
                _dr182 = cmdContext.GetDataItemInfo("DR182");
                _dr183 = cmdContext.GetDataItemInfo("DR183");

                Name = "<>";
            }

            /// <summary>
            /// DR102 is read once; on a modulo axis it may be overwritten with a bound, and the
            /// local copy is not used afterwards.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                double targetPosition = cmdContext.Read<double>(_dr102);

                // The choice of DR141 value depends only on IsModuloAxis for the context's module.
                if (HardwareConfigurationUtilities.IsModuloAxis(cmdContext.JetModule))
                {
                    double travelRangeMin = cmdContext.Read<double>(_dr183);
                    double travelRangeMax = cmdContext.Read<double>(_dr182);

                    // Clamps rather than wraps: with range 0..360 a target of 400 becomes 360 and
                    // -20 becomes 0.
                    if (targetPosition > travelRangeMax)
                    {
                        cmdContext.Write(_dr102, travelRangeMax);
                    }
                    else if (targetPosition < travelRangeMin)
                    {
                        cmdContext.Write(_dr102, travelRangeMin);
                    }

                    // The DR141 write precedes the command because the drive reads it when
                    // absolute positioning starts.
                    cmdContext.Write(_dr141, 4); //RunNegPositioningTyp = DRIVE_RUN_NEG_POS_TYPE_COSH_POSITIVE
                }
                else
                {
                    cmdContext.Write(_dr141, 1); //RunNegPositioningTyp = DRIVE_RUN_NEG_POS_TYPE_COSH
                }

                WriteCommand(DriveCommand.StartAbsolutePositioning);
            }
        }

        /// <summary>
        /// Stops the axis, leaving setup mode first when the operating state says so; runs
        /// synchronously.
        /// </summary>
        protected class Stop : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running | 
                MotionOperatingStates.EnabledError;

            const int NameLabelNo = 64002;
            const int TooltipLabelNo = -1;

            readonly IJetDataItemInfo _dr100;

            public Stop(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: false)
            {
                _dr100 = cmdContext.GetDataItemInfo("DR100");

                Name = "■";
            }

            /// <summary>
            /// Each WriteCommand waits for the busy bit, so the stop code is sent only after
            /// StopSetupMode has been processed or the wait timed out.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                int opState = cmdContext.Read<int>(_dr100);
                // DR100 is read directly here rather than through the base's cached item; the mask
                // 0x1000 is the bit treated as setup mode.
                bool isSetupMode = (opState & 0x1000) > 0;

                if (isSetupMode)
                {
                    WriteCommand(DriveCommand.StopSetupMode);
                }

                // Sent in every case, whether or not setup mode was active.
                WriteCommand(DriveCommand.StopWithUserDefinedDeceleration);
            }
        }

        /// <summary>
        /// Runs the axis without a fixed end on a modulo axis, or to the end of the travel range
        /// otherwise.
        /// </summary>
        protected abstract class MoveEndlessBase : DriveCommandBase
        {
            const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Enabled;

            readonly bool _positiveDirection;

            readonly IJetDataItemInfo _dr102;
            readonly IJetDataItemInfo _dr142;
            readonly IJetDataItemInfo _dr182;
            readonly IJetDataItemInfo _dr183;

            protected MoveEndlessBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positiveDirection)
                : base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES)
            {
                _positiveDirection = positiveDirection;

                _dr102 = cmdContext.GetDataItemInfo("DR102");
                _dr142 = cmdContext.GetDataItemInfo("DR142");
                _dr182 = cmdContext.GetDataItemInfo("DR182");
                _dr183 = cmdContext.GetDataItemInfo("DR183");
            }

            /// <summary>
            /// Direction comes from the derived class: forward for MoveEndlessForward, backward for
            /// MoveEndlessBackward.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // On a modulo axis DR142 selects the direction, 0 forward and 1 backward, before
                // the endless command is sent.
                if (HardwareConfigurationUtilities.IsModuloAxis(cmdContext.JetModule))
                {
                    cmdContext.Write(_dr142, _positiveDirection ? 0 : 1); //EndlessDir = DRIVE_ENDLESS_DIR_TYPE_POSITIVE || DRIVE_ENDLESS_DIR_TYPE_NEGATIVE
                    WriteCommand(DriveCommand.StartEndlessPositioning);
                }
                else
                {
                    // Without modulo the move is absolute: forward targets DR182, the range's
                    // upper end, and backward targets DR183, the lower end.
                    double targetPosition = cmdContext.Read<double>(_positiveDirection ? _dr182 : _dr183);
                    cmdContext.Write(_dr102, targetPosition);
                    WriteCommand(DriveCommand.StartAbsolutePositioning);
                }
            }
        }

        /// <summary>
        /// Registered under the ID CmdMoveEndlessRight; both IDs map to the class name, not to the
        /// field name.
        /// </summary>
        protected class MoveEndlessForward : MoveEndlessBase
        {
            const int NameLabelNo = -1;
            const int TooltipLabelNo = 64004;

            public MoveEndlessForward(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            {
                Name = "> ∞";
            }
        }

        /// <summary>
        /// Registered under the ID CmdMoveEndlessLeft.
        /// </summary>
        protected class MoveEndlessBackward : MoveEndlessBase
        {
            const int NameLabelNo = -1;
            const int TooltipLabelNo = 64005;

            public MoveEndlessBackward(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            {
                Name = "∞ <";
            }
        }

        /// <summary>
        /// Starts setup mode on the drive, the mode that Stop and StopReversing end.
        /// </summary>
        protected class StartReversing : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled;

            const int NameLabelNo = -1;
            const int TooltipLabelNo = 64006;

            public StartReversing(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates)
            {
                Name = "◄ ►";
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                WriteCommand(DriveCommand.StartSetupMode);
            }
        }

        /// <summary>
        /// Always sends StopSetupMode and then the stop code, unlike Stop, which checks the
        /// setup-mode bit first.
        /// </summary>
        protected class StopReversing : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = MotionOperatingStates.Enabled | MotionOperatingStates.Running | 
                MotionOperatingStates.EnabledError;

            const int NameLabelNo = -1;
            const int TooltipLabelNo = 64007;

            public StopReversing(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: false)
            {
                Name = "■";
            }

            /// <summary>
            /// Two sequential writes, each followed by its own busy wait.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                WriteCommand(DriveCommand.StopSetupMode);
                WriteCommand(DriveCommand.StopWithUserDefinedDeceleration);
            }
        }

        /// <summary>
        /// Clears a single trailing indicator register; bypasses DR101 and the busy wait.
        /// </summary>
        protected abstract class ResetTrailingIndicatorBase : DriveCommandBase
        {
            const MotionOperatingStates ExecStates = 0;

            readonly IJetDataItemInfo _drTrailingIndicator;

            protected ResetTrailingIndicatorBase(ICommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positive)
                : base(cmdContext, labelNo, tooltipLabelNo, ExecStates)
            {
                // The positive indicator is DR538 and the negative one DR539.
                _drTrailingIndicator = cmdContext.GetDataItemInfo(positive ? "DR538" : "DR539");
            }

            /// <summary>
            /// Writes 0.0 as a double, so the register must accept a double value.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                cmdContext.Write(_drTrailingIndicator, 0.0);
            }
        }

        /// <summary>
        /// Clears DR538.
        /// </summary>
        protected class ResetTrailingIndicatorPositive : ResetTrailingIndicatorBase
        {
            const int NameLabelNo = 7317;
            const int TooltipLabelNo = 7316;

            public ResetTrailingIndicatorPositive(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            { }
        }

        /// <summary>
        /// Clears DR539; it shares both label numbers with the positive variant.
        /// </summary>
        protected class ResetTrailingIndicatorNegative : ResetTrailingIndicatorBase
        {
            const int NameLabelNo = 7317;
            const int TooltipLabelNo = 7316;

            public ResetTrailingIndicatorNegative(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            { }
        }

        /// <summary>
        /// Clears both trailing indicators, DR538 first and then DR539, with no command code and no
        /// wait.
        /// </summary>
        protected class ResetTrailingIndicators : DriveCommandBase
        {
            const MotionOperatingStates EXEC_STATES = 0;

            const int NameLabelNo = 7317;
            const int TooltipLabelNo = 7316;

            readonly IJetDataItemInfo _dr538;
            readonly IJetDataItemInfo _dr539;

            public ResetTrailingIndicators(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                _dr538 = cmdContext.GetDataItemInfo("DR538");
                _dr539 = cmdContext.GetDataItemInfo("DR539");
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                cmdContext.Write(_dr538, 0.0);
                cmdContext.Write(_dr539, 0.0);
            }
        }

        /// <summary>
        /// Computes a value with AxisUtilities.CalculateKp and stores it in DR503; only offered
        /// when DR611 is positive.
        /// </summary>
        protected class CalculateKp : DriveCommandBase
        {
            const bool requiresUI = true;

            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            const int NameLabelNo = 7217;
            const int TooltipLabelNo = 71298;

            readonly IJetDataItem<double> _dr611;

            public CalculateKp(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: false)
            {
                _dr611 = CreateSourceDataItem<double>("DR611");
            }

            /// <summary>
            /// Offline, or online with an acceptable operating state, and additionally DR611 above
            /// zero; a DR611 of 0 disables the command.
            /// </summary>
            protected override void UpdateState()
            {
                CanExecute = (IsOffline || IsOpStateOK) && _dr611.Value > 0;
            }

            /// <summary>
            /// The setup data source wraps the context so AxisUtilities can read the values it
            /// needs.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                ISetupDataSource source = SetupDataSourceFactory.Create(cmdContext);
                double value = AxisUtilities.CalculateKp(source);

                // The cast requires DR503 to be a double data item; setting Value writes through
                // that item.
                IJetDataItem<double> itm = (IJetDataItem<double>)cmdContext.GetDataItem("DR503");
                itm.Value = value;
            }
        }

        /// <summary>
        /// Recalculates controller settings through AxisUtilities after copying DR615 into DR118;
        /// shown only when DR610 equals 500.
        /// </summary>
        protected class CalculateCurrentControlSettings : DriveCommandBase
        {
            const bool requiresUI = true;

            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            const int NameLabelNo = 7217;
            const int TooltipLabelNo = 71299;

            readonly IJetDataItem<int> _dr610;

            public CalculateCurrentControlSettings(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: !requiresUI)
            {
                _dr610 = CreateSourceDataItem<int>("DR610");
            }

            /// <summary>
            /// CanExecute ignores DR610; only IsAvailable depends on it, so the command is hidden
            /// rather than disabled for other values.
            /// </summary>
            protected override void UpdateState()
            {
                CanExecute = (IsOffline || IsOpStateOK);
                this.IsAvailable = _dr610.Value == 500;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    ISetupDataSource source = SetupDataSourceFactory.Create(cmdContext);
                    // DR615 is read as double and the int cast truncates, e.g. 3000.7 becomes 3000
                    // in DR118.
                    double motorID = source.GetValue<double>("DR615");
                    // DR118 is set before CalculateSettings runs, so the calculation sees the new
                    // value.
                    source.SetValue<int>("DR118", (int)motorID);

                    AxisUtilities.CalculateSettings(source, null);
                }
                catch (Exception ex)
                {
                    // Any failure is reported to the user and not rethrown.
                    ShowErrorDialog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Restores motor registers from the catalog entry of the motor in DR610; offered only when
        /// at least one register differs from that entry.
        /// </summary>
        protected class ResetMotorParameters : DriveCommandBase
        {
            const bool requiresUI = true;

            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            const int NameLabelNo = 7237;
            const int TooltipLabelNo = -1;

            readonly IJetDataItem<string> _driveType;
            readonly IJetDataItem<int> _dr610;
            readonly IJetDataItem<double> _dr116;
            readonly IJetDataItem<int> _dr123;
            readonly IJetDataItem<int> _dr505;
            readonly IJetDataItem<double> _dr611;
            readonly IJetDataItem<double> _dr612;
            readonly IJetDataItem<double> _dr613;
            readonly IJetDataItem<double> _dr614;
            readonly IJetDataItem<double> _dr615;
            readonly IJetDataItem<double> _dr616;
            readonly IJetDataItem<double> _dr647;

            public ResetMotorParameters(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: !requiresUI)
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
            /// Starts with no difference found, so IsAvailable stays false for DR610 of 0 or 500 or
            /// for a motor number Motor.Get does not know.
            /// </summary>
            protected override void UpdateState()
            {
                bool modifiedParameters = false;

                // 0 and 500 skip the catalog lookup and the comparison.
                if (_dr610.Value != 500 && _dr610.Value != 0)
                {
                    Motor motor = Motor.Get(_dr610.Value);
                    DriveType driveType = DriveType.Get(_driveType.Value);

                    if (motor != null)
                    {
                        // The alternative values apply only when the motor has them and its DC
                        // link voltage is 320 on a 400 V device or 560 on any other device.
                        bool is400VDevice = MotionUtilities.Is400VDevice(driveType);
                        // Example: a 400 V device with a motor whose DC link voltage is 560 uses
                        // RatedCurrent, MaxCurrent and RatedSpeed; with 320 it uses the Alt
                        // values.
                        bool useAlternativeData = motor.HasAlternativeSettings &&
                            ((is400VDevice && motor.DCLinkVoltage == 320) || (!is400VDevice && motor.DCLinkVoltage == 560));

                        modifiedParameters |= !NumberUtilities.AreEqual(_dr116.Value, motor.CommutationOffset, 4);
                        modifiedParameters |= !NumberUtilities.AreEqual((double)_dr123.Value, (double)motor.PolePairs);
                        // Math.Round rounds half to even, so a voltage constant of 42.6 compares
                        // as 43 but 42.5 compares as 42.
                        modifiedParameters |= !NumberUtilities.AreEqual((double)_dr505.Value, (double)(int)Math.Round(motor.VoltageConstant));
                        modifiedParameters |= !NumberUtilities.AreEqual(_dr611.Value, motor.Inductance, 4);
                        modifiedParameters |= !NumberUtilities.AreEqual(_dr612.Value, motor.Resistance, 4);
                        modifiedParameters |= !NumberUtilities.AreEqual(_dr613.Value, useAlternativeData ? motor.RatedCurrentAlt : motor.RatedCurrent, 4);
                        modifiedParameters |= !NumberUtilities.AreEqual(_dr614.Value, useAlternativeData ? motor.MaxCurrentAlt : motor.MaxCurrent, 4);
                        modifiedParameters |= !NumberUtilities.AreEqual(_dr615.Value, useAlternativeData ? motor.RatedSpeedAlt : motor.RatedSpeed, 4);
                        // The torque constant is compared with precision argument 5, the other
                        // doubles with 4, and pole pairs and the rounded voltage constant without
                        // one.
                        modifiedParameters |= !NumberUtilities.AreEqual(_dr616.Value, motor.TorqueConstant, 5);
                        modifiedParameters |= !NumberUtilities.AreEqual(_dr647.Value, motor.ThermalTimeConstant, 4);
                    }
                }

                // Editability of DR610 alone decides CanExecute; whether the button shows is
                // decided by IsAvailable below.
                CanExecute = _dr610.CanEdit;
                this.IsAvailable = modifiedParameters;
            }

            /// <summary>
            /// Delegates the actual overwrite to AxisUtilities.SetMotorParameter; errors end up in
            /// a dialog.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    ISetupDataSource source = SetupDataSourceFactory.Create(cmdContext);
                    AxisUtilities.SetMotorParameter(source);
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Checks the axis definition when the virtual mechanism or modulo type differs from what
        /// DR191 and DR192 hold.
        /// </summary>
        protected class UpdateConfig : DriveCommandBase
        {
            const bool requiresUI = true;

            const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            const int NameLabelNo = -1;
            const int TooltipLabelNo = 70005;

            readonly IJetDataItem<int> _cfgAxisMechanism;
            readonly IJetDataItem<int> _cfgAxisModuloType;
            readonly IJetDataItem<int> _dr191;
            readonly IJetDataItem<int> _dr192;

            public UpdateConfig(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: !requiresUI)
            {
                _cfgAxisMechanism = CreateSourceDataItem<int>("VIRT.Config.Axis.Mechanism");
                _cfgAxisModuloType = CreateSourceDataItem<int>("VIRT.Config.Axis.ModuloType");
                _dr191 = CreateSourceDataItem<int>("DR191");
                _dr192 = CreateSourceDataItem<int>("DR192");
            }

            protected override void UpdateState()
            {
                // A difference in either pair is enough: mechanism against DR191, or modulo type
                // against DR192.
                bool configIsModified = _cfgAxisMechanism.Value != _dr191.Value || _cfgAxisModuloType.Value != _dr192.Value;

                // Both flags need an online connection, so offline the command is hidden and
                // disabled.
                CanExecute = IsOnline && configIsModified;
                this.IsAvailable = IsOnline && configIsModified;
            }

            /// <summary>
            /// OwnerWindow is passed so CheckAxisDefinitionJM can parent its own dialogs.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    ISetupDataSource source = SetupDataSourceFactory.Create(cmdContext);
                    AxisUtilities.CheckAxisDefinitionJM(OwnerWindow, source);
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Offered when the required motor speed exceeds DR118; executing it reports DR118 as
        /// changed by the user.
        /// </summary>
        protected class CheckMechanismAndMotor : DriveCommandBase
        {
            const bool requiresUI = true;

            const MotionOperatingStates ExecStates = 0;
                
            const int NameLabelNo = -1;
            const int TooltipLabelNo = 71602;

            readonly IJetDataItem<int> _dr118;
            readonly IJetDataItem<double> _requiredMotorSpeed;

            public CheckMechanismAndMotor(ICommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, execAsync: !requiresUI)
            {
                _dr118 = CreateSourceDataItem<int>("DR118");
                _requiredMotorSpeed = CreateSourceDataItem<double>("VIRT.JMAxis.RequiredMotorSpeed");
            }

            protected override void UpdateState()
            {
                // A negative required speed always counts as okay; otherwise it is truncated
                // before the comparison, so 3000.9 against 3000 is okay while 3001.2 is not.
                bool speedIsOkay = _requiredMotorSpeed.Value < 0 || (int)_requiredMotorSpeed.Value <= _dr118.Value;

                // The command is enabled and shown only when the speed is not okay and the
                // operating state is acceptable.
                CanExecute = IsOpStateOK && !speedIsOkay;
                this.IsAvailable = CanExecute;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    ISetupDataSource source = SetupDataSourceFactory.Create(cmdContext);
                    // Uses DR118's ID so AxisUtilities reacts exactly as after a user edit of that
                    // register.
                    AxisUtilities.OnChangedByUser(_dr118.ItemInfo.ID, source, null);
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }
            }
        }
    }
}
