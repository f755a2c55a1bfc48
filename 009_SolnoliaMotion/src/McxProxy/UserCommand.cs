/*
 * Defines the unsigned 32-bit command codes that name each request to the MCX engine, in three
 * blocks: single axes, techno groups and geo groups. Nothing here runs. Callers pick a member and
 * its number is what gets sent, so changing a member's value changes the command the engine
 * receives. Declaration order does not fix the values, because every member has an explicit
 * number.
 */
namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Command constants sent to the MCX engine.
    /// </summary>
    internal enum UserCommand : uint
    {
        // --- AxisDefault (0..99) ---------------------------------------
        AxisDefault                 = 0,
        /// <summary>
        /// Default, Oscilloscope and InjectError sit at offsets 0, 1 and 2 in every block, so 1,
        /// 301 and 601 line up. Later members do not share offsets across blocks: ClearErrors is 12
        /// here, 309 for techno and 604 for geo, so a geo code cannot be computed from an axis code
        /// by adding 600.
        /// </summary>
        AxisOscilloscope            = 1,
        AxisInjectError             = 2,
        AxisUserPositionReset       = 3,
        AxisBufferClear             = 4,
        AxisBufferCreate            = 5,
        AxisBufferDelete            = 6,
        AxisBufferResume            = 7,
        AxisBufferSuspend           = 8,

        AxisResume                  = 9,
        AxisSuspend                 = 10,
        AxisBufferWait              = 11,

        AxisClearErrors             = 12,
        AxisConfigAxis              = 13,
        AxisConfigHoming            = 14,
        AxisConfigMonitoring        = 15,
        AxisConfigKinematics        = 16,
        AxisConfigSlope             = 17,
        AxisConfigAbsEncOverflowHandler = 18,
        AxisDefineAxis              = 19,
        AxisActivateGantry          = 20,
        AxisAddGantryFollower       = 21,
        AxisRemoveGantryFollower    = 22,
        AxisDeactivateGantry        = 23,
        AxisDefineCoupling          = 24,
        AxisAddCouplingFollower     = 25,
        AxisRemoveCouplingFollower  = 26,
        AxisUndefineCoupling        = 27,
        AxisDefineUnits             = 28,

        /// <summary>
        /// Axis moves take values 29 to 37, and each Superpose variant directly follows its base
        /// command (Cam 29 and 30, Ptp 33 and 34, Velocity 36 and 37). The techno block repeats
        /// this pattern from 329 to 336.
        /// </summary>
        AxisMoveCam                 = 29,
        AxisMoveCamSuperpose        = 30,
        AxisMoveHalt                = 31,
        AxisMoveHome                = 32,
        AxisMovePtp                 = 33,
        AxisMovePtpSuperpose        = 34,
        AxisMoveReverse             = 35,
        AxisMoveVelocity            = 36,
        AxisMoveVelocitySuperpose   = 37,

        AxisNewAcceleration         = 38,
        AxisNewDeceleration         = 39,
        AxisNewSpeed                = 40,
        AxisNewTargetPosition       = 41,

        AxisParameterLoadFromFile   = 42,
        AxisParameterSaveToFile     = 43,
        AxisParameterSetDefaults    = 44,

        AxisPowerDisable            = 45,
        AxisPowerQuickStop          = 46,
        AxisPowerEnable             = 47,

        /// <summary>
        /// Reads and writes come in double and int pairs: 48/49 and 60/61 for axes, 340/341 and
        /// 345/346 for techno, and 632/633 and 642/643 for geo, which also has orientation and
        /// position 3D variants.
        /// </summary>
        AxisReadDoubleValue         = 48,
        AxisReadIntValue            = 49,

        AxisSetHome                 = 50,
        AxisSetRefPosition          = 51,
        AxisSetRefOffsetRemanent    = 52,
        AxisClearRefStatus          = 53,

        AxisStop                    = 54,

        AxisTouchprobeConfigure     = 55,
        AxisTouchprobeDisable       = 56,
        AxisTouchprobeEnable        = 57,
        AxisTouchprobeReadConfiguration = 58,
        AxisTouchprobeReadState     = 59,

        AxisWriteDoubleValue        = 60,
        AxisWriteIntValue           = 61,

        /// <summary>
        /// The axis block ends at 63, so 64 to 99 are unassigned in its range.
        /// </summary>
        AxisActivate                = 62,
        AxisDeactivate              = 63,

        // --- TechnoDefault (300..399) ----------------------------------
        TechnoDefault               = 300,
        TechnoOscilloscope          = 301,
        TechnoInjectError           = 302,
        TechnoAddFollower           = 303,
        TechnoRemoveFollower        = 304,
        TechnoGetMasterObjId        = 305,
        TechnoGetFollowerObjIds     = 306,
        TechnoGetFollowerData       = 307,

        TechnoActivate              = 308,
        TechnoClearErrors           = 309,
        TechnoCouplingCamActivate   = 310,
        /// <summary>
        /// Numbering jumps here from 310 to 318, and 311 to 317 are not assigned. Techno values
        /// therefore cannot be worked out from their position in the list.
        /// </summary>
        TechnoCouplingCouple        = 318,
        TechnoCouplingDecouple      = 319,
        TechnoCouplingGearingConfigure = 320,
        TechnoDeactivate            = 321,
        TechnoPowerDisable          = 322,
        TechnoPowerEnable           = 323,
        TechnoFilterSetGain         = 324,
        TechnoMoveHalt              = 325,

        TechnoMoveNewAcceleration   = 326,
        TechnoMoveNewDeceleration   = 327,
        TechnoMoveNewSpeed          = 328,
        TechnoMoveNewTargetPos      = 329,
        TechnoMoveNewTargetPosSuperPose = 330,
        TechnoMovePtp               = 331,
        TechnoMovePtpSuperPose      = 332,
        TechnoMoveReverse           = 333,
        TechnoMoveReverseSuperPose  = 334,
        TechnoMoveVelocity          = 335,
        TechnoMoveVelocitySuperPose = 336,

        TechnoParameterLoadFromFile = 337,
        TechnoParameterSaveToFile   = 338,
        TechnoParameterSetDefaults  = 339,

        TechnoReadDoubleValue       = 340,
        TechnoReadIntValue          = 341,

        TechnoStop                  = 342,
        TechnoResume                = 343,
        TechnoSuspend               = 344,

        TechnoWriteDoubleValue      = 345,
        TechnoWriteIntValue         = 346,

        TechnoPowerQuickStop        = 347,

        // --- GeoDefault (600..699) -------------------------------------
        GeoDefault                  = 600,
        GeoOscilloscope             = 601,
        GeoInjectError              = 602,

        GeoActivate                 = 603,
        GeoClearErrors              = 604,
        GeoConfigDynamics           = 605,
        GeoConfigSlope              = 606,
        GeoCouplingCouple           = 607,
        GeoCouplingDecouple         = 608,
        GeoDeactivate               = 609,
        GeoDefineUnits              = 610,
        GeoEventsClearFlags         = 611,
        GeoEventsSetFlag            = 612,
        GeoUserIndexDisable         = 613,
        GeoUserIndexEnable          = 614,
        GeoUserIndexReset           = 615,
        GeoKinematicsConfigure      = 616,

        GeoMoveCircle2D             = 617,
        GeoMoveCircle3D             = 618,
        GeoMoveHalt                 = 619,
        GeoMoveLinear               = 620,
        GeoMoveOrientation          = 621,
        GeoMovePtp                  = 622,
        GeoMoveSpline               = 623,

        GeoParameterLoadFromFile    = 624,
        GeoParameterSaveToFile      = 625,
        GeoParameterSetDefaults     = 626,

        GeoAddSyncAxis              = 627,
        GeoRemoveSyncAxis           = 628,
        GeoMoveSyncAxisStart        = 629,

        GeoPowerDisable             = 630,
        GeoPowerEnable              = 631,

        GeoReadDoubleValue          = 632,
        GeoReadIntValue             = 633,
        GeoReadOri3DValue           = 634,
        GeoReadPos3DValue           = 635,

        GeoStop                     = 636,

        GeoSuspend                  = 637,
        GeoResume                   = 638,

        GeoBufferClear              = 639,
        GeoBufferResume             = 640,
        GeoBufferSuspend            = 641,

        GeoWriteDoubleValue         = 642,
        GeoWriteIntValue            = 643,
        GeoWriteOri3DValue          = 644,
        GeoWritePos3DValue          = 645,
        GeoMoveTransitionCS         = 646,
        GeoPowerQuickStop           = 647,

        /// <summary>
        /// The five kinematics configuration codes run from 648 to 652, after GeoPowerQuickStop,
        /// and they stay inside the geo range that ends at 699.
        /// </summary>
        GeoConfigureKinematicsCartesian = 648,
        GeoConfigureKinematicsScara     = 649,
        GeoConfigureKinematicsDelta2D   = 650,
        GeoConfigureKinematicsDelta3D   = 651,
        GeoConfigureKinematicsSerial6Ax = 652,
    }
}
