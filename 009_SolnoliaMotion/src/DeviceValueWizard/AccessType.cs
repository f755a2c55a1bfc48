/*
 * Enumerates six access kinds, with Undefined as the zero value.
 */
namespace Solnolia.Motion.DeviceValueWizard
{
	public enum AccessType
	{
		Undefined = 0,
		Register = 1,
		Property = 2,
		CANopen = 3,
		OsciSignal = 4,
		PseudoRegister = 5,
	}
}
