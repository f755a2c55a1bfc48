using System;
using System.Collections.Generic;
using Solnolia.Motion.Interfaces;

namespace Solnolia.Motion.Data.Kinematic
{
	/// <summary>
	/// The values are the controller's type codes and must not be renumbered. The master-follower
	/// type uses -1.
	/// </summary>
	public enum AxisGroupTypeID
	{
		UNDEFINED = 0,
		TECHNO_MASTER_FOLLOWER = -1,
		GEO_CARTESIAN_2D = 2001,
		GEO_CARTESIAN_3D = 3001,
		GEO_SCARA = 4002,
		GEO_DELTA_2D = 2006,
		GEO_DELTA_3D = 3007,
		GEO_SERIAL_6AX = 6008,
		// The names 019's motion setup page uses.
		NoValidKinematics = UNDEFINED,
		Technology = TECHNO_MASTER_FOLLOWER,
	}

	public enum GeoMemberFeature
	{
		LinearNormal = 1,
		RotatoryNormal = 2,
		NotExternallyControlled = 3,
		// The names 019's axis input uses (a linear/rotatory axis must also be normal; an externally controlled one is rejected).
		LinearAxis = LinearNormal,
		RotatoryAxis = RotatoryNormal,
		ExternallyControlledAxis = NotExternallyControlled,
	}

	/// <summary>
	/// The numbers are not in declaration order and are matched as codes, so keep them as they are.
	/// </summary>
	public enum GeoMotionType
	{
		MoveLinear = 5,
		MoveOrientation = 10,
		MoveCircle2D = 6,
		MoveCircle3D = 7,
		MoveSpline = 8,
		MovePtp = 12,
	}

	public interface IKinematicMember
	{
		int MemberIndex { get; }
		GeoMemberRole MemberRole { get; }
		string RoleName { get; }
		IEnumerable<GeoMemberFeature> RequiredFeatures { get; }
		bool IsOptional { get; }
	}

	public interface IKinematicType
	{
		int ID { get; }
		string Name { get; }
		bool Is2D { get; }
		IEnumerable<GeoMotionType> MotionTypes { get; }
		IEnumerable<IKinematicMember> Members { get; }
		/// <summary>
		/// Support depends on the version passed in, so callers must supply it.
		/// </summary>
		bool IsSupported(Version mcxVersion);
	}
}
