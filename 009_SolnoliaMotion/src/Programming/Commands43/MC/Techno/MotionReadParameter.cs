/*
 * Resolves a read-parameter command for the Techno set to a literal number. For LabelNumber 82300
 * it emits the axis group's ObjectNumber followed by a newline, and every other label throws.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Text;

    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionReadParameter : MotionCommandBase
    {
        public MotionReadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var wizardParam = WizardCommand.Parameters;
            var motionStringBuilder = new StringBuilder();

            var motionClassParameterValue = GetIntParameter(wizardParam, "LabelNumber", -1);
            switch (motionClassParameterValue)
            {
                case 82300:
                {
                    // The group is looked up by Name on each call. The emitted text is the object
                    // number itself, not an expression to be evaluated later.
                    var deviceGroup = HardwareConfig.GetAxisGroupByName(Name);
                    motionStringBuilder.Append(string.Format("{0}", deviceGroup.ObjectNumber));
                    break;
                }
                default:
                    throw new ApplicationException();
            }

            motionStringBuilder.Append("\n");

            return motionStringBuilder.ToString();
        }
    }
}
