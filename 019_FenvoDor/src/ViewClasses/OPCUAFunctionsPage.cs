/*
 * Hosts a WPF OPC UA function view in a borderless form. Instead of building a view model, it
 * binds the view to the instance passed in, so edits made here change the caller's view model
 * state.
 */
using Solnolia.Common;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses
{
    public partial class OPCUAFunctionsPage : System.Windows.Forms.Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly WPF.OPCUAServer.OPCUAFunctionView _opcuaFunctionView;
        private readonly WPF.OPCUAServer.OPCUAViewModel _opcuaViewModel;

        public OPCUAFunctionsPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareConfiguration hwConfig, ActionCommand setProjectModifiedCommand, WPF.OPCUAServer.OPCUAViewModel viewModel)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _opcuaViewModel = viewModel;

            _opcuaFunctionView = new WPF.OPCUAServer.OPCUAFunctionView()
            {
                DataContext = _opcuaViewModel
            };

            elementHostFunctions.Child = _opcuaFunctionView;

            // designed with 96 points per inch
            Size sz = new Size(700, 500);
            double dpiFactor = RegistryHelper.GetAppliedDpiFactor();
            sz.Width = (int)(sz.Width * dpiFactor);
            sz.Height = (int)(sz.Height * dpiFactor);
            Size = sz;
        }
    }
}
