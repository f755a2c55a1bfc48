/*
 * Inserts a new variable row at a grid row handle through the view model and undoes that by
 * reusing a ClearCellsCommand. Passing -1 makes the command use the grid's focused row handle. The
 * clear command is built from the grid's current item at construction time.
 */
using DevExpress.Xpf.Grid;
using Solnolia.Common.UndoRedo;
using Solnolia.JetLiveView.ViewModel;

namespace Solnolia.JetLiveView.View.Commands
{
    internal class InsertVariableCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly int _focusedRowHandle;
        private readonly ClearCellsCommand _clearCellsCommand;

        public InsertVariableCommand(LiveViewView liveViewView, int focusedRowHandle = -1)
        {
            _liveViewView = liveViewView;
            _focusedRowHandle = focusedRowHandle != -1 ? focusedRowHandle : _liveViewView.GridListView.View.FocusedRowHandle;
            _clearCellsCommand = new ClearCellsCommand(_liveViewView, _liveViewView.GridListView.CurrentItem as ObservableWatch);
        }
        public void ExecuteDo()
        {
            (_liveViewView.DataContext as LiveViewViewModel)?.InsertVariable(_focusedRowHandle);
            _liveViewView?.HideEditor();
        }
        public void ExecuteUndo()
        {
            // Running the clear command's Do removes the remembered watch from the list.
            _clearCellsCommand?.ExecuteDo();
            _liveViewView.RefreshData();
        }
    }
}
