/*
 * Generates one MovePtp statement for the axis in Name, chosen by the wizard's Function code. Code
 * 10 starts a full point-to-point move and 12 sets a new target position. Codes 13, 15 and 16 each
 * change speed, acceleration or deceleration alone. Each branch builds its own ParameterList
 * starting with the axis pointer. Any other code throws ApplicationException, and a successful
 * call returns exactly one statement plus a newline.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Commands.MC.Custom;
using JetPlugin.Model;
using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionMovePtp : MotionCommandBase
    {
        public MotionMovePtp(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            // Controller settings

            switch (GetIntParameter(dictionary, "Function", -1))
            {
                // Start receives the most arguments: after the axis pointer come the positioning
                // mode, target position, speed, acceleration, deceleration and destination.
                case 10: //Position
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                        // The MCTechnoPositioningModes enum entry uses "-1" as its last argument;
                        // the doubles use "*".
                        parameterList.Add("MCTechnoPositioningModes", "PosMode", dictionary, "-1");
                        parameterList.Add("double", "TargetPosition", dictionary, "*");
                        parameterList.Add("double", "Speed", dictionary, "*");
                        parameterList.Add("double", "Acceleration", dictionary, "*");
                        parameterList.Add("double", "Deceleration", dictionary, "*");
                        parameterList.Add("double", "Destination", dictionary, "*");
                        // The statement reads "<Name>.MovePtp.Start(<list>);", with the list's
                        // string form between the parentheses.
                        apiCode.Append(string.Format("{0}.MovePtp.Start({1});", Name, parameterList));
                        break;
                    }
                case 12: // PositionNTP
                    {
                        // Changing the target keeps the positioning mode and destination but drops
                        // all three motion dynamics values.
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("MCTechnoPositioningModes", "PosMode", dictionary, "-1");
                        parameterList.Add("double", "TargetPosition", dictionary, "*");
                        parameterList.Add("double", "Destination", dictionary, "*");
                        apiCode.Append(string.Format("{0}.MovePtp.StartNewTargetPosition({1});", Name, parameterList));
                        break;
                    }
                case 13: // NewSpeed
                    {
                        // Codes 13, 15 and 16 share one shape: the axis pointer plus the single
                        // value named by the method being called.
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("double", "Speed", dictionary, "*");
                        apiCode.Append(string.Format("{0}.MovePtp.NewSpeed({1});", Name, parameterList));
                        break;
                    }
                case 15: // NewAcceleration
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("double", "Acceleration", dictionary, "*");
                        apiCode.Append(string.Format("{0}.MovePtp.NewAcceleration({1});", Name, parameterList));
                        break;
                    }
                case 16: // NewDeceleration
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                        parameterList.Add("double", "Deceleration", dictionary, "*");
                        apiCode.Append(string.Format("{0}.MovePtp.NewDeceleration({1});", Name, parameterList));
                        break;
                    }
                // Codes not listed, such as 11 or 14, end here, as does the -1 passed as fallback
                // for a missing Function.
                default:
                    {
                        throw new ApplicationException();
                    }
            }
            // Reached only after a branch emitted its statement, which already ends with a
            // semicolon.
            apiCode.Append("\n");
            return apiCode.ToString();
        }
    }
}
