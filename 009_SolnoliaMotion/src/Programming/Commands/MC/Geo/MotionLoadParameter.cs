/*
 * Derives from MotionLoadParameterBase and only passes the hardware configuration and wizard
 * command to its constructor.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionLoadParameter : MotionLoadParameterBase
    {
        public MotionLoadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
