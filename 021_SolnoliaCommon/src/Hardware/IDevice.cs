using System;

namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Data for devices that are attached to bus slaves.
	/// </summary>
	public interface IDevice : IJetModule, System.IComparable<IDevice>
	{
		/// <summary>
		/// The bus slave that contains this device.
		/// </summary>
		IBusSlave Slave { get; }
		/// <summary>
		/// Index of a device in a module (not globally)
		/// </summary>
		int ModuleIndex { get; }

		/// <summary>
		/// ID of the device, separate from Uid.
		/// </summary>
		int DeviceID { get; }

		string UserName { get; }

		string STXSupportClass { get; }

	}
}
