using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Enables or disables the virtual axis.
    /// Measure commutation offset of the axis.
    /// </summary>
    internal class MotionPower : MotionPowerBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionPower"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionPower(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
