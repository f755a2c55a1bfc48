/*
 * WPF view for the OS update: it binds to an OsUpdateViewModel, forwards the select and update
 * button clicks to it, and closes on the close button or on Escape, leaving all update logic to
 * the view model.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Solnolia.Controls.OsUpdate.ViewModel;
using Solnolia.Controls.Properties;
using Solnolia.Controls.WPF;

namespace Solnolia.Controls.OsUpdate.View
{
    /// <summary>
    /// Interaktionslogik für OsUpdateDialog.xaml
    /// </summary>
    public partial class OsUpdateDialog : WpfUserControl
    {
        //---------------------------------------------------------
        private const int MIN_HEIGHT = 390;
        private const int MIN_WIDTH  = 745;

        /// <summary>
        /// Static, so the size is shared by every instance of the dialog; it starts at the minimum
        /// width and height.
        /// </summary>
        private static Size _windowSize = new Size(MIN_WIDTH, MIN_HEIGHT);

        //---------------------------------------------------------
        private OsUpdateViewModel OsUpdateViewModel                       { get; set; }

        //---------------------------------------------------------
        public OsUpdateDialog(OsUpdateViewModel osUpdateViewModel)
        {
            InitializeComponent();
            OsUpdateViewModel = osUpdateViewModel;
            // The same view model serves as DataContext for the XAML bindings and as the target of
            // the click handlers.
            DataContext       = osUpdateViewModel;
            Resizeable        = true;

            // Key presses reach OnKeyDown, where Escape is handled.
            KeyDown += OnKeyDown;
        }

        //---------------------------------------------------------
        protected override string WindowTitle
        {
            get { return Solnolia.Controls.Properties.Resources.OperationSystemUpdate; }
        }

        //---------------------------------------------------------
        public void OnSelectOs(object sender, RoutedEventArgs e)
        {
            OsUpdateViewModel.OnSelectOs();
        }

        //---------------------------------------------------------
        public void OnPerformUpdate(object sender, RoutedEventArgs e)
        {
            OsUpdateViewModel.OnPerformUpdate();
        }

        //---------------------------------------------------------
        private void OnCloseClicked(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }

        //---------------------------------------------------------
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Reuses the close handler, so both paths end in CloseForm.
                OnCloseClicked(sender, e);
            }
        }
    }
}
