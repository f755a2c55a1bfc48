/*
 * Turns wizard-built axis commands into text for the 4.3 motion API. Each class handles one kind
 * of command, reads its inputs from WizardCommand.Parameters and puts the axis Name into each {0}
 * slot. Most classes only pass the hardware configuration and wizard command on to a shared
 * MotionAxis base. MotionHome changes only how the reference cam type is mapped, while
 * MotionPower, MotionReadStatus, MotionReadValue and MotionStop build their text themselves in
 * ToMotionAPI. The read-status and read-value paths look up label numbers in static tables that
 * are filled once by static constructors and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands43.JM.Axis
{
    /// <summary>
    /// Adds no behavior; the clear-error conversion comes entirely from MotionClearErrorBase.
    /// </summary>
    internal class MotionClearError : MotionAxis.MotionClearErrorBase
    {
        #region Constructors

        public MotionClearError(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    /// <summary>
    /// Uses the shared homing conversion and replaces only the step that turns RefCamType into the
    /// derived _RefCamType entry.
    /// </summary>
    internal class MotionHome : MotionAxis.MotionHomeBase
    {
        #region Constructors

        public MotionHome(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the RefCamType and adds
        /// the new converted value in the parameter dictionary
        /// </summary>
        /// <param name="param">The parameter dictionary</param>
        protected override void AddRefCamType(Dictionary<string, string> param)
        {
            // RefCamType is read with 0 as the fallback argument; the RefCamType entry itself is
            // left unchanged and the converted value goes under a separate _RefCamType key.
            int value = MotionCommandBase.GetIntParameter(param, "RefCamType", 0);

            // Values 2 and 3 trade places and every other value passes through as it is: 2 gives
            // _RefCamType 3, 3 gives 2, and 5 gives 5. Dictionary.Add throws if _RefCamType is
            // already present, so this can run only once per parameter dictionary.
            switch (value)
            {
                case 2:
                    param.Add("_RefCamType", Convert.ToString(3));
                    break;
                case 3:
                    param.Add("_RefCamType", Convert.ToString(2));
                    break;
                default:
                    param.Add("_RefCamType", Convert.ToString(value));
                    break;
            }
        }

        #endregion
    }

    internal class MotionLoadParameter : MotionAxis.MotionLoadParameterBase
    {
        #region Constructors

        public MotionLoadParameter(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionMovePtp : MotionAxis.MotionMovePtpBase
    {
        #region Constructors

        public MotionMovePtp(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    internal class MotionMoveVelocity : MotionAxis.MotionMoveVelocityBase
    {
        #region Constructors

        public MotionMoveVelocity(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    /// <summary>
    /// Derives directly from MotionCommandBase and builds the power command text itself instead of
    /// using a shared axis base.
    /// </summary>
    internal class MotionPower : MotionCommandBase
    {
        #region Constructors

        public MotionPower(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            var command = new StringBuilder();
            ParameterList paramList;
            // Status picks the command: 0 (also the fallback argument) enables power, 2 measures
            // the commutation offset, and any other value, such as 1, force-disables power.
            var status = MotionCommandBase.GetIntParameter(param, "Status", 0);
            var modeValue = MotionCommandBase.GetIntParameter(param, "Mode", -1);
            // Mode values above 100 are cut to their last two digits and written back into the
            // parameter collection before PowerEnable reads it, so 103 becomes 3, while exactly
            // 100 stays 100.
            if (modeValue > 100)
            {
                param["Mode"] = Convert.ToString(modeValue % 100);
            }
            switch (status)
            {
                case 0:
                    paramList = new ParameterList();
                    // PowerEnable gets Mode typed as ControlModes, with "-1" as the last argument,
                    // the same sentinel used as the Mode fallback above.
                    paramList.Add("ControlModes", "Mode", param, "-1");
                    command.Append(string.Format("{0}.PowerEnable({1});", Name, paramList));
                    break;

                case 2:
                    paramList = new ParameterList();
                    paramList.Add("MeasurementModes", "CommOffsetMode", param, "-1");
                    command.Append(string.Format("{0}.Motor.MeasureCommutationOffset({1});", Name, paramList));
                    break;

                default: //off
                    // Reached for every status other than 0 and 2, so an unrecognized value
                    // switches power off instead of throwing.
                    command.Append(string.Format("{0}.PowerForceDisable();", Name));
                    break;
            }
            // Every branch ends with one newline, so commands built one after another stay on
            // separate lines.
            command.Append("\n");
            return (command.ToString());
        }

        #endregion
    }

    internal class MotionReadParameter : MotionAxis.MotionReadParameterBase
    {
        #region Constructors

        public MotionReadParameter(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    /// <summary>
    /// Produces a bare expression rather than a statement: no semicolon or newline is appended to
    /// the result.
    /// </summary>
    internal class MotionReadStatus : MotionCommandBase
    {
        #region Constructors

        public MotionReadStatus(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region ReadStatusDictionaries

        /// <summary>
        /// AxisReadStatus Map for meassages with only one possible parameter label number
        /// containing motionAPI parameters for the corresponding linIDs and linOperator combinations.
        /// </summary>
        private static readonly Dictionary<int, string> AX_ReadStatusMap;

        /// <summary>
        /// Static constructor for initialisation of static dictionaries
        /// </summary>
        static MotionReadStatus()
        {
            // Keys are status label numbers; each value is a format string whose {0} becomes the
            // axis name, e.g. 63015 gives "<axis>.State.IsEnabled".
            AX_ReadStatusMap = new Dictionary<int, string>
            {
                {8501, "{0}.Brake.State == BrakeStates.Applied"},
                {63000, "{0}.MoveHome.IsReferenceSet"},
                {63001, "{0}.Slope.IsStopped"},
                {63002, "{0}.IsInDestinationWindow"},
                {63003, "{0}.IO.IsHWLimitSwitchMinActive"},
                {63004, "{0}.IO.IsHWLimitSwitchMaxActive"},
                {63005, "{0}.IO.IsReferenceSwitchActive"},
                {63006, "{0}.IO.IsSWLimitSwitchMinActive"},
                {63007, "{0}.IO.IsSWLimitSwitchMaxActive"},
                {63008, "{0}.Slope.IsAtConstantSpeed"},
                {63009, "{0}.Slope.IsAccelerating"},
                {63010, "{0}.Slope.IsDecelerating"},
                {63015, "{0}.State.IsEnabled"},
                {63014, "{0}.Amplifier.IsHardwareEnabled"},
                {63026, "{0}.IsReadyForOperation"},
                {81040, "{0}.Diagnostics.IsMessagePending()"},
                {81041, "{0}.Diagnostics.IsErrorPending()"},
                {81042, "{0}.Diagnostics.IsWarningPending()"}
            };
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command
        /// into an equivalent MotionAPI command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            var command = new StringBuilder();
            ParameterList paramList;

            // Both labels use -1 as the fallback argument. The error label is tested first, so a
            // label in one of the error, warning or message ranges takes precedence over any
            // StatusLabelNumber.
            var statusLabel = MotionCommandBase.GetIntParameter(param, "StatusLabelNumber", -1);
            var errorLabel = MotionCommandBase.GetIntParameter(param, "ErrorTypeLabelNumber", -1);

            // Error labels 60000 to 60043 keep only their last two digits, so 60012 stores
            // _ErrorNumber 12 and asks IsErrorPending for that ErrorTypes value.
            if ((errorLabel >= 60000) &&
                (errorLabel <= 60043))
            {
                param.Add("_ErrorNumber", Convert.ToString(errorLabel % 100));

                //
                // Create the requested error code
                //
                paramList = new ParameterList();
                paramList.Add("ErrorTypes", "_ErrorNumber", param, "-1");
                command.Append(string.Format("{0}.Diagnostics.IsErrorPending({1})", Name,
                    paramList));
            }
            else if ((errorLabel >= 62000) &&
                     (errorLabel <= 62009))
            {
                // Warning labels 62000 to 62009 become warning numbers 0 to 9, e.g. 62005 gives 5.
                param.Add("_WarningNumber", Convert.ToString(errorLabel % 100));

                //
                // Create the requested warning code
                //
                paramList = new ParameterList();
                paramList.Add("WarningTypes", "_WarningNumber", param, "-1");
                command.Append(string.Format("{0}.Diagnostics.IsWarningPending({1})", Name,
                    paramList));
            }
            else if ((errorLabel >= 61016) &&
                     (errorLabel <= 61021))
            {
                // Message labels 61016 to 61021 become 16 to 21, because the remainder keeps the
                // original last two digits rather than counting from the start of the range.
                param.Add("_MessageNumber", Convert.ToString(errorLabel % 100));

                //
                // Create the requested message code
                //
                paramList = new ParameterList();
                paramList.Add("MessageTypes", "_MessageNumber", param, "-1");
                command.Append(string.Format("{0}.Diagnostics.IsMessagePending({1})", Name,
                    paramList));
            }
            else if (statusLabel == 63031)
            {
                var errorRegister = HardwareConfig.GetBaseRegisterNoDrive(Name) + 100u;
                command.Append(string.Format("BitSet(mem[{0}], 13)", errorRegister));
            }
            else
            {
                // Any other status label must be a key of AX_ReadStatusMap. An unknown label,
                // including the -1 fallback, makes the indexer throw KeyNotFoundException.
                var status = string.Format(AX_ReadStatusMap[statusLabel], Name);
                if (statusLabel == 81026 ||
                    statusLabel == 81028)
                {
                    status = string.Format("int({0})", status);
                }
                command.Append(status);
            }

            return (command.ToString());
        }

        #endregion
    }

    /// <summary>
    /// Inherits from MotionReadParameterBase but replaces ToMotionAPI completely, keyed by
    /// ValueLabelNumber.
    /// </summary>
    internal class MotionReadValue : MotionAxis.MotionReadParameterBase
    {
        #region ReadValueDictionary

        /// <summary>
        /// AxisReadValues Map for messages with only one possible parameter label number
        /// containing motionAPI parameters for the corresponding linIDs
        /// </summary>
        private static readonly Dictionary<int, string> ReadValueMap;

        /// <summary>
        /// Static constructor for initialisation of static dictionaries
        /// </summary>
        static MotionReadValue()
        {
            // Entries for 81026 and 81028 already wrap the expression in int(...), so ToMotionAPI
            // adds no conversion of its own.
            ReadValueMap = new Dictionary<int, string>
            {
                {7101, "{0}.Amplifier.RatedVoltage"},
                {7102, "{0}.Amplifier.RatedCurrent"},
                {7103, "{0}.Amplifier.ActualBallastLoad"},
                {7104, "{0}.Amplifier.ActualHeatSinkTemperature"},
                {7105,
                    "{0}.GetOSVersionInfo(SoftwareVersionInfos.BaseVersion)"},
                {7113,
                    "{0}.GetOSVersionInfo(SoftwareVersionInfos.Revision)"},
                {8500, "{0}.Motor.Temperature"},
                {8502, "{0}.Motor.ShaftPosition"},
                {8505, "{0}.Amplifier.ActualDCLinkVoltage"},
                {8506, "{0}.Control.Position.ActualTrackingError"},
                {8507, "{0}.Control.Position.ActualPosition"},
                {8512, "{0}.Control.Current.ActualCurrent"},
                {8513, "{0}.Control.Current.ActualTorque"},
                {12004, "{0}.StatusFlags"},
                {81025, "{0}.ActualSpeed"},
                {81026, "int({0}.Motor.ActualSpeed)"},
                {81027, "{0}.Control.Current.Setpoint"},
                {81028, "int({0}.Control.Speed.Setpoint)"},
                {81029, "{0}.Control.Position.Setpoint"},
                {81030, "{0}.Feedback[1].Resolution"},
                {81032, "{0}.Diagnostics.WarningFlags"},
                {81033, "{0}.Diagnostics.ErrorFlags1"},
                {81034, "{0}.Diagnostics.ErrorFlags2"},
                {81035, "{0}.Diagnostics.MessageFlags"}
            };
        }

        #endregion

        #region Constructors

        public MotionReadValue(IHardwareConfiguration hardwareConfig,
                               Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;

            var command = new StringBuilder();

            // ValueLabelNumber uses -1 as the fallback argument.
            var labelNr = MotionCommandBase.GetIntParameter(param, "ValueLabelNumber", -1);

            // An unlisted label, including -1, throws KeyNotFoundException from the indexer; label
            // 8507 yields "<axis>.Control.Position.ActualPosition" with no semicolon or newline.
            command.Append(string.Format(ReadValueMap[labelNr], Name));

            return (command.ToString());
        }

        #endregion
    }

    internal class MotionStop : MotionCommandBase
    {
        #region Constructors

        public MotionStop(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            ParameterList paramList;
            var command = new StringBuilder();

            // There is no usable fallback: -1 or any value other than 0, 1 and 2 ends in the
            // ApplicationException below.
            var function = MotionCommandBase.GetIntParameter(param, "Function", -1);

            switch (function)
            {
                case 0:
                    // Function 0 forces a stop at maximum deceleration and reads no parameters.
                    command.Append(string.Format("{0}.State.ForceStop(StateTransitionStopModes.MaxDeceleration);", Name));
                    break;

                case 1:
                    paramList = new ParameterList();
                    paramList.Add("double", "Deceleration", param, "*");
                    // The first argument of Stop is left empty in the generated text, so only the
                    // deceleration is passed, with "*" as the sentinel argument.
                    command.Append(string.Format("{0}.Stop( , {1});", Name, paramList));
                    break;

                case 2:
                    // Function 2 can place a ramp-time assignment ahead of the quick stop. The raw
                    // Deceleration string goes in unconverted, so Deceleration 50 gives
                    // "<axis>.QuickStop.StopRampTime := 50;", then "<axis>.QuickStop.Stop();" on
                    // the next line.
                    if (IsParameterSet(param, "Deceleration", "*"))
                    {
                        command.Append(string.Format("{0}.QuickStop.StopRampTime := {1};", Name, param["Deceleration"]));
                        command.Append("\n");
                    }
                    command.Append(string.Format("{0}.QuickStop.Stop();", Name));
                    break;

                default:
                    // Thrown without a message, so callers see only the exception type.
                    throw (new ApplicationException());
            }
            command.Append("\n");
            return (command.ToString());
        }

        #endregion
    }

    internal class MotionWriteParameter : MotionAxis.MotionWriteParameterBase
    {
        #region Constructors

        public MotionWriteParameter(IHardwareConfiguration hardwareConfig,
                                    Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
