/*
 * Builds a status read by looking up a format string in the inherited ReadStatusMap, first by
 * StatusGroupLabelNumber and then by StatusLabelNumber, and filling its {0} with Name.
 */
#region

using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionReadStatus : MotionReadStatusBase
    {
        public MotionReadStatus(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
            public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = this.WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            int statusGroupLabelNumber = GetIntParameter( dictionary, "StatusGroupLabelNumber", -1 );
            int statusLabelNumber = GetIntParameter( dictionary, "StatusLabelNumber", -1 );

            // Whatever the looked-up format produces is returned as is; unlike the sibling
            // generators, no newline is appended here.
            apiCode.Append(string.Format(ReadStatusMap[statusGroupLabelNumber][statusLabelNumber], Name));
                
            return apiCode.ToString();
        }
    }
}
