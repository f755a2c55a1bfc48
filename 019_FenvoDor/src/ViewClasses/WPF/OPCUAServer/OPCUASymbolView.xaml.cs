using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.OPCUAServer
{
    /// <summary>
    /// The OPC UA symbols of the server configuration (OPCUAViewModel.Symbols) as a grid; hosted by OPCUASymbolsPage.
    /// </summary>
    public partial class OPCUASymbolView : UserControl
    {
        public OPCUASymbolView()
        {
            InitializeComponent();
        }
    }
}
