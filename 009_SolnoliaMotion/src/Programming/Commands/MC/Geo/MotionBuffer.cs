/*
 * Derives from MotionBufferBase and only passes the hardware configuration and wizard command to
 * its constructor.
 */
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionBuffer : MotionBufferBase
    {
        public MotionBuffer(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
