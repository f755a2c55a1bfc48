/*
 * One undo/redo step, with ExecuteDo and ExecuteUndo as its two actions.
 */
namespace Solnolia.Common.UndoRedo
{
    public interface IUndoRedoCommand
    {
        void ExecuteDo();
        void ExecuteUndo();
    }
}
