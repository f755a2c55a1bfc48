/*
 * Attaches an integer HelpId to WPF elements and answers the Help command by showing help for that
 * id through the Windows Forms form that hosts the element. The static constructor registers a
 * class-wide Help binding for every FrameworkElement together with the attached property. Both
 * therefore exist once the class is first used. CanExecute enables Help only for a non-zero id,
 * which is also the property's default.
 */
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace Solnolia.Controls.WPF
{
   public static class WsHelpProvider
   {
      public static readonly DependencyProperty HelpIdProperty;

      public static int GetHelpId(DependencyObject obj)
      {
         return (int) obj.GetValue(HelpIdProperty);
      }

      public static void SetHelpId(DependencyObject obj, int value)
      {
         obj.SetValue(HelpIdProperty, value);
      }

      static WsHelpProvider()
      {
         CommandManager.RegisterClassCommandBinding(typeof(FrameworkElement), new CommandBinding(ApplicationCommands.Help, Executed, CanExecute));

         HelpIdProperty = DependencyProperty.RegisterAttached("HelpId", typeof(int), typeof(WsHelpProvider));
      }

      private static void CanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         if (GetHelpId(sender as FrameworkElement) != 0)
         {
            e.CanExecute = true;
         }
      }

      private static void Executed(object sender, ExecutedRoutedEventArgs e)
      {
         int helpId = GetHelpId(sender as FrameworkElement);

         // FindForm returns null when the element has no HwndSource or is not inside an
         // ElementHost, and that null is passed to the HelpProvider unchanged.
         Controls.HelpProvider hp = new Controls.HelpProvider(FindForm(sender as FrameworkElement));

         hp.ShowHelp(helpId);
      }

      private static System.Windows.Forms.Form FindForm(this Visual element)
      {
         var hwndSource = PresentationSource.FromVisual(element) as HwndSource;

         if (hwndSource == null)
         {
            return null;
         }

         var elementHost = System.Windows.Forms.Control.FromChildHandle(hwndSource.Handle) as ElementHost;

         if (elementHost != null)
         {
            return elementHost.FindForm();
         }

         return null;
      }
   }
}
