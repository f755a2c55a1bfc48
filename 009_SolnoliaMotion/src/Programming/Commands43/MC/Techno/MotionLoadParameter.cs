/*
 * Exposes MotionLoadParameterBase for the Techno command set with no added behaviour. The
 * constructor just forwards its two arguments.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionLoadParameter : MotionLoadParameterBase
    {
        public MotionLoadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
