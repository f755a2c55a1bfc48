/*
 * Wraps an action and an optional predicate as a WPF command. Execute runs the action only when
 * CanExecute allows it. Without a predicate, the command is always enabled. Enablement changes
 * come through CommandManager re-queries, not from this class.
 */
using System;
using System.Windows.Input;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit;

internal class ActionCommand : ICommand
{
    readonly Action<object> _executeHandler;
    readonly Func<object,bool> _canExecuteHandler;

    public ActionCommand(Action<object> execute)
    {
        if (execute == null) {
            throw new ArgumentNullException("execute");
        }

        _executeHandler = execute;
    }

    public ActionCommand(Action<object> execute, Func<object, bool> canExecute) : this(execute)
    {
        _canExecuteHandler = canExecute;
    }

    public event EventHandler CanExecuteChanged
    {
        add => CommandManager.RequerySuggested += value;
        remove => CommandManager.RequerySuggested -= value;
    }

    public void Execute(object parameter)
    {
        if (CanExecute(parameter))
            _executeHandler.Invoke(parameter);
    }

    public bool CanExecute(object parameter)
    {
        // A null predicate counts as true, including one passed explicitly to the two-argument
        // constructor.
        return _canExecuteHandler == null || _canExecuteHandler.Invoke(parameter);
    }
}
