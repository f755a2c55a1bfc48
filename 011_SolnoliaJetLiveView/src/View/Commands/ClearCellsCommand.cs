/*
 * Undo/redo commands for the live view grid of watches. Each one records what it needs when it is
 * built: the selected watches, their names, comments and row indexes, or a row handle. ExecuteDo
 * and ExecuteUndo then replay those records against the view model's _observableWatches collection
 * or the tree list, and most of them finish with RefreshData. InsertVariableCommand reuses a
 * ClearCellsCommand built at the same moment to take its insert back out. The two row-tracking
 * commands raise an Inhibit flag on LiveViewView around their changes to the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Solnolia.Common;
using Solnolia.Common.UndoRedo;
using Solnolia.JetLiveView.ViewModel;

namespace Solnolia.JetLiveView.View.Commands
{
    /// <summary>
    /// Removes watches from the list and can put them back. The watches to restore are the captured
    /// objects themselves, not copies.
    /// </summary>
    class ClearCellsCommand : IUndoRedoCommand
    {
        private LiveViewView _liveViewView;
        /// <summary>
        /// When a watch is passed in, this holds only that watch; otherwise it holds the grid's
        /// selected watches at construction time.
        /// </summary>
        private readonly List<ObservableWatch> _selectedObservableWatches;
        private readonly int _firstSelectedRowIdx;
        /// <summary>
        /// Parallel to _selectedObservableWatches. Entry i holds the name of watch i, because
        /// ExecuteDo blanks each name before removing it.
        /// </summary>
        private readonly List<string> _rememberedNames = new List<string>();
        /// <summary>
        /// Parallel to _selectedObservableWatches. Entry i is the position of watch i in the full
        /// list before any removal; IndexOf gives -1 for a watch that is not in the list.
        /// </summary>
        private readonly List<int> _selectedRowIdxs = new List<int>();

        public ClearCellsCommand(LiveViewView liveViewView, ObservableWatch? oWatchToDelete = null)
        {
            _liveViewView = liveViewView;
            if (oWatchToDelete != null)
            {
                _selectedObservableWatches = new List<ObservableWatch>();
                _selectedObservableWatches.Add(oWatchToDelete);
            }
            else
                _selectedObservableWatches = _liveViewView.GridListView.SelectedItems.OfType<ObservableWatch>().ToList();

            // ToList takes a snapshot, so the indexes match the list as it stands now.
            var allWatches = ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.ToList();
            foreach (var selectedWatch in _selectedObservableWatches)
            {
                _rememberedNames.Add(selectedWatch.Name);
                _selectedRowIdxs.Add(allWatches.IndexOf(selectedWatch));
            }

            // The index is counted up until a watch equals the grid's SelectedItem. If none
            // matches, it ends at the last index.
            _firstSelectedRowIdx = -1;
            foreach (var watch in ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.ToList())
            {
                _firstSelectedRowIdx++;
                if (watch.Equals(_liveViewView.GridListView.SelectedItem))
                {
                    break;
                }
            }
        }
    
        public void ExecuteDo()
        {
            foreach (var oldWatch in _selectedObservableWatches)
            {
                // The name is cleared on the same object that ExecuteUndo later re-inserts.
                oldWatch.Name = "";
                ((LiveViewViewModel) _liveViewView.DataContext)._observableWatches.Remove(oldWatch);
            }
            _liveViewView.RefreshData();
        }

        public void ExecuteUndo()
        {
            // Watches go back, lowest first, at the rows they held when the command was built.
            //new selected
            foreach (var i in Enumerable.Range(0, _selectedObservableWatches.Count).OrderBy(i => _selectedRowIdxs[i]))
            {
                // Example: from rows 0..6, rows 2 and 5 were removed, leaving 5 items. Inserting
                // at 2 first gives 6 items, and then inserting at 5 puts the second watch back in
                // place. Inserting in the other order would put the row-5 watch at position 5 of a
                // 5-item list, one row too low.
                _selectedObservableWatches[i].Name = _rememberedNames[i];
                ((LiveViewViewModel) _liveViewView.DataContext)._observableWatches.Insert(_selectedRowIdxs[i], _selectedObservableWatches[i]);
            }

            _liveViewView.RefreshData();
        }
    }

    class ClearContentCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly List<ObservableWatch> _selectedObservableWatches;
        private readonly int _firstSelectedRowIdx;
        /// <summary>
        /// Parallel to _selectedObservableWatches and filled in the same loop as
        /// _rememberedComments, so entry i belongs to watch i.
        /// </summary>
        private readonly List<string> _rememberedNames = new List<string>();
        private readonly List<string> _rememberedComments = new List<string>();

        public ClearContentCommand(LiveViewView liveViewView)
        {
            _liveViewView = liveViewView;
            _selectedObservableWatches = _liveViewView.GridListView.SelectedItems.OfType<ObservableWatch>().ToList();
            foreach (var oldWatch in _selectedObservableWatches)
            {
                _rememberedNames.Add(oldWatch.Name);
                _rememberedComments.Add(oldWatch.Comment);
            }

            _firstSelectedRowIdx = -1;
            foreach (var watch in ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.ToList())
            {
                _firstSelectedRowIdx++;
                if (watch.Equals(_liveViewView.GridListView.SelectedItem))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Blanks the text but keeps the rows, unlike ClearCellsCommand.
        /// </summary>
        public void ExecuteDo()
        {
            foreach (var observableWatch in _selectedObservableWatches)
            {
                observableWatch.Name = string.Empty;
                observableWatch.Comment = string.Empty;
            }
            _liveViewView.RefreshData();
        }

        public void ExecuteUndo()
        {
            var rowIdx = _firstSelectedRowIdx;
            foreach (var watch in _selectedObservableWatches)
            {
                var lvViewModel = (LiveViewViewModel)_liveViewView.DataContext;
                // Undo writes through the captured objects, taking each name and comment by its
                // offset from the first row.
                watch.Name = _rememberedNames[rowIdx - _firstSelectedRowIdx];
                watch.Comment = _rememberedComments[rowIdx - _firstSelectedRowIdx];
                rowIdx++;
            }
            _liveViewView.RefreshData();
        }
    }

    class ExpandCollapseCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly int _focusedRowHandle;

        public ExpandCollapseCommand(LiveViewView liveViewView, int focusedRowHandle = -1)
        {
            _liveViewView = liveViewView;
            // -1 means "use the row the grid has focused now". The handle is fixed at
            // construction, so redo and undo act on the same row.
            _focusedRowHandle = focusedRowHandle != -1 ? focusedRowHandle : _liveViewView.GridListView.View.FocusedRowHandle;
        }

        public void ExecuteDo()
        {
            // The flag is set only for the toggle call and is cleared before the visible-row
            // recalculation runs.
            _liveViewView.InhibitNodeExpanded = true;
            var node = _liveViewView.TreeListView1.GetNodeByRowHandle(_focusedRowHandle);
            if (node.IsExpanded) 
                _liveViewView.TreeListView1.CollapseNode(_focusedRowHandle);
            else
                _liveViewView.TreeListView1.ExpandNode(_focusedRowHandle);
            _liveViewView.InhibitNodeExpanded = false;

            // can contain multiple lines - set  first and last visible row
            Action action = () => _liveViewView.CalculateFirstAndLastVisibleRow(node.IsExpanded);
            Dispatcher.CurrentDispatcher.Invoke(action);
            
        }

        /// <summary>
        /// Toggling is its own inverse, so undo repeats the same action.
        /// </summary>
        public void ExecuteUndo()
        {
            ExecuteDo();
        }
    }

    class InsertVariableCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly int _focusedRowHandle;
        private readonly ClearCellsCommand _clearCellsCommand;

        public InsertVariableCommand(LiveViewView liveViewView, int focusedRowHandle = -1)
        {
            _liveViewView = liveViewView;
            _focusedRowHandle = focusedRowHandle != -1 ? focusedRowHandle : _liveViewView.GridListView.View.FocusedRowHandle;
            // Built here, while CurrentItem is still the row before the insert. If CurrentItem is
            // not an ObservableWatch, null is passed and the clear command falls back to the grid
            // selection.
            _clearCellsCommand = new ClearCellsCommand( _liveViewView, _liveViewView.GridListView.CurrentItem as ObservableWatch);
        }

        public void ExecuteDo()
        {
            (_liveViewView.DataContext as LiveViewViewModel)?.InsertVariable(_focusedRowHandle);
            _liveViewView?.HideEditor(-1);
        }

        public void ExecuteUndo()
        {
            // Undo removes the watch captured at construction rather than reversing InsertVariable
            // directly.
            _clearCellsCommand?.ExecuteDo();
            _liveViewView.RefreshData();
        }
    }

    public class TrackEditedItemCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly ObservableWatch? _oldWatch;
        private readonly ObservableWatch? _newWatch;

        /// <summary>
        /// Either argument can be something other than an ObservableWatch. In that case the
        /// matching field is null, and do or undo sets CurrentItem to null.
        /// </summary>
        public TrackEditedItemCommand(LiveViewView liveViewView, object lastCurrentItem, object currentItem)
        {
            _liveViewView = liveViewView;
            _oldWatch = lastCurrentItem as ObservableWatch;
            _newWatch = currentItem as ObservableWatch;
        }

        public void ExecuteDo()
        {
            // The Equals guard skips all of the work when the grid already shows the target watch.
            if (_liveViewView != null && !Equals(_liveViewView.GridListView.CurrentItem, _newWatch))
            {
                _liveViewView.InhibitRowChanged = true;
                _liveViewView.GridListView.CurrentItem = _newWatch;
                //Close editor (hide Edif when it is an Edif to avoid entering values in Edif)
                Action hideEditorAction = () => _liveViewView.HideEditor(-1);
                // Dispatcher.CurrentDispatcher.Invoke runs the action synchronously, so the editor
                // is hidden before the row is selected.
                Dispatcher.CurrentDispatcher.Invoke(hideEditorAction);
                //select row
                Action selectAction = () =>
                {
                    _liveViewView.GridListView.SelectedItem = _liveViewView.GridListView.CurrentItem;
                };
                Dispatcher.CurrentDispatcher.Invoke(selectAction);

                _liveViewView.InhibitRowChanged = false;
            }
        }

        public void ExecuteUndo()
        {
            // Mirrors ExecuteDo, moving back to the watch that was current before the edit.
            if (_liveViewView != null && !Equals(_liveViewView.GridListView.CurrentItem, _oldWatch))
            {
                _liveViewView.InhibitRowChanged = true;
                _liveViewView.GridListView.CurrentItem = _oldWatch;
                //Close editor (hide Edif when it is an Edif to avoid entering values in Edif)
                Action hideEditorAction = () => _liveViewView.HideEditor(-1);
                Dispatcher.CurrentDispatcher.Invoke(hideEditorAction);
                //select row
                Action selectAction = () =>
                {
                    _liveViewView.GridListView.SelectedItem = _liveViewView.GridListView.CurrentItem;
                };
                Dispatcher.CurrentDispatcher.Invoke(selectAction);
                _liveViewView.InhibitRowChanged = false;
            }
        }
    }
}
