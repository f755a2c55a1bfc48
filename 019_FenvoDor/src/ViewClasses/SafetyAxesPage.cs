/*
 * Hosts a WPF safety axes assignment view in a borderless form. The constructor builds the view
 * model from the EtherCAT node, the safety controller node, the hardware configuration and the
 * project-modified command.
 */
using System.Windows.Forms;
using System.Windows.Threading;

using Solnolia.Common;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses
{
    public partial class SafetyAxesPage : System.Windows.Forms.Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;

        public SafetyAxesPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareConfiguration hwConfig, HardwareNode hwNodeSafetyController, HardwareNode etherCATNode, ActionCommand setProjectModifiedCommand)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;

            InitializeComponent();

            // safety axes configuration
            WPF.SafetyAxes.SafetyAxesViewModel safetyAxesAssignmentViewModel = new WPF.SafetyAxes.SafetyAxesViewModel(etherCATNode, hwNodeSafetyController, hwConfig, setProjectModifiedCommand);
            
            WPF.SafetyAxes.SafetyAxesAssignmentView safetyAxesAssignmentView = new WPF.SafetyAxes.SafetyAxesAssignmentView()
            {
                DataContext = safetyAxesAssignmentViewModel,
            };

            elementHostSafetyAxes.Child = safetyAxesAssignmentView;
        }
    }
}
