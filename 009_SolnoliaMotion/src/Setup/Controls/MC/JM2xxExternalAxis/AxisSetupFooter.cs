/*
 * Footer setup page whose controls and their controller IDs are all set up in InitializeComponent.
 */
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xxExternalAxis
{
    public partial class AxisSetupFooter : View.WinForms.SetupPage
    {
        public AxisSetupFooter()
        {
            InitializeComponent();
        }
    }
}
