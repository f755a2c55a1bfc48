/*
 * Turns a wizard command for a geometric group into motion API text. The StateLabelNumber
 * parameter picks the output: two values emit an add or remove call for a sync axis, and every
 * other value, including a missing number, uses the base class text.
 */
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionGroup : MotionGroupBase
    {
        public MotionGroup(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;

            var sb = new StringBuilder();
            ParameterList paramList;

            // A missing StateLabelNumber reads as -1, matches neither case and so falls through to
            // base.ToMotionAPI.
            switch (GetIntParameter(param, "StateLabelNumber", -1))
            {
                case 4120: // add sync axis
                    paramList = new ParameterList();
                    // The axis name goes in as a pointer argument. The "*" is handed to
                    // ParameterList.Add with it, in the same way the other builders in these files
                    // pass their default values.
                    paramList.Add("pointer", "AxisNameInnerText", param, "*");
                    sb.Append(string.Format("{0}.Members.AddSyncAxis({1});", Name, paramList));
                    sb.Append("\n");
                    break;

                case 4121: // remove sync axis
                    paramList = new ParameterList();
                    paramList.Add("pointer", "AxisNameInnerText", param, "*");
                    sb.Append(string.Format("{0}.Members.RemoveSyncAxis({1});", Name, paramList));
                    sb.Append("\n");
                    break;

                // Any state label other than 4120 or 4121 is handled entirely by MotionGroupBase,
                // so its output is returned unchanged.
                default:
                    sb.Append(base.ToMotionAPI());
                    break;
            }

            return sb.ToString();
        }
    }
}
