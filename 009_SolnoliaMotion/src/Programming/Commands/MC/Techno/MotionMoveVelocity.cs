/*
 * Generates one MoveVelocity statement for the axis in Name, selected by the wizard's Function
 * code. Code 56 starts a velocity move, 57 reverses it, and 13, 15 and 16 change speed,
 * acceleration or deceleration. Those last three use the same codes and argument shapes as the
 * MovePtp generator but call MoveVelocity. Unlisted codes throw ApplicationException, and each
 * successful call returns one statement followed by a newline.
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
    internal class MotionMoveVelocity : MotionCommandBase
    {
        public MotionMoveVelocity(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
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
                // Start takes a direction before the motion values. The Directions enum entry uses
                // "-1" as its last argument, while the speed, acceleration and deceleration
                // doubles use "*".
                case 56: // Start
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                        parameterList.Add("Directions", "SpeedDirection", dictionary, "-1");
                        parameterList.Add("double", "Speed", dictionary, "*");
                        parameterList.Add("double", "Acceleration", dictionary, "*");
                        parameterList.Add("double", "Deceleration", dictionary, "*");
                        // Emitted as "<Name>.MoveVelocity.Start(<list>);".
                        apiCode.Append(string.Format("{0}.MoveVelocity.Start({1});", Name, parameterList));
                        break;
                    }
                // Only the axis pointer and Speed are passed; the direction given to Start is not
                // repeated.
                case 13: // NewSpeed
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("double", "Speed", dictionary, "*");
                        apiCode.Append(string.Format("{0}.MoveVelocity.NewSpeed({1});", Name, parameterList));
                        break;
                    }
                case 15: // NewAcceleration
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add("pointer", "AxisNameInnerText", dictionary, "*");
                        parameterList.Add("double", "Acceleration", dictionary, "*");
                        apiCode.Append(string.Format("{0}.MoveVelocity.NewAcceleration({1});", Name, parameterList));
                        break;
                    }
                case 16: // NewDeceleration
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                        parameterList.Add("double", "Deceleration", dictionary, "*");
                        apiCode.Append(string.Format("{0}.MoveVelocity.NewDeceleration({1});", Name, parameterList));
                        break;
                    }
                // Reverse passes the axis pointer alone; no direction or dynamics values are read
                // from the dictionary.
                case 57: // Reverse
                    {
                        ParameterList parameterList = new ParameterList();
                        parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
                        apiCode.Append(string.Format("{0}.MoveVelocity.Reverse({1});", Name, parameterList));
                        break;
                    }
                // Codes 10 and 12 from the MovePtp generator are not handled here and land in this
                // default, as does any code not listed.
                default:
                    {
                        throw new ApplicationException();
                    }
            }
            // Each branch ends its statement with a semicolon; only the line break is added here.
            apiCode.Append("\n");
            return apiCode.ToString();
        }
    }
}
