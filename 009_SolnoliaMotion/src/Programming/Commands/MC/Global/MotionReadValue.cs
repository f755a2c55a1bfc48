/*
 * Turns a wizard command into a bare mcMgr read expression selected by LabelNumber, with no
 * trailing semicolon, followed by a newline. Only labels 82301 and 82302 are mapped; every other
 * value, including the -1 passed as fallback, ends in ArgumentException.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Global
{
    internal class MotionReadValue : MotionCommandBase
    {
        public MotionReadValue( IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand )
            : base( hardwareConfig, wizardCommand )
        { }
        public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            // Controller settings

            switch ( GetIntParameter( dictionary, "LabelNumber", -1 ) )
            {
                case 82301:
                    {
                        apiCode.Append( "mcMgr.FaultyObjectCount" );
                    }
                    break;

                case 82302:
                    {
                        apiCode.Append( "mcMgr.FaultyObject[0].Info.ClassID" );
                    }
                    break;

                default:
                {
                    // The exception leaves the method before anything is returned, so no partial
                    // expression is produced.
                    throw new ArgumentException();
                }
            }
            // Appended only after a label matched, so each result is exactly one expression plus
            // "\n".
            apiCode.Append("\n");
            return apiCode.ToString();
        }
    }
}
