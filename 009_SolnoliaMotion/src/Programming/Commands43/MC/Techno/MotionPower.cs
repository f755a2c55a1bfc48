/*
 * Adjusts the shared power command for the Techno set by overriding GetWizardParam, so that any
 * Mode value from the base becomes the string "3".
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Techno
{
    using System;
    using System.Collections.Generic;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionPower : MotionPowerBase
    {
        public MotionPower(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        protected override Dictionary<String, String> GetWizardParam()
        {
            Dictionary<String, String> wizardParam = base.GetWizardParam();
            // The key is overwritten only when the base dictionary already has it. No Mode entry
            // is added otherwise.
            if (wizardParam.ContainsKey("Mode"))
            {
                wizardParam["Mode"] = "3";
            }

            return wizardParam;
        }
    }
}
