/*
 * Shows the options view in a resizable modal window, checks it for errors on OK and hands the
 * settings to the view model. ShowDialog builds a new Window around this control on every call,
 * shows it modally and then saves its final size in a static field that all instances share, so
 * the next dialog opens at that size. OK runs two checks: the view model's AreNoErrors and WPF
 * validation errors across the logical tree. If either fails, the user can still confirm and
 * Transmit.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Solnolia.Controls.Options.View
{
    public partial class OptionsDialog
    {
        /// <summary>
        /// Static, so the size is kept across instances. It starts at the minimums, so a first open
        /// takes the else branch in CreateWindow and gets 750 by 300.
        /// </summary>
        private static Size _windowSize = new Size(750, 300);
        private const int MIN_HEIGHT = 300;
        private const int MIN_WIDTH = 750;

        private Window _window = null;


        // Constructor
        public OptionsDialog( ViewModel.OptionsViewModel optionsViewModel )
        {
            InitializeComponent();
            Resizeable = true;
            RememberLastSize = true;
            KeyDown += OnKeyDown;
            DataContext = optionsViewModel;
        }

        private bool AllValid()
        {
            return IsValid(this);
        }

        private bool IsValid(DependencyObject obj)
        {
            // Recursive: an element fails if it or any logical descendant has a validation error.
            // All stops at the first failure.
            return !Validation.GetHasError(obj) && LogicalTreeHelper.GetChildren(obj).OfType<DependencyObject>().All(IsValid);
        }


        protected override string WindowTitle => Properties.Resources.Options;
        

        private void OKButton_OnClick( object sender, RoutedEventArgs e )
        {
            if ( ( DataContext as ViewModel.OptionsViewModel ).AreNoErrors && AllValid() )
            { }
            else
            {
                MessageBoxResult result = MessageBox.Show(
                    Properties.Resources.OptionsOneOrMoreSettings, Common.GlobalAccess.AppName, MessageBoxButton.OKCancel );

                // Any answer other than OK leaves the dialog open and transmits nothing.
                if ( result != MessageBoxResult.OK )
                    return;
            }

            ( DataContext as ViewModel.OptionsViewModel ).Transmit();
            CloseForm();
        }

        private void CancelButton_OnClick( object sender, RoutedEventArgs e )
        {
            CloseForm();
        }

        private void OnKeyDown( object sender, KeyEventArgs e )
        {
            if ( e.Key == Key.Escape )
                CloseForm();
        }

        public bool? ShowDialog( Window owner )
        {
            _window = CreateWindow();
            _window.Owner = owner;
            var result = _window.ShowDialog();
            // Read after the modal window has closed, so the next CreateWindow uses it.
            _windowSize = new Size( _window.Width, _window.Height );
            return result;
        }
 
        private Window CreateWindow()
        {
            var window = new Window
            {
                Title = WindowTitle,
                Content = this,
                ResizeMode = ResizeMode.CanResizeWithGrip,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                MinHeight = MIN_HEIGHT,
                MinWidth = MIN_WIDTH,
            };
            // A stored size below either minimum is dropped. The width then fits the content, and
            // the height is the smaller of 300 and this control's Height.
            if ( _windowSize.Height < MIN_HEIGHT || _windowSize.Width < MIN_WIDTH )
            {
                window.SizeToContent = SizeToContent.Width;
                window.Height = Math.Min( MIN_HEIGHT, Height );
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
