/*
 * Setup page in two columns, amplifier values left and motor values right, with the controls built
 * in InitializeComponent.
 */
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx {
    public partial class AxisSetupMonitoringAmplifierMotor : Solnolia.Motion.Setup.View.WinForms.SetupPage {
        public AxisSetupMonitoringAmplifierMotor() {
            // Creates, positions and adds every header label and value row before the page is
            // shown.
            InitializeComponent();
        }
    }
}
