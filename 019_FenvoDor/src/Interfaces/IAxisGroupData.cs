/*
 * Read-only COM view of one axis group: its names, type, control flags, int codes for kinematics,
 * function and units, coupling and status. Its member axes are read by index through GetAxisAt.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoDor.Interfaces
{
	/// <summary>
	/// Summary description for IAxisGroupData.
	/// </summary>
	[Guid("5AA3DA06-7FF2-4d81-9C68-E4AB89CC036B"),InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAxisGroupData
	{
		string	Name
		{
			get;
		}

		string	OldName
		{
			get;
		}

		string	Comment
		{
			get;
		}

		string	AxisGroupType
		{
			get;
		}

		bool	PathControl
		{
			get;
		}

		int		Kinematics			
		{
			get;
		}

		bool	TechnologyControl	
		{
			get;
		}

		int		Function			
		{
			get;
		}

		bool 	AxesChanged
		{
			get;
		}

		int		UnitPosition		
		{
			get;
		}

		int		UnitSpeed			
		{
			get;
		}

		int		UnitAcceleration	
		{
			get;
		}

		int		UnitJerk			
		{
			get;
		}

		int		UnitSpeedSpecifiedIn			
		{
			get;
		}

		int		UnitAccelerationSpecifiedIn		
		{
			get;
		}

		int		DefaultCouplingID			
		{
			get;
		}

		bool	Verified
		{
			get;
		}

		int		ObjectNumber
		{
			get;
		}

		/// <summary>
		/// GetAxisAt pairs with AxesCount below. This interface fixes neither the index base nor
		/// what an out-of-range index returns.
		/// </summary>
		IAxisCompound	GetAxisAt(int nIndex);
		int				AxesCount
		{
			get;
		}
	}
}
