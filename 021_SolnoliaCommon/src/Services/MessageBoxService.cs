/*
 * Shows a WPF message box behind an interface and returns the button the user chose.
 */
using Solnolia.Common.Services.Interfaces;
using System.Windows;

namespace Solnolia.Common.Services
{
   public class MessageBoxService : IMessageBoxService
   {
      public MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
      {
         return MessageBox.Show(messageBoxText, caption, button, icon);
      }
   }
}
