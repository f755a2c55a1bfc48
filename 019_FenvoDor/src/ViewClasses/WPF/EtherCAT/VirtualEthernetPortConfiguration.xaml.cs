/*
 * Code-behind for the virtual Ethernet port configuration view; its only code is the constructor,
 * which loads the XAML-defined layout, so all other behavior comes from WpfUserControl and the
 * markup.
 */
using System.Windows.Controls;
using Solnolia.Controls;
using Solnolia.Controls.Colors;
using FenvoDor.Properties;
using System.Collections.Immutable;
using System.Net.NetworkInformation;
using System.Windows;
using Solnolia.Common.Jet32;

namespace FenvoDor.ViewClasses.WPF.EtherCAT
{
    /// <summary>
    /// Interaction logic for VirtualEthernetPortConfiguration.xaml
    /// </summary>
    public partial class VirtualEthernetPortConfiguration : WpfUserControl
    {
        public VirtualEthernetPortConfiguration()
        {
            InitializeComponent();
        }
    }
}
