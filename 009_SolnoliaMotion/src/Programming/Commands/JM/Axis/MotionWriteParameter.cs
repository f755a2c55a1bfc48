/*
 * Binds the axis write-parameter command to MotionWriteParameterBase by forwarding both
 * constructor arguments, so all generated text comes from that base class.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
	internal class MotionWriteParameter : MotionWriteParameterBase
	{
		public MotionWriteParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
			: base(hardwareConfig, wizardCommand)
		{
		}
	}
}
