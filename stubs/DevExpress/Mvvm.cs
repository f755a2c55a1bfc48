// Stand-in for the MVVM part of the WPF control suite (DevExpress.Mvvm, .Mvvm.UI, .Mvvm.Native, DevExpress.Utils.Extensions) that 009/010/019 use.
// Commands run their delegates; BindableBase raises PropertyChanged; converters and helpers do their plain work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Commands run their delegates right after a can-execute check. An object parameter becomes T
    /// by cast, by default(T) for null, or else through the TypeDescriptor converter of T. Async
    /// commands set IsExecuting around the awaited task and raise CanExecuteChanged when it starts
    /// and ends. BindableBase keeps property values in a dictionary keyed by name and raises
    /// PropertyChanged only when a value changes.
    /// </summary>
    public interface IDelegateCommand : ICommand
    {
        void RaiseCanExecuteChanged();
    }

    public static class CommandExtensions
    {
        /// <summary>CanExecute/Execute without a parameter (null).</summary>
        public static bool CanExecute(this ICommand command) => command.CanExecute(null);
        public static void Execute(this ICommand command) => command.Execute(null);
    }

    public interface ICommand<T> : ICommand
    {
        bool CanExecute(T parameter);
        void Execute(T parameter);
    }

    /// <summary>A command that runs an action, if its can-execute function allows.</summary>
    public class DelegateCommand<T> : IDelegateCommand, ICommand<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;
        public DelegateCommand(Action<T> execute) : this(execute, null) { }
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute) { _execute = execute; _canExecute = canExecute; }
        /// <summary>
        /// This event fires only when RaiseCanExecuteChanged is called. DevExpress's
        /// DelegateCommand by default also ties it to WPF's CommandManager.RequerySuggested, so
        /// bound controls here do not requery on their own.
        /// </summary>
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);
        public void Execute(T parameter) { if (CanExecute(parameter)) _execute?.Invoke(parameter); }
        bool ICommand.CanExecute(object parameter) => CanExecute(Convert(parameter));
        void ICommand.Execute(object parameter) => Execute(Convert(parameter));
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        private static T Convert(object parameter) =>
            parameter is T t ? t : parameter == null ? default(T) : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(parameter);
    }

    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action execute) : this(execute, null) { }
        public DelegateCommand(Action execute, Func<bool> canExecute)
            : base(_ => execute(), canExecute == null ? (Func<object, bool>)null : _ => canExecute()) { }
    }

    public interface IAsyncCommand : IDelegateCommand
    {
        bool IsExecuting { get; }
    }

    /// <summary>
    /// A command that runs a task-returning function; IsExecuting is true until the task ends, and unless
    /// <c>allowMultipleExecution</c> it cannot start again meanwhile.
    /// </summary>
    public class AsyncCommand<T> : IAsyncCommand
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        private readonly bool _allowMultipleExecution;
        public AsyncCommand(Func<T, Task> execute) : this(execute, null) { }
        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute, bool allowMultipleExecution = false)
        {
            _execute = execute; _canExecute = canExecute; _allowMultipleExecution = allowMultipleExecution;
        }
        public event EventHandler CanExecuteChanged;
        public bool IsExecuting { get; private set; }
        public bool CanExecute(T parameter) => (_allowMultipleExecution || !IsExecuting) && (_canExecute == null || _canExecute(parameter));
        private async Task ExecuteAsync(T parameter)
        {
            if (!CanExecute(parameter)) return;
            IsExecuting = true;
            RaiseCanExecuteChanged();
            try { await _execute(parameter); }
            finally { IsExecuting = false; RaiseCanExecuteChanged(); }
        }
        bool ICommand.CanExecute(object parameter) => CanExecute(parameter is T t ? t : default(T));
        async void ICommand.Execute(object parameter) => await ExecuteAsync(parameter is T t ? t : default(T));
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public class AsyncCommand : AsyncCommand<object>
    {
        public AsyncCommand(Func<Task> execute) : this(execute, null) { }
        public AsyncCommand(Func<Task> execute, Func<bool> canExecute)
            : base(_ => execute(), canExecute == null ? (Func<object, bool>)null : _ => canExecute()) { }
    }

    /// <summary>Base of bindable objects: stores values by property name and raises PropertyChanged.</summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        public event PropertyChangedEventHandler PropertyChanged;

        protected T GetValue<T>([CallerMemberName] string propertyName = null) =>
            _values.TryGetValue(propertyName, out var v) ? (T)v : default(T);

        protected bool SetValue<T>(T value, [CallerMemberName] string propertyName = null)
        {
            if (_values.TryGetValue(propertyName, out var old) && Equals(old, value)) return false;
            _values[propertyName] = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected bool SetProperty<T>(ref T storage, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

namespace DevExpress.Mvvm.Native
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each item.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source) action(item);
        }
    }
}

namespace DevExpress.Utils
{
    public static class EnumExtensions
    {
        /// <summary>The text of the value's Description attribute; null when it has none (019's EtherCAT diagnosis shows "???").</summary>
        public static string GetEnumItemDisplayText(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            if (field == null) return null;
            var description = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return description?.Description;
        }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each item.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) => DevExpress.Mvvm.Native.EnumerableExtensions.ForEach(source, action);
    }
}

namespace DevExpress.Mvvm.UI
{
    /// <summary>Negates a bool (both ways).</summary>
    public class BooleanNegationConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value is bool b ? !b : value;
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value is bool b ? !b : value;
    }

    public static class LayoutTreeHelper
    {
        /// <summary>All elements below <paramref name="parent"/> in the visual tree, depth-first.</summary>
        public static IEnumerable<System.Windows.DependencyObject> GetVisualChildren(System.Windows.DependencyObject parent)
        {
            var walker = new DevExpress.Xpf.Core.Native.VisualTreeEnumerator(parent);
            walker.MoveNext();
            while (walker.MoveNext()) yield return walker.Current;
        }
    }
}
