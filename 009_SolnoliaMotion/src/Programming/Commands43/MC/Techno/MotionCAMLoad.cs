/*
 * Emits a Name.Cam.Create(...) line followed by a newline. Its arguments are the axis pointer, the
 * profile number and the segment number, taken from the wizard parameters in that order.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionCAMLoad : MotionCommandBase
    {
        public MotionCAMLoad(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            MotionCommandBase.ParameterList parameterList = GetParameter(WizardCommand);

            StringBuilder motionAPIstring = new StringBuilder();

            motionAPIstring.Append(string.Format("{0}.Cam.Create({1});",
                Name, parameterList));
            motionAPIstring.Append("\n");
            return motionAPIstring.ToString();
        }

        /// <summary>
        /// The three Add calls fix the argument positions of the generated Create call, and each
        /// passes '*' as its fourth argument.
        /// </summary>
        protected MotionCommandBase.ParameterList GetParameter(WizardCommand wizardCommand)
        {
            Dictionary<String, String> wizardParam = wizardCommand.Parameters;

            MotionCommandBase.ParameterList parameterList = new MotionCommandBase.ParameterList();

            // The CAM read command builds the same axis, profile and segment triple for its
            // ReadSegment and Evaluate calls.
            parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
            parameterList.Add("int", "ProfileNumber", wizardParam, "*");
            parameterList.Add("int", "SegmentNumber", wizardParam, "*");

            return parameterList;
        }
    }
}
