/*
 * Emits a single script line that tells the axis named by this.Name to load its settings from
 * file. It reads no wizard parameters and has no branch that throws.
 */
using System.Text;
using Solnolia.Common.Hardware;



namespace Solnolia.Motion.Programming.Commands
{
    internal abstract class MotionLoadParameterBase : MotionCommandBase
    {
        #region Constructors

        protected MotionLoadParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion



        #region Methods

        public override string ToMotionAPI()
        {
            var sb = new StringBuilder();
            // The call takes no arguments, and the "\n" closes the line for whatever command
            // follows.
            sb.Append(string.Format("{0}.Settings.LoadFromFile();", this.Name));
            sb.Append("\n");

            return sb.ToString();
        }

        #endregion
    }
}
