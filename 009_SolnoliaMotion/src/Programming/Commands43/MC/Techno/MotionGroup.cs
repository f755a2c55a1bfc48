/*
 * Exposes MotionGroupBase under the Techno command set. The constructor forwards both arguments
 * and adds no behaviour of its own.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;
    using Solnolia.Motion.Programming.Commands43.MC;

    class MotionGroup : MotionGroupBase
    {
        public MotionGroup(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
    }
}
