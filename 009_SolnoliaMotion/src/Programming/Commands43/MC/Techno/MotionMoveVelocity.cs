/*
 * Maps the Function parameter of a velocity-move wizard command to one MoveVelocity call line on
 * the named group. Start carries the full set of direction, speed and slopes; each update function
 * passes one new quantity; Reverse passes only the axis pointer. Unrecognised function values
 * throw, and the output ends with a newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionMoveVelocity : MotionCommandBase
    {
        public MotionMoveVelocity(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            System.Collections.Generic.Dictionary<String, String> wizardParam = WizardCommand.Parameters;
            System.Text.StringBuilder motionAPIstring = new System.Text.StringBuilder();

            // -1 is the fallback when Function is missing. It matches no case and throws.
            int moveVelocityFModeValue = GetIntParameter(wizardParam, "Function", -1);
            MotionCommandBase.ParameterList parameterList;

            // The codes are not contiguous: 56 starts and 57 reverses, while 13, 15 and 16 use the
            // same numbers as the point-to-point update functions.
            switch (moveVelocityFModeValue)
            {
                case 56:    //MC_MoveVelocity_Modes.Start
                    parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    // Direction is an enum-typed entry read from SpeedDirection and placed before
                    // the speed, with '-1' as its fourth argument.
                    parameterList.Add("Directions", "SpeedDirection", wizardParam, "-1");
                    parameterList.Add("double", "Speed", wizardParam, "*");
                    parameterList.Add("double", "Acceleration", wizardParam, "*");
                    parameterList.Add("double", "Deceleration", wizardParam, "*");

                    // Start emits axis, direction, speed, acceleration and deceleration in that
                    // order.
                    motionAPIstring.Append(string.Format("{0}.MoveVelocity.Start({1});",
                                                        Name, parameterList));
                    break;

                case 13:    // MC_MoveVelocity_Modes.NewSpeed
                    parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("double", "Speed", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MoveVelocity.NewSpeed({1});",
                        Name, parameterList));

                    break;

                case 15:    // MC_MoveVelocity_Modes.NewAcceleration
                    parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("double", "Acceleration", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MoveVelocity.NewAcceleration({1});",
                        Name, parameterList));
                    break;

                case 16:    // MC_MoveVelocity_Modes.NewDeceleration
                    parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("double", "Deceleration", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MoveVelocity.NewDeceleration({1});",
                        Name, parameterList));
                    break;

                case 57:    // MC_MoveVelocity_Modes.NewReverse
                    parameterList = new MotionCommandBase.ParameterList();
                    // Reverse needs only the axis pointer, so its argument list has a single
                    // entry.
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MoveVelocity.Reverse({1});",
                        Name, parameterList));
                    break;

                default:
                    // Any code other than 56, 13, 15, 16 or 57 ends here with an exception that
                    // carries no message.
                    throw new ApplicationException();
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
