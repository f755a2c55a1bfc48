using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Move a virtual axis in velocity mode.
    /// </summary>
    internal class MotionMoveVelocity : MotionMoveVelocityBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionMoveVelocity"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionMoveVelocity(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns this command as an API call.
        /// </summary>
        /// <returns>String containing the API call.</returns>
        public override string ToMotionAPI()
        {
            Dictionary<string, string> wizardParams = this.WizardCommand.Parameters;

            // Build output string
            StringBuilder apiCallBuilder = new StringBuilder();

            int function = GetIntParameter(wizardParams, "Function", 0);
            // Only function 56 (infeed) builds the Start call here; every other function falls
            // back to the base class output.
            if (function == 56)
            {
                // function: infeed
                ParameterList args = new ParameterList();
                args.Add("Directions", "SpeedDirection", wizardParams, "-1");
                args.Add("double", "Speed", wizardParams, "*");
                args.Add("double", "Acceleration", wizardParams, "*");
                args.Add("double", "Deceleration", wizardParams, "*");
                apiCallBuilder.Append($"{this.Name}.MoveVelocity.Start({args});");
                apiCallBuilder.Append("\n");
            }
            else
            {
                // The base output is appended unchanged, with whatever line ending it produces
                // itself.
                apiCallBuilder.Append(base.ToMotionAPI());
            }

            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
