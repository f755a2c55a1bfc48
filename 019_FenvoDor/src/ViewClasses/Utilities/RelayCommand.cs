using System;
using System.Windows.Input;

namespace FenvoDor.ViewClasses.Utilities
{
    /// <summary>
    /// Command that forwards Execute and CanExecute to delegates given at construction. The execute
    /// delegate is required; the predicate may be null.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        #region Constructors

        public RelayCommand(Action<object> execute) : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // Fails at construction so a missing action is caught here rather than on the first
            // click.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion

        /// <summary>
        /// Определяет метод, получающий сведения о том, можно ли выполнять команду с помощью данного объекта
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameters)
        {
            // A null predicate means the command is always enabled.
            return _canExecute == null || _canExecute(parameters);
        }

        /// <summary>
        /// Возникает, когда изменения влияют на разрешение на выполнение команды
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // CanExecute is re-queried whenever WPF's CommandManager suggests it, so no manual
                // raise is needed; handlers are held by CommandManager, not by this command.
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// Определяет метод, вызываемый при вызове команды
        /// </summary>
        /// <param name="parameters"></param>
        public void Execute(object parameters)
        {
            _execute(parameters);
        }
    }
}
