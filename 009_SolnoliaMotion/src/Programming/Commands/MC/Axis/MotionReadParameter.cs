/*
 * Read-parameter command for MC axes; MotionReadParameterBase supplies all behaviour, and the
 * constructor just forwards.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionReadParameter : MotionReadParameterBase
    {
        public MotionReadParameter(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
