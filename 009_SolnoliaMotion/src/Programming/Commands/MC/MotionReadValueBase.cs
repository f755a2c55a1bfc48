/*
 * Produces a value-reading expression for a read-value wizard command. It looks LabelNumber up in
 * a static table of format strings and inserts Name as {0}. The table is built once in the static
 * constructor and not changed afterwards, so all instances share it. The result carries no
 * semicolon or newline.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC
{
    internal abstract class MotionReadValueBase : MotionCommandBase
    {
        /// <summary>
        /// Private, unlike ReadStatusMap, so subclasses cannot read or extend it. Several labels
        /// map to the same text: for example, 82009 and 81029 both read Position.Setpoint, and 7101
        /// and 7111 both read Amplifier.RatedVoltage.
        /// </summary>
        private static readonly Dictionary<int, string> ReadValueMap ;
        /// <summary>
        /// Each key can be added only once. A repeated key makes Add throw inside the static
        /// constructor and leaves the type unusable.
        /// </summary>
        static MotionReadValueBase()
        {
            ReadValueMap = new Dictionary<int, string>();

            ReadValueMap.Add(82010, "{0}.Position.Target");
            ReadValueMap.Add(82009, "{0}.Position.Setpoint");
            ReadValueMap.Add(8507, "{0}.Position.Actual");
            ReadValueMap.Add(8506, "{0}.Drive.Control.Position.ActualTrackingError");
            ReadValueMap.Add(8524, "{0}.State.Techno.SyncPosition");
            ReadValueMap.Add(7101, "{0}.Drive.Amplifier.RatedVoltage");
            ReadValueMap.Add(7102, "{0}.Drive.Amplifier.RatedCurrent");
            ReadValueMap.Add(8505, "{0}.Drive.Amplifier.ActualDCLinkVoltage");
            ReadValueMap.Add(7103, "{0}.Drive.Amplifier.ActualBallastLoad");
            ReadValueMap.Add(7104, "{0}.Drive.Amplifier.ActualHeatSinkTemperature");
            ReadValueMap.Add(82002, "{0}.Drive.Register.ReadInt(999)");
            ReadValueMap.Add(8500, "{0}.Drive.Motor.Temperature");
            ReadValueMap.Add(8541, "{0}.Drive.Motor.ShaftPosition");
            ReadValueMap.Add(8542, "{0}.Drive.Control.Speed.ActualMotorSpeed");
            ReadValueMap.Add(8543, "{0}.Drive.Control.Current.ActualCurrent");
            ReadValueMap.Add(8544, "{0}.Drive.Control.Current.ActualTorque");
            ReadValueMap.Add(81030, "{0}.Drive.Feedback[1].Resolution");
            ReadValueMap.Add(81029, "{0}.Position.Setpoint");
            ReadValueMap.Add(81028, "{0}.Drive.Control.Speed.Setpoint");
            ReadValueMap.Add(81027, "{0}.Drive.Control.Current.Setpoint");
            ReadValueMap.Add(82007, "{0}.Mechanism.Slope.ActualMaxSpeed");
            ReadValueMap.Add(82005, "{0}.Mechanism.Slope.ActualMaxAcceleration");
            ReadValueMap.Add(82006, "{0}.Mechanism.Slope.ActualMaxDeceleration");
            ReadValueMap.Add(82004, "{0}.Mechanism.Slope.SpeedSetpoint");
            ReadValueMap.Add(82008, "{0}.Mechanism.Slope.AccelerationSetpoint");
            ReadValueMap.Add(82011, "{0}.Diagnostics.Software.GetErrorCode()");
            ReadValueMap.Add(82014, "{0}.Diagnostics.Software.GetMessageCode()");
            ReadValueMap.Add(81990, "{0}.Diagnostics.Drive.ErrorFlags1");
            ReadValueMap.Add(82003, "{0}.Diagnostics.Drive.WarningFlags");
            ReadValueMap.Add(81991, "{0}.Diagnostics.Drive.ErrorFlags2");
            ReadValueMap.Add(82001, "{0}.Diagnostics.Drive.ErrorFlags1");
            ReadValueMap.Add(82600, "{0}.State.Techno.TechnoID");
            ReadValueMap.Add(82601, "{0}.State.Techno.Cam.CamID");
            ReadValueMap.Add(82602, "{0}.State.Techno.Cam.CamSegmentID");
            ReadValueMap.Add(82411, "{0}.State.Techno.Cam.MasterOffset");
            ReadValueMap.Add(82412, "{0}.State.Techno.Cam.FollowerOffset");
            ReadValueMap.Add(82603, "{0}.State.Techno.Cam.MasterFactor");
            ReadValueMap.Add(82604, "{0}.State.Techno.Cam.FollowerFactor");
            ReadValueMap.Add(7111, "{0}.Drive.Amplifier.RatedVoltage");
            ReadValueMap.Add(7112, "{0}.Drive.Amplifier.RatedCurrent");
            ReadValueMap.Add(8551, "{0}.Drive.Motor.ShaftPosition");
            ReadValueMap.Add(8552, "{0}.Drive.Control.Speed.ActualMotorSpeed");
            ReadValueMap.Add(8553, "{0}.Drive.Control.Current.ActualCurrent");
            ReadValueMap.Add(8554, "{0}.Drive.Control.Current.ActualTorque");
        }

        protected MotionReadValueBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        /// <summary>
        /// Reads WizardCommand.Parameters once and uses only LabelNumber from it.
        /// </summary>
        public override string ToMotionAPI()
        {
            var wizParam = WizardCommand.Parameters;
            StringBuilder sb = new StringBuilder();
            // The -1 default has no entry in the table.
            int labelNr = GetIntParameter(wizParam, "LabelNumber", -1);

            // For label 8507 and Name "Axis1", this gives "Axis1.Position.Actual". An unknown
            // label makes the indexer throw KeyNotFoundException rather than return empty text.
            sb.Append(string.Format(ReadValueMap[labelNr], Name));

            return sb.ToString();
        }
    }
}
