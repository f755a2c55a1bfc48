/*
 * Declares read-only motor parameters: electrical values, speed and torque ratings, pole pairs,
 * DC-link voltage, inertia and thermal time constant. It also declares Alt counterparts of four
 * rating values and a boolean property.
 */
namespace Solnolia.Motion.Data
{
	/// <summary>
	/// Interface to encapsulate motor specific properties.<br/>
	/// <example>RatedCurrent, ThermalTimeConstant etc</example>
	/// </summary>
	public interface IMotorData
	{
		string Name { get; }
		double RatedCurrent { get; }
		double MaxCurrent { get; }
		double RatedSpeed { get; }
		double RatedTorque { get; }
		double Inductance { get; }
		double Resistance { get; }
		double VoltageConstant { get; }
		double TorqueConstant { get; }
		double CommutationOffset { get; }
		int PolePairs { get; }
		int DCLinkVoltage { get; }
		double MomentOfInertia { get; }
		double ThermalTimeConstant { get; }
		double RatedSpeedAlt { get; }
		double RatedTorqueAlt { get; }
		double RatedCurrentAlt { get; }
		double MaxCurrentAlt { get; }
		bool HasAlternativeSettings { get; }
	}
}
