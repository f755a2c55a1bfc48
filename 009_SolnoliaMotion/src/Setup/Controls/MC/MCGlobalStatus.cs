/*
 * Setup page hosting a WPF status view in an ElementHost; callers pass the view model, hardware
 * configuration and online mode through to that view.
 */
using Solnolia.Common.Hardware;
using Solnolia.Controls.Setup;
using Solnolia.Motion.Setup.WPF.MC;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC
{
    public partial class MCGlobalStatus : SetupPage
    {
        public MCGlobalStatus()
        {
            InitializeComponent();
        }

        public void SetContextHardware(MCGlobalViewModel viewModel, IHardwareConfiguration hardwareConfig)
        {
            // The designer assigns this child, so the cast fails only if the host's child is
            // replaced.
            MCStatusView view = (MCStatusView)elementHost.Child;
            view.DataContext = viewModel;
            view.ViewModel.Update(hardwareConfig);
        }

        public void SetSetupMode(bool online)
        {
            ((MCStatusView)elementHost.Child).ViewModel.SetOnline(online);
        }
    }
}
