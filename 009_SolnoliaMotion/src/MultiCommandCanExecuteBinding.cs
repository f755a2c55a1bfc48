/*
 * A WPF MultiBinding whose value is true when any bound ICommand can execute, and which
 * re-evaluates itself when any of those commands raises CanExecuteChanged. Each converter run
 * registers the binding target and subscribes to the commands found in the bound values; a change
 * event then calls UpdateTarget, which runs the converter again. The target used for registration
 * comes from static fields on the converter, which ProvideValue sets. Those fields are shared by
 * every instance, so whichever ProvideValue ran last supplies the target.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

public class MultiCommandCanExecuteBinding : MultiBinding
{
    /// <summary>
    /// These stay null until the converter first runs. Until then, change events do nothing.
    /// </summary>
    private DependencyObject _targetObject;
    private DependencyProperty _targetProperty;
    /// <summary>
    /// Holds the commands currently subscribed, so their handlers can be detached at the next
    /// registration.
    /// </summary>
    private readonly List<ICommand> _attachedCommands = new List<ICommand>();

    public MultiCommandCanExecuteBinding()
    {
        // The converter keeps a back-reference to this binding, so Convert can call RegisterTarget
        // on it.
        this.Converter = new AnyCommandCanExecuteConverter(this);
        this.Mode = BindingMode.OneWay;
    }

    // Called when the multibinding is processed
    internal void RegisterTarget(DependencyObject target, DependencyProperty property, object[] commands)
    {
        _targetObject = target;
        _targetProperty = property;

        // Unsubscribe old handlers
        foreach (var command in _attachedCommands)
        {
            if (command != null)
                command.CanExecuteChanged -= Command_CanExecuteChanged;
        }
        _attachedCommands.Clear();

        // Subscribe to new ICommands
        foreach (var obj in commands)
        {
            // Values that are not commands are skipped, and the Contains check gives a command
            // bound twice only one handler.
            if (obj is ICommand command && !_attachedCommands.Contains(command))
            {
                _attachedCommands.Add(command);
                command.CanExecuteChanged += Command_CanExecuteChanged;
            }
        }
    }

    // Called when any command's CanExecute changes
    private void Command_CanExecuteChanged(object sender, EventArgs e)
    {
        if (_targetObject != null && _targetProperty != null)
        {
            // Re-evaluate the converter for current values
            var expression = BindingOperations.GetMultiBindingExpression(_targetObject, _targetProperty);
            // UpdateTarget runs Convert again, which re-subscribes to the current command values.
            expression?.UpdateTarget();
        }
    }

    // Captures target DependencyObject/Property during binding evaluation
    public object ProvideValue(IServiceProvider provider)
    {
        var result = base.ProvideValue(provider);
        var pvt = provider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
        // Only a DependencyProperty on a DependencyObject is captured. Any other target leaves the
        // previously stored static target in place.
        if (pvt?.TargetObject is DependencyObject target && pvt.TargetProperty is DependencyProperty property)
        {
            AnyCommandCanExecuteConverter.SetTarget(target, property);
        }
        return result;
    }
}

/// <summary>
/// Evaluates the bound values and, as a side effect, refreshes the owner's command subscriptions on
/// every call.
/// </summary>
internal class AnyCommandCanExecuteConverter : IMultiValueConverter
{
    private readonly MultiCommandCanExecuteBinding _owner;
    public AnyCommandCanExecuteConverter(MultiCommandCanExecuteBinding owner)
    {
        _owner = owner;
    }

    // Holds the target captured in ProvideValue
    private static DependencyObject _currentTarget;
    private static DependencyProperty _currentProperty;

    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Registration comes before evaluation, so every re-evaluation also refreshes the
        // subscriptions.
        _owner.RegisterTarget(_currentTarget, _currentProperty, values);

        foreach (var obj in values)
        {
            // CanExecute is queried with a null parameter and the loop stops at the first true.
            // Empty values, or values with no commands, give false.
            if (obj is ICommand command && command.CanExecute(null))
                return true;
        }
        return false;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
        // The binding is one-way, so converting back is not supported.
        throw new NotSupportedException();
    }

    // Used by MultiCommandCanExecuteBinding.ProvideValue to set the current target for registration
    public static void SetTarget(DependencyObject target, DependencyProperty property)
    {
        _currentTarget = target;
        _currentProperty = property;
    }
}
