/*
 * Setup page with one heading and eight parameter rows, all created by InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupFeedback : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupFeedback()
        {
            InitializeComponent();
        }
    }
}
