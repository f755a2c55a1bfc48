/*
 * Defines read-only contracts for a controller's hardware setup. A named configuration exposes one
 * controller, and its axes and axis groups can be fetched as a list or by name. Axes and groups
 * share a name and module family through IJetModule, and group members tie an axis name to a
 * coordinate. ISetupConnection separately offers typed reads and writes of data items and raises
 * an event when the connection state changes.
 */
namespace Solnolia.Common.DataTypes
{
	public enum ProjectType
	{
		JetSym = 1,
		ST = 2,
		StxLib = 3,
		STX = 4
	}

	public interface IHardwareConfiguration
	{
		/// <summary>
		/// ProjectContext joins this name to the project root to build the configuration folder
		/// path.
		/// </summary>
		string Name { get; }
		IController Controller { get; }
		System.Collections.Generic.List<IAxis> GetAxisList();
		IAxis GetAxisByName(string axisName);

		System.Collections.Generic.List<IAxisGroup> GetAxisGroupList();
		IAxisGroup GetAxisGroupByName(string axisGroupName);

		/// <summary>
		/// Returns true, if this axis is a member of one or more OEM groups
		/// </summary>
		bool IsOemAxis(string axisName);
	}

	public interface IController
	{
		int ControllerType { get; }
		string Name { get; }
		Common.CodeGen.ControllerRegisterInfo RegisterInfo { get; }
		JetConnectionParam ConnectionParam { get; }
	}

	public interface IJetModule
	{
		string Name { get; }
		string ModuleFamily { get; }
	}

	public interface IAxis : IJetModule
	{
		/// <summary>
		/// HardwareConfigurationUtilities calls Equals and StartsWith on this string after checking
		/// only the axis for null, so a null value throws instead of giving false.
		/// </summary>
		string AxisType { get; }
		string Version { get; }
		int ObjectNumber { get; }
		/// <summary>
		/// SameCanAddress treats two axes as sharing a CAN address when board, module and slave
		/// numbers all match.
		/// </summary>
		int BoardNumber { get; }
		int ModuleNumber { get; }
		int SlaveNumber { get; }
		string IPAddress { get; }
		int EthernetType { get; }
		bool IsEthernetAxis { get; }
		bool IsSimulationAxis { get; }
		bool IsLinear { get; }
		bool IsRotatory { get; }
		bool IsNormal { get; }
		bool IsModulo { get; }

		int UnitPosition { get; }
		int UnitSpeed { get; }
		int UnitAcceleration { get; }
		int UnitJerk { get; }

		int UnitSpeedSpecifiedIn { get; }
		int UnitAccelerationSpecifiedIn { get; }

		bool Verified { get; }
	}

	public interface IAxisGroup : IJetModule
	{
		//Type = "MC-Geo" / "MC-Tec" / "MC-Global"
		string AxisGroupType { get; }

		int ObjectNumber { get; }
		int Kinematics { get; }
		int Function { get; }
		int AxisCount { get; }
		System.Collections.Generic.List<IAxisGroupMemberInfo> Members { get; }
		string GetAxisByCoordinate(int coordinateID);

		int UnitPosition { get; }
		int UnitSpeed { get; }
		int UnitAcceleration { get; }
		int UnitJerk { get; }

		int UnitSpeedSpecifiedIn { get; }
		int UnitAccelerationSpecifiedIn { get; }

		bool Verified { get; }
	}

	public interface IAxisGroupMemberInfo
	{
		/// <summary>
		/// GetGroupMembers compares this exactly with IAxis.Name, and a member with no matching
		/// axis is left out of its result.
		/// </summary>
		string Name { get; }
		int Coordinate { get; }
		int Coupling { get; }
	}
}

namespace Solnolia.Common.Setup
{
	public interface ISetupConnection
	{
		Solnolia.Common.Jet32.JetConnectionState ConnectionState { get; }
        T Read<T>(Solnolia.Common.DataTypes.IJetDataItemInfo itemInfo);
        void Write<T>(Solnolia.Common.DataTypes.IJetDataItemInfo itemInfo, T value);
		
        event System.EventHandler ConnectionStateChanged;
	}
}
