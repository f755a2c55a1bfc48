/*
 * Turns a value label chosen in the wizard into a read expression for one axis. The static table
 * maps each label to a template whose {0} is replaced by the command's Name. ToMotionAPI returns
 * only that expression, with no semicolon or line feed, so it can be placed inside other generated
 * text.
 */
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
	internal class MotionReadValue : MotionReadParameterBase
	{
		/// <summary>
		/// Filled only by the static constructor, which runs once before first use, so every
		/// instance shares the same lookup-only table.
		/// </summary>
		private static readonly Dictionary<int, string> ReadValueMap;

		static MotionReadValue()
		{
			ReadValueMap = new Dictionary<int, string>();
			ReadValueMap.Add(7101, "{0}.Drive.Amplifier.RatedVoltage");
			ReadValueMap.Add(7102, "{0}.Drive.Amplifier.RatedCurrent");
			ReadValueMap.Add(7103, "{0}.Drive.Amplifier.ActualBallastLoad");
			ReadValueMap.Add(7104, "{0}.Drive.Amplifier.ActualHeatSinkTemperature");
			ReadValueMap.Add(7105, "{0}.Drive.Register.ReadInt(199)");
			ReadValueMap.Add(7113, "{0}.Drive.Register.ReadInt(999)");
			ReadValueMap.Add(8500, "{0}.Drive.Motor.Temperature");
			ReadValueMap.Add(8502, "{0}.Drive.Motor.ShaftPosition");
			ReadValueMap.Add(8505, "{0}.Drive.Amplifier.ActualDCLinkVoltage");
			ReadValueMap.Add(8506, "{0}.Drive.Control.Position.ActualTrackingError");
			ReadValueMap.Add(8507, "{0}.Drive.Control.Position.ActualPosition");
			ReadValueMap.Add(8512, "{0}.Drive.Control.Current.ActualCurrent");
			ReadValueMap.Add(8513, "{0}.Drive.Control.Current.ActualTorque");
			ReadValueMap.Add(12004, "{0}.Drive.Register.ReadInt(100)");
			ReadValueMap.Add(81025, "{0}.Mechanism.Slope.ActualSpeed");
			// This entry and the speed-setpoint entry wrap the property in int(...), so the
			// generated text applies that conversion to the value it reads.
			ReadValueMap.Add(81026, "int({0}.Drive.Motor.ActualSpeed)");
			ReadValueMap.Add(81027, "{0}.Drive.Control.Current.Setpoint");
			ReadValueMap.Add(81028, "int({0}.Drive.Control.Speed.Setpoint)");
			ReadValueMap.Add(81029, "{0}.Drive.Control.Position.Setpoint");
			ReadValueMap.Add(81030, "{0}.Drive.Feedback[1].Resolution");
			ReadValueMap.Add(81032, "{0}.Diagnostics.Drive.WarningFlags");
			ReadValueMap.Add(81033, "{0}.Diagnostics.Drive.ErrorFlags1");
			ReadValueMap.Add(81034, "{0}.Diagnostics.Drive.ErrorFlags2");
			ReadValueMap.Add(81035, "{0}.Diagnostics.Software.MessageFlags");
		}

		public MotionReadValue(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
			: base(hardwareConfig, wizardCommand)
		{
		}

		public override string ToMotionAPI()
		{
			var param = WizardCommand.Parameters;
			var s = new StringBuilder();

			// A label not in the table, such as the -1 default passed here, makes the Dictionary
			// indexer throw KeyNotFoundException. For example, label 8507 with Name Axis1 yields
			// Axis1.Drive.Control.Position.ActualPosition.
			var valueLabel = GetIntParameter(param, "ValueLabelNumber", -1);
			s.Append(string.Format(ReadValueMap[valueLabel], Name));
			return s.ToString();
		}
	}
}
