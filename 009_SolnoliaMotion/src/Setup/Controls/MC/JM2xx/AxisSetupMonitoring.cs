/*
 * Setup page that lays out twenty-one generic controls in two columns, each given an ID and a tag.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    public partial class AxisSetupMonitoring : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        public AxisSetupMonitoring()
        {
            // Creates, positions and adds every child control.
            InitializeComponent();
        }
    }
}
