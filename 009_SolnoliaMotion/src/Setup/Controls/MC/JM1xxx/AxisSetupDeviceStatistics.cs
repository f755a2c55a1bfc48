/*
 * Setup page that lays out read, write and call device statistics controls.
 */
using Solnolia.Controls.Setup;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupDeviceStatistics : SetupPage
    {
        public AxisSetupDeviceStatistics()
        {
            // Creates and places all fifteen child controls.
            InitializeComponent();
        }
    }
}
