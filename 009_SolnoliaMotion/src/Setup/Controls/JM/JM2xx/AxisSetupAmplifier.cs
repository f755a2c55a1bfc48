/*
 * Setup page whose amplifier parameter fields are all created in InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSetupAmplifier : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupAmplifier()
        {
            InitializeComponent();
        }
    }
}
