/*
 * Hosts the memory chart view. It creates its own MemoryUsageViewModel as the data context and,
 * once loaded, switches the hosting window to software rendering.
 */
namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;

    /// <summary>
    /// Interaktionslogik für MemoryUsage.xaml
    /// </summary>
    public partial class MemoryUsage : UserControl
    {
        public MemoryUsage()
        {
            this.InitializeComponent();

            // Callers reach this instance through ViewModel; replacing DataContext with an object
            // of another type makes that getter throw InvalidCastException.
            this.DataContext = new MemoryUsageViewModel();

            this.Loaded += AvoidRenderingIssuesOfHostedWpfControl;
        }

        public MemoryUsageViewModel ViewModel
        {
            get { return (MemoryUsageViewModel) this.DataContext; }
        }

        /// <summary>
        /// HwndTarget.RenderMode applies to the whole window handle, so every visual in the hosting
        /// window is rendered in software, not just this control. Nothing happens while no
        /// presentation source is attached.
        /// </summary>
        private void AvoidRenderingIssuesOfHostedWpfControl(object sender, RoutedEventArgs e)
        {
            PresentationSource source = PresentationSource.FromVisual(this);
            if (source != null)
            {
                HwndTarget target = source.CompositionTarget as HwndTarget;
                if (target != null)
                {
                    target.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }
    }
}
