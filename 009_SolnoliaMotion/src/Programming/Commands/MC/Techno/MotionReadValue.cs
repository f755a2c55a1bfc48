/*
 * Emits one diagnostic read expression for the axis in Name, chosen by LabelNumber: 82011 calls
 * Diagnostics.Software.GetErrorCode and 82014 calls GetMessageCode. Other labels throw
 * ApplicationException.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;
using Solnolia.Common;
#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionReadValue : MotionCommandBase
    {
        public MotionReadValue(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = this.WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            // Both outputs are call expressions without a semicolon, followed by the newline
            // appended after the switch.
            switch (GetIntParameter(dictionary, "LabelNumber", -1))
            {
                case 82011: // Last error code
                    apiCode.Append(string.Format("{0}.Diagnostics.Software.GetErrorCode()", Name));
                    break;

                case 82014: // Last message code
                    apiCode.Append(string.Format("{0}.Diagnostics.Software.GetMessageCode()", Name));
                    break;

                // No other label is mapped, so even a label the Global generator handles, such as
                // 82301, throws here.
                default:
                    throw new ApplicationException();
            }
            apiCode.Append("\n");
            return apiCode.ToString();
        }
    }
}
