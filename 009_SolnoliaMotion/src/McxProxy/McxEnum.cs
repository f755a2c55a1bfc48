/*
 * Enumerations for commands, function codes, motion modes and error levels of axis and geo
 * objects. Values are given explicitly wherever their number matters, and several enums add alias
 * names that share a value with an existing member; for those, comparisons match both names but
 * Enum.ToString may return either. Many enums here start at 1, so a zero-initialized field of such
 * a type holds a value no member names.
 */
using System;

namespace Solnolia.Motion.McxProxy
{
    public enum AbsEncOverflowHandlerOption
    {
        Deactivate = 0,
        Activate = 1,
    }

    /// <summary>
    /// Internal and numbered implicitly from NoCommand = 0, so ResetParameters is 6; inserting a
    /// member shifts every later value.
    /// </summary>
    enum AsyncCommand
    {
        NoCommand = 0,

        Enable,
        Disable,
        ClearErrors,
        SaveToFile,
        LoadFromFile,
        ResetParameters,
    }

    public enum AxisActivationMode
    {
        Deactivate = 1,
        Activate = 2,
        // The names the axis setup uses (AxisSetupDataSource.SetMotionControlInactive).
        UserInactive = Deactivate,
        UserActive = Activate,
    }

    /// <summary>
    /// Codes come in bands by group (move 5–20, control 22–24, config 30–37, slope 40, operation
    /// 50–64, buffer 70–75, read 90–93); AxisParameter numbers each function's fields from code ×
    /// 100 + 1, e.g. MovePtp 5 gives 501–506.
    /// </summary>
    public enum AxisFunction
    {
        //Define
        DefineAxis = 0,
        DefineGantry = 1,
        DefineCoupling = 2,

        //Move
        MovePtp = 5,
        MoveVelocity = 6,
        MoveHalt = 7,
        MoveReverse = 8,
        MovePosition = 9,
        MoveSpeed = 10,
        MoveAcceleration = 11,
        MoveDeceleration = 12,
        MoveHome = 13,
        SetHome = 14,
        Touchprobe = 15,
        AbsEncOverflowHandler = 16,
        MoveCam = 20,

        //Control
        ControlTorque = 22,
        ControlOff = 23,
        ControlAutoSetup = 24,

        //Config
        ConfigAxis = 30,
        ConfigDrive = 31,
        ConfigIO = 32,
        ConfigControl = 33,
        ConfigHoming = 34,
        ConfigMonitoring = 35,
        ConfigKinematics = 36,
        ConfigPrintmark = 37,

        //Slope
        ConfigSlope = 40,

        //Operation Modes
        DefineOptions = 50,
        Enable = 51,
        Disable = 52,
        QuickStop = 53,
        Stop = 54,
        Break = 55,
        Continue = 56,
        ErrorStopChannel = 57,
        ErrorStop = 58,
        ErrorDisable = 59,
        ClearError = 60,
        ErrorBreak = 61,

        UserInactive = 63,
        UserPositionReset = 64,

        //Buffer
        BufferCreate = 70,
        BufferDelete = 71,
        BufferHold = 72,
        BufferRelease = 73,
        BufferClear = 74,
        BufferWait = 75,

        ParameterSaveToFile = 83,
        ParameterLoadFromFile = 84,
        DefineUnits = 85,

        //Read
        ReadStatus = 90,
        ReadError = 91,
        ReadValue = 92,
        ReadValue3D = 93,

        Debug = 98,

        // The names the parameter-file and busy calls use for the same functions.
        SaveParameterFile = ParameterSaveToFile,
        LoadParameterFile = ParameterLoadFromFile,
        ReadGetState = ReadStatus,
    }

    public enum AxisHaltMode
    {
        Normal = 1,
        AtActualPosition = 2,
    }

    public enum AxisPositioningMode
    {
        AbsNormal = 1,
        RelTarget = 2,
        RelActual = 3,
        AbsModuloPos = 4,
        AbsModuloNeg = 5,
        AbsModuloAuto = 6,
        AbsModuloKeepDirection = 7,
        // The names the techno commands use: linear axes to an absolute position, modulo axes the shortest way.
        Absolute = AbsNormal,
        ShortestWay = AbsModuloAuto,
    }

    /// <summary>
    /// Numbered implicitly from 0, so these values do not match AxisFunction: MovePtp is 1 here but
    /// 5 there, and MoveHalt is 10 here but 7 there.
    /// </summary>
    internal enum AxisTypeOfMotion
    {
        MoveNone = 0,
        MovePtp,
        MoveVelocity,
        MoveHome,
        MovePtpSuperPose,
        MoveVelocitySuperPose,
        MoveCoupling,
        MoveCoupled,
        MoveDecoupling,
        MoveDecoupled,
        MoveHalt,
        MoveSuperPose,
        MoveSynchronous,
    }

    public enum BufferType
    {
        None = 0,
        Normal = 1,
        Cyclic = 2,
    }

    /// <summary>
    /// Positive and Negative are 0 and 1; LeaveUnchanged sits at int.MaxValue, far from both, and
    /// Positiv and Negativ compare equal to them.
    /// </summary>
    public enum Direction
    {
        Positive,
        Negative,
        LeaveUnchanged = int.MaxValue,
        // The names the techno member commands use.
        Positiv = Positive,
        Negativ = Negative
    }

    public enum ErrorLevel
    {
        L0_NoError = 0,
        L1_Warning = 1,
        L2_ChannelStop = 2,
        L3_ChannelStopAndClear = 3,
        L4_Halt = 4,
        L5_QuickStop = 5,
        L6_Shutdown = 6,
        LX_UserDef = 7,
        /// <summary>
        /// int.MaxValue keeps it clear of the 0–7 levels.
        /// </summary>
        LeaveUnchanged = int.MaxValue
    }

    /// <summary>
    /// Shares codes with AxisFunction for common operations (Enable 51, Stop 54, DefineUnits 85,
    /// ReadStatus 90), but 1 and 2 mean Activate and Deactivate here, and MovePtp is 12 instead of
    /// 5.
    /// </summary>
    public enum GeoFunction
    {
        DefineGeo = 0,

        Activate = 1,
        Deactivate = 2,

        AddSyncAxis = 3,
        RemoveSyncAxis = 4,

        MoveLinear = 5,
        MoveCircle2D = 6,
        MoveCircle3D = 7,
        MoveSpline = 8,
        SyncAxisStart = 9,
        MoveOrientation = 10,
        MovePtp = 12,

        CouplingCouple = 14,
        CouplingDecouple = 15,

        MoveTransistionCS = 16,

        EventsSetFlag = 23,
        EventsClear = 24,

        ConfigDynamics = 30,
        ConfigKinematics = 31,
        ConfigKinematicsCartesian = 32,
        ConfigKinematicsScara = 33,
        ConfigKinematicsDelta2D = 34,
        ConfigKinematicsDelta3D = 35,
        ConfigKinematicsSerial6Ax = 36,

        ConfigSlope = 40,

        DefineOptions = 50,
        Enable = 51,
        Disable = 52,
        Stop = 54,
        ClearError = 60,

        ParameterSaveToFile = 83,
        ParameterLoadFromFile = 84,

        DefineUnits = 85,

        ReadStatus = 90,
        ReadError = 91,
        ReadValue = 92,
        ReadValue3D = 93,
        Debug = 98
    }

    /// <summary>
    /// No member is 0, so the BlockEndCondition of a zero-initialized GeoMovePtpParam is unnamed.
    /// </summary>
    public enum GeoMovePtpBlockEnd
    {
        InPosState = 0x0001,
        InPosState_DestWnd = 0x0002,
        InPosState_DestWnd_Delay = 0x0003
    };
    
}
