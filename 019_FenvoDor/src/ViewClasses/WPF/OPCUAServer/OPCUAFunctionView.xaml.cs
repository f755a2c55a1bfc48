using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.OPCUAServer
{
    /// <summary>
    /// The OPC UA functions of the server configuration (OPCUAViewModel.Functions) as a grid; hosted by OPCUAFunctionsPage.
    /// </summary>
    public partial class OPCUAFunctionView : UserControl
    {
        public OPCUAFunctionView()
        {
            InitializeComponent();
        }
    }
}
