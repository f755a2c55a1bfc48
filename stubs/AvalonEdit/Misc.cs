// Stand-in for the extra member of the text editor library that 010 uses beyond the base library: the find/replace
// panel of a text editor (ICSharpCode.AvalonEdit.Editing.SearchReplacePanel). Plain WPF control; nothing is drawn.
using System.Windows.Controls;
using System.Windows.Media;

namespace ICSharpCode.AvalonEdit.Editing
{
    /// <summary>The find/replace panel of a text editor: its text box edits and colours.</summary>
    public class SearchReplacePanel : Control
    {
        private readonly TextBox _searchText = new TextBox();
        public TextEditor TextEditor { get; private set; }
        public Brush MarkerBrush { get; set; }
        public Brush SelectionForeground { get; private set; }
        public Brush SelectionBrush { get; private set; }
        public Pen SelectionBorder { get; private set; }
        public string AppName { get; private set; }
        public bool MessageToolTipEnabled { get; private set; } = true;

        public static SearchReplacePanel Install(TextEditor textEditor) => new SearchReplacePanel { TextEditor = textEditor };
        public void Uninstall() => TextEditor = null;
        public bool HasFocus() => IsKeyboardFocusWithin;
        public void SetAppName(string appName) => AppName = appName;
        public void EnableMessageToolTip(bool enable) => MessageToolTipEnabled = enable;
        public void SetSelectionBrushes(Brush foreground, Brush background, Pen border)
        {
            SelectionForeground = foreground; SelectionBrush = background; SelectionBorder = border;
        }
        public void CutToTextBox() => _searchText.Cut();
        public void CopyToTextBox() => _searchText.Copy();
        public void PasteToTextBox() => _searchText.Paste();
        public void UndoToTextBox() => _searchText.Undo();
        public void RedoToTextBox() => _searchText.Redo();
    }
}
