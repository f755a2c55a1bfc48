/*
 * Runs the watch grid of a live view. It ties tree-list, mouse and keyboard events to a
 * LiveViewViewModel, and turns view-model property-change notifications that carry command names
 * into grid actions. Row changes and expand/collapse steps are recorded as undo commands. Scroll
 * events feed CalculateFirstAndLastVisibleRow, which marks only the watches inside the viewport as
 * visible and re-resolves some of them when the model is online. Mouse handlers provide drag
 * selection on the row-number column and text drag-and-drop between cells. Key handlers route
 * editing, increments, clipboard work and intellisense. Dispose detaches event subscriptions and
 * drops the cached view model.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using Solnolia.Common;
using Solnolia.Common.UndoRedo;
using Solnolia.Common.Workspace.Files;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.EditorToolbar;
using Solnolia.Controls.Intellisense;
using Solnolia.Controls.Intellisense.CompletionWindow;
using Solnolia.Controls.ToolBar;
using Solnolia.JetLiveView.Model;
using Solnolia.JetLiveView.View.Commands;
using Solnolia.JetLiveView.ViewModel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using Control = System.Windows.Controls.Control;

namespace Solnolia.JetLiveView.View
{
    public partial class LiveViewView : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Built by CreateToolBar in the constructor and placed in row 0 of MainGrid.
        /// </summary>
        private Control ToolBar { get; }

        /// <summary>
        /// Editor selection captured when a row-number drag ends; the "SelectWordAtCursorPos"
        /// notification copies it into the model's WordAtCursorPos.
        /// </summary>
        private string _lastSelectedText = string.Empty;
        /// <summary>
        /// Nothing shown here assigns this field, so the horizontal reset in OnPreviewKeyDown only
        /// acts once it has been set; Dispose clears it.
        /// </summary>
        private ScrollViewer _scrollViewer;
        private LiveViewViewModel _viewModel;
        /// <summary>
        /// Scroll source inside TreeListView1, found by walking its visual tree for a
        /// DataPresenter.
        /// </summary>
        private IScrollInfo _scrollInfo;
        /// <summary>
        /// Latest vertical scroll offset; CalculateFirstAndLastVisibleRow rounds it to get the
        /// first visible row.
        /// </summary>
        private double _currentOffset;
        /// <summary>
        /// Row last recorded as current for undo tracking; it becomes the "from" item of the next
        /// TrackEditedItemCommand.
        /// </summary>
        private object _lastCurrentItem;
        /// <summary>
        /// One-based bounds of the rows that fit in the viewport, recomputed on every scroll,
        /// expand and collapse.
        /// </summary>
        private int _firstVisibleRow;
        private int _lastVisibleRow;
        /// <summary>
        /// When true, changes of the current item are not recorded as undo steps.
        /// </summary>
        internal bool InhibitRowChanged { get; set; } = false;
        /// <summary>
        /// Set by left or right clicks; a current-item change is recorded for undo only while this
        /// is set.
        /// </summary>
        private bool _mouseLeftRightJustClicked;
        /// <summary>
        /// True from a left click in the "Row" column until the button is released or a scroll
        /// animation starts; during that time mouse moves extend a multi-row selection.
        /// </summary>
        private bool _inSelectingMultipleRows;
        private CompletionWindow _completionWindow;
        private CompletionEditControl _completionEditControl;
        /// <summary>
        /// Anchor row handle of a row-number drag selection; -1 means none.
        /// </summary>
        private int _lastRowHandle = -1;
        /// <summary>
        /// Farthest row handle reached so far during a row-number drag selection; it decides
        /// whether a move adds rows or removes them.
        /// </summary>
        private int _maxRowHandle = -1;
        /// <summary>
        /// Last pointer position during drag-over, in TreeListView1 coordinates; the drop handler
        /// uses it to find the target cell.
        /// </summary>
        private Point _mouseDragPosition;
        /// <summary>
        /// Where a drag may start; it is set only by clicks in the "Name" column, and (-1,-1)
        /// disables drag start.
        /// </summary>
        private Point _mouseDragStartPosition;
        /// <summary>
        /// Text carried by the current drag, taken from the source cell's property or from the
        /// dropped data.
        /// </summary>
        private string _draggedString;
        /// <summary>
        /// Source watch of the current text drag; drag-over checks its level and resolve state to
        /// allow or refuse a drop.
        /// </summary>
        private ObservableWatch _draggedObservableWatch;
        /// <summary>
        /// Set when a press landed outside any column, so the mouse moves that follow do not try to
        /// start a drag.
        /// </summary>
        private bool _buttonAlreadyPressed;
        /// <summary>
        /// True while DragDrop.DoDragDrop is running; it prevents a second drag from starting, and
        /// it tells the drop handler that a move started here and that the source name must be
        /// cleared.
        /// </summary>
        private bool _alreadyInDoDragDrop;
        /// <summary>
        /// Set while RefreshData runs so that the expand and collapse events raised by the refresh
        /// are not recorded as undo steps.
        /// </summary>
        internal bool InhibitNodeExpanded { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        private LiveViewViewModel ViewModel
        {
            get
            {
                // Cached on the first access that finds a LiveViewViewModel; later DataContext
                // changes are not picked up until Dispose clears the cache.
                if (_viewModel == null) _viewModel = DataContext as LiveViewViewModel;
                return _viewModel;
            }
        }

        public bool CanCloseForm { get { return true; } }

        private string CurrentFieldName
        {
            // Yields an empty string when no column is current, so every comparison with a field
            // name below is false in that case.
            get { return GridListView.CurrentColumn == null ? string.Empty : GridListView.CurrentColumn.FieldName; }
        }

        public LiveViewView()
        {
            // The toolbar is created after InitializeComponent because it is added to MainGrid,
            // which the XAML defines.
            InitializeComponent();
            ToolBar = CreateToolBar();

            Loaded += LiveViewView_Loaded;
            KeyDown += LiveViewView_KeyDown;

            // Hands this view to the tree list; the "Close" notification undoes this by passing
            // null.
            TreeListView1.SetModel(this);

            TreeListView1.NodeExpanded += TreeListView1_NodeExpanded;
            TreeListView1.NodeCollapsed += TreeListView1_NodeCollapsed;
            GridListView.CurrentItemChanged += GridListView_CurrentItemChanged;

            // The search panel only highlights matches and does not filter rows, and incremental
            // search lets FindNext and FindPrevious step through matches.
            TreeListView1.SearchPanelAllowFilter = false;
            TreeListView1.IncrementalSearchMode = IncrementalSearchMode.Enabled;

            ThemeManager.SetThemeName(this, Theme.Office2019White.Name);

            // The default scroll animation is replaced by TreeListView1_CustomScrollAnimation,
            // which also recomputes the visible rows.
            TreeListView1.AllowScrollAnimation = true;
            TreeListView1.ScrollAnimationMode = ScrollAnimationMode.Custom;
            TreeListView1.CustomScrollAnimation += TreeListView1_CustomScrollAnimation;

            // The loop keeps no break, so the last DataPresenter in the visual tree becomes the
            // scroll source.
            VisualTreeEnumerator en = new VisualTreeEnumerator(TreeListView1);
            while (en.MoveNext())
            {
                DataPresenter dp = en.Current as DataPresenter;
                if (dp != null)
                    _scrollInfo = dp;
            }
            // AddHandler also receives ScrollChanged events that inner scroll viewers raise, and
            // these drive the visible-row calculation.
            TreeListView1.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));

            if (TreeListView1.ActiveEditor is TextEdit textEdit) textEdit.SelectAllOnMouseUp = true;

            // Runs whenever the dispatcher queue drains; this is how a refresh in progress is
            // marked finished.
            ComponentDispatcher.ThreadIdle += ComponentDispatcher_ThreadIdle;

            Grid.SetRow(ToolBar, 0);
            MainGrid.Children.Add(ToolBar);
        }
        /// <summary>
        /// Detaches the handlers added in the constructor and in Loaded, then drops the cached view
        /// model so ViewModel resolves DataContext again if the view is used later.
        /// </summary>
        public void Dispose()
        {
            Loaded -= LiveViewView_Loaded;
            KeyDown -= LiveViewView_KeyDown;
            if (ViewModel != null) ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
            TreeListView1.NodeExpanded -= TreeListView1_NodeExpanded;
            TreeListView1.NodeCollapsed -= TreeListView1_NodeCollapsed;
            GridListView.CurrentItemChanged -= GridListView_CurrentItemChanged;
            TreeListView1.CustomScrollAnimation -= TreeListView1_CustomScrollAnimation;
            ComponentDispatcher.ThreadIdle -= ComponentDispatcher_ThreadIdle;
            _viewModel = null;
            _scrollViewer = null;
        }
        private void ComponentDispatcher_ThreadIdle(object sender, EventArgs e)
        {
            // Reads the field and not the property, so nothing happens until ViewModel has been
            // resolved once.
            if (_viewModel != null && _viewModel.refreshInProgress) _viewModel.refreshInProgress = false;
        }
        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // An offset of exactly 0 without a vertical change is ignored; scrolling back to the
            // top is taken.
            if (Math.Abs(e.VerticalOffset) == 0 && e.VerticalChange == 0) return;
            // Both the cached offset and the visible rows follow every scroll change that passes
            // the check above.
            _currentOffset = e.VerticalOffset;
            CalculateFirstAndLastVisibleRow();
        }
        private void TreeListView1_CustomScrollAnimation(object sender, CustomScrollAnimationEventArgs e)
        {
            // Scrolling ends a row-number drag selection, so later mouse moves no longer extend
            // it.
            _inSelectingMultipleRows = false;
            e.Storyboard = new Storyboard();

            // A 50 ms animation from the old offset to the new one; with exponent 0 the easing is
            // effectively linear.
            DoubleAnimation animation = new DoubleAnimation
            {
                From = e.OldOffset,
                To = e.NewOffset,
                Duration = new Duration(TimeSpan.FromMilliseconds(50.0)),
                EasingFunction = new ExponentialEase { Exponent = 0 }
            };

            e.Storyboard.Children.Add(animation);

            // Finds the first DataPresenter and reads its current offset, then recomputes the
            // visible rows.
            Action refresh = () =>
            {
                VisualTreeEnumerator en = new VisualTreeEnumerator(TreeListView1);
                while (en.MoveNext())
                {
                    if (en.Current is DataPresenter dp)
                    {
                        _scrollInfo = dp;
                        if (_scrollInfo != null)
                        {
                            _currentOffset = _scrollInfo.VerticalOffset;
                            break;
                        }
                    }
                }
                CalculateFirstAndLastVisibleRow();
            };
            // Invoke on the current dispatcher runs the refresh synchronously before the handler
            // returns.
            Dispatcher.CurrentDispatcher.Invoke(refresh);
        }
        /// <summary>
        /// Keeps the binary bit marker on the current row only, asks for editor focus and bit
        /// selection through view-model notifications, and records the row change for undo when a
        /// click caused it.
        /// </summary>
        private void GridListView_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            (DataContext as LiveViewViewModel)?.NotifyPropertyChanged("SetFocusToEditor");
            // The row being left stops showing its selected bit.
            if (_lastCurrentItem is ObservableWatch owOld && owOld.ValueFormat == ValueFormatType.Binary)
                owOld.CurrentBitNumber = string.Empty;

            // The new row shows the bit it is editing, such as "3" when BinEditBitNo is 3.
            if (GridListView.CurrentItem is ObservableWatch owNew && owNew.ValueFormat == ValueFormatType.Binary)
                owNew.CurrentBitNumber = owNew.BinEditBitNo.ToString();

            (DataContext as LiveViewViewModel)?.NotifyPropertyChanged("SelectBinaryDigit");

            // All three conditions must hold: changes are not inhibited, the row differs from the
            // last recorded one, and a click came first; _lastCurrentItem advances only when a
            // step is recorded.
            if (!InhibitRowChanged && _lastCurrentItem != GridListView.CurrentItem && _mouseLeftRightJustClicked)
            {
                (DataContext as LiveViewViewModel)?.UndoRedo.AddCommand(new TrackEditedItemCommand(this, _lastCurrentItem, GridListView.CurrentItem));
                _lastCurrentItem = GridListView.CurrentItem;
            }
        }
        /// <summary>
        /// Recalculates visible rows over all nodes, then records the current-row change and the
        /// collapse as two undo commands and makes the collapsed row current and selected.
        /// </summary>
        private void TreeListView1_NodeCollapsed(object sender, TreeListNodeEventArgs e)
        {
            // With false the node iterator includes hidden nodes, so watches under the collapsed
            // node are also marked not visible.
            Action refresh = () => CalculateFirstAndLastVisibleRow(false);
            Dispatcher.Invoke(refresh);

            // Skipped during RefreshData and while undo is locked, so refreshes and locked undo
            // states add no history.
            if (!InhibitNodeExpanded && !ViewModel.UndoRedo.IsLocked)
            {
                ViewModel.UndoRedo.AddCommand(new TrackEditedItemCommand(this, _lastCurrentItem, e.Row));
                _lastCurrentItem = GridListView.CurrentItem;
                ViewModel.UndoRedo.AddCommand(new ExpandCollapseCommand(this, e.Node.RowHandle));

                Action setter = () =>
                {
                    // The collapsed row itself becomes current; the expand handler keeps the
                    // grid's current item.
                    ViewModel?.SetCurrentItem(e.Row);
                };
                Dispatcher.Invoke(setter);

                setter = () =>
                {
                    GridListView.SelectedItem = GridListView.CurrentItem;
                };
                Dispatcher.Invoke(setter);

                setter = () => HideEditor();
                Dispatcher.Invoke(setter);
            }
        }
        /// <summary>
        /// Mirrors the collapse handler: it recalculates visible rows, records the row change and
        /// the expand for undo, and keeps the grid's current item as both current and selected.
        /// </summary>
        private void TreeListView1_NodeExpanded(object sender, TreeListNodeEventArgs e)
        {
            Action refresh = () => CalculateFirstAndLastVisibleRow(false);
            Dispatcher.Invoke(refresh);

            if (!InhibitNodeExpanded && !ViewModel.UndoRedo.IsLocked)
            {
                ViewModel.UndoRedo.AddCommand(new TrackEditedItemCommand(this, _lastCurrentItem, e.Row));
                _lastCurrentItem = GridListView.CurrentItem;
                ViewModel.UndoRedo.AddCommand(new ExpandCollapseCommand(this, e.Node.RowHandle));

                Action setter = () =>
                {
                    ViewModel?.SetCurrentItem(GridListView.CurrentItem);
                };
                Dispatcher.Invoke(setter);

                setter = () =>
                {
                    GridListView.SelectedItem = GridListView.CurrentItem;
                };
                Dispatcher.Invoke(setter);

                setter = () => HideEditor();
                Dispatcher.Invoke(setter);
            }
        }

        /// <summary>
        /// Removing before adding keeps a single subscription when Loaded fires more than once, as
        /// it can when the view is re-attached.
        /// </summary>
        private void LiveViewView_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is LiveViewViewModel vm)
            {
                vm.PropertyChanged -= OnViewModelPropertyChanged;
                vm.PropertyChanged += OnViewModelPropertyChanged;
                vm.RefreshAfterLoad();
            }

            // Runs even without a view model, using the offset captured so far.
            CalculateFirstAndLastVisibleRow();
        }
        /// <summary>
        /// Copies the selected rows, leaving out any row deeper than the first selected watch; if
        /// the first selected watch is at level 1, a level 2 row is skipped and a level 0 row is
        /// kept.
        /// </summary>
        void CopyRowsToClipboard()
        {
            List<int> rowHandles = new List<int>();
            int hierarchyLevel = -1;
            foreach (object row in GridListView.SelectedItems)
            {
                if (row is ObservableWatch ow)
                {
                    // The level of the first watch in SelectedItems sets the limit for every row
                    // that follows.
                    if (hierarchyLevel == -1) hierarchyLevel = ow.HierarchyLevel;
                    if (ow.HierarchyLevel <= hierarchyLevel)
                    {
                        TreeListNode node = TreeListView1.GetNodeByContent(row);
                        if (node != null)
                        {
                            rowHandles.Add(node.RowHandle);
                        }
                    }
                }
            }
            GridListView.CopyRowsToClipboard(rowHandles);
        }
        /// <summary>
        /// Copies whole rows when the row-number column is current with a selection, or the Name
        /// column with several rows; otherwise it copies text from the active editor.
        /// </summary>
        private void Copy()
        {
            // && binds tighter than ||, so the test reads (any selected and "Row") or (more than
            // one selected and "Name").
            if (GridListView.SelectedItems.Count > 0 && CurrentFieldName == "Row" || GridListView.SelectedItems.Count > 1 && CurrentFieldName == "Name")
            {
                CopyRowsToClipboard();
            }
            else
            {
                if (GridListView.View.ActiveEditor is TextEdit textEdit && GridListView.SelectedItem is ObservableWatch)
                {
                    // The whole text is copied when everything or nothing is selected; otherwise
                    // only the selected part.
                    if (textEdit.SelectionLength == textEdit.Text.Length || textEdit.SelectedText.Length == 0)
                        System.Windows.Forms.Clipboard.SetText(textEdit.Text);
                    else
                        System.Windows.Forms.Clipboard.SetText(textEdit.SelectedText);

                }
            }
        }
        /// <summary>
        /// With a selection, it copies the rows, then clears and removes each selected watch;
        /// without one, it copies the current cell and clears that watch's name. Either way the
        /// current item is passed back to the view model.
        /// </summary>
        private void Cut()
        {
            if (GridListView.SelectedItems.Count > 0)
            {
                CopyRowsToClipboard();

                // The watches are gathered first so removal does not run while SelectedItems is
                // being enumerated.
                List<ObservableWatch> isToBeRemoved = new List<ObservableWatch>();
                foreach (object row in GridListView.SelectedItems)
                {
                    if (row is ObservableWatch ow)
                        isToBeRemoved.Add(ow);
                }

                foreach (ObservableWatch ow in isToBeRemoved)
                {
                    ow.Name = "";
                    ViewModel._observableWatches.Remove(ow);
                }

            }
            else
            {
                // Copies just the focused cell: the same row and column are given as both start
                // and end.
                TreeListView1.CopyCellsToClipboard(TreeListView1.FocusedRowHandle, GridListView.CurrentColumn, TreeListView1.FocusedRowHandle, GridListView.CurrentColumn);
                if (GridListView.CurrentItem is ObservableWatch ow) ow.Name = string.Empty;
                RefreshData();
            }
            ViewModel?.SetCurrentItem(GridListView.CurrentItem);
        }
        private void SelectAll()
        {
            GridListView.SelectAll();
            Action setFocus = () => GridListView.Focus();
            Dispatcher.BeginInvoke(setFocus);
        }
        private void ShowSearchPanel()
        {
            string selection = string.Empty;
            if (GridListView.SelectedItems.Count > 0)
            {
                if (GridListView.SelectedItems[0] is ObservableWatch ow)
                    selection = ow.Name;
            }

            Action setValue = () => TreeListView1.SearchString = selection;
            Dispatcher.Invoke(setValue);

            Action setter = () => TreeListView1.ShowSearchPanel(true);
            Dispatcher.Invoke(setter);
        }

        /// <summary>
        /// Dispatches command names that the view model raises as property changes; each case acts
        /// on the grid or the tree list.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Undo":
                    {
                        // Undo and redo go through the view model's history, and a grid refresh
                        // follows so the rows show the restored state.
                        ViewModel.UndoRedo.Undo();
                        RefreshData();
                    }
                    break;
                case "Redo":
                    {
                        ViewModel.UndoRedo.Redo();
                        RefreshData();
                    }
                    break;
                case "Cut":
                    {
                        Cut();
                    }
                    break;
                case "Copy":
                    {
                        Copy();
                    }
                    break;
                case "Paste":
                    {
                        object curItem = GridListView.SelectedItem;
                        // A paste into the Value cell of an unresolved watch is ignored.
                        if (curItem is ObservableWatch ow && CurrentFieldName == "Value")
                        {
                            if (!ow.Resolved)
                                return;
                        }
                        if (curItem is ObservableWatch observableWatch) observableWatch.EditValue = true;
                        TreeListView1.PasteMode = PasteMode.Update;
                        // Appends one blank watch for each line the pending paste needs, so
                        // update-mode pasting has rows to fill.
                        for (int i = 0; i < TreeListView1.PreviewLineCountToBeInserted(); i++)
                        {
                            ViewModel?.Watches.Add(new ObservableWatch(ObservableWatch.CreateNewGridRowId(), new Watch(), ViewModel._model, ViewModel, Thread.CurrentThread));
                        }

                        int caretPos = TreeListView1.OnPasteWithCaretPos();

                        // Deferred with BeginInvoke so the row is reselected and its editor
                        // reopened after the paste has been applied.
                        Action setter = () =>
                        {
                            if (curItem is ObservableWatch owInsert) GridListView.SelectedItem = owInsert;
                            TreeListView1.ShowEditor(true);
                        };
                        Dispatcher.BeginInvoke(setter);
                    }
                    break;
                case "SelectAll":
                    {
                        SelectAll();
                    }
                    break;
                case "GotoRow":
                    {
                        ObservableWatches ows = ViewModel._observableWatches;
                        // RowToGoto is one-based: 5 selects ows[4], and values below 1 or above
                        // Count do nothing.
                        if (ViewModel.RowToGoto > 0 && ViewModel.RowToGoto - 1 < ows.Count)
                        {
                            Action gotoInViewModel = () => GridListView.CurrentItem = ows[ViewModel.RowToGoto - 1];
                            Dispatcher.Invoke(gotoInViewModel);

                            Action selectInViewModel = () => GridListView.SelectedItem = ows[ViewModel.RowToGoto - 1];
                            Dispatcher.Invoke(selectInViewModel);

                            Action hideEditor = () => HideEditor();
                            Dispatcher.Invoke(hideEditor);

                            Dispatcher.Invoke(gotoInViewModel);
                            Dispatcher.Invoke(selectInViewModel);
                            Dispatcher.Invoke(hideEditor);
                        }
                    }
                    break;
                case "SelectItem":
                    {
                        Action hideEditor = () => HideEditor();
                        Dispatcher.Invoke(hideEditor);
                    }
                    break;
                case "CommentOutRows":
                    {
                        // Each selected watch gets a "//" prefix; the grid refresh and editor
                        // update run once per selected row.
                        foreach (object row in GridListView.SelectedItems)
                        {
                            if (row is ObservableWatch ow)
                            {
                                ow.Name = "//" + ow.Name;
                            }
                            RefreshData();
                            Action hideEditor = () => HideEditor();
                            Dispatcher.Invoke(hideEditor);
                        }

                    }
                    break;
                case "UncommentRows":
                    {
                        foreach (object row in GridListView.SelectedItems)
                        {
                            if (row is ObservableWatch ow)
                            {
                                // Only one "//" is removed, so "////x" becomes "//x"; names
                                // without the prefix are left as they are.
                                if (ow.Name.StartsWith("//")) ow.Name = ow.Name.Substring(2);
                            }
                            RefreshData();
                            Action hideEditor = () => HideEditor();
                            Dispatcher.Invoke(hideEditor);
                        }
                    }
                    break;
                case "ExpandAll":
                    {
                        // Notifications stay locked while the tree grows and the previous lock
                        // state returns in finally, so the early return for a missing current item
                        // restores it too.
                        bool lockState = ViewModel._observableWatches.LockNotifications;
                        ViewModel._observableWatches.LockNotifications = true;
                        try
                        {
                            // A hard cast: a current item that is not an ObservableWatch throws,
                            // and null ends the case.
                            ObservableWatch ow = (ObservableWatch)GridListView.CurrentItem;
                            if (ow is null) return;

                            // Int32.MaxValue as the second argument expands every level under the
                            // current watch, where "Expand2Levels" passes 2.
                            ViewModel.Watches.ExpandComplexWatch(ow, Int32.MaxValue, true);
                            CalculateFirstAndLastVisibleRow();
                        }
                        finally
                        {
                            ViewModel._observableWatches.LockNotifications = lockState;
                        }
                    }
                    break;
                case "ExpandAllLines":
                    {
                        bool lockState = ViewModel._observableWatches.LockNotifications;
                        ViewModel._observableWatches.LockNotifications = true;
                        try
                        {
                            // Takes a snapshot because expanding inserts rows into the live
                            // collection during the loop.
                            List<ObservableWatch> watches = ViewModel._observableWatches.ToList();

                            // One address value is passed by reference through every expansion
                            // call in this loop.
                            uint memAddress = 0u;
                            foreach (ObservableWatch ow in watches)
                            {
                                if (ow.Variable.HierarchyData != null && ow.Variable.HierarchyData.HierarchyState == HierarchyState.collapsed)
                                {
                                    ViewModel.Watches.ExpandComplexWatch(ow, ref memAddress, Int32.MaxValue, true);
                                }
                            }
                            CalculateFirstAndLastVisibleRow();
                        }
                        finally
                        {
                            ViewModel._observableWatches.LockNotifications = lockState;
                        }
                    }
                    break;
                case "Expand2Levels":
                    {
                        bool lockState = ViewModel._observableWatches.LockNotifications;
                        ViewModel._observableWatches.LockNotifications = true;
                        try
                        {
                            ObservableWatch ow = (ObservableWatch)GridListView.CurrentItem;
                            if (ow is null) return;

                            ViewModel.Watches.ExpandComplexWatch(ow, 2, true);
                            CalculateFirstAndLastVisibleRow();
                        }
                        finally
                        {
                            ViewModel._observableWatches.LockNotifications = lockState;
                        }
                    }
                    break;
                case "CollapseAllLines":
                    {
                        bool lockState = ViewModel._observableWatches.LockNotifications;
                        ViewModel._observableWatches.LockNotifications = true;
                        try
                        {
                            // Undo is unlocked first, so the collapse events raised by
                            // CollapseAllNodes are recorded by TreeListView1_NodeCollapsed.
                            ViewModel.UndoRedo.UnLock();
                            TreeListView1.CollapseAllNodes();
                            Action refresh = () => CalculateFirstAndLastVisibleRow(false);
                            Dispatcher.Invoke(refresh);
                        }
                        finally
                        {
                            ViewModel._observableWatches.LockNotifications = lockState;
                        }
                    }
                    break;
                case "CalculateVisibleRows":
                    {
                        CalculateFirstAndLastVisibleRow();
                    }
                    break;
                case "ClearCells":
                    {
                        Cut();
                    }
                    break;
                case "ClearContents":
                    {
                        // Executed once here, then stored so undo can reverse it.
                        ClearContentCommand cmd = new ClearContentCommand(this);
                        cmd.ExecuteDo();
                        ViewModel.UndoRedo.AddCommand(cmd);
                    }
                    break;
                case "SelectCurrentLine":
                    {
                        Action setter = () =>
                        {
                            ViewModel?.SetCurrentItem(GridListView.CurrentItem);
                        };
                        Dispatcher.Invoke(setter);

                        setter = () =>
                        {
                            GridListView.SelectedItem = GridListView.CurrentItem;
                        };
                        Dispatcher.Invoke(setter);
                    }
                    break;
                case "ShowSearchPanel":
                    {
                        ShowSearchPanel();
                    }
                    break;
                case "FindNext":
                    {
                        Action action = () => TreeListView1.IncrementalSearchMoveNext();
                        Dispatcher.Invoke(action);
                        action = () =>
                        {
                            GridListView.SelectedItem = GridListView.CurrentItem;
                        };
                        Dispatcher.Invoke(action);
                    }
                    break;
                case "FindPrevious":
                    {
                        Action action = () => TreeListView1.IncrementalSearchMovePrev();
                        Dispatcher.Invoke(action);
                    }
                    break;
                case "SelectWordAtCursorPos":
                    {
                        ViewModel._model.WordAtCursorPos = _lastSelectedText;
                    }
                    break;
                case "RefreshData":
                    {
                        RefreshData();
                    }
                    break;
                case "OnSetCurrentItem":
                    {
                        Action action = () =>
                        {
                            if (_completionWindow != null)
                            {
                                _completionWindow.Close();
                            }
                        };
                        Dispatcher.Invoke(action);
                    }
                    break;
                case "SetFocusToEditor":
                    {
                        if (TreeListView1.ActiveEditor == null && CurrentFieldName == "Value")
                        {
                            Action action = () => SetFocusToEditor();
                            Dispatcher.Invoke(action);
                        }
                    }
                    break;
                case "SelectBinaryDigit":
                    {
                        Action action = () =>
                        {
                            TextEdit? textEdit = (TextEdit?)TreeListView1.ActiveEditor;
                            if (textEdit != null && CurrentFieldName == "Value" &&
                                GridListView.CurrentItem is ObservableWatch observableWatch)
                            {
                                textEdit.Text = observableWatch.Value;
                                if (observableWatch.ValueFormat == ValueFormatType.Binary && observableWatch.Resolved)
                                {
                                    // Selects one character of the binary text; the index falls as
                                    // the bit number rises, so with BitWidth 8 bit 0 is at index 9
                                    // and bit 7 at index 2.
                                    textEdit.Select(observableWatch.ResolvedVar.BitWidth + 1 - observableWatch.BinEditBitNo, 1);
                                }
                            }
                        };
                        Dispatcher.Invoke(action);
                    }
                    break;
                case "ReconnectItemsSource":
                    {
                        // The items source is set on the dispatcher of the view model's thread; if
                        // that thread has no dispatcher, nothing happens.
                        Action refreshDataContext = () => GridListView.ItemsSource = ViewModel.Watches;
                        var uiDispatcher = Dispatcher.FromThread(ViewModel.TheThread);
                        uiDispatcher?.Invoke(refreshDataContext);
                    }
                    break;
                case "Close":
                    {
                        // Breaks the bindings and the tree-list model link so the view no longer
                        // refers to the view model.
                        DataContext = null;
                        TreeListView1.SetModel(null);
                        RemoveLogicalChild(TheScrollViewer);
                    }
                    break;
                case "ShowCaret":
                    SetFocusToEditor();
                    break;
                case "HideEditor":
                    GridListView.View.HideEditor();
                    break;
                case "ShowCaretInValue":
                    {
                        // Needs a current column and a real focused row; group or special rows
                        // have negative handles.
                        if (GridListView.CurrentColumn != null && GridListView.View.FocusedRowHandle >= 0)
                        {
                            if (CurrentFieldName == "Value")
                            {
                                TreeListNode node = TreeListView1.GetNodeByRowHandle(GridListView.View.FocusedRowHandle);

                                TreeListView1.FocusedNode = node;
                                TreeListView1.ShowEditor(true);
                                // This break leaves the switch as soon as the editor is shown.
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts one of two gestures: a click in the "Row" column begins a drag selection of whole
        /// rows, while any other click makes the row current, records where a Name drag may start,
        /// and selects all value text.
        /// </summary>
        private void TreeListView1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _buttonAlreadyPressed = false;
            // A new click drops a multi-row selection; a single selected row is kept.
            if (GridListView.SelectedItems.Count > 1) GridListView.SelectedItems.Clear();

            // Value editing on the previous watch ends when the click moves to another row or off
            // the Value column.
            if (ViewModel != null && ViewModel.CurrentObservableWatch != null &&
                (ViewModel.CurrentObservableWatch != GridListView.CurrentItem || CurrentFieldName != "Value"))
                ViewModel.CurrentObservableWatch.EditValue = false;
            if (GridListView.CurrentColumn != null && CurrentFieldName == "Row")
            {
                _inSelectingMultipleRows = true;

                ViewModel?.OnMouseOrKeyDown();

                ViewModel?.SetCurrentItem(GridListView.CurrentItem);
                ViewModel?._model.CloseMFCPopupMenu();
                var pos = e.GetPosition(sender as IInputElement);
                var hitInfo = TreeListView1.CalcHitInfo(pos);
                // The hit row serves as both anchor and farthest row, so the first mouse move
                // compares against it.
                _lastRowHandle = hitInfo.RowHandle;
                _maxRowHandle = hitInfo.RowHandle;
            }
            else
            {
                if (CurrentFieldName == "Name")
                    _mouseDragStartPosition = e.GetPosition(sender as IInputElement);
                else
                    _mouseDragStartPosition = new Point(-1, -1);
                _mouseLeftRightJustClicked = true;
                ViewModel?.OnMouseOrKeyDown();

                ViewModel?.SetCurrentItem(GridListView.CurrentItem);

                // Reads the grid's non-public CurrentIndex through reflection; if the property is
                // not found, the index is not passed on.
                if (GridListView.GetType().GetProperty("CurrentIndex", BindingFlags.Instance | BindingFlags.NonPublic) is
                    PropertyInfo info)
                    ViewModel?.SetCurrentIndex((int)info.GetValue(GridListView));

                if (GridListView.CurrentColumn != null && CurrentFieldName == "Value")
                {
                    if (TreeListView1.ActiveEditor is TextEdit textEdit &&
                       GridListView.CurrentItem is ObservableWatch selectObservableWatch &&
                       selectObservableWatch.ValueFormat != ValueFormatType.Binary)
                    {
                        // Selects the whole non-binary value and marks the event handled so the
                        // grid does not move the caret.
                        if (textEdit.SelectionStart != 0 || (textEdit.Text != null && textEdit.SelectionLength != textEdit.Text.Length))
                        {
                            textEdit.SelectionStart = 0;
                            textEdit.SelectionLength = textEdit.Text.Length;
                            e.Handled = true;
                        }
                    }
                }
                ViewModel?._model.CloseMFCPopupMenu();
            }
        }

        /// <summary>
        /// Outside a row drag it makes the selection follow the current item. At the end of a row
        /// drag it either reports the caret to the view model or opens the editor on the cell under
        /// the pointer.
        /// </summary>
        private void TreeListView1_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_inSelectingMultipleRows)
            {
                GridListView.SelectedItem = GridListView.CurrentItem;
                return;
            }

            _inSelectingMultipleRows = false;
            _mouseDragStartPosition = new Point(-1, -1);
            if (TreeListView1.ActiveEditor is TextEdit textEdit)
            {
                _lastSelectedText = textEdit.SelectedText;
                ViewModel?.OnRightLeftPressed(GridListView.CurrentItem, Keyboard.IsKeyDown(Key.Left), true, textEdit.CaretIndex);
                _buttonAlreadyPressed = false;
            }
            else if (TreeListView1.ActiveEditor == null)
            {
                var pos = e.GetPosition(sender as IInputElement);

                TreeListViewHitInfo hitInfo = TreeListView1.CalcHitInfo(pos);
                // The "Favorite" column is left alone so clicks there do not open an editor.
                if (hitInfo.Column == null || !hitInfo.Column.FieldName.Equals("Favorite"))
                {
                    var node = TreeListView1.GetNodeByRowHandle(hitInfo.RowHandle);
                    TreeListView1.FocusedNode = node;

                    GridListView.CurrentColumn = hitInfo.Column;
                    TreeListView1.ShowEditor();
                }
            }
        }

        private void TreeListView1_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            _mouseLeftRightJustClicked = true;
            ViewModel?.OnMouseOrKeyDown();
            ViewModel?.SetCurrentItem(GridListView.CurrentItem);
        }
        /// <summary>
        /// Shows the task-variable context menu for resolved task watches and the general context
        /// menu otherwise, each bound to its own menu view model.
        /// </summary>
        private void TreeListView1_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is TreeListView tlv && e.ChangedButton == MouseButton.Right)
            {
                if (GridListView.CurrentItem is ObservableWatch ow && ow.Resolved && ow.ResolvedVar.IsTask)
                {
                    object cm = FindResource("ContextMenuTaskVar");
                    if (cm != null)
                    {
                        if (cm is ContextMenu Menu)
                        {
                            Menu.DataContext = ViewModel?.LiveViewTaskVarMenuViewModel;
                            Menu.IsOpen = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    object cm = FindResource("ContextMenuLiveView");
                    if (cm != null)
                    {
                        if (cm is ContextMenu Menu)
                        {
                            Menu.DataContext = ViewModel?.LiveViewCtxtMenuViewModel;
                            Menu.IsOpen = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a completion list for the edited text, places the completion window under the
        /// current cell at the end of the text, and selects the best match.
        /// </summary>
        private void ShowIntellisense(string currentEdit, bool dotPressed = false)
        {

            string scopeVar = currentEdit ?? string.Empty;

            List<ICompletionItem> insertList;
            // After a dot, the members of the text before the trailing dots are offered.
            if (dotPressed)
                insertList = CompletionStrategy.GetDotPressedList(currentEdit?.TrimEnd('.'), ((LiveViewViewModel)DataContext).ProjectConfig, out _, "", "", false, null, true);
            else
            {
                // For "Motor.Sp", the members of "Motor" are fetched and filtered by "Sp"; text
                // without a dot asks for identifiers matching the whole text.
                int lastPointPos = currentEdit?.LastIndexOf('.') ?? -1;
                if (lastPointPos > -1)
                {
                    scopeVar = currentEdit?.Substring(lastPointPos + 1);
                    string currentEditTemp = currentEdit?.Substring(0, lastPointPos);
                    insertList = CompletionStrategy.GetDotPressedList(currentEditTemp, ((LiveViewViewModel)DataContext).ProjectConfig, out _, "", "", false, null, true);
                }
                else
                {
                    insertList = CompletionStrategy.GetInsertIdentifierList(currentEdit, ((LiveViewViewModel)DataContext).ProjectConfig, true, null, null, false, null, true);
                }
            }

            // The rendered width of the editor text gives the horizontal position of the popup, so
            // it opens at the end of what was typed.
            TextEdit? textEdit = (TextEdit?)GridListView.View.ActiveEditor;
            FormattedText? formattedText = null;
            if (textEdit != null)
            {
                formattedText = new FormattedText(
                    textEdit.Text,
                    CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface(textEdit.FontFamily, textEdit.FontStyle, textEdit.FontWeight, textEdit.FontStretch),
                    textEdit.FontSize,
                    Brushes.Black, new NumberSubstitution(), 1);
            }
            // Without a focused row or a cell element there is nowhere to anchor the window.
            if (GridListView.View.FocusedRowHandle < 0) return;
            double x = formattedText?.Width ?? 0;
            FrameworkElement element = GridListView.View.GetCellElementByRowHandleAndColumn(GridListView.View.FocusedRowHandle, GridListView.CurrentColumn);
            if (element == null) return;
            Point positionInScreen = element.PointToScreen(new Point(x, element.ActualHeight));

            if (insertList == null || insertList.Count == 0) return;
            _completionEditControl = new LiveViewEditControl((int)positionInScreen.X, (int)positionInScreen.Y)
            { VisualParent = this };
            // A visible window is reused; a hidden or missing one is replaced with a new window
            // bound to the new edit control.
            if (_completionWindow == null || !_completionWindow.IsVisible)
            {
                _completionWindow = null;
                _completionWindow = new CompletionWindow(_completionEditControl);
            }
            var completionListControl = _completionWindow.CompletionList;
            int index = 0;
            foreach (var completionItem in insertList)
            {
                CompletionData completionData = new CompletionData
                {
                    Text = completionItem.Text,
                    Image = completionItem.Image,
                    Description = completionItem.Description,
                    Snippet = completionItem.Snippet,
                    DisplayName = completionItem.Text,
                    PreventClosingInsightWindow = new BoolWrapper(false)
                };

                // Filtering ignores case. Prefix matches are inserted at the front in list order
                // and other matches go to the end, so for "sp" "Speed" comes before "MaxSpeed".
                if (scopeVar != null && completionItem.Text.ToLowerInvariant().Contains(scopeVar.ToLowerInvariant()))
                {
                    if (completionItem.Text.ToLowerInvariant().StartsWith(scopeVar.ToLowerInvariant()))
                        completionListControl.CompletionData.Insert(index++, completionData);
                    else
                        completionListControl.CompletionData.Add(completionData);
                }
            }
            if (dotPressed)
                _completionEditControl.DotPressed();
            _completionWindow.SizeToContent = SizeToContent.WidthAndHeight;
            if (completionListControl.ListBox.Items.Count > 0)
            {
                _completionWindow.Show();
                var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
                double dpiX = graphics.DpiX;
                double dpiY = graphics.DpiY;
                // PointToScreen returns device pixels; multiplying by 96/dpi converts to WPF
                // units, so at 144 DPI a left edge of 300 becomes 200.
                _completionWindow.Top *= 96 / dpiY;
                _completionWindow.Left *= 96 / dpiX;
                // Preselects the first prefix match, or the first entry when none starts with the
                // typed text.
                var item = completionListControl.CompletionData.FirstOrDefault(cd => (scopeVar != null && cd.Text.ToLowerInvariant().StartsWith(scopeVar.ToLowerInvariant())));
                completionListControl.SelectedItem = item ?? ((completionListControl.CompletionData != null && completionListControl.CompletionData.Count > 0) ? completionListControl.CompletionData[0] : null);
                Dispatcher.Invoke(new System.Action(() => completionListControl.ListBox.ScrollIntoView(completionListControl.ListBox.SelectedItem)));
            }
        }

        private void TreeList_OnLayoutUpdated(object sender, EventArgs e)
        {
            ViewModel?.OnLayoutUpdated(sender, e);
        }

        /// <summary>
        /// Double-click opens the value dialog in the Value column, or expands the remaining
        /// children when a "not all expanded" marker row is double-clicked in the Name column.
        /// </summary>
        private void TreeListView1_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            if (ViewModel == null) return;
            if (e.Source == null) return;
            if (e.Source.DataControl == null) return;
            ColumnBase column = e.Source.DataControl.CurrentColumn;
            if (column == null) return;
            object currentItem = e.Source.DataControl.CurrentItem;
            ObservableWatch ow = (ObservableWatch)currentItem;
            // Without dialog mode, only the Name column or a resolved enum watch go on.
            if (!ViewModel.IsChangeValueWithDialog &&
                column.FieldName != "Name" && (ow is null || !ow.Resolved || !ow.ResolvedVar.IsEnumVar))
                return;

            if (column.FieldName == "Value")
            {
                ((LiveViewViewModel)DataContext).ChangeValueWithDialog(ow);

                // The editor is reopened and focused after the dialog, with the focus step nested
                // in a second Invoke.
                Action act = () => TreeListView1.ShowEditor(false);
                Dispatcher.Invoke(act);
                Action act1 = () =>
                {
                    Action action = () => TreeListView1.ShowEditor(false);
                    Dispatcher.Invoke(action);

                    action = () =>
                    {
                        if (TreeListView1.ActiveEditor != null)
                            TreeListView1.ActiveEditor.Focus();
                    };
                    Dispatcher.Invoke(action);
                };
                Dispatcher.Invoke(act1);
            }
            else if (column.FieldName == "Name" && ow is { IsNotAllExpandedMarker: true })
            {
                int lwsIndex = 0;
                // Finds the parent watch of the marker and the index from which expansion
                // continues.
                ObservableWatch parentWatch = ViewModel?.Watches.FindParentObservableWatch(ow, out lwsIndex);
                if (ViewModel != null)
                {
                    bool lockState = ViewModel._observableWatches.LockNotifications;
                    ViewModel._observableWatches.LockNotifications = true;
                    int curIndex = ViewModel.Watches.IndexOf(ow);
                    // Notifications stay locked while the rest of the children are expanded and
                    // the marker is removed; the count of added rows is returned.
                    int count = ViewModel.Watches.ExpandComplexWatch(parentWatch, 0, true, lwsIndex,
                        curIndex);

                    ViewModel._observableWatches.Remove(ow);

                    ViewModel._observableWatches.LockNotifications = lockState;

                    if (count > 0)
                    {
                        // Selects the row at count + curIndex - 1, such as index 14 when the
                        // marker sat at 10 and 5 rows were added.
                        GridListView.CurrentItem = ViewModel._observableWatches[count + curIndex - 1];
                        GridListView.SelectedItem = ViewModel._observableWatches[count + curIndex - 1];
                    }
                }
            }
        }
        /// <summary>
        /// Stops the mouse wheel from spinning the value in an active editor; scrolling still
        /// works.
        /// </summary>
        private void GridListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is GridControl gridControl &&
                gridControl.View.ActiveEditor is TextEdit textEdit)
                textEdit.AllowSpinOnMouseWheel = false;
        }

        /// <summary>
        /// Handles two kinds of drop: files are opened when they are JetSym files, and text is
        /// written into the property behind the target cell.
        /// </summary>
        private void TreeListView1_OnPreviewDrop(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            // Each JetSym file in the drop is opened; the drop counts as handled if at least one
            // was.
            if (data is object[] { Length: > 0 } files)
            {
                bool firstLoaded = false;
                foreach (var file in files)
                {
                    var fileName = (string)file;
                    if (fileName != null && Files.IsJetSymFile(fileName))
                    {
                        _viewModel.TryOpenFile(fileName);
                        firstLoaded = true;
                    }
                }
                if (firstLoaded)
                {
                    e.Handled = true;
                    return;
                }
            }

            var s = (string)e.Data.GetData(typeof(string));
            if (!string.IsNullOrEmpty(s))
                _draggedString = s;
            if (sender is TreeListView tlv)
            {
                // The start cell is found again from the recorded press point; if that misses
                // every column, the point 5 px lower is tried.
                TreeListViewHitInfo hitInfo2 = tlv.CalcHitInfo(_mouseDragStartPosition);
                if (hitInfo2.Column == null)
                {
                    hitInfo2 = tlv.CalcHitInfo(new Point(_mouseDragStartPosition.X, _mouseDragStartPosition.Y + 5));
                }

                var hitTest = tlv.CalcHitInfo(_mouseDragPosition);
                if (hitTest.Column == null)
                    hitTest = tlv.CalcHitInfo(new Point(_mouseDragPosition.X, _mouseDragPosition.Y + 5));
                // Drops on a valid cell other than the start cell are applied, keyed by both row
                // and column.
                if (hitTest is not null && hitTest.RowHandle != -1 && hitTest.Column != null &&
                    (hitTest.RowHandle != hitInfo2.RowHandle || hitTest.Column != hitInfo2.Column))
                {
                    Action doTheDrop = () =>
                    {
                        TreeListNode node = tlv.GetNodeByRowHandle(hitTest.RowHandle);
                        if (node != null)
                        {
                            if (GridListView.CurrentItem is ObservableWatch owSource)
                            {
                                if (node.Content is ObservableWatch owTarget)
                                {
                                    // The column's field name is used as a property name on the
                                    // target watch, and the dragged text is set through
                                    // reflection.
                                    PropertyInfo prop = owTarget.GetType().GetProperty(hitTest.Column.FieldName);
                                    if (prop != null) prop.SetValue(owTarget, _draggedString);

                                    // A move that began in this view clears the source watch's
                                    // name, so the text leaves its old row.
                                    if ((e.Effects & DragDropEffects.Move) == DragDropEffects.Move)
                                    {
                                        if (_alreadyInDoDragDrop)
                                        {
                                            owSource.Name = string.Empty;
                                        }
                                    }

                                    Action setValue = () => GridListView.CurrentItem = owTarget;
                                    Dispatcher.CurrentDispatcher.Invoke(setValue);

                                    setValue = () => GridListView.SelectedItem = owTarget;
                                    Dispatcher.CurrentDispatcher.Invoke(setValue);

                                    setValue = () =>
                                    {
                                        GridListView.CurrentColumn = GridListView.Columns[hitTest.Column.FieldName];
                                        TreeListView1.FocusedRowHandle = hitTest.RowHandle;
                                    };
                                    Dispatcher.CurrentDispatcher.Invoke(setValue);
                                    Action setFocusToCell = () => TreeListView1.ShowEditor();
                                    Dispatcher.CurrentDispatcher.Invoke(setFocusToCell);
                                }
                            }
                        }
                    };
                    Dispatcher.CurrentDispatcher.Invoke(doTheDrop);
                }
                e.Handled = true;
            }
            // Drag state is reset after every drop, whether or not it was applied.
            _draggedString = string.Empty;
            _draggedObservableWatch = null;
            _alreadyInDoDragDrop = false;
        }

        /// <summary>
        /// Sets the allowed effect as the pointer moves. JetSym files allow a move; text allows
        /// copy (with Ctrl) or move only onto the Name or Comment column between watches that are
        /// unresolved or at the top level.
        /// </summary>
        private void TreeListView1_OnPreviewDragOver(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            if (data is object[] { Length: > 0 } files)
            {
                foreach (var file in files)
                {
                    var fileName = (string)file;
                    if (fileName != null && Files.IsJetSymFile(fileName))
                    {
                        e.Effects = DragDropEffects.Move;
                        e.Handled = true;
                        return;
                    }
                }
            }

            _mouseDragPosition = e.GetPosition((IInputElement)sender);
            TreeListViewHitInfo hitTest = TreeListView1.CalcHitInfo(_mouseDragPosition);
            if (hitTest.Column == null)
                hitTest = TreeListView1.CalcHitInfo(new Point(_mouseDragPosition.X,
                                                                _mouseDragPosition.Y + 5));

            bool controlPressed = (e.KeyStates & DragDropKeyStates.ControlKey) == DragDropKeyStates.ControlKey;

            ObservableWatch draggedOn = null;
            TreeListNode node = TreeListView1.GetNodeByRowHandle(hitTest.RowHandle);
            if (node != null) draggedOn = (ObservableWatch)node.Content;

            // The source must be unresolved or at the top level, unless Ctrl turns the drag into a
            // copy.
            bool source = _draggedObservableWatch is not null && (!_draggedObservableWatch.Resolved || _draggedObservableWatch.HierarchyLevel < 1 || controlPressed);
            bool target = draggedOn is not null && (!draggedOn.Resolved || draggedOn.HierarchyLevel < 1);

            if (hitTest is not null && hitTest.Column is not null && source && target &&
                (hitTest.Column.FieldName == "Name" || hitTest.Column.FieldName == "Comment"))
                e.Effects = controlPressed ? DragDropEffects.Copy : DragDropEffects.Move;
            else
                e.Effects = DragDropEffects.None;

            // While the current column is DisplayType, a move is allowed whatever the target is.
            if (CurrentFieldName == "DisplayType")
                e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        /// <summary>
        /// Extends a row-number drag selection, or starts a text drag from the cell pressed in the
        /// Name column once the pointer has moved far enough.
        /// </summary>
        private void TreeListView1_OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_inSelectingMultipleRows && sender is TreeListView tlv && e.LeftButton == MouseButtonState.Pressed)
            {
                var pos = e.GetPosition(tlv);
                var hitInfo = tlv.CalcHitInfo(pos);

                if (hitInfo.RowHandle < 0) return;
                // Moving below the farthest row selects from the anchor up to the row before the
                // hit; with anchor 3 and hit 6, rows 3, 4 and 5 are added.
                if (hitInfo.RowHandle > _maxRowHandle)
                {
                    for (int i = Math.Max(0, _lastRowHandle); i < hitInfo.RowHandle; i++)
                    {
                        if (!GridListView.SelectedItems.Contains(_viewModel.Watches[i]))
                            GridListView.SelectedItems.Add(_viewModel.Watches[i]);
                    }
                }
                else
                {
                    // Moving back up unselects from the hit row up to the row before the farthest
                    // one; from 6 back to 4, rows 4 and 5 are removed.
                    for (int i = hitInfo.RowHandle; i < Math.Max(0, _maxRowHandle); i++)
                        GridListView.SelectedItems.Remove(_viewModel.Watches[i]);
                }

                // Watches are indexed by row handle, so this code relies on row handles matching
                // positions in Watches.
                _maxRowHandle = hitInfo.RowHandle;
                e.Handled = true;
                return;
            }

            if (_buttonAlreadyPressed) return;

            if (sender is TreeListView tlv2 &&
                e.LeftButton == MouseButtonState.Pressed && GridListView.SelectedItem is ObservableWatch sourceItem)
            {
                // Only presses in the Name column record a start point; any other press leaves
                // (-1,-1) and no drag starts.
                if (_mouseDragStartPosition.X < 0 || _mouseDragStartPosition.Y < 0) return;

                TreeListViewHitInfo hitInfo1 = tlv2.CalcHitInfo(_mouseDragStartPosition);

                if (hitInfo1.Column == null)
                {
                    hitInfo1 = tlv2.CalcHitInfo(new Point(_mouseDragStartPosition.X, _mouseDragStartPosition.Y + 5));
                }
                if (hitInfo1 != null && hitInfo1.Column != null &&
                    !string.IsNullOrEmpty(hitInfo1.Column.FieldName) && hitInfo1.RowHandle >= 0)
                {
                    PropertyInfo sourcePropertyInfo = sourceItem.GetType().GetProperty(hitInfo1.Column.FieldName);
                    if (sourcePropertyInfo != null)
                    {
                        if (!_alreadyInDoDragDrop)
                        {
                            // The dragged text is read once per drag; empty source text starts no
                            // drag.
                            _draggedString = sourcePropertyInfo.GetValue(sourceItem) as string;
                            if (string.IsNullOrEmpty(_draggedString)) return;

                            _draggedObservableWatch = sourceItem;
                        }
                    }
                    else
                        return;
                }
                else
                {
                    // A press outside any column blocks further drag attempts until the next
                    // left-button press clears the flag.
                    _buttonAlreadyPressed = true;
                    return;
                }

                Point position = e.GetPosition(tlv2);
                double xDiff = Math.Abs(position.X - _mouseDragStartPosition.X);
                double yDiff = Math.Abs(position.Y - _mouseDragStartPosition.Y);
                // The threshold scales with font size: at 12 it is 18, so a drag starts after 18
                // px vertically, or more than 18 px horizontally together with more than 9 px
                // vertically.
                double threshold = TreeListView1.FontSize * 1.5;
                if (yDiff > threshold || (xDiff > threshold && yDiff > threshold * 0.5))
                {
                    Action doThe = () =>
                    {
                        try
                        {
                            if (!_alreadyInDoDragDrop)
                            {
                                _alreadyInDoDragDrop = true;
                                // DoDragDrop blocks until the drop ends, so _alreadyInDoDragDrop
                                // stays true while the drop handler runs; Ctrl held at start makes
                                // it a copy.
                                DragDrop.DoDragDrop(tlv2,
                                    new DataObject(DataFormats.UnicodeText, _draggedString),
                                    (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                                    ? DragDropEffects.Copy
                                    : DragDropEffects.Move);
                                _alreadyInDoDragDrop = false;
                            }
                        }
                        catch (Exception exc)
                        {
                            Console.WriteLine(exc);
                        }
                        e.Handled = true;
                    };
                    Dispatcher.BeginInvoke(doThe);
                }
            }
            else
            {
                _draggedObservableWatch = null;
            }
        }

        /// <summary>
        /// Builds the editor toolbar whose title, width, buttons and status item bind by name to
        /// properties and commands of the DataContext.
        /// </summary>
        private Control CreateToolBar()
        {
            var toolbar = new EditorToolBar(new StatusToColorConverter())
            {
                HorizontalAlignment = HorizontalAlignment.Left
            };
            toolbar.SetBinding(EditorToolBar.TitleProperty, new Binding("DocumentName"));
            toolbar.SetBinding(Control.WidthProperty, new Binding("Width"));

            BarButtonItem expandAll = new BarButtonItem
            {
                Content = Properties.Resources.TB_ExpandAll,
                BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph,
                Alignment = BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/ExpandAll_16x.svg"))
            };
            expandAll.SetBinding(BarItem.CommandProperty, new Binding("ExpandAllCommand"));
            toolbar.Items.Add(expandAll);

            BarButtonItem collapseAll = new BarButtonItem
            {
                Content = Properties.Resources.TB_CollapseAll,
                BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph,
                Alignment = BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/CollapseAll_16x.svg"))
            };
            collapseAll.SetBinding(BarItem.CommandProperty, new Binding("CollapseAllCommand"));
            toolbar.Items.Add(collapseAll);

            BarButtonItem settings = new BarButtonItem
            {
                Content = Properties.Resources.TB_Settings,
                BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph,
                Alignment = BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/Settings_16x.svg"))
            };
            settings.SetBinding(BarItem.CommandProperty, new Binding("SettingsCommand"));
            toolbar.Items.Add(settings);

            BarFilterItem favorites = new BarFilterItem
            {
                Content = Properties.Resources.TB_Favorites,
                BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph,
                Alignment = BarItemAlignment.Near,
                Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/Favorite_16x.svg"))
            };
            favorites.SetBinding(BarItem.CommandProperty, new Binding("FavoritesCommand"));
            favorites.ItemClick += UploadBarButtonItem_ItemClick;
            toolbar.Items.Add(favorites);

            var status = new BarStatusItem(Visibility.Hidden)
            {
                Alignment = BarItemAlignment.Far,
                Margin = new Thickness(5)
            };

            // The connection state is shown one way only; the item starts hidden.
            status.SetBinding(BarItem.ContentProperty, new Binding("ConnectionState") { Mode = BindingMode.OneWay });

            toolbar.Items.Add(status);

            return toolbar;
        }

        private void UploadBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Header clicks never sort, so the rows stay in collection order and row handles keep
        /// matching positions in Watches.
        /// </summary>
        private void TreeListView1_ColumnHeaderClick(object sender, ColumnHeaderClickEventArgs e)
        {
            e.AllowSorting = false;
            e.Handled = true;
        }

        /// <summary>
        /// Alt+Shift+C comments out the selected rows and Alt+Shift+U removes the comment; Escape
        /// clears the selection.
        /// </summary>
        private void LiveViewView_KeyDown(object sender, KeyEventArgs e)
        {
            bool shiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            bool altPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            // With Alt held, WPF reports Key.System and the real key is in SystemKey.
            int vKey = KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);

            if (altPressed && shiftPressed)
            {
                // GetHashCode on the Forms Keys enum returns its numeric virtual-key code, which
                // is compared with vKey.
                if (vKey == System.Windows.Forms.Keys.C.GetHashCode())
                    ViewModel?.NotifyPropertyChanged("CommentOutRows");
                if (vKey == System.Windows.Forms.Keys.U.GetHashCode())
                    ViewModel?.NotifyPropertyChanged("UncommentRows");
            }

            if (e.Key == Key.Escape)
                GridListView.SelectedItems.Clear();
        }

        /// <summary>
        /// Keys that KeyHelper accepts go to the model as virtual keys; otherwise Ctrl+Space or
        /// Ctrl+J opens intellisense, Ctrl+R re-resolves, Alt+Enter opens properties and a plain
        /// period opens intellisense on the cell value.
        /// </summary>
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            ViewModel?.OnMouseOrKeyDown();
            bool ctrlPressed = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool shiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            bool altPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;

            bool ret = KeyHelper.HandleKeyDownWPF(e);
            if (ret)
            {
                if (e.Key == Key.System) ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.SystemKey), altPressed, shiftPressed, ctrlPressed);
                else ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.Key), altPressed, shiftPressed, ctrlPressed);
                e.Handled = true;
            }
            else
            {
                if (sender is GridControl grid)
                {
                    var vm = ViewModel?.LiveViewCtxtMenuViewModel;
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) || (Keyboard.IsKeyDown(Key.RightCtrl)))
                    {
                        if (e.Key == Key.Space || e.Key == Key.J)
                        {
                            // Deferred so the editor has taken the keystroke before the completion
                            // list is built from its value.
                            Action action =
                                () => ShowIntellisense(GridListView.View?.ActiveEditor?.EditValue?.ToString(),
                                    false);
                            Dispatcher.BeginInvoke(action);
                            e.Handled = true;
                        }
                        else if (e.Key == Key.R)
                        {
                            vm?.RefreshResolving();
                        }
                    }
                    else if (Keyboard.IsKeyDown(Key.LeftAlt) || (Keyboard.IsKeyDown(Key.RightAlt)))
                    {
                        if (e.Key == Key.Return)
                        {
                            vm?.Properties();
                        }
                    }
                    else
                    {
                        // A Shift combination is not handled here, so Shift+period does not open
                        // intellisense.
                        if (Keyboard.IsKeyDown(Key.LeftShift) || (Keyboard.IsKeyDown(Key.RightShift)))
                            return;

                        if (e.Key == Key.OemPeriod)
                        {
                            Action action = () =>
                                ShowIntellisense(GridListView.CurrentCellValue?.ToString(), false);
                            Dispatcher.BeginInvoke(action);
                        }
                    }
                }
            }
        }
        bool NavigationKeysPressed()
        {
            return Keyboard.IsKeyDown(Key.Right) || Keyboard.IsKeyDown(Key.Tab) || Keyboard.IsKeyDown(Key.OemBackTab) || Keyboard.IsKeyDown(Key.Left) || Keyboard.IsKeyDown(Key.Up) || Keyboard.IsKeyDown(Key.Down);
        }

        /// <summary>
        /// Main key router for the grid. It enforces input locking and read-only values, forwards
        /// model keys, and handles Enter, plus and minus, arrows, Escape and clipboard shortcuts.
        /// Keys that are not consumed early are passed on to the completion edit control.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // While input is locked, only arrow and Tab keys get through.
            if (_viewModel._model.Settings.LockInput && !NavigationKeysPressed())
            {
                e.Handled = true;
                return;
            }

            if (e.Key == Key.Escape)
                GridListView.SelectedItems.Clear();

            var grid = sender as GridControl;

            // True only for left Ctrl + left Alt + V, the combination that still allows value
            // entry in dialog mode.
            bool cPressed = Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt) && Keyboard.IsKeyDown(Key.V);
            bool isChangeValueWithDialog = ViewModel != null && ViewModel.IsChangeValueWithDialog;
            if (CurrentFieldName == "Value")
            {
                // Offline, and for complex non-enum watches that are unresolved or are not timers,
                // the value cannot be typed; keys are swallowed, but navigation, Ctrl, Alt and V
                // still pass.
                if (!ViewModel._model.Online ||
                    grid != null && grid.CurrentItem is ObservableWatch ow &&
                    ow != null && ow.ResolvedVar != null && ow.ResolvedVar.IsComplex && !ow.ResolvedVar.IsEnumVar && (!ow.Resolved || !ow.ResolvedVar.IsTimer))
                {
                    if (cPressed || NavigationKeysPressed() || Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.V)) return;

                    e.Handled = true;
                    return;
                }
            }

            ViewModel?.OnMouseOrKeyDown();
            bool ctrlPressed = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool shiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            bool altPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            bool ret = KeyHelper.HandleKeyDownWPF(e);
            if (ret)
            {
                // Shift+Tab is returned unhandled so the grid can move back a cell.
                if (shiftPressed && e.Key == Key.Tab) return;
                if (e.Key == Key.System) ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.SystemKey), altPressed, shiftPressed, ctrlPressed);
                else ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.Key), altPressed, shiftPressed, ctrlPressed);
                // Escape also closes an open completion window and then continues through the
                // handling below; other accepted keys stop here.
                if (e.Key == Key.Escape)
                {
                    if (_completionWindow != null)
                    {
                        _completionWindow.Close();
                    }
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }

            if (grid != null)
            {
                // In the row-number column, each key press syncs the view model's current item.
                if (CurrentFieldName == "Row")
                {
                    Action action = () =>
                    {
                        ViewModel?.SetCurrentItem(grid.CurrentItem);
                    };
                    Dispatcher.Invoke(action);
                }
                object currentItem = grid.CurrentItem;
                var observableWatch = (ObservableWatch)currentItem;
                if (Keyboard.IsKeyDown(Key.Return))
                {
                    if (CurrentFieldName == "Value")
                    {
                        // Enter writes the typed value unless dialog mode is on or an enum editor
                        // still has text selected; in those cases the value dialog opens instead.
                        bool writeValue;
                        if (ViewModel != null)
                        {
                            if (ViewModel.IsChangeValueWithDialog == false)
                            {
                                if (observableWatch is not null && observableWatch.ResolvedVar != null && observableWatch.ResolvedVar.IsEnumVar &&
                                    TreeListView1.ActiveEditor is TextEdit enumTextEdit)
                                    writeValue = enumTextEdit.SelectionLength == 0;
                                else
                                    writeValue = true;
                            }
                            else
                                writeValue = false;
                        }
                        else
                            writeValue = true;

                        if (writeValue)
                        {
                            TextEdit textEdit = (TextEdit)TreeListView1.ActiveEditor;
                            if (textEdit != null)
                            {
                                // Surrounding single quotes are stripped before writing, so 'abc'
                                // is written as abc.
                                observableWatch?.WriteValue(textEdit.Text?.TrimStart('\'').TrimEnd('\'') ?? "", out _, out _, 0);
                            }
                            if (observableWatch != null) observableWatch.EditValue = false;

                            // With this registry option set, Enter moves down to the next resolved
                            // row and opens its editor; after 10000 moves without one, the
                            // original row is restored.
                            if (RegistryHelper.GetTypedValue("Editor", "SetupChangeToNextValue", false))
                            {
                                e.Handled = true;
                                object cItem = GridListView.CurrentItem;

                                int i = 0;
                                for (; i < 10000; i++)
                                {
                                    TreeListView1.MoveNextRow();
                                    GridListView.SelectedItem = GridListView.CurrentItem;
                                    ObservableWatch ow = GridListView.SelectedItem as ObservableWatch;
                                    if (ow != null)
                                    {
                                        if (ow.Resolved)
                                        {
                                            TreeListView1.ShowEditor(true);
                                            break;
                                        }
                                    }
                                }
                                if (!(i < 10000))
                                {
                                    GridListView.CurrentItem = cItem;
                                    GridListView.SelectedItem = cItem;
                                    TreeListView1.ShowEditor(true);
                                }
                            }

                            Action act = () => TreeListView1.ShowEditor(true);
                            Dispatcher.BeginInvoke(act);
                            return;
                        }

                        ((LiveViewViewModel)DataContext).ChangeValueWithDialog(observableWatch);
                        Action showEditorAfterDialog = () => TreeListView1.ShowEditor(true);
                        Dispatcher.Invoke(showEditorAfterDialog);
                        e.Handled = true;
                    }
                    else if (((GridControl)sender).CurrentColumn.FieldName == "Name")
                    {
                        ObservableWatch? owItem = GridListView.CurrentItem as ObservableWatch;
                        if (owItem != null)
                        {
                            // Enter on a hierarchical watch in the Name column toggles it through
                            // an undoable command.
                            if (owItem.Variable.HierarchyData != null &&
                                owItem.Variable.HierarchyData.HierarchyState != HierarchyState.none)
                            {
                                ExpandCollapseCommand cmd = new ExpandCollapseCommand(this, -1);
                                cmd.ExecuteDo();
                                ViewModel?.UndoRedo.AddCommand(cmd);
                                e.Handled = true;
                            }
                            else
                            {
                                // Enter on the last row appends a new blank watch and moves to it.
                                if (GridListView.CurrentItem.Equals(ViewModel?.Watches[ViewModel.Watches.Count - 1]))
                                {
                                    ViewModel?.Watches.Add(new ObservableWatch(ObservableWatch.CreateNewGridRowId(), new Watch(), ViewModel._model, ViewModel, Thread.CurrentThread));
                                    TreeListView1.MoveNextRow();
                                    GridListView.SelectedItem = GridListView.CurrentItem;
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (Keyboard.IsKeyDown(Key.OemPlus) ||
                        (Keyboard.IsKeyDown(Key.Add)))
                    {
                        if (CurrentFieldName == "Value")
                        {
                            // In dialog mode the plus key is swallowed in the Value column.
                            if (ViewModel != null && ViewModel.IsChangeValueWithDialog)
                            {
                                e.Handled = true;
                                return;
                            }
                        }

                        ObservableWatch ows = grid.CurrentItem as ObservableWatch;
                        bool isBool = ows is not null && ows.IsBool;
                        // The view model decides whether the key changes the value; Shift, or a
                        // bool watch, is passed as a flag, and false ends the handling.
                        if (ViewModel == null || !ViewModel.OnPlusPressed(grid.CurrentItem, e, CurrentFieldName, shiftPressed || isBool, ctrlPressed)) return;

                        if (CurrentFieldName == "Value" || CurrentFieldName == "Name")
                        {
                            TextEdit textEdit = (TextEdit)TreeListView1.ActiveEditor;
                            if (textEdit != null && grid.CurrentCellValue != null)
                            {
                                if (shiftPressed == false && ctrlPressed == false)
                                {
                                    // Without modifiers, sign characters are removed from the cell
                                    // text, so "-12+" becomes "12".
                                    textEdit.Text = grid.CurrentCellValue.ToString().Replace("-", "");
                                    textEdit.Text = textEdit.Text.Replace("+", "");
                                    e.Handled = true;
                                }
                                else
                                    textEdit.Text = grid.CurrentCellValue.ToString();

                                object cItem = grid.CurrentItem;
                                ObservableWatch? ow =
                                    cItem as ObservableWatch;
                                // For a bit being edited, the same bit stays selected after the
                                // change.
                                if (ow != null && ow.Resolved && ow.BinEditBitNo != -1)
                                {
                                    Action action = () => textEdit.Select(ow.ResolvedVar.BitWidth + 1 - ow.BinEditBitNo, 1);
                                    Dispatcher.Invoke(action);
                                }
                            }
                        }
                        else
                        {
                            RefreshData();
                        }
                    }
                    else if (Keyboard.IsKeyDown(Key.OemMinus) ||
                             (Keyboard.IsKeyDown(Key.Subtract)))
                    {
                        if (CurrentFieldName == "Value")
                        {
                            if (ViewModel != null && ViewModel.IsChangeValueWithDialog)
                            {
                                e.Handled = true;
                                return;
                            }
                        }

                        ObservableWatch ows = grid.CurrentItem as ObservableWatch;
                        bool isBool = ows is not null && ows.IsBool;
                        if (ViewModel == null || !ViewModel.OnMinusPressed(grid.CurrentItem, e, CurrentFieldName, shiftPressed || isBool, ctrlPressed)) return;

                        if (CurrentFieldName == "Value" || CurrentFieldName == "Name")
                        {
                            TextEdit textEdit = (TextEdit)TreeListView1.ActiveEditor;
                            if (textEdit != null && grid.CurrentCellValue != null)
                            {
                                if (shiftPressed == false && ctrlPressed == false)
                                {
                                    // Without modifiers, minus is consumed only for bool watches;
                                    // other watches enter editing so the minus is typed as a sign.
                                    e.Handled = isBool;
                                    ObservableWatch? editOw = grid.CurrentItem as ObservableWatch;
                                    if (editOw != null && !isBool)
                                    {
                                        editOw.EditValue = true;
                                    }
                                    return;
                                }
                                else
                                    textEdit.Text = grid.CurrentCellValue.ToString();

                                object cItem = grid.CurrentItem;
                                ObservableWatch? ow =
                                    cItem as ObservableWatch;
                                if (ow != null && ow.Resolved && ow.BinEditBitNo != -1)
                                {
                                    Action action = () => textEdit.Select(ow.ResolvedVar.BitWidth + 1 - ow.BinEditBitNo, 1);
                                    Dispatcher.Invoke(action);
                                }
                            }
                        }
                        else
                        {
                            RefreshData();
                        }
                    }
                    else if ((Keyboard.IsKeyDown(Key.Right) || Keyboard.IsKeyDown(Key.Left)) && grid.CurrentColumn.FieldName == "Value")
                    {
                        object cItem = grid.CurrentItem;
                        ObservableWatch? ow =
                            cItem as ObservableWatch;
                        if (ow != null)
                        {
                            var textEdit = TreeListView1.ActiveEditor as TextEdit;
                            // An arrow at the matching edge of the text ends value editing and
                            // lets the grid move to the next cell.
                            if (textEdit != null && ((textEdit.CaretIndex == 0 && Keyboard.IsKeyDown(Key.Left)) || textEdit.CaretIndex == textEdit.Text.Length && Keyboard.IsKeyDown(Key.Right)))
                            {
                                ow.EditValue = false;
                                return;
                            }
                        }

                        LiveViewViewModel vm = (LiveViewViewModel)DataContext;
                        // The view model may refuse the move, and then the key is swallowed.
                        if (vm != null && !vm.OnRightLeftPressed(grid.CurrentItem, Keyboard.IsKeyDown(Key.Left), false))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else if (Keyboard.IsKeyDown(Key.Escape))
                    {
                        object cItem = grid.CurrentItem;
                        ObservableWatch? ow =
                            cItem as ObservableWatch;
                        if (ow != null)
                        {
                            // Escape drops the edit state and reopens the editor on the unchanged
                            // value.
                            Action hideEditor = () => ow.EditValue = false;
                            Dispatcher.Invoke(hideEditor);

                            Action showEditor = () => GridListView.View.ShowEditor();
                            Dispatcher.CurrentDispatcher.Invoke(showEditor);
                        }
                        return;
                    }
                    else
                    {
                        ObservableWatch? ow = grid.CurrentItem as ObservableWatch;
                        // Any other key in the Value column enters editing, except with Shift or
                        // Ctrl or in dialog mode, where Ctrl+Alt+V is allowed.
                        if (ow is not null && grid.CurrentColumn is not null && grid.CurrentColumn.FieldName == "Value" && !shiftPressed && !ctrlPressed && (!isChangeValueWithDialog || cPressed))
                            ow.EditValue = true;
                    }
                }

                // Horizontal navigation resets horizontal scrolling; Left at caret 0 is blocked in
                // the first three visible columns, and Right from the first column jumps to the
                // column at visible index 1.
                if (Keyboard.IsKeyDown(Key.Right) || Keyboard.IsKeyDown(Key.Tab) || Keyboard.IsKeyDown(Key.OemBackTab) || Keyboard.IsKeyDown(Key.Left))
                {
                    Action hOffset = () =>
                    {
                        if (_scrollViewer != null)
                            _scrollViewer.ScrollToHorizontalOffset(0);
                    };
                    Dispatcher.Invoke(hOffset);

                    if (grid.CurrentColumn.ActualVisibleIndex < 3 && Keyboard.IsKeyDown(Key.Left))
                    {
                        var textEdit = TreeListView1.ActiveEditor as TextEdit;
                        if (textEdit != null && textEdit.CaretIndex == 0)
                            e.Handled = true;
                    }

                    if (grid.CurrentColumn.ActualVisibleIndex < 1 && Keyboard.IsKeyDown(Key.Right))
                    {
                        var nextColumn = grid.Columns.FirstOrDefault(c => c.ActualVisibleIndex == 1);
                        if (nextColumn != null)
                            grid.CurrentColumn = nextColumn;
                        e.Handled = true;
                    }
                    return;
                }

                if (grid.CurrentColumn != null && grid.CurrentColumn.FieldName == "Value")
                {
                    if (isChangeValueWithDialog)
                    {
                        // In dialog mode, vertical moves and Tab are reported to the view model;
                        // other keys are swallowed except left and right and the Ctrl, Alt and V
                        // keys.
                        if (Keyboard.IsKeyDown(Key.Up) || Keyboard.IsKeyDown(Key.Down) || Keyboard.IsKeyDown(Key.Tab))
                        {
                            Action tabPressed = () =>
                            {
                                LiveViewViewModel vm = (LiveViewViewModel)DataContext;
                                if (vm != null)
                                    vm.OnRightLeftPressed(grid.CurrentItem, Keyboard.IsKeyDown(Key.Left), true);
                            };
                            Dispatcher.CurrentDispatcher.Invoke(tabPressed);
                        }
                        else if (!Keyboard.IsKeyDown(Key.Left) && !Keyboard.IsKeyDown(Key.Right))
                        {
                            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.LeftAlt) && !Keyboard.IsKeyDown(Key.V))
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (Keyboard.IsKeyDown(Key.OemPlus) || Keyboard.IsKeyDown(Key.OemMinus) || Keyboard.IsKeyDown(Key.Add) || Keyboard.IsKeyDown(Key.Subtract))
                        {
                            Action valueEnter = () =>
                            {
                                object cItem = grid.CurrentItem;
                                ObservableWatch? ow =
                                    cItem as ObservableWatch;
                                if (ow != null)
                                {
                                    TextEdit textEdit = (TextEdit)TreeListView1.ActiveEditor;
                                    if (textEdit != null)
                                    {
                                        // With Shift or Ctrl the shown text is put back from the
                                        // cell and editing ends, because the view model has
                                        // already applied the step.
                                        if (shiftPressed || ctrlPressed)
                                        {
                                            if (grid.CurrentCellValue != null)
                                                textEdit.Text = grid.CurrentCellValue.ToString();
                                            ow.EditValue = false;
                                        }
                                        else
                                        {
                                            if ((Keyboard.IsKeyDown(Key.OemMinus) || Keyboard.IsKeyDown(Key.Subtract)) && !ow.IsBool)
                                            {
                                                // Minus on a non-bool is left unhandled so it
                                                // reaches the editor as a sign.
                                                e.Handled = false;
                                                return;
                                            }
                                        }
                                    }
                                }
                                e.Handled = true;
                            };
                            Dispatcher.Invoke(valueEnter);
                            return;
                        }

                        /// no editing
                        ObservableWatch ows = (ObservableWatch)grid.CurrentItem;
                        // Vertical or horizontal moves end value editing on the current watch.
                        if (Keyboard.IsKeyDown(Key.Up) || Keyboard.IsKeyDown(Key.Down) || Keyboard.IsKeyDown(Key.Tab) || Keyboard.IsKeyDown(Key.Left) || Keyboard.IsKeyDown(Key.Right))
                        {
                            ows.EditValue = false;
                        }
                    }
                }

                if (Keyboard.IsKeyDown(Key.LeftCtrl) || (Keyboard.IsKeyDown(Key.RightCtrl)))
                {
                    if (e.Key == Key.X)
                    {
                        // Ctrl+X cuts, then clears the contents through the context menu view
                        // model and leaves only the current row selected.
                        Cut();

                        var vm = ViewModel?.LiveViewCtxtMenuViewModel;
                        vm.ClearContents();
                        GridListView.View.HideEditor();
                        Action unSelectAll = () => GridListView.UnselectAll();
                        Dispatcher.Invoke(unSelectAll);

                        Action selectCurrentItem = () => GridListView.SelectedItem = GridListView.CurrentItem;
                        Dispatcher.Invoke(selectCurrentItem);

                        e.Handled = true;
                    }
                    else if (e.Key == Key.C)
                    {
                        Copy();
                    }
                    else if (e.Key == Key.V)
                    {
                        // Pasting is disabled while the favorites filter is active.
                        if (!ViewModel._model.IsFavoriteFilterActive)
                        {
                            if (Keyboard.IsKeyDown(Key.LeftAlt) ||
                                Keyboard.IsKeyDown(Key.RightAlt))
                            {
                                // Ctrl+Alt+V inserts a variable through an undoable command
                                // instead of pasting.
                                InsertVariableCommand cmd = new InsertVariableCommand(this, -1);
                                cmd.ExecuteDo();
                                ViewModel?.UndoRedo.AddCommand(cmd);

                                e.Handled = true;
                            }
                            else
                            {
                                string text = Clipboard.GetText(TextDataFormat.Text);
                                // Tab-separated text is treated as copied rows; the other cases
                                // paste plain text into the current cell.
                                if (text != null && text.Contains("\t"))
                                {
                                    if (Clipboard.ContainsText(TextDataFormat.Text) && (grid.CurrentColumn.FieldName == "Row" || grid.CurrentColumn.FieldName == "Name"))
                                    {
                                        // One row is inserted per line: "Line\ta\r\nx\ty\r\nz\tw"
                                        // has two line breaks, giving 3, and the header line drops
                                        // it to 2.
                                        int lineCount = Regex.Matches(text, @"\r\n").Count + 1;
                                        if (text.StartsWith("Line\t")) lineCount--;
                                        for (int i = 0; i < lineCount; i++)
                                        {
                                            InsertVariableCommand cmd = new InsertVariableCommand(this, -1);
                                            cmd.ExecuteDo();
                                            ViewModel?.UndoRedo.AddCommand(cmd);
                                        }

                                        // The inserted rows are then filled by an update-mode
                                        // paste.
                                        TreeListView1.PasteMode = PasteMode.Update;
                                        TreeListView1.OnPaste();
                                        RefreshData();

                                        Action unSelectAll = () => GridListView.UnselectAll();
                                        Dispatcher.Invoke(unSelectAll);

                                        Action selectCurrentItem = () =>
                                        {
                                            GridListView.SelectedItem = grid.CurrentItem;
                                        };
                                        Dispatcher.Invoke(selectCurrentItem);

                                        Action setFocus = () => SetFocusToEditor();
                                        Dispatcher.Invoke(setFocus);
                                    }
                                    else
                                        e.Handled = true;
                                }
                                else
                                {
                                    TreeListView1.PasteMode = PasteMode.Update;
                                    TreeListView1.OnPaste();
                                    RefreshData();

                                    Action unSelectAll = () => GridListView.UnselectAll();
                                    Dispatcher.Invoke(unSelectAll);

                                    Action selectCurrentItem = () =>
                                    {
                                        GridListView.SelectedItem = grid.CurrentItem;
                                    };
                                    Dispatcher.Invoke(selectCurrentItem);

                                    Action setFocus = () => SetFocusToEditor();
                                    Dispatcher.Invoke(setFocus);
                                }
                            }
                        }
                    }
                    else if (e.Key == Key.A)
                    {
                        SelectAll();
                    }
                    else if (e.Key == Key.F)
                    {
                        ShowSearchPanel();
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Z)
                    {
                        ViewModel?.UndoRedo.Undo();
                        RefreshData();
                        e.Handled = true;
                        SetFocusToEditor();
                    }
                    else if (e.Key == Key.Y)
                    {
                        ViewModel?.UndoRedo.Redo();
                        RefreshData();
                        e.Handled = true;
                        SetFocusToEditor();
                    }
                }
                else if (e.Key == Key.Delete)
                {
                    // Shift+Delete clears cells through the context menu view model.
                    if (shiftPressed)
                    {
                        var vm = ViewModel?.LiveViewCtxtMenuViewModel;
                        vm.ClearCells();
                        e.Handled = true;
                    }
                    else
                    {
                        // A plain Delete clears contents only with rows selected and outside the
                        // Name, Comment and Value columns.
                        if (CurrentFieldName != "Name" && CurrentFieldName != "Comment")
                        {
                            // if selection
                            if (GridListView.SelectedItems.Count > 0 && CurrentFieldName != "Value")
                            {
                                var vm = ViewModel?.LiveViewCtxtMenuViewModel;
                                vm.ClearContents();
                                GridListView.View.HideEditor();
                                GridListView.UnselectAll();
                                GridListView.SelectedItem = GridListView.CurrentItem;
                                e.Handled = true;
                            }
                        }
                    }
                }
            }

            // The completion control receives the current editor text and the key; handlers that
            // returned earlier do not reach it.
            if (_completionEditControl != null)
                _completionEditControl.CurrentContent = GridListView.View?.ActiveEditor != null ? GridListView.View.ActiveEditor.DisplayText : "";
            _completionEditControl?.OnPreviewKeyDown(sender, e);
        }

        /// <summary>
        /// When navigation may end editing, arrow, Tab and Enter keys outside the Value column
        /// close the editor, and Enter also syncs the selection. Otherwise the key goes to the
        /// completion control, and Up, Down and Tab close the editor.
        /// </summary>
        private void OnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            ObservableWatch? ow = null;
            if (sender is GridControl gridControl)
            {
                object currentItem = gridControl.CurrentItem;
                ow = (ObservableWatch)currentItem;
            }

            bool hideOnNavigation;
            if (ViewModel != null)
            {
                if (ViewModel.IsChangeValueWithDialog == false)
                {
                    if (ow is not null && ow.ResolvedVar != null && ow.ResolvedVar.IsEnumVar &&
                        TreeListView1.ActiveEditor is TextEdit textEdit)
                        hideOnNavigation = textEdit.SelectionLength == 0;
                    else
                        hideOnNavigation = true;
                }
                else
                    hideOnNavigation = false;
            }
            else
                hideOnNavigation = true;

            if (hideOnNavigation)
            {
                if ((CurrentFieldName != "Value" || e.Key == Key.Escape) &&
                    (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Tab || e.Key == Key.Return))
                {
                    if (e.Key == Key.Return)
                        GridListView.SelectedItem = GridListView.CurrentItem;

                    HideEditor();

                    if (ViewModel?.CurrentObservableWatch is not null) ViewModel.CurrentObservableWatch.EditValue = false;
                }
            }
            else
            {
                _completionEditControl?.OnPreviewKeyUp(sender, e);
                if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Tab)
                {
                    HideEditor();
                    if (ViewModel.CurrentObservableWatch is not null) ViewModel.CurrentObservableWatch.EditValue = false;
                }
            }
        }

        /// <summary>
        /// Opens and focuses the editor on the current cell, except for a non-binary Value cell,
        /// which stays closed until editing starts.
        /// </summary>
        public void SetFocusToEditor()
        {
            ObservableWatch? ow = GridListView.CurrentItem as ObservableWatch;
            if (CurrentFieldName == "Value" && ow != null && ow.ValueFormat != ValueFormatType.Binary)
                return;

            Action showEditor = () => GridListView.View.ShowEditor(false);
            Dispatcher.Invoke(showEditor);
            Action focus = () =>
            {
                if (TreeListView1.ActiveEditor != null)
                {
                    // Focus is set only when it is not already inside the editor, so the caret and
                    // selection are kept.
                    if (TreeListView1.ActiveEditor.IsKeyboardFocusWithin == false)
                        TreeListView1.ActiveEditor.Focus();
                }
            };
            Dispatcher.Invoke(focus);
        }

        internal bool IsRowNumberColumn()
        {
            return CurrentFieldName == "Row";
        }

        internal bool LockWatchNotifications
        {
            // Reads false when there is no view model or collection; the setter then does nothing.
            get => ViewModel?._observableWatches?.LockNotifications == true;
            set
            {
                if (ViewModel?._observableWatches != null) ViewModel._observableWatches.LockNotifications = value;
            }
        }

        /// <summary>
        /// Closes the editor on a non-binary Value cell; on any other cell it reopens the editor
        /// after pending work and, when caretPos is not -1, puts a collapsed caret there.
        /// </summary>
        internal void HideEditor(int caretPos = -1)
        {
            ObservableWatch? ow = GridListView.CurrentItem as ObservableWatch;
            if (GridListView.CurrentColumn != null && CurrentFieldName == "Value" && ow != null && ow.ValueFormat != ValueFormatType.Binary)
                GridListView.View.HideEditor();

            else
            {
                Action setScroll = () =>
                  {
                      GridListView.View.ShowEditor(false);
                      TextEdit textEdit = GridListView.View.ActiveEditor as TextEdit;
                      if (textEdit != null && caretPos != -1)
                      {
                          textEdit.SelectionStart = caretPos;
                          textEdit.SelectionLength = 0;
                      }
                  };
                Dispatcher.BeginInvoke(setScroll);
            }
        }

        internal void RefreshData()
        {
            // Expand and collapse events raised by the refresh are not recorded as undo steps.
            InhibitNodeExpanded = true;
            GridListView.RefreshData();
            InhibitNodeExpanded = false;
        }

        /// <summary>
        /// Marks as visible only the watches whose rows lie in the viewport, and updates the ones
        /// whose visibility changed. visibleOnly false walks hidden nodes too, so their watches are
        /// marked invisible.
        /// </summary>
        internal void CalculateFirstAndLastVisibleRow(bool visibleOnly = true)
        {
            double viewPortHeight = ViewModel.HeightScrollViewer;
            double viewPortLine = TreeListView1.RowMinHeight;
            double relOffset = _currentOffset;

            // The offset is rounded and made one-based: 12.6 gives 14. With a 400 high viewport
            // and 20 high rows, 20 rows fit, so the last visible row is 33.
            _firstVisibleRow = Math.Max(1, (int)(relOffset + 0.5) + 1);
            // An unknown viewport height sets the last row to 0, which puts every watch outside
            // the range.
            _lastVisibleRow = viewPortHeight.IsNaN() ? 0 : _firstVisibleRow + (int)(viewPortHeight / viewPortLine) - 1;

            TreeListNodeIterator iterator = new TreeListNodeIterator(TreeListView1.Nodes, visibleOnly);
            List<TreeListNode> items = iterator.ToList();

            int visibleIndex = -1;
            foreach (TreeListNode item in items)
            {
                ObservableWatch? ow = (ObservableWatch)item.Content;
                if (ow == null) continue;

                bool vs = ow.Visible;
                // Nodes without a visible index continue the count from the previous one.
                if (item.VisibleIndex >= 0)
                    visibleIndex = item.VisibleIndex;
                else
                    visibleIndex++;

                if (visibleIndex + 1 >= _firstVisibleRow && visibleIndex + 1 <= _lastVisibleRow)
                {
                    ow.Visible = item.IsVisible;
                }
                else
                    ow.Visible = false;

                // Only a change of visibility triggers work; online, a resolved watch is resolved
                // again when it is a property, has pointer or property data, or is a local
                // variable that is not a struct, array, object or interface.
                if (ow.Visible != vs)
                {
                    if (ViewModel._model.Online)
                    {
                        if (ow.Resolved && (ow.ResolvedVar.IsProperty || !(ow.ResolvedVar.IsLocalVar == false || ow.ResolvedVar.IsStruct || ow.ResolvedVar.IsArray || ow.ResolvedVar.IsObject || ow.ResolvedVar.IsInterface) || ow.ResolvedVar._bHasPointerOrProperty))
                            ow.Resolve();
                    }

                    ow.RefreshUpdateItem();
                }
            }

            // Value bindings are updated once after the loop, not once per watch.
            ViewModel.UpdateWatchesValuesBindings();
        }

        /// <summary>
        /// Appends text to the open editor, or to the watch name when no editor is open.
        /// </summary>
        public void AppendCurrentCellValue(string text)
        {
            GridListView.SelectedItem = GridListView.CurrentItem;
            if (GridListView.View.ActiveEditor != null)
                GridListView.View.ActiveEditor.EditValue = GridListView.View.ActiveEditor.DisplayText + text;
            else
            {
                if (GridListView.CurrentItem is ObservableWatch ow) ow.Name += text;
            }
        }

        /// <summary>
        /// Replaces the part after the last dot and keeps the path before it: "Motor.Sp" with
        /// "Speed" gives "Motor.Speed"; names without a dot are replaced whole.
        /// </summary>
        public void ReplaceCurrentCellValue(string text)
        {
            ObservableWatch? ow = GridListView.CurrentItem as ObservableWatch;
            if (ow != null)
            {
                string owName = ow.Name;
                int pointPos = owName?.LastIndexOf('.') ?? -1;

                if (pointPos > -1)
                {
                    string structPath = ow.Name.Substring(0, pointPos + 1);
                    if (GridListView.View.ActiveEditor != null)
                        GridListView.View.ActiveEditor.EditValue = structPath + text;
                    else
                        ow.Name = structPath + text;
                }
                else
                {
                    if (GridListView.View.ActiveEditor != null)
                        GridListView.View.ActiveEditor.EditValue = text;
                    else
                        ow.Name = text;
                }
            }
        }
        public void GridCustomUnboundColumnData(object sender, TreeListUnboundColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                // Row numbers are one-based row handles: handle 0 shows "1".
                e.Value = (e.Node.RowHandle + 1).ToString();
            };
        }

        public void CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the column whose ToString is "Row" gets display text, taken from the row
            // object's ToString.
            if (!e.Column.ToString().Equals("Row")) return;
            e.DisplayText = e.Row.ToString();
        }
    }
}
