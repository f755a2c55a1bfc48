/*
 * Reuses MotionPowerBase, passing true as the base constructor's third argument. It overrides
 * GetWizardParam to change one value in the parameters the base works with.
 */
#region

using System.Collections.Generic;
using Solnolia.Common.Hardware;

using GlobalDefinitions = Solnolia.Common.GlobalDefinitions;

#endregion

namespace Solnolia.Motion.Programming.Commands.MC.Techno
{
    internal class MotionPower : MotionPowerBase
    {
        public MotionPower(IHardwareConfiguration hardwareConfig, Solnolia.Common.API.WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand, true)
        {
        }

        /// <summary>
        /// Forces Mode to "3" when the key is present. If the base's dictionary has no Mode key,
        /// none is added.
        /// </summary>
        protected override Dictionary<string, string> GetWizardParam()
        {
            Dictionary<string, string> wizardParam = base.GetWizardParam();
            if ( wizardParam.ContainsKey( "Mode" ) )
                    wizardParam[ "Mode" ] = "3";

            return wizardParam;
        }
    }
}
