/*
 * Wraps a delegate, plus an optional predicate, as an ICommand. Execute checks CanExecute itself
 * and silently does nothing when it is false. CanExecuteChanged forwards to
 * CommandManager.RequerySuggested, so WPF re-queries commands on its own triggers.
 */
using System;
using System.Windows.Input;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public class ActionCommand : ICommand
    {
        private readonly Action<object> _executeHandler;
        /// <summary>
        /// When null, CanExecute always returns true.
        /// </summary>
        private readonly Func<object, bool> _canExecuteHandler;

        public ActionCommand(Action<object> execute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");
            this._executeHandler = execute;
        }

        public ActionCommand(Action<object> execute, Func<object, bool> canExecute)
            : this(execute)
        {
            this._canExecuteHandler = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public void Execute(object parameter)
        {
            if (!this.CanExecute(parameter))
                return;
            this._executeHandler(parameter);
        }

        public bool CanExecute(object parameter) => this._canExecuteHandler == null || this._canExecuteHandler(parameter);
    }
}
