/*
 * Defines two routed commands for completion and insight, each carrying its default key gestures.
 */
using System.Windows.Input;
using Solnolia.Controls.AvalonEdit.ViewModels;

namespace Solnolia.Controls.AvalonEdit.Models
{
    public static class CustomCommands
    {
        /// <summary>
        /// Ctrl+Space and Ctrl+J both trigger this command; the gestures act only where a
        /// CommandBinding for it is in scope.
        /// </summary>
        public static readonly RoutedCommand CtrlSpaceCompletion = new RoutedCommand("CtrlSpaceCompletion", typeof(AvalonEditViewModel),
                                                                                       new InputGestureCollection()
                                                                                        {
                                                                                        new KeyGesture(System.Windows.Input.Key.Space, ModifierKeys.Control),
                                                                                        new KeyGesture(System.Windows.Input.Key.J, ModifierKeys.Control),
                                                                                        });

        /// <summary>
        /// KeyGesture compares modifiers exactly, so Ctrl+Shift+Space reaches only this command and
        /// not CtrlSpaceCompletion, even though both use Space.
        /// </summary>
        public static readonly RoutedCommand CtrlShiftSpaceInsight = new RoutedCommand("CtrlShiftSpaceInsight", typeof(AvalonEditViewModel),
                                                                                       new InputGestureCollection()
                                                                                        {
                                  new KeyGesture(System.Windows.Input.Key.Space, ModifierKeys.Control | ModifierKeys.Shift),
                                                                                        });
    }
}
