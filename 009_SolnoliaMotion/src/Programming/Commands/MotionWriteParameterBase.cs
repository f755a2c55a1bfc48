/*
 * Generates the motion API script that writes a group of axis settings from a wizard command. The
 * wizard supplies Length pairs of LabelNumber_i and Value_i. ToMotionAPI first copies each value
 * into the same parameter dictionary under "_" plus its label number, and the Parameter code then
 * selects one group whose lines read those keys. Depending on USE_CONFIGURE, the settings are
 * either bundled into one Configure call per subsystem or written as individual assignments. Some
 * values are rewritten in param before emission. Unknown group codes throw ApplicationException.
 */
using System;
using System.Text;
using Solnolia.Common.Hardware;



namespace Solnolia.Motion.Programming.Commands
{
    internal abstract class MotionWriteParameterBase : MotionCommandBase
    {
        #region Constructors

        protected MotionWriteParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        #endregion



        #region Methods

        public override string ToMotionAPI()
        {
            // param is modified in place further down: label entries are added, and _7801 and
            // _7905 may be rewritten before they are read.
            var param = this.WizardCommand.Parameters;
            var sb = new StringBuilder();
            

            // Length counts the label/value pairs and must parse as an integer. With 0, the loop
            // adds no "_" entries.
            int length = Int32.Parse(param["Length"]);

            // store each value under its label number, prefixed with "_"
            for(int i = 0; i < length; i++)
            {
                // Pairs are read by index: LabelNumber_0 with Value_0, LabelNumber_1 with Value_1,
                // and so on up to Length - 1. Example: LabelNumber_0 "7202" with Value_0 "0.5"
                // stores "_7202" = "0.5", which the brake group later reads.
                string labelNumberKey =  "LabelNumber_" + i.ToString();
                string labelNumberVal =  param[labelNumberKey];
                string valueKey       =  "Value_" + i.ToString();
                string valueVal       =  param[valueKey];

                // The new entries go into param itself. Every later lookup in this method, through
                // GetIntParameter, ParameterList.Add, AddCodeLine or IsParameterSet, reads them
                // from there.
                param.Add("_"+labelNumberVal, valueVal);
            }

            // Groups 0 to 6 are handled. Any other value, including the -1 fallback, throws in the
            // default branch.
            int val = GetIntParameter(param, "Parameter", -1);

            switch (val)
            {
                // Sollparameter
                case 0:
                    ParameterList paramList;

                    paramList = new ParameterList();
                    // This list only serves the HasValues test for _7001. The emitted value is a
                    // boolean derived from the number, not the enum text.
                    paramList.Add("Modes", "_7001", param, "-1");
                    if (paramList.HasValues)
                    {
                        // Any number above zero becomes True, and zero or below becomes False; for
                        // example, "1" gives True. bool.ToString yields the capitalised "True" or
                        // "False".
                        bool invert =  (GetIntParameter(param, "_7001", 0) > 0);
                        sb.AppendLine(string.Format("{0}.Drive.Control.Position.InvertDirection := {1};", this.Name, invert.ToString()));
                    }
                    
                    // USE_CONFIGURE chooses between one Configure call per subsystem and one
                    // assignment per setting. In every group, both branches cover the same keys in
                    // the same order.
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        // Add order is argument order. The leading empty slots in Configure( , ,
                        // ...) skip its first two parameters, and _7008 (travel minimum) is added
                        // before _7007 (travel maximum). Reordering these lines would move values
                        // into the wrong arguments.
                        paramList.Add("double", "_7002", param, "*");
                        paramList.Add("double", "_7003", param, "*");
                        paramList.Add("double", "_7004", param, "*");
                        paramList.Add("double", "_7008", param, "*");
                        paramList.Add("double", "_7007", param, "*");
                        // The Configure line is emitted only when the list reports HasValues.
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.Feedback[1].Configure( , , {1});", Name, paramList));
                        }
                    }
                    else
                    {
                        // Each AddCodeLine call gets the assignment template, the value's type
                        // name, its key and its placeholder. The key order matches the Configure
                        // argument order above.
                        AddCodeLine(sb, "{0}.Drive.Feedback[1].GearRatioMotor := {1};"     , "double", "_7002", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Feedback[1].GearRatioLoad := {1};"      , "double", "_7003", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Feedback[1].LinearRotationRatio := {1};", "double", "_7004", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Feedback[1].TravelLimitMin := {1};"     , "double", "_7008", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Feedback[1].TravelLimitMax := {1};"     , "double", "_7007", param,  "*");
                    }
                    
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        paramList.Add("double", "_7010", param, "*");
                        paramList.Add("double", "_7011", param, "*");
                        paramList.Add("double", "_7012", param, "*");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Mechanism.Limitations.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Mechanism.Limitations.MaxSpeed := {1};"       , "double", "_7010", param, "*");
                        AddCodeLine(sb, "{0}.Mechanism.Limitations.MaxAcceleration := {1};", "double", "_7011", param, "*");
                        AddCodeLine(sb, "{0}.Mechanism.Limitations.MaxJerk := {1};"        , "double", "_7012", param, "*");
                    }
                    
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        // The limit-switch minimum (_7014) comes before the maximum (_7013), the
                        // reverse of the key numbering; keep this order in both branches.
                        paramList.Add("PolarityModes", "_7014", param, "-1");
                        paramList.Add("PolarityModes", "_7013", param, "-1");
                        paramList.Add("PolarityModes", "_7015", param, "-1");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.IO.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.IO.PolarityLimitSwitchMin := {1};", "PolarityModes", "_7014", param, "-1");
                        AddCodeLine(sb, "{0}.Drive.IO.PolarityLimitSwitchMax := {1};", "PolarityModes", "_7013", param, "-1");
                        AddCodeLine(sb, "{0}.Drive.IO.PolarityReferenceSwitch := {1};", "PolarityModes", "_7015", param, "-1");
                    }
                    
                    // Fan mode has no Configure form and is written as a single assignment in both
                    // modes.
                    AddCodeLine(sb, "{0}.Drive.Amplifier.FanMode := {1};", "FanModes", "_7218", param, "-1");
                    
                    break;
                
                    // Parameter Bremse
                case 1:
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        // Brake mode and command are enum-typed with "-1" placeholders, while the
                        // two delays are doubles with "*". This split carries over to the
                        // assignment branch.
                        paramList.Add("BrakeModes",    "_7200", param, "-1");
                        paramList.Add("BrakeCommands", "_7201", param, "-1");
                        paramList.Add("double",        "_7202", param, "*");
                        paramList.Add("double",        "_7203", param, "*");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.Brake.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.Brake.Mode := {1};",         "BrakeModes",    "_7200", param, "-1");
                        AddCodeLine(sb, "{0}.Drive.Brake.Command := {1};",      "BrakeCommands", "_7201", param, "-1");
                        AddCodeLine(sb, "{0}.Drive.Brake.ApplyDelay := {1};",   "double",        "_7202", param, "*");
                        AddCodeLine(sb, "{0}.Drive.Brake.ReleaseDelay := {1};", "double",        "_7203", param, "*");
                    }
                    
                        
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        paramList.Add("double", "_7206", param, "*");
                        paramList.Add("double", "_7213", param, "*");
                        paramList.Add("double", "_7214", param, "*");
                        // The temperature sensor type uses label 8557, outside the 72xx range of
                        // the other motor values. It is still the last argument of the same
                        // Motor.Configure call.
                        paramList.Add("TemperatureSensorTypes", "_8557", param, "-1");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.Motor.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.Motor.VoltageConstant := {1};", "double", "_7206", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Motor.CommutationOffset := {1};", "double", "_7213", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Motor.PolePairCount := {1};", "double", "_7214", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Motor.TemperatureSensorType := {1};", "TemperatureSensorTypes", "_8557", param,  "-1");
                    }
                    
                    break;
                
                    // Parameter Stromregelung
                case 2:
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        // The DC link voltage minimum (_7301) precedes the maximum (_7300) in both
                        // branches, again opposite to the key numbering.
                        paramList.Add("double", "_7301", param, "*");
                        paramList.Add("double", "_7300", param, "*");
                        paramList.Add("double", "_7310", param, "*");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.Amplifier.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.Amplifier.DCLinkVoltageMin := {1};"    , "double", "_7301", param, "*");
                        AddCodeLine(sb, "{0}.Drive.Amplifier.DCLinkVoltageMax := {1};"    , "double", "_7300", param, "*");
                        AddCodeLine(sb, "{0}.Drive.Amplifier.BlockingTrippingTime := {1};", "double", "_7310", param, "*");
                    }

                    // Main phase monitoring is handled outside the USE_CONFIGURE choice. It uses
                    // the same presence test and above-zero boolean conversion as the invert flag
                    // in group 0.
                    paramList = new ParameterList();
                    paramList.Add("Modes", "_7309", param, "-1");
                    if (paramList.HasValues)
                    {
                        bool isEnabled = (GetIntParameter(param, "_7309", 0) > 0);
                        sb.AppendLine(string.Format("{0}.Drive.Amplifier.MainPhaseMonitoringEnabled := {1};", this.Name, isEnabled.ToString()));
                    }

                    // Tracking error limit and window time have no Configure form and are always
                    // written as separate assignments.
                    AddCodeLine(sb, "{0}.Drive.Control.Position.TrackingErrorLimit := {1};", "double", "_7302", param,  "*");
                    AddCodeLine(sb, "{0}.Drive.Control.Position.TrackingErrorWindowTime := {1};", "double", "_7303", param,  "*");
                    
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        paramList.Add("Modes", "_7307", param, "-1");
                        paramList.Add("Modes", "_7306", param, "-1");
                        paramList.Add("double", "_7305", param, "*");
                        paramList.Add("double", "_7304", param, "*");
                        if (paramList.HasValues)
                        {
                            // Configure( , , , ...) leaves the first three arguments empty, so the
                            // two enable flags and the software limits land in the positions after
                            // them.
                            sb.AppendLine(string.Format("{0}.Drive.IO.Configure( , , , {1});", Name, paramList));
                        }
                    }
                    else
                    {
                        // The two *Enabled targets go through AddCodeLineBool rather than
                        // AddCodeLine. The software limit values that follow are ordinary doubles.
                        AddCodeLineBool(sb, "{0}.Drive.IO.HWLimitSwitchEnabled := {1};", "Modes", "_7307", param, "-1");
                        AddCodeLineBool(sb, "{0}.Drive.IO.SWLimitSwitchEnabled := {1};", "Modes", "_7306", param, "-1");
                        AddCodeLine(sb, "{0}.Drive.IO.SWLimitSwitchMin := {1};", "double", "_7305", param, "*");
                        AddCodeLine(sb, "{0}.Drive.IO.SWLimitSwitchMax := {1};", "double", "_7304", param, "*");
                    }
                    

                    // The motor and cable test flag repeats the main-phase pattern: it is present
                    // only if the list has a value, and True when that value is above zero.
                    paramList = new ParameterList();
                    paramList.Add("Modes", "_7308", param, "-1");
                    if (paramList.HasValues)
                    {
                        bool isEnabled = (GetIntParameter(param, "_7308", 0) > 0);
                        sb.AppendLine(string.Format("{0}.Drive.Motor.MotorAndCableTestEnabled := {1};", this.Name, isEnabled.ToString()));
                    }
                    
                    paramList = new ParameterList();
                    // The single-entry list is formatted directly as the assigned value, and the
                    // line is written only when the list has a value.
                    paramList.Add("double", "_7311", param, "*");
                    if (paramList.HasValues)
                    {
                        sb.AppendLine(string.Format("{0}.Mechanism.Limitations.StopRampTime := {1};", Name, paramList));
                    }
                    break;
                
                    // Parameter Lageregler
                case 3:
                    if (USE_CONFIGURE)
                    {
                        // The position controller takes _81070 and then _7401 in Configure form;
                        // in assignment form, the same two keys feed Kv and SpeedFeedForward.
                        paramList = new ParameterList();
                        paramList.Add("double", "_81070", param, "*");
                        paramList.Add("double", "_7401", param, "*");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.Control.Position.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.Control.Position.Kv := {1};"            , "double", "_81070", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Position.SpeedFeedForward := {1};", "double", "_7401", param,  "*");
                    }
                        
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        // The argument order is Kp, Tn, Tf, maximum motor speed, then preset
                        // integrative part, matching the assignment lines below.
                        paramList.Add("double", "_81071", param,  "*");
                        paramList.Add("double", "_81072", param,  "*");
                        paramList.Add("double", "_81073", param,  "*");
                        paramList.Add("double", "_81023", param,  "*");
                        paramList.Add("double", "_7501", param,   "*");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.Control.Speed.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.Control.Speed.Kp := {1};", "double", "_81071", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Speed.Tn := {1};", "double", "_81072", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Speed.Tf := {1};", "double", "_81073", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Speed.MaxMotorSpeed := {1};", "double", "_81023", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Speed.PresetIntegrativePart := {1};", "double", "_7501", param,  "*");
                    }
                        
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        // The current controller arguments are Kp and Tn first, followed by
                        // setpoint limit, nominal current and overload factor.
                        paramList.Add("double", "_81074", param, "*");
                        paramList.Add("double", "_81075", param, "*");
                        paramList.Add("double", "_7600", param, "*");
                        paramList.Add("double", "_7602", param, "*");
                        paramList.Add("double", "_7603", param, "*");
                        if (paramList.HasValues)
                        {
                            sb.AppendLine(string.Format("{0}.Drive.Control.Current.Configure({1});", Name, paramList));
                        }
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.Control.Current.Kp := {1};", "double", "_81074", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Current.Tn := {1};", "double", "_81075", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Current.SetpointLimit := {1};", "double", "_7600", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Current.NominalCurrent := {1};", "double", "_7602", param,  "*");
                        AddCodeLine(sb, "{0}.Drive.Control.Current.OverloadFactor := {1};", "double", "_7603", param,  "*");
                    }
                    break;
                
                    // Parameter Referenzierung
                case 4:
                    // Special handling for referencing switch configurations here in one place!
                    switch(GetIntParameter(param, "_7801", 0))
                    {
                        // Switch configurations 2 and 3 are swapped before emission; for example,
                        // a wizard value of 2 is written as 3. Every other value is left as it is.
                        // The swap happens once here and feeds whichever branch follows.
                        case 2:
                            param["_7801"] = Convert.ToString(3);
                            break;
                        case 3:
                            param["_7801"] = Convert.ToString(2);
                            break;
                    }

                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        paramList.Add("Directions",                "_7800", param, "-1");
                        paramList.Add("ReferencingSwitchConfigs",  "_7801", param, "-1");
                        paramList.Add("ReferencingModes",          "_7805", param, "-1");
                        paramList.Add("double",                    "_7803", param, "*");
                        paramList.Add("double",                    "_7802", param, "*");
                        paramList.Add("double",                    "_7804", param, "*");
                        paramList.Add("double",                    "_7806", param, "*");
                        paramList.Add("double",                    "_7807", param, "*");
                        paramList.Add("double",                    "_7808", param, "*");
                        paramList.Add("double",                    "_7809", param, "*");

                        // Unlike the groups above, MoveHome.Configure is emitted without a
                        // HasValues test, so it appears even when every argument is still a
                        // placeholder.
                        sb.AppendLine(string.Format("{0}.MoveHome.Configure({1});", Name, paramList));
                    }
                    else
                    {
                        // Both branches emit direction, switch config and mode first, then
                        // acceleration, before the remaining distances and offsets.
                        AddCodeLine(sb, "{0}.MoveHome.Direction := {1};", "Directions", "_7800", param,  "-1");
                        AddCodeLine(sb, "{0}.MoveHome.SwitchConfig := {1};", "ReferencingSwitchConfigs", "_7801", param,  "-1");
                        AddCodeLine(sb, "{0}.MoveHome.Mode := {1};", "ReferencingModes", "_7805", param,  "-1");
                        AddCodeLine(sb, "{0}.MoveHome.Acceleration := {1};", "double", "_7803", param,  "*");
                        AddCodeLine(sb, "{0}.MoveHome.SpeedSwitchSearch := {1};", "double", "_7802", param,  "*");
                        AddCodeLine(sb, "{0}.MoveHome.MaxDistanceSwitchSearch := {1};", "double", "_7804", param,  "*");
                        AddCodeLine(sb, "{0}.MoveHome.SpeedReferenceSearch := {1};", "double", "_7806", param,  "*");
                        AddCodeLine(sb, "{0}.MoveHome.MaxDistanceReferenceSearch := {1};", "double", "_7807", param,  "*");
                        AddCodeLine(sb, "{0}.MoveHome.ReferenceOffset := {1};", "double", "_7808", param,  "*");
                        AddCodeLine(sb, "{0}.MoveHome.NormalPosition := {1};", "double", "_7809", param,  "*");
                    }
                    
                    break;
                
                    // Parameter Positionierung
                case 5:
                    int positionMode = GetIntParameter(param, "_7905", -1);
                    // The wizard's slope type order is reversed before emitting: 0 becomes 2, 1
                    // stays 1, and 2 becomes 0. A value of -1 marks an unset entry and is left
                    // alone so it stays the placeholder. A missing key reads as -1 and so stays
                    // unset.
                    if(positionMode != -1)
                    {
                        param["_7905"] = Convert.ToString(2-positionMode); // 0 -> 2; 1 -> 1; 2 -> 0
                    }
                    
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        paramList.Add("double", "_7901", param,  "*");
                        paramList.Add("double", "_7902", param,  "*");
                        paramList.Add("double", "_7903", param,  "*");
                        paramList.Add("AxisSlopeTypes", "_7905", param, "-1");
                        // Like the homing group, Slope.Configure has no HasValues test and is
                        // always emitted in Configure form. It reads _7905 after the reversal
                        // above.
                        sb.AppendLine(string.Format("{0}.Mechanism.Slope.Configure({1});", Name, paramList));
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Mechanism.Slope.Speed := {1};",            "double",         "_7901", param, "*");
                        AddCodeLine(sb, "{0}.Mechanism.Slope.Acceleration := {1};",     "double",         "_7902", param, "*");
                        AddCodeLine(sb, "{0}.Mechanism.Slope.Deceleration := {1};",     "double",         "_7903", param, "*");
                        AddCodeLine(sb, "{0}.Mechanism.Slope.SlopeType := {1};",        "AxisSlopeTypes", "_7905", param, "-1");
                    }
                    
                        
                    // The target window is written only when IsParameterSet accepts it against the
                    // "*" placeholder. The raw string from param is inserted without ParameterList
                    // formatting.
                    if (IsParameterSet(param, "_7904", "*"))
                    {
                        sb.AppendLine(string.Format("{0}.MovePtp.TargetWindow := {1};", Name, param["_7904"]));
                    }

                    if (IsParameterSet(param, "_7906", "-1"))
                    {
                        // Only the last two decimal digits are kept: 103 gives 3, and 3 stays 3.
                        // GetApiCode then turns that number into ControlModes text.
                        int loadVal =  GetIntParameter(param, "_7906", -1) % 100; // Load is loaded as 100 + drivingModeVal, see Axis3Loader
                        sb.AppendLine(string.Format("{0}.Drive.Control.Mode := {1};", this.Name, GetApiCode("ControlModes", loadVal)));
                    }

                    break;
                
                    // Parameter Geber
                case 6:
                    
                    if (USE_CONFIGURE)
                    {
                        paramList = new ParameterList();
                        // Feedback type is enum-typed with "-1", while resolution is typed int
                        // with "*". As in groups 4 and 5, the Configure call has no HasValues
                        // test.
                        paramList.Add("FeedbackTypes", "_8555", param, "-1");
                        paramList.Add("int", "_8556", param,  "*");
                        sb.AppendLine(string.Format("{0}.Drive.Feedback[1].Configure({1});", Name, paramList));
                    }
                    else
                    {
                        AddCodeLine(sb, "{0}.Drive.Feedback[1].FeedbackType := {1};", "FeedbackTypes", "_8555", param, "-1");
                        AddCodeLine(sb, "{0}.Drive.Feedback[1].Resolution := {1};", "int", "_8556", param,  "*");
                    }
                    
                    break;

                default:
                    throw new ApplicationException();
            }

            // No separate "\n" is added here because the lines written directly in this method use
            // AppendLine.
            return sb.ToString();
        }

        #endregion
    }
}
