/*
 * Turns a parameter-writing page of the programming dialog into a block of API statements that set
 * configuration on the command's Name. ToMotionAPI first copies the dialog's indexed label/value
 * pairs into the wizard parameters under keys formed from "_" plus the label. It then uses
 * "Parameter" to pick one of seven groups. Each group builds ParameterLists from those underscore
 * keys and emits one statement per list, most of them only when the list has values, so the result
 * can hold several lines or none. Some groups first rewrite a stored value before formatting it.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solnolia.Motion.Programming.Commands43
{
    /// <summary>
    /// Base class for MotionWriteParameter classes.
    /// </summary>
    internal abstract class MotionWriteParameterBase : MotionCommandBase
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the <see cref="MotionWriteParameterBase"/> class.
        /// </summary>
        /// <param name="hardwareConfig">Gives access to the configured hardware on the current configuration page.</param>
        /// <param name="wizardCommand">The command object populated with our programming dialog's settings.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Überprüfen Sie Argumente bei öffentlichen Methoden.", Justification = "<Ausstehend>")]
        protected MotionWriteParameterBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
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
            // The loop below adds entries to this dictionary, and cases 4 and 5 overwrite some of
            // them, so every lookup after the loop sees the changed values.
            Dictionary<string, string> wizardParams = this.WizardCommand.Parameters;
            StringBuilder apiCallBuilder = new StringBuilder();
            ParameterList parameters;

            // Load data array
            int length = int.Parse(wizardParams["Length"]);
            // Length comes from int.Parse on the "Length" entry, which throws if that entry is
            // missing or not an integer. A length of 0 or less skips the loop and leaves only the
            // values already in the dictionary.
            for (int i = 0; i < length; i++)
            {
                // Index i pairs "LabelNumber_i" with "Value_i". For i = 0, with LabelNumber_0 =
                // "7002" and Value_0 = "1.5", the loop stores "1.5" under "_7002".
                string labelNumberKey = "LabelNumber_" + i.ToString();
                string valueKey = "Value_" + i.ToString();

                string labelNumber = wizardParams[labelNumberKey];
                string value = wizardParams[valueKey];

                // Dictionary.Add throws ArgumentException if a label appears twice or its
                // underscore key already exists. A missing LabelNumber_i or Value_i throws
                // KeyNotFoundException on the lines above.
                wizardParams.Add("_" + labelNumber, value);
            }

            // Get command as API
            int labelNumberParameter = GetIntParameter(wizardParams, "Parameter", -1);
            // Cases 0 to 6 each cover one settings group named in the case comment; any other
            // value, including the -1 fallback, throws ApplicationException.
            switch (labelNumberParameter)
            {
                case 0:
                    // control
                    parameters = new ParameterList();
                    // The Modes list here only tests whether _7001 holds a value; the statement
                    // itself writes a bool rather than the formatted list.
                    parameters.Add("Modes", "_7001", wizardParams, "-1");
                    if (parameters.HasValues)
                    {
                        // Any value above 0 counts as true, and bool.ToString gives "True" or
                        // "False", which is the text written after :=.
                        bool invertDirection = GetIntParameter(wizardParams, "_7001", 0) > 0;
                        apiCallBuilder.AppendLine(string.Format("{0}.Control.Position.InvertDirection := {1};", this.Name, invertDirection.ToString()));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_7002", wizardParams, "*");
                    parameters.Add("double", "_7003", wizardParams, "*");
                    parameters.Add("double", "_7004", wizardParams, "*");
                    // Arguments appear in Add order, not numeric order, so _7008 comes before
                    // _7007; reordering these calls changes the argument positions.
                    parameters.Add("double", "_7008", wizardParams, "*");
                    parameters.Add("double", "_7007", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        // The output starts with two empty argument slots, so this list fills the
                        // third argument onward of Feedback[1].Configure.
                        apiCallBuilder.AppendLine(string.Format("{0}.Feedback[1].Configure( , , {1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_7010", wizardParams, "*");
                    parameters.Add("double", "_7011", wizardParams, "*");
                    parameters.Add("double", "_7012", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Configuration.Configure({1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    // Add order sets the positions here as well: _7014 is first, then _7013, then
                    // _7015.
                    parameters.Add("PolarityModes", "_7014", wizardParams, "-1");
                    parameters.Add("PolarityModes", "_7013", wizardParams, "-1");
                    parameters.Add("PolarityModes", "_7015", wizardParams, "-1");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.IO.Configure({1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("FanModes", "_7218", wizardParams, "-1");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Amplifier.FanMode := {1};", this.Name, parameters));
                    }

                    // Group 0 returns an empty string when every one of its HasValues checks is
                    // false.
                    break;
                case 1:
                    // motor
                    parameters = new ParameterList();
                    // Each block is tested on its own, so setting any one of these four keys is
                    // enough to emit Brake.Configure.
                    parameters.Add("BrakeModes", "_7200", wizardParams, "-1");
                    parameters.Add("BrakeStates", "_7201", wizardParams, "-1");
                    parameters.Add("double", "_7202", wizardParams, "*");
                    parameters.Add("double", "_7203", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Brake.Configure({1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_7206", wizardParams, "*");
                    parameters.Add("double", "_7213", wizardParams, "*");
                    parameters.Add("double", "_7214", wizardParams, "*");
                    parameters.Add("TemperatureSensorTypes", "_8557", wizardParams, "-1");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Motor.Configure({1});", this.Name, parameters));
                    }

                    break;
                case 2:
                    // amplifier
                    parameters = new ParameterList();
                    parameters.Add("double", "_7301", wizardParams, "*");
                    // _7301 is passed before _7300, because Add order sets the argument position.
                    parameters.Add("double", "_7300", wizardParams, "*");
                    parameters.Add("double", "_7310", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Amplifier.Configure({1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("Modes", "_7309", wizardParams, "-1");
                    if (parameters.HasValues)
                    {
                        // Follows the same pattern as _7001: the Modes list is only a presence
                        // check, and the statement writes "True" when _7309 is above 0, otherwise
                        // "False".
                        bool mainPhaseMonitoring = GetIntParameter(wizardParams, "_7309", 0) > 0;
                        apiCallBuilder.AppendLine(string.Format("{0}.Amplifier.MainPhaseMonitoringEnabled := {1};", this.Name, mainPhaseMonitoring.ToString()));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_7302", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Control.Position.TrackingErrorLimit := {1};", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_7303", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Control.Position.TrackingErrorWindowTime := {1};", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("Modes", "_7307", wizardParams, "-1");
                    parameters.Add("Modes", "_7306", wizardParams, "-1");
                    parameters.Add("double", "_7305", wizardParams, "*");
                    parameters.Add("double", "_7304", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        // Three empty slots precede this list, so _7307 becomes the fourth
                        // argument of IO.Configure. Group 0 fills the same call starting from its
                        // first argument.
                        apiCallBuilder.AppendLine(string.Format("{0}.IO.Configure( , , , {1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("Modes", "_7308", wizardParams, "-1");
                    if (parameters.HasValues)
                    {
                        bool motorAndCableTest = GetIntParameter(wizardParams, "_7308", 0) > 0;
                        apiCallBuilder.AppendLine(string.Format("{0}.Motor.MotorAndCableTestEnabled := {1};", this.Name, motorAndCableTest.ToString()));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_7311", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.QuickStop.StopRampTime := {1};", this.Name, parameters));
                    }

                    break;
                case 3:
                    // speed
                    parameters = new ParameterList();
                    // Group 3 writes position, speed and current controller settings; each of its
                    // three Configure lines is emitted only if its own list has values.
                    parameters.Add("double", "_81070", wizardParams, "*");
                    parameters.Add("double", "_7401", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Control.Position.Configure({1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_81071", wizardParams, "*");
                    parameters.Add("double", "_81072", wizardParams, "*");
                    parameters.Add("double", "_81073", wizardParams, "*");
                    parameters.Add("double", "_81023", wizardParams, "*");
                    parameters.Add("double", "_7501", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Control.Speed.Configure({1});", this.Name, parameters));
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_81074", wizardParams, "*");
                    parameters.Add("double", "_81075", wizardParams, "*");
                    parameters.Add("double", "_7600", wizardParams, "*");
                    parameters.Add("double", "_7602", wizardParams, "*");
                    parameters.Add("double", "_7603", wizardParams, "*");
                    if (parameters.HasValues)
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.Control.Current.Configure({1});", this.Name, parameters));
                    }

                    break;
                case 4:
                    // move home
                    switch (GetIntParameter(wizardParams, "_7801", 0))
                    {
                        // Values 2 and 3 of _7801 trade places before formatting, so a stored 2 is
                        // written as 3 and a stored 3 as 2; other values are left as stored.
                        case 2:
                            wizardParams["_7801"] = Convert.ToString(3);
                            break;
                        case 3:
                            wizardParams["_7801"] = Convert.ToString(2);
                            break;
                    }

                    // The swap above runs before this list is built and formatted, so the list
                    // sees the swapped value.
                    parameters = new ParameterList();
                    parameters.Add("Directions", "_7800", wizardParams, "-1");
                    parameters.Add("ReferencingSwitchConfigs", "_7801", wizardParams, "-1");
                    parameters.Add("ReferencingModes", "_7805", wizardParams, "-1");
                    parameters.Add("double", "_7803", wizardParams, "*");
                    parameters.Add("double", "_7802", wizardParams, "*");
                    parameters.Add("double", "_7804", wizardParams, "*");
                    parameters.Add("double", "_7806", wizardParams, "*");
                    parameters.Add("double", "_7807", wizardParams, "*");
                    parameters.Add("double", "_7808", wizardParams, "*");
                    parameters.Add("double", "_7809", wizardParams, "*");
                    // Groups 4 to 6 emit their Configure line without a HasValues check, so unlike
                    // groups 0 to 3 they always produce a line.
                    apiCallBuilder.AppendLine(string.Format("{0}.MoveHome.Configure({1});", this.Name, parameters));
                    break;
                case 5:
                    // move point to point
                    int slopeType = GetIntParameter(wizardParams, "_7905", -1);
                    // A result of -1 leaves _7905 untouched. Any other value v is stored as 2 - v,
                    // so 0 becomes 2, 1 stays 1 and 2 becomes 0.
                    if (slopeType != -1)
                    {
                        wizardParams["_7905"] = Convert.ToString(2 - slopeType);
                    }

                    parameters = new ParameterList();
                    parameters.Add("double", "_7901", wizardParams, "*");
                    parameters.Add("double", "_7902", wizardParams, "*");
                    parameters.Add("double", "_7903", wizardParams, "*");
                    parameters.Add("AxisSlopeTypes", "_7905", wizardParams, "-1");
                    // Slope.Configure is written with no HasValues check.
                    apiCallBuilder.AppendLine(string.Format("{0}.Slope.Configure({1});", this.Name, parameters));

                    // Written only when IsParameterSet accepts _7904 against the "*" marker, and
                    // then as the raw stored text rather than through a ParameterList.
                    if (IsParameterSet(wizardParams, "_7904", "*"))
                    {
                        apiCallBuilder.AppendLine(string.Format("{0}.MovePtp.DestinationWindow := {1};", this.Name, wizardParams["_7904"]));
                    }

                    if (IsParameterSet(wizardParams, "_7906", "-1"))
                    {
                        // Only the last two digits select the control mode: for example, 103 % 100
                        // = 3, which GetApiCode turns into the ControlModes text. MotionPowerBase
                        // reduces a Mode above 100 with the same % 100.
                        int controlMode = GetIntParameter(wizardParams, "_7906", -1) % 100;
                        apiCallBuilder.AppendLine(string.Format("{0}.Control.Mode := {1};", this.Name, GetApiCode("ControlModes", controlMode)));
                    }

                    break;
                case 6:
                    // feedback 2
                    parameters = new ParameterList();
                    parameters.Add("FeedbackTypes", "_8555", wizardParams, "-1");
                    parameters.Add("int", "_8556", wizardParams, "*");
                    // Writes Feedback[1] starting from its first argument, whereas group 0 fills
                    // the same call from its third argument onward.
                    apiCallBuilder.AppendLine(string.Format("{0}.Feedback[1].Configure({1});", this.Name, parameters));
                    break;
                default:
                    throw new ApplicationException();
            }

            // Each statement ends with Environment.NewLine from AppendLine, unlike the "\n" used
            // by the MC command bases; groups 0 to 3 may return an empty string.
            return apiCallBuilder.ToString();
        }

        #endregion
    }
}
