/*
 * Reuses the JM2xx reversing page under the JM1xxx axis category with five drive parameter IDs.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupReversing : Controls.MC.JM2xx.AxisSetupReversing
    {
        public AxisSetupReversing() : base(AxisCategory.MC_JM1xxx)
        {
            base.ConfigureDriveParameter("DM040605","DM040507","DM040508","DM040402","DM040901");
        }
    }
}
