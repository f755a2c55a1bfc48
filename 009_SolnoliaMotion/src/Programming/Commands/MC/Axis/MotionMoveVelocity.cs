/*
 * Velocity move command for MC axes that emits its own MoveVelocity.Start line when Function is 56
 * and otherwise returns whatever MotionMoveVelocityBase produces.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    
    class MotionMoveVelocity : MotionMoveVelocityBase
    {
        public MotionMoveVelocity(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
        
        public override string ToMotionAPI()
        {
            Dictionary<string, string> parameters = WizardCommand.Parameters;
            System.Text.StringBuilder codeLine = new System.Text.StringBuilder();
            int function = GetIntParameter(parameters, "Function", 0);

            // Function defaults to 0 when absent, which sends control to the base class; only 56
            // uses the four-argument form built here.
            if (function == 56)
            {
                ParameterList parametersMoveVelocity = new ParameterList();

                // The arguments are, in order, direction, speed, acceleration and deceleration,
                // read from the SpeedDirection, Speed, Acceleration and Deceleration keys.
                parametersMoveVelocity.Add("Directions", "SpeedDirection", parameters, "-1");
                parametersMoveVelocity.Add("double", "Speed", parameters, "*");
                parametersMoveVelocity.Add("double", "Acceleration", parameters, "*");
                parametersMoveVelocity.Add("double", "Deceleration", parameters, "*");

                codeLine.Append(string.Format("{0}.MoveVelocity.Start({1});",
                    Name,
                    parametersMoveVelocity));
                codeLine.Append("\n");
            }
            else
            {
                codeLine.Append(base.ToMotionAPI());
            }
            return codeLine.ToString();
        }

    }
}
