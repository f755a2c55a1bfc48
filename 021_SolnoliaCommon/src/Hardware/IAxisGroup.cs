/*
 * Contract for a group of axes. It covers kinematics, function, member list, unit settings and the
 * geo, techno and MC-global flags. It also carries cycle and multicast timing, which only the MC
 * global group holds.
 */
using System.Collections;
using System.Collections.Generic;

namespace Solnolia.Common.Hardware
{
	public interface IAxisGroup : IJetModule
	{
		/// <summary>
		/// Declared directly rather than through INotifyPropertyChanged. A class that implements
		/// both can satisfy them with one event.
		/// </summary>
		event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		string Comment { get; }

		string AxisGroupType { get; }

		int ObjectNumber { get; }

		int Kinematics { get; }

		int Function { get; }

		int AxesCount { get; }

		IEnumerable<IAxisGroupMemberInfo> Members { get; }

		/// <summary>
		/// Takes a coordinate ID, compare IAxisGroupMemberInfo.Coordinate, and returns a string
		/// rather than an IAxis.
		/// </summary>
		string GetAxisByCoordinate(int coordinateID);

		int UnitPosition { get; }

		int UnitSpeed { get; }

		int UnitAcceleration { get; }

		int UnitJerk { get; }

		int UnitSpeedSpecifiedIn { get; }

		int UnitAccelerationSpecifiedIn { get; }

		bool Verified { get; }

		AxisGroupType Info { get; }

		bool IsGeo { get; }

		bool IsTechno { get; }

        bool IsMCGlobal { get; }

		/// <summary>
		/// Cycle and multicast settings; only the MC global group carries them.
		/// </summary>
		int CyclicTime { get; }

		int MulticastNumber { get; }

		int MulticastMotion1 { get; }

		int MulticastMotion2 { get; }

		bool IsSyncTimeMaster { get; }

		int MulticastBootDelay { get; }
    }
}
