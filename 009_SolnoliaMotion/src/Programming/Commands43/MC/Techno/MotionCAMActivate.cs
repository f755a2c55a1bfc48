/*
 * Builds a one-line cam activation call for the named group from wizard parameters. ToMotionAPI
 * asks GetParameter for an ordered ParameterList, formats it into Name.Cam.Activate(...) and
 * appends a newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionCAMActivate : MotionCommandBase
    {
        public MotionCAMActivate(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            MotionCommandBase.ParameterList parameterList = GetParameter(WizardCommand);

            StringBuilder motionAPIstring = new StringBuilder();

            // string.Format calls the list's ToString to fill {1}.
            motionAPIstring.Append(string.Format("{0}.Cam.Activate({1});",
                Name, parameterList));
            motionAPIstring.Append("\n");
            return motionAPIstring.ToString();
        }

        /// <summary>
        /// Argument order here is the order of the generated call, so reordering the Add calls
        /// changes the emitted argument positions. The pointer and numeric entries pass '*' as the
        /// fourth argument, while the enum-typed start mode passes '-1'.
        /// </summary>
        protected MotionCommandBase.ParameterList GetParameter(WizardCommand wizardCommand)
        {
            Dictionary<String, String> wizardParam = wizardCommand.Parameters;

            MotionCommandBase.ParameterList parameterList = new MotionCommandBase.ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
            parameterList.Add("int", "ProfileNumber", wizardParam, "*");
            parameterList.Add("double", "MasterOffset", wizardParam, "*");
            parameterList.Add("double", "SlaveOffset", wizardParam, "*");
            parameterList.Add("double", "MasterFactor", wizardParam, "*");
            parameterList.Add("double", "SlaveFactor", wizardParam, "*");
            // The start mode is read from ModeValue and sits between the slave factor and the
            // position.
            parameterList.Add("MCTechnoCamStartModes", "ModeValue", wizardParam, "-1");
            parameterList.Add("double", "Position", wizardParam, "*");

            return parameterList;
        }
    }
}
