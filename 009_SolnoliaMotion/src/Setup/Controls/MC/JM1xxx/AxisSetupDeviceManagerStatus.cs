/*
 * Setup page whose designer lays out read-only fields, each tied to a JetID.
 */
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public partial class AxisSetupDeviceManagerStatus : Solnolia.Controls.Setup.SetupPage
    {
        public AxisSetupDeviceManagerStatus()
        {
            // Creates and places all labels and fields.
            InitializeComponent();
        }
    }
}
