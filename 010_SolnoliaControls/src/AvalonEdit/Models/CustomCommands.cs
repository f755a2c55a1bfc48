/*
 * Declares the routed commands for code completion and parameter insight, each with its keyboard
 * shortcuts, so that views can bind handlers to them.
 */
using System.Windows.Input;
using Solnolia.Controls.AvalonEdit.ViewModels;

namespace Solnolia.Controls.AvalonEdit.Models
{
    public static class CustomCommands
    {
        /// <summary>
        /// Ctrl+Space and Ctrl+J both raise this same command.
        /// </summary>
        public static readonly RoutedCommand CtrlSpaceCompletion = new RoutedCommand("CtrlSpaceCompletion", typeof(AvalonEditViewModel),
        new InputGestureCollection() {new KeyGesture(Key.Space, ModifierKeys.Control),
            new KeyGesture(Key.J, ModifierKeys.Control)});

        public static readonly RoutedCommand CtrlShiftSpaceInsight = new RoutedCommand("CtrlShiftSpaceInsight", typeof(AvalonEditViewModel),
        new InputGestureCollection() {new KeyGesture(Key.Space, ModifierKeys.Control | ModifierKeys.Shift)});

    }
}
