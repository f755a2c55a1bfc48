/*
 * Buffer command for MC axes; MotionBufferBase supplies all behaviour, and the constructor
 * forwards its arguments.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionBuffer : MotionBufferBase
    {

        public MotionBuffer(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
