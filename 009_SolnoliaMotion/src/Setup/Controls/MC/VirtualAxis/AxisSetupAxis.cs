/*
 * Setup page with no logic of its own; InitializeComponent creates and places all its controls.
 */
using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
    public partial class AxisSetupAxis : SetupPage
    {
        public AxisSetupAxis()
        {
            InitializeComponent();
        }
    }
}
