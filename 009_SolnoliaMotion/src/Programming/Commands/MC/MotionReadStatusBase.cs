/*
 * Produces a boolean status expression for a read-status wizard command, with no semicolon or
 * newline, from two labels: StatusGroupLabelNumber selects a group and StatusLabelNumber an entry
 * in it. Three groups are handled in code: target window, drive error and drive warning. Every
 * other pair is looked up in the static two-level ReadStatusMap, whose format strings take Name as
 * {0}. The map is filled once by the static constructor and shared by all subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC
{
    internal abstract class MotionReadStatusBase : MotionCommandBase
    {
        /// <summary>
        /// The outer key is the group label and the inner key the status label. The same inner
        /// number can appear in several groups with different texts, as 82209 does under 82201 and
        /// 82210.
        /// </summary>
        protected static readonly Dictionary<int, Dictionary<int, string>> ReadStatusMap;
        /// <summary>
        /// Runs once before the type is first used. Adding a key twice at either level makes Add
        /// throw, and the type then fails to initialize, so new entries need unused keys.
        /// </summary>
        static MotionReadStatusBase()
        {
            ReadStatusMap = new Dictionary<int, Dictionary<int, string>>();

            var action = new Dictionary<int, string>
            {
                { 82202, "{0}.State.OperatingMode.IsInErrorMode" },
                { 82203, "{0}.State.OperatingMode.IsInNormalMode" },
                { 82204, "{0}.State.OperatingMode.IsInBufferedMode" },
                { 82206, "{0}.State.OperatingMode.IsInExternalMode" },
                { 82209, "{0}.State.OperatingMode.IsInInactiveMode" }
            };
            // The action variable is reassigned to a new dictionary for each group rather than
            // cleared, so every group keeps its own entries.
            ReadStatusMap.Add(82201, action);

            action = new Dictionary<int, string>
            {
                { 63019, "{0}.State.IsRunning" },
                { 63027, "{0}.State.IsEnabled" },
                { 82209, "{0}.State.IsInactive" },
                { 82211, "{0}.State.IsDisabled" },
                { 82212, "{0}.State.IsSuspended" },
                { 82213, "{0}.State.IsEnabledError" },
                { 82214, "{0}.State.IsDisabledError" },
            };
            ReadStatusMap.Add(82210, action);

            action = new Dictionary<int, string>
            {
                { 82221, "{0}.State.TypeOfMotion.IsMovePtp" },
                { 82222, "{0}.State.TypeOfMotion.IsMoveVelocity" },
                { 82223, "{0}.State.TypeOfMotion.IsMoveHome" },
                { 82227, "{0}.State.TypeOfMotion.IsMoveNone" },
                { 82228, "{0}.State.TypeOfMotion.IsMovePtpSuperPose" },
                { 82229, "{0}.State.TypeOfMotion.IsMoveVelocitySuperPose" },
                { 82332, "{0}.State.TypeOfMotion.IsMoveCoupling" },
                { 82333, "{0}.State.TypeOfMotion.IsMoveCoupled" },
                { 82334, "{0}.State.TypeOfMotion.IsMoveDecoupling" },
                { 82331, "{0}.State.TypeOfMotion.IsMoveDecoupled" }
            };
            ReadStatusMap.Add(82220, action);

            action = new Dictionary<int, string>
            {
                { 63001, "{0}.Mechanism.Slope.IsStopped" },
                { 63008, "{0}.Mechanism.Slope.IsAtConstantSpeed" },
                { 63009, "{0}.Mechanism.Slope.IsAccelerating" },
                { 63010, "{0}.Mechanism.Slope.IsDecelerating" },
            };
            ReadStatusMap.Add(82230, action);

            action = new Dictionary<int, string>
            {
                { 63000, "{0}.MoveHome.IsReferenceSet" },
                { 82241, "{0}.MoveHome.ReferenceState == MCReferenceStates.NoReference" },
                { 82242, "{0}.MoveHome.IsReferenceRunStarted" },
                { 82243, "{0}.MoveHome.IsSwitchFound" },
                { 82244, "{0}.MoveHome.IsReferenceFound" }
            };
            ReadStatusMap.Add(82240, action);

            action = new Dictionary<int, string>
            {
                { 82211, "{0}.Drive.Control.State == ControlStates.Disabled" },
                { 82251, "{0}.Drive.Control.State == ControlStates.Current" },
                { 82252, "{0}.Drive.Control.State == ControlStates.Speed" },
                { 82253, "{0}.Drive.Control.State == ControlStates.Position" }
            };
            ReadStatusMap.Add(82250, action);

            action = new Dictionary<int, string>
            {
                { 8521, "{0}.Drive.IO.IsHWLimitSwitchMinActive" },
                { 8522, "{0}.Drive.IO.IsHWLimitSwitchMaxActive" },
                { 8523, "{0}.Drive.IO.IsReferenceSwitchActive" }
            };
            ReadStatusMap.Add(82260, action);

            action = new Dictionary<int, string>
            {
                { 82331, "{0}.State.Techno.IsDecoupled" },
                { 82332, "{0}.State.Techno.IsCoupling" },
                { 82333, "{0}.State.Techno.IsCoupled" },
                { 82334, "{0}.State.Techno.IsDecoupling" },
                { 82335, "{0}.State.Techno.SyncState == MCSyncStates(2)" }
            };
            ReadStatusMap.Add(82330, action);

            action = new Dictionary<int, string>
            {
                { 63014, "{0}.Drive.IO.IsPulseEnabled" },
                { 63015, "{0}.State.IsEnabled" },
                { 63026, "{0}.Drive.IsReadyForOperation" }
            };
            ReadStatusMap.Add(10020, action);
        }

        protected MotionReadStatusBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            var wizParam = WizardCommand.Parameters;
            StringBuilder sb = new StringBuilder();
            // Both labels default to -1; a group of -1 reaches the default branch, where the map
            // lookup fails.
            int statusGroupLabelNr = GetIntParameter(wizParam, "StatusGroupLabelNumber", -1);
            int statusLabelNr = GetIntParameter(wizParam, "StatusLabelNumber", -1);

            switch (statusGroupLabelNr)
            {
                case 63002:
                    // The status label is not read in this branch.
                    sb.Append(string.Format("{0}.IsInTargetWindow", Name));
                    break;

                case 82001:
                    // Only the last two decimal digits of the status label are kept; for example,
                    // 82123 gives "23". The value is stored under a helper key so that
                    // ParameterList can read it as an ErrorTypes entry like any wizard value.
                    // Adding to wizParam works because Parameters returns a new dictionary on each
                    // read.
                    wizParam.Add("_ErrorNumber", Convert.ToString(statusLabelNr % 100));
                    ParameterList errorParam = new ParameterList();
                    errorParam.Add("ErrorTypes", "_ErrorNumber", wizParam, "-1");
                    sb.Append(string.Format("{0}.Diagnostics.Drive.IsErrorPending({1})", Name, errorParam));
                    break;

                case 82003:
                    // Same scheme as the error branch, feeding WarningTypes from _WarningNumber.
                    wizParam.Add("_WarningNumber", Convert.ToString(statusLabelNr % 100));
                    ParameterList warningParam = new ParameterList();
                    warningParam.Add("WarningTypes", "_WarningNumber", wizParam, "-1");
                    sb.Append(string.Format("{0}.Diagnostics.Drive.IsWarningPending({1})", Name, warningParam));
                    break;

                default:
                    // For group 82210, status 63027 and Name "Axis1", this yields
                    // "Axis1.State.IsEnabled". A group or status label missing from the map makes
                    // the indexer throw KeyNotFoundException.
                    sb.Append(string.Format(ReadStatusMap[statusGroupLabelNr][statusLabelNr], Name));
                    break;
            }

            return sb.ToString();
        }
    }
}
