/*
 * State command for MC Geo axis groups whose behaviour comes entirely from MotionStateBase.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionState : MotionStateBase
    {

        public MotionState(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
