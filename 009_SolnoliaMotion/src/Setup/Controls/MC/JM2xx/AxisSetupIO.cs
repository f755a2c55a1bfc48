/*
 * Setup page whose constructor lays out its labelled value fields and bit LEDs.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupIO : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupIO()
        {
            InitializeComponent();
        }
    }
}
