/*
 * Declares the unit, mode and reaction enums and the fixed-layout structs whose fields line up
 * with the TechnoParameter and TechnoMemberParameter numbers. Many enums start their codes at 1
 * and reserve int.MaxValue for LeaveUnchanged or Wildcard, far from any real code. Every struct
 * uses sequential layout with Pack = 4, so when marshaled, fields keep their declared order and a
 * double that follows a single int sits at offset 4, not 8.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Motion.McxProxy
{
	/// <summary>
	/// LeaveUnchanged is int.MaxValue, so it cannot collide with the unit codes 1–3. The speed,
	/// acceleration and jerk unit enums below use the same scheme.
	/// </summary>
	public enum RotatoryPositionUnit
	{
		DEG = 1,
		RAD,
		REV,
		LeaveUnchanged = int.MaxValue
	}
	public enum RotatorySpeedUnit
	{
		DEG_PER_SEC = 1,
		RAD_PER_SEC,
		REV_PER_MIN,
		LeaveUnchanged = int.MaxValue
	}
	public enum RotatoryAccelerationUnit
	{
		DEG_PER_S2 = 1,
		RAD_PER_S2,
		LeaveUnchanged = int.MaxValue
	}
	public enum RotatoryJerkUnit
	{
		DEG_PER_S3 = 1,
		RAD_PER_S3,
		LeaveUnchanged = int.MaxValue
	}
	public enum TechnoCoupleMode
	{
		Fast = 1,
		Wait,
		Immediate,
		ImmediateSnap
	}
	public enum RampTypeSpeedUnit
	{
		UserDefined = 1,
		Percent,
		LeaveUnchanged = int.MaxValue
	}
	public enum RampTypeAccelerationUnit
	{
		UserDefined = 1,
		Percent,
		MilliSeconds,
		LeaveUnchanged = int.MaxValue
	}
	public enum RampCombiType
	{
		SinusSinus2 = 1,
		LinearSinus,
		LeaveUnchanged = int.MaxValue
	}
	/// <summary>
	/// Wildcard here, like the one in ReferencingSwitchConfig, uses the same int.MaxValue value as
	/// LeaveUnchanged elsewhere.
	/// </summary>
	public enum ReferencingMode
	{
		ZeroPulse_2Phase = 1,
		SwitchingEdge_2Phase,
		ZeroPulse_1Phase,
		SwitchingEdge_1Phase,
		Wildcard = int.MaxValue
	}

	public enum ReferencingSwitchConfig
	{
		NoSwitch,
		RefAndLimitSwitch,
		RefSwitch,
		LimitSwitch,
		Wildcard = int.MaxValue
	}

	public enum ReferenceState
	{
		NoReference,
		ReferenceRunStarted,
		SwitchFound,
		ReferenceFound,
		ReferenceSet
	}

	/// <summary>
	/// Its order matches the typeOfMotion slot of TechnoReadStatus. MoveUndefined is -1 so that
	/// MoveNone can be 0 and the three moves 1–3.
	/// </summary>
	internal enum TechnoTypeOfMotion
	{
		MoveUndefined = -1,
		MoveNone,
		MovePtp,
		MoveVelocity,
		MoveHalt
	}
	public enum SlopeState
	{
		Stopped,
		Accelerating,
		AtConstantSpeed,
		Decelerating,
		None,
		Moving
	}

	public enum ReactionEnable
	{
		PositionControl = 1,
		VelocityControl,
		LeaveUnchanged = int.MaxValue
	}

	public enum ReactionDisable
	{
		VelocityControlSlope = 1,
		ImmediatePulseBlocking,
		LeaveUnchanged = int.MaxValue
	}

	public enum ReactionErrorDisable
	{
		VelocityControlSlope = 1,
		ImmediatePulseBlocking,
		LeaveUnchanged = int.MaxValue
	}

	public enum ReactionStopSuspend
	{
		ProgDeceleration = 1,
		MaxDeceleration,
		LeaveUnchanged = int.MaxValue
	}

	public enum ReactionErrorStopSuspend
	{
		ProgDeceleration = 1,
		MaxDeceleration,
		AtBlockEnd,
		LeaveUnchanged = int.MaxValue
	}

	public enum ReactionStopRamp
	{
		Continue = 1,
		Cancel,
		LeaveUnchanged = int.MaxValue
	}

	public enum ReactionAbsoluteModuloAutomatic
	{
		KeepDirection = 1,
		ClosestPosition,
		LeaveUnchanged = int.MaxValue
	}

	public enum ReactionUserInactive
	{
		Inactive = 1,
		Active,
		LeaveUnchanged = int.MaxValue
	}

	/// <summary>
	/// Unlike the reaction enums, Off is 0 and On is 1, so default(Mode) is Off.
	/// </summary>
	public enum Mode
	{
		Off,
		On,
		LeaveUnchanged = int.MaxValue
	}

	/// <summary>
	/// No member has the value 2, so a raw 2 cast to SyncState has no name and Enum.IsDefined
	/// returns false for it.
	/// </summary>
	internal enum SyncState
	{
		Decoupled = 0,
		Coupled = 1,
		Decoupling = 3,
		Coupling = 4
	}

	/// <summary>
	/// Holds one int, 4 bytes, which pairs with TechnoParameter.ParameterSaveToFileSuffix (8301).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct SaveToFileParam
	{
		public int suffix;
	}
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct Position3D
	{
		public double x;
		public double y;
		public double z;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct Orientation3D
	{
		public double u;
		public double v;
		public double w;
	}

	/// <summary>
	/// Nests the position and then the orientation, giving six doubles in a row (x, y, z, u, v, w),
	/// 48 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct Pose3D
	{
		public Position3D position;
		public Orientation3D orientation;
	}
	/// <summary>
	/// Fields follow TechnoMemberParameter 501–507 in order, from MovePtpAxisID to
	/// MovePtpTargetWindow.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TechnoMovePtpParam
	{
		public int axisId;
		public AxisPositioningMode PositioningMode;
		public double TargetPosition;
		public double Speed;
		public double Acceleration;
		public double Deceleration;
		public double TargetWindow;
	}

	/// <summary>
	/// After axisId, the fields follow MoveVelocityDirection to MoveVelocityDeceleration (602–605).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TechnoMoveVelocityParam
	{
		public int axisId;
		public Direction Direction;
		public double TargetSpeed;
		public double Acceleration;
		public double Deceleration;
	}

	/// <summary>
	/// After axisId, HaltMode and Deceleration match MoveHaltMode (702) and MoveHaltDeceleration
	/// (703).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TechnoMoveHaltParam
	{
		public int axisId;
		public AxisHaltMode HaltMode;
		public double Deceleration;
	}

	/// <summary>
	/// After axisId, the fields follow CouplingCoupleCoupleMode to CouplingCoupleFollowerPosition
	/// (1502–1505).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TechnoCouplingCoupleParam
	{
		public int axisId;
		public TechnoCoupleMode coupleMode;
		public double masterPosition;
		public Direction masterDirection;
		public double followerPosition;
	}

	/// <summary>
	/// After axisId, the fields follow CouplingDecoupleDecoupleMode to CouplingDecoupleDeceleration
	/// (1602–1604).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TechnoCouplingDecoupleParam
	{
		public int axisId;
		public TechnoDecoupleMode decoupleMode;
		public double masterPosition;
		public double deceleration;
	}

	/// <summary>
	/// Holds seven 4-byte fields, 28 bytes in all, in the order of TechnoParameter 5001–5007.
	/// reactionStart and reactionErrorDrive are plain ints, while the other fields use the Reaction
	/// enums.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct TechnoDefineOptionsParam
	{
		public ReactionEnable reactionEnable;
		public ReactionDisable reactionDisable;
		public int reactionStart;
		public ReactionStopSuspend reactionStopSuspend;
		public ReactionErrorDisable reactionErrorDisable;
		public ReactionErrorStopSuspend reactionErrorStopSuspend;
		public int reactionErrorDrive;
	}

	/// <summary>
	/// With Pack = 4 the doubles are not padded to 8. masterPosition sits at offset 12,
	/// segmentStart at 36, coefficient0 at 64 and masterCamRange at 128, so the struct marshals to
	/// 136 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct TechnoReadCamParam
	{
		public int axisId;
		public int profileNo;
		public int readOption;
		public double masterPosition;
		public double followerPosition;
		public int segmentNo;
		public int segmentType;
		public double segmentStart;
		public int option;
		public double masterOffset;
		public double followerOffset;
		public double coefficient0;
		public double coefficient1;
		public double coefficient2;
		public double coefficient3;
		public double coefficient4;
		public double coefficient5;
		public double coefficient6;
		public double coefficient7;
		public double masterCamRange;
	}

	/// <summary>
	/// Fields match StatusIndex through StatusStatus (9001–9012). The ByValArray attribute inlines
	/// spare as six ints, so the marshaled struct is twelve ints, 48 bytes, while the managed field
	/// itself holds only an array reference.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct TechnoReadStatus
	{
		private int index;
		private OperatingMode operatingMode;
		private OperatingState operatingState;
		private TechnoTypeOfMotion typeOfMotion;
		private SlopeState slopeState;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		private int[] spare;
		private int internalState;
	}

	/// <summary>
	/// Holds one double, 8 bytes, which pairs with TechnoMemberParameter.FilterSetGainGain (3602).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct TechnoFilterSetGainParam
	{
		public double gain;
	}
}
