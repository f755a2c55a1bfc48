/*
 * Setup page whose constructor lays out three captioned groups of JetID-bound controls, two
 * stacked in the right column.
 */
using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupUnits : SetupPage
    {
        public AxisSetupUnits()
        {
            InitializeComponent();
        }
    }
}
