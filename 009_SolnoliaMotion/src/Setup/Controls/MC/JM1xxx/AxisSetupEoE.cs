/*
 * Setup page of EoE settings whose item controls are configured entirely by InitializeComponent.
 */
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;


namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupEoE : SetupPage
    {
        public AxisSetupEoE()
        {
            InitializeComponent();
        }
    }
}
