/*
 * Point-to-point move command for MC axes, taking all behaviour from MotionMovePtpBase.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionMovePtp : MotionMovePtpBase
    {
        public MotionMovePtp(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }

}
