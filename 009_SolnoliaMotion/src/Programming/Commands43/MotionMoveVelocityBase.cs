/*
 * Emits a velocity-mode statement chosen by Function: 56 starts with direction, speed and
 * acceleration, 13, 15 and 16 change one setting, and 57 reverses with no arguments. The update
 * codes 13, 15 and 16 are the same numbers MotionMovePtpBase uses for the same settings. The
 * default 0 and any other code throw ApplicationException.
 */
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    internal abstract class MotionMoveVelocityBase : MotionCommandBase
    {
        // ------------------------------------   Constructors
        protected MotionMoveVelocityBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }


        public override string ToMotionAPI()
        {
            Dictionary<string, string> param = WizardCommand.Parameters;
            var s = new StringBuilder();
            ParameterList arguments;

            int function = GetIntParameter(param, "Function", 0);

            switch (function)
            {
                case 56: // "MoveVelocityStart"
                    arguments = new ParameterList();
                    // SpeedDirection goes through the Directions enum and is unset at -1, while
                    // Speed and Acceleration are unset at "*". For example, Speed 100 alone with
                    // Name Axis1 gives Axis1.MoveVelocity.Start( , 100,  );.
                    arguments.Add("Directions", "SpeedDirection", param, "-1");
                    arguments.Add("double", "Speed", param, "*");
                    arguments.Add("double", "Acceleration", param, "*");
                    s.Append(string.Format("{0}.MoveVelocity.Start({1});", Name, arguments));
                    break;

                case 13: // "MoveVelocityNewSpeed"
                    arguments = new ParameterList();
                    arguments.Add("double", "Speed", param, "*");
                    s.Append(string.Format("{0}.MoveVelocity.NewSpeed({1});", Name, arguments));
                    break;

                case 15: // "MoveVelocityNewAcceleration"
                    arguments = new ParameterList();
                    arguments.Add("double", "Acceleration", param, "*");
                    s.Append(string.Format("{0}.MoveVelocity.NewAcceleration({1});", Name, arguments));
                    break;

                case 16: // "MoveVelocityNewDeceleration"
                    arguments = new ParameterList();
                    arguments.Add("double", "Deceleration", param, "*");
                    s.Append(string.Format("{0}.MoveVelocity.NewDeceleration({1});", Name, arguments));
                    break;

                case 57: // "MoveVelocityReverse"
                    // The only case built without ParameterList, so parameters have no effect on
                    // it.
                    s.Append(string.Format("{0}.MoveVelocity.Reverse();", Name));
                    break;

                default:
                    // should never go here...
                    throw new System.ApplicationException();
            }
            s.Append("\n");

            return s.ToString();
        }
    }
}
