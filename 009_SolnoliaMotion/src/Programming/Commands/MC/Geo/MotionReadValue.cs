/*
 * Builds a read expression for one value of an MC Geo axis group, such as a position, an
 * orientation, a slope figure or a diagnostic code. ToMotionAPI reads LabelNumber, finds its
 * template in a static flat table and substitutes the group Name for {0}. The result carries no
 * semicolon or newline.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionReadValue : MotionCommandBase
    {

        /// <summary>
        /// Keyed by label number. Position labels 82101 to 82109 give actual, then setpoint, then
        /// target for X, Y and Z. Orientation labels use 82110 to 82112 for targets, 82130 to 82132
        /// for setpoints and 82133 to 82135 for actuals.
        /// </summary>
        private static readonly Dictionary<int, string> ReadValueMap;

        static MotionReadValue()
        {
            ReadValueMap = new Dictionary<int, string>();
            ReadValueMap.Add(82107, "{0}.Position.Target.X");
            ReadValueMap.Add(82104, "{0}.Position.Setpoint.X");
            ReadValueMap.Add(82101, "{0}.Position.Actual.X");
            ReadValueMap.Add(82108, "{0}.Position.Target.Y");
            ReadValueMap.Add(82105, "{0}.Position.Setpoint.Y");
            ReadValueMap.Add(82102, "{0}.Position.Actual.Y");
            ReadValueMap.Add(82109, "{0}.Position.Target.Z");
            ReadValueMap.Add(82106, "{0}.Position.Setpoint.Z");
            ReadValueMap.Add(82103, "{0}.Position.Actual.Z");
            ReadValueMap.Add(82110, "{0}.Orientation.Target.U");
            ReadValueMap.Add(82130, "{0}.Orientation.Setpoint.U");
            ReadValueMap.Add(82133, "{0}.Orientation.Actual.U");
            ReadValueMap.Add(82111, "{0}.Orientation.Target.V");
            ReadValueMap.Add(82131, "{0}.Orientation.Setpoint.V");
            ReadValueMap.Add(82134, "{0}.Orientation.Actual.V");
            ReadValueMap.Add(82112, "{0}.Orientation.Target.W");
            ReadValueMap.Add(82132, "{0}.Orientation.Setpoint.W");
            ReadValueMap.Add(82135, "{0}.Orientation.Actual.W");
            ReadValueMap.Add(82007, "{0}.Mechanism.Slope.ActualMaxSpeed");
            ReadValueMap.Add(82005, "{0}.Mechanism.Slope.ActualMaxAcceleration");
            ReadValueMap.Add(82004, "{0}.Mechanism.Slope.SpeedSetpoint");
            ReadValueMap.Add(82008, "{0}.Mechanism.Slope.AccelerationSetpoint");
            // These two entries are method calls, so the emitted expression invokes the
            // diagnostics rather than reading a property.
            ReadValueMap.Add(82011, "{0}.Diagnostics.Software.GetErrorCode()");
            ReadValueMap.Add(82014, "{0}.Diagnostics.Software.GetMessageCode()");
        }

        public MotionReadValue(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
        
        public override string ToMotionAPI()
        {
            var labelNum = GetIntParameter(this.WizardCommand.Parameters, "LabelNumber", -1);
            System.Text.StringBuilder readValue = new System.Text.StringBuilder();
            // A missing LabelNumber defaults to -1, which is not a key, so the indexer throws
            // KeyNotFoundException; so does any unlisted number.
            readValue.Append(string.Format(ReadValueMap[labelNum],this.Name));
            return readValue.ToString();
        }
    }
}
