/*
 * A user control that only loads its XAML and, in a handler, increments a private counter.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Diagram;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.Editors;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK
{
    /// <summary>
    /// Interaction logic for Dummy_PreloadDevExpressAssemblies.xaml
    /// </summary>
    public partial class Dummy_PreloadDevExpressAssemblies : UserControl
    {
        /// <summary>
        /// Counter raised once per handler call and never read by the code shown.
        /// </summary>
        private int i = 0;


        public Dummy_PreloadDevExpressAssemblies()
        {
            InitializeComponent();
        }



        private void _Loaded(object sender, RoutedEventArgs e)
        {
            i++;
        }
    }
}
