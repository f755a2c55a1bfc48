/*
 * Read-parameter command for JM axes; MotionReadParameterBase supplies all behaviour, and the
 * constructor just forwards.
 */
namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
    class MotionReadParameter : MotionReadParameterBase
    {
        public MotionReadParameter(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
