/*
 * Parameter blocks for axis and geo commands, laid out as sequential structs with Pack = 4,
 * alongside the AxisParameter enumeration that numbers the axis blocks' fields. Pack = 4 caps
 * every field's alignment at four bytes, so a double after a 4-byte field starts right after it
 * instead of on the next 8-byte boundary. Field order and field sizes therefore define the layout:
 * reordering fields, or giving an enum used here another underlying type, moves every later
 * offset. AxisParameter codes are the matching AxisFunction code times 100 plus the field's
 * 1-based position, which lines up with the field order of most Axis structs here.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Four bytes holding one option; its field is parameter 1601 (AbsEncOverflowHandler 16 × 100 +
    /// 1).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisAbsEncOverflowParam
    {
        public AbsEncOverflowHandlerOption Option;
    }

    /// <summary>
    /// Four bytes; a zero-initialized block carries BufferType.None.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisBufferCreateParam
    {
        public BufferType BufferType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisBufferWaitParam
    {
        /// <summary>
        /// BufferWait is function 75, so this single field is parameter 7501.
        /// </summary>
        public int Time;
    }

    /// <summary>
    /// Field order mirrors ConfigAxis parameters 3001–3009: MaxSpeed, the seventh field, is
    /// ConfigAxisMaxSpeed 3007.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisConfigAxisParam
    {
        /// <summary>
        /// Mode's size comes from its own declaration; every field after it is a double, so under
        /// Pack = 4 they follow one another in 8-byte steps.
        /// </summary>
        public Mode InvertDirection;
        public double LinRot;
        public double GearMotor;
        public double GearLoad;
        public double PosUpper;
        public double PosLower;
        public double MaxSpeed;
        public double MaxAcceleration;
        public double MaxJerk;
    }

    /// <summary>
    /// Eleven fields in the order of codes 3401–3411, e.g. ReferenceOffset, the fifth field, is
    /// 3405.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisConfigHomingParam
    {
        public ReferencingMode ReferenceMark;
        public ReferencingSwitchConfig SwitchConfig;
        /// <summary>
        /// An int enum, so four bytes, able to hold Positive, Negative or LeaveUnchanged
        /// (int.MaxValue).
        /// </summary>
        public Direction Direction;
        public double NormalPosition;
        public double ReferenceOffset;
        public double SpeedSwitchSearch;
        public double SpeedReferenceSearch;
        public double Acceleration;
        public double MaxDistanceSwitchSearch;
        public double MaxDistanceReferenceSearch;
        public double MaxDistanceSwitch;
    }

    /// <summary>
    /// Four fields in the order of codes 3601–3604, with Offset at offset 0 and InvertDirection at
    /// 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisConfigKinematicsParam
    {
        public double Offset;
        public Mode InvertDirection;
        public double Parameter1;
        public double Parameter2;
    }

    /// <summary>
    /// Offsets under Pack = 4: the three doubles at 0, 8 and 16, the three ErrorLevel ints at 24,
    /// 28 and 32, GantryWindow at 36 and ConfigGantryWindow at 44, 48 bytes in all; with default
    /// packing GantryWindow would move to 40 and the size to 56. Fields follow codes 3501–3508.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisConfigMonitoringParam
    {
        public double SwLimitSwitchMax;
        public double SwLimitSwitchMin;
        public double TrackingErrorLimit;
        /// <summary>
        /// ErrorLevel is an int enum, so each of these fields is four bytes and can also hold
        /// LeaveUnchanged (int.MaxValue).
        /// </summary>
        public ErrorLevel ConfigHWLimitSwitch;
        public ErrorLevel ConfigSWLimitSwitch;
        public ErrorLevel ConfigTrackingError;
        public double GantryWindow;
        public ErrorLevel ConfigGantryWindow;
    }

    /// <summary>
    /// Six fields in the order of codes 4001–4006; each unit field comes right before the value
    /// named after it (SpeedUnit before Speed, AccelerationUnit before Acceleration).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisConfigSlopeParam
    {
        public RampCombiType Type;
        public RampTypeSpeedUnit SpeedUnit;
        public double Speed;
        public RampTypeAccelerationUnit AccelerationUnit;
        public double Acceleration;
        public double Deceleration;
    }

    /// <summary>
    /// Nine fields in the order of codes 5001–5009, ReactionStart being the third (5003).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisDefineOptionsParam
    {
        public ReactionEnable ReactionEnable;
        public ReactionDisable ReactionDisable;
        /// <summary>
        /// Private by default, so only code inside the struct could set it, and none does; it still
        /// takes its four bytes, keeping ReactionStopSuspend and the fields after it at the
        /// positions matching 5004 onward.
        /// </summary>
        int ReactionStart;//is currently not used
        public ReactionStopSuspend ReactionStopSuspend;
        public ReactionErrorDisable ReactionErrorDisable;
        public ReactionErrorStopSuspend ReactionErrorStopSuspend;
        public ReactionUserInactive ReactionUserInactive;
        public ReactionAbsoluteModuloAutomatic ReactionAbsModuloAuto;
        public ReactionStopRamp ReactionStopRamp;
    }

    /// <summary>
    /// Eight unit codes in the order of 8501–8508: four linear, then four rotary, each as position,
    /// speed, acceleration, jerk.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisDefineUnitsParam
    {
        public LinearPositionUnit LinearPositionUnit;
        public LinearSpeedUnit LinearSpeedUnit;
        public LinearAccelerationUnit LinearAccelerationUnit;
        public LinearJerkUnit LinearJerkUnit;
        public RotatoryPositionUnit RotatoryPositionUnit;
        public RotatorySpeedUnit RotatorySpeedUnit;
        public RotatoryAccelerationUnit RotatoryAccelerationUnit;
        public RotatoryJerkUnit RotatoryJerkUnit;
    }

    /// <summary>
    /// HaltMode (int enum) at 0 and Deceleration at 4, 12 bytes; default packing would put
    /// Deceleration at 8 and make it 16. Fields match codes 701 and 702.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisMoveHaltParam
    {
        /// <summary>
        /// No AxisHaltMode member is 0, so a zero-initialized block carries an unnamed halt mode.
        /// </summary>
        public AxisHaltMode HaltMode;
        public double Deceleration;
    }

    /// <summary>
    /// 44 bytes: the positioning mode at 0, then five doubles at 4, 12, 20, 28 and 36; fields
    /// follow codes 501–506, so TargetWindow, the sixth, is 506.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisMovePtpParam
    {
        public AxisPositioningMode PositioningMode;
        public double TargetPosition;
        public double Speed;
        public double Acceleration;
        public double Deceleration;
        public double TargetWindow;
    }

    /// <summary>
    /// 28 bytes: Direction at 0, then TargetSpeed, Acceleration and Deceleration at 4, 12 and 20;
    /// codes 601–604 follow the same order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisMoveVelocityParam
    {
        public Direction Direction;
        public double TargetSpeed;
        public double Acceleration;
        public double Deceleration;
    }

    /// <summary>
    /// Each of these three single-double blocks is 8 bytes and carries one parameter: 1101 here,
    /// 1201 for deceleration and 1001 for speed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisNewAccelerationParam
    {
        public double Acceleration;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisNewDecelerationParam
    {
        public double Deceleration;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisNewSpeedParam
    {
        public double Speed;
    }

    /// <summary>
    /// Each code is the AxisFunction value × 100 plus a 1-based index, e.g. ConfigHoming 34 gives
    /// 3401–3411 and DefineAxis 0 gives 1–5. Numbers inside a run with no member, such as 9212 or
    /// 9229–9231, still cast to AxisParameter but have no name.
    /// </summary>
    public enum AxisParameter
    {
        DefineAxisMode = 1,
        DefineAxisType = 2,
        DefineAxisDriveType = 3,
        DefineAxisDriveAddress = 4,
        DefineAxisDriveIP = 5,
        DefineGantryIndex = 101,
        DefineGantryAxis = 102,
        DefineCouplingIndex = 201,
        DefineCouplingAxis = 202,
        DefineCouplingFactor = 203,
        DefineCouplingDivisor = 204,
        MovePtpPosMode = 501,
        MovePtpTargetPos = 502,
        MovePtpSpeed = 503,
        MovePtpAcceleration = 504,
        MovePtpDeceleration = 505,
        MovePtpTargetWindow = 506,
        MoveVelocityDirection = 601,
        MoveVelocityTargetSpeed = 602,
        MoveVelocityAcceleration = 603,
        MoveVelocityDeceleration = 604,
        MoveHaltMode = 701,
        MoveHaltDeceleration = 702,
        MovePositionPosMode = 901,
        MovePositionTargetPos = 902,
        MovePositionTargetWindow = 903,
        MoveSpeedTargetSpeed = 1001,
        MoveAccelerationAcceleration = 1101,
        MoveDecelerationDeceleration = 1201,
        SetHomePosition = 1401,
        SetHomeReferenceOffsetCommand = 1402,
        SetHomeReferenceShift = 1403,
        TouchprobeOption = 1501,
        TouchprobeChannel = 1502,
        TouchprobeEdge = 1503,
        TouchprobeMode = 1504,
        TouchprobeWindowMin = 1505,
        TouchprobeWindowMax = 1506,
        TouchprobeTriggerState = 1507,
        TouchprobeRisingEdgeCounter = 1508,
        TouchprobeRisingEdgePosition = 1509,
        TouchprobeFallingEdgeCounter = 1510,
        TouchprobeFallingEdgePosition = 1511,
        AbsEncOverflowHandlerOptions = 1601,
        MoveCamMasterAxisId = 2001,
        MoveCamCamId = 2002,
        MoveCamMasterOffset = 2003,
        MoveCamFollowerOffset = 2004,
        MoveCamMasterFactor = 2005,
        MoveCamFollowerFactor = 2006,
        MoveCamStartMode = 2007,
        MoveCamStartPosition = 2008,
        MoveCamAbortMode = 2009,
        MoveCamAbortPosition = 2010,
        ControlTorqueNominalCurrent = 2201,
        ControlAutoSetupNumOfMeasurements = 2401,
        ControlAutoSetupStepDuration = 2402,
        ControlAutoSetupOutputResolution = 2403,
        ConfigAxisInvertDirection = 3001,
        ConfigAxisLinRot = 3002,
        ConfigAxisGearMotor = 3003,
        ConfigAxisGearLoad = 3004,
        ConfigAxisPosUpper = 3005,
        ConfigAxisPosLower = 3006,
        ConfigAxisMaxSpeed = 3007,
        ConfigAxisMaxAcceleration = 3008,
        ConfigAxisMaxJerk = 3009,
        ConfigDriveEncoderResolution = 3101,
        ConfigDriveMotorNominalSpeed = 3102,
        ConfigDriveAmplifierLinkVoltage = 3103,
        ConfigDriveAmplifierMaxCurrent = 3104,
        ConfigDriveMotorInductance = 3105,
        ConfigDriveMotorResistance = 3106,
        ConfigDriveMotorInertia = 3107,
        ConfigDriveMotorKe = 3108,
        ConfigDriveMotorKm = 3109,
        ConfigDriveMotorFriction = 3110,
        ConfigIOInputLimitSwitchMax = 3201,
        ConfigIOInputLimitSwitchMin = 3202,
        ConfigIOInputRefSwitch = 3203,
        ConfigIOOutputBrake = 3204,
        ConfigIOPolarityLimitSwitchMax = 3205,
        ConfigIOPolarityLimitSwitchMin = 3206,
        ConfigIOPolarityRefCam = 3207,
        ConfigIOPolarityBrake = 3208,
        ConfigIOPositionLimitSwitchMax = 3209,
        ConfigIOPositionLimitSwitchMin = 3210,
        ConfigIOPositionRefSwitch = 3211,
        ConfigIOWidthLimitSwitchMax = 3212,
        ConfigIOWidthLimitSwitchMin = 3213,
        ConfigIOWidthRefSwitch = 3214,
        ConfigControl10VOutNonLin = 3301,
        ConfigControl10VInvPol = 3302,
        ConfigControl10VDigAnaOffset = 3303,
        ConfigControl10VDigBoostOffset = 3304,
        ConfigControlPositionGain = 3305,
        ConfigControlSpeedFeedForward = 3306,
        ConfigControlSpeedLimit = 3307,
        ConfigControl10VPolarityTwisted = 3308,
        ConfigControl10VAnalogOffset = 3309,
        ConfigControl10VBoostOffset = 3310,
        ConfigControlSpeedGain = 3311,
        ConfigControlSpeedTn = 3312,
        ConfigControlCurrentLimit = 3313,
        ConfigControlCurrentGain = 3314,
        ConfigControlCurrentTn = 3315,
        ConfigHomingReferenceMark = 3401,
        ConfigHomingSwitchConfig = 3402,
        ConfigHomingDirection = 3403,
        ConfigHomingNormalPosition = 3404,
        ConfigHomingReferenceOffset = 3405,
        ConfigHomingSpeedSwitchSearch = 3406,
        ConfigHomingSpeedReferenceSearch = 3407,
        ConfigHomingAcceleration = 3408,
        ConfigHomingMaxDistanceSwitchSearch = 3409,
        ConfigHomingMaxDistanceReferenceSearch = 3410,
        ConfigHomingMaxDistanceSwitch = 3411,
        ConfigMonitoringSWLimitSwitchMax = 3501,
        ConfigMonitoringSWLimitSwitchMin = 3502,
        ConfigMonitoringTrackingErrorLimit = 3503,
        ConfigMonitoringConfigHWLimitSwitch = 3504,
        ConfigMonitoringConfigSWLimitSwitch = 3505,
        ConfigMonitoringConfigTrackingError = 3506,
        ConfigMonitoringGantryWindow = 3507,
        ConfigMonitoringConfigGantryWindow = 3508,
        ConfigKinematicsOffset = 3601,
        ConfigKinematicsInvertDirection = 3602,
        ConfigKinematicsParameter1 = 3603,
        ConfigKinematicsParameter2 = 3604,
        ConfigPrintmarkCaptureMode = 3701,
        ConfigPrintmarkReferencePosition = 3702,
        ConfigPrintmarkCompensationSpeed = 3703,
        ConfigPrintmarkCompensationAcceleration = 3704,
        ConfigPrintmarkMaximumLeadOffset = 3705,
        ConfigPrintmarkMaximumTrailOffset = 3706,
        ConfigSlopeType = 4001,
        ConfigSlopeSpeedUnit = 4002,
        ConfigSlopeSpeed = 4003,
        ConfigSlopeAccelerationUnit = 4004,
        ConfigSlopeAcceleration = 4005,
        ConfigSlopeDeceleration = 4006,
        DefineOptionsReactionEnable = 5001,
        DefineOptionsReactionDisable = 5002,
        DefineOptionsReactionStart = 5003,
        DefineOptionsReactionStopBreak = 5004,
        DefineOptionsReactionErrorDisable = 5005,
        DefineOptionsReactionErrorStopBreak = 5006,
        DefineOptionsReactionUserInactive = 5007,
        DefineOptionsReactionAbsoluteModuloAutomatic = 5008,
        DefineOptionsReactionStopRamp = 5009,
        BufferCreateBufferType = 7001,
        BufferWaitTime = 7501,
        ParameterSaveToFileSuffix = 8301,
        ParameterLoadFromFileSuffix = 8401,
        DefineUnitsLinearPosition = 8501,
        DefineUnitsLinearSpeed = 8502,
        DefineUnitsLinearAcceleration = 8503,
        DefineUnitsLinearJerk = 8504,
        DefineUnitsRotatoryPosition = 8505,
        DefineUnitsRotatorySpeed = 8506,
        DefineUnitsRotatoryAcceleration = 8507,
        DefineUnitsRotatoryJerk = 8508,
        StatusIndex = 9001,
        StatusOperatingMode = 9002,
        StatusOperatingState = 9003,
        StatusTypeOfMotion = 9004,
        StatusSlopeState = 9005,
        StatusHoming = 9006,
        StatusControl = 9007,
        StatusIO = 9008,
        StatusInTargetWindow = 9009,
        StatusSync = 9010,
        StatusBuffer = 9011,
        StatusSpare4 = 9012,
        StatusIsAbsEncReferenceValid = 9013,
        StatusIsAbsEncOverflowHandlerActive = 9020,
        StatusGroupID = 9050,
        StatusGroupMemberRole = 9051,
        StatusErrorLevel = 9088,
        StatusInternalOperatingState = 9089,
        ReadErrorIndex = 9101,
        ReadErrorUserError = 9102,
        ReadErrorProcessError = 9103,
        ReadErrorSpare1 = 9104,
        ReadErrorSpare2 = 9105,
        ReadErrorErrorCount = 9106,
        ReadErrorErrorNo = 9107,
        ReadErrorMessageCount = 9108,
        ReadErrorMessageNo = 9109,
        ValueTargetPosition = 9201,
        ValueSpeed = 9202,
        ValueAcceleration = 9203,
        ValueDeceleration = 9204,
        ValueSetPosition = 9205,
        ValueSetSpeed = 9206,
        ValueSetAcceleration = 9207,
        ValueActualPosition = 9208,
        ValueFollowingError = 9209,
        ValueSpare2 = 9210,
        ValueSyncPosition = 9211,
        ValueActualAcceleration = 9213,
        ValueSetJerk = 9214,
        ValueNumOfBufferedJobs_0 = 9215,
        ValueNumOfBufferedJobs_1 = 9216,
        ValueTechnoId = 9217,
        ValueCamId = 9218,
        ValueCamSegmentId = 9219,
        ValueSpare6 = 9220,
        ValueCamMasterOffset = 9221,
        ValueCamFollowerOffset = 9222,
        ValueCamMasterFactor = 9223,
        ValueCamFollowerFactor = 9224,
        ValueFollowingErrorMin = 9225,
        ValueFollowingErrorMax = 9226,
        ValueActualTorque = 9227,
        ValueGeoId = 9228,
        ValueReferenceShift = 9232,
        ValueEncoderPosition = 9233,
        /// <summary>
        /// Alias of ValueEncoderPosition (9233): both names compare equal and Enum.ToString may
        /// give either.
        /// </summary>
        ValuePrimaryFeedbackPosition = ValueEncoderPosition,
        ValueActualCurrent = 9234,
        ValueActualSpeed = 9243,
        ValueSetPositionDrive = 9250,
        ValuePositionMainChannel = 9251,
        ValuePositionSuperposeChannel = 9252,
        /// <summary>
        /// Debug 98 gives three ten-code runs: ints 9800–9809, doubles 9810–9819 and DiagInt
        /// 9820–9829.
        /// </summary>
        DebugInt0 = 9800,
        DebugInt1 = 9801,
        DebugInt2 = 9802,
        DebugInt3 = 9803,
        DebugInt4 = 9804,
        DebugInt5 = 9805,
        DebugInt6 = 9806,
        DebugInt7 = 9807,
        DebugInt8 = 9808,
        DebugInt9 = 9809,
        DebugDouble0 = 9810,
        DebugDouble1 = 9811,
        DebugDouble2 = 9812,
        DebugDouble3 = 9813,
        DebugDouble4 = 9814,
        DebugDouble5 = 9815,
        DebugDouble6 = 9816,
        DebugDouble7 = 9817,
        DebugDouble8 = 9818,
        DebugDouble9 = 9819,
        DebugDiagInt0 = 9820,
        DebugDiagInt1 = 9821,
        DebugDiagInt2 = 9822,
        DebugDiagInt3 = 9823,
        DebugDiagInt4 = 9824,
        DebugDiagInt5 = 9825,
        DebugDiagInt6 = 9826,
        DebugDiagInt7 = 9827,
        DebugDiagInt8 = 9828,
        DebugDiagInt9 = 9829,
    }

    /// <summary>
    /// 20 bytes: ReferencePosition at 0, SetRefOption (a plain int) at 8, ReferenceShift at 12;
    /// default packing would move ReferenceShift to 16 for 24 bytes. Order matches 1401–1403.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisSetHomeParam
    {
        public double ReferencePosition;
        public int SetRefOption;
        public double ReferenceShift;
    }

    /// <summary>
    /// Four bytes; Mode takes AxisActivationMode 1 or 2 (or the UserInactive and UserActive
    /// aliases), no member being 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisUserInactiveParam
    {
        public AxisActivationMode Mode;
    }

    /// <summary>
    /// Internal, 12 bytes: three plain ints at offsets 0, 4 and 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct GeoDefineGeoParam
    {
        public int idx;
        public int kinematicsType;
        public int axis;
    }

    /// <summary>
    /// Uses GeoPathBlockEnd for the block end, whereas GeoMovePtpParam uses GeoMovePtpBlockEnd;
    /// Delay is an int between doubles, and Pack = 4 lets TargetWindow follow it directly. The
    /// target is three positions X, Y, Z and three orientations U, V, W.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct GeoMoveLinearParam
    {
        public GeoPositioningMode PositioningMode;
        public GeoPathBlockEnd BlockEndCondition;
        public double Speed;
        public double SmoothingDistance;
        public int Delay;
        public double TargetWindow;

        public double TargetPositionX;
        public double TargetPositionY;
        public double TargetPositionZ;
        public double TargetOrientationU;
        public double TargetOrientationV;
        public double TargetOrientationW;
    }

    /// <summary>
    /// Orientation-only counterpart of the linear block: no X, Y, Z targets, and Acceleration and
    /// Jerk sit where the linear block has SmoothingDistance.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct GeoMoveOrientationParam
    {
        public GeoPositioningMode PositioningMode;
        public GeoPathBlockEnd BlockEndCondition;
        public double Speed;
        public double Acceleration;
        public double Jerk;
        public int Delay;
        public double TargetWindow;

        public double TargetOrientationU;
        public double TargetOrientationV;
        public double TargetOrientationW;
    }

    /// <summary>
    /// Same field sequence as GeoMoveLinearParam except for the block-end type and Spare1, an int
    /// where the linear block has the double SmoothingDistance, so the two structs are not
    /// interchangeable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct GeoMovePtpParam
    {
        public GeoPositioningMode PositioningMode;
        public GeoMovePtpBlockEnd BlockEndCondition;
        public double Speed;
        public int Spare1;
        public int Delay;
        public double TargetWindow;

        public double TargetPositionX;
        public double TargetPositionY;
        public double TargetPositionZ;
        public double TargetOrientationU;
        public double TargetOrientationV;
        public double TargetOrientationW;
    }
}
