/*
 * Hosts a WPF OPC UA symbol view in a borderless form. The page builds its own view model from the
 * OPC UA server data with both boolean flags set to true, and it exposes that view model along
 * with two refresh calls that forward to it.
 */
using Solnolia.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Controls.WPF;

namespace FenvoDor.ViewClasses
{
    public partial class OPCUASymbolsPage : System.Windows.Forms.Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly WPF.OPCUAServer.OPCUASymbolView _opcuaSymbolView;
        private readonly WPF.OPCUAServer.OPCUAViewModel _opcuaViewModel;

        public OPCUASymbolsPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareConfiguration hwConfig, ActionCommand setProjectModifiedCommand, ActionCommand forceCompileCommand, string strLibraryFileIndexList)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            // create OPCUAViewModel from hwConfig.OPCUAServerData
            _opcuaViewModel = new WPF.OPCUAServer.OPCUAViewModel(hwConfig.OPCUAServerData, setProjectModifiedCommand, forceCompileCommand, hwmdiClient.GetMainControllerData(), true, true, strLibraryFileIndexList);
            
            _opcuaSymbolView = new WPF.OPCUAServer.OPCUASymbolView()
            {
                DataContext = _opcuaViewModel
            };

            elementHostSymbols.Child = _opcuaSymbolView;

            // designed with 96 points per inch
            Size sz = new Size(700, 500);
            double dpiFactor = RegistryHelper.GetAppliedDpiFactor();
            sz.Width = (int)(sz.Width * dpiFactor);
            sz.Height = (int)(sz.Height * dpiFactor);
            Size = sz;
        }

        /// <summary>
        /// Top level function passes call into OPCUA hardware model
        /// </summary>
        public void RefreshSymbols(string strLibraryFileIndexList)
        {
            if (_opcuaViewModel != null)
            {
                _opcuaViewModel.RefreshSymbols(strLibraryFileIndexList);
            }
        }

        /// <summary>
        /// Returns the instance this page built, so other views can bind to the same state.
        /// </summary>
        public WPF.OPCUAServer.OPCUAViewModel ViewModel { get { return _opcuaViewModel; } }

        /// <summary>
        /// Forwards an identifier change to the view model: the old and new identifier, plus
        /// whether it names a function.
        /// </summary>
        public void RefreshOPCUASymbols(string strIdent, string strNewIdent, bool isFunc)
        {
            if (_opcuaViewModel != null)
            {
                _opcuaViewModel.RefreshOPCUASymbols(strIdent, strNewIdent, isFunc);
            }
        }
    }
}
