/*
 * Emits an error-reset call for the axis. No wizard parameter is read, so the output depends only
 * on Name.
 */
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    internal abstract class MotionClearErrorBase : MotionCommandBase
    {
        // ------------------------------------   Constructors


        protected MotionClearErrorBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }


        // ------------------------------------   Public
        public override string ToMotionAPI()
        {
            var s = new StringBuilder();
            // With Name Axis1 the result is Axis1.ClearErrors(); followed by a single line feed.
            s.Append(string.Format("{0}.ClearErrors();", Name));
            s.Append("\n");
            return s.ToString();
        }
    }
}
