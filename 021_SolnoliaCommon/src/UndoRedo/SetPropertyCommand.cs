using System.Reflection;

namespace Solnolia.Common.UndoRedo
{
    /// <summary>
    /// Undoable change of one property: the old value is read when the command is made (before the
    /// change), ExecuteDo sets the new value, ExecuteUndo the old one.
    /// </summary>
    public class SetPropertyCommand : IUndoRedoCommand
    {
        private readonly object _target;
        private readonly PropertyInfo _property;
        private readonly object _oldValue;
        private readonly object _newValue;

        public SetPropertyCommand(object target, string propertyName, object newValue)
        {
            _target = target;
            _property = target.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            _oldValue = _property.GetValue(target);
            _newValue = newValue;
        }

        public void ExecuteDo() => _property.SetValue(_target, _newValue);

        public void ExecuteUndo() => _property.SetValue(_target, _oldValue);
    }
}
