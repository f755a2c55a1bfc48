/*
 * Converts wizard commands for a geometric axis group into 4.3 motion API text, with Name filling
 * each {0} slot. Read commands look up two-level tables (group label, then parameter or status
 * label) or a flat value table, all filled once in static constructors. WriteParameter first
 * copies the wizard's indexed LabelNumber_i/Value_i pairs into keys made of "_" plus the label,
 * then places them as arguments of the Slope, Kinematics or Configuration calls chosen by
 * ParameterLabelNumber. Reads return bare expressions, while stop and write commands emit
 * statements ending in a semicolon and newline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands43.MC.Geo
{
    internal class MotionReadParameter : MotionCommandBase
    {
        #region ReadParameterDictionary

        /// <summary>
        /// Map of parameter groups containing the motionAPI parameters
        /// for the corresponding parameter label numbers.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, string>> ReadParameterMap;

        /// <summary>
        /// Static constructor for initialisation of static dictionaries
        /// </summary>
        static MotionReadParameter()
        {
            // The outer key is the parameter group label and the inner key the parameter label, so
            // a parameter is found only under the group it was registered with.
            ReadParameterMap = new Dictionary<int, Dictionary<int, string>>();

            var map = new Dictionary<int, string>
            {
                {8030, "{0}.Configuration.WorkspaceLimitMin.X"},
                {8031, "{0}.Configuration.WorkspaceLimitMax.X"},
                {8032, "{0}.Configuration.WorkspaceLimitMin.Y"},
                {8033, "{0}.Configuration.WorkspaceLimitMax.Y"},
                {8034, "{0}.Configuration.WorkspaceLimitMin.Z"},
                {8035, "{0}.Configuration.WorkspaceLimitMax.Z"},
                {8036, "{0}.Configuration.OrientationLimitMin.U"},
                {8037, "{0}.Configuration.OrientationLimitMax.U"},
                {8012, "{0}.Configuration.OrientationFilter"},
                {8006, "{0}.Configuration.MaxPathVelocity"},
                {8007, "{0}.Configuration.MaxPathAcceleration"},
                {8008, "{0}.Configuration.MaxPathJerk"}
            };
            ReadParameterMap.Add(2571, map);

            map = new Dictionary<int, string>
            {
                {8202, "{0}.Slope.Speed"},
                {8200, "{0}.Slope.Acceleration"},
                {8201, "{0}.Slope.SpeedOverride"}
            };
            ReadParameterMap.Add(2536, map);
        }

        #endregion

        #region Constructors

        public MotionReadParameter(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            var command = new StringBuilder();

            // Both labels use -1 as the fallback argument.
            var groupLabel = MotionCommandBase.GetIntParameter(param, "ParameterGroupLabelNumber", -1);
            var parameterLabel = MotionCommandBase.GetIntParameter(param, "ParameterLabelNumber", -1);

            // Group 2571 with parameter 82300 is answered during conversion: the axis group's
            // ObjectNumber from the hardware configuration is written as a literal number instead
            // of an expression read at runtime.
            if (groupLabel == 2571 && parameterLabel == 82300)
            {
                IAxisGroup axisGroup = HardwareConfig.GetAxisGroupByName(Name);
                command.Append(string.Format("{0}", axisGroup.ObjectNumber));
            }
            else
            {
                // An unknown group or parameter label makes a Dictionary indexer throw
                // KeyNotFoundException; group 2536 with parameter 8202 yields
                // "<name>.Slope.Speed".
                command.Append(string.Format(ReadParameterMap[groupLabel][parameterLabel], Name));
            }

            return (command.ToString());
        }

        #endregion
    }

    internal class MotionReadStatus : MotionCommandBase
    {
        #region ReadStatusDictionaries

        /// <summary>
        /// Map of status groups containing the motionAPI parameters
        /// for the corresponding status label numbers.
        /// </summary>
        private static readonly Dictionary<int, Dictionary<int, string>> ReadStatusMap;

        /// <summary>
        /// Static constructor for initialisation of static dictionaries
        /// </summary>
        static MotionReadStatus()
        {
            // The group level keeps labels apart: 82209 reads Mode.IsInInactiveMode under group
            // 82201 but State.IsInactive under group 82210.
            ReadStatusMap = new Dictionary<int, Dictionary<int, string>>();

            var map = new Dictionary<int, string>
            {
                {82202, "{0}.Mode.IsInErrorMode"},
                {82203, "{0}.Mode.IsInNormalMode"},
                {82209, "{0}.Mode.IsInInactiveMode"}
            };
            ReadStatusMap.Add(82201, map);

            map = new Dictionary<int, string>
            {
                {63019, "{0}.State.IsRunning"},
                {63027, "{0}.State.IsEnabled"},
                {82209, "{0}.State.IsInactive"},
                {82211, "{0}.State.IsDisabled"},
                {82212, "{0}.State.IsSuspended"},
                {82213, "{0}.State.IsEnabledError"},
                {82214, "{0}.State.IsDisabledError"}
            };
            ReadStatusMap.Add(82210, map);

            map = new Dictionary<int, string>
            {
                {82270, "{0}.TypeOfMotion.IsMoveLinear"},
                {82271, "{0}.TypeOfMotion.IsMoveCircular2D"},
                {82272, "{0}.TypeOfMotion.IsMoveCircular3D"},
                {82273, "{0}.TypeOfMotion.IsMoveSpline"},
                {82274, "{0}.TypeOfMotion.IsMovePolynomial"},
                {82280, "{0}.TypeOfMotion.IsMovePtp"},
                {82281, "{0}.TypeOfMotion.IsMoveOrientation"},
                {82206, "{0}.TypeOfMotion.IsMoveExternal"}
            };
            ReadStatusMap.Add(82220, map);

            map = new Dictionary<int, string>
            {
                {63001, "{0}.Slope.IsStopped"},
                {63008, "{0}.Slope.IsAtConstantSpeed"},
                {63009, "{0}.Slope.IsAccelerating"},
                {63010, "{0}.Slope.IsDecelerating"}
            };
            ReadStatusMap.Add(82230, map);

            map = new Dictionary<int, string>
            {
                {82331, "{0}.Coupling.CoupleState == MCGeoCoupleStates.Decoupled"},
                {82333, "{0}.Coupling.CoupleState == MCGeoCoupleStates.Coupled"}
            };
            ReadStatusMap.Add(82341, map);
        }

        #endregion

        #region Constructors

        public MotionReadStatus(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command
        /// into an equivalent MotionAPI command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            var command = new StringBuilder();

            // Both labels use -1 as the fallback argument.
            var groupLabel = MotionCommandBase.GetIntParameter(param, "StatusGroupLabelNumber", -1);
            var statusLabel = MotionCommandBase.GetIntParameter(param, "StatusLabelNumber", -1);

            // Groups 82266 and 82500 are handled without the table, so their status labels need no
            // entry; every other group must be in ReadStatusMap with a matching status label.
            switch (groupLabel)
            {
                case 82266:
                    // Group 82266 ignores StatusLabelNumber entirely.
                    command.Append(string.Format("{0}.State.IsEnabled", Name));
                    break;

                case 82500:
                    var paramList = new ParameterList();
                    // Only the last two digits of the status label become the flag index, so 82503
                    // reads ReadFlag(3); C# keeps the sign, so the -1 fallback gives -1.
                    paramList.Add(Convert.ToString(statusLabel % 100));
                    command.Append(string.Format("{0}.SynchronousAction.ReadFlag({1})", Name, paramList));
                    break;

                case 82341:
                    command.Append(string.Format(REQ_API_VERSION, new Version(1, 0, 0, 3)));
                    command.Append(string.Format(ReadStatusMap[groupLabel][statusLabel], Name));
                    command.Append(string.Format("(* {0} *)", WizardCommand.WizardXml));
                    break;

                default:
                    // An unknown group or status label throws KeyNotFoundException from the
                    // indexer.
                    command.Append(string.Format(ReadStatusMap[groupLabel][statusLabel], Name));
                    break;
            }

            return (command.ToString());
        }

        #endregion
    }

    internal class MotionReadValue : MotionCommandBase
    {
        #region ReadValueDictionary

        /// <summary>
        /// Map containing the motionAPI parameters
        /// for the corresponding value label numbers.
        /// </summary>
        private static readonly Dictionary<int, string> ReadValueMap;

        /// <summary>
        /// Static constructor for initialisation of static dictionaries
        /// </summary>
        static MotionReadValue()
        {
            // Each coordinate has target, commanded and actual entries; 82101 gives
            // "<name>.ActualPosition.X" and 82107 gives "<name>.ActualTargetPosition.X".
            ReadValueMap = new Dictionary<int, string>
            {
                {82107, "{0}.ActualTargetPosition.X"},
                {82104, "{0}.Position.X"},
                {82101, "{0}.ActualPosition.X"},
                {82108, "{0}.ActualTargetPosition.Y"},
                {82105, "{0}.Position.Y"},
                {82102, "{0}.ActualPosition.Y"},
                {82109, "{0}.ActualTargetPosition.Z"},
                {82106, "{0}.Position.Z"},
                {82103, "{0}.ActualPosition.Z"},
                {82110, "{0}.ActualTargetOrientation.U"},
                {82130, "{0}.Orientation.U"},
                {82133, "{0}.ActualOrientation.U"},
                {82111, "{0}.ActualTargetOrientation.V"},
                {82131, "{0}.Orientation.V"},
                {82134, "{0}.ActualOrientation.V"},
                {82112, "{0}.ActualTargetOrientation.W"},
                {82132, "{0}.Orientation.W"},
                {82135, "{0}.ActualOrientation.W"},
                {82007, "{0}.Slope.ActualMaxSpeed"},
                {82005, "{0}.Slope.ActualMaxAcceleration"},
                {82004, "{0}.Slope.SpeedSetpoint"},
                {82008, "{0}.Slope.AccelerationSetpoint"},
                {82011, "{0}.DiagnosticsMC.GetErrorCode()"},
                {82014, "{0}.DiagnosticsMC.GetMessageCode()"}
            };
        }

        #endregion

        #region Constructors

        public MotionReadValue(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            // The key read here is LabelNumber, not the ValueLabelNumber used by the JM axis
            // read-value command.
            var labelNr = MotionCommandBase.GetIntParameter(WizardCommand.Parameters, "LabelNumber", -1);

            var command = new StringBuilder();
            // An unlisted label, including the -1 fallback, throws KeyNotFoundException from the
            // indexer.
            command.Append(string.Format(ReadValueMap[labelNr], Name));

            return (command.ToString());
        }

        #endregion
    }

    internal class MotionState : MotionGeo.MotionStateBase
    {
        #region Constructors

        public MotionState(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion
    }

    /// <summary>
    /// Reads no parameters: the group stop is always a bare Stop() call followed by a newline.
    /// </summary>
    internal class MotionStop : MotionCommandBase
    {
        #region Constructors

        public MotionStop(IHardwareConfiguration hardwareConfig, Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var command = new StringBuilder();
            command.Append(string.Format("{0}.Stop();", Name));
            command.Append("\n");
            return (command.ToString());
        }

        #endregion
    }

    internal class MotionWriteParameter : MotionCommandBase
    {
        #region Constructors

        public MotionWriteParameter(IHardwareConfiguration hardwareConfig,
            Commands.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the wizard dependent motion command into
        /// an equivalent 4.3 API command.
        /// </summary>
        public override string ToMotionAPI()
        {
            var param = WizardCommand.Parameters;
            var command = new StringBuilder();
            ParameterList paramList;

            // Length is the number of indexed pairs; int.Parse throws FormatException if it is not
            // an integer.
            var length = int.Parse(param["Length"]);
            for (var index = 0; index < length; index++)
            {
                // Each LabelNumber_i/Value_i pair is added back to the parameters under "_" plus
                // the label, so LabelNumber_0 = 8202 and Value_0 = 100 add _8202 = 100 for the
                // Slope branch below. Label 8146 is never copied.
                var labelNumber = param["LabelNumber_" + index.ToString()];
                var value = param["Value_" + index.ToString()];
                if (!labelNumber.Equals("8146"))
                {
                    param.Add("_" + labelNumber, value);
                }
            }

            // ParameterLabelNumber picks the target; any value other than 2536, 2570 and 2571,
            // including the -1 fallback, ends in the ApplicationException below.
            var parameterLabel = MotionCommandBase.GetIntParameter(param, "ParameterLabelNumber", -1);

            switch (parameterLabel)
            {
                case 2536:
                    paramList = new ParameterList();
                    // Slope.Configure gets five positional arguments in this order: a
                    // speed-dimension slot, speed (_8202), an acceleration-dimension slot,
                    // acceleration (_8200) and speed override (_8201). Both dimension slots are
                    // added with the key "*".
                    paramList.Add("MCSpeedDimensions", "*", param, "*");
                    paramList.Add("double", "_8202", param, "*");
                    paramList.Add("MCAccelerationDimensions", "*", param, "*");
                    paramList.Add("double", "_8200", param, "*");
                    paramList.Add("double", "_8201", param, "*");
                    command.Append(string.Format("{0}.Slope.Configure({1});", Name, paramList));
                    command.Append("\n");
                    break;

                case 2570:
                    // AxisSystem 4002 configures one axis per command: Value_0 is parsed as the
                    // axis number used to look up the axis module, and Value_1 to Value_5 fill the
                    // remaining Kinematics.Configure arguments.
                    if (param["AxisSystem"].Equals("4002"))
                    {
                        var axisNumber = int.Parse(param["Value_0"]);
                        paramList = new ParameterList();
                        paramList.Add(((IJetModule)HardwareConfig.GetAxis(Name, axisNumber)).Name);
                        paramList.Add("double", "Value_1", param, "*");
                        paramList.Add("Modes", "Value_2", param, "-1");
                        paramList.Add("double", "Value_3", param, "*");
                        paramList.Add("double", "Value_4", param, "*");
                        paramList.Add("double", "Value_5", param, "*");
                        command.Append(string.Format("{0}.Kinematics.Configure({1});", Name, paramList));
                        command.Append("\n");
                    }
                    else
                    {
                        // Otherwise up to three axes each get their own call from consecutive
                        // pairs: axis 1 uses Value_0 and Value_1, axis 2 uses Value_2 and Value_3,
                        // axis 3 uses Value_4 and Value_5. An axis is skipped only when
                        // IsParameterSet reports neither its value nor its mode.
                        for (var axisNumber = 1; axisNumber <= 3; axisNumber++)
                        {
                            var valueKey = string.Format("Value_{0}", 2 * axisNumber - 2);
                            var modeKey = string.Format("Value_{0}", 2 * axisNumber - 1);
                            if (IsParameterSet(param, valueKey, "*") || IsParameterSet(param, modeKey, "-1"))
                            {
                                paramList = new ParameterList();
                                // The first argument is the name of the hardware axis module found
                                // by group name and axis number, not a value from the wizard.
                                paramList.Add(((IJetModule)HardwareConfig.GetAxis(Name, axisNumber)).Name);
                                paramList.Add("double", valueKey, param, "*");
                                paramList.Add("Modes", modeKey, param, "-1");
                                command.Append(string.Format("{0}.Kinematics.Configure({1});", Name, paramList));
                                command.Append("\n");
                            }
                        }
                    }
                    break;

                case 2571:
                    // Configuration.Configure gets seventeen positional arguments. The
                    // single-space entries stand in positions that receive no wizard value, so the
                    // order of these Add calls decides which argument each label fills.
                    paramList = new ParameterList();
                    paramList.Add("double", "_8006", param, "*");
                    paramList.Add("double", "_8007", param, "*");
                    paramList.Add("double", "_8008", param, "*");
                    paramList.Add("double", "_8001", param, "*");
                    paramList.Add("double", "_8003", param, "*");
                    paramList.Add("double", "_8005", param, "*");
                    paramList.Add("double", "_8000", param, "*");
                    paramList.Add("double", "_8002", param, "*");
                    paramList.Add("double", "_8004", param, "*");
                    paramList.Add("double", "_8011", param, "*");
                    paramList.Add(" ");
                    paramList.Add(" ");
                    paramList.Add("double", "_8010", param, "*");
                    paramList.Add(" ");
                    paramList.Add(" ");
                    paramList.Add("double", "_8012", param, "*");
                    paramList.Add(" ");
                    command.Append(string.Format("{0}.Configuration.Configure({1});", Name, paramList));
                    command.Append("\n");
                    break;

                default:
                    // Thrown without a message for unsupported parameter labels.
                    throw (new ApplicationException());
            }

            return (command.ToString());
        }

        #endregion
    }
}
