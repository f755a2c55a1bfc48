/*
 * Maps controller error numbers to names. The named members are grouped by range: codes below 100
 * are general, user-API and file errors, 90s to 100s are object state, 300s are command refusals,
 * 500s to 600s are group consistency, 900s are injected errors, 1000s are axis, 2000s techno,
 * 3000s geo, 4100s cam, 6000s axis limits and referencing, 8000s drive and 9000s interpolator and
 * internal. The MC_ members give names to further codes, and each name is its value zero-padded to
 * five digits. In the list as shown no value has two names, so turning a code into a member name
 * has only one result.
 */
namespace Solnolia.Motion.McxProxy
{
    internal enum McxError
    {
        None = 0,

        /// <summary>
        /// Codes 1 to 7 are not named in this group; they appear among the MC_ members.
        /// </summary>
        UserApi_ValueOutOfRange = 8,
        UserApi_ParameterNotFound = 9,
        ObjectInactive = 10,
        FileOperationFailed = 22,
        ConfigurationError = 30,
        LicenceError = 31,

        NoIniFileFound = 50,
        IniFileCorrupt = 51,
        FileOperationTimeout = 54,

        InitializationFailed = 90,
        ResetFailed = 91,
        NotReadyForCyclicOperation = 92,
        DevMgrNotOperational = 93,
        DevMgrTimeout = 94,
        InvalidObjectID = 95,
        NotOperational = 96,
        CycleExecTime = 97,
        DynHeapSize = 98,
        ObjectOperatingMode = 100,
        ObjectOperatingState = 101,
        FuncExecRefused_NotSupported = 103,

        AxisType = 201,

        /// <summary>
        /// Command refusals and parameter read and write failures occupy 300 to 307 with no gaps.
        /// </summary>
        CmdExecRefused_IllegalOperatingState = 300,
        CmdExecRefused_IllegalOperatingMode = 301,
        CmdExecRefused_AsyncCommandPending = 302,
        CmdExecRefused_ServiceChannelDisabled = 303,
        CmdExecRefused_IllegalArgument = 304,
        CmdExecRefused = 305,
        ReadingParameterFailed = 306,
        WritingParameterFailed = 307,

        GroupMemberEngaged = 531,
        InconsistentOperatingModes = 600,
        InconsistentOperatingStates = 601,

        /// <summary>
        /// Level n is 900 + n, from L1 = 901 to L6 = 906.
        /// </summary>
        Injected_Error_L1 = 901,
        Injected_Error_L2 = 902,
        Injected_Error_L3 = 903,
        Injected_Error_L4 = 904,
        Injected_Error_L5 = 905,
        Injected_Error_L6 = 906,

        AxisBlockBufferFull = 1000,
        AxisWorkspaceRef = 1100,
        AxisRef1PhaseUniDir = 1104,
        AxisRefDirUniDir = 1105,
        AxisWorkspaceEnable = 1110,
        AxisConfigEnable = 1111,
        AxisCamSwitchPosition = 1140,
        AxisNoPreviousCamJob = 1141,

        AxisTouchProbeInvalidConfig = 1150,
        AxisTouchProbeConfigFailed = 1151,
        AxisTouchProbeEnableFailed = 1152,
        AxisTouchProbeDisableFailed = 1153,

        AxisModuloAbs = 1200,
        AxisNoModulo = 1201,
        AxisPosDirUniDir = 1205,
        AxisModuloTarget = 1206,

        AxisTurnDirUniDir = 1305,
        AxisHaltUniDir = 1306,
        AxisReverseUniDir = 1307,
        AxisUniDirPos = 1308,
        AxisUniDirNeg = 1309,

        AxisWorkspaceDefine = 1500,
        AxisWorkspaceNonLinear = 1505,

        /// <summary>
        /// Level n is 1809 + n, from L1 = 1810 to L6 = 1815; the next two codes continue the range
        /// at 1816 and 1817.
        /// </summary>
        MemberError_L1 = 1810,
        MemberError_L2 = 1811,
        MemberError_L3 = 1812,
        MemberError_L4 = 1813,
        MemberError_L5 = 1814,
        MemberError_L6 = 1815,

        NotAllAxisGroupMembersEnabled = 1816,
        NotAllAxisGroupMembersInTravelRange = 1817,

        // techno read cam
        TechnoReadCamNotDefined = 2603,

        // techno cam
        TechnoCamNoMasterRange = 2605,
        TechnoCamNotActive = 2607,
        TechnoCamSwitchPosition = 2608,

        // techno followers
        TechnoFollowerSyncState = 2613,
        TechnoFollowerGearFactorZero = 2614,

        // techno coupling
        TechnoCoupleMaster = 2700,
        NotCoupled = 2705,
        NotDecoupled = 2706,
        NoFollowers = 2707,

        // techno statemachines
        TechnoAddFollower = 2900,
        TechnoRemoveFollower = 2901,

        TechnoActivateFailed = 2903,

        GeoBlockBufferFull = 3000,

        GeoPositionOutsideWorkspace = 3001,
        GeoOrientationOutsideWorkspace = 3002,
        GeoPositionTooClose = 3003,
        GeoOrientationTooClose = 3004,
        /// <summary>
        /// OrientationLimits 3006 and OrientationLimit 3008, and WorkspaceLimit 3007 and
        /// WorkspaceLimits 3017, are different codes with nearly the same names, so choose them by
        /// number.
        /// </summary>
        OrientationLimits = 3006,
        WorkspaceLimit = 3007,
        OrientationLimit = 3008,
        PathIpoTargetPosition = 3009,
        RotationRadius = 3010,
        CollinearPoints = 3011,
        PathJobExpected = 3012,
        ReducedSmoothingDistance = 3013,
        MoveCoupleCircularRadius = 3014,
        MoveOrientationPosesTooClose = 3015,
        CouplingNotActive = 3016,
        WorkspaceLimits = 3017,
        GeoConfigEnable = 3018,

        GeoCouplingActive = 3100,

        GeoSyncAxisWorkspace = 3200,
        GeoSyncAxisMaxNum = 3201,
        GeoSyncAxisInvalid = 3202,

        GeoKinematicTrafoSingularity = 3400,
        GeoKinematicTrafoWorkspace = 3401,
        GeoKinematicsConfig = 3402,

        /// <summary>
        /// The axis checks 3802 to 3807 run in the order X, Y, Z, U, V, W.
        /// </summary>
        UcsMaxNumExceeded = 3800,
        InvalidGeoUcsId = 3801,
        InvalidUcsAxisX = 3802,
        InvalidUcsAxisY = 3803,
        InvalidUcsAxisZ = 3804,
        InvalidUcsAxisU = 3805,
        InvalidUcsAxisV = 3806,
        InvalidUcsAxisW = 3807,

        // camming 
        CamInvalidSegmentId = 4100,
        CamIncompleteDefinition = 4101,
        CamSegmentNumberOutOfRange = 4102,
        CamRedefinition = 4103,
        CamNotFound = 4104,
        CamMaxNumExceeded = 4105,
        CamSegmentGap = 4106,

        AxisHardwareLimitSwitchPos = 6000,
        AxisHardwareLimitSwitchNeg = 6001,

        /// <summary>
        /// Referencing codes run from 6100 to 6105; 6104 is named only as MC_06104.
        /// </summary>
        AxisReferencingCam = 6100,
        AxisReferencingK0 = 6101,
        AxisReferencingLimitSwitchPos = 6102,
        AxisReferencingLimitSwitchNeg = 6103,
        MoveHomeInitialCondition = 6105,

        AxisWorkspacePos = 6200,
        AxisWorkspacePosUpper = 6202,
        AxisWorkspacePosLower = 6203,

        MaxSpeed = 6205,       // e.g. speed of motor too high
        MaxAcceleration = 6206,
        HardwareAdapterAlgoLimits = 6207,

        AxisGantryTolerance = 6800,

        NonlinearAxisKinematicsConfig = 6901,
        NonlinearAxisPosition = 6902,

        /// <summary>
        /// Drive codes sit in the 8000s; the gaps between them are named by the MC_08xxx members
        /// below.
        /// </summary>
        DriveTrackingTolerance = 8012,
        DriveEnableTimeout = 8801,
        DriveDisableTimeout = 8802,
        DriveNotReadyForOperation = 8805,
        DriveNotReadyForEnable = 8807,
        DriveError = 8907,

        Poly_X_Range = 9010,     // x-value outside of range defined by nodes
        InterpolatorVelocity = 9011,
        InterpolatorAcceleration = 9012,
        InterpolatorDeceleration = 9013,
        InterpolatorJerk = 9014,

        InternalError = 9906,
        NullPtr = 9999,

        /// <summary>
        /// These values fill numbers the named members leave free; for example MC_03005 lies
        /// between GeoOrientationTooClose 3004 and OrientationLimits 3006. A code that matches
        /// neither group is still a valid cast, and its ToString gives the bare number.
        /// </summary>
        MC_00001 = 1,
        MC_00002 = 2,
        MC_00003 = 3,
        MC_00004 = 4,
        MC_00005 = 5,
        MC_00006 = 6,
        MC_00007 = 7,
        MC_00011 = 11,
        MC_00012 = 12,
        MC_00013 = 13,
        MC_00020 = 20,
        MC_00021 = 21,
        MC_00052 = 52,
        MC_00102 = 102,
        MC_00200 = 200,
        MC_00202 = 202,
        MC_00203 = 203,
        MC_00204 = 204,
        MC_00205 = 205,
        MC_00206 = 206,
        MC_00510 = 510,
        MC_00511 = 511,
        MC_00520 = 520,
        MC_00521 = 521,
        MC_00522 = 522,
        MC_00530 = 530,
        MC_00532 = 532,
        MC_00550 = 550,
        MC_00604 = 604,
        MC_00700 = 700,
        MC_00701 = 701,
        MC_00999 = 999,
        MC_01101 = 1101,
        MC_01102 = 1102,
        MC_01103 = 1103,
        MC_01180 = 1180,
        MC_01400 = 1400,
        MC_02000 = 2000,
        MC_02100 = 2100,
        MC_02200 = 2200,
        MC_02201 = 2201,
        MC_02205 = 2205,
        MC_02206 = 2206,
        MC_02305 = 2305,
        MC_02500 = 2500,
        MC_02501 = 2501,
        MC_02502 = 2502,
        MC_02503 = 2503,
        MC_02600 = 2600,
        MC_02601 = 2601,
        MC_02602 = 2602,
        MC_02604 = 2604,
        MC_02609 = 2609,
        MC_03005 = 3005,
        MC_03500 = 3500,
        MC_03501 = 3501,
        MC_03600 = 3600,
        MC_03601 = 3601,
        MC_03700 = 3700,
        MC_04000 = 4000,
        MC_04001 = 4001,
        MC_04002 = 4002,
        MC_04200 = 4200,
        MC_04201 = 4201,
        MC_04300 = 4300,
        MC_04301 = 4301,
        MC_04302 = 4302,
        MC_04400 = 4400,
        MC_04401 = 4401,
        MC_05000 = 5000,
        MC_05001 = 5001,
        MC_05003 = 5003,
        MC_05010 = 5010,
        MC_05011 = 5011,
        MC_05012 = 5012,
        MC_05100 = 5100,
        MC_05200 = 5200,
        MC_05400 = 5400,
        MC_05401 = 5401,
        MC_05800 = 5800,
        MC_05904 = 5904,
        MC_05905 = 5905,
        MC_05906 = 5906,
        MC_05911 = 5911,
        MC_05912 = 5912,
        MC_05913 = 5913,
        MC_05914 = 5914,
        MC_05915 = 5915,
        MC_05916 = 5916,
        MC_06104 = 6104,
        MC_06201 = 6201,
        MC_06900 = 6900,
        MC_06904 = 6904,
        MC_06905 = 6905,
        MC_06906 = 6906,
        MC_07100 = 7100,
        MC_07200 = 7200,
        MC_07250 = 7250,
        MC_07251 = 7251,
        MC_07301 = 7301,
        MC_07302 = 7302,
        MC_07401 = 7401,
        MC_07402 = 7402,
        MC_07600 = 7600,
        MC_07601 = 7601,
        MC_07602 = 7602,
        MC_07603 = 7603,
        MC_07604 = 7604,
        MC_07631 = 7631,
        MC_07700 = 7700,
        MC_07701 = 7701,
        MC_07702 = 7702,
        MC_07703 = 7703,
        MC_07705 = 7705,
        MC_07800 = 7800,
        MC_08000 = 8000,
        MC_08001 = 8001,
        MC_08005 = 8005,
        MC_08010 = 8010,
        MC_08011 = 8011,
        MC_08013 = 8013,
        MC_08020 = 8020,
        MC_08021 = 8021,
        MC_08100 = 8100,
        MC_08700 = 8700,
        MC_08701 = 8701,
        MC_08800 = 8800,
        MC_08803 = 8803,
        MC_08804 = 8804,
        MC_08806 = 8806,
        MC_08808 = 8808,
        MC_08901 = 8901,
        MC_08902 = 8902,
        MC_08903 = 8903,
        MC_08904 = 8904,
        MC_08905 = 8905,
        MC_08906 = 8906,
        MC_09000 = 9000,
        MC_09001 = 9001,
        MC_09301 = 9301,
    }

}
