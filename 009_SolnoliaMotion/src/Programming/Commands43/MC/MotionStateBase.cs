/*
 * Turns a state-transition choice from the programming dialog into one statement on the command's
 * Name, ended by a newline. ToMotionAPI reads "StateLabelNumber" from the wizard parameters and
 * picks one of eight API calls. For four of those calls it formats the "Option" setting as an
 * argument whose enum type depends on the call.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC
{
    /// <summary>
    /// Base class for MotionState classes.
    /// </summary>
    internal abstract class MotionStateBase : MotionCommandBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionStateBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionStateBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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
            // This method only reads the parameters; nothing here writes to the dictionary.
            Dictionary<string, string> wizardParams = this.WizardCommand.Parameters;
            StringBuilder apiCallBuilder = new StringBuilder();
            ParameterList parameters;

            // Get command as API
            int labelNumberParameter = GetIntParameter(wizardParams, "StateLabelNumber", -1);
            // A label outside the eight cases, including the -1 fallback, throws
            // ApplicationException with no message.
            switch (labelNumberParameter)
            {
                // ForceEnable, Suspend, Resume and ErrorLockUserInput take no argument, so the
                // Option value is not read for them.
                case 2520:
                    apiCallBuilder.Append(string.Format("{0}.State.ForceEnable();", this.Name));
                    break;
                case 2521:
                    parameters = new ParameterList();
                    // All four argument-taking cases read the same "Option" key and differ only in
                    // the enum type name. ForceDisable and ErrorDisable share
                    // MCStateTransitionDisableModes.
                    parameters.Add("MCStateTransitionDisableModes", "Option", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.State.ForceDisable({1});", this.Name, parameters));
                    break;
                // Labels 2520 and 2521 sit apart from the 4024 to 4029 run, but the switch treats
                // all eight alike: the label only selects the call text.
                case 4024:
                    parameters = new ParameterList();
                    parameters.Add("MCStateTransitionStopModes", "Option", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.State.ForceStop({1});", this.Name, parameters));
                    break;
                case 4025:
                    apiCallBuilder.Append(string.Format("{0}.State.Suspend();", this.Name));
                    break;
                case 4026:
                    apiCallBuilder.Append(string.Format("{0}.State.Resume();", this.Name));
                    break;
                case 4027:
                    apiCallBuilder.Append(string.Format("{0}.State.ErrorLockUserInput();", this.Name));
                    break;
                case 4028:
                    parameters = new ParameterList();
                    parameters.Add("MCStateTransitionErrorStopModes", "Option", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.State.ErrorStop({1});", this.Name, parameters));
                    break;
                case 4029:
                    parameters = new ParameterList();
                    parameters.Add("MCStateTransitionDisableModes", "Option", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.State.ErrorDisable({1});", this.Name, parameters));
                    break;
                default:
                    throw new ApplicationException();
            }

            // Every successful case ends with "\n" rather than Environment.NewLine, matching the
            // other MC command bases in this folder.
            apiCallBuilder.Append("\n");
            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
