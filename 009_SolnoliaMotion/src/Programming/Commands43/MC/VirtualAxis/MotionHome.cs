using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Start the referencing run.
    /// </summary>
    internal class MotionHome : MotionCommandBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionHome"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionHome(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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
            Dictionary<string, string> wizardParams = WizardCommand.Parameters;

            ParameterList homePosition = new ParameterList();
            // With no home position set, SetReference is emitted with an empty argument list.
            homePosition.Add("double", "RefHomePosition", wizardParams, "*");

            // output string
            StringBuilder apiCallBuilder = new StringBuilder();
            apiCallBuilder.Append($"{Name}.MoveHome.SetReference({homePosition});");
            apiCallBuilder.Append("\n");

            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
