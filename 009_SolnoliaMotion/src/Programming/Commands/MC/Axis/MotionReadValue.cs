/*
 * Read-value command for MC axes whose behaviour comes entirely from MotionReadValueBase.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionReadValue : MotionReadValueBase
    {
        public MotionReadValue(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
