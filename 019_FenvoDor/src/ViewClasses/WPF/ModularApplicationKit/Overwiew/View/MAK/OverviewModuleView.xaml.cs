/*
 * Code-behind for the module overview view. It starts a copy drag of the selected tree item and
 * keeps non-digit text out of text boxes. All other events go to the OverviewModuleViewModel held
 * in DataContext. Each forwarding handler returns without doing anything when DataContext is not
 * that view model, for example before it has been assigned.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel.MAK;
using DevExpress.Xpf.Grid;
using FenvoDor.ViewClasses.WPF.ModularApplicationKit.Models;
using System.Text.RegularExpressions;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.View.MAK
{
    /// <summary>
    /// Interaction logic for OverviewModuleView.xaml
    /// </summary>
    public partial class OverviewModuleView : UserControl
    {
        /// <summary>
        /// Matches any single character that is not an ASCII digit 0-9.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9]");

        public OverviewModuleView()
        {
            InitializeComponent();
        }

        private void moveModule(object sender, MouseEventArgs e)
        {
            // A drag starts only when the mouse moves over the tree with the left button held. The
            // payload is the tree's selected item, not the item under the pointer, and nothing
            // happens unless that item is a ModuleModel.
            if (sender is TreeViewControl && e.LeftButton == MouseButtonState.Pressed)
            {
                ModuleModel selectedITem = moduleTree.SelectedItem as ModuleModel;
                if (selectedITem != null)
                {
                    DataObject dragData = new DataObject(DataFormats.Serializable, selectedITem);
                    DragDrop.DoDragDrop(moduleTree, dragData, DragDropEffects.Copy);
                }
            }
        }

        private void onLostFocus(Object obj, RoutedEventArgs e)
        {
            OverviewModuleViewModel o = this.DataContext as OverviewModuleViewModel;
            if (o == null) return;
            o.onLostFocus(obj, e);
        }

        private void onTextChangedParameters(Object obj, TextChangedEventArgs e)
        {
            OverviewModuleViewModel o = this.DataContext as OverviewModuleViewModel;
            if (o == null) return;
            o.onTextChangedParameters(obj, e);
        }

        private void onSelectionChangedParameters(object obj, SelectionChangedEventArgs e)
        {
            OverviewModuleViewModel o = this.DataContext as OverviewModuleViewModel;
            if (o == null) return;
            o.onLostFocus(obj, e);
        }

        private void onReloaded(Object sender, RoutedEventArgs e)
        {
            OverviewModuleViewModel o = this.DataContext as OverviewModuleViewModel;
            if (o == null) return;
            o.onParameterListChange();
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled blocks the typed text. IsTextAllowed is true when the text holds any
            // non-digit, so typing "a" is rejected and typing "7" reaches the box.
            e.Handled = IsTextAllowed(e.Text);
        }

        private static bool IsTextAllowed(string text)
        {
            return _regex.IsMatch(text);
        }
    }
}
