/*
 * Records a move of the grid's current item from one watch to another so that undo and redo can
 * restore it. ExecuteDo targets the new watch and ExecuteUndo targets the old one. Each does
 * nothing if the grid's current item already equals its target. Otherwise it sets
 * InhibitRowChanged, sets CurrentItem, hides the editor, makes the selected item match, and then
 * clears the flag.
 */
using DevExpress.Xpf.Grid;
using Solnolia.Common.UndoRedo;
using Solnolia.JetLiveView.ViewModel;
using System;
using System.Windows.Threading;

namespace Solnolia.JetLiveView.View.Commands
{
    /// <summary>
    /// Represents a command to track the focused row and focused item in a DataGridView.
    /// </summary>
    public class TrackEditedItemCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly ObservableWatch _oldWatch;
        private readonly ObservableWatch _newWatch;

        public TrackEditedItemCommand(LiveViewView liveViewView, object lastCurrentItem, object currentItem)
        {
            _liveViewView = liveViewView;
            // Items that are not ObservableWatch become null, so a Do or Undo toward them sets
            // CurrentItem to null.
            _oldWatch = lastCurrentItem as ObservableWatch;
            _newWatch = currentItem as ObservableWatch;
        }

        public void ExecuteDo()
        {
            if (_liveViewView != null && !Equals(_liveViewView.GridListView.CurrentItem, _newWatch))
            {
                _liveViewView.InhibitRowChanged = true;
                _liveViewView.GridListView.CurrentItem = _newWatch;
                // Hide the editor.
                Action hideEditor = new(() => _liveViewView.HideEditor());
                // Dispatcher.Invoke called on the dispatcher's own thread runs the delegate
                // synchronously, so the editor is hidden before the selection is updated below.
                Dispatcher.CurrentDispatcher.Invoke(hideEditor);
                Action selectCurrentItem = new(() =>
                {
                    // SelectedItem is copied from CurrentItem after the assignment above, so the
                    // selection follows the new current row.
                    _liveViewView.GridListView.SelectedItem = _liveViewView.GridListView.CurrentItem;
                });
                Dispatcher.CurrentDispatcher.Invoke(selectCurrentItem);
                _liveViewView.InhibitRowChanged = false;
            }
        }

        public void ExecuteUndo()
        {
            // This mirrors ExecuteDo, with the old watch as the target.
            if (_liveViewView != null && !Equals(_liveViewView.GridListView.CurrentItem, _oldWatch))
            {
                _liveViewView.InhibitRowChanged = true;
                _liveViewView.GridListView.CurrentItem = _oldWatch;
                // Hide the editor.
                Action hideEditor = new(() => _liveViewView.HideEditor());
                Dispatcher.CurrentDispatcher.Invoke(hideEditor);
                Action selectCurrentItem = new(() =>
                {
                    _liveViewView.GridListView.SelectedItem = _liveViewView.GridListView.CurrentItem;
                });
                Dispatcher.CurrentDispatcher.Invoke(selectCurrentItem);
                _liveViewView.InhibitRowChanged = false;
            }
        }
    }
}
