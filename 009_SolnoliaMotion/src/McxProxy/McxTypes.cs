/*
 * Builds a static lookup table from every McxLoggerMessageID to its message text in
 * McxLoggerMessages, and provides a standalone helper that escapes text for XML. The static field
 * initializer fills the table, and then the static constructor runs CheckConsistency, which
 * compares the enum's values against the table's keys. EscapeXml does not use the table and keeps
 * no state, so it can be called at any time. Comment lines inside the table, such as MC_AXIS,
 * MC_GEO and SM_CAMMAN, group the IDs by area. Two exceptions are an unlabelled block near the top
 * and Undefined at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solnolia.Motion.Properties;

namespace Solnolia.Motion.McxProxy
{
    /// <summary>
    /// Every member declared here is static, so the class is used through its type name. The
    /// collection initializer of logMessagesMap calls Add once per entry, so a key listed twice
    /// would throw ArgumentException during type initialization. The caller would then see
    /// TypeInitializationException on its first use of any McxTypes member, and the type would stay
    /// unusable for the rest of the process. Reading an ID that has no entry through the indexer
    /// throws KeyNotFoundException, while TryGetValue returns false instead. Undefined maps to
    /// String.Empty rather than to a resource string. The readonly modifier fixes only the
    /// reference, so entries can still be added or removed.
    /// </summary>
    internal class McxTypes
    {
        /// <summary>
        /// Logger messages IDs string mapping
        /// </summary>
        public static readonly Dictionary<McxLoggerMessageID, string> logMessagesMap = new Dictionary<McxLoggerMessageID, string>()
        {
	        { McxLoggerMessageID.MC_000, McxLoggerMessages.MC_000 },
            { McxLoggerMessageID.MC_001, McxLoggerMessages.MC_001 },
            { McxLoggerMessageID.MC_002, McxLoggerMessages.MC_002 },
            { McxLoggerMessageID.MC_003, McxLoggerMessages.MC_003 },
            { McxLoggerMessageID.MC_004, McxLoggerMessages.MC_004 },
            { McxLoggerMessageID.MC_005, McxLoggerMessages.MC_005 },
            { McxLoggerMessageID.MC_006, McxLoggerMessages.MC_006 },
            { McxLoggerMessageID.MC_007, McxLoggerMessages.MC_007 },
            { McxLoggerMessageID.MC_008, McxLoggerMessages.MC_008 },
            { McxLoggerMessageID.MC_009, McxLoggerMessages.MC_009 },
            { McxLoggerMessageID.MC_010, McxLoggerMessages.MC_010 },
            { McxLoggerMessageID.MC_011, McxLoggerMessages.MC_011 },
            { McxLoggerMessageID.MC_012, McxLoggerMessages.MC_012 },
            { McxLoggerMessageID.MC_013, McxLoggerMessages.MC_013 },
            { McxLoggerMessageID.MC_014, McxLoggerMessages.MC_014 },
            { McxLoggerMessageID.MC_015, McxLoggerMessages.MC_015 },
            { McxLoggerMessageID.MC_016, McxLoggerMessages.MC_016 },
            { McxLoggerMessageID.MC_017, McxLoggerMessages.MC_017 },
            { McxLoggerMessageID.MC_018, McxLoggerMessages.MC_018 },
            { McxLoggerMessageID.MC_019, McxLoggerMessages.MC_019 },
            { McxLoggerMessageID.MC_020, McxLoggerMessages.MC_020 },
            { McxLoggerMessageID.MC_021, McxLoggerMessages.MC_021 },
            { McxLoggerMessageID.MC_022, McxLoggerMessages.MC_022 },
            { McxLoggerMessageID.MC_023, McxLoggerMessages.MC_023 },
            { McxLoggerMessageID.MC_024, McxLoggerMessages.MC_024 },

            { McxLoggerMessageID.MC_030, McxLoggerMessages.MC_030 },
            { McxLoggerMessageID.MC_031, McxLoggerMessages.MC_031 },
            { McxLoggerMessageID.MC_033, McxLoggerMessages.MC_033 },
            { McxLoggerMessageID.MC_034, McxLoggerMessages.MC_034 },
            { McxLoggerMessageID.MC_040, McxLoggerMessages.MC_040 },
            { McxLoggerMessageID.MC_041, McxLoggerMessages.MC_041 },
            { McxLoggerMessageID.MC_042, McxLoggerMessages.MC_042 },
            { McxLoggerMessageID.MC_043, McxLoggerMessages.MC_043 },
            { McxLoggerMessageID.MC_046, McxLoggerMessages.MC_046 },
            { McxLoggerMessageID.MC_047, McxLoggerMessages.MC_047 },
            { McxLoggerMessageID.MC_048, McxLoggerMessages.MC_048 },
            { McxLoggerMessageID.MC_050, McxLoggerMessages.MC_050 },
            { McxLoggerMessageID.MC_051, McxLoggerMessages.MC_051 },
            { McxLoggerMessageID.MC_052, McxLoggerMessages.MC_052 },
            { McxLoggerMessageID.MC_053, McxLoggerMessages.MC_053 },
            { McxLoggerMessageID.MC_054, McxLoggerMessages.MC_054 },
            { McxLoggerMessageID.MC_055, McxLoggerMessages.MC_055 },
            { McxLoggerMessageID.MC_056, McxLoggerMessages.MC_056 },
            { McxLoggerMessageID.MC_057, McxLoggerMessages.MC_057 },
            { McxLoggerMessageID.MC_070, McxLoggerMessages.MC_070 },
            { McxLoggerMessageID.MC_071, McxLoggerMessages.MC_071 },
            { McxLoggerMessageID.MC_072, McxLoggerMessages.MC_072 },
            { McxLoggerMessageID.MC_073, McxLoggerMessages.MC_073 },
            { McxLoggerMessageID.MC_074, McxLoggerMessages.MC_074 },
            { McxLoggerMessageID.MC_080, McxLoggerMessages.MC_080 },
            { McxLoggerMessageID.MC_081, McxLoggerMessages.MC_081 },
            { McxLoggerMessageID.MC_082, McxLoggerMessages.MC_082 },
            { McxLoggerMessageID.MC_083, McxLoggerMessages.MC_083 },
            { McxLoggerMessageID.MC_084, McxLoggerMessages.MC_084 },
            { McxLoggerMessageID.MC_090, McxLoggerMessages.MC_090 },
            { McxLoggerMessageID.MC_091, McxLoggerMessages.MC_091 },
            { McxLoggerMessageID.MC_092, McxLoggerMessages.MC_092 },
            { McxLoggerMessageID.MC_093, McxLoggerMessages.MC_093 },

            { McxLoggerMessageID.MC_100, McxLoggerMessages.MC_100 },
            { McxLoggerMessageID.MC_101, McxLoggerMessages.MC_101 },
            { McxLoggerMessageID.MC_102, McxLoggerMessages.MC_102 },
            { McxLoggerMessageID.MC_103, McxLoggerMessages.MC_103 },

            { McxLoggerMessageID.MC_110, McxLoggerMessages.MC_110 },
            { McxLoggerMessageID.MC_111, McxLoggerMessages.MC_111 },
            { McxLoggerMessageID.MC_112, McxLoggerMessages.MC_112 },
            { McxLoggerMessageID.MC_113, McxLoggerMessages.MC_113 },
            { McxLoggerMessageID.MC_114, McxLoggerMessages.MC_114 },
            { McxLoggerMessageID.MC_118, McxLoggerMessages.MC_118 },

            { McxLoggerMessageID.None, McxLoggerMessages.None },
            { McxLoggerMessageID.McxVersion, McxLoggerMessages.McxVersion },
            { McxLoggerMessageID.McxInitializing, McxLoggerMessages.McxInitializing },
            { McxLoggerMessageID.McxInitializationFailed, McxLoggerMessages.McxInitializationFailed },
            { McxLoggerMessageID.McxCannotClearErrors, McxLoggerMessages.McxCannotClearErrors },
            { McxLoggerMessageID.McxPreOperational, McxLoggerMessages.McxPreOperational },
            { McxLoggerMessageID.McxOperational, McxLoggerMessages.McxOperational },
            { McxLoggerMessageID.ReadingIniFile, McxLoggerMessages.ReadingIniFile },
            { McxLoggerMessageID.RemanentStorageNotEnabled, McxLoggerMessages.RemanentStorageNotEnabled },
            { McxLoggerMessageID.ResettingMcx, McxLoggerMessages.ResettingMcx },
            { McxLoggerMessageID.ResetMcxSuccessful, McxLoggerMessages.ResetMcxSuccessful },

	        // MC_AXIS
            { McxLoggerMessageID.ArgumentOnly, McxLoggerMessages.ArgumentOnly },
            { McxLoggerMessageID.Error, McxLoggerMessages.Error },
            { McxLoggerMessageID.ParValOutOfRange, McxLoggerMessages.ParValOutOfRange },
            { McxLoggerMessageID.Par3DValOutOfRange, McxLoggerMessages.Par3DValOutOfRange },
            { McxLoggerMessageID.ReadIntInvalidParameter, McxLoggerMessages.ReadIntInvalidParameter },
            { McxLoggerMessageID.ReadIntInvalidIndexedParameter, McxLoggerMessages.ReadIntInvalidIndexedParameter },
            { McxLoggerMessageID.ReadIntInvalidIndex, McxLoggerMessages.ReadIntInvalidIndex },
            { McxLoggerMessageID.ReadDoubleInvalidParameter, McxLoggerMessages.ReadDoubleInvalidParameter },
            { McxLoggerMessageID.ReadDoubleInvalidIndexedParameter, McxLoggerMessages.ReadDoubleInvalidIndexedParameter },
            { McxLoggerMessageID.ReadDoubleInvalidIndex, McxLoggerMessages.ReadDoubleInvalidIndex },
            { McxLoggerMessageID.ReadPos3DInvalidParameter, McxLoggerMessages.ReadPos3DInvalidParameter },
            { McxLoggerMessageID.ReadOri3DInvalidParameter, McxLoggerMessages.ReadOri3DInvalidParameter },
            { McxLoggerMessageID.WriteIntInvalidParameter, McxLoggerMessages.WriteIntInvalidParameter },
            { McxLoggerMessageID.WriteDoubleInvalidParameter, McxLoggerMessages.WriteDoubleInvalidParameter },
            { McxLoggerMessageID.WriteIntUnsupportedParameter, McxLoggerMessages.WriteIntUnsupportedParameter },
            { McxLoggerMessageID.WriteDoubleUnsupportedParameter, McxLoggerMessages.WriteDoubleUnsupportedParameter },
            { McxLoggerMessageID.WritePos3DInvalidParameter, McxLoggerMessages.WritePos3DInvalidParameter },
            { McxLoggerMessageID.WriteOri3DInvalidParameter, McxLoggerMessages.WriteOri3DInvalidParameter },
            { McxLoggerMessageID.ExecutingCommand, McxLoggerMessages.ExecutingCommand },
            { McxLoggerMessageID.ExecutingCommandFailed, McxLoggerMessages.ExecutingCommandFailed },
            { McxLoggerMessageID.ExecutingCommandWithParams, McxLoggerMessages.ExecutingCommandWithParams },
            { McxLoggerMessageID.NvRamNotEnabled, McxLoggerMessages.NvRamNotEnabled },
            { McxLoggerMessageID.ParValOutOfRangeX, McxLoggerMessages.ParValOutOfRangeX },
            { McxLoggerMessageID.Par3DValOutOfRangeX, McxLoggerMessages.Par3DValOutOfRangeX },
            { McxLoggerMessageID.WildcardNotAllowed, McxLoggerMessages.WildcardNotAllowed },
            { McxLoggerMessageID.CannotSuspendTypeOfMotion, McxLoggerMessages.CannotSuspendTypeOfMotion },

            { McxLoggerMessageID.UserParamHelperCommit, McxLoggerMessages.UserParamHelperCommit },
            { McxLoggerMessageID.IndexedUserParamHelperCommit, McxLoggerMessages.IndexedUserParamHelperCommit },
            { McxLoggerMessageID.IllegalOsciParameter, McxLoggerMessages.IllegalOsciParameter },
            { McxLoggerMessageID.IllegalOsciDataType, McxLoggerMessages.IllegalOsciDataType },
            { McxLoggerMessageID.AxisJobProcessor, McxLoggerMessages.AxisJobProcessor },
            { McxLoggerMessageID.AxisPosUpper, McxLoggerMessages.AxisPosUpper },
            { McxLoggerMessageID.AxisPosLower, McxLoggerMessages.AxisPosLower },
            { McxLoggerMessageID.AxisPosActLowerUpper, McxLoggerMessages.AxisPosActLowerUpper },
            { McxLoggerMessageID.AxisPosLowerUpper, McxLoggerMessages.AxisPosLowerUpper },
            { McxLoggerMessageID.AxisKinematicsCrank, McxLoggerMessages.AxisKinematicsCrank },
            { McxLoggerMessageID.AxisKinematicsPiston, McxLoggerMessages.AxisKinematicsPiston },
            { McxLoggerMessageID.AxisPutJob, McxLoggerMessages.AxisPutJob },
            { McxLoggerMessageID.AxisAlreadyEngaged, McxLoggerMessages.AxisAlreadyEngaged },
            { McxLoggerMessageID.PositionNotInRange, McxLoggerMessages.PositionNotInRange },
            { McxLoggerMessageID.WriteParameterNotAllowed, McxLoggerMessages.WriteParameterNotAllowed },
            { McxLoggerMessageID.ValueAdjusted, McxLoggerMessages.ValueAdjusted },
            { McxLoggerMessageID.ValueAdjustedDetails, McxLoggerMessages.ValueAdjustedDetails },
            { McxLoggerMessageID.PosUpperGreaterPosLower, McxLoggerMessages.PosUpperGreaterPosLower },
            { McxLoggerMessageID.CouplingFollowerInvalid, McxLoggerMessages.CouplingFollowerInvalid },
            { McxLoggerMessageID.CouplingFollowerPresent, McxLoggerMessages.CouplingFollowerPresent },
            { McxLoggerMessageID.CouplingFollowerMaxNum, McxLoggerMessages.CouplingFollowerMaxNum },
            { McxLoggerMessageID.CouplingFollowerNotFound, McxLoggerMessages.CouplingFollowerNotFound },
            { McxLoggerMessageID.CouplingFollowerExternal, McxLoggerMessages.CouplingFollowerExternal },
            { McxLoggerMessageID.AxisWorkspaceNonLinear, McxLoggerMessages.AxisWorkspaceNonLinear },
            { McxLoggerMessageID.AxisMaxSpeed, McxLoggerMessages.AxisMaxSpeed },
            { McxLoggerMessageID.AxisMaxAcc, McxLoggerMessages.AxisMaxAcc },
            { McxLoggerMessageID.GantryFollowerInvalid, McxLoggerMessages.GantryFollowerInvalid },
            { McxLoggerMessageID.GantryFollowerPresent, McxLoggerMessages.GantryFollowerPresent },
            { McxLoggerMessageID.GantryFollowerMaxNum, McxLoggerMessages.GantryFollowerMaxNum },
            { McxLoggerMessageID.GantryFollowerNotFound, McxLoggerMessages.GantryFollowerNotFound },
            { McxLoggerMessageID.GantryFollowerExternal, McxLoggerMessages.GantryFollowerExternal },
            { McxLoggerMessageID.GantryActivateDeactivate, McxLoggerMessages.GantryActivateDeactivate },
            { McxLoggerMessageID.TouchprobeInvalidConfig_1, McxLoggerMessages.TouchprobeInvalidConfig_1 },
            { McxLoggerMessageID.TouchprobeInvalidConfig_2, McxLoggerMessages.TouchprobeInvalidConfig_2 },
            { McxLoggerMessageID.TouchprobeInvalidConfig_3, McxLoggerMessages.TouchprobeInvalidConfig_3 },
            { McxLoggerMessageID.TouchprobeInvalidConfig_4, McxLoggerMessages.TouchprobeInvalidConfig_4 },

	        // MC_GEO
            { McxLoggerMessageID.GeoWorkspacePosLimit_X, McxLoggerMessages.GeoWorkspacePosLimit_X },
            { McxLoggerMessageID.GeoWorkspacePosLimit_Y, McxLoggerMessages.GeoWorkspacePosLimit_Y },
            { McxLoggerMessageID.GeoWorkspacePosLimit_Z, McxLoggerMessages.GeoWorkspacePosLimit_Z },
            { McxLoggerMessageID.GeoWorkspaceOriLimit_U, McxLoggerMessages.GeoWorkspaceOriLimit_U },
            { McxLoggerMessageID.GeoWorkspaceOriLimit_V, McxLoggerMessages.GeoWorkspaceOriLimit_V },
            { McxLoggerMessageID.GeoWorkspaceOriLimit_W, McxLoggerMessages.GeoWorkspaceOriLimit_W },
            { McxLoggerMessageID.GeoEnable, McxLoggerMessages.GeoEnable },
            { McxLoggerMessageID.ActivateFailed, McxLoggerMessages.ActivateFailed },
            { McxLoggerMessageID.GeoConfigKinematics, McxLoggerMessages.GeoConfigKinematics },
            { McxLoggerMessageID.GeoSetSingularityDistance, McxLoggerMessages.GeoSetSingularityDistance },

            { McxLoggerMessageID.GeoPutMovePtpJob, McxLoggerMessages.GeoPutMovePtpJob },

            { McxLoggerMessageID.GeoPutCoupleJobAxisId, McxLoggerMessages.GeoPutCoupleJobAxisId },

            { McxLoggerMessageID.GeoSyncAxisId, McxLoggerMessages.GeoSyncAxisId },
            { McxLoggerMessageID.GeoSyncAxisExternal, McxLoggerMessages.GeoSyncAxisExternal },
            { McxLoggerMessageID.GeoSyncAxisOpState, McxLoggerMessages.GeoSyncAxisOpState },
            { McxLoggerMessageID.GeoSyncAxisOpMode, McxLoggerMessages.GeoSyncAxisOpMode },
            { McxLoggerMessageID.GeoSyncAxisAdded, McxLoggerMessages.GeoSyncAxisAdded },
            { McxLoggerMessageID.GeoSyncAxisRemoveNoAxis, McxLoggerMessages.GeoSyncAxisRemoveNoAxis },
            { McxLoggerMessageID.GeoSyncAxisStartNoAxis, McxLoggerMessages.GeoSyncAxisStartNoAxis },
            { McxLoggerMessageID.GeoSyncAxisStartTargetPos, McxLoggerMessages.GeoSyncAxisStartTargetPos },

	        // IPO copyOf MC_GEO
            { McxLoggerMessageID.GeoMoveCircle2DTargetOri, McxLoggerMessages.GeoMoveCircle2DTargetOri },
            { McxLoggerMessageID.GeoMoveCircle2DCenterPoint, McxLoggerMessages.GeoMoveCircle2DCenterPoint },
            { McxLoggerMessageID.GeoCmd2Pars, McxLoggerMessages.GeoCmd2Pars },
            { McxLoggerMessageID.GeoSplineNode, McxLoggerMessages.GeoSplineNode },
            { McxLoggerMessageID.GeoSplineNodes, McxLoggerMessages.GeoSplineNodes },
            { McxLoggerMessageID.GeoPosOri, McxLoggerMessages.GeoPosOri },
            { McxLoggerMessageID.UcsDetails, McxLoggerMessages.UcsDetails },
            { McxLoggerMessageID.ReducedSmoothingDistance, McxLoggerMessages.ReducedSmoothingDistance },
            { McxLoggerMessageID.MoveCoupleCircularRadius, McxLoggerMessages.MoveCoupleCircularRadius },
            { McxLoggerMessageID.GeoUnsupportedFunction, McxLoggerMessages.GeoUnsupportedFunction },
            { McxLoggerMessageID.MoveHaltPathMotion, McxLoggerMessages.MoveHaltPathMotion },
            { McxLoggerMessageID.SuspendPathMotion, McxLoggerMessages.SuspendPathMotion },
            { McxLoggerMessageID.BufferSuspendPathMotion, McxLoggerMessages.BufferSuspendPathMotion },
            { McxLoggerMessageID.IpoPathStart, McxLoggerMessages.IpoPathStart },
            { McxLoggerMessageID.IpoPrepBuffer, McxLoggerMessages.IpoPrepBuffer },
            { McxLoggerMessageID.IpoJobBuffer, McxLoggerMessages.IpoJobBuffer },

            // MC_TECHNO
            { McxLoggerMessageID.TechnoFollowerInvalid, McxLoggerMessages.TechnoFollowerInvalid },
            { McxLoggerMessageID.TechnoCamFollowersOnly, McxLoggerMessages.TechnoCamFollowersOnly },
            { McxLoggerMessageID.TechnoGearFollowersOnly, McxLoggerMessages.TechnoGearFollowersOnly },
            { McxLoggerMessageID.TechnoAddMemberInProgress, McxLoggerMessages.TechnoAddMemberInProgress },
            { McxLoggerMessageID.TechnoFollowerSuperposeHalted, McxLoggerMessages.TechnoFollowerSuperposeHalted },
            { McxLoggerMessageID.TechnoFollowerGearFactorZero, McxLoggerMessages.TechnoFollowerGearFactorZero },
            { McxLoggerMessageID.TechnoTooManyFollowers, McxLoggerMessages.TechnoTooManyFollowers },

	        // COM_INTERFACE
            { McxLoggerMessageID.AsyncCommandPending, McxLoggerMessages.AsyncCommandPending },
            { McxLoggerMessageID.CmdNotAllowedInOpMode, McxLoggerMessages.CmdNotAllowedInOpMode },
            { McxLoggerMessageID.CmdNotAllowedInOpState, McxLoggerMessages.CmdNotAllowedInOpState },
            { McxLoggerMessageID.ClearErrorsErrorReaction, McxLoggerMessages.ClearErrorsErrorReaction },
            { McxLoggerMessageID.CmdOnlyAllowedIfCurrentJob, McxLoggerMessages.CmdOnlyAllowedIfCurrentJob },
            { McxLoggerMessageID.CamId, McxLoggerMessages.CamId },
            { McxLoggerMessageID.MasterId, McxLoggerMessages.MasterId },
            { McxLoggerMessageID.MemberIdx, McxLoggerMessages.MemberIdx },
            { McxLoggerMessageID.CommandValueNotInInterval, McxLoggerMessages.CommandValueNotInInterval },
            { McxLoggerMessageID.CommandSyncState, McxLoggerMessages.CommandSyncState },
	        // SM_STATEMACHINE
            { McxLoggerMessageID.StateMachineInvalidState, McxLoggerMessages.StateMachineInvalidState },
	        // SM_NETMAN
            { McxLoggerMessageID.GroupMemberError, McxLoggerMessages.GroupMemberError },
            { McxLoggerMessageID.ResetRefused, McxLoggerMessages.ResetRefused },
            { McxLoggerMessageID.NoAxisWithId, McxLoggerMessages.NoAxisWithId },
            { McxLoggerMessageID.NoTechnoWithId, McxLoggerMessages.NoTechnoWithId },
            { McxLoggerMessageID.NoGeoWithId, McxLoggerMessages.NoGeoWithId },
            { McxLoggerMessageID.CycleExecTime, McxLoggerMessages.CycleExecTime },
            { McxLoggerMessageID.DynObjects, McxLoggerMessages.DynObjects },
	        // SM_CAMMAN
            { McxLoggerMessageID.CamCreate, McxLoggerMessages.CamCreate },
            { McxLoggerMessageID.CamDefineSegment, McxLoggerMessages.CamDefineSegment },
            { McxLoggerMessageID.CamAnalyseSegment, McxLoggerMessages.CamAnalyseSegment },
            { McxLoggerMessageID.CamAnalyseSegmentDerivates, McxLoggerMessages.CamAnalyseSegmentDerivates },
            { McxLoggerMessageID.CamEvaluate, McxLoggerMessages.CamEvaluate },
            { McxLoggerMessageID.CamReadSegment, McxLoggerMessages.CamReadSegment },
            { McxLoggerMessageID.CamRedefinition, McxLoggerMessages.CamRedefinition },

	        // MC_SETUP
            { McxLoggerMessageID.MaxNumAxes, McxLoggerMessages.MaxNumAxes },
            { McxLoggerMessageID.AxisLicenses, McxLoggerMessages.AxisLicenses },
            { McxLoggerMessageID.MaxNumTechnos, McxLoggerMessages.MaxNumTechnos },
            { McxLoggerMessageID.TechnoLicenses, McxLoggerMessages.TechnoLicenses },
            { McxLoggerMessageID.MaxNumGeos, McxLoggerMessages.MaxNumGeos },
            { McxLoggerMessageID.GeoLicenses, McxLoggerMessages.GeoLicenses },

	        // SETUP
            { McxLoggerMessageID.DriveNotReadyReasons, McxLoggerMessages.DriveNotReadyReasons },

			{ McxLoggerMessageID.Undefined, String.Empty }
        };

        /// <summary>
        /// An explicit static constructor makes the runtime run this body exactly once. It runs
        /// before the first access to any static member of McxTypes, including logMessagesMap and
        /// EscapeXml. C# runs static field initializers before the static constructor body. That
        /// order guarantees logMessagesMap already holds every entry when CheckConsistency reads
        /// its keys. If the table were instead filled inside this constructor, the filling would
        /// have to come before the call. Otherwise CheckConsistency would see an empty dictionary,
        /// and every enum value would look unmapped.
        /// </summary>
        static McxTypes()
        {
            // The runtime holds a type-initialization lock while this runs. Another thread that
            // touches McxTypes at the same moment waits until the check and the table are
            // finished, so no thread sees the map half built. Later uses of the type skip this
            // step entirely.
            CheckConsistency();
        }

        /// <summary>
        /// Replaces the five characters that XML predefines entities for (&amp;, ', ", &gt; and
        /// &lt;) with those entities, and leaves every other character as it is. Worked example:
        /// the input Tom &amp; "Jerry" &lt;1&gt; becomes Tom &amp;amp; &amp;quot;Jerry&amp;quot;
        /// &amp;lt;1&amp;gt;. Input that is already escaped gets escaped again: &amp;lt; becomes
        /// &amp;amp;lt;. Callers should therefore pass raw text, and pass it through this method
        /// only once.
        /// </summary>
        public static string EscapeXml(string s)
        {
            // Strings are immutable, so each Replace below produces a new string, assigned back to
            // toxml. The caller's original s is never changed.
            string toxml = s;
            // Null and empty input skip all five replacements. Null comes back as null, not as an
            // empty string, and "" comes back as "". Code that inserts the result into XML has to
            // handle a null return itself.
            if (!string.IsNullOrEmpty(toxml))
            {
                // replace literal values with entities
                toxml = toxml.Replace("&", "&amp;");
                // The ampersand must be replaced before any other character. Every entity added
                // later starts with "&", and replacing "&" afterwards would escape those entities
                // a second time. For example, "a<b" correctly becomes "a&lt;b". With the ampersand
                // step moved last it would become "a&amp;lt;b". The order of the remaining four
                // replacements does not matter, because none of their entities contains an
                // apostrophe, a quote, "<" or ">".
                toxml = toxml.Replace("'", "&apos;");
                // Turns the double quote into &quot;, so the result can sit inside a double-quoted
                // attribute value. The apostrophe step just above covers single-quoted attributes
                // in the same way. Example: say "hi" becomes say &quot;hi&quot;.
                toxml = toxml.Replace("\"", "&quot;");
                // Turns the greater-than sign into &gt;. For example, a>b becomes a&gt;b, and ]]>
                // becomes ]]&gt;, so the text can no longer close a CDATA section.
                toxml = toxml.Replace(">", "&gt;");
                // Turns the less-than sign, which would otherwise start a tag, into &lt;. Example:
                // 1<2 becomes 1&lt;2. Each Replace call scans the whole string with an ordinal,
                // case-sensitive match, so the method makes five full passes over the text.
                toxml = toxml.Replace("<", "&lt;");
            }
            // Returns null or "" unchanged for those inputs. Any other input comes back with the
            // five characters escaped, and text that contains none of them comes back with the
            // same content.
            return toxml;
        }

        // check at startup whether all ids are present in map
        private static void CheckConsistency()
        {
            // Enum.GetValues returns the declared values of McxLoggerMessageID as an untyped
            // array, sorted by their underlying numeric value rather than by declaration order.
            // OfType casts each element back to the enum type. The values end up in a new, mutable
            // List, which RemoveAll below can shrink in place.
            var messageIds = new List<McxLoggerMessageID>(Enum.GetValues(typeof(McxLoggerMessageID)).OfType<McxLoggerMessageID>().ToList());
            // Removes every ID that has an entry in logMessagesMap. What remains in messageIds are
            // the enum values with no message text. For example, if a new member were added to
            // McxLoggerMessageID without a matching table entry, that member would be left in the
            // list. Keys.Contains goes to the dictionary's hashed key lookup, so this step costs
            // one lookup per enum value.
            messageIds.RemoveAll(e => logMessagesMap.Keys.Contains(e));
        }
    }
}
