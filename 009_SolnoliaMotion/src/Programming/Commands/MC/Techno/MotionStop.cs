/*
 * Generates one MoveHalt.Start statement for the axis in Name. GetParameter gathers the axis
 * pointer, the halt type as an MCTechnoHaltModes enum and the deceleration from the wizard
 * parameters. ToMotionAPI formats them into the call, followed by a newline.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands.MC.Custom;
using JetPlugin.Model;
using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionStop : MotionCommandBase
    {
        public MotionStop(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            ParameterList parameterList = GetParameter(WizardCommand);
            StringBuilder apiCode = new StringBuilder();

            # region Controller settings

            apiCode.Append(string.Format("{0}.MoveHalt.Start({1});", Name, parameterList));

            #endregion
            apiCode.Append("\n");
            return apiCode.ToString();
        }

        /// <summary>
        /// Takes its values from this.WizardCommand.Parameters, the same command that ToMotionAPI
        /// passes in.
        /// </summary>
        protected ParameterList GetParameter(Solnolia.Common.API.WizardCommand wizardCommand)
        {
            Dictionary<string, string> dictionary = this.WizardCommand.Parameters;
            ParameterList parameterList = new ParameterList();

            parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*");
            // The halt type is read from key "Type" and given "-1" as its last argument, while the
            // deceleration gets "*".
            parameterList.Add("MCTechnoHaltModes", "Type", dictionary, "-1");
            parameterList.Add("double", "Deceleration", dictionary, "*");

            return parameterList;
        }
    }
}
