/*
 * Setup page whose constructor lays out two side-by-side captioned columns of controls, each bound
 * to a JetID.
 */
using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupKinematics : SetupPage
    {
        public AxisSetupKinematics()
        {
            InitializeComponent();
        }
    }
}
