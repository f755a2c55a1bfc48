/*
 * Builds a boolean status expression for a JM axis, with no trailing semicolon or newline. A
 * static table maps status label numbers to expression templates whose {0} is filled with the axis
 * Name. ToMotionAPI first checks ErrorTypeLabelNumber against three numeric ranges for drive
 * errors, drive warnings and software messages, turning its last two digits into an argument. Only
 * when none of the ranges matches does it look up StatusLabelNumber in the table.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
    class MotionReadStatus : MotionCommandBase
    {
        /// <summary>
        /// Keyed by status label number; each value is a format string with {0} for the axis name.
        /// It is filled once in the static constructor and only read afterwards.
        /// </summary>
        private static readonly Dictionary<int, string> AX_ReadStatusMap;

        /// <summary>
        /// Runs once before the class is first used, so every instance shares one table.
        /// </summary>
        static MotionReadStatus()
        {
            AX_ReadStatusMap = new Dictionary<int, string>();
            AX_ReadStatusMap.Add(8501, "{0}.Drive.Brake.State == BrakeStates.Applied");
            AX_ReadStatusMap.Add(63000, "{0}.MoveHome.IsReferenceSet");
            AX_ReadStatusMap.Add(63001, "{0}.Mechanism.Slope.IsStopped");
            AX_ReadStatusMap.Add(63002, "{0}.IsInTargetWindow");
            AX_ReadStatusMap.Add(63003, "{0}.Drive.IO.IsHWLimitSwitchMinActive");
            AX_ReadStatusMap.Add(63004, "{0}.Drive.IO.IsHWLimitSwitchMaxActive");
            AX_ReadStatusMap.Add(63005, "{0}.Drive.IO.IsReferenceSwitchActive");
            AX_ReadStatusMap.Add(63006, "{0}.Drive.IO.IsSWLimitSwitchMinActive");
            AX_ReadStatusMap.Add(63007, "{0}.Drive.IO.IsSWLimitSwitchMaxActive");
            AX_ReadStatusMap.Add(63008, "{0}.Mechanism.Slope.IsAtConstantSpeed");
            AX_ReadStatusMap.Add(63009, "{0}.Mechanism.Slope.IsAccelerating");
            AX_ReadStatusMap.Add(63010, "{0}.Mechanism.Slope.IsDecelerating");
            AX_ReadStatusMap.Add(63015, "{0}.State.IsEnabled");
            AX_ReadStatusMap.Add(63014, "{0}.Drive.IO.IsPulseEnabled");
            AX_ReadStatusMap.Add(63026, "{0}.Drive.IsReadyForOperation");
            AX_ReadStatusMap.Add(63031, "{0}.Drive.Register.IsBitSet(100, 13)");
            AX_ReadStatusMap.Add(81040, "{0}.Diagnostics.IsMessagePending");
            AX_ReadStatusMap.Add(81041, "{0}.Diagnostics.IsErrorPending");
            AX_ReadStatusMap.Add(81042, "{0}.Diagnostics.IsWarningPending");
        }

        public MotionReadStatus(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
        
        public override string ToMotionAPI()
        {
            Dictionary<string, string> parameters = WizardCommand.Parameters;
           
            ParameterList parameter;
            
            System.Text.StringBuilder readStatus = new System.Text.StringBuilder();
            int statusNumber = GetIntParameter(parameters, "StatusLabelNumber", -1);
            int errorType = GetIntParameter(parameters, "ErrorTypeLabelNumber", -1);

            // Example: ErrorTypeLabelNumber 60017 gives 60017 % 100 = 17, stored under
            // "_ErrorNumber" and passed through the ErrorTypes list. A missing value defaults to
            // -1 and falls through to the status table.
            if ((errorType >= 60000) && (errorType <= 60043))
            {
                // Sets "_ErrorNumber", replacing any earlier value; the same holds for the warning
                // and message keys below.
                parameters["_ErrorNumber"] = Convert.ToString(errorType % 100);
                parameter = new ParameterList();
                parameter.Add("ErrorTypes", "_ErrorNumber", parameters, "-1");
                readStatus.Append(string.Format("{0}.Diagnostics.Drive.IsErrorPending({1})", 
                    Name, parameter));
            }
            else if ((errorType >= 62000) && (errorType <= 62009))
            {
                // The range 62000 to 62009 yields warning numbers 0 to 9; for example, 62005
                // becomes "5".
                parameters["_WarningNumber"] = Convert.ToString(errorType % 100);
                parameter = new ParameterList();
                parameter.Add("WarningTypes", "_WarningNumber", parameters, "-1");
                readStatus.Append(string.Format("{0}.Diagnostics.Drive.IsWarningPending({1})", 
                    Name, parameter));
            }
            else if ((errorType >= 61016) && (errorType <= 61021))
            {
                // The range 61016 to 61021 yields message numbers 16 to 21, which go to the
                // software diagnostics rather than the drive.
                parameters["_MessageNumber"] = Convert.ToString(errorType % 100);
                parameter = new ParameterList();
                parameter.Add("MessageTypes", "_MessageNumber", parameters, "-1");
                readStatus.Append(string.Format("{0}.Diagnostics.Software.IsMessagePending({1})", 
                    Name, parameter));
            }
            else
            {

                // The indexer throws KeyNotFoundException when StatusLabelNumber is not in the
                // table, including the default -1.
                string tStatus = string.Format(AX_ReadStatusMap[statusNumber],
                                                       this.Name);

                if (statusNumber == 81026 || statusNumber == 81028)
                {
                    tStatus = "int(" + tStatus + ")";
                }

                readStatus.Append(tStatus);
            }
            return readStatus.ToString();
        }
    }
}
