/*
 * Setup page grouping position, speed and current controller values beside device and operating
 * system values, laid out by InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx {
    public partial class AxisSetupMonitoringControl : Solnolia.Motion.Setup.View.WinForms.SetupPage {

        public AxisSetupMonitoringControl() {

            // Creates and adds all header labels and value rows.
            InitializeComponent();
        }
    }
}
