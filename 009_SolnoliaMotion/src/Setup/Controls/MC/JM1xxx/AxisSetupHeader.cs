/*
 * Passes the MC_JM1xxx axis category to the base header constructor and adds nothing else.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupHeader : AxisSetupHeaderBase
	{
		#region Constructors

        public AxisSetupHeader() : base(AxisCategory.MC_JM1xxx)
		{
		}
		
		#endregion
	}
}
