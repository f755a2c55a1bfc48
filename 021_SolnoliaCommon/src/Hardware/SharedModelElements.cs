
namespace Solnolia.Common.Hardware
{
	#region Enums

	/// <summary>
	/// STX for motion, DM for device mode.
	/// </summary>
	public enum CANBusOperatingMode
	{
		STX,
		DM,
		// Names the Hardware Manager (019) uses
		NMT,
		DevMgr,
		CAN_CLIENT
	};

	public enum BusType
	{
		/// <summary>
		/// 0 means an unknown or unset bus type.
		/// </summary>
		None = 0,           // unkown bus type
		JX2 = 1,
		JX3 = 2,
		JetEth = 3,
		EtherCAT = 4,
		JX6 = 5,
		PCI = 6,            // Internal use only
		JXH = 7,             // used by cpu module itself (RC-Mode)
		CANopen = 8,
		// Names the Hardware Manager (019) uses
		NOT_SET = None,
		Undefined = None,
		ECAT = EtherCAT,
		ECat = EtherCAT,
		Ethernet = JetEth,
		ETHERNET = JetEth,
		CAN = CANopen,
		SystemBus = 20,
		BT_SYSTEMBUS = SystemBus,
		System = SystemBus,
		EtherCAN = 21,
		IOModule = 22,
		Slave = 23,
		BusSlave = Slave,
		EtherNET_IP = 24,
		JetNet = 25,
		Lightbus = 26,
		Multicast = 27,
		SYM = 28,
		SercosASIC = 29,
		SercosIII = 30,
		DESTER = 31,
		jf_can_open = 32,
		jf_can_open_sync_master = 33,
		lexium23 = 34,
		node_bus_master = 35,
		// The name the options' controller test (010) uses for the controller it tests
		ION = 36,
		// The JX4 bus master (Modbus TCP) whose slaves 009's consistency check tests
		JX4ModbusTcp = 37,
		// The bus masters whose axes 009's device value wizard lists
		MACRO_ECM_DIGITAL = 38,
		ECM_DIGITAL_LOCAL = 39
	}

	/// <summary>
	/// Coordinate IDs start at 1, so 0 is no axis.
	/// </summary>
	public enum CartesianAxisType
	{
		X = 1,
		Y = 2,
		Z = 3
	}

	public enum ModuloDirection : int
	{
		None = 0,
		Bidirectional = 1,
		UnidirectionalPos = 2,
		UnidirectionalNeg = 3
	}

	public enum ScaraAxisType
	{
		Shoulder = 1,
		Elbow = 2,
		ZAxis = 3,
		Wrist = 4
	}
	public enum Delta2DAxisType
	{
		ArmRight = 1,
		ArmLeft = 2
	}
	public enum Delta3DAxisType
	{
		ArmA = 1,
		ArmB = 2,
		ArmC = 3
	}

	/// <summary>
	/// Values ending in 1 are the actual-value variant of the target-value code, for example 3 and
	/// 31 for a cam.
	/// </summary>
	public enum TechnoCouplingType
	{
		MasterAxis = 0,
		ElGearTargetValue = 1,
		ElGearActualValue = 11,
		TableTargetValue = 2,
		TableActualValue = 21,
		CamTargetValue = 3,
		CamActualValue = 31,
		ElGearNewTargetValue = 4,
		ElGearNewActualValue = 41,
		// The names 019's motion setup page uses: the first axis is the master (0), the others follow it by an electronic gear.
		None = MasterAxis,
		Master = ElGearTargetValue
	}

	public enum DriveFamily
	{
		Unknown = 0,
		JM2xx = 1,
		JM1xxx = 2,
		JM2xxx = 3,
		JM35xx = 4,
		JM10xx = 5,
		JM5xx = 6,
		JMX15xxx = 7,
		BVANG = 8,
		IndraDrive = 9
	}

	/// <summary>
	/// Modulo variants append a second digit to the base value: 1x is linear and 2x rotatory, with
	/// x = 1 bidirectional, 2 positive and 3 negative.
	/// </summary>
	public enum AxisMechanism
	{
		Unknown = -1,
		None = 0,
		Linear = 1,
		Rotatory = 2,
		LinearModulo = 11,
		RotatoryModulo = 21,
		LinearModuloUnidirPos = 12,
		RotatoryModuloUnidirPos = 22,
		LinearModuloUnidirNeg = 13,
		RotatoryModuloUnidirNeg = 23,
		/// <summary>
		/// 3 and 31 are the non-linear crank and piston variants.
		/// </summary>
		NonLinearCrank = 3,
		NonLinearPiston = 31
	}

	public enum EntityAccessType
	{
		None,
		RO,
		RW,
		/// <summary>
		/// RW_PreOP means writable only in the pre-operational state.
		/// </summary>
		RW_PreOP,
		// Names the Hardware Manager (019) uses
		Unknown = None,
		Read = RO,
		ReadAndWrite = RW
	};

	public enum Sector
	{
		Unknown = 0,
		Virtual = 1,
		Industrial = 2,
		Mobile = 3
	}

	#endregion

	#region Interfaces

	/// <summary>
	/// One axis within a group: its coordinate, its coupling, and whether it follows the actual
	/// value.
	/// </summary>
	public interface IAxisGroupMemberInfo
	{
		string Name { get; }

		int Coordinate { get; }

		/// <summary>
		/// Coupling holds a TechnoCouplingType code.
		/// </summary>
		int Coupling { get; }

		bool ActualValue { get; }
	}

	#endregion
}
