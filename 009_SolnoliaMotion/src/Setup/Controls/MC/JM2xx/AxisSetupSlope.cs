/*
 * A SetupPage whose labels and item controls are all created and placed by InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupSlope : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupSlope()
        {
            InitializeComponent();

        }
    }
}
