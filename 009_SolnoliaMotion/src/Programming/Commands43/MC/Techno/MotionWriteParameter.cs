/*
 * Turns a write-parameter command into a configuration call selected by the Parameter value. Value
 * 1 writes slope settings through Slope.Configure, and value 2 writes a filter time constant
 * through Filter.Configure. Before branching, it adds two dimension keys to the parameter
 * dictionary so that the slope call can list them as arguments. Other values throw.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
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

            int parameterValue = GetIntParameter(wizardParam, "Parameter", -1);

            // Dictionary.Add throws if the key already exists, so these two keys must not be
            // present beforehand. They are added before the switch, and so are added for case 2
            // too.
            wizardParam.Add("_SpeedDimension", "*");
            wizardParam.Add("_AccelerationDimension", "*");

            switch (parameterValue)
            {
                case 1:	// SLOPE TYPES
                    // parameterList is declared in this case, but its scope is the whole switch
                    // block, so case 2 assigns it without redeclaring it. Moving this declaration
                    // out of case 1 requires declaring it elsewhere.
                    MotionCommandBase.ParameterList parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    // The slope type comes from oParameter_3_Value with '0' rather than '-1' as
                    // its fourth argument. It is placed second even though its key is numbered
                    // last.
                    parameterList.Add("MCTechnoSlopeTypes", "oParameter_3_Value", wizardParam, "0");
                    parameterList.Add("double", "_SpeedDimension", wizardParam, "*");
                    parameterList.Add("double", "oParameter_0", wizardParam, "*");
                    parameterList.Add("double", "_AccelerationDimension", wizardParam, "*");
                    parameterList.Add("double", "oParameter_1", wizardParam, "*");
                    parameterList.Add("double", "oParameter_2", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.Slope.Configure({1});",
                                                        Name, parameterList));
                    break;

                case 2:	// FILTER TIME CONSTANT
                    parameterList = new MotionCommandBase.ParameterList();
                    parameterList.Add("pointer", "AxisNameInnerText", wizardParam, "*");
                    parameterList.Add("double", "oParameter_0", wizardParam, "*");

                    motionAPIstring.Append(string.Format("{0}.Filter.Configure({1});",
                        Name, parameterList));
                    break;

                default:
                    throw new ApplicationException();
            }

            motionAPIstring.Append("\n");

            return motionAPIstring.ToString();
        }
    }
}
