/*
 * Declares the data shapes and numeric codes that describe geometric motion groups: a packed
 * struct holding one block of target, setpoint and actual values, a one-int file-suffix struct,
 * the GeoParameter identifiers, the roles axes take in a group, unit choices, and positioning and
 * block-end modes. GeoParameter numbers are grouped by hundreds per command or area, as the range
 * headers show. Vector-valued entries take three consecutive numbers, so a position at 507 is
 * followed by an orientation at 510. The field order of GeoReadValueParam follows the same
 * sequence as GeoParameter 9201 to 9226.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Media.Media3D;

namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Sequential layout with Pack = 4 keeps fields in declaration order and aligns none to more
    /// than 4 bytes, so a Double may start on a 4-byte boundary; reordering fields or changing the
    /// pack moves every later byte offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct GeoReadValueParam
    {
        /// <summary>
        /// The first block (target position and orientation, speed, acceleration, two spares) has
        /// the same order as GeoParameter 9201 to 9210.
        /// </summary>
        public Position3D TargetPosition;
        public Orientation3D TargetOrientation;
        public Double Speed;
        public Double Acceleration;
        /// <summary>
        /// The two Int32 spares keep the setpoint block that follows in the same order as the
        /// GeoParameter entries from 9211 onward.
        /// </summary>
        public Int32 Spare1;
        public Int32 Spare2;

        /// <summary>
        /// The setpoint block mirrors the target block field for field, as GeoParameter 9211 to
        /// 9218 mirror 9201 to 9208.
        /// </summary>
        public Position3D PositionSetpoint;
        public Orientation3D OrientationSetpoint;
        public Double SpeedSetpoint;
        public Double AccelerationSetpoint;
        public Int32 Spare3;
        public Int32 Spare4;

        /// <summary>
        /// The actual position and orientation come last, matching GeoParameter 9221 to 9226.
        /// </summary>
        public Position3D ActualPosition;
        public Orientation3D ActualOrientation;
    }


    /// <summary>
    /// A single int under Pack = 4 makes this a plain 4-byte block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct LoadFromFileParam
    {
        public int suffix;
    }

    /// <summary>
    /// A member without an explicit value is one more than the member before it, so the explicit
    /// anchors fix each range; for example ConfigKinematicsSerial6Ax_LengthA = 3601 makes LengthE
    /// 3607.
    /// </summary>
    public enum GeoParameter
    {
        /***** (1..299) ******************************************************/
        DefineGeoIdx = 1,
        DefineGeoKinematicsType = 2,
        DefineGeoAxisId = 3,

        /***** (301..399) ***************************************************/
        AddSyncAxisAxisId = 301,

        /***** (401..499) ***************************************************/
        RemoveSyncAxisAxisId = 401,

        /***** (501..599) ***************************************************/
        MoveLinearPositioningMode = 501,
        MoveLinearBlockEndCondition = 502,
        MoveLinearSpeed = 503,
        MoveLinearSmoothingDistance = 504,
        MoveLinearDelay = 505,
        MoveLinearTargetWindow = 506,
        MoveLinearTargetPosition = 507,
        /// <summary>
        /// 508 and 509 are left unnamed because the target position at 507 covers three numbers.
        /// </summary>
        MoveLinearTargetOrientation = 510,

        /***** (601..699) ***************************************************/
        MoveCircle2DPositioningMode = 601,
        MoveCircle2DBlockEndCondition = 602,
        MoveCircle2DCoordinateSystemPlane = 603,
        MoveCircle2DTravelAngle = 604,
        MoveCircle2DTargetPositionHelixAxis = 605,
        MoveCircle2DSpeed = 606,
        MoveCircle2DSmoothingDistance = 607,
        MoveCircle2DDelay = 608,
        MoveCircle2DTargetWindow = 609,
        /// <summary>
        /// The center point takes 610 to 612, so the target orientation starts at 613.
        /// </summary>
        MoveCircle2DCenterPoint = 610,
        MoveCircle2DTargetOrientation = 613,

        /***** (701..799) ***************************************************/
        MoveCircle3DPositioningMode = 701,
        MoveCircle3DBlockEndCondition = 702,
        MoveCircle3DSpeed = 703,
        MoveCircle3DSmoothingDistance = 704,
        MoveCircle3DDelay = 705,
        MoveCircle3DTargetWindow = 706,
        /// <summary>
        /// The intermediate point, target position and target orientation each span three numbers:
        /// 707, 710 and 713.
        /// </summary>
        MoveCircle3DIntermediatePoint = 707,
        MoveCircle3DTargetPosition = 710,
        MoveCircle3DTargetOrientation = 713,

        /***** (801..899) ***************************************************/
        MoveSplineNodes = 801,
        MoveSplinePositioningMode = 802,
        MoveSplineBlockEndCondition = 803,
        MoveSplineStartCondition = 804,
        MoveSplineTargetCondition = 805,
        MoveSplineSpeed = 806,
        MoveSplineSmoothingDistance = 807,
        MoveSplineDelay = 808,
        MoveSplineTargetWindow = 809,
        MoveSplineVirtualStartPosition = 810,
        MoveSplineVirtualTargetPosition = 813,
        /// <summary>
        /// Node n's position is 816 + 3n and its orientation is 834 + 3n; for node 2 that gives 822
        /// and 840.
        /// </summary>
        MoveSplineNodePosition_0 = 816,
        MoveSplineNodePosition_1 = 819,
        MoveSplineNodePosition_2 = 822,
        MoveSplineNodePosition_3 = 825,
        MoveSplineNodePosition_4 = 828,
        MoveSplineNodePosition_5 = 831,
        MoveSplineNodeOrientation_0 = 834,
        MoveSplineNodeOrientation_1 = 837,
        MoveSplineNodeOrientation_2 = 840,
        MoveSplineNodeOrientation_3 = 843,
        MoveSplineNodeOrientation_4 = 846,
        MoveSplineNodeOrientation_5 = 849,

        /***** (901..999) ***************************************************/
        SyncAxisStartAxisId = 901,
        SyncAxisStartPositioningMode = 902,
        SyncAxisStartTargetPosition = 903,

        /***** (1001..1099) **************************************************/
        MoveOrientationPositioningMode = 1001,
        MoveOrientationBlockEndCondition = 1002,
        MoveOrientationSpeed = 1003,
        MoveOrientationAcceleration = 1004,
        MoveOrientationJerk = 1005,
        MoveOrientationDelay = 1006,
        MoveOrientationTargetWindow = 1007,
        MoveOrientationTargetOrientation = 1008,

        /***** (1201..1299) ***************************************************/
        MovePtpPositioningMode = 1201,
        MovePtpBlockEndCondition = 1202,
        MovePtpSpeed = 1203,
        MovePtpSpare1 = 1204,
        MovePtpDelay = 1205,
        MovePtpTargetWindow = 1206,
        MovePtpTargetPosition = 1207,
        /// <summary>
        /// The target position takes 1207 to 1209, which puts the orientation at 1210.
        /// </summary>
        MovePtpTargetOrientation = 1210,

        /***** (1401..1499) ***************************************************/
        CouplingCouplePositioningMode = 1401,
        CouplingCoupleCoupleType = 1402,
        CouplingCoupleCoupleMode = 1403,

        /// <summary>
        /// Couple ID i is 1404 + i and offset i is 1410 + i for i from 0 to 5; offset 5 at 1415 is
        /// followed directly by the center point at 1416.
        /// </summary>
        CouplingCoupleCoupleID_0 = 1404,
        CouplingCoupleCoupleID_1 = 1405,
        CouplingCoupleCoupleID_2 = 1406,
        CouplingCoupleCoupleID_3 = 1407,
        CouplingCoupleCoupleID_4 = 1408,
        CouplingCoupleCoupleID_5 = 1409,

        CouplingCoupleOffset_0 = 1410,
        CouplingCoupleOffset_1 = 1411,
        CouplingCoupleOffset_2 = 1412,
        CouplingCoupleOffset_3 = 1413,
        CouplingCoupleOffset_4 = 1414,
        CouplingCoupleOffset_5 = 1415,
        CouplingCoupleCenterPoint = 1416,

        /***** (1501..1599) ***************************************************/
        CouplingDecoupleMode = 1501,


        /***** (1601..1699) ***************************************************/
        MoveTransistionCS_GeoUcsId = 1601,
        MoveTransistionCS_PositioningMode = 1602,
        MoveTransistionCS_BlockEndCondition = 1603,
        MoveTransistionCS_Speed = 1604,
        MoveTransistionCS_SmoothingDistance = 1605,
        MoveTransistionCS_Delay = 1606,
        MoveTransistionCS_TargetWindow = 1607,
        /// <summary>
        /// Position, orientation, direction and the reserved entry are each three numbers apart:
        /// 1608, 1611, 1614 and 1617.
        /// </summary>
        MoveTransistionCS_TargetPosition = 1608,
        MoveTransistionCS_TargetOrientation = 1611,
        MoveTransistionCS_TargetDirection = 1614,
        MoveTransistionCS_Reserved = 1617,


        /***** (2301..2399) ***************************************************/
        EventsSetFlagBlockCondition = 2301,
        EventsSetFlagEventNr = 2302,

        /***** (2401..2499) ***************************************************/
        EventsClearEventMask = 2401,


        /***** (3001..3999) ***************************************************/
        ConfigDynamicsMaxPathVelocity = 3001,
        ConfigDynamicsMaxPathAcceleration = 3002,
        ConfigDynamicsMaxPathJerk = 3003,

        /// <summary>
        /// Each workspace and orientation limit spans three numbers, so the max at 3004 is followed
        /// by the min at 3007, and the orientation limits at 3010 and 3013 end before the filter at
        /// 3016.
        /// </summary>
        ConfigDynamicsWorkSpaceLimitMax = 3004,

        ConfigDynamicsWorkSpaceLimitMin = 3007,


        ConfigDynamicsOrientationLimitMax = 3010,

        ConfigDynamicsOrientationLimitMin = 3013,

        ConfigDynamicsOrientationFilter = 3016,
        ConfigDynamicsSingularityDistance1 = 3017,


        ConfigKinematicsOffset = 3102,
        ConfigKinematicsInvertDirection = 3103,
        ConfigKinematicsParameter1 = 3104,
        ConfigKinematicsParameter2 = 3105,
        ConfigKinematicsParameter3 = 3106,

        ConfigKinematicsCartesian_WristLength = 3201,

        ConfigKinematicsScara_LengthUpper = 3301,
        ConfigKinematicsScara_LengthLower = 3302,
        ConfigKinematicsScara_TcpOffsetX = 3303,
        ConfigKinematicsScara_TcpOffsetY = 3304,

        ConfigKinematicsDelta2D_UpperArmLengthL = 3401,
        ConfigKinematicsDelta2D_ForeArmLengthL = 3402,
        ConfigKinematicsDelta2D_UpperArmLengthR = 3403,
        ConfigKinematicsDelta2D_ForeArmLengthR = 3404,
        ConfigKinematicsDelta2D_OffsetShoulderR_X = 3405,
        ConfigKinematicsDelta2D_OffsetShoulderR_Y = 3406,
        ConfigKinematicsDelta2D_OffsetTCP_X = 3407,
        ConfigKinematicsDelta2D_OffsetTCP_Y = 3408,
        ConfigKinematicsDelta2D_LengthTool = 3409,

        ConfigKinematicsDelta3D_UpperArmLengthA = 3501,
        ConfigKinematicsDelta3D_ForeArmLengthA = 3502,
        ConfigKinematicsDelta3D_UpperArmLengthB = 3503,
        ConfigKinematicsDelta3D_ForeArmLengthB = 3504,
        ConfigKinematicsDelta3D_UpperArmLengthC = 3505,
        ConfigKinematicsDelta3D_ForeArmLengthC = 3506,
        ConfigKinematicsDelta3D_OffsetTcp = 3507,
        ConfigKinematicsDelta3D_RadiusTcp = 3510,
        ConfigKinematicsDelta3D_RadiusMotor = 3511,
        ConfigKinematicsDelta3D_WristLength = 3512,

        ConfigKinematicsSerial6Ax_LengthA = 3601,
        /// <summary>
        /// Implicit numbering continues from 3601, giving OffsetAB 3602 up to LengthE 3607.
        /// </summary>
        ConfigKinematicsSerial6Ax_OffsetAB,
        ConfigKinematicsSerial6Ax_OffsetAD,
        ConfigKinematicsSerial6Ax_LengthB,
        ConfigKinematicsSerial6Ax_LengthC,
        ConfigKinematicsSerial6Ax_OffsetCD,
        ConfigKinematicsSerial6Ax_LengthE,

        ConfigSlopeSpeedDimension = 4001,
        ConfigSlopeSpeed = 4002,
        ConfigSlopeAccelerationDimension = 4003,
        ConfigSlopeAcceleration = 4004,
        ConfigSlopeSpeedOverride = 4005,

        ConfigSlopeMaxVeloPoly = 4006,

        /***** (5001..5999) ***************************************************/
        DefineOptionsEnable = 5001,
        /// <summary>
        /// These count on from 5001, so Disable is 5002 and ErrorDrive is 5007.
        /// </summary>
        DefineOptionsDisable,
        DefineOptionsStart,
        DefineOptionsStopSuspend,
        DefineOptionsErrorDisable,
        DefineOptionsErrorStopSuspend,
        DefineOptionsErrorDrive,

        /***** (8301..8399) ***************************************************/
        ParameterSaveToFileSuffix = 8301,

        /***** (8401..8499) ***************************************************/
        ParameterLoadFromFileSuffix = 8401,

        /***** (8501..8599) ***************************************************/
        DefineUnitsPositionUnit = 8501,
        /// <summary>
        /// These count on from 8501, so the orientation unit is 8505.
        /// </summary>
        DefineUnitsSpeedUnit,
        DefineUnitsAccelerationUnit,
        DefineUnitsJerkUnit,
        DefineUnitsOrientationUnit,

        /***** (9001..9099) ***************************************************/
        StatusIndex = 9001,
        /// <summary>
        /// These count on from 9001; the three spares fill 9009 to 9011, so InternalState is 9012.
        /// </summary>
        StatusOperatingMode,
        StatusOperatingState,
        StatusTypeOfMotion,
        StatusSlopeState,
        StatusSyncEvents,
        StatusCoupleState,
        StatusUserIndex,
        StatusSpare3,
        StatusSpare4,
        StatusSpare5,
        StatusInternalState,

        /***** (9101..9199) ***************************************************/
        ErrorIdx = 9101,
        ErrorUserError,
        ErrorProcessError,
        /// <summary>
        /// The explicit 9106 leaves 9104 and 9105 without a name; ErrorNo, MessageCount and
        /// MessageNo follow as 9107 to 9109.
        /// </summary>
        ErrorErrorCount = 9106,
        ErrorErrorNo,
        ErrorMessageCount,
        ErrorMessageNo,

        /***** (9201..9299) ***************************************************/
        ValueTargetPosition_X = 9201,
        /// <summary>
        /// These count on from 9201 to 9220: X, Y and Z take one number each, then U, V and W,
        /// speed, acceleration and the spares.
        /// </summary>
        ValueTargetPosition_Y,
        ValueTargetPosition_Z,

        ValueTargetOrientation_U,
        ValueTargetOrientation_V,
        ValueTargetOrientation_W,

        ValueSpeed,
        ValueAcceleration,
        ValueSpare1,
        ValueSpare2,

        ValuePositionSetpoint_X,
        ValuePositionSetpoint_Y,
        ValuePositionSetpoint_Z,

        ValueOrientationSetpoint_U,
        ValueOrientationSetpoint_V,
        ValueOrientationSetpoint_W,

        ValueSpeedSetpoint,
        ValueAccelerationSetpoint,
        ValueNumOfBufferedJobs,
        ValueSpare4,

        /// <summary>
        /// The explicit 9221 equals what implicit counting would give after 9220; adding or
        /// removing an entry above changes the numbers from 9201 to 9220 but not those from 9221
        /// on.
        /// </summary>
        ValueActualPosition_X = 9221,
        ValueActualPosition_Y,
        ValueActualPosition_Z,

        ValueActualOrientation_U,
        ValueActualOrientation_V,
        ValueActualOrientation_W,

        /// <summary>
        /// The whole-vector entries 9301 to 9306 list the six vector fields of GeoReadValueParam in
        /// the same order as the struct.
        /// </summary>
        ValueTargetPosition = 9301,
        ValueTargetOrientation,
        ValuePositionSetpoint,
        ValueOrientationSetpoint,
        ValueActualPosition,
        ValueActualOrientation,

        /***** (9800..9819) ***************************************************/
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

        /// <summary>
        /// The integer debug slots run from 9800 to 9809; the explicit 9810 starts the double
        /// slots, which end at 9819.
        /// </summary>
        DebugDouble0 = 9810,
        DebugDouble1,
        DebugDouble2,
        DebugDouble3,
        DebugDouble4,
        DebugDouble5,
        DebugDouble6,
        DebugDouble7,
        DebugDouble8,
        DebugDouble9,
    };

    /// <summary>
    /// Roles are grouped in tens by group kind: 1 to 2 gantry, 10s techno, 20 sync axis, 30s
    /// Cartesian, 40s Scara, 50s Delta2D, 60s Delta3D and 70s serial six-axis. Within a kinematics
    /// the value is the group base plus an offset, e.g. GeoSerial6AxD = 73 is offset 3 from 70.
    /// </summary>
    public enum GroupMemberRole
    {
        None = 0,

        GantryMaster = 1,
        GantryFollower = 2,

        TechnoMaster = 10,
        TechnoCam = 11,
        TechnoElGear = 12,

        GeoSyncAxis = 20,

        GeoCartX = 30,
        GeoCartY = 31,
        GeoCartZ = 32,
        GeoCartWristD = 33,
        GeoCartWristE = 34,
        GeoCartWristF = 35,

        GeoScaraShoulder = 40,
        GeoScaraElbow = 41,
        GeoScaraVertical = 42,
        GeoScaraWristD = 43,
        GeoScaraWristE = 44,

        GeoDelta2DArmLeft = 50,
        GeoDelta2DArmRight = 51,

        GeoDelta3DArmA = 60,
        GeoDelta3DArmB = 61,
        GeoDelta3DArmC = 62,
        GeoDelta3DWristD = 63,
        GeoDelta3DWristE = 64,
        GeoDelta3DWristF = 65,

        GeoSerial6AxA = 70,
        GeoSerial6AxB = 71,
        GeoSerial6AxC = 72,
        GeoSerial6AxD = 73,
        GeoSerial6AxE = 74,
        GeoSerial6AxF = 75
    };

    #region UnitSystems
    /// <summary>
    /// The units are numbered from 1, and LeaveUnchanged is the sentinel int.MaxValue. No member is
    /// 0, so the default value of this enum and of the three below matches no name.
    /// </summary>
    public enum LinearPositionUnit
    {
        MM = 1,
        INCH = 2,
        MM_10TH = 3,
        MM_100TH = 4,
        LeaveUnchanged = int.MaxValue
    }

    public enum LinearSpeedUnit
    {
        MM_PER_SEC = 1,
        MM_PER_MIN = 2,
        M_PER_SEC = 3,
        M_PER_MIN = 4,
        INCH_PER_SEC = 5,
        INCH_PER_MIN = 6,
        LeaveUnchanged = int.MaxValue
    }


    public enum LinearAccelerationUnit
    {
        MM_PER_S2 = 1,
        M_PER_S2 = 2,
        INCH_PER_S2 = 3,
        LeaveUnchanged = int.MaxValue
    }

    public enum LinearJerkUnit
    {
        MM_PER_S3 = 1,
        M_PER_S3 = 2,
        INCH_PER_S3 = 3,
        LeaveUnchanged = int.MaxValue
    }
    #endregion UnitSystems

    public enum GeoPositioningMode
    {
        Absolute = 1,                       // the axis moves to the absoulte position
        Relative = 2,                       // the axis is moved by the relative difference
        /// <summary>
        /// ChangeRelative has the same value as Relative, so the two compare equal and converting 2
        /// to text may yield either name.
        /// </summary>
        ChangeRelative = Relative,          // the name the manual operation view model uses

        AbsOriNormal = 11,                    // the robot keeps the orientation
        //              its position is calculated from the LOCAL UNIT SYSTEM
    }

    /// <summary>
    /// Value 4 is unused, and each SyncOri member is its plain counterpart plus 5; for example
    /// InPosState_DestWnd 2 becomes InPosState_DestWnd_SyncOri 7.
    /// </summary>
    public enum GeoPathBlockEnd
    {
        InPosState = 1,                     // Target position is reached.

        InPosState_DestWnd = 2,             // In positioning window.
        InPosState_DestWnd_Delay = 3,       // In positioning window and the standing positioning delay time.
        Smoothing = 5,        // Smoothing. This is the MC_BlockEnd_Continue in PLCopen.

        InPosState_SyncOri = 6,                 // similar type for orientation
        InPosState_DestWnd_SyncOri = 7,         // similar type for orientation
        InPosState_DestWnd_Delay_SyncOri = 8,   // similar type for orientation
    }
}
