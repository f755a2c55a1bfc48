using DevExpress.Xpf.Grid;
using Solnolia.Common.UndoRedo;
using System.Windows.Threading;

namespace Solnolia.JetLiveView.View.Commands
{
    internal class ExpandCollapseCommand : IUndoRedoCommand
    {
        private readonly LiveViewView _liveViewView;
        private readonly int _focusedRowHandle;

        public ExpandCollapseCommand(LiveViewView liveViewView, int focusedRowHandle = -1)
        {
            _liveViewView = liveViewView;
            // A handle of -1 means use the focused row. That handle is captured once so that undo
            // toggles the same row again.
            _focusedRowHandle = focusedRowHandle != -1 ? focusedRowHandle : _liveViewView.GridListView.View.FocusedRowHandle;
        }
        public void ExecuteDo()
        {
            // #-1485 - Check the used grid event handler in this view, because of calls of expand / collapse nodes
            // the TreeListView_NodeExpanded want's to save these commands in the UndoStack.
            _liveViewView.InhibitNodeExpanded = true;
            TreeListNode node = _liveViewView.TreeListView1.GetNodeByRowHandle(_focusedRowHandle);
            // Expand and collapse simply toggle, so running the same action again undoes it.
            if (node.IsExpanded) _liveViewView.TreeListView1.CollapseNode(_focusedRowHandle);
            else _liveViewView.TreeListView1.ExpandNode(_focusedRowHandle);
            _liveViewView.InhibitNodeExpanded = false;
            
            // Calculate rows depending on the changed expand/collapse status with the current dispatcher
            System.Action action = new(() => _liveViewView.CalculateFirstAndLastVisibleRow(node.IsExpanded));
            // Runs synchronously on the current dispatcher with the state after the toggle, so
            // visible rows are recalculated before the method returns.
            Dispatcher.CurrentDispatcher.Invoke(action);
        }

        public void ExecuteUndo()
        {
            ExecuteDo();
        }
    }
}
