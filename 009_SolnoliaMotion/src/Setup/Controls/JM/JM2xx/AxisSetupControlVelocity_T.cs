/*
 * A SetupPage whose constructor builds its labels, value boxes and diagram symbols through
 * InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public partial class AxisSetupControlVelocity : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupControlVelocity()
        {
            InitializeComponent();
        }
    }
}
