using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC
{
    /// <summary>
    /// Base class for MotionPower classes.
    /// </summary>
    internal abstract class MotionPowerBase : MotionCommandBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionPowerBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionPowerBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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
            // Derived classes can override GetWizardParam to supply a changed set; the base
            // returns the command's own dictionary, so the Mode rewrite below changes it.
            Dictionary<string, string> wizardParams = this.GetWizardParam();
            StringBuilder apiCallBuilder = new StringBuilder();
            ParameterList parameters;

            // Get command as API
            int statusParameter = GetIntParameter(wizardParams, "Status", 0);
            // -1 stands for "not set", so ControlModes is left out when the key is missing.
            int modeParameter = GetIntParameter(wizardParams, "Mode", -1);

            // The value is rewritten in place, e.g. 103 becomes "3", so repeated calls see the
            // reduced mode and skip this step.
            if (modeParameter > 100)
            {
                // override with the NekMC mode because the HMI config has already been saved.
                wizardParams["Mode"] = Convert.ToString(modeParameter % 100);
            }

            // Status 0 enables power, 1 disables it, and 2 measures the commutation offset; a
            // missing Status reads as 0, so it enables power.
            switch (statusParameter)
            {
                case 0:
                    parameters = new ParameterList();
                    parameters.Add("ControlModes", "Mode", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.PowerEnable({1});", this.Name, parameters));
                    break;
                case 1:
                    apiCallBuilder.Append(string.Format("{0}.PowerDisable();", this.Name));
                    break;
                case 2:
                    parameters = new ParameterList();
                    parameters.Add("MeasurementModes", "CommOffsetMode", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.Motor.MeasureCommutationOffset({1});", this.Name, parameters));
                    break;
                default:
                    // Any other Status value has no call and throws.
                    throw new ApplicationException();
            }

            apiCallBuilder.Append("\n");
            return apiCallBuilder.ToString();
        }

        /// <summary>
        /// Create a new dictionary with modified wizard parameters, if needed.
        /// </summary>
        /// <returns>The dictionary.</returns>
        protected virtual Dictionary<string, string> GetWizardParam()
        {
            return this.WizardCommand.Parameters;
        }

        #endregion
    }
}
