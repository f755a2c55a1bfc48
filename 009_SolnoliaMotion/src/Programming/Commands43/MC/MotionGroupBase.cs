using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC
{
    /// <summary>
    /// Base class for MotionGroup classes.
    /// </summary>
    internal abstract class MotionGroupBase : MotionCommandBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionGroupBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionGroupBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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
            StringBuilder apiCallBuilder = new StringBuilder();

            // Get command as API
            int labelNumberParameter = GetIntParameter(wizardParams, "StateLabelNumber", -1);
            switch (labelNumberParameter)
            {
                case 2522:
                    apiCallBuilder.Append(string.Format("{0}.Activate();", this.Name));
                    break;
                case 2523:
                    apiCallBuilder.Append(string.Format("{0}.Deactivate();", this.Name));
                    break;
                default:
                    throw new ApplicationException();
            }

            // Ends the single call with a newline, like the other command builders.
            apiCallBuilder.Append("\n");
            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
