/*
 * A WPF user control that creates its own MCGlobalViewModel and assigns it as DataContext before
 * InitializeComponent, so XAML bindings resolve against it from the start. Once loaded, it
 * switches its hosting window to software-only rendering.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

namespace Solnolia.Motion.Setup.WPF.MC
{
    /// <summary>
    /// Interaction logic for MCLoggerView.xaml
    /// </summary>
    public partial class MCLoggerView : UserControl
    {
        private readonly MCGlobalViewModel _viewModel;

        public MCLoggerView()
        {
            _viewModel = new MCGlobalViewModel();
            DataContext = _viewModel;
            InitializeComponent();

            // Avoid rendering isssues
            Loaded += AvoidRenderingIssuesOfHostedWpfControl;
        }

        /// <summary>
        /// Returns DataContext, not _viewModel, so it reflects any later DataContext replacement.
        /// </summary>
        public MCGlobalViewModel ViewModel { get => (MCGlobalViewModel) DataContext; }

        /// <summary>
        /// Deferred to Loaded because the presentation source exists only once the control is
        /// shown; if either lookup fails, rendering is left unchanged.
        /// </summary>
        private void AvoidRenderingIssuesOfHostedWpfControl(object sender, RoutedEventArgs e)
        {
            PresentationSource presentationSource = PresentationSource.FromVisual(this);
            if (presentationSource != null)
            {
                HwndTarget hwndTarget = presentationSource.CompositionTarget as HwndTarget;
                if (hwndTarget != null)
                {
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }
    }
}
