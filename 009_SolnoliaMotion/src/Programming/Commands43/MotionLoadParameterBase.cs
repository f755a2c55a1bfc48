/*
 * Emits a parameter-load call for the axis. It ignores every wizard parameter, so the result
 * depends only on Name.
 */
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    internal abstract class MotionLoadParameterBase : MotionCommandBase
    {
        // ------------------------------------   Constructors


        protected MotionLoadParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }


        // ------------------------------------   Public
        public override string ToMotionAPI()
        {
            var s = new StringBuilder();
            // With Name Axis1 the text is Axis1.FileHandling.LoadParameters(); followed by a line
            // feed.
            s.Append(string.Format("{0}.FileHandling.LoadParameters();", Name));
            s.Append("\n");
            return s.ToString();
        }
    }
}
