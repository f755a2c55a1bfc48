/*
 * Code-behind for a user control that passes its two edit-button clicks on to the
 * Jx3BnEthViewModel in its DataContext; a click does nothing when the DataContext is null or of
 * another type.
 */
using System.Windows.Controls;
using System.Windows;

namespace FenvoDor.ViewClasses.WPF.PublisherSubscriber
{
    public partial class Jx3BnEthProcessDataView : UserControl
    {
        public Jx3BnEthProcessDataView()
        {
            InitializeComponent();
        }

        private void OnEditBnEthSubscriber(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as Jx3BnEthViewModel;
            viewModel?.OnEditBnEthSubscriber();
        }

        private void OnEditCtrlSubscriber(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as Jx3BnEthViewModel;
            viewModel?.OnEditCtrlSubscriber();
        }
    }
}
