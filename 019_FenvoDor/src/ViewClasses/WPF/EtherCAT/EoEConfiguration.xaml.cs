/*
 * Code-behind for the EoE configuration view; the constructor only loads the XAML-defined layout,
 * and the class adds no behavior of its own to WpfUserControl.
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
    /// Interaction logic for EoEConfiguration.xaml
    /// </summary>
    public partial class EoEConfiguration : WpfUserControl
    {
        public EoEConfiguration()
        {
            InitializeComponent();
        }
    }
}
