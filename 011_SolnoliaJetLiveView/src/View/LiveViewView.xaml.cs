/*
 * Code-behind of a WPF user control that shows watch rows (ObservableWatch items) in a tree grid
 * and turns keyboard, mouse, drag-and-drop and toolbar input into edits, selection changes,
 * clipboard operations and undo/redo entries on a LiveViewViewModel. The view model drives the
 * view by property names: OnViewModelPropertyChanged treats each name it receives, such as "Cut",
 * "Paste", "GotoRow" or "ExpandAll", as a command to run on the grid. Scrolling, expanding and
 * collapsing all end in CalculateFirstAndLastVisibleRow, which marks each watch visible or not,
 * re-resolves some that change state, and then asks the view model to update value bindings. The
 * view model is cached lazily from DataContext in _viewModel, and Dispose unhooks the handlers and
 * drops that cache. Much of the grid work is wrapped in Dispatcher calls; the BeginInvoke ones run
 * only after the current input event has been processed.
 */
using DevExpress.Export;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using ICSharpCode.AvalonEdit.CodeCompletion;
using Solnolia.Common;
using Solnolia.Common.VelneNex;
using Solnolia.Common.UndoRedo;
using Solnolia.Common.Workspace.Files;
using Solnolia.Controls;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.EditorToolbar;
using Solnolia.Controls.Intellisense;
using Solnolia.Controls.Intellisense.CompletionWindow;
using Solnolia.Controls.ToolBar;
using Solnolia.JetLiveView.Model;
using Solnolia.JetLiveView.Properties;
using Solnolia.JetLiveView.View.Commands;
using Solnolia.JetLiveView.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Dispatcher = System.Windows.Threading.Dispatcher;
using Font = System.Drawing.Font;

namespace Solnolia.JetLiveView.View
{
    public partial class LiveViewView : UserControl, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// When true, GridListView_CurrentItemChanged records no TrackEditedItemCommand for a
        /// current-row change. It is internal, so code elsewhere in the assembly can set it around
        /// row moves of its own.
        /// </summary>
        internal bool InhibitRowChanged { get; set; } = false;
        /// <summary>
        /// Set only for the duration of RefreshData, so that expand and collapse events raised by
        /// the grid refresh are not pushed onto the undo stack by the node handlers.
        /// </summary>
        internal bool InhibitNodeExpanded { get; set; }

        private ScrollViewer _scrollViewer;
        /// <summary>
        /// Cache behind the ViewModel property. Some handlers (ThreadIdle, drop, OnPreviewKeyDown,
        /// mouse move) read this field directly, so they see null until the getter has run at least
        /// once.
        /// </summary>
        private LiveViewViewModel _viewModel;
        /// <summary>
        /// Data presenter found in the tree list's visual tree; its VerticalOffset is the scroll
        /// position that the visible-row calculation uses.
        /// </summary>
        private System.Windows.Controls.Primitives.IScrollInfo _scrollInfo;
        /// <summary>
        /// Last known vertical scroll offset. CalculateFirstAndLastVisibleRow rounds it and adds
        /// one to get the 1-based first visible row, so it is treated as a count of rows scrolled
        /// past.
        /// </summary>
        private double _currentOffset;
        /// <summary>
        /// Previous current row. It is the "from" item of each TrackEditedItemCommand and the row
        /// whose binary bit marker is cleared when the current row changes.
        /// </summary>
        private object _lastCurrentItem;
        /// <summary>
        /// 1-based index of the first row in view, recomputed by CalculateFirstAndLastVisibleRow.
        /// </summary>
        private int _firstVisibleRow;
        /// <summary>
        /// 1-based index of the last row in view; 0 when the scroll viewer height is NaN, which
        /// leaves every row outside the range.
        /// </summary>
        private int _lastVisibleRow;
        /// <summary>
        /// Set by left and right mouse presses; GridListView_CurrentItemChanged records an undo
        /// step only while it is true, so only click-driven row changes are tracked there.
        /// </summary>
        private bool _mouseLeftRightJustClicked;
        /// <summary>
        /// True while the left button is held after a press in the "Row" header column; the mouse
        /// move handler then extends or shrinks the selection. Button release and any scroll
        /// animation end it.
        /// </summary>
        private bool _inSelectingMultipleRows;
        /// <summary>
        /// Completion popup; it is reused only while visible and closed on Escape, on Ctrl+Space,
        /// and when the view model reports "OnSetCurrentItem".
        /// </summary>
        private Solnolia.Controls.Intellisense.CompletionWindow.CompletionWindow _completionWindow;
        /// <summary>
        /// Created anew for each completion popup with the popup's screen position; key presses in
        /// the grid are forwarded to it.
        /// </summary>
        private CompletionEditControl _completionEditControl;
        /// <summary>
        /// Last position reported by DragOver; the drop handler uses it to find the target cell.
        /// </summary>
        private Point _mouseDragPosition;
        /// <summary>
        /// Where a left press started in the "Name" column. (-1, -1) means no drag may start from
        /// this press.
        /// </summary>
        private Point _mouseDragStartPosition;
        /// <summary>
        /// Text being dragged, read from the source cell's property; cleared after each drop.
        /// </summary>
        private string _draggedString;
        /// <summary>
        /// Source row of the current drag; DragOver allows a drop only while this is set.
        /// </summary>
        private ObservableWatch _draggedObservableWatch;
        /// <summary>
        /// Set when the press started outside any cell, so the rest of that press does not try to
        /// start a drag again.
        /// </summary>
        private bool _buttonAlreadyPressed;
        /// <summary>
        /// True while DoDragDrop is running. It stops a second drag from starting and tells the
        /// drop handler that a Move drop came from this grid, so the source name may be cleared.
        /// </summary>
        private bool _alreadyInDoDragDrop;
        /// <summary>
        /// Search box in the toolbar; obtained only through its Loaded event because it is built
        /// from a template.
        /// </summary>
        private DevExpress.Xpf.Editors.SearchControl _toolBarSearchControl;
        /// <summary>
        /// Row handle where a row-header press started; the anchor for multi-row selection. -1
        /// means none.
        /// </summary>
        private int _lastRowHandle = -1;
        /// <summary>
        /// Furthest row handle reached so far in a row-header drag; -1 means none.
        /// </summary>
        private int _maxRowHandle = -1;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Toolbar built in the constructor and placed in row 0 of MainGrid.
        /// </summary>
        private Control ToolBar { get; }

        /// <summary>
        /// Reads DataContext once and caches it; after Dispose clears the cache, the next read
        /// takes the DataContext again.
        /// </summary>
        private LiveViewViewModel ViewModel {
            get {
                if (_viewModel == null)
                    _viewModel = this.DataContext as LiveViewViewModel;
                return _viewModel;
            }
        }

        /// <summary>
        /// The current column's FieldName, or "" when there is no current column. Handlers compare
        /// it with "Row", "Name", "Value", "Comment" and others to decide what a key or click
        /// means.
        /// </summary>
        private string CurrentFieldName => GridListView.CurrentColumn == null ? string.Empty : GridListView.CurrentColumn.FieldName;

        /// <summary>
        /// Closing is not blocked by this view.
        /// </summary>
        public bool CanCloseForm => true;

        /// <summary>
        /// Builds the toolbar, hooks grid and tree events, sets theme, search and scroll options,
        /// and finally adds the toolbar to the grid; the view model is attached later, in Loaded.
        /// </summary>
        public LiveViewView()
        {
            InitializeComponent();

            // The toolbar must exist before the last two lines place it into MainGrid.
            ToolBar = CreateToolBar();
            Loaded += LiveViewView_Loaded;
            KeyDown += this.LiveViewView_KeyDown;
            // Paired with SetModel(null) in the "Close" case of OnViewModelPropertyChanged.
            this.TreeListView1.SetModel(this);
            this.TreeListView1.NodeExpanded += this.TreeListView1_NodeExpanded;
            this.TreeListView1.NodeCollapsed += this.TreeListView1_NodeCollapsed;
            this.GridListView.CurrentItemChanged += this.GridListView_CurrentItemChanged;
            // Search text moves between matches instead of filtering rows out, so row handles keep
            // matching positions in the watch list.
            TreeListView1.SearchPanelAllowFilter = false;
            // Incremental search starts after a short pause in typing instead of on every key.
            TreeListView1.IncrementalSearchMode = IncrementalSearchMode.WaitBeforeExecute;

            ThemeManager.SetThemeName(this, Theme.Office2019White.Name);

            TreeListView1.AllowScrollAnimation = true;
            // A custom animation mode makes the tree list raise CustomScrollAnimation, where the
            // storyboard is supplied and the visible rows are recomputed.
            TreeListView1.ScrollAnimationMode = ScrollAnimationMode.Custom;

            TreeListView1.CustomScrollAnimation += this.TreeListView1_CustomScrollAnimation;


            // Keeps the last DataPresenter found in the visual tree. If none is found here,
            // _scrollInfo stays unset until the scroll animation handler finds one.
            VisualTreeEnumerator en = new VisualTreeEnumerator(TreeListView1);
            while (en.MoveNext()) {
				DevExpress.Xpf.Grid.DataPresenter dp = en.Current as DevExpress.Xpf.Grid.DataPresenter;
				if (dp != null)
					_scrollInfo = dp;
            }
            
            // ScrollChanged bubbles up from the scroll viewer inside the tree list, so a handler
            // on the tree list sees every scroll.
            this.TreeListView1.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(this.OnScrollChanged));
            // This only takes effect if an editor is already active while the constructor runs.
            DevExpress.Xpf.Editors.TextEdit te = TreeListView1.ActiveEditor as DevExpress.Xpf.Editors.TextEdit;
            if (te != null)
                te.SelectAllOnMouseUp = true;
            
            // ThreadIdle fires when the dispatcher queue is empty, so refreshInProgress is cleared
            // only after the queued work has been drained.
            ComponentDispatcher.ThreadIdle += ComponentDispatcher_ThreadIdle;

            // Row 0 of MainGrid holds the toolbar.
            Grid.SetRow(ToolBar, 0);
            MainGrid.Children.Add(ToolBar);
        }

        /// <summary>
        /// Unhooks the handlers added in the constructor and in Loaded, then drops the cached view
        /// model so nothing here keeps it alive.
        /// </summary>
        public void Dispose() {
            Loaded -= LiveViewView_Loaded;
            KeyDown -= LiveViewView_KeyDown;
            this.TreeListView1.NodeExpanded -= this.TreeListView1_NodeExpanded;
            this.TreeListView1.NodeCollapsed -= this.TreeListView1_NodeCollapsed;
            this.GridListView.CurrentItemChanged -= this.GridListView_CurrentItemChanged;
            TreeListView1.CustomScrollAnimation -= this.TreeListView1_CustomScrollAnimation;
            ComponentDispatcher.ThreadIdle -= ComponentDispatcher_ThreadIdle;
            // Goes through the getter, so if no view model was cached yet it is read from
            // DataContext before being unhooked.
            if (this.ViewModel != null)
                this.ViewModel.PropertyChanged -= this.OnViewModelPropertyChanged;

            this._viewModel = null;
            this._scrollViewer = null;
        }

        /// <summary>
        /// Runs whenever the UI thread goes idle, so a refresh flag set by the view model lasts
        /// only as long as the work queued with it.
        /// </summary>
        private void ComponentDispatcher_ThreadIdle(object sender, EventArgs e) {
            if (_viewModel != null && _viewModel.refreshInProgress)
                _viewModel.refreshInProgress = false;
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // A zero offset without a vertical change is ignored here. The scroll animation
            // handler also refreshes _currentOffset from the data presenter.
            if (e.VerticalOffset == 0.0 && e.VerticalChange == 0.0) return;
            // Stores the offset first, because CalculateFirstAndLastVisibleRow reads
            // _currentOffset rather than taking the offset as an argument.
            _currentOffset = e.VerticalOffset;
            CalculateFirstAndLastVisibleRow();
        }

        /// <summary>
        /// Supplies the storyboard for each scroll of the tree list and recomputes the visible rows
        /// from the data presenter's current offset.
        /// </summary>
        private void TreeListView1_CustomScrollAnimation(object sender, CustomScrollAnimationEventArgs e) {
            // Any scroll ends a row-header drag selection, since row handles under the mouse no
            // longer match where the drag began.
            _inSelectingMultipleRows = false;
            e.Storyboard = new Storyboard();
            // 50 ms animation from the old to the new offset; an ExponentialEase with exponent 0
            // gives linear motion.
            DoubleAnimation animation = new DoubleAnimation {
                From = e.OldOffset,
                To = e.NewOffset,
                Duration = new Duration(TimeSpan.FromMilliseconds(50)),
                EasingFunction = new ExponentialEase { Exponent = 0.0 }
            };
            e.Storyboard.Children.Add(animation);
            // Takes the first DataPresenter in the visual tree, reads its offset and recomputes
            // which rows are visible.
            Action work = () =>
            {
                VisualTreeEnumerator en = new VisualTreeEnumerator(TreeListView1);
            	while (en.MoveNext()) {
            		DevExpress.Xpf.Grid.DataPresenter dp = en.Current as DevExpress.Xpf.Grid.DataPresenter;
            		if (dp != null) {
                        _scrollInfo = dp;
            			if (_scrollInfo != null)  {
                            _currentOffset = _scrollInfo.VerticalOffset;
                            break;
                        }
                    }
            	}
                CalculateFirstAndLastVisibleRow();
            };
            // Invoke on the current thread's dispatcher runs the work at once, so the offset read
            // is the presenter's value at the moment the animation is set up.
            Dispatcher.CurrentDispatcher.Invoke(work);
        }

        /// <summary>
        /// Keeps selection, binary bit markers and undo tracking in step with the current row.
        /// </summary>
        private void GridListView_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            // While the user is in the toolbar search box, a search hit that moves the current row
            // also becomes the only selected row; otherwise the view model is asked for
            // "SetFocusToEditor".
            if (_toolBarSearchControl != null && _toolBarSearchControl.IsKeyboardFocusWithin) {
                SelectCurrentItem();
            } else {
                (this.DataContext as LiveViewViewModel)?.NotifyPropertyChanged("SetFocusToEditor");
            }
            // The binary bit marker moves with the current row: cleared on the row just left, set
            // to BinEditBitNo on the new one, then "SelectBinaryDigit" selects that digit in the
            // editor.
            ObservableWatch obs = _lastCurrentItem as ObservableWatch;
            if (obs != null && obs.ValueFormat == ValueFormatType.Binary)
                obs.CurrentBitNumber = string.Empty;
            obs = GridListView.CurrentItem as ObservableWatch;
            if (obs != null && obs.ValueFormat == ValueFormatType.Binary)
                obs.CurrentBitNumber = obs.BinEditBitNo.ToString();
            (this.DataContext as LiveViewViewModel)?.NotifyPropertyChanged("SelectBinaryDigit");

            // An undo step is recorded only for a click-driven change to a different row;
            // _lastCurrentItem moves only here, so the next step starts from the row last
            // recorded.
            if (!InhibitRowChanged && _lastCurrentItem != GridListView.CurrentItem && _mouseLeftRightJustClicked) {
                (this.DataContext as LiveViewViewModel)?.UndoRedo.AddCommand(new TrackEditedItemCommand(this, _lastCurrentItem, GridListView.CurrentItem));
                _lastCurrentItem = GridListView.CurrentItem;
            }
        }

        /// <summary>
        /// Recomputes visible rows over all nodes, not only visible ones, so rows hidden by the
        /// collapse are marked invisible. Unless inhibited or undo is locked, records a row change
        /// to the collapsed row plus an ExpandCollapseCommand for its row handle.
        /// </summary>
        private void TreeListView1_NodeCollapsed(object sender, TreeListNodeEventArgs e) {
            Action work = () => CalculateFirstAndLastVisibleRow(false);
            Dispatcher.Invoke(work);

            // Two undo commands are pushed for one collapse: first the move of the current row,
            // then the collapse itself.
            if (!InhibitNodeExpanded && !ViewModel.UndoRedo.IsLocked) {
                ViewModel.UndoRedo.AddCommand(new TrackEditedItemCommand(this, _lastCurrentItem, e.Row));
                _lastCurrentItem = GridListView.CurrentItem;
                ViewModel.UndoRedo.AddCommand(new ExpandCollapseCommand(this, e.Node.RowHandle));
                Action work1 =
                    () => {
                        // The collapsed row itself becomes the view model's current item, since
                        // its children just left the view.
                        ViewModel?.SetCurrentItem(e.Row);
                    };
                Dispatcher.Invoke(work1);
                Action work2 = () => { GridListView.SelectedItem = GridListView.CurrentItem; };
                Dispatcher.Invoke(work2);
                // Editing is ended or reopened through HideEditor after the row change.
                Action work3 = () => HideEditor();
                Dispatcher.Invoke(work3);
            }
        }

        /// <summary>
        /// Same sequence as the collapse handler, except that the view model is told about the
        /// grid's current item rather than the expanded row.
        /// </summary>
        private void TreeListView1_NodeExpanded(object sender, TreeListNodeEventArgs e) {
            // All nodes are walked so that newly shown children get a visible state and a refresh.
            Action work0 = () => CalculateFirstAndLastVisibleRow(false);
            Dispatcher.Invoke(work0);

            if (!InhibitNodeExpanded && !ViewModel.UndoRedo.IsLocked) {
                ViewModel.UndoRedo.AddCommand(new TrackEditedItemCommand(this, _lastCurrentItem, e.Row));
                _lastCurrentItem = GridListView.CurrentItem;
                ViewModel.UndoRedo.AddCommand(new ExpandCollapseCommand(this, e.Node.RowHandle));
                Action work1 =
                    () => {
                        ViewModel?.SetCurrentItem(GridListView.CurrentItem);
                    };
                Dispatcher.Invoke(work1);
                Action work2 = () => { GridListView.SelectedItem = GridListView.CurrentItem; };
                Dispatcher.Invoke(work2);
                Action work3 = () => HideEditor();
                Dispatcher.Invoke(work3);
            }
        }

        /// <summary>
        /// Loaded can fire more than once; removing the handler before adding it keeps exactly one
        /// subscription to the view model.
        /// </summary>
        private void LiveViewView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is LiveViewViewModel vm) {
                vm.PropertyChanged -= this.OnViewModelPropertyChanged;
                vm.PropertyChanged += this.OnViewModelPropertyChanged;
                // Once the view model is attached, the view model refreshes and the visible rows
                // are computed from the current offset.
                vm.RefreshAfterLoad();
            }
            CalculateFirstAndLastVisibleRow();
        }

        /// <summary>
        /// Copies selected rows to the clipboard by row handle, keeping only rows at or above the
        /// hierarchy level of the first selected row. Example: a level-0 parent, its level-1 child
        /// and a level-0 sibling copy two rows, the two level-0 ones.
        /// </summary>
        private void CopyRowsToClipboard() {
            List<int> rowsToCopy = new List<int>();
            int firstLevel = -1;

            foreach (var item in GridListView.SelectedItems) {
                if (item is ObservableWatch ow) {
                    if (firstLevel == -1)
                        firstLevel = ow.HierarchyLevel;
                    if (ow.HierarchyLevel > firstLevel)
                        continue;
                    // Rows without a tree node are skipped.
                    TreeListNode tln = TreeListView1.GetNodeByContent(item);
                    if (tln != null) {
                        rowsToCopy.Add(tln.RowHandle);
                    }
                }
            }
            GridListView.CopyRowsToClipboard(rowsToCopy);
        }

        /// <summary>
        /// The "Row" column with any selection, or the "Name" column with more than one selected
        /// row, copies whole rows; otherwise the active text editor's text is copied.
        /// </summary>
        private void Copy() {
            if ((GridListView.SelectedItems.Count > 0 && CurrentFieldName == "Row") ||
                (GridListView.SelectedItems.Count > 1 && CurrentFieldName == "Name")
            ) { // Row
                CopyRowsToClipboard();
            } else {
                TextEdit te = GridListView.View.ActiveEditor as TextEdit;
                if (te != null && GridListView.SelectedItem as ObservableWatch != null) {
                    // Copies the whole editor text when all of it or none of it is selected;
                    // otherwise only the selection. Example: "abc" with "b" selected copies "b".
                    if (te.SelectionLength == te.Text.Length || te.SelectedText.Length == 0)
                        System.Windows.Forms.Clipboard.SetText(te.Text);
                    else
                        System.Windows.Forms.Clipboard.SetText(te.SelectedText);
                }
            }
        }

        /// <summary>
        /// With a selection, copies the rows, then clears each selected watch's Name and removes it
        /// from the list. Without one, copies the focused cell and clears the current watch's Name.
        /// </summary>
        private void Cut() {
            if (GridListView.SelectedItems.Count > 0) {
                CopyRowsToClipboard();
                // The selected watches are collected first because removing them changes
                // SelectedItems, which must not be modified while it is being enumerated.
                List<ObservableWatch> lowsToDelete = new List<ObservableWatch>();
                foreach (var item in GridListView.SelectedItems) {
                    if (item is ObservableWatch ow)
                        lowsToDelete.Add(ow);
                }

                foreach (ObservableWatch ow1 in lowsToDelete) {
                    ow1.Name = "";
                    ViewModel._observableWatches.Remove(ow1);
                }
            } else {
                // Copies the single focused cell, with the same row and column as start and end.
                TreeListView1.CopyCellsToClipboard(TreeListView1.FocusedRowHandle, GridListView.CurrentColumn, TreeListView1.FocusedRowHandle, GridListView.CurrentColumn);
                ObservableWatch ow = GridListView.CurrentItem as ObservableWatch;
                if (ow != null) ow.Name = string.Empty;
                RefreshData();
            }
            // Tells the view model which row is current after rows were removed or a name was
            // cleared.
            ViewModel?.SetCurrentItem(GridListView.CurrentItem);
        }

        /// <summary>
        /// Selects every row; focus is moved to the grid later via BeginInvoke, after the selection
        /// has been processed.
        /// </summary>
        private void SelectAll() {
            GridListView.SelectAll();
            Action work = () => GridListView.Focus();
            this.Dispatcher.BeginInvoke(work);
        }

        /// <summary>
        /// shows the search panel, if current selection is not empty then the current slection is loaded
        /// into the search token.
        /// </summary>
        private void ShowSearchPanel()
        {
            // Prefills the search with the Name of the first selected watch; an empty Name leaves
            // the existing search string unchanged.
            string selection = string.Empty;
            if (GridListView.SelectedItems.Count > 0) {
                if (GridListView.SelectedItems[0] is ObservableWatch w)
                    selection = w.Name;
            }

            Action work = () => {
                if (!string.IsNullOrEmpty(selection))
                    TreeListView1.SearchString = selection;
            };
            this.Dispatcher.Invoke(work);
            Action work2 = FocusToolBarSearchControl;
            this.Dispatcher.Invoke(work2);
        }

        /// <summary>
        /// Focuses the first TextBox inside the search control's template and selects its text, so
        /// typing replaces the old search; if no TextBox is found the control itself gets focus.
        /// </summary>
        private void FocusToolBarSearchControl() {
            if (_toolBarSearchControl == null) return;
            VisualTreeEnumerator en = new VisualTreeEnumerator(_toolBarSearchControl);
            while (en.MoveNext())
            {
                TextBox tb = en.Current as TextBox;
                if (tb != null) {
                    tb.Focus();
                    tb.SelectAll();
                    return;
                }
            }
            _toolBarSearchControl.Focus();
        }

        /// <summary>
        /// The search control comes from a template inside the toolbar, so this event is the only
        /// place a reference to it is obtained.
        /// </summary>
        private void ToolBarSearchControl_Loaded(object sender, RoutedEventArgs e)
        {
            _toolBarSearchControl = sender as DevExpress.Xpf.Editors.SearchControl;
        }

        /// <summary>
        /// Registered with handledEventsToo (see CreateToolBar), so it also sees keys the search
        /// control already handled; the Down case checks e.Handled for that reason.
        /// </summary>
        private void ToolBarSearchControl_KeyDown(object sender, KeyEventArgs e)
        {
            DevExpress.Xpf.Editors.SearchControl sc = sender as DevExpress.Xpf.Editors.SearchControl;
            if (sc == null) return;
            switch (e.Key) {
                case Key.Enter:
                    // Search for the next appearence of the search-text
                    TreeListView1.SearchString = sc.SearchText;
                    // Shift+Enter goes to the previous match, Enter alone to the next; either way
                    // the matched row becomes the only selection.
                    if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                        TreeListView1.SearchResultPrev();
                    else
                        TreeListView1.SearchResultNext();
                    SelectCurrentItem();
                    e.Handled = true;
                    break;
                // Down leaves the search box for the grid, but only if the search control did not
                // already consume the key.
                case Key.Down:
                    if (!e.Handled) {
                        SelectCurrentItem();
                        GridListView.Focus();
                        e.Handled = true;
                    }
                    break;
                // Escape clears the search, keeps the current row selected and returns focus to
                // the grid.
                case Key.Escape:
                    TreeListView1.SearchString = string.Empty;
                    SelectCurrentItem();
                    GridListView.Focus();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Reduces the selection to the current row and reports that row to the view model.
        /// </summary>
        private void SelectCurrentItem()
        {
            GridListView.UnselectAll();
            GridListView.SelectedItem = GridListView.CurrentItem;
            ViewModel?.SetCurrentItem(GridListView.CurrentItem);
        }        
	    
        /// <summary>
        /// Returns the text to use as the word at the cursor: the editor's selection, else its
        /// whole text, else the current column's value ("Value", "Comment", or Name for any other
        /// column), else Name, trimmed. Example: the Value column with no editor and an empty Value
        /// returns the Name.
        /// </summary>
        private string GetCurrentSelectionText()
        {
            string text = string.Empty;
            DevExpress.Xpf.Editors.TextEdit activeEditor = TreeListView1.ActiveEditor as DevExpress.Xpf.Editors.TextEdit;
            if (activeEditor != null)
                text = string.IsNullOrWhiteSpace(activeEditor.SelectedText) ? activeEditor.Text : activeEditor.SelectedText;
            ObservableWatch ow = GridListView.CurrentItem as ObservableWatch;
            if (ow != null) {
                if (string.IsNullOrWhiteSpace(text)) {
                    switch (CurrentFieldName) {
                        case "Value": text = ow.Value;
                            break;
                        case "Comment": text = ow.Comment;
                            break;
                        default: text = ow.Name;
                            break;
                    }
                }
                if (string.IsNullOrWhiteSpace(text))
                    text = ow.Name;
            }
            return text?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// Each property name raised by the view model is handled here as a command on the grid;
        /// names not listed are ignored.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName) {
                // Undo and redo are followed by a grid refresh so the restored rows and values are
                // redrawn.
                case "Undo":
                    ViewModel.UndoRedo.Undo(false);
                    RefreshData();
                    break;
                case "Redo":
                    ViewModel.UndoRedo.Redo(false);
                    RefreshData();
                    break;
                case "Cut":
                    Cut();
                    break;
                case "Copy":
                    Copy();
                    break;
                // Decides from the clipboard text and current column where the paste goes; a
                // Blocked target stops it, as does a paste into the Value of an unresolved watch.
                case "Paste": {
                    PasteTarget ptOnPaste = GetPasteTarget();
                    if (ptOnPaste == PasteTarget.Blocked)
                        return;

                    if (ptOnPaste == PasteTarget.CurrentCell) {
                        // Paste text from clipboard
                        ObservableWatch ow0 = GridListView.SelectedItem as ObservableWatch;
                        if (ow0 != null && CurrentFieldName == "Value") {
                            if (!ow0.Resolved) return;
                        }
                    }

                    // A paste onto the row-number column first inserts as many empty rows as will
                    // be pasted, so the pasted rows land on the new rows.
                    if (ptOnPaste == PasteTarget.RowNumberColumn)
                        InsertRowsToBePasted();

                    object curItem = GridListView.SelectedItem;
                    ObservableWatch ow = curItem as ObservableWatch;
                    // A paste into a resolved Value cell marks the watch as being edited before
                    // the pasted text arrives.
                    if (ow != null && ptOnPaste == PasteTarget.CurrentCell && CurrentFieldName == "Value")
                        ow.EditValue = true;
                    TreeListView1.PasteMode = PasteMode.Rows;
                    TreeListView1.OnPasteWithCaretPos();
                    // After the paste has been processed, the pasted-on row is reselected and its
                    // editor opened.
                    Action work2 = () => {
                        ObservableWatch ow1 = curItem as ObservableWatch;
                        if (ow1 != null) GridListView.SelectedItem = ow1;
                        TreeListView1.ShowEditor(true);
                    };
                    this.Dispatcher.BeginInvoke(work2);
                    break;
                }
                case "SelectAll":
                    SelectAll();
                    break;
                // RowToGoto is 1-based: with five rows, 3 selects the watch at index 2; 0,
                // negative values or values above the row count do nothing.
                case "GotoRow": {
	                LiveViewViewModel viewModel = this.ViewModel;
	                ObservableWatches ows = viewModel._observableWatches;
                    if (viewModel.RowToGoto > 0 && viewModel.RowToGoto - 1 < ows.Count) {
                        Action work1 = () => { GridListView.CurrentItem = ows[viewModel.RowToGoto - 1]; };
                        Dispatcher.Invoke(work1);
                        Action work2 = () => { GridListView.SelectedItem = ows[viewModel.RowToGoto - 1]; };
                        Dispatcher.Invoke(work2);
                        Action work3 = () => HideEditor();
                        Dispatcher.Invoke(work3);
                        // On purpose twice
                        Dispatcher.Invoke(work1);
                        Dispatcher.Invoke(work2);
                        Dispatcher.Invoke(work3);
                    }
                    break;
                }
                // The editor is closed or reopened via HideEditor, depending on the column.
                case "SelectItem":
                     Action work5 = () => HideEditor();
                     Dispatcher.Invoke(work5);
                    break;
                // Prefixes "//" to the Name of each selected watch, for example "a.b" becomes
                // "//a.b"; running it again adds another prefix. The grid is refreshed after each
                // row.
                case "CommentOutRows":
                    foreach (var item in GridListView.SelectedItems) {
                        ObservableWatch ow = item as ObservableWatch;
                        if (ow != null) {
                            ow.Name = "//" + ow.Name;
                        }
                        RefreshData();
                        Action work1 = () => HideEditor();
                        Dispatcher.Invoke(work1);
                    }
                    break;
                // Removes one leading "//" from each selected Name, for example "////x" becomes
                // "//x"; names without the prefix are left as they are.
                case "UncommentRows":
                     foreach (var item in GridListView.SelectedItems) {
                        ObservableWatch ow = item as ObservableWatch;
                        if (ow != null) {
                            if (ow.Name.StartsWith("//")) 
                                ow.Name = ow.Name.Substring(2);
                        }
                        RefreshData();
                        Action work1 = () => HideEditor();
                        Dispatcher.Invoke(work1);
                    }
                    break;
                // Expands the current watch to unlimited depth with list notifications locked; the
                // finally block restores the previous lock state, including when break leaves the
                // try early.
                case "ExpandAll": {
                    bool tmpLockWatchNotify = ViewModel._observableWatches.LockNotifications;
                    ViewModel._observableWatches.LockNotifications = true;
                    try {
                        ObservableWatch ow = (ObservableWatch)GridListView.CurrentItem;
                        if (ow == null) break;
                        ViewModel.Watches.ExpandComplexWatch(ow, Int32.MaxValue, true);
                        CalculateFirstAndLastVisibleRow();
                    } finally {
                        ViewModel._observableWatches.LockNotifications = tmpLockWatchNotify;
                    }
                    break;
                }
                // Expands every collapsed top-level entry of a snapshot of the list, because
                // expanding inserts rows into the live list. One counter is shared by reference
                // across all the expansions.
                case "ExpandAllLines": {
                    bool tmpLockWatchNotify = ViewModel._observableWatches.LockNotifications;
                    ViewModel._observableWatches.LockNotifications = true;
                    try {
                        List<ObservableWatch> owList = ViewModel._observableWatches.ToList();
                        uint count = 0U;
                        foreach (ObservableWatch val in owList) {
                            if (val.Variable.HierarchyData != null &&
                                val.Variable.HierarchyData.HierarchyState == HierarchyState.collapsed)
                            {
                                ViewModel.Watches.ExpandComplexWatch(val, ref count, Int32.MaxValue, true);
                            }
                        }
                        CalculateFirstAndLastVisibleRow();
                    } finally {
                        ViewModel._observableWatches.LockNotifications = tmpLockWatchNotify;
                    }
                    break;
                }
                // Like "ExpandAll" but limited to two levels below the current watch.
                case "Expand2Levels": {
                    bool tmpLockWatchNotify = ViewModel._observableWatches.LockNotifications;
                    ViewModel._observableWatches.LockNotifications = true;
                    try {
                    ObservableWatch ow = (ObservableWatch)GridListView.CurrentItem;
                    if (ow == null) break;
                    ViewModel.Watches.ExpandComplexWatch(ow, 2, true);
                    CalculateFirstAndLastVisibleRow();
                    } finally {
                        ViewModel._observableWatches.LockNotifications = tmpLockWatchNotify;
                    }
                    break;
                }
                case "CollapseAllLines": {
                    bool tmpLockWatchNotify = ViewModel._observableWatches.LockNotifications;
                    ViewModel._observableWatches.LockNotifications = true;
                    try {
                        // Cancel all undo/redo actions for node expand/collapse in order to avoid a freeze
                        ViewModel.UndoRedo.UnLock();
                        TreeListView1.CollapseAllNodes();
                        // All nodes are walked so the children hidden by the collapse are marked
                        // invisible.
                        Action work = () => CalculateFirstAndLastVisibleRow(false);
                        Dispatcher.Invoke(work);
                    } finally {
                        ViewModel._observableWatches.LockNotifications = tmpLockWatchNotify;
                    }
                    break;
                }
                case "CalculateVisibleRows":
                    CalculateFirstAndLastVisibleRow();
                    break;
                // Clearing cells uses the same path as Cut, so the cleared content also goes to
                // the clipboard.
                case "ClearCells":
                    Cut();
                    break;
                // The command is executed first and then pushed onto the undo stack, so undo
                // reverses work already done.
                case "ClearContents":
                    ClearContentCommand ccc = new ClearContentCommand(this);
                    ccc.ExecuteDo();
                    ViewModel.UndoRedo.AddCommand(ccc);
                    break;
                // Reports the grid's current row to the view model, then makes it the selected
                // row.
                case "SelectCurrentLine": {
                    Action work1 = () => {
                        ViewModel?.SetCurrentItem(GridListView.CurrentItem);
                    };
                    Dispatcher.Invoke(work1);
                    Action work2 = () => { GridListView.SelectedItem = GridListView.CurrentItem;};
                    Dispatcher.Invoke(work2);
                    break;
                }
                case "ShowSearchPanel":
                    ShowSearchPanel();
                    break;
                // Moves to the next incremental search match and makes that row the selected one.
                case "FindNext":
                    Action work22 = () => TreeListView1.IncrementalSearchMoveNext();
                    Dispatcher.Invoke(work22);
                    work22 = () => { GridListView.SelectedItem = GridListView.CurrentItem; };
                    Dispatcher.Invoke(work22);
                    break;
                case "FindPrevious":
                    Action work23 = () => TreeListView1.IncrementalSearchMovePrev();
                    Dispatcher.Invoke(work23);
                    break;
                // The word at the cursor is computed by GetCurrentSelectionText and stored on the
                // model.
                case "SelectWordAtCursorPos":
                    this.ViewModel._model.WordAtCursorPos = GetCurrentSelectionText();
                    break;
                case "RefreshData":
                    RefreshData();
                    break;
                // A new current item closes any open completion popup.
                case "OnSetCurrentItem":
                    Action work6 = () => { _completionWindow?.Close();};
                    Dispatcher.Invoke(work6);
                    break;
                // Only opens the editor if none is active and the current column is "Value".
                case "SetFocusToEditor":
                    if (TreeListView1.ActiveEditor == null && CurrentFieldName == "Value") {
                        Action work4 = () => SetFocusToEditor();
                        Dispatcher.Invoke(work4);
                    }
                    break;
                // Puts the watch's value into the active editor and, for a resolved binary value,
                // selects one digit at index BitWidth + 1 - BinEditBitNo. Example: with BitWidth
                // 8, bit 0 selects index 9 and bit 7 selects index 2.
                case "SelectBinaryDigit":
                    Action work41 = () =>
                    {
                        TextEdit tb0 = (TextEdit)TreeListView1.ActiveEditor;
                        ObservableWatch ow2;
                        if (tb0 != null && CurrentFieldName == "Value" && ((ow2 = GridListView.CurrentItem as ObservableWatch) != null))
                        {
                            tb0.Text = ow2.Value;
                            if (ow2.ValueFormat == ValueFormatType.Binary && ow2.Resolved)
                            {
                                var DigitPos = ow2.ResolvedVar.BitWidth + 1 - ow2.BinEditBitNo;
                                tb0.Select(DigitPos, 1);
                            }
                        }
                    };

                    Dispatcher.Invoke(work41);
                    break;
                // Rebinds the grid to the watch list on the dispatcher of the view model's thread;
                // if that thread has no dispatcher, FromThread returns null and nothing happens.
                case "ReconnectItemsSource": {
                    Action work = () => GridListView.ItemsSource = ViewModel.Watches;
                    Dispatcher.FromThread(ViewModel.TheThread)?.Invoke(work);
                    break;
                }
                // Detaches the view: DataContext cleared, the tree list's model reference removed
                // and TheScrollViewer taken out of the logical tree.
                case "Close":
                    this.DataContext = null;
                    TreeListView1.SetModel(null);
                    RemoveLogicalChild(TheScrollViewer);
                    break;
                case "ShowCaret":
                    SetFocusToEditor();
                    break;
                case "HideEditor":
                     GridListView.View.HideEditor();
                     break;
                // Opens the editor on the focused row, but only when the "Value" column is current
                // and a row is focused.
                case "ShowCaretInValue":
                    if (GridListView.CurrentColumn != null && GridListView.View.FocusedRowHandle >= 0 &&
                        CurrentFieldName == "Value") {
                        TreeListNode tln = TreeListView1.GetNodeByRowHandle(GridListView.View.FocusedRowHandle);
                        TreeListView1.FocusedNode = tln;
                        TreeListView1.ShowEditor(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles a left press before the grid does: resets multi-selection, ends value editing on
        /// another row or column, and either starts a row-header drag selection or prepares a
        /// possible drag and a full-text selection.
        /// </summary>
        private void TreeListView1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A new click starts from a single row rather than adding to a multi-row selection.
            if (GridListView.SelectedItems.Count > 1)
                GridListView.SelectedItems.Clear();

            // Value editing on the view model's current watch ends when the click goes to another
            // row or to a column other than "Value".
            if (this.ViewModel != null && this.ViewModel.CurrentObservableWatch != null &&
                (this.ViewModel.CurrentObservableWatch != GridListView.CurrentItem || CurrentFieldName != "Value"))
                this.ViewModel.CurrentObservableWatch.EditValue = false;

            // A press in the row-number column starts multi-row selection; the hit row handle
            // becomes both anchor and furthest point.
            if (GridListView.CurrentColumn != null && CurrentFieldName == "Row")
            { // row header
                _inSelectingMultipleRows = true;

                this.ViewModel?.OnMouseOrKeyDown();
                this.ViewModel?.SetCurrentItem(GridListView.CurrentItem);
                this.ViewModel?._model.CloseMFCPopupMenu();

                var position = e.GetPosition(sender as IInputElement);
                var hitTest = TreeListView1.CalcHitInfo(position);

                _lastRowHandle = hitTest.RowHandle;
                _maxRowHandle = hitTest.RowHandle;
            }
            else
            {
                // A drag may start only from the "Name" column; elsewhere the start point is set
                // to (-1, -1), which the mouse move handler rejects.
                if (CurrentFieldName == "Name")
                    _mouseDragStartPosition = e.GetPosition(sender as IInputElement);
                else
                    _mouseDragStartPosition = new Point(-1,-1);

                _mouseLeftRightJustClicked = true;
                this.ViewModel?.OnMouseOrKeyDown();
                this.ViewModel?.SetCurrentItem(GridListView.CurrentItem);
                // Reads the grid's non-public CurrentIndex by reflection and passes it to the view
                // model; if the property is not found, this step is skipped.
                PropertyInfo piCurrentIndex = GridListView.GetType().GetProperty("CurrentIndex", BindingFlags.NonPublic | BindingFlags.Instance);
                if (piCurrentIndex != null)
                    this.ViewModel?.SetCurrentIndex((int)piCurrentIndex.GetValue(GridListView));

                // For a non-binary Value in the editor, selects the whole text on the click and
                // marks the event handled, but only if the selection was not already the full
                // text. Example: caret at 3 in "1234" becomes a selection of all four characters.
                if (GridListView.CurrentColumn != null && CurrentFieldName == "Value") {
                    TextEdit te = TreeListView1.ActiveEditor as TextEdit;
                    if (te != null && GridListView.CurrentItem is ObservableWatch ow && ow.ValueFormat != ValueFormatType.Binary) {
                        if (te.SelectionStart != 0 || (te.Text != null && te.SelectionLength != te.Text.Length)) {
                            te.SelectionStart = 0;
                            te.SelectionLength = te.Text.Length;
                            e.Handled = true;
                        }
                    }
                }
                this.ViewModel?._model.CloseMFCPopupMenu();
            }
        }

        // using PreviewMouseLeftButtonUp to select multiple rows with LeftButtonPressed + Move to the last row + LeftButtonUp
        private void TreeListView1_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A plain click makes the current row the only selected row.
            if (!_inSelectingMultipleRows) {
                GridListView.SelectedItem = GridListView.CurrentItem;
            }
            else {
                // Ends row-header selection and disables any drag from this press.
                _inSelectingMultipleRows = false;
                _mouseDragStartPosition = new Point(-1,-1);

                TextEdit te = TreeListView1.ActiveEditor as TextEdit;
                if (te != null) {
                    // With an active editor, the view model is told whether Left is held and where
                    // the caret is.
                    this.ViewModel?.OnRightLeftPressed(GridListView.CurrentItem, Keyboard.IsKeyDown(Key.Left), true, te.CaretIndex);
                    _buttonAlreadyPressed = false;
                } else if (TreeListView1.ActiveEditor == null) {
                    // This allows to select a different line and column when clicking the left mose button
                    var position = e.GetPosition(sender as IInputElement);
                    var hitTest = TreeListView1.CalcHitInfo(position);
                    // A click on the "Favorite" column does not move focus or open an editor
                    // there.
                    if (hitTest.Column == null || !hitTest.Column.FieldName.Equals("Favorite")) {
                    	TreeListNode tln = TreeListView1.GetNodeByRowHandle(hitTest.RowHandle);
                        TreeListView1.FocusedNode = tln; // This seems to be important for the LifeView to be kept on the right item
                        GridListView.CurrentColumn = hitTest.Column;
                        TreeListView1.ShowEditor();
                    }
                }

            }
        }

        /// <summary>
        /// A right press counts as a click for undo tracking and reports the current row to the
        /// view model.
        /// </summary>
        private void TreeListView1_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            _mouseLeftRightJustClicked = true;
            this.ViewModel?.OnMouseOrKeyDown();
            this.ViewModel?.SetCurrentItem(GridListView.CurrentItem);
        }

        /// <summary>
        /// On right release over the tree list, resolved task variables get the
        /// "ContextMenuTaskVar" menu bound to the task menu view model; every other row gets
        /// "ContextMenuLiveView" bound to the context menu view model.
        /// </summary>
        private void TreeListView1_MouseRightButtonUp(object sender, MouseButtonEventArgs e) {
            if (sender is TreeListView && e.ChangedButton == MouseButton.Right) {
                ObservableWatch ow = (ObservableWatch)GridListView.CurrentItem;
                if (ow != null && ow.Resolved && ow.ResolvedVar.IsTask) {
                    object contextMenu = FindResource("ContextMenuTaskVar");
                    if (contextMenu != null) {
                        if (contextMenu is ContextMenu cm) {
                            cm.DataContext = ViewModel?.LiveViewTaskVarMenuViewModel;
                            cm.IsOpen = true;
                        }
                    } else {
                        e.Handled = true;
                    }
                } else {
                    object contextMenu = FindResource("ContextMenuLiveView");
                    if (contextMenu != null) {
                        if (contextMenu is ContextMenu cm) {
                            cm.DataContext = ViewModel?.LiveViewCtxtMenuViewModel;
                            cm.IsOpen = true;
                        }
                    } else {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the completion list for the text being edited and shows it below the cell, just
        /// right of the text. A trailing dot lists members of the text before it; a dot inside the
        /// text lists members of the part before the last dot, filtered by the part after;
        /// otherwise identifiers matching the text are listed. Example: "motor.sp" lists members of
        /// "motor" filtered by "sp".
        /// </summary>
        private void ShowIntellisense(string currentEdit, bool dotPressed = false) {
            var scopeVar = currentEdit ?? string.Empty;

            List<ICompletionItem> list;
            if (dotPressed) {
                // Trailing dots are trimmed so the text before them is the scope whose members are
                // listed.
                list = CompletionStrategy.GetDotPressedList(currentEdit?.TrimEnd('.'), ((LiveViewViewModel) DataContext).ProjectConfig, out string prefix, "", "",
                    false, null,true);
            } else {
                var index = currentEdit?.LastIndexOf('.') ?? -1;
                if (index > -1) {
                    scopeVar = currentEdit?.Substring(index + 1);
                    string prefix0 = currentEdit?.Substring(0, index);
                    list = CompletionStrategy.GetDotPressedList(prefix0, ((LiveViewViewModel) DataContext).ProjectConfig, out string prefix, "", "",
                        false, null, true);
                }
                else {
                    list = CompletionStrategy.GetInsertIdentifierList(currentEdit, ((LiveViewViewModel) DataContext).ProjectConfig, true);
                }
            }

            // The width of the editor text, measured in the editor's font, becomes the horizontal
            // offset of the popup within the cell.
            TextEdit tb = (TextEdit)GridListView.View.ActiveEditor;
            FormattedText ft = null;
            if (tb != null) {
                ft = new FormattedText(tb.Text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                    new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch),
                    tb.FontSize, Brushes.Black, new NumberSubstitution(), 1);
            }
          
            // Without a focused row there is no cell to place the popup under.
            if (GridListView.View.FocusedRowHandle < 0) return;
            var width = ft?.Width ?? 0.0;
            FrameworkElement element = GridListView.View.GetCellElementByRowHandleAndColumn(GridListView.View.FocusedRowHandle, GridListView.CurrentColumn);
            if (element == null) return;
            // Screen point at the end of the text and the bottom of the cell.
            Point el = element.PointToScreen(new Point(width, element.ActualHeight));

            if (list != null && list.Count != 0) {
                _completionEditControl = new LiveViewEditControl((int) el.X, (int) el.Y) {
                    VisualParent = this
                };

                // An open popup is reused; a hidden or absent one is replaced by a new window
                // around the new edit control.
                if (_completionWindow == null || !_completionWindow.IsVisible) {
                    _completionWindow = null;
                    _completionWindow = new Solnolia.Controls.Intellisense.CompletionWindow.CompletionWindow(_completionEditControl);
                }
                var completionListControl = _completionWindow.CompletionList;
                int pos = 0;
                // Keeps only items whose text contains the typed part, ignoring case. Prefix
                // matches go to the front in the order found, other matches to the end. Example
                // with "sp": "speed" and "Spin" lead, "maxSpeed" follows, "torque" is dropped.
                foreach (var listItem in list) {
                    CompletionData dataItem = new CompletionData {
                        Text = "item {0}",
                        Image = listItem.Image,
                        Description = listItem.Description,
                        Snippet = listItem.Snippet,
                        DisplayName = listItem.Text,
                        PreventClosingInsightWindow = new BoolWrapper(false)
                    };
                    if (scopeVar != null && listItem.Text.ToLowerInvariant().Contains(scopeVar.ToLowerInvariant())) {
                        if (listItem.Text.ToLowerInvariant().StartsWith(scopeVar.ToLowerInvariant()))
                            // if the text starts with currentEdit text, insert it at begin of list
                            completionListControl.CompletionData.Insert(pos++, dataItem);
                        else
                            completionListControl.CompletionData.Add(dataItem);
                    }
                }

                if (dotPressed)
                    _completionEditControl.DotPressed(true);
                // The window sizes itself to its list.
                _completionWindow.SizeToContent = SizeToContent.WidthAndHeight;
                if (completionListControl.ListBox.Items.Count > 0) {
                    _completionWindow.Show();
                    // The screen position came from PointToScreen in device pixels, while WPF
                    // window positions are in 1/96-inch units, so both are scaled by 96 over the
                    // screen DPI. Example: at 144 DPI a Top of 300 becomes 200.
                    System.Drawing.Graphics graph2 = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
                    var dpiX2 = graph2.DpiX;
                    var dpiY2 = graph2.DpiY;
                    _completionWindow.Top = _completionWindow.Top * 96 / dpiY2;
                    _completionWindow.Left = _completionWindow.Left * 96 / dpiX2;

                    // Preselects the first item starting with the typed part, else the first item,
                    // and scrolls it into view.
                    ICompletionData completionData = completionListControl.CompletionData.FirstOrDefault(cd => scopeVar != null && cd.Text.ToLowerInvariant().StartsWith(scopeVar.ToLowerInvariant()));
                    completionListControl.SelectedItem = completionData ??
                                                         ((completionListControl.CompletionData != null && completionListControl.CompletionData.Count > 0)
                                                             ? completionListControl.CompletionData[0]
                                                             : null);
                    Dispatcher.Invoke(new Action(() => completionListControl.ListBox.ScrollIntoView(completionListControl.ListBox.SelectedItem)));
                }
            }
        }

        /// <summary>
        /// Layout changes are passed on to the view model.
        /// </summary>
        private void TreeList_OnLayoutUpdated(object sender, EventArgs e)
        {
            this.ViewModel?.OnLayoutUpdated(sender, e);
        }

        /// <summary>
        /// Double click on a row. It does nothing unless value dialogs are enabled, the column is
        /// "Name", or the row is a resolved enum variable. On "Value" it opens the value dialog and
        /// then reopens and focuses the editor. On a "not all expanded" marker in "Name" it expands
        /// the parent's remaining children at the marker position and removes the marker.
        /// </summary>
        private void TreeListView1_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            if (this.ViewModel == null) return;
            if ((e.Source?.DataControl) == null) return;
            ColumnBase cb =  e.Source?.DataControl.CurrentColumn;
            if (cb == null) return;

            object currentItem = e.Source?.DataControl.CurrentItem;
            // The current item is cast directly to ObservableWatch.
            ObservableWatch ow = (ObservableWatch) currentItem;
            if (!this.ViewModel.IsChangeValueWithDialog && cb.FieldName != "Name" && !(ow != null && ow.Resolved && ow.ResolvedVar.IsEnumVar))
                return;
            
            if (cb.FieldName == "Value") {
                ((LiveViewViewModel) DataContext).ChangeValueWithDialog(ow);
                // The editor is reopened once directly and once more from a nested Invoke, which
                // also focuses it after the dialog.
                Action work0 = () => TreeListView1.ShowEditor(false);
                Dispatcher.Invoke(work0);
                
                Action work = () => {
                    Action work1 = () => TreeListView1.ShowEditor(false);
                    Dispatcher.Invoke(work1);
                    Action work2 = () => {
                        if (TreeListView1.ActiveEditor != null)
                            TreeListView1.ActiveEditor?.Focus();
                    };
                    Dispatcher.Invoke(work2);
                };
                Dispatcher.Invoke(work);
            } else if (cb.FieldName == "Name" && ow != null && ow.IsNotAllExpandedMarker) {
                int level = 0;
                // FindParentObservableWatch also returns the hierarchy level used for the inserted
                // rows.
                ObservableWatch parentWatch = ViewModel?.Watches.FindParentObservableWatch(ow, out level);
                if (ViewModel != null) {
                    bool tmpLockWatchNotify = ViewModel._observableWatches.LockNotifications;
                    ViewModel._observableWatches.LockNotifications = true;
                    int notAllPos = ViewModel.Watches.IndexOf(ow);
                    // Expansion starts at the marker's index and returns the number of rows
                    // inserted; notifications stay locked until the marker is removed.
                    int itemInserted = ViewModel.Watches.ExpandComplexWatch(parentWatch, 0, true, level, notAllPos);
                    ViewModel._observableWatches.Remove(ow);
                    ViewModel._observableWatches.LockNotifications = tmpLockWatchNotify;
                    // The last inserted row becomes current and selected: with the marker at index
                    // 20 and 5 rows inserted, that is the row at index 24.
                    if (itemInserted > 0) {
                        GridListView.CurrentItem = ViewModel._observableWatches[itemInserted + notAllPos - 1];
                        GridListView.SelectedItem = ViewModel._observableWatches[itemInserted + notAllPos - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Turns off spinning on the active editor, so the mouse wheel scrolls the grid instead of
        /// changing a value.
        /// </summary>
        private void GridListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            TextEdit te = (TextEdit)(sender as GridControl)?.View.ActiveEditor;
            if (te != null) te.AllowSpinOnMouseWheel = false;
        }

        /// <summary>
        /// Handles a drop. Dropped files that Files.IsJetSymFile accepts are opened, and if any was
        /// opened the drop ends there. Otherwise dropped text is written into the property named by
        /// the target cell's column, and a Move started in this grid clears the source row's Name.
        /// Drag state is reset at the end in every case.
        /// </summary>
        private void TreeListView1_OnPreviewDrop(object sender, System.Windows.DragEventArgs e)
        {
            Array fileNames = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as Array;
            if (fileNames != null) {
                bool filesOpened = false;
                foreach (object file in fileNames) {
                    string fileName = (string) file;
                    if (fileName != null && Files.IsJetSymFile(fileName)) {
                        _viewModel.TryOpenFile(fileName);
                        filesOpened = true;
                    }
                }

                if (filesOpened) {
                    e.Handled = true;
                    return;
                }
            }

            // Dropped text replaces the stored drag text only when it is not empty.
            string text = (string) e.Data.GetData(typeof(string));
            if (!string.IsNullOrEmpty(text))
                _draggedString = text;

            if (sender is TreeListView tlv) {
                // Source cell from the press position and target cell from the last DragOver
                // position; a hit with no column is retried 5 pixels lower.
                var test = tlv.CalcHitInfo(_mouseDragStartPosition);
                if (test.Column == null) {
                    test = tlv.CalcHitInfo(new Point(_mouseDragStartPosition.X, _mouseDragStartPosition.Y + 5));
                }
                var hitTest = tlv.CalcHitInfo(_mouseDragPosition);
                if (hitTest.Column == null)
                    hitTest = tlv.CalcHitInfo(new Point(_mouseDragPosition.X, _mouseDragPosition.Y + 5));
                if (hitTest != null && hitTest.RowHandle != -1 && hitTest.Column != null) {
                    // Dropping on the same cell it came from changes nothing.
                    if (hitTest.RowHandle != test.RowHandle || hitTest.Column != test.Column) {
                        Action setCurrentCell = () => {
                            TreeListNode tln = TreeListView1.GetNodeByRowHandle(hitTest.RowHandle);
                            if (tln != null) {
                                if (GridListView.CurrentItem is ObservableWatch owSource) {
                                    object content = tln.Content;

                                    if (content is ObservableWatch owTarget) {
                                        // The target property is looked up by the column's
                                        // FieldName; if the watch has no such property, nothing is
                                        // written but the target still becomes current.
                                        PropertyInfo prop = owTarget.GetType().GetProperty(hitTest.Column.FieldName);
                                        if (prop != null)
                                            prop.SetValue(owTarget, _draggedString);

                                        // if the drop is a move then remove the string on the source line,
                                        // otherwise copy only
                                        if ((e.Effects & DragDropEffects.Move) == DragDropEffects.Move && _alreadyInDoDragDrop) {
                                            owSource.Name = string.Empty;
                                        }
                                        Action work = () => { GridListView.CurrentItem = owTarget; };
                                        System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(work);
                                        Action work1 = () => { GridListView.SelectedItem = owTarget; };
                                        System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(work1);
                                        Action work2 = () => {
                                            // The current column is set from the hit test because
                                            // the mouse may have moved since the drag began; then
                                            // the target row is focused and its editor opened.
                                            GridListView.CurrentColumn = GridListView.Columns[hitTest.Column.FieldName]; // This is needed because the mouse could have moved
                                            TreeListView1.FocusedRowHandle = hitTest.RowHandle;
                                        };
                                        System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(work2);
                                        Action work4 = () => { TreeListView1.ShowEditor(); };
                                        System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(work4);
                                    }
                                }
                            }
                        };
                        Dispatcher.CurrentDispatcher.Invoke(setCurrentCell);
                    }
                }
                e.Handled = true;
            }
            _draggedString = string.Empty;
            _draggedObservableWatch = null;
            _alreadyInDoDragDrop = false;
        }

        /// <summary>
        /// Decides the drop effect. Jet symbol files give Move. Text may be dropped only on "Name"
        /// or "Comment" cells, and only when both the dragged row and the target row are unresolved
        /// or at hierarchy level 0; Ctrl lifts the rule for the dragged row and gives Copy instead
        /// of Move.
        /// </summary>
        private void TreeListView1_OnPreviewDragOver(object sender, System.Windows.DragEventArgs e)
        {
            Array fileNames = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as Array;
            if (fileNames != null) {
                foreach (object file in fileNames) {
                    string fileName = (string) file;
                    if (fileName != null && Files.IsJetSymFile(fileName)) {
                        e.Effects = System.Windows.DragDropEffects.Move;
                        e.Handled = true;
                        return;
                    }
                }
            }

            _mouseDragPosition = e.GetPosition(sender as IInputElement);
            var hitTest = TreeListView1.CalcHitInfo(_mouseDragPosition);
            if (hitTest.Column == null)
                hitTest = TreeListView1.CalcHitInfo(new Point(_mouseDragPosition.X, _mouseDragPosition.Y + 5));
            bool controlKeyPressed = (e.KeyStates & DragDropKeyStates.ControlKey) == DragDropKeyStates.ControlKey;

            ObservableWatch tln_observableWatch = null;
            TreeListNode tln = TreeListView1.GetNodeByRowHandle(hitTest.RowHandle);
            if (tln != null)
                tln_observableWatch = (ObservableWatch) tln.Content;
            // Example: a resolved level-2 source with Ctrl held is accepted; the same source
            // without Ctrl is refused.
            bool dragCondition = (_draggedObservableWatch != null && ((!_draggedObservableWatch.Resolved || _draggedObservableWatch.HierarchyLevel < 1) | controlKeyPressed));
            bool targetCondition = (tln_observableWatch != null && (!tln_observableWatch.Resolved || tln_observableWatch.HierarchyLevel < 1));
            if (hitTest != null && hitTest.Column != null && 
                (hitTest.Column.FieldName == "Name" || hitTest.Column.FieldName == "Comment")&& 
                dragCondition && targetCondition) {
                e.Effects = controlKeyPressed ? DragDropEffects.Copy : DragDropEffects.Move; //okay to drop
            } else {
                e.Effects = DragDropEffects.None; //no drop
            }

            // With "DisplayType" as the current column, Move is allowed whatever the hit test
            // gave.
            if (CurrentFieldName == "DisplayType")
                e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        /// <summary>
        /// With a row-header press held, extends or shrinks the selection to the row under the
        /// mouse. Otherwise, with the left button held on a selected watch, it may start a text
        /// drag from the pressed cell.
        /// </summary>
        private void TreeListView1_OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_inSelectingMultipleRows && sender is TreeListView && e.LeftButton == MouseButtonState.Pressed) {
                TreeListView tlv = sender as TreeListView;
                var position = e.GetPosition(tlv);
                var hitTest = tlv.CalcHitInfo(position);
                if (hitTest.RowHandle < 0)
                    return;

                // Row handles are used directly as indices into Watches. Moving down past the
                // furthest point selects from the anchor up to the row before the mouse; moving up
                // deselects from the mouse row up to the old furthest row. Example: anchor 3 moved
                // to 6 selects 3, 4, 5; moving back to 4 deselects 4 and 5.
                if (hitTest.RowHandle > _maxRowHandle)  {
                    for (int rh = Math.Max(0, _lastRowHandle); rh < hitTest.RowHandle; rh++) {
                        if (!GridListView.SelectedItems.Contains(_viewModel.Watches[rh]))
                            GridListView.SelectedItems.Add(_viewModel.Watches[rh]);
                    }
                } else {
                    for (int rh = hitTest.RowHandle; rh < Math.Max(0,_maxRowHandle); rh++)
                        GridListView.SelectedItems.Remove(_viewModel.Watches[rh]);
                }
                _maxRowHandle = hitTest.RowHandle;

                e.Handled = true;
            } else {
                // Once a press is known to have started outside any cell, the rest of it is
                // ignored.
                if (_buttonAlreadyPressed) return;
                if (sender is TreeListView tlv && e.LeftButton == MouseButtonState.Pressed && GridListView.SelectedItem is ObservableWatch ow) {
                    if (_mouseDragStartPosition.X < 0 || _mouseDragStartPosition.Y < 0)
                        return;
                    var hitTest = tlv.CalcHitInfo(_mouseDragStartPosition);
                    if (hitTest.Column == null)
                        hitTest = tlv.CalcHitInfo(new Point(_mouseDragStartPosition.X, _mouseDragStartPosition.Y + 5));
                    // Reads the property named by the pressed cell's column; a non-string or empty
                    // value means there is nothing to drag. During a running drag the stored text
                    // is kept.
                    if (hitTest != null && hitTest.Column != null && !string.IsNullOrEmpty(hitTest.Column.FieldName) && hitTest.RowHandle >= 0) {
                        PropertyInfo p = ow.GetType().GetProperty(hitTest.Column.FieldName);
                        if (p != null) {
                            if (!_alreadyInDoDragDrop) {
                                _draggedString = p.GetValue(ow) as string;
                                if (string.IsNullOrEmpty(_draggedString)) return;
                                _draggedObservableWatch = ow;
                            }
                        } else {
                            return;
                        }
                    } else {
                        _buttonAlreadyPressed = true;
                        return;
                    }

                    var position = e.GetPosition(tlv);
                    var diffX = Math.Abs(position.X - _mouseDragStartPosition.X);
                    var diffY = Math.Abs(position.Y - _mouseDragStartPosition.Y);
                    // The drag threshold is 1.5 times the font size. Example: at size 12 the limit
                    // is 18, so the drag starts after more than 18 units vertically, or more than
                    // 18 horizontally with more than 9 vertically.
                    var distance = TreeListView1.FontSize * 1.5;
                    if (diffY > distance || (diffX > distance && diffY > distance * 0.5)) {
                        Action work = () => { 
                            try {
                                if (!_alreadyInDoDragDrop) {
                                    _alreadyInDoDragDrop = true;
                                    DragDrop.DoDragDrop(tlv, (new DataObject(DataFormats.UnicodeText, _draggedString)),
                                        ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                                            ? DragDropEffects.Copy
                                            : DragDropEffects.Move)); 
                                    _alreadyInDoDragDrop = false;
                                }
                            } catch (Exception ex) {
                                Console.WriteLine(ex);
                            }
                            e.Handled = true;
                        };
                        // DoDragDrop blocks until the drop ends, so it is queued to run after this
                        // handler returns; _alreadyInDoDragDrop keeps a second drag from starting
                        // while it runs.
                        this.Dispatcher.BeginInvoke(work);
                    }
                }
                else {
                    // With no button held the dragged source row is dropped, so DragOver refuses
                    // text from elsewhere.
                    _draggedObservableWatch = null;
                }
            }
        }

        /// <summary>
        /// Builds the toolbar. Its title, width, button commands and status text bind by name to
        /// properties of the inherited DataContext. The search box writes two-way to the tree
        /// list's SearchString through the bar item's EditValue, so typing in it and setting
        /// SearchString in code update each other.
        /// </summary>
        private Control CreateToolBar()
        {
            EditorToolBar editorToolBar = new EditorToolBar(new StatusToColorConverter());
            editorToolBar.SetBinding(EditorToolBar.TitleProperty, new Binding("DocumentName"));
            editorToolBar.SetBinding(FrameworkElement.WidthProperty, new Binding("Width"));
            editorToolBar.HorizontalAlignment = HorizontalAlignment.Left;

            {
                BarButtonItem item = new BarButtonItem();
                item.Content = Properties.Resources.TB_ExpandAll;
                item.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
                item.Alignment = BarItemAlignment.Left;
                // Icons are SVG resources of this assembly, rendered to image sources.
                item.Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/ExpandAll_16x.svg"), null, null, null, null, null, true, true);

                item.SetBinding(BarItem.CommandProperty, new Binding("ExpandAllCommand"));
                editorToolBar.Items.Add(item);
            }

            {
                BarButtonItem item = new BarButtonItem();
                item.Content = Properties.Resources.TB_CollapseAll;
                item.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
                item.Alignment = BarItemAlignment.Left;
                item.Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/CollapseAll_16x.svg"), null, null, null, null, null, true, true);

                item.SetBinding(BarItem.CommandProperty, new Binding("CollapseAllCommand"));
                editorToolBar.Items.Add(item);
            }

            {
                BarButtonItem item = new BarButtonItem();
                item.Content = Properties.Resources.TB_Settings;
                item.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
                item.Alignment = BarItemAlignment.Left;
                item.Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/Settings_16x.svg"), null, null, null, null, null, true, true);

                item.SetBinding(BarItem.CommandProperty, new Binding("SettingsCommand"));
                editorToolBar.Items.Add(item);
            }

            {
                BarFilterItem item = new BarFilterItem();
                item.Content = Properties.Resources.TB_Favorites;
                item.BarItemDisplayMode = BarItemDisplayMode.ContentAndGlyph;
                item.Alignment = BarItemAlignment.Left;
                item.Glyph = WpfSvgRenderer.CreateImageSource(new Uri("pack://application:,,,/JetLiveView;component/Resources/Favorite_16x.svg"), null, null, null, null, null, true, true);
                item.SetBinding(BarItem.CommandProperty, new Binding("FavoritesCommand"));
                item.ItemClick += UploadBarButtonItem_ItemClick;
                editorToolBar.Items.Add(item);
            }

            {
                // The search control is given as a template factory because a bar edit item
                // creates its editor from a template.
                FrameworkElementFactory searchControl = new FrameworkElementFactory(typeof(DevExpress.Xpf.Editors.SearchControl));
                searchControl.SetValue(Control.MarginProperty, new Thickness(0));
                searchControl.SetValue(Control.PaddingProperty, new Thickness(0));
                searchControl.SetValue(DevExpress.Xpf.Editors.SearchControl.ShowSearchPanelNavigationButtonsProperty,false);
                searchControl.SetBinding(DevExpress.Xpf.Editors.SearchControl.SearchTextProperty, new Binding("EditValue") {Mode = BindingMode.TwoWay});
                searchControl.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(ToolBarSearchControl_Loaded));
                // The final true registers the key handler for handled events too.
                searchControl.AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(ToolBarSearchControl_KeyDown), true);
                BarEditItem item = new BarEditItem {
                    Alignment = BarItemAlignment.Right, 
                    EditTemplate = new DataTemplate {VisualTree = searchControl},
                    EditWidth = 200
                };
                
                // The middle link of the search chain: the bar item's value and the tree list's
                // SearchString follow each other both ways.
                item.SetBinding(BarEditItem.EditValueProperty, new Binding("SearchString") { Source=TreeListView1,  Mode=BindingMode.TwoWay});

                editorToolBar.Items.Add(item);
            }

            {
                // Status item showing the view model's ConnectionState, one way.
                BarStatusItem statusItem = new BarStatusItem(Visibility.Hidden);
                statusItem.Alignment = BarItemAlignment.Right;
                statusItem.Margin = new Thickness(5);
                statusItem.SetBinding(BarItem.ContentProperty, new Binding("ConnectionState") {Mode = BindingMode.OneWay});
                editorToolBar.Items.Add(statusItem);
            }

            return editorToolBar;
        }

        private void UploadBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Header clicks never sort, so rows stay in list order and row numbers keep matching
        /// positions.
        /// </summary>
        private void TreeListView1_ColumnHeaderClick(object sender, ColumnHeaderClickEventArgs e)
        {
            e.AllowSorting = false;
            e.Handled = true;
        }
        
        /// <summary>
        /// Alt+Shift+C and Alt+Shift+U ask the view model for "CommentOutRows" and "UncommentRows".
        /// Keys values are Win32 virtual-key codes, and GetHashCode of an enum gives that number,
        /// so they can be compared with the converted key. Escape clears the selection.
        /// </summary>
        private void LiveViewView_KeyDown(object sender, KeyEventArgs e) {
            bool altPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            bool shiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            // Alt turns key presses into Key.System; the real key is then in SystemKey.
            int key = KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);

            if (altPressed & shiftPressed) {
                if (key == System.Windows.Forms.Keys.C.GetHashCode()) // user pressed ALT-SHIFT-C
                    this.ViewModel?.NotifyPropertyChanged("CommentOutRows");
                if (key == System.Windows.Forms.Keys.U.GetHashCode()) // user pressed ALT-SHIFT-U
                    this.ViewModel?.NotifyPropertyChanged("UncommentRows");
            }
            
            if (e.Key == Key.Escape)
                GridListView.SelectedItems.Clear();
        }
        
        /// <summary>
        /// Key handling on the grid: keys accepted by KeyHelper.HandleKeyDownWPF go to the model as
        /// virtual keys with modifier flags. Otherwise Ctrl+Space or Ctrl+J opens completion,
        /// Ctrl+R re-resolves the watches, Alt+Enter opens properties, and "." without modifiers
        /// opens completion on the current cell value.
        /// </summary>
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            this.ViewModel?.OnMouseOrKeyDown();
            bool controlPressed = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool shiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            bool altPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            bool handeled = Solnolia.Common.KeyHelper.HandleKeyDownWPF(e);
            if (handeled) {
                if (e.Key == Key.System)
                    this.ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.SystemKey), altPressed, shiftPressed, controlPressed);
                else
                    this.ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.Key), altPressed, shiftPressed, controlPressed);
                e.Handled = true;
            } else {
                if (!(sender is GridControl grid)) return;
                LiveViewCtxtMenuViewModel viewModel = this.ViewModel?.LiveViewCtxtMenuViewModel;
                //refreshResolving all actual watched items in control-space
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (e.Key == Key.Space || e.Key == Key.J)
                    {
                        // The old popup is closed and the new one built after this key event has
                        // been processed.
                        Action work = () =>
                        {
                            if (_completionWindow != null)
                                _completionWindow.Close();
                            this.ShowIntellisense(this.GridListView.View.ActiveEditor?.EditValue?.ToString());
                        };
                        this.Dispatcher.BeginInvoke(work);
                        e.Handled = true;
                    }

                    if (e.Key == Key.R)
                    {
                        viewModel?.RefreshResolving();
                    }
                }
                // info-dialog on alt+enter
                else if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
                {
                    if (e.Key == Key.Return)
                    {
                        viewModel?.Properties();
                    }
                }
                else if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                }
                else
                {
                    if (e.Key == Key.OemPeriod)
                    {
                        Action work = () => { ShowIntellisense(this.GridListView.CurrentCellValue.ToString()); };
                        this.Dispatcher.BeginInvoke(work);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the physical key state, not the key of the current event, so a navigation key
        /// still held counts too.
        /// </summary>
        private bool NavigationKeysPressed()
        {
            return Keyboard.IsKeyDown(Key.Right) || Keyboard.IsKeyDown(Key.Tab) || 
                   Keyboard.IsKeyDown(Key.OemBackTab) || Keyboard.IsKeyDown(Key.Left) ||
                   Keyboard.IsKeyDown(Key.Up) || Keyboard.IsKeyDown(Key.Down);
        }

        /// <summary>
        /// Main key routing for the grid, in order: input lock, read-only Value cells, keys handled
        /// by the model, Return, plus, minus, Left/Right, Escape and other keys, then navigation,
        /// Value-column rules, Ctrl shortcuts and Delete. Most branches end with return or
        /// e.Handled, so a key usually takes one path; the completion edit control sees any key
        /// that reaches the end.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // This handling to inhibit value editing when the system is started but not ready until isReady goes true
            if (_viewModel._model.Settings.LockInput && !NavigationKeysPressed()) {
                e.Handled = true;
                return;
            }
            
            if (e.Key == Key.Escape)
                GridListView.SelectedItems.Clear();

            var grid = sender as GridControl;
            // Ctrl+Alt+V is read from the left Ctrl and left Alt keys only.
            bool clipboardPasteString = Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt) && Keyboard.IsKeyDown(Key.V);
            bool isChangeValueWithDialog = this.ViewModel != null && this.ViewModel.IsChangeValueWithDialog;
            // The Value cell accepts typing only when the model is online and the watch is not
            // complex, unless it is an enum, or a resolved timer. Otherwise only navigation keys
            // and keys with left Ctrl, left Alt or V held pass through.
            if (CurrentFieldName == "Value" && (!this.ViewModel._model.Online || (grid != null && grid.CurrentItem is ObservableWatch owCheck && 
                                                                                  owCheck.ResolvedVar != null && owCheck.ResolvedVar.IsComplex && !owCheck.ResolvedVar.IsEnumVar && (!owCheck.Resolved || !owCheck.ResolvedVar.IsTimer)))) {
                if (!clipboardPasteString && !NavigationKeysPressed() && 
                    !Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.LeftAlt) && !Keyboard.IsKeyDown(Key.V))
                    e.Handled = true;
                return;
            }
            
            this.ViewModel?.OnMouseOrKeyDown();

            bool bCtrl = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool bShift = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            bool bAlt = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            // For a key the model takes, Shift+Tab returns before the model sees it; Escape also
            // closes the completion popup and carries on; any other key is marked handled and
            // routing stops.
            bool handeled = Solnolia.Common.KeyHelper.HandleKeyDownWPF(e);

            if (handeled) 
            {
                if (bShift && e.Key == Key.Tab)
                    return;
                if (e.Key == Key.System)
                    this.ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.SystemKey), bAlt, bShift, bCtrl);
                else
                    this.ViewModel?._model.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.Key), bAlt, bShift, bCtrl);
                
                if (e.Key == Key.Escape) {
                    _completionWindow?.Close();
                    e.Handled = true;
                } else {
                    e.Handled = true;
                    return;
                }
            }

            if (grid != null)
            {
                // Row-number clicks and keys report the current row to the view model right away.
                if (CurrentFieldName == "Row")
                {
                    Action work = () => { this.ViewModel?.SetCurrentItem(grid.CurrentItem); };
                    Dispatcher.Invoke(work);
                }
                ObservableWatch ow = (ObservableWatch) grid.CurrentItem;
                if (Keyboard.IsKeyDown(Key.Return))
                {
                    // Return in "Value" writes the editor text unless values go through a dialog,
                    // or the row is an enum variable whose editor has a selection; OnPreviewKeyUp
                    // uses the same test.
                    if (CurrentFieldName == "Value")
                    {
                        bool writeValue;
                        if (this.ViewModel == null)
                            writeValue = true;
                        else if (this.ViewModel.IsChangeValueWithDialog)
                            writeValue = false;
                        else if (ow != null && ow.ResolvedVar != null && ow.ResolvedVar.IsEnumVar && TreeListView1.ActiveEditor is TextEdit enumEditor)
                            writeValue = enumEditor.SelectionLength == 0;
                        else
                            writeValue = true;
                        if (writeValue) 
                        {
                            var activeEditor = TreeListView1.ActiveEditor as TextEdit;
                            if (activeEditor != null)
                                ow?.WriteValue(activeEditor.Text == null ? "" : activeEditor.Text.TrimStart('\'').TrimEnd('\''), out _, out _, 0, -1);
                            if (ow != null) ow.EditValue = false;

                            // check if a key is pressed -> focus on next valid line
                            if (Solnolia.Common.RegistryHelper.GetTypedValue<bool>("Editor", "SetupChangeToNextValue", false))
                            {
                                e.Handled = true; // important, because otherwise the systems inserts an additional linefeed into the name-edit
                                int count;
                                object tmpCurrentItem = GridListView.CurrentItem;
                                for (count = 0; count < 10000; count++)
                                {
                                    TreeListView1.MoveNextRow();
                                    GridListView.SelectedItem = GridListView.CurrentItem;
                                    ObservableWatch ow0 = GridListView.SelectedItem as ObservableWatch;
                                    if (ow0 != null)
                                    {
                                        if (ow0.Resolved)
                                        {
                                            TreeListView1.ShowEditor(true);
                                            break;
                                        }
                                    }
                                }
                                if (count >= 10000)
                                {
                                    GridListView.CurrentItem = tmpCurrentItem;
                                    GridListView.SelectedItem = tmpCurrentItem;
                                    TreeListView1.ShowEditor(true);
                                }
                            }
                            // The editor is reopened after the key has been processed, so the
                            // Value cell stays editable.
                            Action work1 = () => {
                                TreeListView1.ShowEditor(true);
                            };
                            this.Dispatcher.BeginInvoke(work1);
                            return;
                        }
                        ((LiveViewViewModel) DataContext).ChangeValueWithDialog(ow);
                        Action work0 = () => TreeListView1.ShowEditor(true);
                        Dispatcher.Invoke(work0);
                        e.Handled = true;
                    } else if (grid.CurrentColumn.FieldName == "Name") {
                        if (grid.CurrentItem is ObservableWatch ow0) {
                            if (ow0.Variable.HierarchyData != null && ow0.Variable.HierarchyData.HierarchyState != HierarchyState.invisible) {
                                ExpandCollapseCommand ecc = new ExpandCollapseCommand(this, -1);
                                ecc.ExecuteDo();
                                this.ViewModel?.UndoRedo.AddCommand(ecc);
                                e.Handled = true;
                            } else {
                                if (Equals(grid.CurrentItem, this.ViewModel?.Watches[this.ViewModel.Watches.Count - 1])) {
                                    this.ViewModel?.Watches.Add(new ObservableWatch(ObservableWatch.CreateNewGridRowId(), new Watch(), this.ViewModel._model,
                                        ViewModel, Thread.CurrentThread));
                                    TreeListView1.MoveNextRow();
                                    GridListView.SelectedItem = GridListView.CurrentItem;
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (Keyboard.IsKeyDown(Key.OemPlus) || Keyboard.IsKeyDown(Key.Add))
                {
                    if (CurrentFieldName == "Value" && this.ViewModel != null && this.ViewModel.IsChangeValueWithDialog) {
                        e.Handled = true;
                        return;
                    }
                    if (CurrentFieldName == "Name" && !bCtrl && (!(grid.CurrentItem is ObservableWatch owName) || !int.TryParse(owName.Name, out _))) return;
                    ObservableWatch owp = GridListView.CurrentItem as ObservableWatch;
                    bool owp_is_bool = owp != null && owp.IsBool;
                    
                    if (this.ViewModel == null || !this.ViewModel.OnPlusPressed(grid.CurrentItem, e, CurrentFieldName, bShift || owp_is_bool , bCtrl))
                        return;
                    if (CurrentFieldName == "Value" || CurrentFieldName == "Name" )
                    {
                        TextEdit textEdit = (TextEdit) GridListView.View.ActiveEditor;
                        if (textEdit != null && GridListView.CurrentCellValue != null) {
                            // After a plain plus the editor text is reloaded from the cell with
                            // '-' and '+' removed, for example "-5" shows "5"; with Shift or Ctrl
                            // it is reloaded unchanged.
                            if (!bShift && !bCtrl) {
                                textEdit.Text = GridListView.CurrentCellValue.ToString().Replace("-", "");
                                textEdit.Text = textEdit.Text.Replace("+", "");
                                e.Handled = true;
                            }
                            else
                                textEdit.Text = GridListView.CurrentCellValue.ToString();
                            object currentItem = grid.CurrentItem;
                            ObservableWatch ow0 = currentItem as ObservableWatch;
                            // For a resolved watch with a selected bit, the same digit is selected
                            // again, at index BitWidth + 1 - BinEditBitNo.
                            if (ow0 != null && ow0.Resolved && ow0.BinEditBitNo != -1) {
                                Action work1 = () => textEdit.Select(ow0.ResolvedVar.BitWidth + 1 - ow0.BinEditBitNo, 1);
                                Dispatcher.Invoke(work1);
                            }
                        }
                    }
                    else {
                        // Plus in another column only refreshes the grid.
                        RefreshData();
                    }
                }
                else if (Keyboard.IsKeyDown(Key.OemMinus) || Keyboard.IsKeyDown(Key.Subtract))
                {
                    if (CurrentFieldName == "Value" && this.ViewModel != null && this.ViewModel.IsChangeValueWithDialog) {
                        e.Handled = true;
                        return;
                    }
                    ObservableWatch ow0 = grid.CurrentItem as ObservableWatch;
                    var owm_is_bool = ow0 != null && ow0.IsBool;
                    if (this.ViewModel == null || !this.ViewModel.OnMinusPressed(grid.CurrentItem, e, CurrentFieldName, bShift || owm_is_bool, bCtrl)) return;
                    if (CurrentFieldName == "Name" && !bCtrl && (!(grid.CurrentItem is ObservableWatch owName) || !int.TryParse(owName.Name, out _))) return;
                    if (CurrentFieldName == "Value" || CurrentFieldName == "Name" )
                    {
                        TextEdit textEdit = (TextEdit) GridListView.View.ActiveEditor;
                        if (textEdit != null && GridListView.CurrentCellValue != null) {
                            // A plain minus on a non-bool value is left unhandled so the '-'
                            // reaches the editor as typed, with the watch marked as being edited;
                            // on a bool the key is swallowed.
                            if (!bShift && !bCtrl) {
                                e.Handled = owm_is_bool;
                                if (grid.CurrentItem is ObservableWatch owEdit && !owm_is_bool) {
                                      owEdit.EditValue = true;
                                }
                                return;
                            }
                            else
                                textEdit.Text = GridListView.CurrentCellValue.ToString();
                            object currentItem = grid.CurrentItem;
                            ObservableWatch owSel = currentItem as ObservableWatch;
                            if (owSel != null && owSel.Resolved && owSel.BinEditBitNo != -1) {
                                Action work1 = () => textEdit.Select(owSel.ResolvedVar.BitWidth + 1 - owSel.BinEditBitNo, 1);
                                Dispatcher.Invoke(work1);
                            }
                        }
                    }
                    else {
                        RefreshData();
                    }
                }
                else if ((Keyboard.IsKeyDown(Key.Right) || Keyboard.IsKeyDown(Key.Left)) && grid.CurrentColumn.FieldName == "Value")
                {
                    ObservableWatch ow0 = grid.CurrentItem as ObservableWatch;
                    TextEdit textEdit;
                    if (ow0 != null && ((textEdit = TreeListView1.ActiveEditor as TextEdit) != null) && 
                        ((textEdit.CaretIndex == 0 && Keyboard.IsKeyDown(Key.Left)) ||
                        (textEdit.CaretIndex == textEdit.Text.Length && Keyboard.IsKeyDown(Key.Right)))) {
                        ow0.EditValue = false;
                        return;
                    }
                    LiveViewViewModel lvvm = (LiveViewViewModel) DataContext;
                    if (lvvm != null && !lvvm.OnRightLeftPressed(grid.CurrentItem, Keyboard.IsKeyDown(Key.Left), false)) {
                        e.Handled = true;
                        return;
                    }
                }
                else if (Keyboard.IsKeyDown(Key.Escape))
                {
                    if (grid.CurrentItem is ObservableWatch owEsc) {
                        Action work0 = () => owEsc.EditValue = false;
                        Dispatcher.Invoke(work0);
                        Action work1 = () => GridListView.View.ShowEditor();
                        System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(work1);
                    }
                    return;
                }
                else {
                    ObservableWatch ow0 = grid.CurrentItem as ObservableWatch;
                    if (ow0 != null && grid.CurrentColumn != null && grid.CurrentColumn.FieldName == "Value" && !bShift && !bCtrl && 
                        (!isChangeValueWithDialog || clipboardPasteString))
                        ow0.EditValue = true;
                }

                // Horizontal navigation resets horizontal scroll and ends routing. Left is held
                // back in the first three columns when the caret is at 0. Right in the first
                // column jumps straight to the column at visible index 1.
                if (Keyboard.IsKeyDown(Key.Right) || Keyboard.IsKeyDown(Key.Tab) || Keyboard.IsKeyDown(Key.OemBackTab) || Keyboard.IsKeyDown(Key.Left)) {
                    Action work0 = () => {
                        _scrollViewer?.ScrollToHorizontalOffset(0);
                    };
                    this.Dispatcher.Invoke(work0);
                    if (GridListView.CurrentColumn.ActualVisibleIndex < 3 && Keyboard.IsKeyDown(Key.Left))
                    {
                        TextEdit textEdit = TreeListView1.ActiveEditor as TextEdit;
                        if (textEdit != null && textEdit.CaretIndex == 0)
                            e.Handled = true;                           
                    }
                    if (GridListView.CurrentColumn.ActualVisibleIndex < 1 && Keyboard.IsKeyDown(Key.Right))
                    {
                        var nextColumn = GridListView.Columns.FirstOrDefault(c => c.ActualVisibleIndex == 1);
                        if (nextColumn != null)
                            GridListView.CurrentColumn = nextColumn;
                        e.Handled = true;
                    }
                    return;
                } else if (grid.CurrentColumn != null && grid.CurrentColumn.FieldName == "Value") {
                    // In dialog mode the Value cell takes no typing: Up, Down and Tab report the
                    // move to the view model, and every key other than left/right, left Ctrl, left
                    // Alt or V is swallowed.
                    if (this.ViewModel != null && this.ViewModel.IsChangeValueWithDialog) {
                        if (Keyboard.IsKeyDown(Key.Up) ||
                            Keyboard.IsKeyDown(Key.Down) ||
                            Keyboard.IsKeyDown(Key.Tab)) 
                        {
                            Action work = () => {
                                LiveViewViewModel lvvm = (LiveViewViewModel) DataContext;
                                if (lvvm != null)
                                    lvvm.OnRightLeftPressed(grid.CurrentItem, Keyboard.IsKeyDown(Key.Left), true);
                            };
                            Dispatcher.CurrentDispatcher.Invoke(work);
                        } else if (!Keyboard.IsKeyDown(Key.Left) && !Keyboard.IsKeyDown(Key.Right) &&
                                   !Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.LeftAlt) && !Keyboard.IsKeyDown(Key.V)) {
                            e.Handled = true;
                            return;
                        }
                    } else {
                        // Plus or minus that reaches this point: with Shift or Ctrl, the cell text
                        // is restored and editing ends; minus on a non-bool is passed through to
                        // the editor.
                        if (Keyboard.IsKeyDown(Key.OemPlus) || Keyboard.IsKeyDown(Key.OemMinus) ||
                            Keyboard.IsKeyDown(Key.Add) || Keyboard.IsKeyDown(Key.Subtract)) {
                            Action work = () => {
                                ObservableWatch owPm = (ObservableWatch) grid.CurrentItem;
                                if (owPm != null) {
                                    TextEdit textEdit = (TextEdit) TreeListView1.ActiveEditor;
                                    if (textEdit != null) {
                                        if (bShift | bCtrl) {
                                            if (GridListView.CurrentCellValue != null)
                                                textEdit.Text = GridListView.CurrentCellValue.ToString();
                                            owPm.EditValue = false;
                                        } else {
                                            if ((Keyboard.IsKeyDown(Key.OemMinus) || Keyboard.IsKeyDown(Key.Subtract)) &&
                                                 !owPm.IsBool) {
                                                e.Handled = false;
                                                return;
                                            }
                                        }
                                    }
                                }
                                e.Handled = true;
                            };
                            this.Dispatcher.Invoke(work);
                            return;
                        }
                        ObservableWatch ow0 = (ObservableWatch) grid.CurrentItem;
                        // navigate through control with a mouse left click or LeftMouse pressed + move, this allows to enter new values into the line
                        // and let the line still twith currentLine.
                        if (Keyboard.IsKeyDown(Key.Up) || Keyboard.IsKeyDown(Key.Down) || Keyboard.IsKeyDown(Key.Tab) || Keyboard.IsKeyDown(Key.Left) ||
                            Keyboard.IsKeyDown(Key.Right)) {
                            ow0.EditValue = false;
                        }
                    }
                }
                // Ctrl shortcuts: X cuts and clears contents, C copies, V pastes (Ctrl+Alt+V
                // inserts a variable row as an undo step), A selects all, F opens the search, Z
                // and Y undo and redo.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {
                    // cut
                    if (e.Key == Key.X) {
                        Cut();
                        LiveViewCtxtMenuViewModel viewModel = this.ViewModel?.LiveViewCtxtMenuViewModel;
                        viewModel.ClearContents();
                        GridListView.View.HideEditor();
                        Action work = () => { GridListView.UnselectAll(); };
                        Dispatcher.Invoke(work);
                        Action work1 = () => { GridListView.SelectedItem = GridListView.CurrentItem; };
                        Dispatcher.Invoke(work1);
                        e.Handled = true;
                    }
                    // copy
                    else if (e.Key == Key.C) {
                        Copy();
                    }
                    else if (e.Key == Key.V) {
                        // No paste happens while the favorites filter is active.
                        if (!this.ViewModel._model.IsFavoriteFilterActive) {
                            if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt)) {
                                InsertVariableCommand ivc = new InsertVariableCommand(this);
                                ivc.ExecuteDo();
                                this.ViewModel?.UndoRedo.AddCommand(ivc);
                                e.Handled = true;
                            } else {
                                // Paste text from clipboard
                                string text = Clipboard.ContainsText(TextDataFormat.Text) ? Clipboard.GetText(TextDataFormat.Text) : string.Empty;
                                // The paste target is decided the same way as in GetPasteTarget; a
                                // paste onto the row-number column first makes room with
                                // InsertRowsToBePasted.
                                PasteTarget pasteTarget = PasteTargetResolver.Resolve(text, CurrentFieldName);
                                if (pasteTarget == PasteTarget.Blocked) {
                                    e.Handled = true;
                                } else {
                                    if (pasteTarget == PasteTarget.RowNumberColumn) 
                                        InsertRowsToBePasted();
                                    TreeListView1.PasteMode = PasteMode.Rows;
                                    TreeListView1.OnPaste();
                                    RefreshData();
                                    Action work0 = () => GridListView.UnselectAll();
                                    Dispatcher.Invoke(work0);
                                    Action work1 = () => {
                                        GridListView.SelectedItem = grid.CurrentItem;
                                    };
                                    Dispatcher.Invoke(work1);
                                    Action work2 = () => SetFocusToEditor();
                                    Dispatcher.Invoke(work2);
                                }
                            }
                        }
                    }
                    // select all
                    else if (e.Key == Key.A) {
                        SelectAll();
                    }
                    // search
                    else if (e.Key == Key.F) {
                        ShowSearchPanel();
                        e.Handled = true;
                    }
                    // undo
                    else if (e.Key == Key.Z) {
                        this.ViewModel?.UndoRedo.Undo(false);
                        RefreshData();
                        e.Handled = true;
                        SetFocusToEditor();
                    }
                    // redo
                    else if (e.Key == Key.Y) {
                        this.ViewModel?.UndoRedo.Redo(false);
                        RefreshData();
                        e.Handled = true;
                        SetFocusToEditor();
                    }
                } // From ctrl+x
                else if (e.Key == Key.Delete)
                {
                    // Shift+Delete clears cells. Plain Delete clears the selected rows' contents
                    // only outside "Name", "Comment" and "Value", so in those columns the key
                    // reaches the editor.
                    if (bShift)
                    { // Clear cells
                        LiveViewCtxtMenuViewModel viewModel = this.ViewModel?.LiveViewCtxtMenuViewModel;
                        viewModel.ClearCells();
                        e.Handled = true;
                    } 
                    else if (CurrentFieldName != "Name" && CurrentFieldName != "Comment")
                    {
                        if (GridListView.SelectedItems.Count > 0 && CurrentFieldName != "Value") {
                            LiveViewCtxtMenuViewModel viewModel = this.ViewModel?.LiveViewCtxtMenuViewModel;
                            viewModel.ClearContents();
                            GridListView.View.HideEditor();
                            GridListView.UnselectAll();
                            GridListView.SelectedItem = GridListView.CurrentItem;
                            e.Handled = true;
                        }
                    }
                }
            }
            // The completion edit control gets the editor's current text and then the key, so its
            // popup can follow the typing.
            if (_completionEditControl != null)
                _completionEditControl.CurrentContent = GridListView.View.ActiveEditor != null ? GridListView.View.ActiveEditor.DisplayText : "";
            _completionEditControl?.OnPreviewKeyDown(sender, e);
        }

        /// <summary>
        /// After a key is released, ends value editing when the key moved away from the cell.
        /// Direct-edit mode follows the same rule as writeValue in OnPreviewKeyDown.
        /// </summary>
        private void OnPreviewKeyUp(object sender, KeyEventArgs e) {
            ObservableWatch currentItem = null;
            if (sender is GridControl grid) {
                currentItem = (ObservableWatch) grid.CurrentItem;
            }

            bool directEdit;
            if (this.ViewModel == null)
                directEdit = true;
            else if (this.ViewModel.IsChangeValueWithDialog)
                directEdit = false;
            else if (currentItem != null && currentItem.ResolvedVar != null && currentItem.ResolvedVar.IsEnumVar &&
                     TreeListView1.ActiveEditor is TextEdit enumEditor)
                directEdit = enumEditor.SelectionLength == 0;
            else
                directEdit = true;
            if (directEdit) {
                // In direct-edit mode, Return, or an arrow or Tab key outside the Value column,
                // closes editing through HideEditor and clears the view model's edit flag; Return
                // also selects the current row.
                if ((CurrentFieldName != "Value" || e.Key == Key.Escape) &&
                    (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Tab) ||
                    e.Key == Key.Return) {
                    if (e.Key == Key.Return)
                        GridListView.SelectedItem = GridListView.CurrentItem;
                    HideEditor();
                    if (this.ViewModel.CurrentObservableWatch != null)
                        this.ViewModel.CurrentObservableWatch.EditValue = false;
                }
            } else {
                // In dialog mode the completion control sees the key first, and Up, Down or Tab
                // end the edit.
                _completionEditControl?.OnPreviewKeyUp(sender, e);
                if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Tab) {
                    HideEditor();
                    if (this.ViewModel.CurrentObservableWatch != null)
                        this.ViewModel.CurrentObservableWatch.EditValue = false;
                }                
            }
        }

        /// <summary>
        /// Opens the current cell's editor without selecting all of its text and focuses it, unless
        /// focus is already inside. A non-binary Value cell is left alone.
        /// </summary>
        public void SetFocusToEditor() {
            ObservableWatch ow = (ObservableWatch) GridListView.CurrentItem;
            if (CurrentFieldName == "Value" && ow != null && !(ow.ValueFormat == ValueFormatType.Binary)) return;
            Action work0 = () => GridListView.View.ShowEditor(false);
            Dispatcher.Invoke(work0);
            Action work1 = () => {
                if (TreeListView1.ActiveEditor != null) {
                    if (!TreeListView1.ActiveEditor.IsKeyboardFocusWithin)
                        TreeListView1.ActiveEditor.Focus();
                }
            };
            Dispatcher.Invoke(work1);
        }

        /// <summary>
        /// True when the row-number column is current; used by the command classes.
        /// </summary>
        internal bool IsRowNumberColumn() {
            return CurrentFieldName == "Row";
        }

        /// <summary>
        /// Makes the "Row" column current if the grid has one; otherwise does nothing.
        /// </summary>
        internal void SetCurrentColumnToRowNumber() {
            GridColumn c = GridListView.Columns["Row"];
            if (c != null) 
                GridListView.CurrentColumn = c;
        }

        /// <summary>
        /// Inserts empty rows to be pasted at the beginning of the paste-operation
        /// Only valid when a row-header is selected
        /// </summary>
        private void InsertRowsToBePasted() {
            // Rows are inserted one by one at the current row's index, each as its own undoable
            // command. Example: pasting three rows at index 5 runs three inserts at 5, then the
            // row now at index 5 is made current and selected.
            SetCurrentColumnToRowNumber();
            ObservableWatches observableWatches = this.ViewModel?._observableWatches;
            if (!(GridListView.CurrentItem is ObservableWatch owStart) || observableWatches == null) return;
            int currentIndex = observableWatches.IndexOf(owStart);
            int rowCountToBePasted = TreeListView1.GetRowCountToBePasted();
            // If the current row is not in the list, or nothing is to be pasted, nothing is
            // inserted.
            if (currentIndex < 0 || rowCountToBePasted <= 0) return;
            for (int i = 0; i < rowCountToBePasted; i++) {
                InsertVariableCommand ivc = new InsertVariableCommand(this, currentIndex);
                ivc.ExecuteDo();
                this.ViewModel.UndoRedo.AddCommand(ivc);
            }
            // One change notification after all inserts rather than one per row.
            observableWatches.NotifyItemsChanged();
            RefreshData();
            GridListView.CurrentItem = observableWatches[currentIndex];
            GridListView.SelectedItem = observableWatches[currentIndex];
            SetCurrentColumnToRowNumber();
        }
        
        /// <summary>
        /// Based on the value inserted into clipboard, we can determine whether the cells or the full rows should be inserted.
        /// </summary>
        /// <returns>PasteTarget</returns>
        private PasteTarget GetPasteTarget() {
            // With no text on the clipboard an empty string is resolved.
            string text = Clipboard.ContainsText(TextDataFormat.Text) ? Clipboard.GetText(TextDataFormat.Text) : string.Empty;
            PasteTarget pasteTarget = PasteTargetResolver.Resolve(text, CurrentFieldName);
            return pasteTarget;
        }

        /// <summary>
        /// Reads false and ignores writes while there is no view model or watch list.
        /// </summary>
        internal bool LockWatchNotifications {
            get => this.ViewModel?._observableWatches?.LockNotifications ?? false;
            set {
                if (this.ViewModel?._observableWatches != null)
                    this.ViewModel._observableWatches.LockNotifications = value;
            }
        }
        
        /// <summary>
        /// In a non-binary Value cell, closes the editor. Anywhere else, the editor is reopened
        /// later without selecting all its text, and a given caretPos puts the caret there with
        /// nothing selected. Example: caretPos 3 puts the caret after the third character.
        /// </summary>
        internal void HideEditor(int caretPos = -1) {
            ObservableWatch ow = (ObservableWatch) GridListView.CurrentItem;
            if (GridListView.CurrentColumn != null && CurrentFieldName == "Value" && ow != null &&
                !(ow.ValueFormat == ValueFormatType.Binary))
                GridListView.View.HideEditor();
            else {
                Action work = () => {
                    GridListView.View.ShowEditor(false);
                    TextEdit tb = GridListView.View.ActiveEditor as TextEdit;
                    if (tb != null && caretPos != -1) {
                        tb.SelectionStart = caretPos;
                        tb.SelectionLength = 0;
                    }
                };
                this.Dispatcher.BeginInvoke(work);
            }
        }

        /// <summary>
        /// Refreshes the grid with InhibitNodeExpanded set, so expand and collapse events raised by
        /// the refresh do not create undo steps.
        /// </summary>
        internal void RefreshData()
        {
            InhibitNodeExpanded = true;
            GridListView.RefreshData();
            InhibitNodeExpanded = false;
        }
        
        /// <summary>
        /// Computes the 1-based first and last visible rows from the scroll offset, viewport height
        /// and row height, then marks each watch visible or not. With visibleOnly false, collapsed
        /// children are walked too, so they are marked invisible.
        /// </summary>
        internal void CalculateFirstAndLastVisibleRow(bool visibleOnly = true) {
            double height = ViewModel.HeightScrollViewer;
            double rowHeight = TreeListView1.RowMinHeight;
            double offset = _currentOffset;

            // Example: offset 12.3 gives (int)12.8 + 1 = 13; with height 400 and row height 20 the
            // last row is 13 + 20 - 1 = 32.
            _firstVisibleRow = Math.Max(1, (int) (offset + 0.5) + 1); // 0.5 needed to get top head line
            _lastVisibleRow = (height.IsNaN() ? 0 : (_firstVisibleRow + (int) (height / rowHeight) - 1));

            TreeListNodeIterator iterator = new TreeListNodeIterator(TreeListView1.Nodes, visibleOnly);
            List<TreeListNode> nl = iterator.ToList();
            int visibleIndex = -1;
            foreach (TreeListNode treeListNode in nl) {
                ObservableWatch ow = (ObservableWatch) treeListNode.Content;
                if (ow == null) 
                    continue;
                bool oldVisibleState = ow.Visible;
                // Nodes without a visible index are numbered one after the previous node, so
                // numbering continues through hidden rows.
                if (treeListNode.VisibleIndex >= 0) 
                    visibleIndex = treeListNode.VisibleIndex;
                else
                    visibleIndex++;
                
                // Inside the visible range a row takes the node's own visibility; outside it, it
                // is invisible.
                if (!(visibleIndex + 1 < _firstVisibleRow || visibleIndex + 1 > _lastVisibleRow)) {
                    ow.Visible = treeListNode.IsVisible;
                }
                else ow.Visible = false;
                
                // Only rows whose visibility changed are touched. When online, a resolved watch is
                // re-resolved if it is a property, a local variable that is not a struct, array,
                // object or interface, or has the pointer-or-property flag; then the row is
                // refreshed.
                if (ow.Visible != oldVisibleState) {
                    if (this.ViewModel._model.Online) {
                        if (ow.Resolved && 
                            (ow.ResolvedVar.IsProperty || 
                             (ow.ResolvedVar.IsLocalVar) && 
                              !ow.ResolvedVar.IsStruct && 
                              (!ow.ResolvedVar.IsArray && 
                               !ow.ResolvedVar.IsObject && 
                               !ow.ResolvedVar.IsInterface)||
                            ow.ResolvedVar._bHasPointerOrProperty))
                            ow.Resolve();
                    }
                    ow.RefreshUpdateItem();
                }
            }
            // After all rows are marked, the view model updates the value bindings once.
            this.ViewModel.UpdateWatchesValuesBindings();
        }

        /// <summary>
        /// Appends text to the active editor's displayed text, or to the current watch's Name when
        /// no editor is open; used by completion.
        /// </summary>
        public void AppendCurrentCellValue(string text)
        {
            GridListView.SelectedItem = GridListView.CurrentItem;
            if (GridListView.View.ActiveEditor != null)
                GridListView.View.ActiveEditor.EditValue = GridListView.View.ActiveEditor.DisplayText + text;
            else {
                ObservableWatch ow = GridListView.CurrentItem as ObservableWatch;
                if (ow != null) 
                    ow.Name += text;
            }
        }

        /// <summary>
        /// Replaces the part of Name after its last dot and keeps the path before it. Example: Name
        /// "motor.sp" with text "speed" becomes "motor.speed"; a Name without a dot is replaced by
        /// the text.
        /// </summary>
        public void ReplaceCurrentCellValue(string text)
        {
            if (GridListView.CurrentItem is ObservableWatch ow) {
                int pos = ow.Name?.LastIndexOf('.') ?? -1;
                if (pos > -1) {
                    string prefix = ow.Name.Substring(0, pos + 1);
                    if (GridListView.View.ActiveEditor != null)
                        GridListView.View.ActiveEditor.EditValue = prefix + text;
                    else ow.Name = prefix + text;
                }
                else {
                    if (GridListView.View.ActiveEditor != null)
                        GridListView.View.ActiveEditor.EditValue = text;
                    else ow.Name = text;
                }
            }
        }

        /// <summary>
        /// Fills the unbound row-number column with the 1-based row handle: handle 0 shows "1".
        /// </summary>
        public void GridCustomUnboundColumnData(object sender, TreeListUnboundColumnDataEventArgs e)
        {
            if (e.IsGetData) {
                e.Value = (e.Node.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// Changes display text only for the column whose ToString() is "Row", using the row's own
        /// ToString(); other columns keep their text.
        /// </summary>
        public void CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (!e.Column.ToString().Equals("Row"))
                return;
            e.DisplayText = e.Row.ToString();
        }
    }
}
