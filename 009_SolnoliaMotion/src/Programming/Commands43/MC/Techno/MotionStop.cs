/*
 * Emits one Name.Stop(...) line followed by a newline. GetParameter supplies three ordered
 * arguments: the axis pointer, a stop type read from the Type key, and the deceleration.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionStop : MotionCommandBase
    {
        public MotionStop(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            ParameterList parameterList = GetParameter(WizardCommand);
            StringBuilder motionAPIstring = new StringBuilder();

            // Stop is called directly on the group name, with no sub-object in between as in the
            // Coupling or Cam calls.
            motionAPIstring.Append(string.Format("{0}.Stop({1});",Name, parameterList));
            motionAPIstring.Append("\n");
            return motionAPIstring.ToString();
        }

        /// <summary>
        /// Argument order matches the emitted call. The enum-typed stop mode passes '-1' as its
        /// fourth argument, while the pointer and the deceleration pass '*'.
        /// </summary>
        protected MotionCommandBase.ParameterList GetParameter(WizardCommand wizardCommand)
        {
            Dictionary<String, String> wizardParam = WizardCommand.Parameters;

            ParameterList parameterList = new ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
            parameterList.Add("MCTechnoStopModes", "Type", wizardParam, "-1");
            parameterList.Add("double", "Deceleration", wizardParam, "*");
            return parameterList;
        }
    }
}
