/*
 * Builds a status-read expression for an MC Geo axis group from a status group and a status label
 * number. Most pairs are looked up in a static two-level table of templates whose {0} is the group
 * Name. Two groups are handled in code instead: 82500 emits an Events.ReadFlag call with the
 * label's last two digits, and 82266 always emits State.IsEnabled whatever the label. The result
 * has no semicolon or trailing newline.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionReadStatus : MotionCommandBase
    {

        /// <summary>
        /// The outer key is the status group label number and the inner key is the status label
        /// number. A label number can repeat across groups with different templates, so both levels
        /// are needed; for example, 82209 means IsInInactiveMode under 82201 but IsInactive under
        /// 82210.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, string>> ReadStatusMap;

        static MotionReadStatus()
        {
            ReadStatusMap = new Dictionary<int, Dictionary<int, string>>();
            {
                // Group 82201 holds the operating-mode checks.
                Dictionary<int, string> entry = new Dictionary<int, string>
                                                {
                                                    {82202, "{0}.State.OperatingMode.IsInErrorMode"},
                                                    {82203, "{0}.State.OperatingMode.IsInNormalMode"},
                                                    {82209, "{0}.State.OperatingMode.IsInInactiveMode"}
                                                };
                ReadStatusMap.Add(82201, entry);
            }
            {
                // Group 82210 mixes running, enabled, inactive, disabled, suspended and error
                // states; here 63027 maps to IsEnabled.
                Dictionary<int, string> entry = new Dictionary<int, string>
                                                {
                                                    {63019, "{0}.State.IsRunning"},
                                                    {63027, "{0}.State.IsEnabled"},
                                                    {82209, "{0}.State.IsInactive"},
                                                    {82211, "{0}.State.IsDisabled"},
                                                    {82212, "{0}.State.IsSuspended"},
                                                    {82213, "{0}.State.IsEnabledError"},
                                                    {82214, "{0}.State.IsDisabledError"}
                                                };
                ReadStatusMap.Add(82210, entry);
            }
            {
                // Group 82220 tests which type of motion is active.
                Dictionary<int, string> entry = new Dictionary<int, string>
                                                {
                                                    {82270, "{0}.State.TypeOfMotion.IsMoveLinear"},
                                                    {82271, "{0}.State.TypeOfMotion.IsMoveCircular2D"},
                                                    {82272, "{0}.State.TypeOfMotion.IsMoveCircular3D"},
                                                    {82273, "{0}.State.TypeOfMotion.IsMoveSpline"},
                                                    {82274, "{0}.State.TypeOfMotion.IsMovePolynomial"},
                                                    {82280, "{0}.State.TypeOfMotion.IsMovePtp"},
                                                    {82281, "{0}.State.TypeOfMotion.IsMoveOrientation"},
                                                    {82206, "{0}.State.TypeOfMotion.IsMoveExternal"}
                                                };
                ReadStatusMap.Add(82220, entry);
            }
            {
                // Group 82230 reuses the axis slope label numbers 63001 and 63008 to 63010 for the
                // group's slope.
                Dictionary<int, string> entry = new Dictionary<int, string>
                                                {
                                                    {63001, "{0}.Mechanism.Slope.IsStopped"},
                                                    {63008, "{0}.Mechanism.Slope.IsAtConstantSpeed"},
                                                    {63009, "{0}.Mechanism.Slope.IsAccelerating"},
                                                    {63010, "{0}.Mechanism.Slope.IsDecelerating"}
                                                };
                ReadStatusMap.Add(82230, entry);
            }
            {
                // Group 82341 compares the coupling state with MCGeoCoupleStates values, so these
                // expressions are comparisons rather than plain properties.
                Dictionary<int, string> entry = new Dictionary<int, string>
                                                {
                                                    {82331, "{0}.Coupling.CoupleState == MCGeoCoupleStates.Decoupled"},
                                                    {82333, "{0}.Coupling.CoupleState == MCGeoCoupleStates.Coupled"}
                                                };
                ReadStatusMap.Add(82341, entry);
            }
        }

        public MotionReadStatus(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
        
        public override string ToMotionAPI()
        {
            Dictionary<string, string> parameters = WizardCommand.Parameters;
            System.Text.StringBuilder readStatus = new System.Text.StringBuilder();
            // Both labels default to -1 when absent; a -1 group reaches the default branch and
            // fails there.
            int StatusGroup = GetIntParameter(parameters, "StatusGroupLabelNumber", -1);
            int StatusNumber = GetIntParameter(parameters, "StatusLabelNumber", -1);
            switch (StatusGroup)
            {
                // Example: label 82507 gives 82507 % 100 = 7, so the ParameterList receives "7" as
                // its only argument to ReadFlag.
                case 82500:
                    ParameterList parCode = new ParameterList();

                    parCode.Add(Convert.ToString(StatusNumber % 100));

                    readStatus.Append(string.Format("{0}.Events.ReadFlag({1})",
                                                           this.Name,
                                                           parCode)); 
                    break;
                // Group 82266 ignores StatusLabelNumber entirely.
                case 82266:
                    readStatus.Append(string.Format("{0}.State.IsEnabled",
                                                           this.Name));
                    break;
                default:
                    // An unknown group or label makes an indexer throw KeyNotFoundException.
                    readStatus.Append(string.Format(ReadStatusMap[StatusGroup][StatusNumber],
                                                           this.Name));
                    break;
            }
            return readStatus.ToString();
        }
    }
}
