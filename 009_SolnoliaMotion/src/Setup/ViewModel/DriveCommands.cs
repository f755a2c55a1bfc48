/*
 * Builds the setup commands for Jet-Move 1xxx drives from string ids, and defines each command as
 * a nested class. Each id is "DM" followed by a nested class name. CreateCommand strips that
 * prefix, finds the nested type by reflection, constructs it with the drive command context and
 * calls Init before returning it. Every command derives from DriveParameterCommandBase, which
 * watches the drive's active-function word and error flag, re-runs UpdateState when either
 * changes, and adds a per-command busy rule to IsOpStateOK. The commutation offset measurement
 * runs on a background worker behind a modal progress dialog, and the other start commands run
 * their start call on a worker without waiting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.Controls.MC.JM1xxx;

namespace Solnolia.Motion.Setup.ViewModel
{
    // Jet-Move 1xxx series commands

    /// <summary>
    /// Provides access to driver-specific commands.
    /// </summary>
    internal class DriveCommands
    {
        #region Static Fields
        /// <summary>
        /// Each id is the literal prefix "DM" followed by the nested class name, for example
        /// "DMBrakeApply". CreateCommand removes exactly two characters to map an id back to its
        /// type, so renaming a class also changes its id.
        /// </summary>
        public static readonly string CmdResetTrailingIndicatorNegative = "DM" + typeof(ResetTrailingIndicatorNegative).Name;
        public static readonly string CmdResetTrailingIndicatorPositive = "DM" + typeof(ResetTrailingIndicatorPositive).Name;
        public static readonly string CmdResetTrailingIndicators = "DM" + typeof(ResetTrailingIndicators).Name;
        public static readonly string CmdBrakeApply = "DM" + typeof(BrakeApply).Name;
        public static readonly string CmdBrakeRelease = "DM" + typeof(BrakeRelease).Name;
        public static readonly string CmdCalculateCurrentControlSettings = "DM" + typeof(CalculateCurrentControlSettings).Name;
        public static readonly string CmdResetMotorParameters = "DM" + typeof(ResetMotorParameters).Name;
        public static readonly string CmdControlOptimization = "DM" + typeof(ControlOptimization).Name;
        public static readonly string CmdStartCommutationOffsetMeasurement = "DM" + typeof(StartCommutationOffsetMeasurement).Name;
        public static readonly string CmdCancelCommutationOffsetMeasurement = "DM" + typeof(CancelCommutationOffsetMeasurement).Name;
        /// <summary>
        /// The id comes from the class StartMechanicIdentification, not from the field name, so its
        /// value is "DMStartMechanicIdentification".
        /// </summary>
        public static readonly string CmdStartMechanicalIdentification = "DM" + typeof(StartMechanicIdentification).Name;
        public static readonly string CmdStartMechanicalIdentificationDebug = "DM" + typeof(StartMechanicIdentificationDebug).Name;
        public static readonly string CmdCancelMechanicIdentification = "DM" + typeof(CancelMechanicIdentification).Name;
        public static readonly string CmdStartElectricalIdentification = "DM" + typeof(StartElectricalIdentification).Name;
        public static readonly string CmdCancelElectricalIdentification = "DM" + typeof(CancelElectricalIdentification).Name;
        public static readonly string CmdInitializeDevice = "DM" + typeof(InitializeDevice).Name;

        /// <summary>
        /// Static initializers run in textual order, so this list must stay below the id fields;
        /// placed above them, it would be filled with nulls. AsReadOnly wraps the list, so the
        /// reference handed out by CommandList cannot be used to add or remove entries.
        /// </summary>
        private static readonly IEnumerable<string> cmdList = new List<string>
        {
            CmdResetTrailingIndicatorNegative,
            CmdResetTrailingIndicatorPositive,
            CmdResetTrailingIndicators,  
            CmdBrakeApply,
            CmdBrakeRelease,
            CmdCalculateCurrentControlSettings,
            CmdResetMotorParameters,
            CmdControlOptimization,
            CmdStartCommutationOffsetMeasurement,
            CmdCancelCommutationOffsetMeasurement,
            CmdStartMechanicalIdentification,
            CmdStartMechanicalIdentificationDebug,
            CmdCancelMechanicIdentification,
            CmdStartElectricalIdentification, 
            CmdCancelElectricalIdentification,
            CmdInitializeDevice
        }.AsReadOnly();
        #endregion

        #region Static Properties

        /// <summary>
        /// Exposes the sixteen ids in declaration order. Each entry names a non-abstract nested
        /// class with a public constructor taking an IDriveCommandContext, so each is a valid
        /// argument for CreateCommand.
        /// </summary>
        public static IEnumerable<string> CommandList => cmdList;

        #endregion

        #region Static Methods
        
        /// <summary>
        /// Creates the command for an id from CommandList. Example: "DMBrakeRelease" becomes
        /// "BrakeRelease" and then "Solnolia.Motion.Setup.ViewModel.DriveCommands+BrakeRelease",
        /// which is the reflection name of the nested class; that class is instantiated with
        /// cmdContext as its only constructor argument.
        /// </summary>
        public static ISetupCommand CreateCommand(string cmdId, IDriveCommandContext cmdContext)
        {
            // Drops the "DM" prefix. An id shorter than two characters makes Substring throw
            // ArgumentOutOfRangeException.
            var cmdClassName = cmdId.Substring(2);
            // Reflection separates an outer and an inner class with '+', so only classes nested
            // directly in DriveCommands can be found, and only in the executing assembly.
            var fullyQualifiedCmdClassName = string.Format("{0}+{1}", typeof(DriveCommands).FullName, cmdClassName);

            // For an unknown name, GetType returns null and CreateInstance throws
            // ArgumentNullException. The class found must have a public constructor taking one
            // IDriveCommandContext, and its instance must derive from MotionCommandBase for the
            // cast to succeed.
            MotionCommandBase cmd = (MotionCommandBase)Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(fullyQualifiedCmdClassName),
                                                                                 new Object[] { cmdContext });
            // Init runs only after the whole constructor chain has finished, so it sees the data
            // items that every subclass constructor created.
            cmd.Init();
            return cmd;
        }
        #endregion

        /// <summary>
        /// Base class of the drive commands, provides the busy and error state of the drive.
        /// </summary>
        protected abstract class DriveParameterCommandBase : MotionCommandBase
        {
            /// <summary>
            /// Bit values of the active-function word read from "DM041202". Several bits may be set
            /// at once; for example, 0x0006 means control optimization and mechanic identification
            /// are both active. A value of 0 means no listed function is active.
            /// </summary>
            [Flags]
            protected enum BusyFlags
            {
                // State presented by status control word
                MeasureCommutationOffset = 0x0001,        // measurement of commutation offset is active
                ControlOptimization      = 0x0002,        // control optimization is active
                MechanicIdentification   = 0x0004,        // mechanic identification is active
                ElectricalIdentification = 0x0008,        // electric identification is active
            }


            /// <summary>
            /// Both source items raise ValueChanged into UpdateState, so the command's state is
            /// re-evaluated whenever the drive reports a new active-function word or error flag.
            /// </summary>
            private readonly IJetDataItem<int> _drStatusActiveFunctions;
            /// <summary>
            /// Read through IsErrorPending. The commutation offset polling loop uses it to stop
            /// waiting as soon as the drive reports an error.
            /// </summary>
            private readonly IJetDataItem<bool> _drIsErrorPending;

            /// <summary>
            /// The same context that is passed to the base class, kept with its drive-specific type
            /// so subclasses can call drive operations such as ApplyBrake or
            /// StartCommutationOffsetMeasure.
            /// </summary>
            protected readonly IDriveCommandContext _deviceCommandContext;

            /// <summary>
            /// Each subclass states when the drive's activity allows it to run. Start, brake and
            /// calculation commands require DriveBusyState == 0, each cancel command requires its
            /// own flag to be set, and the trailing indicator resets and InitializeDevice return
            /// true.
            /// </summary>
            protected abstract bool IsBusyStateOk { get; }

            protected DriveParameterCommandBase(IDriveCommandContext cmdContext, int labelNo, int tooltipLabelNo, MotionOperatingStates execStates, bool execAsync=true)
                : base(cmdContext, labelNo, tooltipLabelNo, execStates, execAsync)
            {
                _deviceCommandContext = cmdContext;
                _drStatusActiveFunctions = CreateSourceDataItem<int>("DM041202");
                // The event arguments are ignored; UpdateState reads the current values itself.
                _drStatusActiveFunctions.ValueChanged += (obj, args) => UpdateState();
                _drIsErrorPending = CreateSourceDataItem<bool>("DM041204.0");
                _drIsErrorPending.ValueChanged += (obj, args) => UpdateState();
            }

            /// <summary>
            /// A command is operable only when both the base operating-state check and the
            /// subclass's busy rule pass. For example, a start command fails here while bit 0x0002
            /// is set, even if the base state is fine.
            /// </summary>
            protected override bool IsOpStateOK => base.IsOpStateOK && IsBusyStateOk;

            protected BusyFlags DriveBusyState
            {
                get
                {
                    // Refresh is called before every read, so each access, including each pass of
                    // the commutation polling loop on the worker thread, goes through the data
                    // item again instead of only using the value last delivered by ValueChanged.
                    _drStatusActiveFunctions.Refresh();
                    // The int is cast without masking, so any bit outside the four named flags
                    // stays in the value and also makes a comparison with 0 false.
                    return (BusyFlags) _drStatusActiveFunctions.Value;
                }
            }

            protected bool IsErrorPending
            {
                get
                {
                    // Refreshed in the same way as DriveBusyState before the flag is returned; it
                    // is read from the worker thread in the commutation polling loop.
                    _drIsErrorPending.Refresh();
                    return _drIsErrorPending.Value;
                }
            }

        }


        /// <summary>
        /// Resets the positive or negative trailing indicator.
        /// </summary>
        protected abstract class ResetTrailingIndicatorBase : DriveParameterCommandBase
        {
            /// <summary>
            /// None is passed for the trailing indicator resets, as it is for the brake, cancel and
            /// initialize commands; the start and calculation commands pass Disabled instead.
            /// </summary>
            private const MotionOperatingStates ExecStates = MotionOperatingStates.None;

            // min and max trailing indicator
            private readonly IJetDataItemInfo _drTrailingIndicator;

            /// <summary>
            /// positive selects the item: true selects "DM040404" and false selects "DM040405".
            /// ResetTrailingIndicators clears the same two items together.
            /// </summary>
            protected ResetTrailingIndicatorBase(IDriveCommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positive)
                : base(cmdContext, labelNo, tooltipLabelNo, ExecStates)
            {
                // Only the item info is fetched and no ValueChanged handler is attached to it, so
                // changes of the indicator itself do not re-run UpdateState.
                _drTrailingIndicator = cmdContext.GetDataItemInfo(positive ? "DM040404" : "DM040405");
            }

            /// <summary>
            /// A reset is allowed whatever functions the drive reports as active.
            /// </summary>
            protected override bool IsBusyStateOk => true;

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Writes 0 to the selected indicator through the execution context passed in, not
                // through the stored command context.
                cmdContext.Write(_drTrailingIndicator, 0);
            }
        }


        /// <summary>
        /// Resets the positive trailing indicator.
        /// </summary>
        protected class ResetTrailingIndicatorPositive : ResetTrailingIndicatorBase
        {
            /// <summary>
            /// The positive and negative variants and ResetTrailingIndicators all pass these same
            /// two label numbers.
            /// </summary>
            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = 7316;

            public ResetTrailingIndicatorPositive(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            {
            }
        }

        /// <summary>
        /// Resets the negative trailing indicator.
        /// </summary>
        protected class ResetTrailingIndicatorNegative : ResetTrailingIndicatorBase
        {
            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = 7316;

            public ResetTrailingIndicatorNegative(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            {
            }
        }

        /// <summary>
        /// Resets the negative and positive trailing indicator.
        /// </summary>
        protected class ResetTrailingIndicators : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;

            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = 7316;

            // min and max trailing indicator
            private readonly IJetDataItemInfo _trailingIndicatorMax;
            private readonly IJetDataItemInfo _trailingIndicatorMin;

            public ResetTrailingIndicators(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                // The same two items that the base class selects for positive ("DM040404") and
                // negative ("DM040405").
                _trailingIndicatorMax = cmdContext.GetDataItemInfo("DM040404");
                _trailingIndicatorMin = cmdContext.GetDataItemInfo("DM040405");
            }

            protected override bool IsBusyStateOk => true;

            /// <summary>
            /// Only forwards to the base class, so the enabled state comes entirely from the base
            /// logic, which includes the IsOpStateOK check.
            /// </summary>
            protected override void UpdateState()
            {
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The two writes happen one after the other; if the first write throws, the second
                // is not attempted.
                cmdContext.Write(_trailingIndicatorMax, 0);
                cmdContext.Write(_trailingIndicatorMin, 0);
            }
        }

        /// <summary>
        /// Applies the motor brake.
        /// </summary>
        protected class BrakeApply : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;

            private const int NameLabelNo = 2050;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<int> _brakeMode;
            private readonly IJetDataItem<int> _brakeState;

            public BrakeApply(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                _brakeMode = CreateSourceDataItem<int>("DM040201");
                _brakeState = CreateSourceDataItem<int>("DM040202");
            }

            /// <summary>
            /// The brake can be applied only while no drive function is active.
            /// </summary>
            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void UpdateState()
            {
                base.UpdateState();

                bool selectionAvailable = (_brakeMode.Value == 1); // manual brake operation
                // The CanExecute value set here replaces whatever base.UpdateState decided, so all
                // three conditions must hold. For example, online and operable with brake mode 2
                // gives false.
                var newCanExecute = IsOnline && IsOpStateOK && selectionAvailable;
                CanExecute = newCanExecute;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The brake call goes through the stored drive context; the cmdContext argument is
                // not used.
                _deviceCommandContext.ApplyBrake();
            }

        }

        /// <summary>
        /// Releases the motor brake.
        /// </summary>
        protected class BrakeRelease : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;

            private const int NameLabelNo = 2051;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<int> _brakeMode;
            private readonly IJetDataItem<int> _brakeState;

            public BrakeRelease(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                _brakeMode = CreateSourceDataItem<int>("DM040201");
                _brakeState = CreateSourceDataItem<int>("DM040202");
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void UpdateState()
            {
                base.UpdateState();

                bool selectionAvailable = (_brakeMode.Value == 1); // manual brake operation
                // A brake state of 0 counts as applied, so release is offered only in that state.
                // BrakeApply does not read the state and stays enabled whether or not the brake is
                // already applied.
                var isBrakeApplied = (_brakeState.Value == 0);
                // Example: online, operable, mode 1 and state 0 gives true; the same with state 1
                // gives false.
                var newCanExecute = IsOnline && IsOpStateOK && selectionAvailable && isBrakeApplied;
                CanExecute = newCanExecute;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.ReleaseBrake();
            }

        }


        /// <summary>
        /// Calculates the current controller settings.
        /// </summary>
        protected class CalculateCurrentControlSettings : DriveParameterCommandBase
        {
            // no user confirmation needed because just calculation is done

            private const bool requiresUI = true; // opens dialog

            /// <summary>
            /// Disabled is passed as the execution state and false as execAsync.
            /// </summary>
            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 7217;
            private const int TooltipLabelNo = 71299;

            public CalculateCurrentControlSettings(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void UpdateState()
            {
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Calls the same context method as ControlOptimization; the two commands differ in
                // their label and description.
                _deviceCommandContext.CalculateControllerParameters();
            }
        }


        /// <summary>
        /// Resets the motor parameters to the values of the selected motor.
        /// </summary>
        protected class ResetMotorParameters : DriveParameterCommandBase
        {
            // no user confirmation needed because just calculation is done

            private const bool requiresUI = true; // opens dialog

            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 7237;
            private const int TooltipLabelNo = -1;

            /// <summary>
            /// The drive type read from a virtual configuration item. It decides whether the
            /// alternative current, speed and torque values of the motor record are compared.
            /// </summary>
            private readonly IJetDataItem<string> _driveType;

            private readonly IJetDataItem<int> _motorType;
            private readonly IJetDataItem<double> _motorCommOffset;
            private readonly IJetDataItem<int> _motorPolePairs;
            private readonly IJetDataItem<double> _motorVoltageConstant;
            private readonly IJetDataItem<double> _motorInductance;
            private readonly IJetDataItem<double> _motorResistance;
            private readonly IJetDataItem<double> _motorRatedCurrent;
            private readonly IJetDataItem<double> _motorMaxCurrent;
            private readonly IJetDataItem<double> _motorRatedSpeed;
            private readonly IJetDataItem<double> _motorTorqueConstant;
            private readonly IJetDataItem<double> _motorRatedTorque;
            private readonly IJetDataItem<double> _motorThermalTimeConstant;

            public ResetMotorParameters(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");

                // In UpdateState, each motor item below is compared with one property of the Motor
                // record for the selected motor type.
                _motorType = CreateSourceDataItem<int>("DM041116");
                _motorCommOffset = CreateSourceDataItem<double>("DM040301");
                _motorPolePairs = CreateSourceDataItem<int>("DM041105");
                _motorVoltageConstant = CreateSourceDataItem<double>("DM041103");
                _motorInductance = CreateSourceDataItem<double>("DM041101");
                _motorResistance = CreateSourceDataItem<double>("DM041102");
                _motorRatedCurrent = CreateSourceDataItem<double>("DM041107");
                _motorMaxCurrent = CreateSourceDataItem<double>("DM041106");
                _motorRatedSpeed = CreateSourceDataItem<double>("DM041108");
                _motorTorqueConstant = CreateSourceDataItem<double>("DM041104");
                _motorRatedTorque = CreateSourceDataItem<double>("DM041109");
                _motorThermalTimeConstant = CreateSourceDataItem<double>("DM041118");
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            /// <summary>
            /// This method controls visibility rather than enablement. IsAvailable becomes true
            /// only when at least one drive value differs from the selected motor's record, and
            /// CanExecute follows whether the motor type item is editable. base.UpdateState is not
            /// called here.
            /// </summary>
            protected override void UpdateState()
            {
                // Stays false for motor types 500 and 0, and also when Motor.Get returns null, so
                // in those cases the command is hidden.
                Boolean resetRequired = false;
                // compare motor parameters with the values of the selected motor
                if (_motorType.Value != 500 && _motorType.Value != 0)
                {
                    Motor motor = Motor.Get(_motorType.Value);
                    DriveType driveType = DriveType.Get(_driveType.Value);
                    if (motor != null)
                    {
                        bool is400VDevice = MotionUtilities.Is400VDevice(driveType);
                        // Alternative values are used when the motor has them and its DC link
                        // voltage does not match the device class: a 400 V device with a 320 V
                        // motor, or any other device with a 560 V motor. Example: a 400 V device,
                        // DCLinkVoltage 320 and HasAlternativeSettings true gives true.
                        bool useAltMotorPara = motor.HasAlternativeSettings && ((is400VDevice && motor.DCLinkVoltage == 320) || (!(is400VDevice) && motor.DCLinkVoltage == 560));
                        // Each comparison ORs into resetRequired, so a single mismatch is enough.
                        // The last argument to AreEqual is 4 for most values and 5 for the torque
                        // constant and rated torque; pole pairs are compared without it.
                        resetRequired |= !NumberUtilities.AreEqual(_motorCommOffset.Value, motor.CommutationOffset, 4);
                        resetRequired |= !NumberUtilities.AreEqual(_motorPolePairs.Value, motor.PolePairs);
                        resetRequired |= !NumberUtilities.AreEqual(_motorVoltageConstant.Value, motor.VoltageConstant, 4);
                        resetRequired |= !NumberUtilities.AreEqual(_motorInductance.Value, motor.Inductance, 4);
                        resetRequired |= !NumberUtilities.AreEqual(_motorResistance.Value, motor.Resistance, 4);
                        resetRequired |= !NumberUtilities.AreEqual(_motorRatedCurrent.Value, useAltMotorPara ? motor.RatedCurrentAlt : motor.RatedCurrent, 4);
                        resetRequired |= !NumberUtilities.AreEqual(_motorMaxCurrent.Value, useAltMotorPara ? motor.MaxCurrentAlt : motor.MaxCurrent, 4);
                        resetRequired |= !NumberUtilities.AreEqual(_motorRatedSpeed.Value, useAltMotorPara ? motor.RatedSpeedAlt : motor.RatedSpeed, 4);
                        resetRequired |= !NumberUtilities.AreEqual(_motorTorqueConstant.Value, motor.TorqueConstant, 5);
                        resetRequired |= !NumberUtilities.AreEqual(_motorRatedTorque.Value, useAltMotorPara ? motor.RatedTorqueAlt : motor.RatedTorque, 5);
                        // The thermal time constant is compared only when the drive provides that
                        // item; otherwise it does not affect the result.
                        if (_motorThermalTimeConstant.IsAvailable)
                            resetRequired |= !NumberUtilities.AreEqual(_motorThermalTimeConstant.Value, motor.ThermalTimeConstant, 4);
                    }
                }
                // Whether the command can run depends only on the motor type being editable, not
                // on whether a reset is required.
                CanExecute = _motorType.CanEdit;
                IsAvailable = resetRequired;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    // Passes a setup data source built from cmdContext to
                    // AxisUtilities.SetMotorParameterJM1000.
                    AxisUtilities.SetMotorParameterJM1000(SetupDataSourceFactory.Create(cmdContext));
                }
                catch (Exception ex)
                {
                    // Any exception is shown to the user by its message only and is not rethrown,
                    // so the command returns normally after a failure.
                    ShowErrorDialog(ex.Message);
                }

            }

        }


        /// <summary>
        /// Calculates controller parameters like CalculateCurrentControlSettings, but chooses its
        /// description from the drive type.
        /// </summary>
        protected class ControlOptimization : DriveParameterCommandBase
        {
            // no user confirmation needed because just calculation is done

            private const bool requiresUI = true; // opens dialog

            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            /// <summary>
            /// Both descriptions are loaded once, when the class is first used, not on every
            /// UpdateState.
            /// </summary>
            private static readonly string lblCtrlOpt = MotionResources.Strings.GetString(81078);     // "Controller Optimization"
            private static readonly string lblCurrCtrlOpt = MotionResources.Strings.GetString(81077); // "Current Control Optimization"

            private readonly IJetDataItem<string> _driveType;


            public ControlOptimization(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void UpdateState()
            {
                // The description is chosen before base.UpdateState runs: the controller label for
                // Jet-Move 3xxx drive types, and the current-control label for all others.
                DriveType driveType = DriveType.Get(_driveType.Value);

                Description = driveType.IsJetMove3xxx ? lblCtrlOpt : lblCurrCtrlOpt;

                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.CalculateControllerParameters();
            }
        }


        /// <summary>
        /// Starts the commutation offset measurement and shows its progress dialog.
        /// </summary>
        protected class StartCommutationOffsetMeasurement : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            public StartCommutationOffsetMeasurement(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, false)
            {
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void UpdateState()
            {
                base.UpdateState();
            }

            /// <summary>
            /// Runs on the calling thread. It asks for confirmation, starts a worker that starts
            /// the measurement and polls until it ends, and shows a modal progress dialog while the
            /// worker runs. The method returns only after the dialog has closed.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                string lblStartCommOffset = MotionResources.Strings.GetString(8600);             // start commutation offset
                string msgStartOperationAndDisableManualMotion = MotionResources.Strings.GetString(8603);
                // Any answer other than Yes returns without touching the drive.
                if (ShowDialog(msgStartOperationAndDisableManualMotion, lblStartCommOffset, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                // Cancellation support is enabled so that CancelAsync can be called after the user
                // cancels the dialog.
                var worker = new BackgroundWorker {WorkerSupportsCancellation = true};

                worker.DoWork += (sender, e) =>
                {
                    // Motion control stays inactive for the whole measurement. The finally block
                    // below restores it even if starting or polling throws.
                    _deviceCommandContext.SetMotionControlInactive(true);

                    try
                    {
                        _deviceCommandContext.StartCommutationOffsetMeasure();

                        // Counts as busy while the commutation offset bit is set in the
                        // active-function word, regardless of the other bits.
                        Func<bool> IsBusy = () =>
                            DriveBusyState.HasFlag(BusyFlags.MeasureCommutationOffset);

                        // wait for end of busy
                        while (!worker.CancellationPending && !IsErrorPending && IsBusy())
                        {
                            // Polls every 250 ms. The loop ends at the first check where the user
                            // has cancelled, the drive reports an error, or the bit has cleared,
                            // so a cancel can take about one interval to end the loop.
                            Thread.Sleep(250);
                        }
                    }
                    finally
                    {
                        // Runs whether the loop ended normally or DoWork threw; an exception still
                        // reaches RunWorkerCompleted as e.Error.
                        _deviceCommandContext.SetMotionControlInactive(false);
                    }
                };

                worker.RunWorkerCompleted += (sender, e) =>
                {
                    // A failure inside DoWork is logged with the full exception and reported with
                    // a generic message. An error flag from the drive only ends the loop and does
                    // not set e.Error.
                    if (e.Error != null)
                    {
                        var errMsg = Properties.Resources.ErrorMsg_CommandExecutionFailed;
                        System.Diagnostics.Trace.TraceError(errMsg);
                        System.Diagnostics.Trace.WriteLine(e.Error);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, errMsg);
                    }
                };

                // start progress dialog
                var dlgSize = new Size(400, 125); // dialog size with DPI=96
                // The base size is multiplied by this factor and truncated. At a factor of 1.5,
                // the dialog becomes 600 x 187, since 125 * 1.5 = 187.5.
                var dpiFactor = RegistryHelper.GetAppliedDpiFactor();
                dlgSize.Width = (int) (dlgSize.Width * dpiFactor);
                dlgSize.Height = (int) (dlgSize.Height * dpiFactor);

                var msgStartOperation = Properties.Resources.Msg_MeasuringCommOffset;      // please wait while measuring
                var progressDialog = new DriveCommandProgressDialog
                {
                    StartPosition = FormStartPosition.CenterParent,
                    Text = lblStartCommOffset,
                    Message = msgStartOperation,
                    Size = dlgSize
                };

                // attach operation when dialog is open
                progressDialog.Shown += (sender, args) =>
                {
                    // The worker starts only once the dialog is shown, so its completion handler
                    // can never try to close a dialog that is not yet open.
                    worker.RunWorkerAsync();
                };

                // attach closing of dialog
                worker.RunWorkerCompleted += (sender, e) =>
                {
                    // close the dialog when the operation has ended; "Ignore" tells it apart from a cancel by the user
                    progressDialog.DialogResult = DialogResult.Ignore;
                    // Both completion handlers are attached to the same event, and handlers run in
                    // the order they were added. This one runs after the error handler, so an
                    // error message appears before the dialog closes.
                    progressDialog.Close();
                };

                // Only a Cancel result leads into the stop logic; a normal end closes the dialog
                // with Ignore and skips it.
                if (progressDialog.ShowDialog(cmdContext.OwnerWindow) == DialogResult.Cancel)
                {
                    try
                    {
                        try
                        {
                            // Asks the worker to stop; its loop sees CancellationPending at the
                            // next poll, and the finally block then reactivates motion control. A
                            // failure here is only traced, so the stop request below is still
                            // sent.
                            worker.CancelAsync();
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.WriteLine(ex.ToString());
                        }
                        // Tells the drive itself to stop the measurement; cancelling the worker
                        // alone would only stop the waiting.
                        _deviceCommandContext.StopCommutationOffsetMeasure();
                    }
                    catch (Exception ex)
                    {
                        // If stopping fails, the user is told that cancelling failed, and the
                        // exception message is only traced.
                        var errMsg = Properties.Resources.Msg_CancellingOperationFailed;
                        System.Diagnostics.Trace.TraceError(errMsg);
                        System.Diagnostics.Trace.WriteLine(ex.Message);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, errMsg);
                    }

                }



            }
        }


        /// <summary>
        /// Cancels the commutation offset measurement.
        /// </summary>
        protected class CancelCommutationOffsetMeasurement : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;

            private const int NameLabelNo = 80001;
            private const int TooltipLabelNo = -1;

            public CancelCommutationOffsetMeasurement(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
            }

            /// <summary>
            /// Enabled only while the commutation offset bit is set, that is, while a measurement
            /// is running.
            /// </summary>
            protected override bool IsBusyStateOk => DriveBusyState.HasFlag(BusyFlags.MeasureCommutationOffset);

            protected override void UpdateState()
            {
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.StopCommutationOffsetMeasure();
            }
        }


        /// <summary>
        /// Starts the mechanic identification after confirmation by the user.
        /// </summary>
        protected class StartMechanicIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 100011;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<string> _driveType;

            public StartMechanicIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void UpdateState()
            {
                var driveType = DriveType.Get(_driveType.Value);
                // Hidden for all drive types other than Jet-Move 3xxx. IsAvailable is set before
                // base.UpdateState runs.
                IsAvailable = driveType.IsJetMove3xxx;

                base.UpdateState();
            }

            /// <summary>
            /// Unlike the commutation measurement, no progress dialog is shown and nothing waits
            /// for the identification to end; the method returns right after starting the worker.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                var lblStartOperation = MotionResources.Strings.GetString(100010);    // Start Mechanic Identification
                var askStartOperation = MotionResources.Strings.GetString(100012);

                if (ShowDialog(askStartOperation, lblStartOperation, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                // The three limits are read from virtual command parameter items. An item that is
                // not an IJetDataItem<double> makes the cast throw before the worker starts.
                IJetDataItem<double> paramSpeedLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.SpeedLimit");
                IJetDataItem<double> paramTorqueLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.TorqueLimit");
                IJetDataItem<double> paramStiffness = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.Stiffness");

                var worker = new BackgroundWorker();

                // start command execution (returns immediatly)
                // and start checking busy-state of device
                worker.DoWork += (sender, e) =>
                {
                    // The Value properties are read on the worker thread when DoWork runs, not at
                    // the moment the user confirmed.
                    _deviceCommandContext.StartMechanicIdentification(paramSpeedLimit.Value, paramTorqueLimit.Value, paramStiffness.Value);
                };

                worker.RunWorkerCompleted += (sender, e) =>
                {
                    // An exception from the start call arrives here as e.Error and is logged and
                    // reported with the generic failure message.
                    if (e.Error != null)
                    {
                        var errMsg = Properties.Resources.ErrorMsg_CommandExecutionFailed;
                        System.Diagnostics.Trace.TraceError(errMsg);
                        System.Diagnostics.Trace.WriteLine(e.Error);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, errMsg);
                    }
                };

                worker.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Starts the mechanic identification with the parameters entered in a dialog.
        /// </summary>
        protected class StartMechanicIdentificationDebug : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<string> _driveType;

            public StartMechanicIdentificationDebug(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // Any result other than true returns here, and the three parameters are read only
                // after the dialog has closed.
                var isPropertiesChanged = StartMechanicIdentificationDialog.ShowDialog(OwnerWindow, cmdContext);
                if (isPropertiesChanged == false)
                    return;

                IJetDataItem<double> paramSpeedLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.SpeedLimit");
                IJetDataItem<double> paramTorqueLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.TorqueLimit");
                IJetDataItem<double> paramStiffness = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.Stiffness");

                var worker = new BackgroundWorker();

                // start command execution (returns immediatly)
                // and start checking busy-state of device
                worker.DoWork += (sender, e) =>
                {
                    // The same start call as StartMechanicIdentification. This class has no
                    // UpdateState override, so unlike that class it is not hidden for any drive
                    // type.
                    _deviceCommandContext.StartMechanicIdentification(paramSpeedLimit.Value, paramTorqueLimit.Value, paramStiffness.Value);
                };

                worker.RunWorkerCompleted += (sender, e) =>
                {
                    if (e.Error != null)
                    {
                        var errMsg = Properties.Resources.ErrorMsg_CommandExecutionFailed;
                        System.Diagnostics.Trace.TraceError(errMsg);
                        System.Diagnostics.Trace.WriteLine(e.Error);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, errMsg);
                    }
                };

                worker.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Cancel the mechanic identification.
        /// </summary>
        protected class CancelMechanicIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;

            private const int NameLabelNo = 80001;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<string> _driveType;

            public CancelMechanicIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            /// <summary>
            /// Enabled only while the mechanic identification bit is set.
            /// </summary>
            protected override bool IsBusyStateOk => DriveBusyState.HasFlag(BusyFlags.MechanicIdentification);

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.StopMechanicIdentification();
            }
        }


        /// <summary>
        /// Starts the electrical identification after confirmation by the user.
        /// </summary>
        protected class StartElectricalIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;

            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            public StartElectricalIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
            }

            protected override bool IsBusyStateOk => DriveBusyState == 0;

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The dialog title is this literal text, while the question reuses the resource
                // string 8603 that the commutation offset start also uses.
                const string textStartOperation = "*** Electrical Identification";
                var askStartOperation = MotionResources.Strings.GetString(8603);

                if (ShowDialog(askStartOperation, textStartOperation, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                var worker = new BackgroundWorker();

                // start command execution (returns immediatly)
                // and start checking busy-state of device
                worker.DoWork += (sender, e) =>
                {
                    // Starts the identification and returns; nothing in this command polls for its
                    // end.
                    _deviceCommandContext.StartElectricIdentification();
                };

                worker.RunWorkerCompleted += (sender, e) =>
                {
                    if (e.Error != null)
                    {
                        var errMsg = Properties.Resources.ErrorMsg_CommandExecutionFailed;
                        System.Diagnostics.Trace.TraceError(errMsg);
                        System.Diagnostics.Trace.WriteLine(e.Error);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, errMsg);
                    }
                };

                worker.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Cancel the electrical identification.
        /// </summary>
        protected class CancelElectricalIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.None;

            private const int NameLabelNo = 80001;
            private const int TooltipLabelNo = -1;

            public CancelElectricalIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES)
            {
            }

            /// <summary>
            /// Enabled only while the electrical identification bit is set.
            /// </summary>
            protected override bool IsBusyStateOk => DriveBusyState.HasFlag(BusyFlags.ElectricalIdentification);

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.StopElectricIdentification();
            }
        }


        /// <summary>
        /// Initialize the device.
        /// </summary>
        protected class InitializeDevice : DriveParameterCommandBase
        {
            private const MotionOperatingStates ExecStates = MotionOperatingStates.None;

            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            public InitializeDevice(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
            }

            /// <summary>
            /// No busy rule applies, so initialization is offered whatever functions the drive
            /// reports as active; false is passed as execAsync.
            /// </summary>
            protected override bool IsBusyStateOk => true;

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.InitializeDevice();
            }
        }
    }
}
