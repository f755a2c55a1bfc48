/*
 * Stop command for an MC Geo axis group that ignores the wizard parameters and always emits a
 * single MoveHalt.Start() call followed by a newline.
 */
namespace Solnolia.Motion.Programming.Commands.MC.Geo
{
    class MotionStop : MotionCommandBase
    {

        public MotionStop(Solnolia.Common.Hardware.IHardwareConfiguration hardwareConfig, WizardCommand wizardCommand)
            : base(hardwareConfig, wizardCommand)
        {
        }
        
        public override string ToMotionAPI()
        {
            System.Text.StringBuilder codeLine = new System.Text.StringBuilder();
            codeLine.Append(string.Format("{0}.MoveHalt.Start();", this.Name));
            codeLine.Append("\n");
            return codeLine.ToString();
        }
    }
}
