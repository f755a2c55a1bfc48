/*
 * Setup page whose constructor lays out labelled sections of controls, each bound to a JetID.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupOperatingState : Solnolia.Controls.Setup.SetupPage
    {
        public AxisSetupOperatingState()
        {
            InitializeComponent();
        }
    }
}
