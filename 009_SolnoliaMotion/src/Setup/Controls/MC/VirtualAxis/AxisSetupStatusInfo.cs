/*
 * Setup page whose constructor creates and places three headed groups of JetID-bound status
 * fields.
 */
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
    using Solnolia.Controls.Setup;

    public partial class AxisSetupStatusInfo : SetupPage
    {
        public AxisSetupStatusInfo()
        {
            InitializeComponent();
        }
    }
}
