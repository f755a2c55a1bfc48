/*
 * Lets WPF elements show help through the Help command by attaching an integer help id. A
 * class-wide binding on FrameworkElement enables Help only where the id is non-zero. Executing it
 * finds the Windows Forms form hosting the element through an ElementHost and passes the id to a
 * Solnolia HelpProvider built for that form.
 */
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Interop;
using FenriTia = Solnolia.Controls;
using Forms = System.Windows.Forms;

namespace Solnolia.Controls.WPF {

    public static class HelpProvider {
        
        /// <summary>
        /// The default value is 0, which means the element has no help.
        /// </summary>
        public static readonly DependencyProperty HelpIdProperty = DependencyProperty.RegisterAttached("HelpId", typeof(int), typeof(HelpProvider));

        public static int GetHelpId(DependencyObject obj) { return (int)obj.GetValue(HelpIdProperty); }
        public static void SetHelpId(DependencyObject obj, int value) { obj.SetValue(HelpIdProperty, value); }

        /// <summary>
        /// Runs when the class is first used, such as when HelpId is set, so the binding exists
        /// before any element carries an id.
        /// </summary>
        static HelpProvider() {
            CommandManager.RegisterClassCommandBinding(
                typeof(FrameworkElement),
                new CommandBinding(
                    ApplicationCommands.Help,
                    Executed,
                    CanExecute
                )
            );
        }
        
        private static void CanExecute(object sender, CanExecuteRoutedEventArgs e) {
            var element = sender as FrameworkElement;
            var helpId = GetHelpId(element);
            // Otherwise CanExecute stays unset, and Help is not enabled for this element.
            if (helpId != 0)
                e.CanExecute = true;
        }

        private static void Executed(object sender, ExecutedRoutedEventArgs e) {
            var element = sender as FrameworkElement;
            var helpId = GetHelpId(element);

            // Returns null when the element is not hosted inside a Form; that null is still passed
            // to the provider.
            var parentForm = element.FindForm();
            var helpProvider = new FenriTia.HelpProvider(parentForm);
            helpProvider.ShowHelp(helpId);
        }

        // Find the container Form
        private static Forms.Form FindForm(this System.Windows.Media.Visual element) {
            var source = PresentationSource.FromVisual(element) as HwndSource;
            if (source == null)
                return null;
            // FromChildHandle resolves the window handle of the WPF tree to the ElementHost
            // control that owns it.
            var host = Forms.Control.FromChildHandle(source.Handle) as ElementHost;
            return (host != null) ? host.FindForm() : null;

        }

    }
}
