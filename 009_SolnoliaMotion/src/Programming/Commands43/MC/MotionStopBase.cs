using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC
{
    /// <summary>
    /// Base class for MotionStop classes.
    /// </summary>
    internal abstract class MotionStopBase : MotionCommandBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionStopBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionStopBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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
            // Get data
            MotionCommandBase.ParameterList args = this.GetParameter(this.WizardCommand);

            // Build output string
            StringBuilder apiCallBuilder = new StringBuilder();
            apiCallBuilder.Append(string.Format("{0}.Stop({1});", this.Name, args));
            apiCallBuilder.Append("\n");

            return apiCallBuilder.ToString();
        }

        /// <summary>
        /// Get parameter list from the wizard.
        /// </summary>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        /// <returns>The parameter list.</returns>
        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            // This reads this.WizardCommand, not the wizardCommand argument, so the argument has
            // no effect on the result.
            Dictionary<string, string> wizardParams = this.WizardCommand.Parameters;

            ParameterList listParameters = new ParameterList();
            // The stop mode default is "0", not "-1", so a stored "0" counts as not set and is
            // left out of the argument list.
            listParameters.Add("AxisStopModes", "SelectedIndex", wizardParams, "0");
            listParameters.Add("double", "Deceleration", wizardParams, "*");

            return listParameters;
        }
        #endregion
    }
}
