/*
 * Read-status command for MC axes whose behaviour comes entirely from MotionReadStatusBase.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionReadStatus : MotionReadStatusBase
    {
        public MotionReadStatus(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
