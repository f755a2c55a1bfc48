/*
 * Builds the power statement for an axis or group from its wizard parameters. Status chooses
 * between enabling, disabling and measuring the commutation offset, and Mode or CommOffsetMode
 * supplies the argument. The parameter dictionary comes from GetWizardParam, which subclasses can
 * override to supply other values before the switch runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solnolia.Common.Hardware;

namespace Solnolia.Motion.Programming.Commands.MC
{
    internal abstract class MotionPowerBase : MotionCommandBase
    {
        /// <summary>
        /// Set by the subclass constructor; the virtual axis passes false.
        /// </summary>
        private readonly bool _isGroup;
        protected MotionPowerBase(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand, bool isGroup)
            : base(hardwareConfig, wizardCommand)
        {
            _isGroup = isGroup;
        }

        public override string ToMotionAPI()
        {
            var wizParam = GetWizardParam();
            StringBuilder sb = new StringBuilder();
            ParameterList parameters;
            // With the default of 0 passed here, a Status that cannot be read selects the Enable
            // branch.
            int POWBasic = GetIntParameter(wizParam, "Status", 0);
            int POWSimple = GetIntParameter(wizParam, "Mode", -1);

            // modes above 100 carry the api mode in their last two decimal digits
            if (POWSimple > 100)
            {
                // For example, Mode 112 is rewritten to "12" before the ControlModes list reads
                // it, while 100 itself is left unchanged. With the base GetWizardParam the change
                // only touches a fresh copy, because WizardCommand.Parameters builds a new
                // dictionary on every read.
                wizParam["Mode"] = Convert.ToString(POWSimple % 100);
            }

            switch (POWBasic)
            {
                case 0:
                    // Builds a ControlModes list and passes it to the Enable call line that
                    // follows.
                    parameters = new ParameterList();
                    parameters.Add("ControlModes", "Mode", wizParam, "-1");
                    sb.Append(String.Format("{0}.Power.Enable({1});", Name, parameters));
                    break;

                case 1:
                    if (_isGroup)
                        sb.Append(String.Format("{0}.Power.Disable(MCPowerDisableModes.StateCheck);", Name));
                    else
                        sb.Append(String.Format("{0}.Power.Disable(MCPowerDisableModes.StateCheck);", Name));
                    break;

                case 2:
                    parameters = new ParameterList();
                    parameters.Add("MeasurementModes", "CommOffsetMode", wizParam, "-1");
                    sb.Append(String.Format("{0}.Drive.Motor.MeasureCommutationOffset({1});", Name, parameters));
                    break;

                default:
                    throw new ApplicationException();
            }

            sb.Append("\n");

            return sb.ToString();
        }

        /// <summary>
        /// Virtual so a subclass can hand ToMotionAPI a different or prepared dictionary; the
        /// switch above only reads Status, Mode and CommOffsetMode from it.
        /// </summary>
        protected virtual Dictionary<string, string> GetWizardParam()
        {
            return WizardCommand.Parameters;
        }
    }
}
