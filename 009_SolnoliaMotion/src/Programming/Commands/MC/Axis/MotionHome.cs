/*
 * Homing command for MC axes; it reuses MotionHomeBase but stores the reference cam type with the
 * values 2 and 3 swapped.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionHome : MotionHomeBase
    {
        public MotionHome(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        protected override void AddRefCamType(Dictionary<string, string> param)
        {
            int refIn = GetIntParameter(param, "RefCamType", -1);
            // Example: RefCamType 2 is stored as "3" and 3 as "2"; any other value, including the
            // -1 default, is copied unchanged.
            switch (refIn)
            {
                case 2:
                    param.Add("_RefCamType", Convert.ToString(3));
                    break;
                case 3:
                    param.Add("_RefCamType", Convert.ToString(2));
                    break;
                default:
                    param.Add("_RefCamType", Convert.ToString(refIn));
                    break;
            }
        }
    }
}
