/*
 * Removes a set of watch rows from the view model's watch list as one undoable step and puts them
 * back on undo. The constructor captures everything once: either the single watch passed in or
 * every ObservableWatch among the grid's selected items, plus each one's name and its index in the
 * full list at that moment. ExecuteDo and ExecuteUndo work only from these captured lists, so
 * repeated do/undo cycles act on the same objects at the same positions.
 */
using DevExpress.Xpf.Grid;
using Solnolia.Common.UndoRedo;
using Solnolia.JetLiveView.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.JetLiveView.View.Commands
{
    internal class ClearCellsCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly List<ObservableWatch> _selectedObservableWatches;
        private readonly int _firstSelectedRowIdx;
        private readonly List<string> _rememberedNames = new List<string>();
        private readonly List<int> _selectedRowIdxs = new List<int>();

        /// <summary>
        /// When oWatchToDelete is null the grid selection is read here, at construction, so later
        /// selection changes do not alter which watches the command touches.
        /// </summary>
        public ClearCellsCommand(LiveViewView liveViewView, ObservableWatch oWatchToDelete = null)
        {
            _liveViewView = liveViewView;
            if (oWatchToDelete != null)
            {
                _selectedObservableWatches = new List<ObservableWatch>();
                _selectedObservableWatches.Add(oWatchToDelete);
            }
            else
                _selectedObservableWatches = _liveViewView.GridListView.SelectedItems.OfType<ObservableWatch>().ToList();

            // Indexes come from a snapshot copy of the list; _selectedObservableWatches,
            // _rememberedNames and _selectedRowIdxs stay parallel, with entry i in each describing
            // the same watch.
            var allWatches = ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.ToList();
            foreach (var selectedWatch in _selectedObservableWatches)
            {
                _rememberedNames.Add(selectedWatch.Name);
                _selectedRowIdxs.Add(allWatches.IndexOf(selectedWatch));
            }

            _firstSelectedRowIdx = -1;
            foreach (var watch in ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.ToList())
            {
                _firstSelectedRowIdx++;
                if (Equals(watch, _liveViewView.GridListView.SelectedItem))
                {
                    break;
                }
            }
        }

        public void ExecuteDo()
        {
            foreach (var selectedObservableWatch in _selectedObservableWatches)
            {
                // The name is cleared before the watch is removed. Undo reinserts the same
                // objects with the names remembered when the command was built.
                selectedObservableWatch.Name = "";
                ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.Remove(selectedObservableWatch);
            }
            _liveViewView.RefreshData();
        }

        public void ExecuteUndo()
        {
            // Watches go back, lowest first, at the rows they held when the command was built.
            foreach (var i in Enumerable.Range(0, _selectedObservableWatches.Count).OrderBy(i => _selectedRowIdxs[i]))
            {
                // Ascending order puts each watch back where it was: with watches removed from
                // rows 2 and 5, inserting at 2 first pushes the rest down, so index 5 is again the
                // second watch's original slot.
                _selectedObservableWatches[i].Name = _rememberedNames[i];
                ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.Insert(_selectedRowIdxs[i], _selectedObservableWatches[i]);
            }
            _liveViewView.RefreshData();
        }
    }
}
