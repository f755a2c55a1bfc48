using System.Windows.Controls;
using Solnolia.Common.Hardware.EtherCAT.Generic.View;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.View
{
    /// <summary>The overview the PDO mapping page shows for a generic EtherCAT device (GenericEtherCATOverviewViewFactory).</summary>
    public partial class GenericEtherCatDeviceOverviewView : UserControl, IGenericEtherCATDeviceOverviewView
    {
        public GenericEtherCatDeviceOverviewView()
        {
            InitializeComponent();
        }
    }
}
