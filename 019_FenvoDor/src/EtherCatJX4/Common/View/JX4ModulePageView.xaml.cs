/*
 * Code-behind for a module page control; it only loads its XAML content in the constructor.
 */
using System.Windows.Controls;

namespace FenvoDor.EtherCatJX4.Common.View
{
    /// <summary>
    /// Interaktionslogik für JX4ModulePageView.xaml
    /// </summary>
    public partial class JX4ModulePageView : UserControl
    {
        public JX4ModulePageView()
        {
            InitializeComponent();
        }
    }
}
