/*
 * State command for MC axes whose behaviour comes entirely from MotionStateBase.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionState : MotionStateBase
    {
        public MotionState(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
