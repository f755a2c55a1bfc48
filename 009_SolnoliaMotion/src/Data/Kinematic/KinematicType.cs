/*
 * Defines a fixed catalogue of six kinematic geometries, each with an ID, a localized name, its
 * allowed motion types and its numbered members. Each geometry is created once as a static
 * singleton, and Values lists all six. The static lookups search that list by ID, by controller
 * version or by member role. At construction each geometry keeps only the members whose support
 * flag is set. A geometry counts as supported when the controller version is at least its minimum
 * version, and two geometries override that check with a special option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common;
using Solnolia.Motion.Interfaces;

namespace Solnolia.Motion.Data.Kinematic
{
	/// <summary>
	/// Instances come only from the private nested subclasses below, so the set of geometries is
	/// closed and every geometry is reachable through the static fields.
	/// </summary>
	public class KinematicType : IKinematicType
	{
		/// <summary>
		/// Must stay above the singleton fields. Static fields initialize in text order, and
		/// building the Cartesian3D and Delta3D singletons reads this flag into their member lists;
		/// declared later, it would still be false at that point.
		/// </summary>
		public static readonly bool EXTENDED_KINEMATICS = SpecialOptions.Motion.Eval.Mcx3ExtKinematics;

		public static readonly IKinematicType Cartesian2D = new GeoCartesian2D();
		public static readonly IKinematicType Cartesian3D = new GeoCartesian3D();
		public static readonly IKinematicType Scara       = new GeoScara();
		public static readonly IKinematicType Delta2D     = new GeoDelta2D();
		public static readonly IKinematicType Delta3D     = new GeoDelta3D();
		public static readonly IKinematicType Serial6Ax   = new GeoSerial6Ax();

		/// <summary>
		/// Order matters to GetMemberRoleIndex, which returns the first match across geometries in
		/// this order.
		/// </summary>
		public static readonly IEnumerable<IKinematicType> Values = new List<IKinematicType>
		{
			Cartesian2D,
			Cartesian3D,
			Scara,
			Delta2D,
			Delta3D,
			Serial6Ax,
		};

		/// <summary>
		/// Minimum controller version, inclusive, that IsSupported compares against.
		/// </summary>
		private readonly Version _mcxVersion;

		/// <summary>
		/// IDs 2001, 3001, 4002, 2006, 3007 and 6008 are distinct, so SingleOrDefault finds at most
		/// one match; an unknown ID returns null. A duplicate ID added later would make this throw.
		/// </summary>
		public static IKinematicType GetByID(int id)
		{
			return Values.SingleOrDefault(k => k.ID == id);
		}

		/// <summary>
		/// Filters all geometries by version; unsupported ones are dropped rather than flagged.
		/// With a null version, only Delta2D can pass, and only when its option is on.
		/// </summary>
		public static IEnumerable<IKinematicType> GetSupportedKinematicTypes(Version mcxVersion)
		{
			return Values.ToList().Where(k => k.IsSupported(mcxVersion)).ToList();
		}

		/// <summary>
		/// Searches the supported members of every geometry, whatever the controller version, and
		/// returns the member's position within its own geometry. For example, ScaraElbow gives 2.
		/// A role not present in any filtered member list gives -1, such as CartWristF or None.
		/// </summary>
		public static int GetMemberRoleIndex(GeoMemberRole role)
		{
			return Values.SelectMany(k => k.Members).ToList().FirstOrDefault(m => m.MemberRole == role)?.MemberIndex ?? -1;
		}

		/// <summary>
		/// Maps a role back from a geometry type and a member position; any failed step yields
		/// GeoMemberRole.None.
		/// </summary>
		public static GeoMemberRole GetMemberRole(GeoType geoType, int index)
		{
			var kinematicType = geoType switch
			{
				GeoType.Cartesian => Cartesian3D,
				GeoType.Scara     => Scara,
				GeoType.Delta2D   => Delta2D,
				GeoType.Delta3D   => Delta3D,
				GeoType.Serial6Ax => Serial6Ax,
				_                 => null
			};

			// Only filtered members are searched. For example, Delta3D index 4 gives Delta3DWristD
			// when EXTENDED_KINEMATICS is on and None when it is off.
			var member = kinematicType?.Members.FirstOrDefault(m => m.MemberIndex == index);
			if (member == null) return GeoMemberRole.None;

			return member.MemberRole;
		}

		private KinematicType(int id, string name, IEnumerable<GeoMotionType> motionTypes, IEnumerable<IKinematicMemberX> members, Version mcxVersion)
		{
			ID = id;
			Name = name;
			MotionTypes = motionTypes;
			// Where is lazy and reruns on each enumeration. Because the support flags are
			// immutable, the result is always the same list. The filtered members keep their
			// original indices, so skipped flags leave gaps only at the end of each list.
			Members = members.Where(m => m.IsSupported);
			_mcxVersion = mcxVersion;
		}

		public int ID { get; }
		public string Name { get; }
		/// <summary>
		/// Decided by ID, so only the Cartesian2D and Delta2D singletons report true.
		/// </summary>
		public bool Is2D => ID == Cartesian2D.ID || ID == Delta2D.ID;

		public IEnumerable<GeoMotionType> MotionTypes { get; }
		public IEnumerable<IKinematicMember> Members { get; }

		public virtual bool IsSupported(Version mcxVersion)
		{
			// The comparison is inclusive: a version equal to the minimum is supported. A null
			// version is never supported by this base check.
			return mcxVersion != null && mcxVersion.CompareTo(_mcxVersion) >= 0;
		}

		/// <summary>
		/// Adds the construction-time support flag without exposing it; Members is published as
		/// plain IKinematicMember.
		/// </summary>
		private interface IKinematicMemberX : IKinematicMember
		{
			bool IsSupported { get; }
		}

		private class GeoMember : IKinematicMemberX
		{
			public GeoMember(int memberIndex, GeoMemberRole memberRole, IEnumerable<GeoMemberFeature> requiredFeatures, bool isOptional, bool isSupported)
			{
				MemberIndex = memberIndex;
				MemberRole = memberRole;
				// The display name is resolved once here, not on each read.
				RoleName = McxEnumToString.ToString(memberRole);
				RequiredFeatures = requiredFeatures;
				IsOptional = isOptional;
				IsSupported = isSupported;
			}

			public int MemberIndex { get; }
			public GeoMemberRole MemberRole { get; }
			public string RoleName { get; }
			public IEnumerable<GeoMemberFeature> RequiredFeatures { get; }
			public bool IsOptional { get; }
			public bool IsSupported { get; }
		}

		/// <summary>
		/// Planar Cartesian geometry with ID 2001: two required linear members and a 2D circle
		/// move.
		/// </summary>
		private class GeoCartesian2D : KinematicType
		{
			private static readonly string _name = MotionResources.Strings.GetString(80901);
			private static readonly IEnumerable<GeoMotionType> _motionTypes = new List<GeoMotionType>
			{
				GeoMotionType.MovePtp,
				GeoMotionType.MoveLinear,
				GeoMotionType.MoveCircle2D,
				GeoMotionType.MoveSpline
			};

			private static readonly IEnumerable<IKinematicMemberX> _members = new List<IKinematicMemberX>
			{
				new GeoMember(1, GeoMemberRole.CartX, new List<GeoMemberFeature> { GeoMemberFeature.LinearNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(2, GeoMemberRole.CartY, new List<GeoMemberFeature> { GeoMemberFeature.LinearNormal, GeoMemberFeature.NotExternallyControlled }, false, true)
			};

			public GeoCartesian2D()
				: base(2001, _name, _motionTypes, _members, McxConstants.MCX_V1_X)
			{
			}
		}

		private class GeoCartesian3D : KinematicType
		{
			private static readonly string _name = MotionResources.Strings.GetString(80900);
			private static readonly IEnumerable<GeoMotionType> _motionTypes = new List<GeoMotionType>
			{
				GeoMotionType.MovePtp,
				GeoMotionType.MoveLinear,
				GeoMotionType.MoveCircle3D,
				GeoMotionType.MoveSpline
			};

			/// <summary>
			/// Members 1 to 3 are always present. Members 4 and 5 are optional rotary members kept
			/// only when EXTENDED_KINEMATICS is on. Member 6 is flagged unsupported, so Members
			/// yields three or five entries.
			/// </summary>
			private static readonly IEnumerable<IKinematicMemberX> _members = new List<IKinematicMemberX>
			{
				new GeoMember(1, GeoMemberRole.CartX,      new List<GeoMemberFeature> { GeoMemberFeature.LinearNormal,   GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(2, GeoMemberRole.CartY,      new List<GeoMemberFeature> { GeoMemberFeature.LinearNormal,   GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(3, GeoMemberRole.CartZ,      new List<GeoMemberFeature> { GeoMemberFeature.LinearNormal,   GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(4, GeoMemberRole.CartWristD, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true, EXTENDED_KINEMATICS),
				new GeoMember(5, GeoMemberRole.CartWristE, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true, EXTENDED_KINEMATICS),
				new GeoMember(6, GeoMemberRole.CartWristF, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true, false)
			};

			public GeoCartesian3D()
				: base(3001, _name, _motionTypes, _members, McxConstants.MCX_V1_X)
			{
			}
		}

		private class GeoScara : KinematicType
		{
			private static readonly string _name = MotionResources.Strings.GetString(80920);
			private static readonly IEnumerable<GeoMotionType> _motionTypes = new List<GeoMotionType>
			{
				GeoMotionType.MovePtp,
				GeoMotionType.MoveOrientation,
				GeoMotionType.MoveLinear,
				GeoMotionType.MoveCircle3D,
			};

			/// <summary>
			/// Vertical and wrist D are optional but always kept. Wrist E is flagged unsupported
			/// and filtered out, leaving four members.
			/// </summary>
			private static readonly IEnumerable<IKinematicMemberX> _members = new List<IKinematicMemberX>
			{
				new GeoMember(1, GeoMemberRole.ScaraShoulder, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(2, GeoMemberRole.ScaraElbow,    new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(3, GeoMemberRole.ScaraVertical, new List<GeoMemberFeature> { GeoMemberFeature.LinearNormal,   GeoMemberFeature.NotExternallyControlled }, true,  true),
				new GeoMember(4, GeoMemberRole.ScaraWristD,   new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true,  true),
				new GeoMember(5, GeoMemberRole.ScaraWristE,   new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true,  false),
			};

			public GeoScara()
				: base(4002, _name, _motionTypes, _members, McxConstants.MCX_V1_X)
			{
			}
		}

		private class GeoDelta2D : KinematicType
		{
			private static readonly string _name = MotionResources.Strings.GetString(80902);
			private static readonly IEnumerable<GeoMotionType> _motionTypes = new List<GeoMotionType>
			{
				GeoMotionType.MovePtp,
				GeoMotionType.MoveOrientation,
				GeoMotionType.MoveLinear,
				GeoMotionType.MoveCircle3D
			};

			private static readonly IEnumerable<IKinematicMemberX> _members = new List<IKinematicMemberX>
			{
				new GeoMember(1, GeoMemberRole.Delta2DArmLeft,  new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(2, GeoMemberRole.Delta2DArmRight, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true)
			};

			/// <summary>
			/// Requires MCX_V3_X unless the option in IsSupported overrides it.
			/// </summary>
			public GeoDelta2D()
				: base(2006, _name, _motionTypes, _members, McxConstants.MCX_V3_X)
			{ }

			/// <summary>
			/// The option makes this geometry supported for every version, including null, skipping
			/// the version check.
			/// </summary>
			public override bool IsSupported(Version mcxVersion)
			{
				if (SpecialOptions.Motion.Eval.KinematicDelta2D) return true;

				return base.IsSupported(mcxVersion);
			}
		}

		private class GeoDelta3D : KinematicType
		{
			private static readonly string _name = MotionResources.Strings.GetString(80903);
			private static readonly IEnumerable<GeoMotionType> _motionTypes = new List<GeoMotionType>
			{
				GeoMotionType.MovePtp,
				GeoMotionType.MoveOrientation,
				GeoMotionType.MoveLinear,
				GeoMotionType.MoveCircle3D
			};

			/// <summary>
			/// Same filtering as Cartesian3D: three required arms, plus wrists D and E only with
			/// EXTENDED_KINEMATICS, so Members yields three or five entries.
			/// </summary>
			private static readonly IEnumerable<IKinematicMemberX> _members = new List<IKinematicMemberX>
			{
				new GeoMember(1, GeoMemberRole.Delta3DArmA,  new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(2, GeoMemberRole.Delta3DArmB,  new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(3, GeoMemberRole.Delta3DArmC,  new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(4, GeoMemberRole.Delta3DWristD,new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true,  EXTENDED_KINEMATICS),
				new GeoMember(5, GeoMemberRole.Delta3DWristE,new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true,  EXTENDED_KINEMATICS),
				new GeoMember(6, GeoMemberRole.Delta3DWristF,new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, true,  false),
			};

			public GeoDelta3D()
				: base(3007, _name, _motionTypes, _members, McxConstants.MCX_V3_X)
			{ }
		}

		private class GeoSerial6Ax : KinematicType
		{
			private static readonly string _name = MotionResources.Strings.GetString(80904);
			private static readonly IEnumerable<GeoMotionType> _motionTypes = new List<GeoMotionType>
			{
				GeoMotionType.MovePtp,
				GeoMotionType.MoveOrientation,
				GeoMotionType.MoveLinear,
				GeoMotionType.MoveCircle3D
			};

			/// <summary>
			/// All six rotary members are required and supported, so Members always yields six.
			/// </summary>
			private static readonly IEnumerable<IKinematicMemberX> _members = new List<IKinematicMemberX>
			{
				new GeoMember(1, GeoMemberRole.Serial6AxA, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(2, GeoMemberRole.Serial6AxB, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(3, GeoMemberRole.Serial6AxC, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(4, GeoMemberRole.Serial6AxD, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(5, GeoMemberRole.Serial6AxE, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
				new GeoMember(6, GeoMemberRole.Serial6AxF, new List<GeoMemberFeature> { GeoMemberFeature.RotatoryNormal, GeoMemberFeature.NotExternallyControlled }, false, true),
			};

			public GeoSerial6Ax()
				: base(6008, _name, _motionTypes, _members, McxConstants.MCX_V3_X)
			{ }

			/// <summary>
			/// Needs both the option and at least MCX_V3_X. The option is read at each call,
			/// whereas the member lists use the value captured in EXTENDED_KINEMATICS at type
			/// initialization.
			/// </summary>
			public override bool IsSupported(Version mcxVersion)
			{
				if (!SpecialOptions.Motion.Eval.Mcx3ExtKinematics) return false;

				return base.IsSupported(mcxVersion);
			}
		}
	}
}
