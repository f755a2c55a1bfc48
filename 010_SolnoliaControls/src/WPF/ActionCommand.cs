using System;
using System.Windows.Input;

namespace Solnolia.Controls.WPF
{
    /// <summary>
    /// Command that runs a delegate (the view models' command type; 011 and 019 hold copies in
    /// their own namespaces). Without a canExecute delegate it is always executable; bindings
    /// requery CanExecute through the CommandManager.
    /// </summary>
    public class ActionCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public ActionCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(object parameter) => _execute(parameter);
    }
}
