/*
 * Declares nothing beyond a constructor that forwards both arguments to MotionGroupBase, so all
 * generation behaviour comes from that base.
 */
#region

using Solnolia.Common.Hardware;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    class MotionGroup : MotionGroupBase
    {
        public MotionGroup(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        { }
    }
}
