using System;

namespace Solnolia.Motion.Data
{
	/// <summary>
	/// The values are single bits, so states can be combined and tested as a mask.
	/// </summary>
	[Serializable]
	[Flags]
	public enum MotionOperatingStates
	{
		None = 0x00,
		Inactive = 0x01,
		Disabled = 0x02,
		Enabled = 0x04,
		Running = 0x08,
		Suspended = 0x10,
		EnabledError = 0x20,
		DisabledError = 0x40,
		All = 0x7F,
		// The names the drive (non-MC) axes use: no known state, enabled and standing, enabled and moving.
		Unknown = None,
		Undefined = None,
		SwitchedOff = Enabled,
		Moving = Running,
	}
}
