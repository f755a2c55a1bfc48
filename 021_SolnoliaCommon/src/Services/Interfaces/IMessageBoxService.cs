/*
 * Contract for showing a WPF message box and returning the MessageBoxResult it closes with.
 */
using System.Windows;

namespace Solnolia.Common.Services.Interfaces
{
    public interface IMessageBoxService
    {
        MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon);
    }
}
