/*
 * Generates one Motion API statement that activates a cam profile on the axis given by Name.
 * ToMotionAPI asks GetParameter for a ParameterList built from the wizard command's parameters,
 * formats it into the argument slot of Coupling.Cam.Activate, and ends the statement with a
 * newline.
 */
#region

using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands.MC.Custom;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionCAMActivate : MotionCommandBase
    {
        public MotionCAMActivate(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            ParameterList parameterList = this.GetParameter(this.WizardCommand);
            StringBuilder apiCode = new StringBuilder();

            # region Controller settings

            // The ParameterList is inserted through string.Format, so its string form becomes the
            // argument text between the parentheses.
            apiCode.Append(string.Format("{0}.Coupling.Cam.Activate({1});", Name, parameterList));

            #endregion
            apiCode.Append("\n");
            return apiCode.ToString();
        }

        protected ParameterList GetParameter(Solnolia.Common.API.WizardCommand wizardCommand)
        {
            Dictionary<string, string> dictionary = wizardCommand.Parameters;
            ParameterList parameterList = new ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
            parameterList.Add("int", "ProfileNumber", dictionary, "*");
            parameterList.Add("double", "MasterOffset", dictionary, "*");
            parameterList.Add("double", "SlaveOffset", dictionary, "*");
            parameterList.Add("double", "MasterFactor", dictionary, "*");
            parameterList.Add("double", "SlaveFactor", dictionary, "*");
            // ModeValue is the only entry typed as an enum (MCTechnoCamStartModes) and the only
            // one given "-1" instead of "*" as its last argument.
            parameterList.Add("MCTechnoCamStartModes", "ModeValue", dictionary, "-1");
            parameterList.Add("double", "Position", dictionary, "*");

            return parameterList;
        }
    }
}
