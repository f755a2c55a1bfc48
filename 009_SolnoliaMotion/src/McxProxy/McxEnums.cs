/*
 * Names the integer codes for operating modes and states, module states, controller parameters,
 * object and techno functions, and the parameter numbers that belong to each function. Parameter
 * numbers are built on a function code times 100. For example, TechnoFunction.DefineOptions = 50
 * owns TechnoParameter 5001–5007, and TechnoFunction.MovePtp = 5 owns TechnoMemberParameter
 * 501–507. Several enums also carry alias members that share a value with another member, so
 * callers can use their own names for the same code.
 */
namespace Solnolia.Motion.McxProxy
{
	/// <summary>
	/// Values 0–7 are explicit, and the three aliases below add no new values. A cast from 4
	/// compares equal to both Error and MCUserError, and ToString on a shared value may return
	/// either name.
	/// </summary>
	public enum OperatingMode
	{
		Inactive = 0,
		Normal = 1,
		Buffered = 2,
		Extern = 3,
		Error = 4,
		GantryFollower = 5,
		ActiveInTechno = 6,
		ActiveInGeo = 7,
		// The name the MC status view model uses (MCMode).
		MCUserError = Error,
		// The names the axis setup uses for the continuous modes (AxisSetupDataSource, MoveSpeed).
		Continuous = Normal,
		ContinuousBufferd = Buffered
	}
	/// <summary>
	/// Each error value has two aliases. EnabledError (5) is also MCIsError and emission_or_error,
	/// and DisabledError (6) is also MCRefOff and emission_and_error. Because of this, a switch
	/// over this enum cannot have case labels for two names of the same value.
	/// </summary>
	public enum OperatingState
	{
		Inactive = 0,
		Disabled = 1,
		Enabled = 2,
		EnabledRunning = 3,
		Suspended = 4,
		EnabledError = 5,
		DisabledError = 6,
		// Names the MCX views and view models use (GeoOperatingState, TechnoOperatingState, MCState, the status view).
		Running = EnabledRunning,
		MCIsError = EnabledError,
		MCRefOff = DisabledError,
		emission_or_error = EnabledError,
		emission_and_error = DisabledError
	}
	public enum ModuleOpState
	{
		InActive = 0,
		Initializing = 1,
		PreOperational = 2,
		Operational = 3,
		Error = 4,
		Timeout = 5
	}
	/// <summary>
	/// Members without a value continue from the one before, so Version is 1002, SoftwareVersion
	/// 1003 and the GetFaultyObjects group runs 9101–9104. Inserting a member into a group shifts
	/// every later implicit value.
	/// </summary>
	public enum McxParameter
	{
		ConfigCycleTime = 1001,
		Version,
		SoftwareVersion,
		StatusCycleCounter = 9001,
		GetFaultyObjectsCount = 9101,
		GetFaultyObjectsIndex,
		GetFaultyObjectsClass,
		GetFaultyObjectsObjID
	}
	/// <summary>
	/// Uses the same codes as TechnoFunction.ParameterSaveToFile and ParameterLoadFromFile: 83, and
	/// 84, which ParameterLoadFromFile gets implicitly.
	/// </summary>
	public enum McxObjectFunction
	{
		ParameterSaveToFile = 83,
		ParameterLoadFromFile
	}
	/// <summary>
	/// Codes are explicit and leave gaps (3, 4, 8 and 13 have no name, among others), so a number
	/// cast to this enum may have no name. The parameter enums below use each code as the hundreds
	/// part of their numbers.
	/// </summary>
	public enum TechnoFunction
	{
		DefineTechno = 0,
		Activate = 1,
		Deactivate = 2,
		MovePtp = 5,
		MoveVelocity = 6,
		MoveHalt = 7,
		MovePtpStartNewTargetPos = 9,
		MoveNewSpeed = 10,
		MoveNewAcceleration = 11,
		MoveNewDeceleration = 12,
		CouplingCouple = 15,
		CouplingDecouple = 16,
		GearingConfigure = 30,
		FilterSetGain = 36,
		ConfigSlope = 40,
		CouplingCamCreate = 41,
		CouplingCamDefineSegment = 42,
		CouplingCamActivate = 43,
		CouplingCamRead = 44,
		DefineOptions = 50,
		Enable = 51,
		Disable = 52,
		Stop = 54,
		ClearError = 60,
		MovePtpSuperPose = 76,
		MoveVelocitySuperPose = 77,
		StartNewTargetPosSuperPose = 79,
		ParameterSaveToFile = 83,
		ParameterLoadFromFile = 84,
		ReadStatus = 90,
		ReadError = 91,
		ReadValue = 92,
		Debug = 98
	}
	/// <summary>
	/// Groups are based on their function code times 100 and count up implicitly. DefineTechno (0)
	/// gives 1–4, ReadStatus (90) gives StatusIndex 9001 through StatusStatus 9012, and ReadError
	/// (91) gives ErrorIndex 9101 through ErrorMessageNo 9109.
	/// </summary>
	public enum TechnoParameter
	{
		DefineTechnoIndex = 1,
		DefineTechnoTechnoType,
		DefineTechnoAxis,
		DefineTechnoCouplingType,
		/// <summary>
		/// DefineOptionsEnable to DefineOptionsErrorDrive are 5001–5007, one for each field of
		/// TechnoDefineOptionsParam in the same order.
		/// </summary>
		DefineOptionsEnable = 5001,
		DefineOptionsDisable,
		DefineOptionsStart,
		DefineOptionsStopSuspend,
		DefineOptionsErrorDisable,
		DefineOptionsErrorStopSuspend,
		DefineOptionsErrorDrive,
		ParameterSaveToFileSuffix = 8301,
		ParameterLoadFromFileSuffix = 8401,
		StatusIndex = 9001,
		StatusOperatingMode,
		StatusOperatingState,
		StatusTypeOfMotion,
		StatusSlopeState,
		StatusSpare1,
		StatusSpare2,
		StatusSpare3,
		StatusSpare4,
		StatusSpare5,
		StatusSpare6,
		StatusStatus,
		ErrorIndex = 9101,
		ErrorUserError,
		ErrorProcessError,
		ErrorSpare1,
		ErrorSpare2,
		ErrorErrorCount,
		ErrorErrorNo,
		ErrorMessageCount,
		ErrorMessageNo,
		/// <summary>
		/// DebugInt0 starts at 9800 rather than 9801, so the ten ints take 9800–9809 and the ten
		/// doubles 9810–9819.
		/// </summary>
		DebugInt0 = 9800,
		DebugInt1,
		DebugInt2,
		DebugInt3,
		DebugInt4,
		DebugInt5,
		DebugInt6,
		DebugInt7,
		DebugInt8,
		DebugInt9,
		DebugDouble0,
		DebugDouble1,
		DebugDouble2,
		DebugDouble3,
		DebugDouble4,
		DebugDouble5,
		DebugDouble6,
		DebugDouble7,
		DebugDouble8,
		DebugDouble9
	}
	/// <summary>
	/// Follows the same numbering as TechnoParameter: MovePtp (5) gives 501–507, MoveVelocity (6)
	/// 602–605 and GearingConfigure (30) 3002–3005. Most groups start at the x02 slot, and MovePtp
	/// is the only one that names x01, as its axis id.
	/// </summary>
	public enum TechnoMemberParameter
	{
		MovePtpAxisID = 501,
		MovePtpPosMode,
		MovePtpTargetPos,
		MovePtpSpeed,
		MovePtpAcceleration,
		MovePtpDeceleration,
		MovePtpTargetWindow,
		MoveVelocityDirection = 602,
		MoveVelocityTargetSpeed,
		MoveVelocityAcceleration,
		MoveVelocityDeceleration,
		MoveHaltMode = 702,
		MoveHaltDeceleration,
		MovePtpStartNewTargetPosPosMode = 902,
		MovePtpStartNewTargetPosTargetPos,
		MovePtpStartNewTargetPosTargetWindow,
		MoveNewSpeedSpeed = 1002,
		MoveNewAccelerationAcceleration = 1102,
		MoveNewDecelerationDeceleration = 1202,
		CouplingCoupleCoupleMode = 1502,
		CouplingCoupleMasterPosition,
		CouplingCoupleMasterDirection,
		CouplingCoupleFollowerPosition,
		CouplingDecoupleDecoupleMode = 1602,
		CouplingDecoupleMasterPosition,
		CouplingDecoupleDeceleration,
		GearingConfigureFactor = 3002,
		GearingConfigureDivisor,
		GearingConfigureOffset,
		GearingConfigureActivationMode,
		FilterSetGainGain = 3602,
		ConfigSlopeType = 4002,
		ConfigSlopeSpeedUnit,
		ConfigSlopeSpeed,
		ConfigSlopeAccelerationUnit,
		ConfigSlopeAcceleration,
		ConfigSlopeDeceleration,
		CouplingCamCreateCamId = 4102,
		CouplingCamCreateSegmentCount,
		/// <summary>
		/// Counts implicitly from 4202, placing Coefficient_0 to Coefficient_7 at 4209–4216 and
		/// MasterCamRange at 4217, so adding a member in the middle renumbers the rest.
		/// </summary>
		CouplingCamDefineSegmentCamId = 4202,
		CouplingCamDefineSegmentSegmentId,
		CouplingCamDefineSegmentSegmentType,
		CouplingCamDefineSegmentSegmentStart,
		CouplingCamDefineSegmentOption,
		CouplingCamDefineSegmentMasterOffset,
		CouplingCamDefineSegmentFollowerOffset,
		CouplingCamDefineSegmentCoefficient_0,
		CouplingCamDefineSegmentCoefficient_1,
		CouplingCamDefineSegmentCoefficient_2,
		CouplingCamDefineSegmentCoefficient_3,
		CouplingCamDefineSegmentCoefficient_4,
		CouplingCamDefineSegmentCoefficient_5,
		CouplingCamDefineSegmentCoefficient_6,
		CouplingCamDefineSegmentCoefficient_7,
		CouplingCamDefineSegmentMasterCamRange,
		CouplingCamActivateCamId = 4302,
		CouplingCamActivateMasterOffset,
		CouplingCamActivateFollowerOffset,
		CouplingCamActivateMasterFactor,
		CouplingCamActivateFollowerFactor,
		CouplingCamActivateStartMode,
		CouplingCamActivateMasterFollowerPosition,
		/// <summary>
		/// Runs 4402–4420 in the same order as the fields of TechnoReadCamParam after axisId, with
		/// profileNo in the CamId slot.
		/// </summary>
		CouplingCamReadCamCamId = 4402,
		CouplingCamReadCamReadOption,
		CouplingCamReadCamMasterPosition,
		CouplingCamReadCamFollowerPosition,
		CouplingCamReadCamSegmentNr,
		CouplingCamReadCamSegmentType,
		CouplingCamReadCamSegmentStart,
		CouplingCamReadCamOption,
		CouplingCamReadCamMasterOffset,
		CouplingCamReadCamFollowerOffset,
		CouplingCamReadCamCoefficient_0,
		CouplingCamReadCamCoefficient_1,
		CouplingCamReadCamCoefficient_2,
		CouplingCamReadCamCoefficient_3,
		CouplingCamReadCamCoefficient_4,
		CouplingCamReadCamCoefficient_5,
		CouplingCamReadCamCoefficient_6,
		CouplingCamReadCamCoefficient_7,
		CouplingCamReadCamMasterCamRange,
		MovePtpSuperPosePositioningMode = 7602,
		MovePtpSuperPoseTargetPosition,
		MovePtpSuperPoseVelocity,
		MovePtpSuperPoseAcceleration,
		MovePtpSuperPoseDeceleration,
		MovePtpSuperPoseTargetWindow,
		MoveVelocitySuperPoseDirection = 7702,
		MoveVelocitySuperPoseTargetSpeed,
		MoveVelocitySuperPoseAcceleration,
		MoveVelocitySuperPoseDeceleration,
		StartNewTargetPosSuperPosePositioningMode = 7902,
		StartNewTargetPosSuperPoseTargetPosition,
		StartNewTargetPosSuperPoseTargetWindow
	}
	/// <summary>
	/// Supplies the decoupleMode field of TechnoCouplingDecoupleParam; the values run 1–3.
	/// </summary>
	public enum TechnoDecoupleMode
	{
		Immediate_Stop = 1,
		AtMasterPosition_Stop,
		Immediate_KeepVelocity
	}
}
