/*
 * Rejects the read-parameter command for this target: converting it always throws an
 * ApplicationException naming the command and target, so no output text is ever produced.
 */
namespace Solnolia.Motion.Programming.Commands43.MC.Global
{
    using System;
    using Solnolia.Common.Hardware;
    using Solnolia.Motion.Programming.Commands;

    class MotionReadParameter : MotionCommandBase
    {
        public MotionReadParameter(IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }

        public override string ToMotionAPI()
        {
            throw new ApplicationException("MotionCommand 'MotionReadParameter' not supported for 'MCGlobal'");
        }
    }
}
