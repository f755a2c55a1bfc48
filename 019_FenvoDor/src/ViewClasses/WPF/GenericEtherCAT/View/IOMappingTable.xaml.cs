using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT
{
    /// <summary>The WPF table GenericEtherCatIOMappingPage hosts; its DataContext is the page's IOMappingTableViewModel.</summary>
    public partial class IOMappingTable : UserControl
    {
        public IOMappingTable()
        {
            InitializeComponent();
        }
    }
}
