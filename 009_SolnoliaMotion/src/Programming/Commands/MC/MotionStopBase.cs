/*
 * Writes a MoveHalt.Start call on Name, with arguments from GetParameter, followed by a newline.
 */
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC
{
    internal abstract class MotionStopBase : MotionCommandBase
    {
        protected MotionStopBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var parameters = GetParameter(WizardCommand);
            StringBuilder sb = new StringBuilder();

            sb.Append(string.Format("{0}.MoveHalt.Start({1});", Name, parameters));

            sb.Append("\n");

            return sb.ToString();
        }

        /// <summary>
        /// Argument order follows the Add order: the halt mode from SelectedIndex (default "0"),
        /// then Deceleration (default "*"). Being protected, it lets subclasses reuse the same
        /// argument list.
        /// </summary>
        protected ParameterList GetParameter(WizardCommand wizardCommand)
        {
            var wizParam = WizardCommand.Parameters;
            ParameterList parameters = new ParameterList();
            parameters.Add("MCAxisHaltModes", "SelectedIndex", wizParam, "0");
            parameters.Add("double", "Deceleration", wizParam, "*");

            return parameters;
        }
    }
}
