/*
 * Produces one Name.Cam.DefineSegment(...) line that describes a cam segment. GetParameter
 * collects seventeen ordered arguments from the wizard dictionary, and ToMotionAPI formats them
 * after the group name and ends the line with a newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionCAMDefine : MotionCommandBase
    {
        public MotionCAMDefine(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            MotionCommandBase.ParameterList parameterList = GetParameter(WizardCommand);

            StringBuilder motionAPIstring = new StringBuilder();

            motionAPIstring.Append(string.Format("{0}.Cam.DefineSegment({1});",
                Name, parameterList));
            motionAPIstring.Append("\n");
            return motionAPIstring.ToString();
        }

        /// <summary>
        /// The argument order is: axis pointer, profile and segment numbers, segment type, segment
        /// start, option, the two offsets, eight coefficients and the master range.
        /// </summary>
        protected MotionCommandBase.ParameterList GetParameter(WizardCommand wizardCommand)
        {
            Dictionary<String, String> wizardParam = wizardCommand.Parameters;

            MotionCommandBase.ParameterList parameterList = new MotionCommandBase.ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
            parameterList.Add("int", "ProfileNumber", wizardParam, "*");
            parameterList.Add("int", "SegmentNumber", wizardParam, "*");
            // The type is read from TypeSelectedValue but the option from OptionSelectedIndex.
            // Both enum-typed entries use '-1' as the fourth argument instead of '*'.
            parameterList.Add("MCTechnoCamSegmentTypes", "TypeSelectedValue", wizardParam, "-1");
            parameterList.Add("double", "SegmentStart", wizardParam, "*");
            parameterList.Add("MCTechnoCamOptions", "OptionSelectedIndex", wizardParam, "-1");
            parameterList.Add("double", "MasterOffset", wizardParam, "*");
            parameterList.Add("double", "SlaveOffset", wizardParam, "*");
            
			// Coefficient_0 through Coefficient_7 are added in ascending order, which gives eight
			// consecutive arguments between the slave offset and the master range.
			parameterList.Add("double", "Coefficient_0", wizardParam, "*");
			parameterList.Add("double", "Coefficient_1", wizardParam, "*");
			parameterList.Add("double", "Coefficient_2", wizardParam, "*");
			parameterList.Add("double", "Coefficient_3", wizardParam, "*");
			parameterList.Add("double", "Coefficient_4", wizardParam, "*");
			parameterList.Add("double", "Coefficient_5", wizardParam, "*");
			parameterList.Add("double", "Coefficient_6", wizardParam, "*");
			parameterList.Add("double", "Coefficient_7", wizardParam, "*");

		    parameterList.Add("double", "MasterRange", wizardParam, "*");


			return parameterList;
        }
    }
}
