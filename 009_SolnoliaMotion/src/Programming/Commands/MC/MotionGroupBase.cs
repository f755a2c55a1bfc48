/*
 * Maps the StateLabelNumber of a group wizard command to an Activate call (2522) or a Deactivate
 * call (2523) on Name, followed by a newline. Any other value, including the -1 default, throws
 * ApplicationException.
 */
using System;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC
{
    internal abstract class MotionGroupBase : MotionCommandBase
    {
        protected MotionGroupBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var wizParam = WizardCommand.Parameters;
            StringBuilder sb = new StringBuilder();
            int stateLabelNr = GetIntParameter(wizParam, "StateLabelNumber", -1);

            switch (stateLabelNr)
            {
                case 2522:
                    sb.Append(string.Format("{0}.Activate();", Name));
                    break;

                case 2523:
                    sb.Append(string.Format("{0}.Deactivate();", Name));
                    break;

                default:
                    throw new ApplicationException();
            }

            // Each statement ends with a line break, so generated lines can be concatenated.
            sb.Append("\n");

            return sb.ToString();
        }
    }
}
