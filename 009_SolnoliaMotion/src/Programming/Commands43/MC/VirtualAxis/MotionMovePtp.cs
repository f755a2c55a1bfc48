using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Move a virtual axis in point to point mode.
    /// </summary>
    internal class MotionMovePtp : MotionMovePtpBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionMovePtp"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionMovePtp(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
