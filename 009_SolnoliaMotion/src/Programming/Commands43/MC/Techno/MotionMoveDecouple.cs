/*
 * Emits one Name.Coupling.Decouple(...) line followed by a newline. GetParameter supplies four
 * ordered arguments: axis pointer, decouple mode, master position and deceleration.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionMoveDecouple : MotionCommandBase
    {
        public MotionMoveDecouple(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            // GetParameter builds the whole argument list, and ToMotionAPI only wraps it in the
            // call text.
            MotionCommandBase.ParameterList parameterList = GetParameter(WizardCommand);

            StringBuilder motionAPIstring = new StringBuilder();

            motionAPIstring.Append(string.Format("{0}.Coupling.Decouple({1});",
                Name, parameterList));
            motionAPIstring.Append("\n");
            return motionAPIstring.ToString();
        }

        protected MotionCommandBase.ParameterList GetParameter(WizardCommand wizardCommand)
        {
            Dictionary<String, String> wizardParam = WizardCommand.Parameters;

            MotionCommandBase.ParameterList parameterList = new MotionCommandBase.ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
            // The mode entry passes '*' as its fourth argument, the same as the pointer and
            // numeric entries around it.
            parameterList.Add("MCTechnoDecoupleModes", "ModeValue", wizardParam, "*");
            parameterList.Add("double", "MasterPosition", wizardParam, "*");
            parameterList.Add("double", "Deceleration", wizardParam, "*");

            return parameterList;
        }
    }
}
