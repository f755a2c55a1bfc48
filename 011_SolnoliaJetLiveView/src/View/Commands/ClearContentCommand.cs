/*
 * Blanks the Name and Comment of the selected watches as an undoable step without removing their
 * rows. The constructor snapshots the selection and each watch's current name and comment into
 * lists kept in the same order. ExecuteUndo walks the watches with a running index to pair each
 * with its saved values, and both directions finish by refreshing the grid.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Grid;
using Solnolia.Common.UndoRedo;
using Solnolia.JetLiveView.ViewModel;

namespace Solnolia.JetLiveView.View.Commands
{
    internal class ClearContentCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly List<ObservableWatch> _selectedObservableWatches;
        private readonly List<string> _rememberedNames = new List<string>();
        private readonly List<string> _rememberedComments = new List<string>();

        public ClearContentCommand(LiveViewView liveViewView)
        {
            _liveViewView = liveViewView;
            // The selection is read once here, so the watches Do and Undo act on are fixed when
            // the command is built.
            _selectedObservableWatches = _liveViewView.GridListView.SelectedItems.OfType<ObservableWatch>().ToList();
            foreach (var watch in _selectedObservableWatches)
            { // Remember content and comment
                _rememberedNames.Add(watch.Name); 
                _rememberedComments.Add(watch.Comment);
            }
        }

        public void ExecuteDo()
        {
            foreach (var selectedObservableWatch in _selectedObservableWatches)
            {
                selectedObservableWatch.Name = string.Empty;
                selectedObservableWatch.Comment = string.Empty;
            }
            _liveViewView.RefreshData();
        }

        public void ExecuteUndo()
        {
            int watchIdx = 0;
            foreach (var watch in _selectedObservableWatches)
            {
                watch.Name = _rememberedNames[watchIdx];
                watch.Comment = _rememberedComments[watchIdx];
                watchIdx++;
            }
            _liveViewView.RefreshData();
        }
    }
}
