using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Represents the action of clearing an error.
    /// </summary>
    internal class MotionClearError : MotionClearErrorBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionClearError"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionClearError(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
          : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
