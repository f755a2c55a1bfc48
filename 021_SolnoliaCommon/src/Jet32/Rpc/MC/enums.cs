/*
 * Enumerations and one interop struct for motion-control axis calls. MCAxisFunction numbers the
 * axis operations. AxisParameter numbers their arguments and readable values in blocks of 100, and
 * a parameter's value divided by 100 equals the code of the function whose name it starts with.
 * For example, MovePtp is 5 and MovePtpTargetPos is 502, and ReadValue is 92 and
 * ValueActualPosition is 9208. The other enums supply the allowed values for individual
 * parameters: units, reactions, modes and states.
 */
using System;
using System.Runtime.InteropServices;
namespace Solnolia.Common.Jet32.Rpc.MC
{
    /// <summary>
    /// Each explicit value starts a block, and the unassigned members after it count up by one. A
    /// member inserted in the middle of a block shifts every later value in that block, so new
    /// members belong at a block's end or need an explicit value.
    /// </summary>
    [Serializable]
    public enum AxisParameter
    {
        /// <summary>
        /// Members after DefineAxisMode take 2 to 5, so DefineAxisDriveIP is 5, still within
        /// function code 0.
        /// </summary>
        DefineAxisMode = 1,
        DefineAxisType,
        DefineAxisDriveType,
        DefineAxisDriveAddress,
        DefineAxisDriveIP,
        DefineGantryIndex = 101,
        DefineGantryAxis = 102,
        DefineCouplingIndex = 201,
        DefineCouplingAxis = 202,
        DefineCouplingFactor = 203,
        DefineCouplingDivisor = 204,
        /// <summary>
        /// The point-to-point block runs 501 to 506, one value per argument of function 5.
        /// </summary>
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
        /// <summary>
        /// 1402 is skipped, so SetHomeReferenceShift is fixed at 1403 independently of
        /// SetHomePosition.
        /// </summary>
        SetHomePosition = 1401,
        SetHomeReferenceShift = 1403,
        /// <summary>
        /// Traced by counting from 1501: TouchprobeEdge is 1503, TouchprobeTriggerState is 1507 and
        /// TouchprobeFallingEdgePosition is 1511.
        /// </summary>
        TouchprobeOption = 1501,
        TouchprobeChannel,
        TouchprobeEdge,
        TouchprobeMode,
        TouchprobeWindowMin,
        TouchprobeWindowMax,
        TouchprobeTriggerState,
        TouchprobeRisingEdgeCounter,
        TouchprobeRisingEdgePosition,
        TouchprobeFallingEdgeCounter,
        TouchprobeFallingEdgePosition,
        AbsEncOverflowHandlerOptions = 1601,
        ControlTorqueNominalCurrent = 2201,
        ControlAutoSetupNumOfMeasurements = 2401,
        ControlAutoSetupStepDuration,
        ControlAutoSetupOutputResolution,
        ConfigAxisInvertDirection = 3001,
        ConfigAxisLinRot,
        ConfigAxisGearMotor,
        ConfigAxisGearLoad,
        ConfigAxisPosUpper,
        ConfigAxisPosLower,
        ConfigAxisMaxSpeed,
        ConfigAxisMaxAcceleration,
        ConfigAxisMaxJerk,
        ConfigDriveEncoderResolution = 3101,
        ConfigDriveMotorNominalSpeed,
        ConfigDriveAmplifierLinkVoltage,
        ConfigDriveAmplifierMaxCurrent,
        ConfigDriveMotorInductance,
        ConfigDriveMotorResistance,
        ConfigDriveMotorInertia,
        ConfigDriveMotorKe,
        ConfigDriveMotorKm,
        ConfigDriveMotorFriction,
        ConfigIOInputLimitSwitchMax = 3201,
        ConfigIOInputLimitSwitchMin,
        ConfigIOInputRefSwitch,
        ConfigIOOutputBrake,
        ConfigIOPolarityLimitSwitchMax,
        ConfigIOPolarityLimitSwitchMin,
        ConfigIOPolarityRefCam,
        ConfigIOPolarityBrake,
        ConfigIOPositionLimitSwitchMax,
        ConfigIOPositionLimitSwitchMin,
        ConfigIOPositionRefSwitch,
        ConfigIOWidthLimitSwitchMax,
        ConfigIOWidthLimitSwitchMin,
        ConfigIOWidthRefSwitch,
        /// <summary>
        /// This block holds fifteen members, 3301 through ConfigControlCurrentTn at 3315. It is the
        /// longest in the Config range but still ends well before 3401.
        /// </summary>
        ConfigControl10VOutNonLin = 3301,
        ConfigControl10VInvPol,
        ConfigControl10VDigAnaOffset,
        ConfigControl10VDigBoostOffset,
        ConfigControlPositionGain,
        ConfigControlSpeedFeedForward,
        ConfigControlSpeedLimit,
        ConfigControl10VPolarityTwisted,
        ConfigControl10VAnalogOffset,
        ConfigControl10VBoostOffset,
        ConfigControlSpeedGain,
        ConfigControlSpeedTn,
        ConfigControlCurrentLimit,
        ConfigControlCurrentGain,
        ConfigControlCurrentTn,
        ConfigHomingReferenceMark = 3401,
        ConfigHomingSwitchConfig,
        ConfigHomingDirection,
        ConfigHomingNormalPosition,
        ConfigHomingReferenceOffset,
        ConfigHomingSpeedSwitchSearch,
        ConfigHomingSpeedReferenceSearch,
        ConfigHomingAcceleration,
        ConfigHomingMaxDistanceSwitchSearch,
        ConfigHomingMaxDistanceReferenceSearch,
        ConfigHomingMaxDistanceSwitch,
        ConfigMonitoringSWLimitSwitchMax = 3501,
        ConfigMonitoringSWLimitSwitchMin,
        ConfigMonitoringTrackingErrorLimit,
        ConfigMonitoringConfigHWLimitSwitch,
        ConfigMonitoringConfigSWLimitSwitch,
        ConfigMonitoringConfigTrackingError,
        ConfigMonitoringGantryWindow,
        ConfigMonitoringConfigGantryWindow,
        ConfigKinematicsOffset = 3601,
        ConfigKinematicsInvertDirection,
        ConfigKinematicsParameter1,
        ConfigKinematicsParameter2,
        ConfigPrintmarkCaptureMode = 3701,
        ConfigPrintmarkReferencePosition,
        ConfigPrintmarkCompensationSpeed,
        ConfigPrintmarkCompensationAcceleration,
        ConfigPrintmarkMaximumLeadOffset,
        ConfigPrintmarkMaximumTrailOffset,
        ConfigSlopeType = 4001,
        ConfigSlopeSpeedUnit,
        ConfigSlopeSpeed,
        ConfigSlopeAccelerationUnit,
        ConfigSlopeAcceleration,
        ConfigSlopeDeceleration,
        /// <summary>
        /// The nine reaction options take 5001 to 5009, so DefineOptionsReactionStopRamp is 5009.
        /// </summary>
        DefineOptionsReactionEnable = 5001,
        DefineOptionsReactionDisable,
        DefineOptionsReactionStart,
        DefineOptionsReactionStopBreak,
        DefineOptionsReactionErrorDisable,
        DefineOptionsReactionErrorStopBreak,
        DefineOptionsReactionUserInactive,
        DefineOptionsReactionAbsoluteModuloAutomatic,
        DefineOptionsReactionStopRamp,
        BufferCreateBufferType = 7001,
        BufferWaitTime = 7501,
        ParameterSaveToFileSuffix = 8301,
        ParameterLoadFromFileSuffix = 8401,
        DefineUnitsLinearPosition = 8501,
        DefineUnitsLinearSpeed,
        DefineUnitsLinearAcceleration,
        DefineUnitsLinearJerk,
        DefineUnitsRotatoryPosition,
        DefineUnitsRotatorySpeed,
        DefineUnitsRotatoryAcceleration,
        DefineUnitsRotatoryJerk,
        /// <summary>
        /// The status members count up to StatusAbsEncRefValid at 9013. The explicit 9020 and 9050
        /// leave 9014 to 9019 and 9022 to 9049 unused.
        /// </summary>
        StatusIndex = 9001,
        StatusOperatingMode,
        StatusOperatingState,
        StatusTypeOfMotion,
        StatusSlopeState,
        StatusHoming,
        StatusControl,
        StatusIO,
        StatusInTargetWindow,
        StatusSync,
        StatusBuffer,
        StatusStatus,
        StatusAbsEncRefValid,
        StatusAbsEncHandlerActive = 9020,
        StatusGroupID = 9050,
        StatusGroupMemberRole,
        /// <summary>
        /// DebugInt0 to DebugInt4 are 9090 to 9094. They sit in the ReadStatus hundred, below
        /// ReadErrorIndex at 9101.
        /// </summary>
        DebugInt0 = 9090,
        DebugInt1,
        DebugInt2,
        DebugInt3,
        DebugInt4,
        /// <summary>
        /// Counting from 9101 gives ReadErrorErrorCount 9106 and ReadErrorMessageNo 9109.
        /// </summary>
        ReadErrorIndex = 9101,
        ReadErrorUserError,
        ReadErrorProcessError,
        ReadErrorSpare1,
        ReadErrorSpare2,
        ReadErrorErrorCount,
        ReadErrorErrorNo,
        ReadErrorMessageCount,
        ReadErrorMessageNo,
        /// <summary>
        /// The implicit run ends with ValueActualTorque at 9227. The spare names keep 9210 and 9220
        /// occupied so the following values do not shift.
        /// </summary>
        ValueTargetPosition = 9201,
        ValueSpeed,
        ValueAcceleration,
        ValueDeceleration,
        ValueSetPosition,
        ValueSetSpeed,
        ValueSetAcceleration,
        ValueActualPosition,
        ValueFollowingError,
        ValueSpare2,
        ValueSyncPosition,
        ValueActualSpeed,
        ValueActualAcceleration,
        ValueSetJerk,
        ValueNumOfBufferedJobs_0,
        ValueNumOfBufferedJobs_1,
        ValueGroupId,
        ValueCamId,
        ValueCamSegmentId,
        ValueSpare6,
        ValueCamMasterOffset,
        ValueCamFollowerOffset,
        ValueCamMasterFactor,
        ValueCamFollowerFactor,
        ValueFollowingErrorMin,
        ValueFollowingErrorMax,
        ValueActualTorque,
        /// <summary>
        /// The explicit 9232 skips 9228 to 9231. ValueEncoderPosition is 9233 and
        /// ValueActualCurrent is 9234, and ValueSetPositionDrive jumps to 9250.
        /// </summary>
        ValueReferenceShift = 9232,
        ValueEncoderPosition,
        ValueActualCurrent,
        ValueSetPositionDrive = 9250
    };

    /// <summary>
    /// Numbering starts at 1, so the default value 0 of an unassigned field of this type matches no
    /// member.
    /// </summary>
    [Serializable]
    public enum AxisPositioningMode
    {
        AbsNormal = 1,
        RelTarget,
        RelActual,
        AbsModuloPos,
        AbsModuloNeg,
        AbsModuloAuto,
        AbsModuloKeepDirection
    }

    /// <summary>
    /// None is 0, so a default-initialized field reads as None.
    /// </summary>
    [Serializable]
    public enum BufferType
    {
        None = 0,
        Normal,
        Cyclic
    };

    [Serializable]
    public enum Direction
    {
        Positive = 0,
        Negative
    };

    /// <summary>
    /// The levels rise from L0_NoError at 0 to L6_Shutdown at 6, and LX_UserDef is 7. Comparing
    /// with less-than or greater-than follows that numeric order.
    /// </summary>
    [Serializable]
    public enum ErrorLevel
    {
        L0_NoError = 0,
        L1_Report,
        L2_ChannelStop,
        L3_ChannelStopAndClear,
        L4_Halt,
        L5_QuickStop,
        L6_Shutdown,
        LX_UserDef
    };

    /// <summary>
    /// Like the other unit enums here, this starts at 1, so 0 is not a valid unit.
    /// </summary>
    [Serializable]
    public enum LinearAccelerationUnit
    {
        MM_PER_S2 = 1,
        M_PER_S2,
        INCH_PER_S2
    }
    [Serializable]
    public enum LinearJerkUnit
    {
        MM_PER_S3 = 1,
        M_PER_S3,
        INCH_PER_S3
    }

    [Serializable]
    public enum RotatoryAccelerationUnit
    {
        DEG_PER_S2 = 1,
        RAD_PER_S2
    }

    [Serializable]
    public enum RotatoryJerkUnit
    {
        DEG_PER_S3 = 1,
        RAD_PER_S3
    }

    [Serializable]
    public enum LinearPositionUnit
    {
        MM = 1,
        INCH,
        MM_10TH,
        MM_100TH
    }

    [Serializable]
    public enum RotatoryPositionUnit
    {
        DEG = 1,
        RAD,
        REV
    }

    [Serializable]
    public enum LinearSpeedUnit
    {
        MM_PER_SEC = 1,
        MM_PER_MIN,
        M_PER_SEC,
        M_PER_MIN,
        INCH_PER_SEC,
        INCH_PER_MIN,
    }

    [Serializable]
    public enum RotatorySpeedUnit
    {
        DEG_PER_SEC = 1,
        RAD_PER_SEC,
        REV_PER_MIN
    }

    /// <summary>
    /// The values have gaps: 3 and 4, 17 to 21, 25 to 29, 38 and 39, 41 to 49, 53, 62, 64 to 69, 76
    /// to 82 and 86 to 89. Explicit values after each gap keep the codes aligned with the
    /// AxisParameter hundreds.
    /// </summary>
    [Serializable]
    public enum MCAxisFunction
    {
        DefineAxis = 0,
        DefineGantry,
        DefineCoupling,
        MovePtp = 5,
        MoveVelocity,
        MoveHalt,
        MoveReverse,
        MovePosition,
        MoveSpeed,
        MoveAcceleration,
        MoveDeceleration,
        MoveHome,
        SetHome,
        Touchprobe,
        AbsEncOverflowHandler,
        ControlTorque = 22,
        ControlOff,
        ControlAutoSetup,
        ConfigAxis = 30,
        ConfigDrive,
        ConfigIO,
        ConfigControl,
        ConfigHoming,
        ConfigMonitoring,
        ConfigKinematics,
        ConfigPrintmark,
        ConfigSlope = 40,
        DefineOptions = 50,
        Enable,
        Disable,
        /// <summary>
        /// 53 is skipped before Stop. Break to ErrorBreak then run 55 to 61, and UserInactive jumps
        /// to 63.
        /// </summary>
        Stop = 54,
        Break,
        Continue,
        ErrorStopChannel,
        ErrorStop,
        ErrorDisable,
        ClearError,
        ErrorBreak,
        UserInactive = 63,
        BufferCreate = 70,
        BufferDelete,
        BufferHold,
        BufferRelease,
        BufferClear,
        BufferWait,
        ParameterSaveToFile = 83,
        ParameterLoadFromFile,
        DefineUnits,
        ReadStatus = 90,
        ReadError,
        ReadValue
    }

    /// <summary>
    /// Off is 0 and therefore the default value.
    /// </summary>
    [Serializable]
    public enum Mode
    {
        Off = 0,
        On
    }

    [Serializable]
    public enum OperatingMode
    {
        Inactive = 0,
        Normal,
        Buffered,
        Extern,
        Error,
        GantryFollower,
        ActiveInTechno,
        ActiveInGeo
    }

    [Serializable]
    public enum OperatingState
    {
        Inactive = 0,
        Disabled,
        Enabled,
        EnabledRunning,
        Suspended,
        EnabledError,
        DisabledError
    }

    [Serializable]
    public enum RampTypeAccelerationUnit
    {
        UserDefined = 1,
        Percent,
        MilliSeconds
    };

    [Serializable]
    public enum RampTypeSpeedUnit
    {
        UserDefined = 1,
        Percent,
    };

    [Serializable]
    public enum ReactionAbsoluteModuloAutomatic
    {
        KeepDirection = 1,
        ClosestPosition
    };

    /// <summary>
    /// ReactionErrorDisable has the same names and values but is a separate type. Converting
    /// between the two needs an explicit cast.
    /// </summary>
    [Serializable]
    public enum ReactionDisable
    {
        VelocityControlSlope = 1,
        ImmediatePulseBlocking
    };

    [Serializable]
    public enum ReactionEnable
    {
        PositionControl = 1,
        VelocityControl
    };

    [Serializable]
    public enum ReactionErrorDisable
    {
        VelocityControlSlope = 1,
        ImmediatePulseBlocking
    };

    /// <summary>
    /// This enum adds AtBlockEnd as 3 to the two values that ReactionStopSuspend also has.
    /// </summary>
    [Serializable]
    public enum ReactionErrorStopSuspend
    {
        ProgDeceleration = 1,
        MaxDeceleration,
        AtBlockEnd
    };

    [Serializable]
    public enum ReactionStopSuspend
    {
        ProgDeceleration = 1,
        MaxDeceleration
    };

    [Serializable]
    public enum ReactionStopRamp
    {
        Continue = 1,
        Cancel
    };

    [Serializable]
    public enum ReactionUserInactive
    {
        Inactive = 1,
        Active
    };

    [Serializable]
    public enum RampCombiType
    {
        SinusSinus2 = 1,
        LinearSinus
    };

    [Serializable]
    public enum ReferenceState
    {
        NoReference = 0,
        ReferenceRunStarted,
        SwitchFound,
        ReferenceFound,
        ReferenceSet
    };

    /// <summary>
    /// Wildcard is int.MaxValue, outside the 1 to 4 sequence. Any implicitly numbered member
    /// declared after it would overflow and fail to compile.
    /// </summary>
    [Serializable]
    public enum ReferencingMode
    {
        ZeroPulse_2Phase = 1,
        SwitchingEdge_2Phase,
        ZeroPulse_1Phase,
        SwitchingEdge_1Phase,
        Wildcard = int.MaxValue
    };

    [Serializable]
    public enum ReferencingSwitchConfig
    {
        NoSwitch = 0,
        RefAndLimitSwitch,
        RefSwitch,
        LimitSwitch,
        Wildcard = int.MaxValue
    };


    /// <summary>
    /// None and Moving follow the four ramp phases as 4 and 5, so a check against 0 to 3 alone does
    /// not cover every state.
    /// </summary>
    [Serializable]
    public enum SlopeState
    {
        Stopped = 0,
        Accelerating,
        AtConstantSpeed,
        Decelerating,
        None,
        Moving
    }

    /// <summary>
    /// Pack = 4 aligns the doubles to 4 bytes. ReferencePosition sits at offset 0, SetRefOption at
    /// 8 and ReferenceShift at 12, for 20 bytes in total; with 8-byte packing ReferenceShift would
    /// move to 16 and the size would be 24. Field order and types therefore fix the layout a native
    /// peer sees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AxisSetHomeParam
    {
        public double ReferencePosition;
        public int SetRefOption;
        public double ReferenceShift;
    }
}
