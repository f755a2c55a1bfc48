/*
 * Emits one MoveVelocity script line for a velocity-mode command on this.Name. The Function code
 * selects one of three kinds of call: start a constant-speed move with direction, speed and
 * acceleration; change one of speed, acceleration or deceleration while it runs; or reverse. The
 * result ends with a newline, and codes outside the handled set throw ApplicationException.
 */
using System;
using System.Text;
using Solnolia.Common.Hardware;



namespace Solnolia.Motion.Programming.Commands
{
    internal abstract class MotionMoveVelocityBase : MotionCommandBase
    {
        #region Constructors

        protected MotionMoveVelocityBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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


            // Codes 13, 15 and 16 have the same values the point-to-point command uses for its
            // speed, acceleration and deceleration changes; here they target MoveVelocity instead.
            int function = GetIntParameter(param, "Function", 0);

            switch (function)
            {
                // MoveVelocityStart
                case 56:
                    paramList = new ParameterList();
                    // Direction is enum-typed with "-1" as its placeholder, while speed and
                    // acceleration are doubles with "*".
                    paramList.Add("Directions", "SpeedDirection", param, "-1");
                    paramList.Add("double",     "Speed",          param, "*");
                    paramList.Add("double",     "Acceleration",   param, "*");
                    sb.Append(string.Format("{0}.MoveVelocity.Start({1});", this.Name, paramList));
                    break;

                // MoveVelocityNewSpeed
                case 13:
                    paramList = new ParameterList();
                    paramList.Add("double", "Speed", param, "*");
                    sb.Append(string.Format("{0}.MoveVelocity.NewSpeed({1});", this.Name, paramList));
                    break;

                // MoveVelocityNewAcceleration
                case 15:
                    paramList = new ParameterList();
                    paramList.Add("double", "Acceleration", param, "*");
                    sb.Append(string.Format("{0}.MoveVelocity.NewAcceleration({1});", this.Name, paramList));
                    break;

                // MoveVelocityNewDeceleration
                case 16:
                    paramList = new ParameterList();
                    paramList.Add("double", "Deceleration", param, "*");
                    sb.Append(string.Format("{0}.MoveVelocity.NewDeceleration({1});", this.Name, paramList));
                    break;

                // MoveVelocityReverse
                case 57:
                    // Reverse takes no arguments, so no parameter list is built and param is not
                    // consulted.
                    sb.Append(string.Format("{0}.MoveVelocity.Reverse();", this.Name));
                    break;

                default:
                    throw new ApplicationException();
            }

            // Every handled case ends with this newline, so consecutive commands produce separate
            // lines.
            sb.Append("\n");

            return sb.ToString();
        }

        #endregion
    }
}
