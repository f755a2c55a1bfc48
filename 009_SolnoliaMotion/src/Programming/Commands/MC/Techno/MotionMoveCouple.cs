/*
 * Generates one Coupling.Couple statement for the axis in Name, with an argument list that depends
 * on the wizard's ModeValue. The axis pointer and the MCTechnoCoupleModes mode are always passed.
 * Lower modes add master position, master direction and slave position.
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
    internal class MotionMoveCouple : MotionCommandBase
    {
        public MotionMoveCouple(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = this.WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            // Controller settings
            int modeValue = GetIntParameter( dictionary, "ModeValue", -1 );            

            ParameterList parameterList = new ParameterList();
            parameterList.Add( "pointer", "AxisNameInnerText", dictionary, "*" );
            parameterList.Add( "MCTechnoCoupleModes", "ModeValue", dictionary, "-1" );

            // Modes below 3, which includes the -1 passed as fallback, take the full list. Mode 3
            // and above pass only axis and mode, followed by three empty argument slots written
            // into the format string.
            if ( modeValue < 3 )
            {
                // Loslauf oder Index mit Richtung oder Point-to-Point
                parameterList.Add( "double", "MasterPosition", dictionary, "*" );
                // Like the mode, the Directions enum entry gets "-1" as its last argument, while
                // the positions get "*".
                parameterList.Add( "Directions", "DirectionMasterValue", dictionary, "-1" );
                parameterList.Add( "double", "SlavePosition", dictionary, "*" );

                apiCode.Append( string.Format( "{0}.Coupling.Couple({1});", Name, parameterList ) );
            }
            else
            {
                // Swing Coupling
                apiCode.Append( string.Format( "{0}.Coupling.Couple({1}, , , );", Name, parameterList ) );
            }

            apiCode.Append( "\n" );
            return apiCode.ToString();
        }
    }
}
