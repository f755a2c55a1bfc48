/*
 * Hosts a WPF I/O mapping table for one hardware node in a borderless form. The constructor reads
 * the project and configuration names from the MDI view and builds the table's view model from
 * them, the parent and child node and the command that marks the project modified. The two public
 * methods pass symbol refreshes and PDO entry rebuilds on to that view model.
 */
using System.Windows.Forms;
using Solnolia.Controls.WPF;
using FenvoDor.ViewClasses.WPF.GenericEtherCAT;

namespace FenvoDor.ViewClasses
{
    public partial class GenericEtherCatIOMappingPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly IOMappingTableViewModel _ioMappingTableViewModel;

        public GenericEtherCatIOMappingPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwParentNode, HardwareNode hwNode, ActionCommand setProjectModifiedCommand)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            InitializeComponent();
            string projectName, configName;
            mdiView.GetProjectConfig(out projectName, out configName);
            _ioMappingTableViewModel = new IOMappingTableViewModel(projectName, configName, hwParentNode, hwNode, setProjectModifiedCommand);
            IOMappingTable ioMappingTable = new IOMappingTable();
            ioMappingTable.DataContext = _ioMappingTableViewModel;
            elementHostIOMapping.Child = ioMappingTable;
        }

        public void RefreshSymbols(string strLibraryFileIndexList)
        {
            _ioMappingTableViewModel?.RefreshSymbols(strLibraryFileIndexList);
        }

        public void RefreshIOPMappingPage()
        {
            _ioMappingTableViewModel?.CreatePdoEntries();
        }
    }
}
