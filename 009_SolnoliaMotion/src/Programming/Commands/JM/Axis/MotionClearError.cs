/*
 * Clear-error command for JM axes that only forwards both constructor arguments to
 * MotionClearErrorBase.
 */
namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
    class MotionClearError : MotionClearErrorBase
    {
        public MotionClearError(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
