/*
 * ICommand wrapping delegates, whose re-query timing follows WPF's CommandManager.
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
            // A null execute delegate throws at construction.
            _executeHandler = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public ActionCommand(Action<object> execute, Func<object, bool> canExecute)
            : this(execute)
        {
            _canExecuteHandler = canExecute;
        }

        /// <summary>
        /// Subscribers are forwarded to CommandManager.RequerySuggested, so WPF re-asks CanExecute
        /// whenever it suggests a requery.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public void Execute(object parameter)
        {
            _executeHandler(parameter);
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate, the command always reports that it can execute.
            if (_canExecuteHandler == null)
                return true;

            return _canExecuteHandler(parameter);
        }
    }
}
