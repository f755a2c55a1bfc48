/*
 * Velocity move command for JM axes; MotionMoveVelocityBase supplies everything and the
 * constructor forwards its arguments.
 */
namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
    class MotionMoveVelocity : MotionMoveVelocityBase
    {
        public MotionMoveVelocity(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }       
    }
}
