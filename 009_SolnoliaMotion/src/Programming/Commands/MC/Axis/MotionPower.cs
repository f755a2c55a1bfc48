/*
 * Power command for MC axes built on MotionPowerBase, passing false as the base constructor's
 * third argument.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Axis
{
    class MotionPower : MotionPowerBase
    {
        public MotionPower(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand, false)
        {
        }
    }
}
