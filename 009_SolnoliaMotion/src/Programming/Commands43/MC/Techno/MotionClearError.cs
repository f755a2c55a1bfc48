/*
 * Gives the Techno command set a clear-error command whose behaviour comes entirely from
 * MotionClearErrorBase. The constructor only forwards its arguments.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionClearError : MotionClearErrorBase
    {
        public MotionClearError(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
