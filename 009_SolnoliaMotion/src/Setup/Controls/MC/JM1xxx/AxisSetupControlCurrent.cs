/*
 * Setup page whose constructor builds its layout through the designer-generated
 * InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupControlCurrent : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupControlCurrent()
        {
            InitializeComponent();
        }
    }
}
