namespace Solnolia.Common.Hardware
{
	/// <summary>
	/// All supported controllers in Jetsym
	/// </summary>
	public enum ControllerID
	{
		/// <summary>
		/// Codes are the controller IDs and are not contiguous; JC_420_EXT is 0x4B and is listed
		/// out of order.
		/// </summary>
		OEM = 0x0B,
		JetSTX_SOFT = 0x12,
		JetSTX_SOFT_CE = 0x13,
		JC_24x_STX = 0x14,
		JM_D203_JC_24x_STX = 0x15,
		FMC_01 = 0x16,
		JX3_BN_ETH = 0x17,
		JC_340 = 0x18,
		JC_350 = 0x19,
		JC_360 = 0x1A,
		JC_940_MC = 0x1B,
		JC_360_MC = 0x1C,
		JCM_350 = 0x1D,
		JC_310_JM = 0x1E,
		JX3_COM_EIPA = 0x20,
		JV_3xx = 0x21,
		JCM_6xx = 0x22,
		JC_970_MC = 0x23,
		JetViewER_STX_PC = 0x24,
		JetViewER_STX_CE = 0x25,
		JetSTX_VM = 0x26,
		JCM_C02 = 0x27,
		JV_10xx = 0x28,
		JVM_C02 = 0x29,
		JM_200_ETH = 0x2C,
		JX3_COM_PND = 0x2D,
		JC_440_MC = 0x31,
		JC_945_MC = 0x34,
		JC_365 = 0x35,
		JC_365_MC = 0x36,
		JC_120_MC = 0x37,
		JCM_C03 = 0x38,
		JC_975_MC = 0x39,
		JC_440_EXT = 0x3A,
		BMC_440_EXT = 0x3B,
		JC_440_CN = 0x3C,
		JC_125_MC = 0x3D, // JC-125-MC and JC-U125-MC are the same
		JCM_C04 = 0x40,
		JVM_C04 = 0x41,
		JC_647B = 0x42,
		JC_960_EXT = 0x43,
		JC_965_EXT = 0x44,
		JC_420_EXT = 0x4b,
		JC_970_EXT = 0x47,
		JC_975_EXT = 0x48,
		JetSTXEXT_VM = 0x4C,
		/// <summary>
		/// Controllers that ControllerType names but whose codes are not in this tree: numbered
		/// from 0x80 on, above every code listed here, so no known controller is taken for them.
		/// </summary>
		JM_100_IPC = 0x80,
		JM_200_IPC = 0x81,
		JM_280_IPC = 0x82,
		JM_380_IPC = 0x83,
		JM_520_IPC = 0x84,
		JM_340_JC = 0x85,
		JM_320_SOFT = 0x86,
		JM_ES = 0x87,
		PC_200_RT = 0x88,
		JM_ES_Advanced = 0x89,
		PC_200_RT_pn = 0x8A,
		JC_440 = 0x8B,
		JC_300_PC_PL = 0x8C,
		JC_410_JM = 0x8D,
		JC_460 = 0x8E,
		JC_430_JM = 0x8F,
		JM211_MC = 0x90,
		iRTU = 0x91,
		JC_320_JM = 0x92,
		JM_100_IPC_Bank_2nd_Gen = 0x93,
		JM_200_IPC_Bank_2nd_Gen = 0x94,
		Software = 0x95,
		Simulator = 0x96,
		JetStx_Software = 0x97,
		ERT_PC = 0x98,
		OEM_B = 0x99,
		SolnoliaOEM = 0x9A,
		/// <summary>
		/// Wildcard that stands for any controller.
		/// </summary>
		AnyCPU = 0xFE
	};
}
