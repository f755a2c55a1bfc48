namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// Defines which interface is used to communicate with a hardware extension
	/// </summary>
	public enum ExtensionInterfaceType
	{
		/// <summary>
		/// -1 marks an interface that has not been set.
		/// </summary>
		unspecified = -1,
		CPU = 0,
		JX3 = 1,
		JX2 = 2,
		JetEthernet = 3,// applies to JM-2xx-ETH
		ETHERNET = JetEthernet,
		EtherCat = 4,
		PCI = 5,
		CANopen = 6,
		// Names the Hardware Manager (019) uses
		Jx2Compact = 7,
		Jx2Ec = 8,
		Jx2Module = 9,
		Jx2ModuleSlave = 10
	}

	/// <summary>
	/// Common interface for any <see cref="IJetModule"/> that can act as an extension to a controller (e.g. gateway modules).
	/// </summary>
	public interface IExtensionInfo
	{
		/// <summary>
		/// Position of the extension within its host: board, module and slave number.
		/// </summary>
		int BoardNumber { get; set; }
		int ModuleNumber { get; set; }
		int SlaveNumber { get; set; }
		/// <summary>
		/// Node numbers of the parent, which are read-only.
		/// </summary>
		int ParentGnn { get; }
		int ParentEnn { get; }
		ExtensionInterfaceType Interface { get; set; }
	}
}
