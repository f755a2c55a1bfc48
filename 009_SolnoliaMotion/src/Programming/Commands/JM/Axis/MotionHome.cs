/*
 * Homing command for JM axes; it reuses MotionHomeBase and only overrides how the reference cam
 * type is stored.
 */
using System;
using System.Collections.Generic;

namespace Solnolia.Motion.Programming.Commands.JM.Axis
{
    class MotionHome : MotionHomeBase
    {
        public MotionHome(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
           : base(hardwareConfig, wizardCommand)
        {
        }

        protected override void AddRefCamType(Dictionary<string, string> param)
        {
            int refIn = GetIntParameter(param, "RefCamType", 0);
            // The value is copied unchanged, with 0 as the default, and Dictionary.Add throws if
            // "_RefCamType" already exists.
            param.Add("_RefCamType", Convert.ToString(refIn));
        }
    }
}
