/*
 * Read-only COM view of one axis's settings: its identity, kind flags, bus and network addressing,
 * numbering, unit codes and status flags. It is declared InterfaceIsDual under a fixed Guid, so
 * COM clients can reach it through vtable calls and through IDispatch. Reordering members or
 * changing the Guid therefore changes its binary contract. Only getters exist, so a holder of this
 * interface cannot change the axis through it.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IAxisData.
	/// </summary>
	[Guid("41AAD68C-FD72-4cda-BF2C-FFA7061AC980"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAxisData
	{
		string			Name
		{
			get;
		}

		string			OldName
		{
			get;
		}

		string			AxisType
		{
			get;
		}

		string			Module
		{
			get;
		}

		string			Version
		{
			get;
		}

		bool			Linear
		{
			get;
		}

		bool			Rotatory
		{
			get;
		}

		bool			Normal
		{
			get;
		}

		bool			Modulo
		{
			get;
		}

		string			Direction
		{
			get;
		}

		bool			Ethernet
		{
			get;
		}

		int				EthernetType
		{
			get;
		}

		string			IPAddress
		{
			get;
		}

		bool			Systembus
		{
			get;
		}

		int				Timeout
		{
			get;
		}

		int				BoardNumber
		{
			get;
		}

		int				ModuleNumber
		{
			get;
		}

		int				SlaveNumber
		{
			get;
		}

		bool			Simulation
		{
			get;
		}

		bool			SlaveConnected
		{
			get;
		}

		bool			MotionControl
		{
			get;
		}

		int				ObjectNumber
		{
			get;
		}

		/// <summary>
		/// The unit settings are plain int codes, and nothing in this interface maps a code to
		/// text.
		/// </summary>
		int				UnitPosition
		{
			get;
		}

		int				UnitSpeed
		{
			get;
		}

		int				UnitAcceleration
		{
			get;
		}

		int				UnitJerk
		{
			get;
		}

		int				UnitSpeedSpecifiedIn
		{
			get;
		}

		int				UnitAccelerationSpecifiedIn
		{
			get;
		}
		
		bool			Verified
		{
			get;
		}

		bool			BusNodeAxis
		{
			get;
		}

		bool			AutomaticSlaveNumber
		{
			get;
		}
	}
}
