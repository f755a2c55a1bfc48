/*
 * Code-behind for a module overview control; it only loads its XAML content in the constructor.
 */
using System.Windows.Controls;

namespace FenvoDor.EtherCatJX4.Common.View
{
    /// <summary>
    /// Interaktionslogik für JX4ModuleOverviewView.xaml
    /// </summary>
    public partial class JX4ModuleOverviewView : UserControl
    {
        public JX4ModuleOverviewView()
        {
            InitializeComponent();
        }
    }
}
