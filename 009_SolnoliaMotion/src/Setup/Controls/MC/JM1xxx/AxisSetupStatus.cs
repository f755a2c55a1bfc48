/*
 * A setup page whose constructor builds the designer-defined layout of labelled controls.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
	public partial class AxisSetupStatus : Solnolia.Motion.Setup.View.WinForms.SetupPage
	{
		public AxisSetupStatus()
		{
			InitializeComponent();
		}
	}
}
