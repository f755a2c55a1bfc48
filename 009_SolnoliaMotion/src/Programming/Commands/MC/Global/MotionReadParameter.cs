/*
 * Turns a wizard command into a one-line Motion API expression read from mcMgr, chosen by its
 * LabelNumber parameter. Label 82301 yields the faulty-object count and 82302 the class ID of
 * FaultyObject[0]. Any other label throws ArgumentException. The emitted text matches the Global
 * MotionReadValue generator, followed by a newline.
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
    internal class MotionReadParameter : MotionCommandBase
    {
        public MotionReadParameter( IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand )
            : base( hardwareConfig, wizardCommand )
        { }
        public override string ToMotionAPI()
        {
            // The warning is traced on every call, before the label is checked, so it is logged
            // even when the call then throws.
            System.Diagnostics.Trace.TraceWarning( "MotionCommand 'MotionReadParameter' not supported for 'MCGlobal'. Use 'MotionReadValue' instead." );

            Dictionary<string, string> dictionary = WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            // The -1 passed as fallback is not a mapped label, so a missing or unusable
            // LabelNumber ends in the default branch.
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
                        throw new ArgumentException();
                    }
            }
            apiCode.Append("\n");

            return apiCode.ToString();
        }
    }
}
