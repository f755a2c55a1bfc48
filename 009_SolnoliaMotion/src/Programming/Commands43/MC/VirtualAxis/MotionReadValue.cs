using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Read value of a virtual axis.
    /// </summary>
    internal class MotionReadValue : MotionReadValueBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionReadValue"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionReadValue(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
          : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
