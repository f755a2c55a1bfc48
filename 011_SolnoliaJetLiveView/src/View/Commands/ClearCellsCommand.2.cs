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

            // Counts the position of SelectedItem in the list. If it is not found, the index ends
            // at Count - 1. With an empty list it stays -1, which makes Insert in undo throw.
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
                // objects, so they come back with empty names.
                selectedObservableWatch.Name = "";
                ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.Remove(selectedObservableWatch);
            }
            _liveViewView.RefreshData();
        }

        public void ExecuteUndo()
        {
            // Undo reinserts the watches one after another from the first selected row. Watches
            // that were selected far apart come back next to each other.
            int watchIdx = _firstSelectedRowIdx;
            foreach (var selectedObservableWatch in _selectedObservableWatches)
            {
                ((LiveViewViewModel)_liveViewView.DataContext)._observableWatches.Insert(watchIdx, selectedObservableWatch);
                watchIdx++;
            }
            _liveViewView.RefreshData();
        }
    }
}
