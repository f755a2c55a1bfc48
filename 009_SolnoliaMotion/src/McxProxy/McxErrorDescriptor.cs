/*
 * Turns motion-controller error codes into fixed descriptors, each holding a category, a reaction
 * level and a message text. A static constructor fills one private list once. Each entry pairs an
 * McxError member with an ErrorCategory, an ErrorLevel and a string read from McxErrorMessages.
 * Callers use the two Get overloads. The integer overload checks whether the number names a
 * declared McxError member: if so it forwards to the enum overload, otherwise it builds a
 * throwaway descriptor with a generic message. The enum overload scans the shared list for the
 * first entry with that code. Descriptors never change once built, and no code changes the list
 * after the static constructor finishes.
 */
using Solnolia.Motion.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Only code inside this class can create instances, because the sole instance constructor is
    /// private; other code gets them through Get. The class has no access modifier, so it is
    /// internal to its assembly, and its nested ErrorCategory enum is public within it. Instances
    /// come from two places. The shared entries built by the static constructor are handed out
    /// again as the same objects by the enum overload of Get. Get(int) makes a new object on each
    /// call for numbers outside McxError. The class does not override Equals, so compare
    /// descriptors by ErrorCode, not by reference.
    /// </summary>
    class McxErrorDescriptor
    {

        /// <summary>
        /// Lookup table read by Get(McxError). Being static readonly, the reference is fixed once
        /// type initialization ends; the List itself is mutable, but no member of this class adds,
        /// removes or reorders entries afterwards. Order matters because lookup takes the first
        /// entry whose ErrorCode matches, so when an McxError appears twice, only its earlier entry
        /// is ever returned. Descriptors made by Get(int) for unknown numbers are never added here,
        /// so two calls with the same unknown number give two separate objects with equal values.
        /// </summary>
        private static readonly List<McxErrorDescriptor> errorDescList;

        #region Construction

        /// <summary>
        /// The runtime runs this once per application domain, before any static member of the class
        /// is first used, and it guards that run against concurrent callers, so every thread
        /// calling Get sees the finished list. Each message string is read from McxErrorMessages
        /// here and stored in its descriptor, so the text is fixed at that moment; anything
        /// McxErrorMessages returns later does not reach existing entries. If any read here throws,
        /// the runtime wraps it in TypeInitializationException, and every later use of the class
        /// throws that exception again.
        /// </summary>
        static McxErrorDescriptor()
        {
            // The collection initializer calls Add once per entry in the order written. Entries
            // rise in the order of their message key suffix, from None, which has Undefined and
            // L0_NoError, up to the highest code. A short tail follows in which every entry
            // carries UserError and L0_NoError. This table is the only link between an enum member
            // and its text: UserApi_ValueOutOfRange, for example, uses key McxError_00008, so
            // renaming a member keeps its message. Injected_Error_L1 to L6 and MemberError_L1 to
            // L6 take L1_Warning to L6_Shutdown in turn. The hardware limit switch, gantry
            // tolerance and drive tracking tolerance entries use LX_UserDef.
            errorDescList = new List<McxErrorDescriptor>()
            {
                new McxErrorDescriptor(McxError.None,                                               ErrorCategory.Undefined,   ErrorLevel.L0_NoError,               McxErrorMessages.McxError_00000),
                new McxErrorDescriptor(McxError.MC_00001,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00001),
                new McxErrorDescriptor(McxError.MC_00002,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00002),
                new McxErrorDescriptor(McxError.MC_00003,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00003),
                new McxErrorDescriptor(McxError.MC_00004,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00004),
                new McxErrorDescriptor(McxError.MC_00005,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00005),
                new McxErrorDescriptor(McxError.MC_00006,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00006),
                new McxErrorDescriptor(McxError.MC_00007,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00007),
                new McxErrorDescriptor(McxError.UserApi_ValueOutOfRange,                            ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00008),
                new McxErrorDescriptor(McxError.UserApi_ParameterNotFound,                          ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00009),
                new McxErrorDescriptor(McxError.ObjectInactive,                                     ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00010),
                new McxErrorDescriptor(McxError.MC_00011,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00011),
                new McxErrorDescriptor(McxError.MC_00012,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00012),
                new McxErrorDescriptor(McxError.MC_00013,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00013),
                new McxErrorDescriptor(McxError.MC_00020,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00020),
                new McxErrorDescriptor(McxError.MC_00021,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00021),
                new McxErrorDescriptor(McxError.FileOperationFailed,                                ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00022),
                new McxErrorDescriptor(McxError.ConfigurationError,                                 ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_00030),
                new McxErrorDescriptor(McxError.LicenceError,                                       ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_00031),
                new McxErrorDescriptor(McxError.NoIniFileFound,                                     ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00050),
                new McxErrorDescriptor(McxError.IniFileCorrupt,                                     ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00051),
                new McxErrorDescriptor(McxError.MC_00052,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00052),
                new McxErrorDescriptor(McxError.FileOperationTimeout,                               ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00054),
                new McxErrorDescriptor(McxError.InitializationFailed,                               ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_00090),
                new McxErrorDescriptor(McxError.ResetFailed,                                        ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00091),
                new McxErrorDescriptor(McxError.NotReadyForCyclicOperation,                         ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_00092),
                new McxErrorDescriptor(McxError.DevMgrNotOperational,                               ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_00093),
                new McxErrorDescriptor(McxError.DevMgrTimeout,                                      ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_00094),
                new McxErrorDescriptor(McxError.InvalidObjectID,                                    ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_00095),
                new McxErrorDescriptor(McxError.NotOperational,                                     ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00096),
                new McxErrorDescriptor(McxError.CycleExecTime,                                      ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00097),
                new McxErrorDescriptor(McxError.DynHeapSize,                                        ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00098),
                new McxErrorDescriptor(McxError.ObjectOperatingMode,                                ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00100),
                new McxErrorDescriptor(McxError.ObjectOperatingState,                               ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00101),
                new McxErrorDescriptor(McxError.MC_00102,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00102),
                new McxErrorDescriptor(McxError.FuncExecRefused_NotSupported,                       ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00103),
                new McxErrorDescriptor(McxError.MC_00200,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00200),
                new McxErrorDescriptor(McxError.AxisType,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00201),
                new McxErrorDescriptor(McxError.MC_00202,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00202),
                new McxErrorDescriptor(McxError.MC_00203,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00203),
                new McxErrorDescriptor(McxError.MC_00204,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00204),
                new McxErrorDescriptor(McxError.MC_00205,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00205),
                new McxErrorDescriptor(McxError.MC_00206,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00206),
                new McxErrorDescriptor(McxError.CmdExecRefused_IllegalOperatingState,               ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00300),
                new McxErrorDescriptor(McxError.CmdExecRefused_IllegalOperatingMode,                ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00301),
                new McxErrorDescriptor(McxError.CmdExecRefused_AsyncCommandPending,                 ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00302),
                new McxErrorDescriptor(McxError.CmdExecRefused_ServiceChannelDisabled,              ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00303),
                new McxErrorDescriptor(McxError.CmdExecRefused_IllegalArgument,                     ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00304),
                new McxErrorDescriptor(McxError.CmdExecRefused,                                     ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00305),
                new McxErrorDescriptor(McxError.ReadingParameterFailed,                             ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00306),
                new McxErrorDescriptor(McxError.WritingParameterFailed,                             ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00307),
                new McxErrorDescriptor(McxError.MC_00510,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00510),
                new McxErrorDescriptor(McxError.MC_00511,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00511),
                new McxErrorDescriptor(McxError.MC_00520,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00520),
                new McxErrorDescriptor(McxError.MC_00521,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00521),
                new McxErrorDescriptor(McxError.MC_00522,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00522),
                new McxErrorDescriptor(McxError.MC_00530,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00530),
                new McxErrorDescriptor(McxError.GroupMemberEngaged,                                 ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00531),
                new McxErrorDescriptor(McxError.MC_00532,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00532),
                new McxErrorDescriptor(McxError.MC_00550,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00550),
                new McxErrorDescriptor(McxError.InconsistentOperatingModes,                         ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00600),
                new McxErrorDescriptor(McxError.InconsistentOperatingStates,                        ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00601),
                new McxErrorDescriptor(McxError.MC_00604,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00604),
                new McxErrorDescriptor(McxError.MC_00700,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00700),
                new McxErrorDescriptor(McxError.MC_00701,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00701),
                new McxErrorDescriptor(McxError.Injected_Error_L1,                                  ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00901),
                new McxErrorDescriptor(McxError.Injected_Error_L2,                                  ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_00902),
                new McxErrorDescriptor(McxError.Injected_Error_L3,                                  ErrorCategory.UserError,   ErrorLevel.L3_ChannelStopAndClear,   McxErrorMessages.McxError_00903),
                new McxErrorDescriptor(McxError.Injected_Error_L4,                                  ErrorCategory.UserError,   ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_00904),
                new McxErrorDescriptor(McxError.Injected_Error_L5,                                  ErrorCategory.UserError,   ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_00905),
                new McxErrorDescriptor(McxError.Injected_Error_L6,                                  ErrorCategory.UserError,   ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_00906),
                new McxErrorDescriptor(McxError.MC_00999,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_00999),
                new McxErrorDescriptor(McxError.AxisBlockBufferFull,                                ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01000),
                new McxErrorDescriptor(McxError.AxisWorkspaceRef,                                   ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01100),
                new McxErrorDescriptor(McxError.MC_01101,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01101),
                new McxErrorDescriptor(McxError.MC_01102,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01102),
                new McxErrorDescriptor(McxError.MC_01103,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01103),
                new McxErrorDescriptor(McxError.AxisRef1PhaseUniDir,                                ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01104),
                new McxErrorDescriptor(McxError.AxisRefDirUniDir,                                   ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01105),
                new McxErrorDescriptor(McxError.AxisWorkspaceEnable,                                ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01110),
                new McxErrorDescriptor(McxError.AxisConfigEnable,                                   ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01111),
                new McxErrorDescriptor(McxError.AxisCamSwitchPosition,                              ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01140),
                new McxErrorDescriptor(McxError.AxisNoPreviousCamJob,                               ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01141),
                new McxErrorDescriptor(McxError.AxisTouchProbeInvalidConfig,                        ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01150),
                new McxErrorDescriptor(McxError.AxisTouchProbeConfigFailed,                         ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01151),
                new McxErrorDescriptor(McxError.AxisTouchProbeEnableFailed,                         ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01152),
                new McxErrorDescriptor(McxError.AxisTouchProbeDisableFailed,                        ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01153),
                new McxErrorDescriptor(McxError.MC_01180,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01180),
                new McxErrorDescriptor(McxError.AxisModuloAbs,                                      ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01200),
                new McxErrorDescriptor(McxError.AxisNoModulo,                                       ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01201),
                new McxErrorDescriptor(McxError.AxisPosDirUniDir,                                   ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01205),
                new McxErrorDescriptor(McxError.AxisModuloTarget,                                   ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01206),
                new McxErrorDescriptor(McxError.AxisTurnDirUniDir,                                  ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01305),
                new McxErrorDescriptor(McxError.AxisHaltUniDir,                                     ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01306),
                new McxErrorDescriptor(McxError.AxisReverseUniDir,                                  ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01307),
                new McxErrorDescriptor(McxError.AxisUniDirPos,                                      ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01308),
                new McxErrorDescriptor(McxError.AxisUniDirNeg,                                      ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01309),
                new McxErrorDescriptor(McxError.MC_01400,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01400),
                new McxErrorDescriptor(McxError.AxisWorkspaceDefine,                                ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01500),
                new McxErrorDescriptor(McxError.AxisWorkspaceNonLinear,                             ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01505),
                new McxErrorDescriptor(McxError.MemberError_L1,                                     ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_01810),
                new McxErrorDescriptor(McxError.MemberError_L2,                                     ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_01811),
                new McxErrorDescriptor(McxError.MemberError_L3,                                     ErrorCategory.ProcessError,ErrorLevel.L3_ChannelStopAndClear,   McxErrorMessages.McxError_01812),
                new McxErrorDescriptor(McxError.MemberError_L4,                                     ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_01813),
                new McxErrorDescriptor(McxError.MemberError_L5,                                     ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_01814),
                new McxErrorDescriptor(McxError.MemberError_L6,                                     ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_01815),
                new McxErrorDescriptor(McxError.NotAllAxisGroupMembersEnabled,                      ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_01816),
                new McxErrorDescriptor(McxError.NotAllAxisGroupMembersInTravelRange,                ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_01817),
                new McxErrorDescriptor(McxError.MC_02000,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02000),
                new McxErrorDescriptor(McxError.MC_02100,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02100),
                new McxErrorDescriptor(McxError.MC_02200,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02200),
                new McxErrorDescriptor(McxError.MC_02201,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02201),
                new McxErrorDescriptor(McxError.MC_02205,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02205),
                new McxErrorDescriptor(McxError.MC_02206,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02206),
                new McxErrorDescriptor(McxError.MC_02305,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02305),
                new McxErrorDescriptor(McxError.MC_02500,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02500),
                new McxErrorDescriptor(McxError.MC_02501,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02501),
                new McxErrorDescriptor(McxError.MC_02502,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02502),
                new McxErrorDescriptor(McxError.MC_02503,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02503),
                new McxErrorDescriptor(McxError.MC_02600,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02600),
                new McxErrorDescriptor(McxError.MC_02601,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02601),
                new McxErrorDescriptor(McxError.MC_02602,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02602),
                new McxErrorDescriptor(McxError.TechnoReadCamNotDefined,                            ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02603),
                new McxErrorDescriptor(McxError.MC_02604,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02604),
                new McxErrorDescriptor(McxError.TechnoCamNoMasterRange,                             ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02605),
                new McxErrorDescriptor(McxError.TechnoCamNotActive,                                 ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02607),
                new McxErrorDescriptor(McxError.TechnoCamSwitchPosition,                            ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02608),
                new McxErrorDescriptor(McxError.MC_02609,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02609),
                new McxErrorDescriptor(McxError.TechnoFollowerSyncState,                            ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02613),
                new McxErrorDescriptor(McxError.TechnoCoupleMaster,                                 ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02700),
                new McxErrorDescriptor(McxError.NotCoupled,                                         ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02705),
                new McxErrorDescriptor(McxError.NotDecoupled,                                       ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02706),
                new McxErrorDescriptor(McxError.NoFollowers,                                        ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02707),
                new McxErrorDescriptor(McxError.TechnoAddFollower,                                  ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02900),
                new McxErrorDescriptor(McxError.TechnoRemoveFollower,                               ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_02901),
                new McxErrorDescriptor(McxError.TechnoActivateFailed,                               ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_02903),
                new McxErrorDescriptor(McxError.GeoBlockBufferFull,                                 ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03000),
                new McxErrorDescriptor(McxError.GeoPositionOutsideWorkspace,                        ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03001),
                new McxErrorDescriptor(McxError.GeoOrientationOutsideWorkspace,                     ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03002),
                new McxErrorDescriptor(McxError.GeoPositionTooClose,                                ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_03003),
                new McxErrorDescriptor(McxError.GeoOrientationTooClose,                             ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_03004),
                new McxErrorDescriptor(McxError.MC_03005,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03005),
                new McxErrorDescriptor(McxError.OrientationLimits,                                  ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03006),
                new McxErrorDescriptor(McxError.WorkspaceLimit,                                     ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_03007),
                new McxErrorDescriptor(McxError.OrientationLimit,                                   ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_03008),
                new McxErrorDescriptor(McxError.PathIpoTargetPosition,                              ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_03009),
                new McxErrorDescriptor(McxError.RotationRadius,                                     ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03010),
                new McxErrorDescriptor(McxError.CollinearPoints,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03011),
                new McxErrorDescriptor(McxError.PathJobExpected,                                    ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03012),
                new McxErrorDescriptor(McxError.MoveCoupleCircularRadius,                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_03014),
                new McxErrorDescriptor(McxError.MoveOrientationPosesTooClose,                       ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_03015),
                new McxErrorDescriptor(McxError.WorkspaceLimits,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03017),
                new McxErrorDescriptor(McxError.GeoConfigEnable,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03018),
                new McxErrorDescriptor(McxError.GeoCouplingActive,                                  ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_03100),
                new McxErrorDescriptor(McxError.GeoSyncAxisWorkspace,                               ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_03200),
                new McxErrorDescriptor(McxError.GeoSyncAxisMaxNum,                                  ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03201),
                new McxErrorDescriptor(McxError.GeoSyncAxisInvalid,                                 ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03202),
                new McxErrorDescriptor(McxError.GeoKinematicTrafoSingularity,                       ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_03400),
                new McxErrorDescriptor(McxError.GeoKinematicTrafoWorkspace,                         ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_03401),
                new McxErrorDescriptor(McxError.GeoKinematicsConfig,                                ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_03402),
                new McxErrorDescriptor(McxError.MC_03500,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03500),
                new McxErrorDescriptor(McxError.MC_03501,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03501),
                new McxErrorDescriptor(McxError.MC_03600,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_03600),
                new McxErrorDescriptor(McxError.MC_03601,                                           ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_03601),
                new McxErrorDescriptor(McxError.MC_03700,                                           ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03700),
                new McxErrorDescriptor(McxError.UcsMaxNumExceeded,                                  ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03800),
                new McxErrorDescriptor(McxError.InvalidGeoUcsId,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03801),
                new McxErrorDescriptor(McxError.InvalidUcsAxisX,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03802),
                new McxErrorDescriptor(McxError.InvalidUcsAxisY,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03803),
                new McxErrorDescriptor(McxError.InvalidUcsAxisZ,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03804),
                new McxErrorDescriptor(McxError.InvalidUcsAxisU,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03805),
                new McxErrorDescriptor(McxError.InvalidUcsAxisV,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03806),
                new McxErrorDescriptor(McxError.InvalidUcsAxisW,                                    ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_03807),
                new McxErrorDescriptor(McxError.MC_04000,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04000),
                new McxErrorDescriptor(McxError.MC_04001,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04001),
                new McxErrorDescriptor(McxError.MC_04002,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04002),
                new McxErrorDescriptor(McxError.CamInvalidSegmentId,                                ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04100),
                new McxErrorDescriptor(McxError.CamIncompleteDefinition,                            ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04101),
                new McxErrorDescriptor(McxError.CamSegmentNumberOutOfRange,                         ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04102),
                new McxErrorDescriptor(McxError.CamNotFound,                                        ErrorCategory.UserError,   ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04104),
                new McxErrorDescriptor(McxError.CamMaxNumExceeded,                                  ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_04105),
                new McxErrorDescriptor(McxError.CamSegmentGap,                                      ErrorCategory.UserError,   ErrorLevel.L1_Warning,               McxErrorMessages.McxError_04106),
                new McxErrorDescriptor(McxError.MC_04200,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04200),
                new McxErrorDescriptor(McxError.MC_04201,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04201),
                new McxErrorDescriptor(McxError.MC_04300,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04300),
                new McxErrorDescriptor(McxError.MC_04301,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_04301),
                new McxErrorDescriptor(McxError.MC_04302,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_04302),
                new McxErrorDescriptor(McxError.MC_04400,                                           ErrorCategory.ProcessError,ErrorLevel.L3_ChannelStopAndClear,   McxErrorMessages.McxError_04400),
                new McxErrorDescriptor(McxError.MC_04401,                                           ErrorCategory.ProcessError,ErrorLevel.L3_ChannelStopAndClear,   McxErrorMessages.McxError_04401),
                new McxErrorDescriptor(McxError.MC_05000,                                           ErrorCategory.ProcessError,ErrorLevel.L3_ChannelStopAndClear,   McxErrorMessages.McxError_05000),
                new McxErrorDescriptor(McxError.MC_05001,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_05001),
                new McxErrorDescriptor(McxError.MC_05003,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_05003),
                new McxErrorDescriptor(McxError.MC_05010,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_05010),
                new McxErrorDescriptor(McxError.MC_05011,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_05011),
                new McxErrorDescriptor(McxError.MC_05012,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_05012),
                new McxErrorDescriptor(McxError.MC_05100,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_05100),
                new McxErrorDescriptor(McxError.MC_05200,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_05200),
                new McxErrorDescriptor(McxError.MC_05400,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_05400),
                new McxErrorDescriptor(McxError.MC_05401,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_05401),
                new McxErrorDescriptor(McxError.MC_05800,                                           ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_05800),
                new McxErrorDescriptor(McxError.MC_05904,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_05904),
                new McxErrorDescriptor(McxError.MC_05905,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_05905),
                new McxErrorDescriptor(McxError.MC_05906,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_05906),
                new McxErrorDescriptor(McxError.MC_05911,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_05911),
                new McxErrorDescriptor(McxError.MC_05912,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_05912),
                new McxErrorDescriptor(McxError.MC_05913,                                           ErrorCategory.ProcessError,ErrorLevel.L3_ChannelStopAndClear,   McxErrorMessages.McxError_05913),
                new McxErrorDescriptor(McxError.MC_05914,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_05914),
                new McxErrorDescriptor(McxError.MC_05915,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_05915),
                new McxErrorDescriptor(McxError.MC_05916,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_05916),
                new McxErrorDescriptor(McxError.AxisHardwareLimitSwitchPos,                         ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_06000),
                new McxErrorDescriptor(McxError.AxisHardwareLimitSwitchNeg,                         ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_06001),
                new McxErrorDescriptor(McxError.AxisReferencingCam,                                 ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06100),
                new McxErrorDescriptor(McxError.AxisReferencingK0,                                  ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06101),
                new McxErrorDescriptor(McxError.AxisReferencingLimitSwitchPos,                      ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06102),
                new McxErrorDescriptor(McxError.AxisReferencingLimitSwitchNeg,                      ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06103),
                new McxErrorDescriptor(McxError.MC_06104,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06104),
                new McxErrorDescriptor(McxError.MoveHomeInitialCondition,                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06105),
                new McxErrorDescriptor(McxError.AxisWorkspacePos,                                   ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06200),
                new McxErrorDescriptor(McxError.MC_06201,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06201),
                new McxErrorDescriptor(McxError.AxisWorkspacePosUpper,                              ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06202),
                new McxErrorDescriptor(McxError.AxisWorkspacePosLower,                              ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06203),
                new McxErrorDescriptor(McxError.MaxSpeed,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_06205),
                new McxErrorDescriptor(McxError.MaxAcceleration,                                    ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_06206),
                new McxErrorDescriptor(McxError.HardwareAdapterAlgoLimits,                          ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_06207),
                new McxErrorDescriptor(McxError.AxisGantryTolerance,                                ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_06800),
                new McxErrorDescriptor(McxError.MC_06900,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_06900),
                new McxErrorDescriptor(McxError.NonlinearAxisKinematicsConfig,                      ErrorCategory.UserError   ,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_06901),
                new McxErrorDescriptor(McxError.NonlinearAxisPosition,                              ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06902),
                new McxErrorDescriptor(McxError.MC_06904,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_06904),
                new McxErrorDescriptor(McxError.MC_06905,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_06905),
                new McxErrorDescriptor(McxError.MC_06906,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_06906),
                new McxErrorDescriptor(McxError.MC_07100,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_07100),
                new McxErrorDescriptor(McxError.MC_07200,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_07200),
                new McxErrorDescriptor(McxError.MC_07250,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_07250),
                new McxErrorDescriptor(McxError.MC_07251,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_07251),
                new McxErrorDescriptor(McxError.MC_07301,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07301),
                new McxErrorDescriptor(McxError.MC_07302,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07302),
                new McxErrorDescriptor(McxError.MC_07401,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07401),
                new McxErrorDescriptor(McxError.MC_07402,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07402),
                new McxErrorDescriptor(McxError.MC_07600,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07600),
                new McxErrorDescriptor(McxError.MC_07601,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_07601),
                new McxErrorDescriptor(McxError.MC_07602,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07602),
                new McxErrorDescriptor(McxError.MC_07603,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_07603),
                new McxErrorDescriptor(McxError.MC_07604,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_07604),
                new McxErrorDescriptor(McxError.MC_07631,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_07631),
                new McxErrorDescriptor(McxError.MC_07700,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07700),
                new McxErrorDescriptor(McxError.MC_07701,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_07701),
                new McxErrorDescriptor(McxError.MC_07702,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07702),
                new McxErrorDescriptor(McxError.MC_07703,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_07703),
                new McxErrorDescriptor(McxError.MC_07705,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_07705),
                new McxErrorDescriptor(McxError.MC_07800,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_07800),
                new McxErrorDescriptor(McxError.MC_08000,                                           ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_08000),
                new McxErrorDescriptor(McxError.MC_08001,                                           ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_08001),
                new McxErrorDescriptor(McxError.MC_08005,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_08005),
                new McxErrorDescriptor(McxError.MC_08010,                                           ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_08010),
                new McxErrorDescriptor(McxError.MC_08011,                                           ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_08011),
                new McxErrorDescriptor(McxError.DriveTrackingTolerance,                             ErrorCategory.ProcessError,ErrorLevel.LX_UserDef,               McxErrorMessages.McxError_08012),
                new McxErrorDescriptor(McxError.MC_08013,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_08013),
                new McxErrorDescriptor(McxError.MC_08020,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_08020),
                new McxErrorDescriptor(McxError.MC_08021,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_08021),
                new McxErrorDescriptor(McxError.MC_08100,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_08100),
                new McxErrorDescriptor(McxError.MC_08700,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_08700),
                new McxErrorDescriptor(McxError.MC_08701,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_08701),
                new McxErrorDescriptor(McxError.MC_08800,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_08800),
                new McxErrorDescriptor(McxError.DriveEnableTimeout,                                 ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08801),
                new McxErrorDescriptor(McxError.DriveDisableTimeout,                                ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08802),
                new McxErrorDescriptor(McxError.MC_08803,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_08803),
                new McxErrorDescriptor(McxError.MC_08804,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08804),
                new McxErrorDescriptor(McxError.DriveNotReadyForOperation,                          ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08805),
                new McxErrorDescriptor(McxError.MC_08806,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08806),
                new McxErrorDescriptor(McxError.DriveNotReadyForEnable,                             ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08807),
                new McxErrorDescriptor(McxError.MC_08808,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08808),
                new McxErrorDescriptor(McxError.MC_08901,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_08901),
                new McxErrorDescriptor(McxError.MC_08902,                                           ErrorCategory.ProcessError,ErrorLevel.L2_ChannelStop,           McxErrorMessages.McxError_08902),
                new McxErrorDescriptor(McxError.MC_08903,                                           ErrorCategory.ProcessError,ErrorLevel.L3_ChannelStopAndClear,   McxErrorMessages.McxError_08903),
                new McxErrorDescriptor(McxError.MC_08904,                                           ErrorCategory.ProcessError,ErrorLevel.L4_Halt,                  McxErrorMessages.McxError_08904),
                new McxErrorDescriptor(McxError.MC_08905,                                           ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_08905),
                new McxErrorDescriptor(McxError.MC_08906,                                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_08906),
                new McxErrorDescriptor(McxError.DriveError,                                         ErrorCategory.ProcessError,ErrorLevel.L5_QuickStop,             McxErrorMessages.McxError_08907),
                new McxErrorDescriptor(McxError.MC_09000,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_09000),
                new McxErrorDescriptor(McxError.MC_09001,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_09001),
                new McxErrorDescriptor(McxError.Poly_X_Range,                                       ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_09010),
                new McxErrorDescriptor(McxError.InterpolatorVelocity,                               ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_09011),
                new McxErrorDescriptor(McxError.InterpolatorAcceleration,                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_09012),
                new McxErrorDescriptor(McxError.InterpolatorDeceleration,                           ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_09013),
                new McxErrorDescriptor(McxError.InterpolatorJerk,                                   ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_09014),
                new McxErrorDescriptor(McxError.MC_09301,                                           ErrorCategory.ProcessError,ErrorLevel.L1_Warning,               McxErrorMessages.McxError_09301),
                new McxErrorDescriptor(McxError.InternalError,                                      ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_09906),
                new McxErrorDescriptor(McxError.NullPtr,                                            ErrorCategory.ProcessError,ErrorLevel.L6_Shutdown,              McxErrorMessages.McxError_09999),
                new McxErrorDescriptor(McxError.AxisWorkspaceNonLinear,                             ErrorCategory.UserError,   ErrorLevel.L0_NoError,               McxErrorMessages.McxError_01505),
                new McxErrorDescriptor(McxError.TechnoFollowerGearFactorZero,                       ErrorCategory.UserError,   ErrorLevel.L0_NoError,               McxErrorMessages.McxError_02614),
                new McxErrorDescriptor(McxError.ReducedSmoothingDistance,                           ErrorCategory.UserError,   ErrorLevel.L0_NoError,               McxErrorMessages.McxError_03013),
                new McxErrorDescriptor(McxError.CouplingNotActive,                                  ErrorCategory.UserError,   ErrorLevel.L0_NoError,               McxErrorMessages.McxError_03016),
                new McxErrorDescriptor(McxError.CamRedefinition,                                    ErrorCategory.UserError,   ErrorLevel.L0_NoError,               McxErrorMessages.McxError_04103),
            };
        }
        #endregion Construction

        #region Public methods
        /// <summary>
        /// Resolves a raw integer code into a descriptor. A number that names a declared McxError
        /// member goes through the table lookup. Any other number gets a newly built descriptor, so
        /// undefined input does not throw here. The result can still be null: a number that names
        /// an McxError member with no table entry passes the IsDefined check and reaches
        /// FirstOrDefault, which gives null when nothing matches. Callers must therefore handle a
        /// null result. Use this overload rather than casting to McxError yourself when the number
        /// comes from outside and may be unknown.
        /// </summary>
        public static McxErrorDescriptor Get(int errorCode)
        {
            // Enum.IsDefined is true only when a declared McxError member has exactly this numeric
            // value, so a number that is merely a bitwise mix of members counts as undefined and
            // takes the else branch. The int is passed boxed, and Enum.IsDefined requires the
            // boxed type to match the enum's underlying type, throwing ArgumentException
            // otherwise. Because of this the check itself depends on how McxError is declared.
            if (Enum.IsDefined(typeof(McxError), errorCode))
            {
                // Enum.ToObject turns the int into the McxError value with the same number. The
                // cast to McxError makes the compiler pick the McxError overload of Get. Without
                // it, the call would pick this int overload again and recurse until the stack
                // overflows. Example: the number of McxError.NullPtr yields the shared NullPtr
                // entry, whose category is ProcessError and whose level is L6_Shutdown. The same
                // object comes back on every call.
                return McxErrorDescriptor.Get((McxError)Enum.ToObject(typeof(McxError), errorCode));
            }
            else
            {
                // Enum.ToObject accepts a value no member names, so ErrorCode keeps the raw
                // number. Category is always ProcessError and level always L1_Warning, whatever
                // the number. The D5 format pads the absolute value to at least five digits: 42
                // gives "Error 00042", 123456 gives "Error 123456" without truncation, and -7
                // gives "Error -00007". The new object is not stored in errorDescList, so each
                // call allocates a fresh one. Holding on to the result does not affect later
                // lookups.
                return new McxErrorDescriptor((McxError)Enum.ToObject(typeof(McxError), errorCode), ErrorCategory.ProcessError, ErrorLevel.L1_Warning, string.Format("Error {0:D5}", errorCode));
            }
        }

        /// <summary>
        /// Finds the shared entry for an McxError value with a linear scan of the table in list
        /// order. The cost grows with the table length, and the first match wins. The same
        /// immutable object comes back on every call, so callers may cache it or share it between
        /// threads. A value with no entry, including an undefined number cast to McxError, gives
        /// null, not the generic descriptor that Get(int) makes. To get a non-null result for
        /// unknown raw numbers, go through Get(int).
        /// </summary>
        public static McxErrorDescriptor Get(McxError mcxError)
        {
            // The lambda compares enum values with ==, which compares their underlying numbers. An
            // undefined value therefore matches only if some entry was built with that same
            // number, and none of the table entries is. errorDescList is already assigned when
            // this runs, because the static constructor finished before any call. For
            // AxisWorkspaceNonLinear the scan stops at its L1_Warning entry, so its later
            // L0_NoError entry is never returned from here.
            return errorDescList.FirstOrDefault(e => e.ErrorCode == mcxError);
        }

        #endregion Public methods


        #region Ctors
        /// <summary>
        /// The only instance constructor. Because it is private, only the static constructor and
        /// Get(int) create descriptors. It copies its four arguments as given and checks none of
        /// them, so a null message, an undefined McxError number or any ErrorLevel value is stored
        /// unchanged. All four targets are get-only auto-properties, so these assignments are the
        /// only place their values are set. A descriptor never changes after this returns, which is
        /// why Get can hand the same instance to many callers.
        /// </summary>
        private McxErrorDescriptor(McxError errCode, ErrorCategory errCategory, ErrorLevel errLevel, string errMessage)
        {
            // Get(McxError) matches on this value, so the code stored here decides whether the
            // entry can be found by lookup at all.
            ErrorCode = errCode;
            // Taken from the table as written. For numbers outside McxError, Get(int) always
            // supplies ProcessError.
            Category=errCategory;
            // Stored exactly as passed. Nothing here derives the level from the code's number or
            // from the category.
            Level = errLevel;
            // Either resource text read during type initialization or the "Error" string formatted
            // by Get(int). A null argument would be kept as null.
            Message= errMessage;
        }

        #endregion Ctors

        #region Public properties
        /// <summary>
        /// Get(McxError) matches against this with FirstOrDefault. In descriptors from Get(int) for
        /// unknown numbers, it holds a value no member names, so converting it to a string gives
        /// the bare number rather than a member name.
        /// </summary>
        public McxError ErrorCode { get; }
        /// <summary>
        /// In the table, only the None entry uses Undefined, and every other entry is ProcessError
        /// or UserError. Get(int) gives ProcessError to every unknown number, so this value alone
        /// does not show whether the code was found in the table.
        /// </summary>
        public ErrorCategory Category { get; }
        /// <summary>
        /// Values used in the table are L0_NoError, L1_Warning, L2_ChannelStop,
        /// L3_ChannelStopAndClear, L4_Halt, L5_QuickStop, L6_Shutdown and LX_UserDef. Get(int)
        /// assigns L1_Warning to every unknown number, so the level alone cannot tell a known
        /// warning from an unknown code.
        /// </summary>
        public ErrorLevel Level { get; }
        /// <summary>
        /// Resource text from McxErrorMessages, fixed when the type is initialized, or "Error "
        /// plus the padded number for unknown codes. Two entries can share one key: both
        /// AxisWorkspaceNonLinear entries use McxError_01505, so their text is the same even though
        /// their levels differ.
        /// </summary>
        public string Message { get; }


        #endregion Public properties

        /// <summary>
        /// Only Undefined has an explicit value. Each later member takes the value before it plus
        /// one, so ProcessError is 0, UserError is 1 and Fault is 2. The default of any
        /// ErrorCategory field is therefore 0, which reads as ProcessError, not Undefined.
        /// Reordering these members would change their numbers, and any code that stores or
        /// compares the numbers would then read them differently.
        /// </summary>
        public enum ErrorCategory
        {
            /// <summary>
            /// Set to -1 so that it differs from the zero default. In the table, only the
            /// McxError.None entry uses it.
            /// </summary>
            Undefined = -1,
            /// <summary>
            /// Value 0 through implicit numbering, which makes it default(ErrorCategory). Get(int)
            /// also gives it to every number that no McxError member names.
            /// </summary>
            ProcessError,
            /// <summary>
            /// Value 1. Every L0_NoError entry in the table's tail carries it, and so do the
            /// Injected_Error entries at every level.
            /// </summary>
            UserError,
            /// <summary>
            /// What the MCX view models name a fault; no descriptor entry has it.
            /// </summary>
            Fault
        }


    }
}
