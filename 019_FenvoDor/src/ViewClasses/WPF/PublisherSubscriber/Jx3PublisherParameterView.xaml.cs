/*
 * Code-behind for a publisher parameter WPF user control; it only loads the control's XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    /// <summary>
    /// Interaktionslogik für Jx3PublisherParameterView.xaml
    /// </summary>
    public partial class Jx3PublisherParameterView : UserControl
    {
        public Jx3PublisherParameterView()
        {
            InitializeComponent();
        }
    }
}
