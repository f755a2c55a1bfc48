/*
 * A setup page whose I/O and brake monitoring controls all come from InitializeComponent.
 */
using Solnolia.Motion.Setup.View.WinForms;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSetupMonitoringIO : SetupPage
    {
        public AxisSetupMonitoringIO()
        {
            InitializeComponent();
        }
    }
}
