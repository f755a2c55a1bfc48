/*
 * Emits a status read for the named group. It looks up a format string in ReadStatusMap with the
 * status group and status label numbers, then fills {0} with Name.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System.Text;

    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionReadStatus : MotionReadStatusBase
    {
        public MotionReadStatus(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var wizardParam = WizardCommand.Parameters;
            var motionStringBuilder = new StringBuilder();
            int statusGroupLabelNumber = GetIntParameter(wizardParam, "StatusGroupLabelNumber", -1);
            int statusLabelNumber = GetIntParameter(wizardParam, "StatusLabelNumber", -1);
            
            // Both -1 fallbacks go straight into the lookup, so each pair of numbers must exist in
            // the map. This method adds no newline.
            motionStringBuilder.Append(string.Format(ReadStatusMap[statusGroupLabelNumber][statusLabelNumber], Name));

            return motionStringBuilder.ToString();
        }
    }
}
