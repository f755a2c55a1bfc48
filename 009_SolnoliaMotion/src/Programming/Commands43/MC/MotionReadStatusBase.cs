/*
 * Builds the text of a status query on the command's axis as a bare expression, for example
 * "Axis1.Slope.IsAccelerating". A static constructor fills ReadStatusMap once. It is a two-level
 * table that maps a status group label to a status label to a format string, where {0} takes the
 * axis Name. ToMotionAPI reads the group and status labels from the wizard parameters. It handles
 * three groups in code and looks every other pair up in the table.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43.MC
{
    /// <summary>
    /// Base class for MotionReadStatus classes.
    /// </summary>
    internal abstract class MotionReadStatusBase : MotionCommandBase
    {
        #region Fields

        /// <summary>
        /// For each status group, map a label number to an api code.
        /// </summary>
        protected static readonly Dictionary<int, Dictionary<int, string>> ReadStatusMap;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes static members of the <see cref="MotionReadStatusBase"/> class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA1810:Statische Konstruktoren initialisieren", Justification = "<Ausstehend>")]
        static MotionReadStatusBase()
        {
            // The outer key is the group label read from "StatusGroupLabelNumber" and the inner
            // key is the status label from "StatusLabelNumber". Each template goes through
            // string.Format, so any literal braces in a new entry must be doubled.
            ReadStatusMap = new Dictionary<int, Dictionary<int, string>>();

            // error mode
            Dictionary<int, string> errormodeMap = new Dictionary<int, string>()
            {
                { 82202, "{0}.Mode.IsInErrorMode" },
                { 82203, "{0}.Mode.IsInNormalMode" },
                { 82204, "{0}.Mode.IsInBufferedMode" },
                { 82206, "{0}.Mode.IsInExternalMode" },
                { 82209, "{0}.Mode.IsInInactiveMode" },
            };
            // Status labels are unique only within one group. 82209 appears here and again in the
            // state group with a different expression, so the group decides which text is
            // produced.
            ReadStatusMap.Add(82201, errormodeMap);

            // state
            Dictionary<int, string> stateMap = new Dictionary<int, string>()
            {
                { 63019, "{0}.State.IsRunning" },
                { 63027, "{0}.State.IsEnabled" },
                { 82209, "{0}.State.IsInactive" },
                { 82211, "{0}.State.IsDisabled" },
                { 82212, "{0}.State.IsSuspended" },
                { 82213, "{0}.State.IsEnabledError" },
                { 82214, "{0}.State.IsDisabledError" },
            };
            ReadStatusMap.Add(82210, stateMap);

            // type of motion
            Dictionary<int, string> motionMap = new Dictionary<int, string>()
            {
                { 82221, "{0}.TypeOfMotion.IsMovePtp" },
                { 82222, "{0}.TypeOfMotion.IsMoveVelocity" },
                { 82223, "{0}.TypeOfMotion.IsMoveHome" },
                { 82227, "{0}.TypeOfMotion.IsMoveNone" },
                { 82228, "{0}.TypeOfMotion.IsMovePtpSuperPose" },
                { 82229, "{0}.TypeOfMotion.IsMoveVelocitySuperPose" },
                { 82332, "{0}.TypeOfMotion.IsMoveCoupling" },
                { 82333, "{0}.TypeOfMotion.IsMoveCoupled" },
                { 82334, "{0}.TypeOfMotion.IsMoveDecoupling" },
                { 82331, "{0}.TypeOfMotion.IsMoveDecoupled" },
                { 82350, "{0}.TypeOfMotion.IsMoveSynchronous" },
            };
            // 82331 to 82334 also occur in the coupling group. Under this group they format to
            // TypeOfMotion properties, and under 82330 they format to Coupling properties.
            ReadStatusMap.Add(82220, motionMap);

            // velocity profile
            Dictionary<int, string> profileMap = new Dictionary<int, string>()
            {
                { 63001, "{0}.Slope.IsStopped" },
                { 63008, "{0}.Slope.IsAtConstantSpeed" },
                { 63009, "{0}.Slope.IsAccelerating" },
                { 63010, "{0}.Slope.IsDecelerating" },
            };
            ReadStatusMap.Add(82230, profileMap);

            // reference state
            Dictionary<int, string> homeMap = new Dictionary<int, string>()
            {
                { 63000, "{0}.MoveHome.IsReferenceSet" },
                { 82241, "{0}.MoveHome.ReferenceState == MCReferenceStates.NoReference" },
                { 82242, "{0}.MoveHome.IsReferenceRunStarted" },
                { 82243, "{0}.MoveHome.IsSwitchFound" },
                { 82244, "{0}.MoveHome.IsReferenceFound" },
            };
            // Some entries are comparisons rather than properties; they are inserted unchanged, so
            // the produced expression keeps the comparison operator.
            ReadStatusMap.Add(82240, homeMap);

            // control mode
            Dictionary<int, string> controlMap = new Dictionary<int, string>()
            {
                { 82211, "{0}.Control.State == ControlStates.Disabled" }, // ModeGroup = 82210 (State)
                { 82251, "{0}.Control.State == ControlStates.Current" },
                { 82252, "{0}.Control.State == ControlStates.Speed" },
                { 82253, "{0}.Control.State == ControlStates.Position" },
            };
            // The 82211 entry reuses a label from the state group, where it formats to
            // State.IsDisabled; in this group it yields a Control.State comparison instead.
            ReadStatusMap.Add(82250, controlMap);

            // io
            Dictionary<int, string> ioMap = new Dictionary<int, string>()
            {
                { 8521, "{0}.IO.IsHWLimitSwitchMinActive" },
                { 8522, "{0}.IO.IsHWLimitSwitchMaxActive" },
                { 8523, "{0}.IO.IsReferenceSwitchActive" },
            };
            ReadStatusMap.Add(82260, ioMap);

            // coupling
            Dictionary<int, string> couplingMap = new Dictionary<int, string>()
            {
                { 82331, "{0}.Coupling.IsDecoupled" },
                { 82332, "{0}.Coupling.IsCoupling" },
                { 82333, "{0}.Coupling.IsCoupled" },
                { 82334, "{0}.Coupling.IsDecoupling" },
                { 82335, "{0}.Coupling.State == MCSyncStates(2)" },
            };
            ReadStatusMap.Add(82330, couplingMap);

            // misc
            Dictionary<int, string> miscMap = new Dictionary<int, string>()
            {
                { 63014, "{0}.Amplifier.IsHardwareEnabled" },
                { 63015, "{0}.IsPowerEnabled" },
                { 63026, "{0}.IsReadyForOperation" },
            };
            // Adding a group key that already exists would make Dictionary.Add throw inside the
            // static constructor, and every later use of the type would then fail.
            ReadStatusMap.Add(10020, miscMap);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="MotionReadStatusBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionReadStatusBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
          : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns this command as an API call.
        /// </summary>
        /// <returns>String containing the API call.</returns>
        public override string ToMotionAPI()
        {
            Dictionary<string, string> wizardParams = this.WizardCommand.Parameters;

            StringBuilder apiCallBuilder = new StringBuilder();

            // -1 is passed as the fallback for both labels. If -1 comes back for the group, no
            // case matches, and the default lookup throws KeyNotFoundException because -1 is not a
            // key.
            int statusGroup = GetIntParameter(wizardParams, "StatusGroupLabelNumber", -1);
            int statusNumber = GetIntParameter(wizardParams, "StatusLabelNumber", -1);

            // get command as API
            switch (statusGroup)
            {
                // Fix old single lookup tables
                case 63002:
                    // Group 63002 has no table entry: it ignores the status label and always
                    // yields IsInDestinationWindow.
                    apiCallBuilder.Append(string.Format("{0}.IsInDestinationWindow", this.Name));
                    break;
                case 82001:
                    // Keeps only the last two decimal digits of the status label, for example
                    // 82007 % 100 = 7. It stores them as text under a helper key so that
                    // ParameterList can read them like any dialog setting.
                    wizardParams.Add("_ErrorNumber", Convert.ToString(statusNumber % 100));
                    MotionCommandBase.ParameterList error = new MotionCommandBase.ParameterList();
                    // The reduced number is formatted as an ErrorTypes argument and inserted as
                    // {1} of IsErrorPending.
                    error.Add("ErrorTypes", "_ErrorNumber", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.Diagnostics.IsErrorPending({1})", this.Name, error));
                    break;
                case 82003:
                    // Uses the same reduction as for errors: a status label of 82012 stores "12"
                    // under "_WarningNumber", which is then formatted as a WarningTypes argument.
                    wizardParams.Add("_WarningNumber", Convert.ToString(statusNumber % 100));
                    MotionCommandBase.ParameterList warning = new MotionCommandBase.ParameterList();
                    warning.Add("WarningTypes", "_WarningNumber", wizardParams, "-1");
                    apiCallBuilder.Append(string.Format("{0}.Diagnostics.IsWarningPending({1})", this.Name, warning));
                    break;
                default:
                    // Two dictionary lookups and then formatting. For example, group 82230 with
                    // status 63009 gives "{0}.Slope.IsAccelerating", which becomes
                    // "Axis1.Slope.IsAccelerating" for an axis named Axis1. A group or status
                    // missing from the table throws KeyNotFoundException.
                    apiCallBuilder.Append(string.Format(ReadStatusMap[statusGroup][statusNumber], this.Name));
                    break;
            }

            // The result has no trailing semicolon or newline, unlike the buffer, group, power,
            // state and stop commands in this folder, which end each statement with a newline.
            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
