/*
 * Setup page whose only code builds its designer-defined controls and layout.
 */
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSetupReversing : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupReversing()
        {
            // Until this runs, every designer control field is still null.
            InitializeComponent();
        }
    }
}
