/*
 * Generates one Coupling.Decouple statement for the axis in Name. GetParameter collects the axis
 * pointer, the MCTechnoDecoupleModes mode, the master position and the deceleration from the
 * wizard parameters, and ToMotionAPI places that list inside the call's parentheses before a
 * newline.
 */
#region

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
    internal class MotionMoveDecouple : MotionCommandBase
    {
        public MotionMoveDecouple(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            ParameterList parameterList = GetParameter(WizardCommand);
            StringBuilder apiCode = new StringBuilder();

            # region Controller settings

            // A new list is built on every call, so each ToMotionAPI call reflects the current
            // parameter values.
            apiCode.Append(string.Format("{0}.Coupling.Decouple({1});", Name, parameterList));

            #endregion
            apiCode.Append("\n");
            return apiCode.ToString();
        }

        /// <summary>
        /// The list is built from this.WizardCommand.Parameters. ToMotionAPI passes that same
        /// command as the argument, so both name the same dictionary.
        /// </summary>
        protected ParameterList GetParameter(Solnolia.Common.API.WizardCommand wizardCommand)
        {
            Dictionary<string, string> dictionary = this.WizardCommand.Parameters;
            ParameterList parameterList = new ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
            parameterList.Add("MCTechnoDecoupleModes", "ModeValue", dictionary, "*");
            parameterList.Add("double", "MasterPosition", dictionary, "*");
            parameterList.Add("double", "Deceleration", dictionary, "*");

            return parameterList;
        }
    }
}
