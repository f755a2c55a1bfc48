/*
 * Code-behind for a WpfUserControl that can be resized, remembers its last size and maximizes on
 * double click, and passes its two edit-button clicks on to the Jx3ComXxxViewModel in its
 * DataContext; a click does nothing when the DataContext is null or of another type.
 */
using System.Windows;
using Solnolia.Controls;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public partial class Jx3ComXxxProcessDataView : WpfUserControl
    {
        public Jx3ComXxxProcessDataView()
        {
            InitializeComponent();

            Resizeable = true;
            RememberLastSize = true;
            DoubleClickMaximizeEnabled = true;                            
        }

        private void OnEditComXxxSubscriber(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as Jx3ComXxxViewModel;
            viewModel?.OnEditComXxxSubscriber();
        }

        private void OnEditCtrlSubscriber(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as Jx3ComXxxViewModel;
            viewModel?.OnEditCtrlSubscriber();
        }
    }
}
