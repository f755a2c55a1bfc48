/*
 * Hosts a WPF OPC UA configuration view inside a borderless WinForms form. The constructor builds
 * a view model from the hardware configuration's OPC UA server data and the main controller data,
 * binds it as the view's DataContext, places the view in the element host, and then sizes the
 * form.
 */
using Solnolia.Common;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses
{
    public partial class OPCUAConfigurationPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly WPF.OPCUAServer.OPCUAConfigurationView _opcuaConfigurationView;
        private readonly WPF.OPCUAServer.OPCUAViewModel _opcuaViewModel;

        public OPCUAConfigurationPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareConfiguration hwConfig, ActionCommand setProjectModifiedCommand, ActionCommand forceCompileCommand, string strLibraryFileIndexList)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;

            // create OPCUAViewModel from hwConfig.OPCUAServerData

            _opcuaViewModel = new WPF.OPCUAServer.OPCUAViewModel(hwConfig.OPCUAServerData, setProjectModifiedCommand, forceCompileCommand, hwmdiClient.GetMainControllerData(), false, false, strLibraryFileIndexList);
            
            _opcuaConfigurationView = new WPF.OPCUAServer.OPCUAConfigurationView()
            {
                DataContext = _opcuaViewModel
            };

            elementHostConfiguration.Child = _opcuaConfigurationView;

            // designed with 96 points per inch
            Size sz = new Size(560, 500);
            double dpiFactor = RegistryHelper.GetAppliedDpiFactor();
            sz.Width = (int)(sz.Width * dpiFactor);
            sz.Height = (int)(sz.Height * dpiFactor);
            Size = sz;
        }
    }
}
