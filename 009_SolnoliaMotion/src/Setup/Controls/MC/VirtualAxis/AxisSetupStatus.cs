/*
 * Status setup page with no code of its own; InitializeComponent creates, positions and adds every
 * control.
 */
using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
    public partial class AxisSetupStatus : SetupPage
    {
        public AxisSetupStatus()
        {
            InitializeComponent();
        }
    }
}
