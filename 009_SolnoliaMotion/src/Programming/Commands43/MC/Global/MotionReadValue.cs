/*
 * Turns a read-value wizard command into a single expression line chosen by the LabelNumber
 * parameter. Only two label numbers are recognised, and each maps to a constant expression with no
 * group name or other parameter inserted, followed by a newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Global
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionReadValue : MotionCommandBase
    {
        public MotionReadValue(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            Dictionary<String, String> wizardParam = WizardCommand.Parameters;
            StringBuilder motionAPIstring = new StringBuilder();

            // -1 is passed as the fallback, and -1 matches no case, so a missing label reaches the
            // default branch and throws.
            int motionClassParameterValue = GetIntParameter(wizardParam, "LabelNumber", -1);
            switch (motionClassParameterValue)
            {
                case 82301:	//Object Error Count
                    motionAPIstring.Append("mcMgr.FaultyObjectCount");
                    break;

                case 82302:	//Faulty Object Error ID
                    // The index is fixed at 0, so only the first faulty object's ClassID is read.
                    motionAPIstring.Append("mcMgr.FaultyObject[0].ClassID");
                    break;

                default:
                    throw new ArgumentException();
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
