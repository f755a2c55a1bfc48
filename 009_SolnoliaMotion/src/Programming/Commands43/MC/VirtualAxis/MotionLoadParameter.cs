using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    /// <summary>
    /// Load parameters from the nonvolatile parameter memory.
    /// </summary>
    internal class MotionLoadParameter : MotionLoadParameterBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionLoadParameter"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        public MotionLoadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }
}
