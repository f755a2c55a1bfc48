/*
 * Adds nothing of its own: the constructor forwards both arguments to MotionStateBase, which
 * supplies all of this class's behaviour.
 */
#region

using Solnolia.Common.Hardware;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    class MotionState : MotionStateBase
    {
        public MotionState(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        { }
    }
}
