/*
 * Turns a power wizard command for a JM axis into one line of motion API text ending in a newline.
 * ToMotionAPI reads Status and Mode, reduces a Mode above 100 to its last two digits, and then
 * emits an enable, a commutation-offset measurement or a disable call.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
    class MotionPower : MotionCommandBase
    {


        public MotionPower(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
             : base(hardwareConfig, wizardCommand)
        {
        }
               
        public override string ToMotionAPI()
        {
            Dictionary<string, string> parameters = WizardCommand.Parameters;
            System.Text.StringBuilder codeLine = new System.Text.StringBuilder();

            ParameterList parametersPower;
            // A missing Status defaults to 0 and therefore selects Power.Enable.
            int status = GetIntParameter(parameters, "Status", 0);
            int mode = GetIntParameter(parameters, "Mode", -1);

            // Example: Mode 103 is written back into WizardCommand.Parameters as "3", so the
            // ControlModes argument and any later reader of the dictionary see the reduced value.
            if (mode > 100)
            {
                parameters["Mode"] = Convert.ToString(mode % 100);
            }

            switch (status)
            {
                case 0:
                    parametersPower = new ParameterList();

                    parametersPower.Add("ControlModes", "Mode", parameters, "-1");

                    codeLine.Append(string.Format("{0}.Power.Enable({1});",
                                                Name,
                                                parametersPower));
                    break;
                case 2:
                    parametersPower = new ParameterList();
                        
                    parametersPower.Add("MeasurementModes", "CommOffsetMode", parameters, "-1");

                    codeLine.Append(string.Format("{0}.Drive.Motor.MeasureCommutationOffset({1});",
                                                Name,
                                                parametersPower));
                    break;
                // Any Status other than 0 or 2 emits a Disable call with no arguments.
                default:
                    codeLine.Append(string.Format("{0}.Power.Disable();",
                                                  Name));
                    break;
            }
            codeLine.Append("\n");
            return codeLine.ToString();
        }
    }
}
