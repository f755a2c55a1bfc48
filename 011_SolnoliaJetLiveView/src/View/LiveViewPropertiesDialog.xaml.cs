/*
 * Hosts the properties view in a modal WPF window that is built on demand, with the supplied view
 * model as data context. The OK and Cancel handlers record which button was pressed, and callers
 * read that through DialogOkPressed after ShowDialog returns. The last window size is kept in a
 * static field so that the next dialog opens at that size.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solnolia.Controls;
using Solnolia.JetLiveView.ViewModel;
using Solnolia.JetLiveView.Properties;

namespace Solnolia.JetLiveView.View
{
    /// <summary>
    /// Interaction logic for LiveViewPropertiesDialog.xaml
    /// </summary>
    public partial class LiveViewPropertiesDialog : WpfUserControl
    {
        private const int MIN_HEIGHT = 335;
        private const int MIN_WIDTH = 1000;
        /// <summary>
        /// Shared by every instance, so a resized dialog reopens at its last size. It starts at
        /// exactly the minimum, which passes the size check in CreateWindow.
        /// </summary>
        private static Size _windowSize = new Size(width: MIN_WIDTH, height: MIN_HEIGHT);

        private Window _window;

        private bool _dialogOkPressed = false;

        internal LiveViewPropertiesDialog(LiveViewPropertiesViewModel propertiesViewModel)
        {
            InitializeComponent();
            Resizeable = true;
            RememberLastSize = true;
            KeyDown += OnKeyDown;
            DataContext = propertiesViewModel;
        }

        private bool IsValid(DependencyObject obj)
        {
            // Walks the logical tree recursively and returns false as soon as this element or any
            // descendant reports a validation error.
            return !Validation.GetHasError(obj) && LogicalTreeHelper.GetChildren(obj).OfType<DependencyObject>().All(IsValid);
        }

        protected override string WindowTitle => Properties.Resources.LiveViewProperties;

        public bool DialogOkPressed
        {
            get => _dialogOkPressed;
        }

        private void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The caller reads this through DialogOkPressed after ShowDialog returns, to tell OK
            // from Cancel.
            _dialogOkPressed = true;
            CloseForm();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            _dialogOkPressed = false;
            CloseForm();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                CloseForm();
            }
        }

        public bool? ShowDialog(Window owner)
        {
            _window = CreateWindow();
            _window.Owner = owner;

            bool? dialogResult = _window.ShowDialog();
            // Recorded after the modal window closes, so the next CreateWindow call starts from
            // this size.
            _windowSize = new Size(width: _window.Width, height: _window.Height);
            return dialogResult;
        }

        private Window CreateWindow()
        {
            var window = new Window { Title = WindowTitle, Content = this, ResizeMode = ResizeMode.CanResizeWithGrip, WindowStartupLocation = WindowStartupLocation.CenterScreen, MinHeight = MIN_HEIGHT, MinWidth = MIN_WIDTH};

            // A remembered size below either minimum is discarded. For example, 1200 by 300 fails
            // the height check, so the window fits its width to the content and caps its height at
            // 335 or the control's height, whichever is smaller.
            if (_windowSize.Height < MIN_HEIGHT || _windowSize.Width < MIN_WIDTH)
            {
                window.SizeToContent = SizeToContent.Width;
                window.Height = System.Math.Min(MIN_HEIGHT, this.Height);
            }
            else
            {
                window.Width = _windowSize.Width;
                window.Height = _windowSize.Height;
            }

            return window;
        }
    }
}
