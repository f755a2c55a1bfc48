/*
 * Writes one Name.Coupling.Couple(...) line whose argument count depends on the coupling mode read
 * from ModeValue. The axis pointer and the mode come first in both forms. Modes below 3 add master
 * position, master direction and slave position, and other modes leave three empty argument slots
 * instead.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionMoveCouple : MotionCommandBase
    {
        public MotionMoveCouple(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            System.Collections.Generic.Dictionary<String, String> wizardParam = WizardCommand.Parameters;
            System.Text.StringBuilder motionAPIstring = new System.Text.StringBuilder();

            // ModeValue is read twice: here as an int to choose the branch, and below as an
            // enum-typed argument of the call.
            int moveValue = GetIntParameter(wizardParam, "ModeValue", -1);

            MotionCommandBase.ParameterList parameterList = new MotionCommandBase.ParameterList();

            parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
            parameterList.Add("MCTechnoCoupleModes", "ModeValue", wizardParam, "-1");

            // A missing ModeValue yields the -1 fallback, which is below 3 and so takes this
            // full-argument branch.
            if (moveValue < 3)
            {
                parameterList.Add("double", "MasterPosition", wizardParam, "*");
                parameterList.Add("Directions", "DirectionMasterValue", wizardParam, "-1");
                parameterList.Add("double", "SlavePosition", wizardParam, "*");
                motionAPIstring.Append(string.Format("{0}.Coupling.Couple({1});",
                    Name, parameterList));
            }
            else
            {
                motionAPIstring.Append(string.Format("{0}.Coupling.Couple({1}, , , );",
                    Name, parameterList));
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
