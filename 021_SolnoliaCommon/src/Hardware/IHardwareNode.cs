using System.ComponentModel;
using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Node in the hardware tree that tracks its child slave nodes.
	/// </summary>
	public interface IHardwareNode : INotifyPropertyChanged
	{
		/// <summary>
		/// ID and UID identify the node in two separate ways.
		/// </summary>
		string ID { get; }

		int UID { get; }

		/// <summary>
		/// List of all SlaveNodes connected directly to this Node.
		/// </summary>
		IList<IHardwareNode> SlaveNodes { get; }

		/// <summary>
		/// Der Name des overlay Devices (siehe FenvoDor::IDevice)
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Die DeviceID des overlay Devices (siehe FenvoDor::IDevice)
		/// </summary>
		int DeviceID { get; set; }

		/// <summary>
		/// Nummer des Slavemoduls
		/// </summary>
		int SlaveModuleNr { get; set; }

		/// <summary>
		/// Offset added to station addresses in the EtherCAT configuration.
		/// </summary>
		int EtherCatConfigStationAddressOffset { get; }
	}
}
