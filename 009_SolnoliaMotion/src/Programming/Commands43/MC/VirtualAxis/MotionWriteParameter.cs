/*
 * Builds configuration calls for a virtual axis from a list of label/value pairs in the wizard
 * parameters. ToMotionAPI first copies each pair into the dictionary under '_' plus the label. It
 * then branches on Parameter: 0 writes feedback and configuration limits as up to two lines, 1
 * writes one MoveHome setting, and 2 writes slope settings after inverting the slope type. Other
 * Parameter values throw, and the text ends with a further newline.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.VirtualAxis
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionWriteParameter : MotionCommandBase
    {
        public MotionWriteParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            Dictionary<String, String> wizardParam = WizardCommand.Parameters;
            StringBuilder motionAPIstring = new StringBuilder();
            
            // Length must be present and must be a valid integer, or the dictionary indexer or
            // int.Parse throws. A Length of 0 skips the copy loop.
            int length = int.Parse(wizardParam["Length"]);

            for (int i = 0; i < length; i++)
            {
                string key = wizardParam["LabelNumber_" + i.ToString()];
                string value = wizardParam["Value_" + i.ToString()];
                // For Length 2 with LabelNumber_0 = 7002, Value_0 = 1.5, LabelNumber_1 = 7010 and
                // Value_1 = 3, the dictionary gains _7002 = 1.5 and _7010 = 3. A repeated label,
                // or one whose '_' key already exists, makes Add throw.
                wizardParam.Add("_" + key, value);
            }

            int parameterValue = GetIntParameter(wizardParam, "Parameter", -1);
            switch (parameterValue)
            {
                case 0:	// MC_Mon_VeloLimits
                    MotionCommandBase.ParameterList parameterListFeedback = new MotionCommandBase.ParameterList();

                    parameterListFeedback.Add("double", "_7002", wizardParam, "*");
                    parameterListFeedback.Add("double", "_7003", wizardParam, "*");
                    parameterListFeedback.Add("double", "_7004", wizardParam, "*");
                    parameterListFeedback.Add("double", "_7008", wizardParam, "*");
                    parameterListFeedback.Add("double", "_7007", wizardParam, "*");
                    // The Feedback line is written only when HasValues is true. The list fills the
                    // third argument slot after two empty ones, with keys in the order 7002, 7003,
                    // 7004, 7008, 7007.
                    if (parameterListFeedback.HasValues) motionAPIstring.AppendLine(string.Format("{0}.Feedback[1].Configure( , , {1});",
                                                                Name, parameterListFeedback));

                    
                    MotionCommandBase.ParameterList parameterListConfiguration = new MotionCommandBase.ParameterList();
                    parameterListConfiguration.Add("double", "_7010", wizardParam, "*");
                    parameterListConfiguration.Add("double", "_7011", wizardParam, "*");
                    parameterListConfiguration.Add("double", "_7012", wizardParam, "*");
                    // The Configuration line is likewise skipped when HasValues is false, so case
                    // 0 can yield zero, one or two lines, each ended by AppendLine.
                    if (parameterListConfiguration.HasValues) motionAPIstring.AppendLine(string.Format("{0}.Configuration.Configure({1});",
                                                                                        Name, parameterListConfiguration));
                    break;

                case 1: //MC_Status
                    MotionCommandBase.ParameterList parameterListStatus = new MotionCommandBase.ParameterList();
                    // Reads Value_0 directly rather than a '_'-prefixed label key, so only the
                    // first pair's value is used.
                    parameterListStatus.Add("double", "Value_0", wizardParam, "*");

                    // The value fills the tenth argument position, after nine empty slots.
                    motionAPIstring.Append(string.Format("{0}.MoveHome.Configure( , , , , , , , , , {1});",
                                                        Name, parameterListStatus));
                    break;

                case 2: // MC_Mon_ModuloLimits_General
                    // Default -1 means a missing _7905 is left unset and is not written back.
                    int slopeTypeValue = GetIntParameter(wizardParam, "_7905", -1);
                    if (slopeTypeValue != -1)
                    {
                        // Inverts the slope type as 2 minus the value, so 0 becomes 2, 1 stays 1,
                        // and 2 becomes 0.
                        wizardParam["_7905"] = Convert.ToString(2 - slopeTypeValue);
                    }

                    MotionCommandBase.ParameterList parameterListGeneralSlope = new MotionCommandBase.ParameterList();
                    parameterListGeneralSlope.Add("double", "_7901", wizardParam, "*");
                    parameterListGeneralSlope.Add("double", "_7902", wizardParam, "*");
                    parameterListGeneralSlope.Add("double", "_7903", wizardParam, "*");
                    parameterListGeneralSlope.Add("AxisSlopeTypes", "_7905", wizardParam, "-1");

                    motionAPIstring.Append(string.Format("{0}.Slope.Configure({1});",
                                                        Name, parameterListGeneralSlope));
                    break;

                default:
                    throw new ApplicationException();
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
