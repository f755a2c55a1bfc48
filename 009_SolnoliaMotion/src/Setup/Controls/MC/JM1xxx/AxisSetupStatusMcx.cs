/*
 * Setup page that lays out its labelled, ID-bound value controls when constructed.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupStatusMcx : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupStatusMcx()
        {
            // Builds, positions and adds every child control before the page is shown.
            InitializeComponent();
        }
    }
}
