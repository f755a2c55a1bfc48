/*
 * Modal dialog for editing a single watch value, bound to a ValueViewModel. It opens with focus on
 * whichever input is actually laid out. Callers read NewValue and check DialogOkPressed after it
 * closes, because Cancel and Escape close it just as OK does.
 */
using Solnolia.JetLiveView.Controls;
using Solnolia.Controls;

using System.Windows.Input;

namespace Solnolia.JetLiveView.View
{
    public partial class ValueDialogView : WpfUserControl
    {
        private readonly ViewModel.ValueViewModel _viewModel;
        /// <summary>
        /// Set true only by the OK button. It stays false when the dialog closes through Cancel or
        /// Escape.
        /// </summary>
        private bool _dialogOkPressed = false;

        internal ValueDialogView(ViewModel.ValueViewModel viewModel)
        {
            InitializeComponent();
            
            DataContext = viewModel;
            _viewModel = viewModel;
            
            this.KeyDown += OnKeyDown;

            Resizeable = true;

            // An ActualHeight of 0 means the box is not laid out, and then it never takes focus.
            // The nested BeginInvoke makes SelectAll run in a later Input-priority pass, after
            // Focus has taken effect.
            TextBoxWorkspaceDir.Loaded += (s, args) =>
            {
                if (TextBoxWorkspaceDir.ActualHeight > 0)
                    Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new System.Action(() =>
                    {
                        TextBoxWorkspaceDir.Focus();

                        Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new System.Action(() =>
                        {
                            TextBoxWorkspaceDir.SelectAll();
                        }));
                    }));
            };
            DropListEnumValues.Loaded += (s, args) =>
            {
                if (DropListEnumValues.ActualHeight > 0)
                    Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new System.Action(() =>
                    {
                        Keyboard.Focus(DropListEnumValues);
                    }));
            };
        }

        protected override string WindowTitle
        {
            get
            {
                // Gives "Name : ForcedType" when a forced type is set, otherwise "Name : Type".
                // For example, name "x", type "INT" and no forced type give "x : INT".
                return _viewModel._observableWatch.Name + (string.IsNullOrEmpty(_viewModel._observableWatch.ForcedType) ? " : " + _viewModel._observableWatch.Type : " : " + _viewModel._observableWatch.ForcedType);
            }
        }

        /// <summary>
        /// Read straight from the view model, whether or not OK was pressed.
        /// </summary>
        public string NewValue => _viewModel.Content;

        public bool DialogOkPressed => _dialogOkPressed;

        private void OKButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _dialogOkPressed = true;
            CloseForm();
        }

        private void CancelButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            CloseForm();
        }

        private void OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                CloseForm();
            }
        }
    }
}
