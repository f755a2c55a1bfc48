/*
 * Read-only COM view of the choices for configuring an axis group, covering kinematics, functions,
 * units, path axes and couplings. Each choice is a string array, so callers must handle an empty
 * array as well as one with entries. Only getters are declared.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IAxisGroupConfigurationData.
	/// </summary>
	[Guid("31CE74CA-47A7-40f6-B096-FC1BD0509DEF"),InterfaceType(ComInterfaceType.InterfaceIsDual)]		
	public interface IAxisGroupConfigurationData
	{
		string AxisGroupType
		{
			get;
		}

		int	SystemID
		{
			get;
		}

		string[] KinematicsEntries
		{
			get;
		}

		string[] FunctionEntries
		{
			get;
		}

		string[] UnitPositionEntries
		{
			get;
		}

		string[] UnitSpeedEntries
		{
			get;
		}

		string[] UnitAccelerationEntries
		{
			get;
		}

		string[] UnitJerkEntries
		{
			get;
		}

		string[] UnitSpeedSpecifiedInEntries
		{
			get;
		}

		string[] UnitAccelerationSpecifiedInEntries
		{
			get;
		}

		string[] PathAxisEntries
		{
			get;
		}

		string[] CouplingEntries
		{
			get;
		}
	}
}
