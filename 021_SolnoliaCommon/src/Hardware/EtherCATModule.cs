using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using Solnolia.Common.DataTypes.Serialization;
using RASClient.Contracts.Model;

namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Description of an EtherCAT slave taken from its ESI file, or from generic data when no ESI
	/// is available.
	/// </summary>
	public interface IEtherCATConfiguration
	{
		uint VendorID { get; }
		uint ProductCode { get; }
		uint RevisionNo { get; }
		string VendorName { get; }
		/// <summary>
		/// image name of vendor as part of ESC file
		/// </summary>
		string VendorLogo { get; }
		/// <summary>
		/// device name as part of ESC file
		/// </summary>
		string Description { get; }
		string ESIFilename { get; }
		/// <summary>
		/// generic device if used by STX but no ESI is available
		/// </summary>
		bool IsGenericDevice { get; }

		IEoEConfiguration EoE { get; }

		/// <summary>
		/// Checks whether a PDO entry is active. The entry is identified by PDO name, PDO index,
		/// entry name and address together.
		/// </summary>
		bool IsPdoEntryActive(string strPdoName, uint pdoIndex, string strPdoEntry, string strAddress);

		uint ModuleIdent { get; }

		/// <summary>
		/// Station address and port of the upstream neighbour, which give the topology.
		/// </summary>
		int PreviousPortStationAddr { get; }

		string PreviousPort { get; }

		/// <summary>
		/// Sub-devices, for example switch boxes, each with its ports.
		/// </summary>
		IList<IEtherCATSubDevice> ECSubDevices { get; }

		bool SyncMode { get; }

		/// <summary>
		/// Output and input PDO lists, separate from TxPdo.
		/// </summary>
		List<IEtherCATPDO> RxPdo { get; }

		List<IEtherCATPDO> TxPdo { get; }

		/// <summary>
		/// Slots for modular devices; see IsMdp on the module.
		/// </summary>
		List<IEtherCATSlot> Slots { get; }
    }

    /// <summary>
	/// EtherCAT slave bus
	/// </summary>
	public interface IEtherCATModule : IBusSlave, System.IComparable<IEtherCATModule>
	{
		/// <summary>
		/// The active configuration; all of them are in ModuleEtherCATConfigs.
		/// </summary>
		IEtherCATConfiguration EtherCATConfig { get; }

		/// <summary>
		/// StationAddress is meaningful only when HasStationAddress is true, and ENN likewise only
		/// with HasENN.
		/// </summary>
		bool HasStationAddress { get; }
		
		int StationAddress { get; }

		bool HasENN { get; }

		int ENN { get; }

		/// <summary>
		/// True when one slave hosts several devices.
		/// </summary>
		bool IsMultiDevice { get; }

		bool IsAxis { get; }

		string STXSupportClass { get; }

		bool IsPhysicallyConnected { get; }

		bool IsMdp { get; }

		/// <summary>
		/// all EtherCATConfigs
		/// </summary>
		IList<IEtherCATConfiguration> ModuleEtherCATConfigs { get; }

		/// <summary>
		/// Safety axis connections, given as int identifiers.
		/// </summary>
		IList<int> SafetyAxesConnections { get; }
	}

	/// <summary>
	/// Device on an EtherCAT slave, identified by vendor ID, product code and revision.
	/// </summary>
	public interface IEtherCATDevice : IDevice
	{
		uint VendorId { get; }

		uint ProductCode { get; }

		uint RevisionNo { get; }

		bool HasStationAddress { get; }

		int StationAddress { get; }

		bool IsSimulation { get; }

		uint ModuleIdent { get; }

		/// <summary>
		/// Views of the submodules of this device.
		/// </summary>
		IList<IECatSubModuleView> ECatSubModulViews { get; }

	}
}
