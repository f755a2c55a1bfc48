/*
 * A WPF user control that pairs a folder tree with a file list and a read-only content box, and
 * passes user actions to two view models through their commands. Changing the tree selection
 * re-lists files through CurrentFolderChangedCommand. Selecting a file shows its content through
 * ShowFileContentCommand. Two flags record whether the last list selection came from the left or
 * the right mouse button, so that a right-click selection does not load content until the next
 * left press. A third flag skips one tree selection change after a folder switch fails. Exceptions
 * from commands are mostly shown in message boxes captioned with AppName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.View
{
    /// <summary>
    /// Interaction logic for FileExplorer.xaml
    /// </summary>
    public partial class FileExplorer : UserControl
    {
        /// <summary>
        /// Set when switching folders throws, so the next SelectedItemChanged is skipped once and
        /// the flag is cleared there.
        /// </summary>
        private bool _bRootSelectAfterMessageBox;
        /// <summary>
        /// Used only by ReloadFolderStructure, which checks it for null before calling it.
        /// </summary>
        private readonly FileExplorerHost _fileExplorerHost;
        /// <summary>
        /// Left/right flags are always set as a pair by the mouse and key handlers below, and
        /// SelectionChanged reads them to decide whether to load file content.
        /// </summary>
        private bool _bLeftButtonSelectedItem;
        private bool _bRightButtonSelectedItem;
        /// <summary>
        /// Window-relative position of the last left press (GetPosition(null)), compared against in
        /// List_MouseMove to detect a drag.
        /// </summary>
        private Point _dragStartPoint;
        public IFolderExplorerViewModel FolderViewModel { get; private set; }
        public IFileExplorerViewModel FileViewModel { get; private set; }
        public string AppName { get; set; }
        /// <summary>
        /// Passed along with the selection to the upload and drag-drop commands.
        /// </summary>
        public string PrjPath { get; set; }

        public FileExplorer()
        {
            _bRootSelectAfterMessageBox = false;
        }

        public FileExplorer(FileExplorerHost fileExplorerHost, IFolderExplorerViewModel folderViewModel, IFileExplorerViewModel fileViewModel, string strAppName, string strPrjPath)
        {
            InitializeComponent();
            _fileExplorerHost = fileExplorerHost;
            // The content box gets a single Copy item; CopyTextOpening suppresses the menu while
            // nothing is selected.
            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem { Header = Properties.Resources.CopyLabel };
            mi.Click += CopyText;
            cm.Items.Add(mi);
            textBlockFileContent.ContextMenu = cm;
            textBlockFileContent.ContextMenuOpening += CopyTextOpening;
            AppName = strAppName;
            PrjPath = strPrjPath;
            _bRootSelectAfterMessageBox = false;
            // The tree is bound to the folder view model, while the list and the content box share
            // the file view model.
            treeViewFolders.DataContext = folderViewModel;
            listViewFiles.DataContext = fileViewModel;
            textBlockFileContent.DataContext = fileViewModel;
            FolderViewModel = folderViewModel;
            FileViewModel = fileViewModel;
            treeViewFolders.SelectedItemChanged += TreeViewFoldersSelectedItemChanged;
            treeViewFolders.KeyDown += TreeViewFoldersKeyDown;
            treeViewFolders.PreviewMouseRightButtonUp += TreeViewFoldersPreviewMouseRightButtonUp;
            listViewFiles.KeyDown += ListViewFilesKeyDown;
            listViewFiles.SelectionChanged += ListViewFilesSelectionChanged;
            listViewFiles.PreviewMouseRightButtonUp += ListViewFilesPreviewMouseRightButtonUp;
            // Registered on the tree itself, so Expanded events bubbling up from TreeViewItems at
            // any depth reach one handler.
            treeViewFolders.AddHandler(TreeViewItem.ExpandedEvent, new RoutedEventHandler(TreeViewItemExpanded));
            // Loads the tree as soon as the control is built; an exception here is not caught and
            // propagates to whoever constructs the control.
            FolderViewModel.LoadFolderStructureCommand.Execute(null);
        }

        static void ListViewFilesPreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Walk up the visual tree to find a ListViewItem.
            ListViewItem item = VisualUpwardSearch<ListViewItem>(e.OriginalSource as DependencyObject);
            if (item != null)
            {
                // Move keyboard focus to the item that was right-clicked.
                item.Focus();
            }
        }

        static void TreeViewFoldersPreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Walk up the visual tree to find a TreeViewItem.
            TreeViewItem item = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject);
            if (item != null)
            {
              // Move keyboard focus to the item that was right-clicked.
              item.Focus();
            }
        }

        /// <summary>
        /// Climbs from the clicked element until it reaches an instance of T, or returns null at
        /// the top. For example, clicking a TextBlock inside an item template climbs from the
        /// TextBlock through its template parents to the ListViewItem.
        /// </summary>
        static T VisualUpwardSearch<T>(DependencyObject source) where T : DependencyObject
        {
            DependencyObject returnVal = source;

            while (returnVal != null && !(returnVal is T))
            {
              DependencyObject tempReturnVal = null;
              // VisualTreeHelper.GetParent accepts only Visual or Visual3D, so other elements such
              // as text content elements skip this step.
              if (returnVal is System.Windows.Media.Visual || returnVal is System.Windows.Media.Media3D.Visual3D)
              {
                tempReturnVal = System.Windows.Media.VisualTreeHelper.GetParent(returnVal);
              }

              // When there is no visual parent, the logical parent is tried, which lets the walk
              // get out of content elements.
              returnVal = tempReturnVal ?? LogicalTreeHelper.GetParent(returnVal);
            }

            return returnVal as T;
        }

        private void CopyText(object sender, RoutedEventArgs e)
        {
            textBlockFileContent.Copy();
        }
        private void CopyTextOpening(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled stops the menu from opening, so Copy is offered only while
            // text is selected.
            if (textBlockFileContent.SelectionLength == 0)
            {
                e.Handled = true;
            }
        }

        private void ListViewFilesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selected one item
            if (e.AddedItems.Count == 1)
            {
                // Loads content only when the last input was a left press or an arrow key. A
                // right-click selection is deferred to List_PreviewMouseLeftButtonDown.
                if (_bLeftButtonSelectedItem && !_bRightButtonSelectedItem)
                {
                    Cursor = Cursors.Wait;
                    FileViewModel.ShowFileContentCommand.Execute(e.AddedItems[0]);
                    Cursor = Cursors.Arrow;
                }
            }
            else
            {
                // AddedItems counts only the items added by this change. Deselecting adds zero
                // items and selecting a range can add several, and both cases clear the content
                // with null.
                FileViewModel.ShowFileContentCommand.Execute(null);
            }
        }

        private void TreeViewItemExpanded(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is TreeViewItem treeViewItem)
            {
                Cursor = Cursors.Wait;
                try
                {
                    FolderViewModel.ReloadFolderCommand.Execute(treeViewItem);
                }
                catch (Exception ex)
                {
                    // A folder whose reload failed is collapsed again.
                    treeViewItem.IsExpanded = false;
                    MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// The key handler delete.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void TreeViewFoldersKeyDown(object sender, KeyEventArgs e)
        {
            // Because && short-circuits, the confirmation box appears only for Delete with a
            // folder selected.
            if (e.Key == Key.Delete && treeViewFolders.SelectedItem != null
                && MessageBox.Show(Properties.Resources.DeleteFolder, AppName, MessageBoxButton.YesNo)
                == MessageBoxResult.Yes)
            {
                try
                {
                    FolderViewModel.DeleteFolderCommand.Execute(treeViewFolders.SelectedItem);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                }
            }
        }

        private void ListViewFilesKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down || e.Key == Key.Up)
            {
                // Arrow-key navigation is treated like a left-click selection, so SelectionChanged
                // will load content.
                _bLeftButtonSelectedItem = true;
                _bRightButtonSelectedItem = false;
            }

            if (e.Key == Key.Delete && listViewFiles.SelectedItems.Count > 0
                && MessageBox.Show(Properties.Resources.DeleteFiles, AppName, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                try
                {
                    // SelectedItems is passed as the list's own selection collection, not as a
                    // snapshot.
                    FileViewModel.DeleteFilesCommand.Execute(listViewFiles.SelectedItems);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                }
            }
        }


        private void TreeViewFoldersSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Swallows exactly one selection change after a failed switch, and resets the flag so
            // later changes work again.
            if (_bRootSelectAfterMessageBox)
            {
                _bRootSelectAfterMessageBox = false;
                return;
            }
            Cursor = Cursors.Wait;
            try
            {
                FileViewModel.CurrentFolderChangedCommand.Execute(e.NewValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                // Returning here skips the column resize below; the finally block still restores
                // the cursor.
                _bRootSelectAfterMessageBox = true;
                return;
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }

            // Only a GridView has columns to resize.
            if (!(listViewFiles.View is GridView gView)) return;
            foreach (var column in gView.Columns)
            {
                // Writing ActualWidth first makes the following NaN an actual change of value.
                // Assigning NaN while the width is already NaN would not trigger an auto-size to
                // the new rows.
                column.Width = column.ActualWidth;
                column.Width = double.NaN;
            }
        }

        public void AdjustElementHeight(int nHeight)
        {
        }

        public void ReloadFolderStructure()
        {
            Cursor = Cursors.Wait;
            // The host reconnects before the tree is reloaded; an exception from
            // ReconnectToController is outside the try and is not caught here.
            if (_fileExplorerHost != null)
                _fileExplorerHost.ReconnectToController();
            try
            {
                FolderViewModel.LoadFolderStructureCommand.Execute(null);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                return;
            }
            Cursor = Cursors.Arrow;
        }


        /// <summary>
        /// Context-menu counterpart of the Delete key in TreeViewFoldersKeyDown, with the same
        /// confirmation and error display.
        /// </summary>
        private void DeleteTreeItem(object sender, RoutedEventArgs e)
        {
            if (treeViewFolders.SelectedItem != null
                && MessageBox.Show(Properties.Resources.DeleteFolder, AppName, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                try
                {
                    FolderViewModel.DeleteFolderCommand.Execute(treeViewFolders.SelectedItem);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                }
            }
        }

        private void UploadFolder(object sender, RoutedEventArgs e)
        {
            if (treeViewFolders.SelectedItem != null)
            {
                try
                {
                    // The command receives a two-element array: the selected folder first, then
                    // PrjPath.
                    FolderViewModel.UploadFolderCommand.Execute(new object[] { treeViewFolders.SelectedItem, PrjPath });
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                }
            }
        }

        private void DeleteListViewItem(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.DeleteFiles, AppName, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                try
                {
                    FileViewModel.DeleteFilesCommand.Execute(listViewFiles.SelectedItems);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                }
            }
        }

        private void UploadFile(object sender, RoutedEventArgs e)
        {
            try
            {
                // A string is an IEnumerable, so the array can hold the selection collection and
                // PrjPath, in that order.
                FileViewModel.UploadFilesCommand.Execute(new IEnumerable[] { listViewFiles.SelectedItems, PrjPath });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
            }
        }

        public void SetJet32Handle(long nJet32Handle)
        {
            // The folder view model gets the handle first, then
            // FileExplorerViewModel.ResetCanExecute runs, then the file view model gets the
            // handle.
            FolderViewModel.SetJet32HandleCommand.Execute(nJet32Handle);
            ViewModel.FileExplorerViewModel.ResetCanExecute();
            FileViewModel.SetJet32HandleCommand.Execute(nJet32Handle);
        }

        private void FolderContextMenu_OnOpened(object sender, RoutedEventArgs e)
        {
            // With any other view model implementation, the menu keeps whatever enabled states it
            // had.
            if (FolderViewModel is FolderExplorerViewModel folderViewModel)
            {
                var isRootFolder = folderViewModel.IsRootFolder(treeViewFolders.SelectedItem);
                var isSystemFolder = folderViewModel.IsSystemFolder(treeViewFolders.SelectedItem);

                if (sender is ContextMenu openedMenu)
                {
                    // Everything is re-enabled on every open, so disabling from the previous open
                    // does not carry over. Each entry must be a Control, or the foreach cast
                    // throws.
                    foreach (Control item in openedMenu.Items)
                        item.IsEnabled = true;
                }

                if (isRootFolder || isSystemFolder)
                {
                    {
                        if (sender is ContextMenu menu)
                        {
                            foreach (Control menuItem in menu.Items)
                            {
                                // A system folder disables every item, while the root disables
                                // only the delete item. For example, a non-empty root keeps upload
                                // enabled.
                                if (isSystemFolder || menuItem.Name == "DeleteTreeItemMenuItem")
                                    menuItem.IsEnabled = false;
                            }
                        }
                    }
                }

                // An empty folder cannot be uploaded. Items disabled here stay disabled until the
                // menu opens again.
                if (folderViewModel.IsEmptyFolder(treeViewFolders.SelectedItem))
                {
                    if (sender is ContextMenu menu)
                    {
                        foreach (Control menuItem in menu.Items)
                        {
                            if (menuItem.Name == "UploadFolderMenuItem")
                                menuItem.IsEnabled = false;
                        }
                    }
                }
            }
        }

        private void List_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _dragStartPoint = e.GetPosition(null);

            // This is the deferred load: after a right-click selection, the first left press loads
            // the first selected file before the flags flip back to left.
            if (!_bLeftButtonSelectedItem && _bRightButtonSelectedItem)
            {
                if (listViewFiles.SelectedItems.Count > 0)
                {
                    FileViewModel.ShowFileContentCommand.Execute(listViewFiles.SelectedItems[0]);
                }
            }
            _bLeftButtonSelectedItem = true;
            _bRightButtonSelectedItem = false;
        }

        private void List_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Makes the following SelectionChanged skip loading content.
            _bLeftButtonSelectedItem = false;
            _bRightButtonSelectedItem = true;
        }

        private void List_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = e.GetPosition(null);
            Vector diff = _dragStartPoint - mousePos;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // A drag starts once the pointer moves past the system threshold on either axis
                // while the left button is held.
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    // No drag starts while the file view model reports offline.
                    if (FileViewModel.CheckIsOnline() == false)
                    {
                        return;
                    }
                    // A drag starts only when the pressed point lies on a TextBlock.
                    TextBlock textBlock = InputHitTest(_dragStartPoint) as TextBlock;
                    if (textBlock != null && sender is DependencyObject)
                    {
                        // With no selection, the payload is the hit TextBlock's text as a one-item
                        // list; otherwise it is the selected items. Both payloads are sent with
                        // the sender and PrjPath.
                        if (listViewFiles.SelectedItems.Count == 0)
                            FileViewModel.DoDragDropCommand.Execute(new object[] { sender, new List<String> { textBlock.Text } , PrjPath });
                        else
                            FileViewModel.DoDragDropCommand.Execute(new object[] { sender, listViewFiles.SelectedItems, PrjPath });
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search for the container of the tree's selected item. ContainerFromItem
        /// looks only at direct children of the given control's generator, so each realized child
        /// container is searched in turn. Unrealized children yield no container, and null is
        /// returned if the item is never found.
        /// </summary>
        private TreeViewItem FindSelectedTreeViewItem(ItemsControl itemsControl)
        {
            // Check, if the item is found.
            TreeViewItem item = itemsControl.ItemContainerGenerator.ContainerFromItem(treeViewFolders.SelectedItem) as TreeViewItem;

            if (item == null) // If it can not be found, make a recursive call to all childs of the prior processed itemscontrol.
            {
                foreach (var child in itemsControl.Items)
                {
                    item = itemsControl.ItemContainerGenerator.ContainerFromItem(child) as TreeViewItem;

                    if (item != null)
                    {
                        var found = FindSelectedTreeViewItem(item);
                        if (found != null)
                            return found;
                    }
                }
            }       // Yup, we have found our control, so break and return it.
            else
            {
                return item;
            }

            return null;
        }
        private void RefreshView(object sender, RoutedEventArgs e)
        {
            // If the selected item's container cannot be found, the refresh does nothing.
            var treeViewItem = FindSelectedTreeViewItem(treeViewFolders);
            if (treeViewItem != null)
            {
                Cursor = Cursors.Wait;
                try
                {
                    // The folder's children are reloaded first, then the file list is rebuilt for
                    // the same selected folder.
                    FolderViewModel.ReloadFolderCommand.Execute(treeViewItem);
                    FileViewModel.CurrentFolderChangedCommand.Execute(treeViewFolders.SelectedItem);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, AppName, MessageBoxButton.OK);
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }
    }
}
