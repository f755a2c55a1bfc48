/*
 * Builds the motion API script line for a point-to-point move command. The Function code selects
 * one MovePtp call on this.Name with arguments drawn from the wizard parameters: start a move,
 * retarget a running move, or change its speed, acceleration or deceleration. PosMode is
 * normalised first and written back into the parameters, so the argument lists read the adjusted
 * value. Codes outside the handled set throw ApplicationException.
 */
using System;
using System.Text;
using Solnolia.Common.Hardware;



namespace Solnolia.Motion.Programming.Commands
{
    internal abstract class MotionMovePtpBase : MotionCommandBase
    {
        #region Constructors

        protected MotionMovePtpBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion



        #region Methods

        public override string ToMotionAPI()
        {
            var param = this.WizardCommand.Parameters;
            var sb = new StringBuilder();
            ParameterList paramList;


            int function = GetIntParameter(param, "Function", 0);
            int posMode  = GetIntParameter(param, "PosMode", 0);

            // PosMode values 11, 12 and 13 are shifted down by 7 to 4, 5 and 6; for example, 12
            // becomes 5. Values up to 10, and from 14 upward, pass through unchanged.
            if(posMode > 10)
            {
                if(posMode < 14)
                {
                    posMode -= 7;
                    // The value is written back because the ParameterList below reads PosMode from
                    // param, not from the local variable.
                    param["PosMode"] = Convert.ToString(posMode);
                }
            }

            // Only codes 10, 12, 13, 15 and 16 are handled; every other value, including the 0
            // fallback, falls to the default branch and throws.
            switch (function)
            {
                // MovePtpStart
                case 10:
                    paramList = new ParameterList();
                    paramList.Add("AxisPositioningModes", "PosMode",        param, "-1");
                    paramList.Add("double",               "TargetPosition", param, "*");
                    paramList.Add("double",               "Speed",          param, "*");
                    paramList.Add("double",               "Acceleration",   param, "*");
                    paramList.Add("double",               "Deceleration",   param, "*");
                    paramList.Add("double",               "Destination",    param, "*");
                    sb.Append(string.Format("{0}.MovePtp.Start({1});", this.Name, paramList));
                    break;

                // MovePtpStartNewTargetPosition
                case 12:
                    // Retargeting passes only the mode, the target and the destination, without
                    // the speed and ramp values that the start call carries.
                    paramList = new ParameterList();
                    paramList.Add("AxisPositioningModes", "PosMode",        param, "-1");
                    paramList.Add("double",               "TargetPosition", param, "*");
                    paramList.Add("double",               "Destination",    param, "*");
                    sb.Append(string.Format("{0}.MovePtp.StartNewTargetPosition({1});", this.Name, paramList));
                    break;

                // MovePtpNewSpeed
                case 13:
                    // Each single-value case builds a one-entry list for its own value, so other
                    // entries in param are ignored.
                    paramList = new ParameterList();
                    paramList.Add("double", "Speed", param, "*");
                    sb.Append(string.Format("{0}.MovePtp.NewSpeed({1});", this.Name, paramList));
                    break;

                // MovePtpNewAcceleration
                case 15:
                    paramList = new ParameterList();
                    paramList.Add("double", "Acceleration", param, "*");
                    sb.Append(string.Format("{0}.MovePtp.NewAcceleration({1});", this.Name, paramList));
                    break;

                // MovePtpNewDeceleration
                case 16:

                    paramList = new ParameterList();
                    paramList.Add("double", "Deceleration", param, "*");
                    sb.Append(string.Format("{0}.MovePtp.NewDeceleration({1});", this.Name, paramList));
                    break;

                default:
                    throw new ApplicationException();
            }

            // The trailing newline separates this command from the next one in the generated
            // script.
            sb.Append("\n");

            return sb.ToString();
        }

        #endregion
    }
}
