using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC
{
    /// <summary>
    /// Base class for MotionBuffer classes.
    /// </summary>
    internal abstract class MotionBufferBase : MotionCommandBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionBufferBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionBufferBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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
            ParameterList parameters;

            // Get command as API
            int labelNumberParameter = GetIntParameter(wizardParams, "BufferLabelNumber", -1);
            switch (labelNumberParameter)
            {
                case 4001:
                    parameters = new ParameterList();
                    parameters.Add("MCBufferTypes", "Parameter", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.Buffer.Create({1});", this.Name, parameters));
                    break;
                case 4002:
                    apiCallBuilder.Append(string.Format("{0}.Buffer.Delete();", this.Name));
                    break;
                case 4003:
                    apiCallBuilder.Append(string.Format("{0}.Buffer.Suspend();", this.Name));
                    break;
                case 4004:
                    apiCallBuilder.Append(string.Format("{0}.Buffer.Resume();", this.Name));
                    break;
                case 4005:
                    apiCallBuilder.Append(string.Format("{0}.Buffer.Clear();", this.Name));
                    break;
                case 4006:
                    parameters = new ParameterList();
                    parameters.Add("int", "Parameter", wizardParams, "*");
                    apiCallBuilder.Append(string.Format("{0}.Buffer.Wait({1});", this.Name, parameters));
                    break;
                default:
                    // An unknown or missing BufferLabelNumber (-1) has no call and fails here.
                    throw new ApplicationException();
            }

            // Each buffer command ends with a newline so that calls joined one after another stay
            // on separate lines.
            apiCallBuilder.Append("\n");
            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
