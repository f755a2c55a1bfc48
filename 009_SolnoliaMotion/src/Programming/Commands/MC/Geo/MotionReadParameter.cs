/*
 * Produces a read expression for a parameter of an MC Geo axis group, with no semicolon or
 * newline. A static two-level table maps a parameter group label number, then a parameter label
 * number, to a template whose {0} becomes the group Name. One pair, group 2571 with parameter
 * 82300, bypasses the table and instead emits the axis group's object number from the hardware
 * configuration as a literal.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionReadParameter : MotionCommandBase
    {

        /// <summary>
        /// The outer key is the parameter group (2571 or 2536) and the inner key is the parameter
        /// number; the table is built once in the static constructor.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, string>> ReadParameterMap;

        static MotionReadParameter()
        {
            ReadParameterMap = new Dictionary<int, Dictionary<int, string>>();
            {
                // Limitation parameters of group 2571: workspace bounds for X, Y and Z,
                // orientation bounds for U, the orientation filter, and the path velocity,
                // acceleration and jerk limits.
                Dictionary<int, string> entry = new Dictionary<int, string>
                                                {
                                                    {8030, "{0}.Mechanism.Limitations.WorkspaceLimitMin.X"},
                                                    {8031, "{0}.Mechanism.Limitations.WorkspaceLimitMax.X"},
                                                    {8032, "{0}.Mechanism.Limitations.WorkspaceLimitMin.Y"},
                                                    {8033, "{0}.Mechanism.Limitations.WorkspaceLimitMax.Y"},
                                                    {8034, "{0}.Mechanism.Limitations.WorkspaceLimitMin.Z"},
                                                    {8035, "{0}.Mechanism.Limitations.WorkspaceLimitMax.Z"},
                                                    {8036, "{0}.Mechanism.Limitations.OrientationLimitMin.U"},
                                                    {8037, "{0}.Mechanism.Limitations.OrientationLimitMax.U"}, 
                                                    {8012, "{0}.Mechanism.Limitations.OrientationFilter"}, 
                                                    {8006, "{0}.Mechanism.Limitations.MaxPathVelocity"}, 
                                                    {8007, "{0}.Mechanism.Limitations.MaxPathAcceleration"},
                                                    {8008, "{0}.Mechanism.Limitations.MaxPathJerk"}
                                                };
                ReadParameterMap.Add(2571, entry);
            }
            {
                // Slope parameters of group 2536: speed, acceleration and speed override.
                Dictionary<int, string> entry = new Dictionary<int, string>
                                                {
                                                    {8202, "{0}.Mechanism.Slope.Speed"},
                                                    {8200, "{0}.Mechanism.Slope.Acceleration"},
                                                    {8201, "{0}.Mechanism.Slope.SpeedOverride"}
                                                };
                ReadParameterMap.Add(2536, entry);
            }
        }

        public MotionReadParameter(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
        
        public override string ToMotionAPI()
        {
            Dictionary<string, string> parameters = WizardCommand.Parameters;
            System.Text.StringBuilder readParameter = new System.Text.StringBuilder();
            int ParameterGroup = GetIntParameter(parameters, "ParameterGroupLabelNumber", -1);
            int ParameterNumber = GetIntParameter(parameters, "ParameterLabelNumber", -1);
            // This pair is checked before the table lookup, because 82300 has no entry under 2571.
            if (ParameterGroup == 2571 && ParameterNumber == 82300)
            {
                // The group is looked up by this command's Name, and its ObjectNumber is written
                // as plain text rather than as a property path.
                Solnolia.Common.Hardware.IAxisGroup jetTypeAxisGroup = this.HardwareConfig.GetAxisGroupByName(this.Name);
                readParameter.Append(string.Format("{0}", jetTypeAxisGroup.ObjectNumber));
            }
            else
            {
                // Both indexers throw KeyNotFoundException for an unknown group or number,
                // including the -1 defaults used when a label is absent.
                readParameter.Append(string.Format(ReadParameterMap[ParameterGroup][ParameterNumber],
                                                       this.Name));
            }

            return readParameter.ToString();
        }
    }
}
