using System.Collections.Generic;

namespace Solnolia.Common.UndoRedo
{
    /// <summary>
    /// Undo and redo stacks of IUndoRedoCommand. AddCommand records a command that has already been
    /// done; a new command clears the redo stack. While locked (Lock/UnLock nest), nothing is recorded;
    /// Undo and Redo lock while they run, so the setters they call record nothing.
    /// </summary>
    public class UndoRedo
    {
        private readonly Stack<IUndoRedoCommand> _undo = new Stack<IUndoRedoCommand>();
        private readonly Stack<IUndoRedoCommand> _redo = new Stack<IUndoRedoCommand>();
        private int _lockCount;

        public bool IsLocked => _lockCount > 0;

        public bool CanUndo => _undo.Count > 0;

        public bool CanRedo => _redo.Count > 0;

        public void Lock()
        {
            _lockCount++;
        }

        public void UnLock()
        {
            if (_lockCount > 0)
                _lockCount--;
        }

        public void AddCommand(IUndoRedoCommand command)
        {
            if (IsLocked)
                return;
            _undo.Push(command);
            _redo.Clear();
        }

        public void Undo()
        {
            if (_undo.Count == 0)
                return;
            var command = _undo.Pop();
            Lock();
            try { command.ExecuteUndo(); }
            finally { UnLock(); }
            _redo.Push(command);
        }

        public void Redo()
        {
            if (_redo.Count == 0)
                return;
            var command = _redo.Pop();
            Lock();
            try { command.ExecuteDo(); }
            finally { UnLock(); }
            _undo.Push(command);
        }

        public void Clear()
        {
            _undo.Clear();
            _redo.Clear();
        }
    }
}
