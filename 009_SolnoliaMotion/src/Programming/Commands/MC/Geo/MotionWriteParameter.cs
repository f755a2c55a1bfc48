/*
 * Turns a write-parameter wizard command for an MC Geo axis group into motion API assignment or
 * Configure lines. ToMotionAPI first copies the indexed LabelNumber_i/Value_i pairs into the
 * parameter dictionary, under keys made of "_" plus the label. It then switches on
 * ParameterLabelNumber: 2536 writes slope settings, 2570 configures the kinematics for the axis
 * system named in AxisSystem, and 2571 writes workspace, orientation and path limits. The
 * USE_CONFIGURE flag chooses, for 2536 and 2571, between one Configure call and separate
 * assignments. Any other label number throws ApplicationException.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionWriteParameter : MotionCommandBase
    {
        public MotionWriteParameter(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }


        /// <summary>
        /// The copying loop must run before the switch, because the 2536 and 2571 branches read
        /// only the "_"-prefixed keys it creates.
        /// </summary>
        public override string ToMotionAPI()
        {
            Dictionary<string, string> parameters = WizardCommand.Parameters;
            System.Text.StringBuilder codeLine = new System.Text.StringBuilder();

            // Length is required: a missing key throws KeyNotFoundException and non-numeric text
            // throws FormatException, while 0 or a negative count skips the loop.
            int length = int.Parse(parameters["Length"]);

            // The pairs are read as LabelNumber_0/Value_0 up to
            // LabelNumber_{Length-1}/Value_{Length-1}, and each must exist or the indexer throws.
            for (int i = 0; i < length; i++)
            {
                string key = parameters["LabelNumber_" + i];
                string val = parameters["Value_" + i];
              

                // Label 8146 is the only pair that is not copied, so no "_8146" key is created for
                // it. Example: LabelNumber_0 "8202" with Value_0 "1.5" stores "_8202" = "1.5",
                // which the slope branch then reads.
                if (!key.Equals("8146"))
                {
                    // The indexer overwrites any value already stored under the same key, so a
                    // repeated label or an earlier run on the same parameters keeps the latest value.
                    parameters["_" + key] = val;
                }

            }

            // An absent ParameterLabelNumber defaults to -1 and so reaches the default branch,
            // which throws.
            int parameterLabelNumber = GetIntParameter(parameters, "ParameterLabelNumber", -1);

            switch (parameterLabelNumber)
            {
                // Slope group: speed dimension, speed (_8202), acceleration dimension,
                // acceleration (_8200) and speed override (_8201).
                case 2536:
                    if (USE_CONFIGURE)
                    {
                        // The Configure arguments follow a fixed order: speed dimension, speed,
                        // acceleration dimension, acceleration, then override, which matches the
                        // order of the separate assignments in the else branch.
                        ParameterList parametersGeo = new ParameterList();

                        parametersGeo.Add("MCSpeedDimensions", "*", parameters, "*");
                        parametersGeo.Add("double", "_8202", parameters, "*");
                        parametersGeo.Add("MCAccelerationDimensions", "*", parameters, "*");
                        parametersGeo.Add("double", "_8200", parameters, "*");
                        parametersGeo.Add("double", "_8201", parameters, "*");

                        codeLine.Append(string.Format("{0}.Mechanism.Slope.Configure({1});",
                                                    this.Name,
                                                    parametersGeo));
                    }
                    else
                    {
                        // The same five values are assigned one property at a time, in the same
                        // order as the Configure arguments.
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Slope.SpeedDimension := {1};",
                            "MCSpeedDimensions", "*", parameters, "*");   
                        AddCodeLine(                            
                            codeLine,
                            "{0}.Mechanism.Slope.Speed := {1};",
                            "double", "_8202", parameters, "*");
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Slope.AccelerationDimension := {1};",
                            "MCAccelerationDimensions", "*", parameters, "*");
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Slope.Acceleration := {1};",
                            "double", "_8200", parameters, "*");
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Slope.SpeedOverride := {1};",
                            "double", "_8201", parameters, "*");
                    }
                        
                     
                    // This newline follows the Configure call, which has none of its own; in the
                    // assignment form it comes after the AddCodeLine output.
                    codeLine.Append("\n");
                    break;
                // Kinematics group: AxisSystem must be present, and only the values "4002", "2001"
                // and "3001" produce output. Any other value falls through and returns an empty
                // string for this label.
                case 2570:
                    bool scara = parameters["AxisSystem"].Equals("4002");
                    bool cartesian2D = parameters["AxisSystem"].Equals("2001");
                    bool cartesian3D = parameters["AxisSystem"].Equals("3001");

                    // The kinematics branches read the raw Value_i keys by position rather than
                    // the "_"-prefixed copies made above.
                    if (scara)
                    {
                        // For SCARA, Value_0 chooses which Configure call is emitted and must
                        // parse as an integer; Value_1 and Value_2 are the first two arguments in
                        // every case.
                        int element = int.Parse(parameters["Value_0"]);

                        ParameterList parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "Value_1", parameters, "*");
                        parametersGeo.Add("Modes", "Value_2", parameters, "-1");

                        // Example: element 4 adds Value_3 and Value_4 for a four-argument Wrist
                        // call, element 3 keeps two arguments for Vertical, and 1 or 2 add Value_3
                        // for three. Any other element emits no call, yet the newline below is
                        // still appended.
                        switch (element)
                        {
                            case 1:
                                parametersGeo.Add("double", "Value_3", parameters, "*");
                                codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Scara.Shoulder.Configure({1});",
                                                        this.Name,
                                                        parametersGeo));
                                break;
                            case 2:
                                parametersGeo.Add("double", "Value_3", parameters, "*");
                                codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Scara.Elbow.Configure({1});",
                                                        this.Name,
                                                        parametersGeo));
                                break;
                            case 3:
                                codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Scara.Vertical.Configure({1});",
                                                        this.Name,
                                                        parametersGeo));
                                break;
                            case 4:
                                parametersGeo.Add("double", "Value_3", parameters, "*");
                                parametersGeo.Add("double", "Value_4", parameters, "*");
                                codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Scara.Wrist.Configure({1});",
                                                       this.Name,
                                                       parametersGeo));
                                break;
                        }
                        codeLine.Append("\n");
                    }
                    else if (cartesian2D)
                    {
                        // Cartesian 2D writes two Configure lines, X from Value_0/Value_1 and Y
                        // from Value_2/Value_3, each pair being a double and a Modes value.
                        ParameterList parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "Value_0", parameters, "*");
                        parametersGeo.Add("Modes", "Value_1", parameters, "-1");

                        codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Cartesian2D.X.Configure({1});",
                                                       this.Name,
                                                       parametersGeo));

                        codeLine.Append("\n");

                        parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "Value_2", parameters, "*");
                        parametersGeo.Add("Modes", "Value_3", parameters, "-1");

                        codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Cartesian2D.Y.Configure({1});",
                                                       this.Name,
                                                       parametersGeo));

                        codeLine.Append("\n");




                    }

                    else if (cartesian3D)
                    {
                        // Cartesian 3D follows the 2D pattern and adds a third Z line from
                        // Value_4/Value_5.
                        ParameterList parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "Value_0", parameters, "*");
                        parametersGeo.Add("Modes", "Value_1", parameters, "-1");

                        codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Cartesian3D.X.Configure({1});",
                                                       this.Name,
                                                       parametersGeo));

                        codeLine.Append("\n");

                        parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "Value_2", parameters, "*");
                        parametersGeo.Add("Modes", "Value_3", parameters, "-1");

                        codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Cartesian3D.Y.Configure({1});",
                                                       this.Name,
                                                       parametersGeo));

                        codeLine.Append("\n");

                        parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "Value_4", parameters, "*");
                        parametersGeo.Add("Modes", "Value_5", parameters, "-1");

                        codeLine.Append(string.Format("{0}.Mechanism.Kinematics.Cartesian3D.Z.Configure({1});",
                                                       this.Name,
                                                       parametersGeo));

                        codeLine.Append("\n");
                    }


                    break;

                // Limitations group: it reads the path limits _8006 to _8008, the workspace bounds
                // _8000 to _8005, the orientation bounds _8010 and _8011, and the orientation
                // filter _8012.
                case 2571:


                    if (USE_CONFIGURE)
                    {
                        // The Configure argument order is path velocity, acceleration and jerk,
                        // then the odd labels _8001, _8003 and _8005, then the even labels _8000,
                        // _8002 and _8004. After those come _8011, two single-space entries,
                        // _8010, two more single-space entries, _8012 and a final single-space
                        // entry.
                        ParameterList parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "_8006", parameters, "*");
                        parametersGeo.Add("double", "_8007", parameters, "*");
                        parametersGeo.Add("double", "_8008", parameters, "*");
                        parametersGeo.Add("double", "_8001", parameters, "*");
                        parametersGeo.Add("double", "_8003", parameters, "*");
                        parametersGeo.Add("double", "_8005", parameters, "*");
                        parametersGeo.Add("double", "_8000", parameters, "*");
                        parametersGeo.Add("double", "_8002", parameters, "*");
                        parametersGeo.Add("double", "_8004", parameters, "*");
                        parametersGeo.Add("double", "_8011", parameters, "*");
                        parametersGeo.Add(" ");
                        parametersGeo.Add(" ");
                        parametersGeo.Add("double", "_8010", parameters, "*");
                        parametersGeo.Add(" ");
                        parametersGeo.Add(" ");
                        parametersGeo.Add("double", "_8012", parameters, "*");
                        parametersGeo.Add(" ");

                        codeLine.Append(string.Format("{0}.Mechanism.Limitations.Configure({1});",
                                                    this.Name,
                                                    parametersGeo));
                    }
                    else
                    {
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Limitations.MaxPathVelocity := {1};",
                            "double", "_8006", parameters, "*");
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Limitations.MaxPathAcceleration := {1};",
                            "double", "_8007", parameters, "*");
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Limitations.MaxPathJerk := {1};",
                            "double", "_8008", parameters, "*");


                        // The odd labels _8001, _8003 and _8005 form the maximum corner and the
                        // even labels _8000, _8002 and _8004 the minimum, each passed as three
                        // doubles to MotionUtilities.ToPosition3D.
                        ParameterList parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "_8001", parameters, "*");
                        parametersGeo.Add("double", "_8003", parameters, "*");
                        parametersGeo.Add("double", "_8005", parameters, "*");

                        codeLine.Append(string.Format("{0}.Mechanism.Limitations.WorkSpaceLimitMax := MotionUtilities.ToPosition3D({1});",
                                                    this.Name,
                                                    parametersGeo));

                        codeLine.Append("\n");


                        parametersGeo = new ParameterList();

                        parametersGeo.Add("double", "_8000", parameters, "*");
                        parametersGeo.Add("double", "_8002", parameters, "*");
                        parametersGeo.Add("double", "_8004", parameters, "*");

                        codeLine.Append(string.Format("{0}.Mechanism.Limitations.WorkSpaceLimitMin := MotionUtilities.ToPosition3D({1});",
                                                    this.Name,
                                                    parametersGeo));

                        codeLine.Append("\n");
                        // Orientation limits take one value each, _8011 for the maximum and _8010
                        // for the minimum, with DOUBLE_MAX_VALUE as the second argument of
                        // ToOrientation3D.
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Limitations.OrientationLimitMax := MotionUtilities.ToOrientation3D({1}, DOUBLE_MAX_VALUE);",
                            "double", "_8011", parameters, "*");
                        AddCodeLine(
                            codeLine,
                            "{0}.Mechanism.Limitations.OrientationLimitMin := MotionUtilities.ToOrientation3D({1}, DOUBLE_MAX_VALUE);",
                            "double", "_8010", parameters, "*");
                                                
                            AddCodeLine(
                                codeLine,
                                "{0}.Mechanism.Limitations.OrientationFilter := {1};",
                                "double", "_8012", parameters, "*");
                         
                    }
                   

                    // As in the slope branch, this ends the output with a newline after either
                    // form.
                    codeLine.Append("\n");

                    break;
                default:
                    // Any label number other than 2536, 2570 and 2571, including the -1 default,
                    // throws an ApplicationException with the default message.
                    throw new System.ApplicationException();

            }


            return codeLine.ToString();
        }
    }
}
