/*
 * Turns a read-value command into a diagnostics call on the named group. LabelNumber chooses
 * between reading the error code and reading the message code, and each is emitted as a single
 * expression line.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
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
            var wizardParameter = WizardCommand.Parameters;
            var motionStringBuilder = new StringBuilder();

            // A missing LabelNumber gives -1, which matches neither 82011 nor 82014 and throws an
            // ApplicationException with no message.
            var motionClassParameterValue = GetIntParameter(wizardParameter, "LabelNumber", -1);
            switch (motionClassParameterValue)
            {
                case 82011: // ErrorCode
                    // Both reads go through the same DiagnosticsMC member and differ only in the
                    // getter they call.
                    motionStringBuilder.Append(string.Format("{0}.DiagnosticsMC.GetErrorCode()", Name));
                    break;

                case 82014: // MessageCode
                    motionStringBuilder.Append(string.Format("{0}.DiagnosticsMC.GetMessageCode()", Name));
                    break;

                default:
                    throw new ApplicationException();
            }

            motionStringBuilder.Append("\n");

            return motionStringBuilder.ToString();
        }
    }
}
