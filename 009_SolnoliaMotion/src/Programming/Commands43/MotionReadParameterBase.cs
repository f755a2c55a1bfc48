/*
 * Builds a read expression for one axis parameter from a two-level table. The group label picks a
 * map, and the parameter label picks a template whose {0} becomes Name. The text is returned
 * alone, without semicolon or line feed, and some templates compare against an enum member so that
 * they read as true or false. Both labels default to -1 when missing or unparsable, and -1 or any
 * label not in the table makes the Dictionary indexer throw KeyNotFoundException.
 */
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;

namespace Solnolia.Motion.Programming.Commands43
{
    internal abstract class MotionReadParameterBase : MotionCommandBase
    {
        /// <summary>
        /// Keyed by group label, with each inner map keyed by parameter label. It is filled only in
        /// the static constructor and only read afterwards.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, string>> ReadParameterMap;

        /// <summary>
        /// Runs once before first use of the type, so every instance shares the same seven groups.
        /// </summary>
        static MotionReadParameterBase()
        {
            ReadParameterMap = new Dictionary<int, Dictionary<int, string>>();

            // Entries 7013 to 7015 and 7218 produce comparisons. For example, with Name Axis1 the
            // 7013 entry yields Axis1.IO.PolarityLimitSwitchMax == PolarityModes.Active_24V.
            var controlConfgumap = new Dictionary<int, string>
            {
                {7001, "{0}.Control.Position.InvertDirection"},
                {7002, "{0}.Feedback[1].GearRatioMotor"},
                {7003, "{0}.Feedback[1].GearRatioLoad"},
                {7004, "{0}.Feedback[1].LinearRotationRatio"},
                {7007, "{0}.Feedback[1].TravelLimitMax"},
                {7008, "{0}.Feedback[1].TravelLimitMin"},
                {7010, "{0}.Configuration.MaxSpeed"},
                {7011, "{0}.Configuration.MaxAcceleration"},
                {7012, "{0}.Configuration.MaxJerk"},
                {7013, "{0}.IO.PolarityLimitSwitchMax == PolarityModes.Active_24V"},
                {7014, "{0}.IO.PolarityLimitSwitchMin == PolarityModes.Active_24V"},
                {7015, "{0}.IO.PolarityReferenceSwitch == PolarityModes.Active_24V"},
                {7218, "{0}.Amplifier.FanMode == FanModes.Automatic"},
                {82300, "{0}.ObjectID"}
            };
            ReadParameterMap.Add(2531, controlConfgumap); // AxisParameterList.ControlConfig

            // The two brake entries compare against enum members, and the remaining entries read
            // values directly.
            var motorConfigMap = new Dictionary<int, string>
            {
                {7200, "{0}.Brake.Mode == BrakeModes.Automatic"},
                {7201, "{0}.Brake.Command == BrakeCommands.Apply"},
                {7202, "{0}.Brake.ApplyDelay"},
                {7203, "{0}.Brake.ReleaseDelay"},
                {7206, "{0}.Motor.VoltageConstant"},
                {7213, "{0}.Motor.CommutationOffset"},
                {7214, "{0}.Motor.PolePairCount"},
                {81030, "{0}.Feedback[1].Resolution"},
                {8557, "{0}.Motor.TemperatureSensorType"}
            };
            ReadParameterMap.Add(2532, motorConfigMap); // AxisParameterList.MotorConfig

            // Every entry here reads a property directly, with no comparison.
            var ampConfigMap = new Dictionary<int, string>
            {
                {7300, "{0}.Amplifier.DCLinkVoltageMax"},
                {7301, "{0}.Amplifier.DCLinkVoltageMin"},
                {7302, "{0}.Control.Position.TrackingErrorLimit"},
                {7303, "{0}.Control.Position.TrackingErrorWindowTime"},
                {7304, "{0}.IO.SWLimitSwitchMax"},
                {7305, "{0}.IO.SWLimitSwitchMin"},
                {7306, "{0}.IO.SWLimitSwitchEnabled"},
                {7307, "{0}.IO.HWLimitSwitchEnabled"},
                {7308, "{0}.Motor.MotorAndCableTestEnabled"},
                {7309, "{0}.Amplifier.MainPhaseMonitoringEnabled"},
                {7310, "{0}.Amplifier.BlockingTrippingTime"},
                {7311, "{0}.QuickStop.StopRampTime"}
            };
            ReadParameterMap.Add(2533, ampConfigMap); // AxisParameterList.AmpConfig

            var paramMap = new Dictionary<int, string>
            {
                {7401, "{0}.Control.Speed.CurrentFeedForward"},
                {7501, "{0}.Control.Speed.PresetIntegrativePart"},
                {7600, "{0}.Control.Current.SetpointLimit"},
                {7602, "{0}.Control.Current.NominalCurrent"},
                {7603, "{0}.Control.Current.OverloadFactor"},
                {81023, "{0}.Control.Speed.MaxMotorSpeed"},
                {81070, "{0}.Control.Position.KV"},
                {81071, "{0}.Control.Speed.KP"},
                {81072, "{0}.Control.Speed.TN"},
                {81073, "{0}.Control.Speed.TF"},
                {81074, "{0}.Control.Current.KP"},
                {81075, "{0}.Control.Current.TN"}
            };
            ReadParameterMap.Add(2534, paramMap); // AxisParameterList.ASPConfig

            var refConfigMap = new Dictionary<int, string>
            {
                {7800, "{0}.MoveHome.Direction"},
                {7801, "{0}.MoveHome.SwitchConfig"},
                {7802, "{0}.MoveHome.SpeedSwitchSearch"},
                {7803, "{0}.MoveHome.Acceleration"},
                {7804, "{0}.MoveHome.MaxDistanceSwitchSearch"},
                {7805, "{0}.MoveHome.Mode"},
                {7806, "{0}.MoveHome.SpeedReferenceSearch"},
                {7807, "{0}.MoveHome.MaxDistanceReferenceSearch"},
                {7808, "{0}.MoveHome.ReferenceOffset"},
                {7809, "{0}.MoveHome.NormalPosition"}
            };
            ReadParameterMap.Add(2535, refConfigMap); // AxisParameterList.RefConfig

            var speedConfigMap = new Dictionary<int, string>
            {
                {7901, "{0}.Slope.Speed"},
                {7902, "{0}.Slope.Acceleration"},
                {7903, "{0}.Slope.Deceleration"},
                {7904, "{0}.MovePtp.DestinationWindow"},
                {7905, "{0}.Slope.SlopeType"},
                {7906, "{0}.Control.Mode"}
            };
            ReadParameterMap.Add(2536, speedConfigMap); // AxisParameterList.SpeedConfig

            // Label 8556 here and label 81030 in the motor group give the same
            // Feedback[1].Resolution template, because a parameter label is looked up only inside
            // its own group.
            var feedbackConfigMap = new Dictionary<int, string>
            {
                {8555, "{0}.Feedback[1].FeedbackType"},
                {8556, "{0}.Feedback[1].Resolution"}
            };
            ReadParameterMap.Add(10060, feedbackConfigMap); // AxisParameterList.FeedbackConfig
        }

        // ------------------------------------   Constructors


        protected MotionReadParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }


        // ------------------------------------   Public
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            // A parse failure or a missing key yields -1, which is neither a group label nor a
            // parameter label in the table.
            var groupLabel = GetIntParameter(param, "ParameterGroupLabelNumber", -1);
            var parameterLabel = GetIntParameter(param, "ParameterLabelNumber", -1);

            var s = new StringBuilder();
            // Group 2536 with parameter 7903 and Name Axis1 gives Axis1.Slope.Deceleration. A
            // valid parameter label under the wrong group, e.g. 7903 under 2531, throws
            // KeyNotFoundException.
            s.Append(string.Format(ReadParameterMap[groupLabel][parameterLabel], Name));
            return s.ToString();
        }
    }
}
