/*
 * Write-parameter command for MC axes; MotionWriteParameterBase supplies all behaviour, and the
 * constructor only forwards.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionWriteParameter : MotionWriteParameterBase
    {
        public MotionWriteParameter(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
