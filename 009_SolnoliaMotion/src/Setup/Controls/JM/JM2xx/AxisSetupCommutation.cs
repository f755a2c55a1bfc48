/*
 * Setup page whose constructor only builds the designer layout of commutation-offset fields and a
 * measurement button.
 */
using Solnolia.Motion.Setup.View.WinForms;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSetupCommutation : SetupPage
    {
        public AxisSetupCommutation()
        {
            InitializeComponent();
        }
    }
}
