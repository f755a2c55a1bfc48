/*
 * Emits a point-to-point move statement chosen by the Function parameter. 10 starts a move with
 * six positional arguments, 12 changes the target, and 13, 15 and 16 each change speed,
 * acceleration or deceleration on their own. PosMode values 11 to 13 are shifted first. A missing
 * or unknown Function throws ApplicationException.
 */
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    internal abstract class MotionMovePtpBase : MotionCommandBase
    {
        // ------------------------------------   Constructors
        protected MotionMovePtpBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }


        public override string ToMotionAPI()
        {
            Dictionary<string, string> param = WizardCommand.Parameters;
            var s = new StringBuilder();
            ParameterList arguments;

            int function = GetIntParameter(param, "Function", 0);
            int posMode = GetIntParameter(param, "PosMode", 0);
            // Values 11, 12 and 13 become 4, 5 and 6 and are written back into the dictionary,
            // because ParameterList reads PosMode from there rather than from the local. For
            // example, 12 becomes "5" and is then emitted via GetApiCode("AxisPositioningModes",
            // 5).
            if (posMode > 10 && posMode < 14) // hack to use MoveHome.PosMode too
            {
                posMode -= 7;
                param["PosMode"] = System.Convert.ToString(posMode);
            }

            switch (function)
            {
                case 10: // "MovePtpStart"
                    // PosMode uses -1 as its not-set marker and the numeric slots use *, and a
                    // blank slot keeps later arguments in their positions.
                    arguments = new ParameterList();
                    arguments.Add("AxisPositioningModes", "PosMode", param, "-1");
                    arguments.Add("double", "TargetPosition", param, "*");
                    arguments.Add("double", "Speed", param, "*");
                    arguments.Add("double", "Acceleration", param, "*");
                    arguments.Add("double", "Deceleration", param, "*");
                    arguments.Add("double", "Destination", param, "*");
                    s.Append(string.Format("{0}.MovePtp.Start({1});", Name, arguments));
                    break;

                case 12: // "MovePtpNewTargetPosition"
                    arguments = new ParameterList();
                    arguments.Add("AxisPositioningModes", "PosMode", param, "-1");
                    arguments.Add("double", "TargetPosition", param, "*");
                    arguments.Add("double", "Destination", param, "*");
                    s.Append(string.Format("{0}.MovePtp.StartNewTargetPosition({1});", Name, arguments));
                    break;

                // Cases 13, 15 and 16 each pass a single argument, which is left as one space when
                // unset.
                case 13: // "MovePtpNewSpeed"
                    arguments = new ParameterList();
                    arguments.Add("double", "Speed", param, "*");
                    s.Append(string.Format("{0}.MovePtp.NewSpeed({1});", Name, arguments));
                    break;

                case 15: // "MovePtpNewAcceleration"
                    arguments = new ParameterList();
                    arguments.Add("double", "Acceleration", param, "*");
                    s.Append(string.Format("{0}.MovePtp.NewAcceleration({1});", Name, arguments));
                    break;

                case 16: // "MovePtpNewDeceleration"
                    arguments = new ParameterList();
                    arguments.Add("double", "Deceleration", param, "*");
                    s.Append(string.Format("{0}.MovePtp.NewDeceleration({1});", Name, arguments));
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
