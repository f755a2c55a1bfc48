/*
 * Defines a fixed set of drive setup commands, each identified by a string, and a factory that
 * creates a command object from its string by reflection. The static constructor builds each id as
 * "DM" followed by the name of a nested class and collects all ids into a read-only list for
 * CommandList. CreateCommand reverses that mapping: it strips the prefix, finds the nested type,
 * constructs it with the context and calls Init. Every concrete command derives, directly or
 * through ResetTrailingIndicatorBase, from DriveParameterCommandBase. That base re-evaluates state
 * whenever the drive's active-functions or error item changes, and it adds each command's own busy
 * check to the operating-state check. Most commands then write zeros to data items or make one
 * call on the IDriveCommandContext; the longer identification and measurement runs ask for
 * confirmation and do the device work on a BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using Solnolia.Common;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Setup;
using Solnolia.Controls;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Controls.MC.JM1xxx;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Motion.Properties;
using ControlResources = Solnolia.Controls.Properties.Resources;
// ReSharper disable InconsistentNaming

namespace Solnolia.Motion.Setup
{
    /// <summary>
    /// Holds the command ids as static strings and nests one class per command. The nesting
    /// matters: CreateCommand finds each command type as a nested member of this class.
    /// </summary>
    internal class DriveCommands
    {
        /// <summary>
        /// Each id is "DM" plus the nested class name, set by the static constructor, so renaming a
        /// nested class changes its id. Field names and class names do not always match:
        /// CmdStartMechanicalIdentification, for example, maps to the class
        /// StartMechanicIdentification.
        /// </summary>
        public static readonly string CmdResetTrailingIndicatorNegative;
        public static readonly string CmdResetTrailingIndicatorPositive;
        public static readonly string CmdResetTrailingIndicators;
        public static readonly string CmdBrakeApply;
        public static readonly string CmdBrakeRelease;
        public static readonly string CmdCalculateCurrentControlSettings;
        public static readonly string CmdResetMotorParameters;
        public static readonly string CmdControlOptimization;
        public static readonly string CmdStartCommutationOffsetMeasurement;
        public static readonly string CmdCancelCommutationOffsetMeasurement;
        public static readonly string CmdStartMechanicalIdentification;
        public static readonly string CmdStartMechanicalIdentificationDebug;
        public static readonly string CmdCancelMechanicIdentification;
        public static readonly string CmdStartElectricalIdentification;
        public static readonly string CmdCancelElectricalIdentification;
        public static readonly string CmdResetStateActiveFunctions;
        public static readonly string CmdResetStateFinishedFunctions;
        public static readonly string CmdInitializeDevice;

        /// <summary>
        /// Runs once before any static member is first used, so the ids and cmdList are set before
        /// CommandList or CreateCommand is read. Using typeof(...).Name keeps each id in step with
        /// its class; for example, BrakeApply gives "DMBrakeApply".
        /// </summary>
        static DriveCommands()
        {
            CmdResetTrailingIndicatorNegative = "DM" + typeof(ResetTrailingIndicatorNegative).Name;
            CmdResetTrailingIndicatorPositive = "DM" + typeof(ResetTrailingIndicatorPositive).Name;
            CmdResetTrailingIndicators = "DM" + typeof(ResetTrailingIndicators).Name;
            CmdBrakeApply = "DM" + typeof(BrakeApply).Name;
            CmdBrakeRelease = "DM" + typeof(BrakeRelease).Name;
            CmdCalculateCurrentControlSettings = "DM" + typeof(CalculateCurrentControlSettings).Name;
            CmdResetMotorParameters = "DM" + typeof(ResetMotorParameters).Name;
            CmdControlOptimization = "DM" + typeof(ControlOptimization).Name;
            CmdStartCommutationOffsetMeasurement = "DM" + typeof(StartCommutationOffsetMeasurement).Name;
            CmdCancelCommutationOffsetMeasurement = "DM" + typeof(CancelCommutationOffsetMeasurement).Name;
            CmdStartMechanicalIdentification = "DM" + typeof(StartMechanicIdentification).Name;
            CmdStartMechanicalIdentificationDebug = "DM" + typeof(StartMechanicIdentificationDebug).Name;
            CmdCancelMechanicIdentification = "DM" + typeof(CancelMechanicIdentification).Name;
            CmdStartElectricalIdentification = "DM" + typeof(StartElectricalIdentification).Name;
            CmdCancelElectricalIdentification = "DM" + typeof(CancelElectricalIdentification).Name;
            CmdResetStateActiveFunctions = "DM" + typeof(ResetStateActiveFunctions).Name;
            CmdResetStateFinishedFunctions = "DM" + typeof(ResetStateFinishedFunctions).Name;
            CmdInitializeDevice = "DM" + typeof(InitializeDevice).Name;

            // The list order is the order in which CommandList enumerates. It contains all
            // eighteen ids, each once.
            var cmds = new List<string>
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
                    CmdResetStateActiveFunctions,
                    CmdResetStateFinishedFunctions,
                    CmdInitializeDevice
                };

            // AsReadOnly wraps the list, so callers of CommandList cannot add or remove ids
            // through the returned reference.
            cmdList = cmds.AsReadOnly();
        }

        private static readonly IEnumerable<string> cmdList;
        public static IEnumerable<string> CommandList { get { return cmdList; } }

        /// <summary>
        /// Turns an id back into a command. For "DMBrakeApply", Substring(2) gives "BrakeApply",
        /// which is joined to this class's full name with '+', the reflection separator for nested
        /// types. The id's prefix is not checked. An id shorter than two characters makes Substring
        /// throw. A name with no matching nested type yields a null type, and
        /// Activator.CreateInstance then throws.
        /// </summary>
        public static IMotionSetupCommand CreateCommand(string cmdId, IDriveCommandContext cmdContext)
        {
            var targetCmdId = cmdId.Substring(2);
            var typeName = string.Format("{0}+{1}", typeof(DriveCommands).FullName, targetCmdId);
            // Assembly.GetType finds non-public types too, so the protected nested classes are
            // found even though they are not visible to callers.
            var type = Assembly.GetExecutingAssembly().GetType(typeName);
            // The constructor is chosen by argument type. Each concrete command declares a public
            // constructor that takes only the context, and the cast requires the result to derive
            // from MotionCommandBase.
            var result = (MotionCommandBase) Activator.CreateInstance(type, cmdContext);
            // Init is called only after the whole constructor chain has run, so any work it does
            // can use the data items that subclass constructors created.
            result.Init();
            return result;
        }

        /// <summary>
        /// Shared base for all commands. It watches two drive values and adds a busy check on top
        /// of the operating-state check. Subclasses supply IsBusyStateOk and their own
        /// ExecuteCommand.
        /// </summary>
        protected abstract class DriveParameterCommandBase : MotionCommandBase
        {
            /// <summary>
            /// Bit flags read from the active-functions value, and several can be set at once:
            /// 0x05, for example, is both MeasureCommutationOffset and MechanicIdentification.
            /// Commands that test DriveBusyState == 0 compare the whole value, so any set bit,
            /// named here or not, blocks them.
            /// </summary>
            [Flags]
            protected enum BusyFlags
            {
                MeasureCommutationOffset = 0x01,
                ControlOptimization = 0x02,
                MechanicIdentification = 0x04,
                ElectricalIdentification = 0x08
            }

            /// <summary>
            /// Both items route their ValueChanged events into UpdateState, so command state
            /// follows changes on the drive without polling.
            /// </summary>
            private readonly IJetDataItem<int> _drStatusActiveFunctions;
            private readonly IJetDataItem<bool> _drIsErrorPending;
            /// <summary>
            /// Kept with its drive-specific type because ExecuteCommand only receives an
            /// ICommandContext. The brake, identification, measurement and initialization calls
            /// need this interface.
            /// </summary>
            protected readonly IDriveCommandContext _deviceCommandContext;
            /// <summary>
            /// Most commands require the whole busy value to be 0. The three cancel commands
            /// require their own bit to be set. The trailing-indicator commands, the two
            /// state-reset commands and InitializeDevice accept any state.
            /// </summary>
            protected abstract bool IsBusyStateOk { get; }

            protected DriveParameterCommandBase(
                IDriveCommandContext cmdContext,
                int labelNo, int tooltipLabelNo,
                MotionOperatingStates execStates,
                bool execAsync = true)
                : base(cmdContext, labelNo, tooltipLabelNo, execStates, execAsync)
            {
                _deviceCommandContext = cmdContext;
                // The handlers call the virtual UpdateState, so a change in active functions is
                // handled by whichever override the subclass provides.
                _drStatusActiveFunctions = CreateSourceDataItem<int>("DM041202");
                _drStatusActiveFunctions.ValueChanged += ((obj, args) => UpdateState());
                // The same wiring applies to the error item, so a change in the pending-error bit
                // also re-runs UpdateState.
                _drIsErrorPending = CreateSourceDataItem<bool>("DM041204.0");
                _drIsErrorPending.ValueChanged += ((obj, args) => UpdateState());
            }

            /// <summary>
            /// Combines the base operating-state check with IsBusyStateOk. Any subclass that reads
            /// IsOpStateOK, as BrakeApply and BrakeRelease do, therefore respects its busy rule as
            /// well.
            /// </summary>
            protected override bool IsOpStateOK
            {
                get
                {
                    return base.IsOpStateOK && IsBusyStateOk;
                }
            }

            /// <summary>
            /// Refreshes before reading, so the flags reflect the drive at the moment of the call
            /// rather than the last change event. This matters because
            /// StartCommutationOffsetMeasurement polls this getter from a worker thread. The int is
            /// cast directly, so bits outside the named flags are kept.
            /// </summary>
            protected BusyFlags DriveBusyState
            {
                get
                {
                    _drStatusActiveFunctions.Refresh();
                    var result = (BusyFlags) _drStatusActiveFunctions.Value;
                    return result;
                }
            }

            /// <summary>
            /// Uses the same refresh-then-read pattern for the error bit. The commutation
            /// measurement loop stops waiting as soon as this becomes true.
            /// </summary>
            protected bool IsErrorPending
            {
                get
                {
                    _drIsErrorPending.Refresh();
                    var result = _drIsErrorPending.Value;
                    return result;
                }
            }
        }

        /// <summary>
        /// Writes zero to one trailing indicator item, chosen once at construction by the positive
        /// flag: true selects DM040404 and false selects DM040405. EXEC_STATES is the zero value of
        /// MotionOperatingStates, whereas the measurement commands pass Disabled.
        /// </summary>
        protected abstract class ResetTrailingIndicatorBase : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = 0;

            private readonly IJetDataItemInfo _drTrailingIndicator;

            protected ResetTrailingIndicatorBase(IDriveCommandContext cmdContext, int labelNo, int tooltipLabelNo, bool positive)
                : base(cmdContext, labelNo, tooltipLabelNo, EXEC_STATES, true)
            {
                _drTrailingIndicator = cmdContext.GetDataItemInfo(positive ? "DM040404" : "DM040405");
            }

            /// <summary>
            /// Accepts any busy state, so an indicator can be reset while other drive functions are
            /// active.
            /// </summary>
            protected override bool IsBusyStateOk { get { return true; } }

            /// <summary>
            /// Writes through the context passed to ExecuteCommand, not through
            /// _deviceCommandContext.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                cmdContext.Write(_drTrailingIndicator, 0);
            }
        }

        /// <summary>
        /// Differs from ResetTrailingIndicatorNegative only in passing true to the base, which
        /// selects DM040404. Both variants use the same label numbers.
        /// </summary>
        protected class ResetTrailingIndicatorPositive : ResetTrailingIndicatorBase
        {
            private const int NameLabelNo = 7317;       //Reset Txd Range Counter
            private const int TooltipLabelNo = 7316;    //bttn7316

            public ResetTrailingIndicatorPositive(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, true)
            {
            }
        }

        protected class ResetTrailingIndicatorNegative : ResetTrailingIndicatorBase
        {
            private const int NameLabelNo = 7317;       //Reset Txd Range Counter
            private const int TooltipLabelNo = 7316;    //bttn7316

            public ResetTrailingIndicatorNegative(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, false)
            {
            }
        }

        /// <summary>
        /// Clears both indicators in one execution: DM040404 first, then DM040405. These are the
        /// same two items that the single-side commands choose between.
        /// </summary>
        protected class ResetTrailingIndicators : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = 0;
            private const int NameLabelNo = 7317;       //Reset Txd Range Counter
            private const int TooltipLabelNo = 7316;    //bttn7316
            
            private readonly IJetDataItemInfo _trailingIndicatorMax;
            private readonly IJetDataItemInfo _trailingIndicatorMin;

            public ResetTrailingIndicators(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
                _trailingIndicatorMax = cmdContext.GetDataItemInfo("DM040404");
                _trailingIndicatorMin = cmdContext.GetDataItemInfo("DM040405");
            }

            protected override bool IsBusyStateOk { get { return true; } }

            protected override void UpdateState()
            {
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // The two writes are separate calls, so if the first one throws, the second is
                // never attempted.
                cmdContext.Write(_trailingIndicatorMax, 0);
                cmdContext.Write(_trailingIndicatorMin, 0);
            }
        }

        /// <summary>
        /// Offered only when the drive is online, the operating-state and busy checks pass, brake
        /// mode reads 1 and brake state reads 1. Execution is handed to the device context.
        /// </summary>
        protected class BrakeApply : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = 0;
            private const int NameLabelNo = 2050;   //Apply brake
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<int> _brakeMode;
            private readonly IJetDataItem<int> _brakeState;

            public BrakeApply(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
                _brakeMode = CreateSourceDataItem<int>("DM040201");
                _brakeState = CreateSourceDataItem<int>("DM040202");
            }

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            /// <summary>
            /// Calls base.UpdateState first and then overwrites CanExecute, so the brake conditions
            /// below decide the final value. The two brake items are read without the Refresh call
            /// that the busy and error getters use.
            /// </summary>
            protected override void UpdateState()
            {
                base.UpdateState();
                // Example: with mode 1 and state 1, BrakeApply is executable; with mode 1 and
                // state 0, only BrakeRelease is. Under the same other conditions, the two commands
                // are never both executable.
                var isManualMode = _brakeMode.Value == 1;
                var isBrakeReleased = _brakeState.Value == 1;
                CanExecute = IsOnline && IsOpStateOK && isManualMode && isBrakeReleased;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.ApplyBrake();
            }
        }

        /// <summary>
        /// Mirror of BrakeApply. It needs brake mode 1 and brake state 0, and it calls ReleaseBrake
        /// on the device context.
        /// </summary>
        protected class BrakeRelease : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = 0;
            private const int NameLabelNo = 2051;   //Release brake
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<int> _brakeMode;
            private readonly IJetDataItem<int> _brakeState;

            public BrakeRelease(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
                _brakeMode = CreateSourceDataItem<int>("DM040201");
                _brakeState = CreateSourceDataItem<int>("DM040202");
            }

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            protected override void UpdateState()
            {
                base.UpdateState();
                var isManualMode = _brakeMode.Value == 1;
                var isBrakeApplied = _brakeState.Value == 0;
                CanExecute = IsOnline && IsOpStateOK && isManualMode && isBrakeApplied;
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.ReleaseBrake();
            }
        }

        /// <summary>
        /// Runs only in the Disabled operating state with no busy bits set, and passes execAsync
        /// false to the base. ExecuteCommand makes the same device call as ControlOptimization; the
        /// two differ in labels and description.
        /// </summary>
        protected class CalculateCurrentControlSettings : DriveParameterCommandBase
        {
            private const bool requiresUI = true;

            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 7217;       //Calculate current control settings
            private const int TooltipLabelNo = 71299;

            public CalculateCurrentControlSettings(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
            }

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            protected override void UpdateState()
            {
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.CalculateControllerParameters();
            }
        }

        /// <summary>
        /// Offers to reset the drive's motor values to those that Motor.Get returns for the
        /// configured motor type. It is made available only when at least one stored value differs
        /// from them.
        /// </summary>
        protected class ResetMotorParameters : DriveParameterCommandBase
        {
            private const bool requiresUI = true;

            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 7237;
            private const int TooltipLabelNo = -1;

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

            protected override bool IsBusyStateOk
            {
                get { return DriveBusyState == 0; }
            }

            /// <summary>
            /// Does not call base.UpdateState. CanExecute depends only on whether the motor type
            /// item can be edited, and IsAvailable only on the comparison below. isAvail starts
            /// false and each mismatch ORs in true, so a single differing value is enough. Motor
            /// types 500 and 0, and any type for which Motor.Get returns null, leave it false.
            /// </summary>
            protected override void UpdateState()
            {
                var isAvail = false;

                if (_motorType.Value != 500 && _motorType.Value != 0)
                {
                    var motorData = Motor.Get(_motorType.Value);
                    // The drive type is resolved before the motorData null check, but it is only
                    // used inside that check, to choose between the normal and alternative values.
                    var driveType = DriveType.Get(_driveType.Value);
                    if (motorData != null)
                    {
                        var is400VDevice = MotionUtilities.Is400VDevice(driveType);
                        // Example: if Is400VDevice is true and the motor data lists a DC link
                        // voltage of 320, the ...Alt values are used for rated current, max
                        // current, rated speed and rated torque. On a device that is not 400 V,
                        // the same motor uses them only if it lists 560. Motors without
                        // alternative settings always compare against the normal values.
                        var hasAltParams = motorData.HasAlternativeSettings &&
                                           ((is400VDevice && motorData.DCLinkVoltage == 320) ||
                                           (!is400VDevice && motorData.DCLinkVoltage == 560));
                        // AreEqual takes 4 as its last argument for most values and 5 for torque
                        // constant and rated torque. Pole pairs are compared as integers without
                        // that argument.
                        isAvail |= !NumberUtilities.AreEqual(_motorCommOffset.Value, motorData.CommutationOffset, 4);
                        isAvail |= !NumberUtilities.AreEqual(_motorPolePairs.Value, motorData.PolePairs);
                        isAvail |= !NumberUtilities.AreEqual(_motorVoltageConstant.Value, motorData.VoltageConstant, 4);
                        isAvail |= !NumberUtilities.AreEqual(_motorInductance.Value, motorData.Inductance, 4);
                        isAvail |= !NumberUtilities.AreEqual(_motorResistance.Value, motorData.Resistance, 4);
                        isAvail |= !NumberUtilities.AreEqual(_motorRatedCurrent.Value, hasAltParams ? motorData.RatedCurrentAlt : motorData.RatedCurrent, 4);
                        isAvail |= !NumberUtilities.AreEqual(_motorMaxCurrent.Value, hasAltParams ? motorData.MaxCurrentAlt : motorData.MaxCurrent, 4);
                        isAvail |= !NumberUtilities.AreEqual(_motorRatedSpeed.Value, hasAltParams ? motorData.RatedSpeedAlt : motorData.RatedSpeed, 4);
                        isAvail |= !NumberUtilities.AreEqual(_motorTorqueConstant.Value, motorData.TorqueConstant, 5);
                        isAvail |= !NumberUtilities.AreEqual(_motorRatedTorque.Value, hasAltParams ? motorData.RatedTorqueAlt : motorData.RatedTorque, 5);
                        // The thermal time constant is compared only when its item is available.
                        // Drives without that item are judged on the other ten values.
                        if (_motorThermalTimeConstant.IsAvailable)
                        {
                            isAvail |= !NumberUtilities.AreEqual(_motorThermalTimeConstant.Value, motorData.ThermalTimeConstant, 4);
                        }
                    }
                }

                CanExecute = _motorType.CanEdit;
                IsAvailable = isAvail;
            }

            /// <summary>
            /// Builds a data source from the execution context and hands the whole reset to
            /// AxisUtilities.SetMotorParameterJM1000. Any exception is shown to the user as an
            /// error dialog instead of being passed on.
            /// </summary>
            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                try
                {
                    AxisUtilities.SetMotorParameterJM1000(SetupDataSourceFactory.Create(cmdContext));
                }
                catch (Exception ex)
                {
                    ShowErrorDialog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Makes the same device call as CalculateCurrentControlSettings. Only its Description
        /// changes, depending on the drive family.
        /// </summary>
        protected class ControlOptimization : DriveParameterCommandBase
        {
            private const bool requiresUI = true;

            private const MotionOperatingStates ExecStates = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 40040;      //Optimization f. current Control
            private const int TooltipLabelNo = -1;

            /// <summary>
            /// Both labels are loaded once, when the class is first used, and are shared by every
            /// instance.
            /// </summary>
            private static readonly string lblCtrlOpt = MotionResources.Strings.GetString(81078);
            private static readonly string lblCurrCtrlOpt = MotionResources.Strings.GetString(81077);

            private readonly IJetDataItem<string> _driveType;

            public ControlOptimization(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            /// <summary>
            /// Sets Description before calling the base update. Drives whose DriveType reports
            /// IsJetMove3xxx get label 81078; all others get 81077.
            /// </summary>
            protected override void UpdateState()
            {
                var driveType = DriveType.Get(_driveType.Value);
                Description = driveType.IsJetMove3xxx ? lblCtrlOpt : lblCurrCtrlOpt;
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.CalculateControllerParameters();
            }
        }


        /// <summary>
        /// The only command that waits for the drive. It asks for confirmation, starts the
        /// measurement on a BackgroundWorker and polls the busy flags until the measurement bit
        /// clears. Meanwhile a modal progress dialog stays open until the worker finishes or the
        /// user cancels.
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

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            protected override void UpdateState()
            {
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                var strTitle = MotionResources.Strings.GetString(8600);
                var strMessage = MotionResources.Strings.GetString(8603);
                // Any answer other than Yes, including closing the message box, ends the command
                // without contacting the drive.
                if (ShowDialog(strMessage, strTitle, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                // WorkerSupportsCancellation must be true for the CancelAsync call below; without
                // it, CancelAsync throws InvalidOperationException.
                var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                // The start call and the polling both run on a thread-pool thread. DriveBusyState
                // and IsErrorPending therefore refresh their items on that thread.
                worker.DoWork += (sender, e) =>
                {
                    _deviceCommandContext.StartCommutationOffsetMeasure();
                    Func<bool> IsCommutationOffsetMeasurementBusy = () =>
                    {
                        var state = (BusyFlags)DriveBusyState;
                        return state.HasFlag(BusyFlags.MeasureCommutationOffset);
                    };
                    // Checks every 250 ms and stops on the first of three conditions: cancellation
                    // was requested, an error is pending on the drive, or the
                    // MeasureCommutationOffset bit has cleared. Example: if the bit stays set for
                    // 2 s with no error, the loop sleeps about eight times. If the bit is already
                    // clear at the first check, the loop ends at once.
                    while (!worker.CancellationPending &&
                           !IsErrorPending &&
                           IsCommutationOffsetMeasurementBusy())
                    {
                        Thread.Sleep(250);
                    }
                };
                // Completion handlers run in the order they were attached: first this error
                // report, then the handler that closes the progress dialog. RunWorkerAsync is
                // called from the dialog's Shown handler on the UI thread, so these handlers run
                // there too. e.Error holds any exception thrown in DoWork.
                worker.RunWorkerCompleted += ((sender, e) =>
                {
                    if (e.Error != null)
                    {
                        var message = ControlResources.ErrorMsg_CommandExecutionFailed;
                        Trace.TraceError(message);
                        Trace.WriteLine(e.Error);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, message);
                    }
                });

                // The base size 400 x 125 is scaled by the applied DPI factor. With a factor of
                // 1.5, the result is 600 x 187, because the cast truncates 187.5.
                var dlgSize = new Size(400, 125);
                var dpiFactor = RegistryHelper.GetAppliedDpiFactor();
                dlgSize.Width = (int)(dlgSize.Width * dpiFactor);
                dlgSize.Height = (int)(dlgSize.Height * dpiFactor);
                
                var progressMessage = Resources.Msg_MeasuringCommOffset;
                var progressDialog = new DriveCommandProgressDialog
                {
                    StartPosition = FormStartPosition.CenterParent,
                    Text = strTitle,
                    Message = progressMessage,
                    Size = dlgSize
                };
                // Starting the worker in Shown, rather than before ShowDialog, ensures the worker
                // cannot finish and try to close the dialog before the dialog is on screen.
                progressDialog.Shown += ((sender, args) =>
                {
                    worker.RunWorkerAsync();
                });

                // Setting DialogResult to Ignore makes the result differ from Cancel, so the stop
                // call below is skipped after a normal finish.
                worker.RunWorkerCompleted += ((sender, e) =>
                {
                    progressDialog.DialogResult = DialogResult.Ignore;
                    progressDialog.Close();
                });

                // ShowDialog blocks here until the dialog closes, either through the completion
                // handler or from the dialog itself.
                var result = progressDialog.ShowDialog(cmdContext.OwnerWindow);
                // On Cancel, the worker is asked to stop first, so its loop exits at its next
                // check; then the drive is told to stop measuring. If CancelAsync fails, the
                // failure is only traced and the stop call still happens. If the stop call fails,
                // the failure is traced and shown as an error.
                if (result == DialogResult.Cancel)
                {
                    try
                    {
                        try
                        {
                            worker.CancelAsync();
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(e.ToString());
                        }
                        _deviceCommandContext.StopCommutationOffsetMeasure();
                    }
                    catch (Exception e)
                    {
                        var errorMessage = Resources.Msg_CancellingOperationFailed;
                        Trace.TraceError(errorMessage);
                        Trace.WriteLine(e.Message);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, errorMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Usable only while the MeasureCommutationOffset bit is set: an active-functions value of
        /// 0x03 qualifies, while 0x02 does not. Execution tells the device to stop the measurement.
        /// </summary>
        protected class CancelCommutationOffsetMeasurement : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = 0;
            private const int NameLabelNo = 80001;      //Cancel
            private const int TooltipLabelNo = -1;

            public CancelCommutationOffsetMeasurement(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
            }

            protected override bool IsBusyStateOk { get { return ((BusyFlags)DriveBusyState).HasFlag(BusyFlags.MeasureCommutationOffset); } }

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
        /// Available only on drives whose DriveType reports IsJetMove3xxx. After confirmation, it
        /// starts identification in the background with three command parameters and does not wait
        /// for it to finish.
        /// </summary>
        protected class StartMechanicIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 100011;     //Start identification of mech. parameters
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<string> _driveType;

            public StartMechanicIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            /// <summary>
            /// IsAvailable is set from the drive family before base.UpdateState runs.
            /// </summary>
            protected override void UpdateState()
            {
                var driveType = DriveType.Get(_driveType.Value);
                IsAvailable = driveType.IsJetMove3xxx;
                base.UpdateState();
            }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                var strTitle = MotionResources.Strings.GetString(100010);
                var strMessage = MotionResources.Strings.GetString(100012);
                if (ShowDialog(strMessage, strTitle, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                // The explicit casts require each item to be an IJetDataItem<double>; an item of
                // another type throws InvalidCastException here, before the worker starts. The
                // values themselves are read inside DoWork, so the worker uses whatever the items
                // hold when it runs.
                var paramSpeedLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.SpeedLimit");
                var paramTorqueLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.TorqueLimit");
                var paramStiffness = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.Stiffness");
                var worker = new BackgroundWorker();
                worker.DoWork += (sender, e) =>
                    {
                        _deviceCommandContext.StartMechanicIdentification(
                            paramSpeedLimit.Value, paramTorqueLimit.Value, paramStiffness.Value);
                    };
                worker.RunWorkerCompleted += ((sender, e) =>
                    {
                        if (e.Error != null)
                        {
                            var message = ControlResources.ErrorMsg_CommandExecutionFailed;
                            Trace.TraceError(message);
                            Trace.WriteLine(e.Error);
                            CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, message);
                        }
                    });
                // ExecuteCommand returns right after starting the worker. The only completion
                // feedback is the error report; progress shows up in the busy flags, which enable
                // CancelMechanicIdentification.
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Differs from StartMechanicIdentification in its confirmation step, which is a custom
        /// dialog rather than a Yes/No message. It also does not override UpdateState, so the
        /// IsJetMove3xxx availability rule of its sibling does not apply here.
        /// </summary>
        protected class StartMechanicIdentificationDebug : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<string> _driveType;

            public StartMechanicIdentificationDebug(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                // If the dialog returns false, the command ends before any parameter is read or
                // any worker is created.
                if (!StartMechanicIdentificationDialog.ShowDialog(OwnerWindow, cmdContext))
                {
                    return;
                }
                var paramSpeedLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.SpeedLimit");
                var paramTorqueLimit = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.TorqueLimit");
                var paramStiffness = (IJetDataItem<double>)cmdContext.GetDataItem("VIRT.DevMgr.CmdParam.Stiffness");
                var worker = new BackgroundWorker();
                worker.DoWork += (sender, e) =>
                {
                    _deviceCommandContext.StartMechanicIdentification(
                        paramSpeedLimit.Value, paramTorqueLimit.Value, paramStiffness.Value);
                };
                worker.RunWorkerCompleted += ((sender, e) =>
                {
                    if (e.Error != null)
                    {
                        var message = ControlResources.ErrorMsg_CommandExecutionFailed;
                        Trace.TraceError(message);
                        Trace.WriteLine(e.Error);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, message);
                    }
                });
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Enabled only while the MechanicIdentification bit (0x04) is set. Execution tells the
        /// device to stop identification.
        /// </summary>
        protected class CancelMechanicIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = 0;
            private const int NameLabelNo = 80001;      //Cancel
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItem<string> _driveType;

            public CancelMechanicIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
                _driveType = CreateSourceDataItem<string>("VIRT.Config.Axis.DriveType");
            }

            protected override bool IsBusyStateOk { get { return ((BusyFlags)DriveBusyState).HasFlag(BusyFlags.MechanicIdentification); } }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.StopMechanicIdentification();
            }
        }

        /// <summary>
        /// Asks with message 8603, the same text as the commutation measurement, under a fixed
        /// title. It then starts electrical identification in the background. Unlike the
        /// commutation measurement, it neither waits nor shows progress.
        /// </summary>
        protected class StartElectricalIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = MotionOperatingStates.Disabled;
            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            public StartElectricalIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
            }

            protected override bool IsBusyStateOk { get { return DriveBusyState == 0; } }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                var strMessage = MotionResources.Strings.GetString(8603);
                if (ShowDialog(strMessage, "*** Electrical Identification", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                var worker = new BackgroundWorker();
                worker.DoWork += (sender, e) =>
                {
                    _deviceCommandContext.StartElectricIdentification();
                };
                worker.RunWorkerCompleted += ((sender, e) =>
                {
                    if (e.Error != null)
                    {
                        var message = ControlResources.ErrorMsg_CommandExecutionFailed;
                        Trace.TraceError(message);
                        Trace.WriteLine(e.Error);
                        CustomDialog.Instance.ShowError(cmdContext.OwnerWindow, message);
                    }
                });
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Enabled only while the ElectricalIdentification bit (0x08) is set: 0x0C qualifies, while
        /// 0x04 does not.
        /// </summary>
        protected class CancelElectricalIdentification : DriveParameterCommandBase
        {
            private const MotionOperatingStates EXEC_STATES = 0;
            private const int NameLabelNo = 80001;      //Cancel
            private const int TooltipLabelNo = -1;

            public CancelElectricalIdentification(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, EXEC_STATES, true)
            {
            }

            protected override bool IsBusyStateOk { get { return ((BusyFlags)DriveBusyState).HasFlag(BusyFlags.ElectricalIdentification); } }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.StopElectricIdentification();
            }
        }

        /// <summary>
        /// Writes 0 to DM041202, the same item that DriveBusyState reads for every busy check. The
        /// item info comes from DevicePropertyInfo rather than from the context, and no busy state
        /// blocks the command.
        /// </summary>
        protected class ResetStateActiveFunctions : DriveParameterCommandBase
        {
            private const MotionOperatingStates ExecStates = 0;
            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItemInfo _activeFunctions;

            public ResetStateActiveFunctions(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _activeFunctions = DevicePropertyInfo.GetItem("DM041202");
            }

            protected override bool IsBusyStateOk { get { return true; } }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                cmdContext.Write(_activeFunctions, 0);
            }
        }

        /// <summary>
        /// Writes 0 to DM041203, taking the item info from DevicePropertyInfo. Like
        /// ResetStateActiveFunctions, it accepts any busy state and passes execAsync false.
        /// </summary>
        protected class ResetStateFinishedFunctions : DriveParameterCommandBase
        {
            private const MotionOperatingStates ExecStates = 0;
            private const int NameLabelNo = 7317;
            private const int TooltipLabelNo = -1;

            private readonly IJetDataItemInfo _finishedFunctions;

            public ResetStateFinishedFunctions(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
                _finishedFunctions = DevicePropertyInfo.GetItem("DM041203");
            }

            protected override bool IsBusyStateOk { get { return true; } }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                cmdContext.Write(_finishedFunctions, 0);
            }
        }


        /// <summary>
        /// Hands initialization to the device context. It accepts any busy state, uses the zero
        /// operating-state value and passes execAsync false to the base.
        /// </summary>
        protected class InitializeDevice : DriveParameterCommandBase
        {
            private const MotionOperatingStates ExecStates = 0;
            private const int NameLabelNo = 40040;
            private const int TooltipLabelNo = -1;

            public InitializeDevice(IDriveCommandContext cmdContext)
                : base(cmdContext, NameLabelNo, TooltipLabelNo, ExecStates, false)
            {
            }

            protected override bool IsBusyStateOk { get { return true; } }

            protected override void ExecuteCommand(ICommandContext cmdContext)
            {
                _deviceCommandContext.InitializeDevice();
            }
        }
    }
}
