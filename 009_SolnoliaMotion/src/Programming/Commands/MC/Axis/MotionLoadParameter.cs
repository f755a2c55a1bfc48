/*
 * Load-parameter command for MC axes; MotionLoadParameterBase supplies all behaviour, and the
 * constructor only forwards its arguments.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionLoadParameter : MotionLoadParameterBase
    {
        public MotionLoadParameter(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }       
      
    }
}
