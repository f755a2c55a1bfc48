/*
 * Stop command for MC axes whose behaviour comes entirely from MotionStopBase.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionStop : MotionStopBase
    {
        public MotionStop(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
