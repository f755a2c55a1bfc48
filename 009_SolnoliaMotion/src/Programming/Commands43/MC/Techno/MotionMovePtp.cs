/*
 * Translates a point-to-point move wizard command into one MovePtp call line, chosen by the
 * integer Function parameter. Each supported function builds its own ordered ParameterList, always
 * starting with the axis pointer, and formats it into a different MovePtp method on the named
 * group. Any other value throws, and the result ends with a newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionMovePtp : MotionCommandBase
    {
        public MotionMovePtp(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            System.Collections.Generic.Dictionary<String, String> wizardParam = WizardCommand.Parameters;
            System.Text.StringBuilder motionAPIstring = new System.Text.StringBuilder();

            // Function falls back to -1 when absent, which matches no case and ends in the
            // ApplicationException below.
            int movePtpFModeValue = GetIntParameter(wizardParam, "Function", -1);
            // Declared once and assigned fresh in every case, so no case sees another case's
            // arguments.
            MotionCommandBase.ParameterList parameterList;

            switch (movePtpFModeValue)
            {
                case 10:    // MC_TechnoMovePtp_Modes.Start
                    parameterList = new MotionCommandBase.ParameterList();
                    // Start takes seven arguments in this order: axis, positioning mode, target
                    // position, speed, acceleration, deceleration and destination.
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("MCTechnoPositioningModes", "PosMode", wizardParam, "-1");
                    parameterList.Add("double", "TargetPosition", wizardParam, "*");                    
                    parameterList.Add("double", "Speed", wizardParam, "*");                    
                    parameterList.Add("double", "Acceleration", wizardParam, "*");
                    parameterList.Add("double", "Deceleration", wizardParam, "*");
                    // Destination is the last argument in both start variants.
                    parameterList.Add("double", "Destination", wizardParam, "*");

                    // Name prefixes every emitted call, so the call targets the named group.
                    motionAPIstring.Append(string.Format("{0}.MovePtp.Start({1});",
                                                        Name, parameterList));
                    break;

                case 12:    // MC_MultitaskMovePtp_Modes.Start
                    parameterList = new MotionCommandBase.ParameterList();
                    // The new-target call keeps the positioning mode, target position and
                    // destination but drops speed and both slopes.
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("MCTechnoPositioningModes", "PosMode", wizardParam, "-1");
                    parameterList.Add("double", "TargetPosition", wizardParam, "*");                    
                    parameterList.Add("double", "Destination", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MovePtp.StartNewTargetPosition({1});",
                                                        Name, parameterList));
                    break;

                case 13:    // MC_MultitaskMovePtp_Modes.NewSpeed
                    parameterList = new MotionCommandBase.ParameterList();
                    // Each single-value update (13, 15, 16) passes just the axis pointer and the
                    // one changed quantity.
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("double", "Speed", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MovePtp.NewSpeed({1});",
                                                        Name, parameterList));

                    break;

                case 15:    // MC_MultitaskMovePtp_Modes.apNewAcceleration
                    parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("double", "Acceleration", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MovePtp.NewAcceleration({1});",
                        Name, parameterList));
                    break;

                case 16:    // MC_MultitaskMovePtp_Modes.apNewDeceleration
                    parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("double", "Deceleration", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.MovePtp.NewDeceleration({1});",
                        Name, parameterList));
                    break;

                default:
                    // Any value other than 10, 12, 13, 15 or 16 is rejected here, with an
                    // exception that carries no message.
                    throw new ApplicationException();
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
