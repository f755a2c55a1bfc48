/*
 * Code-behind for the bus node manager view: it binds the view to a BusNodeManagerViewModel and
 * forwards grid sorting, focus loss, key presses, drops, scans and model-change notifications to
 * it. Only three things are handled here: detecting a drag start, focusing a grid's first row, and
 * launching the IP transmission dialog. The constructor sets the view model that the forwarding
 * handlers dereference, so it must run before any of them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Controls.WPF;
using Solnolia.Common.LibraryManager;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.BusNodeManager.Model;
using FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel;
using Message = Solnolia.Controls.Message;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.View
{
    public partial class BusNodeManager
    {
        private BusNodeManagerViewModel ViewModel { get; set; }

        public BusNodeManager(BusNodeManagerViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            // Registers OnModelChanged as this view's callback for model changes; that method
            // passes each change straight back to the view model's OnModelChanged.
            this.ViewModel.SubscribeChanges(this, OnModelChanged);
            DataContext = viewModel;

            void onSortDelegate(object sender, DataGridSortingEventArgs dataGridSortingEventArgs)
            {
                OnSortingBusNodeGrid(sender, dataGridSortingEventArgs);
            }
            // Sorting and LostFocus of BusNodeGrid reach the view model through these local
            // functions and the forwarding methods below.
            BusNodeGrid.Sorting += onSortDelegate;
            void onLost(object sender, RoutedEventArgs routedEventArgs)
            {
                OnLostFocus(sender, routedEventArgs);
            }
            BusNodeGrid.LostFocus += onLost;
        }

        private void OnSortingBusNodeGrid(object sender, DataGridSortingEventArgs dataGridSortingEventArgs)
        {
            ViewModel.OnSortingBusNodeGrid(sender, dataGridSortingEventArgs);
        }

        protected virtual void OnLostFocus(object sender, RoutedEventArgs e)
        {
            ViewModel.OnLostFocus(sender, e);
        }

        void DoScan(object sender, RoutedEventArgs e)
        {
            ViewModel.DoScan();
        }

        public void OnModelChanged(ModelChanges modelChange, object parameter)
        {
            ViewModel.OnModelChanged(modelChange, parameter);
        }





        private void OnButtonTransmitIpClicked(object sender, RoutedEventArgs e)
        {
            // While an STX program runs, the user must confirm with OK; the box defaults to
            // Cancel, and choosing Cancel returns without opening the dialog.
            if (ViewModel.IsStxProgramRunning())
            {
                string caption = Solnolia.Controls.Properties.Resources.CaptionWarning;
                if (MessageBox.Show(Properties.Resources.WarningStxRunning, caption, MessageBoxButton.OKCancel,
                        MessageBoxImage.Exclamation, MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
                {
                    return;
                }
            }
            var dlg = new TransmitIpDialog(ViewModel);
            // The dialog is shown modally with this view's window handle as owner, at an initial
            // size of 600 by 400.
            var src = PresentationSource.FromVisual(this) as HwndSource;
            dlg.ShowDialog(new WindowWrapper(src!.Handle), new System.Drawing.Size(600, 400));
        }


        /// <summary>
        /// Mouse-down position kept between PreviewMouseLeftButtonDown and MouseMove to measure how
        /// far the pointer has travelled.
        /// </summary>
        private Point dragStartPoint = new Point();

        // save initial mouse down point (absolute coords)
        private void Grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragStartPoint = e.GetPosition(null);
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (!SpecialOptions.BusNodeManager.DragAndDrop)
            {
                return;
            }

            // save the mouse move point, get the abs delta from the down point
            var dragEndPoint = e.GetPosition(null);
            var delta = dragStartPoint - dragEndPoint;

            // Because && binds tighter than ||, this returns when the left button is up, or when
            // the move stays within the system drag distance on both axes; with a 4 pixel minimum,
            // a delta of (3, 5) exceeds it vertically and starts a drag.
            if (e.LeftButton != MouseButtonState.Pressed ||
                Math.Abs(delta.X) <= SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(delta.Y) <= SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }

            if (sender is not DependencyObject dataGrid)
            {
                return;
            }

            if (sender is not DataGrid grd)
            {
                return;
            }

            // The row is found by walking up from the element actually under the pointer; a move
            // over headers or empty space finds none.
            var row = VisualTreeHelpers.FindAncestor<DataGridRow>((DependencyObject) e.OriginalSource);
            if (row == null)
            {
                return;
            }

            // Maps the row container back to its data item; Handled is set only when an item is
            // found, and an item that is not a BusNodeRecord reaches DoDragDrop as null.
            var itemSource = grd.ItemContainerGenerator.ItemFromContainer(row);
            if (itemSource != null)
            {
                e.Handled = true;
                ViewModel.DoDragDrop(dataGrid, itemSource as BusNodeRecord);
            }
        }

        private void OnDropGrid(object sender, DragEventArgs e)
        {
            ViewModel.OnDropGrid(sender, e);
        }

        /// <summary>
        /// The projected nodes grid shares the scanned grid's first-row focusing.
        /// </summary>
        private void ProjectedNodesGridGotFocus(object sender, EventArgs e)
        {
            ScannedNodesGridGotFocus(sender, e);
        }

        /// <summary>
        /// When a grid gains focus with no selected cell, selects the first visible row and moves
        /// keyboard focus into it.
        /// </summary>
        private void ScannedNodesGridGotFocus(object sender, EventArgs e)
        {
            if (sender is not DataGrid dataGrid) return;
            if (dataGrid.SelectedCells.Count == 0)
            {
                int index;
                for (index = 0; index < dataGrid.Items.Count; index++)
                {
                    var container = dataGrid.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
                    // A null container means the row has not been generated, for example under
                    // virtualization, so the search stops there instead of looking further down
                    // the list.
                    if (container == null) break;
                    if (container.Visibility != Visibility.Visible) continue;
                    dataGrid.SelectedItem = dataGrid.Items[index];
                    // Focus goes to the row's first focusable element and then one element onward.
                    container.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
                    container.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    break;
                }

                // The event is marked handled whenever the grid had no selection, even if no
                // visible row was found.
                if (e is RoutedEventArgs args) args.Handled = true;
            }
        }

        private void BusNodeGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            ViewModel.BusNodeGridPreviewKeyDown(sender, e);
        }

        private void ScannedNodesGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            ViewModel.ScannedNodesGridPreviewKeyDown(sender, e);
        }
    }
}
