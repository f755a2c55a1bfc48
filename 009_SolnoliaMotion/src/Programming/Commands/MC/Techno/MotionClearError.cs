/*
 * Adds no behaviour of its own: the constructor forwards the hardware configuration and wizard
 * command to MotionClearErrorBase, which provides everything the class does.
 */
#region

using Solnolia.Common.Hardware;
using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionClearError : MotionClearErrorBase
    {
        public MotionClearError(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
