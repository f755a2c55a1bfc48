using System;

namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Despite the Flags attribute the values are sequential. ModuleType is 0, and 3 equals
	/// ModuleOS|ModulFamiliy, so categories cannot be combined or tested as bits.
	/// </summary>
	[Flags]
	public enum HardwareConfigChangeCategory
	{
		//hardware
		ModuleType = 0,
		ModuleOS = 1,
		ModulFamiliy = 2,
		PhysicalAddress = 3, //as slot address etc

		LogicalAddress = 4, //as axis address etc.

		//controller
		MainController = 5,
		MainControllerOS = 6,
		DeviceController = 7,
		DeviceControllerOS = 8,

		AxisMechanism = 9,
		Units = 10
	}

	/// <summary>
	/// Raised when the hardware configuration changes.
	/// </summary>
	public delegate void HardwareConfigChangedEventHandler(object sender, HardwareConfigChangedEventArgs e);
}
