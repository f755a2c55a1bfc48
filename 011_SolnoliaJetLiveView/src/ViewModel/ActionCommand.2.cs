/*
 * Wraps an execute delegate and an optional can-execute predicate as an ICommand that can be
 * bound.
 */
using System;
using System.Windows.Input;

namespace Solnolia.JetLiveView.ViewModel
{
    public class ActionCommand : ICommand
    {
        private readonly Action<object> _executeHandler;
        private readonly Func<object, bool> _canExecuteHandler;

        public ActionCommand(Action<object> execute)
        {
            // A null execute throws ArgumentNullException. A null canExecute is allowed and makes
            // CanExecute always return true.
            if (execute == null)
                throw new ArgumentNullException("execute");

            _executeHandler = execute;
        }

        public ActionCommand(Action<object> execute, Func<object, bool> canExecute)
            : this(execute)
        {
            _canExecuteHandler = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Subscriptions are forwarded to CommandManager.RequerySuggested, so bound controls
            // re-query CanExecute whenever WPF suggests a requery rather than on an explicit
            // raise.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            _executeHandler(parameter);
        }
        public bool CanExecute(object parameter)
        {
            return (_canExecuteHandler == null) || _canExecuteHandler(parameter);
        }
    }    
}
