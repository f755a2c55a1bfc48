/*
 * Code-behind for a resizable dialog that edits a watch's value through a ValueViewModel, which
 * also serves as its data context. NewValue exposes the view model's Content, and DialogOkPressed
 * tells the caller whether OK closed the dialog. Cancel, Escape and OK all close through
 * CloseForm, and only OK sets the flag.
 */
using Solnolia.Controls;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Solnolia.JetLiveView.ViewModel;

namespace Solnolia.JetLiveView.View
{
    /// <summary>
    /// Interaction logic for ValueDialogView.xaml
    /// </summary>
    public partial class ValueDialogView : WpfUserControl
    {
        private readonly ValueViewModel _viewModel;
        private bool _dialogOkPressed;

        internal ValueDialogView(ValueViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            _viewModel = viewModel;
            _dialogOkPressed = false;
            KeyDown += OnKeyDown;

            Resizeable = true;
            TextBoxWorkspaceDir.Loaded += (s, args) =>
            {
                // Focus is posted at Input priority only when the text box has a laid-out height.
                // SelectAll is posted again from inside that callback so it runs after focus has
                // been applied.
                if (TextBoxWorkspaceDir.ActualHeight > 0) Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                {
                    TextBoxWorkspaceDir.Focus();
                    Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                    {
                        TextBoxWorkspaceDir.SelectAll();
                    }));
                }));
            };
            DropListEnumValues.Loaded += (s, args) =>
            {
                // The enum drop list gets the same height check and receives keyboard focus at
                // Input priority.
                if (DropListEnumValues.ActualHeight > 0) Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                {
                    Keyboard.Focus(DropListEnumValues);
                }));
            };
        }

        protected override string WindowTitle
        {
            // For example, Name "x" with an empty ForcedType and Type "int" gives "x : int"; a
            // non-empty ForcedType replaces the type.
            get { return _viewModel._observableWatch.Name + (string.IsNullOrEmpty(_viewModel._observableWatch.ForcedType) ? " : " + _viewModel._observableWatch.Type : " : " + _viewModel._observableWatch.ForcedType); }
        }
        public string NewValue { get { return _viewModel.Content; } }

        public bool DialogOkPressed { get { return _dialogOkPressed; } }

        private void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            _dialogOkPressed = true;
            CloseForm();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            CloseForm();
        }
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                CloseForm();
            }
        }
    }
}
