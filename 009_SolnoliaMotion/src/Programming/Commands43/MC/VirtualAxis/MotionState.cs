using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Represents the action of transiting of a virtual axis to one of the states ForceEnable, ForceDisable, ForceStop, Suspend, Resume, ErrorLockUserInput, ErrorStop, or ErrorDisable.
    /// </summary>
    internal class MotionState : MotionStateBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionState"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionState(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
          : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
