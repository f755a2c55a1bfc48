/*
 * Generates one Coupling.Cam.Create statement for the axis in Name, passing the axis pointer,
 * profile number and segment number taken from the wizard command's parameters, followed by a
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
    internal class MotionCAMLoad : MotionCommandBase
    {
        public MotionCAMLoad(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            ParameterList parameterList = this.GetParameter(this.WizardCommand);
            StringBuilder apiCode = new StringBuilder();

            # region Controller settings

            // Name comes from the base command and prefixes the call; the list's string form fills
            // the parentheses.
            apiCode.Append(string.Format("{0}.Coupling.Cam.Create({1});", Name, parameterList));

            #endregion
            apiCode.Append("\n");
            return apiCode.ToString();
        }

        /// <summary>
        /// Builds a three-entry list with no enum entry, so unlike Cam.Activate's list every entry
        /// is given "*" as its last argument.
        /// </summary>
        protected ParameterList GetParameter(Solnolia.Common.API.WizardCommand wizardCommand)
        {
            Dictionary<string, string> dictionary = wizardCommand.Parameters;
            ParameterList parameterList = new ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
            parameterList.Add("int", "ProfileNumber", dictionary, "*");
            parameterList.Add("int", "SegmentNumber", dictionary, "*");

            return parameterList;
        }
    }
}
