/*
 * Declares two routed commands owned by SearchReplacePanel: one replaces the next match and is
 * bound to Alt+R, and one replaces all matches and is bound to Alt+A.
 */
namespace Solnolia.Controls.AvalonEdit.Views
{
    #region Using Directives

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;

    using ICSharpCode.AvalonEdit.Document;
    using ICSharpCode.AvalonEdit.Editing;
    using ICSharpCode.AvalonEdit.Rendering;

    #endregion

    public static class SearchCommandsEx
    {
        /// <summary>
        /// Static readonly fields are created once, so every panel shares these same command
        /// objects.
        /// </summary>
        public static readonly RoutedCommand ReplaceNext = new RoutedCommand("ReplaceNext", typeof(SearchReplacePanel),
            new InputGestureCollection { new KeyGesture(Key.R, ModifierKeys.Alt) });
        public static readonly RoutedCommand ReplaceAll = new RoutedCommand("ReplaceAll", typeof(SearchReplacePanel),
            new InputGestureCollection { new KeyGesture(Key.A, ModifierKeys.Alt) });
    }
}
