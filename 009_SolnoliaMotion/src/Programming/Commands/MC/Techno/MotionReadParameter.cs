/*
 * Turns a read of LabelNumber 82300 into a numeric literal: the object number of the axis group
 * named Name, taken from the hardware configuration while the code is generated. Any other label
 * throws ApplicationException.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using Solnolia.Common.Hardware;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionReadParameter : MotionCommandBase
    {
        public MotionReadParameter(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            Dictionary<string, string> dictionary = this.WizardCommand.Parameters;
            StringBuilder apiCode = new StringBuilder();

            switch (GetIntParameter(dictionary, "LabelNumber", -1))
            {
                case 82300: // objectnumber
                    Solnolia.Common.Hardware.IAxisGroup group = HardwareConfig.GetAxisGroupByName(Name);
                    // The number is written as plain decimal text followed by a newline, not as a
                    // read performed later.
                    apiCode.Append( string.Format( "{0}", group.ObjectNumber) );
                    break;

                default:
                    // This includes the -1 passed as fallback for a missing label.
                    throw new ApplicationException();
            }
            apiCode.Append("\n");
            return apiCode.ToString();
        }
    }
}
