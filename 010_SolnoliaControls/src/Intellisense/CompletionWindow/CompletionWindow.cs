/*
 * Shows a pop-up of completion entries and inserts the chosen one into a text editor or into
 * another edit control. CompletionWindow either listens to a TextArea's key and text events or
 * gets keys from an edit control through its base class. It tracks the typed span between
 * StartOffset and EndOffset and passes that text to CompletionListControl.SelectItem, which
 * filters the list and picks an entry. Enter, Tab or a double-click raises InsertionRequested, and
 * the window then closes and inserts the selected entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using EditorCompletionData = ICSharpCode.AvalonEdit.CodeCompletion.ICompletionData;

namespace Solnolia.Controls.Intellisense.CompletionWindow
{
    /// <summary>
    /// The completion pop-up of the source editor (on a TextArea, covering [StartOffset, EndOffset) of its
    /// document) and of other edit controls (an ICompletionEditControl such as a grid cell, which hands
    /// its keys over). Up/Down move the selection, Enter or Tab insert the selected entry, Escape closes.
    /// </summary>
    public class CompletionWindow : CompletionWindowBase
    {
        public CompletionWindow(TextArea textArea) : base(null)
        {
            TextArea = textArea ?? throw new ArgumentNullException(nameof(textArea));
            // Both offsets start at the caret, so the span is empty until the user types.
            StartOffset = EndOffset = textArea.Caret.Offset;
            textArea.PreviewKeyDown += TextAreaPreviewKeyDown;
            textArea.TextEntered += TextAreaTextEntered;
            // PointToScreen throws for a visual without a presentation source; the window is
            // placed at the text area's top-left corner, not at the caret.
            if (PresentationSource.FromVisual(textArea) != null)
            {
                var point = textArea.PointToScreen(new Point(0, 0));
                Left = point.X;
                Top = point.Y;
            }
            Init();
        }

        public CompletionWindow(ICompletionEditControl editControl) : base(editControl)
        {
            // Only a CompletionEditControl supplies a position; for any other edit control, Left
            // and Top keep their defaults.
            if (editControl is CompletionEditControl control)
            {
                // The edit control gives its position in screen pixels.
                Left = control.Left;
                Top = control.Top;
            }
            Init();
        }

        public CompletionListControl CompletionList { get; private set; }

        public TextArea TextArea { get; }

        public int StartOffset { get; set; }

        public int EndOffset { get; set; }

        private void Init()
        {
            CompletionList = new CompletionListControl();
            // Inserting first, so the callers' handlers (e.g. indentation) see the inserted text.
            CompletionList.InsertionRequested += CompletionListInsertionRequested;
            CompletionList.ListBox.MouseDoubleClick += (s, e) => CompletionList.RequestInsertion(e);
            Content = CompletionList;
        }

        private void CompletionListInsertionRequested(object sender, EventArgs e)
        {
            // The entry is taken before Close, and the window closes even when nothing is
            // selected.
            var item = CompletionList.SelectedItem;
            Close();
            if (item == null)
            {
                return;
            }
            if (TextArea != null)
            {
                // The replaced segment spans the typed text: after typing "Sel" at offset 40,
                // StartOffset is 40 and EndOffset is 43, so three characters are covered.
                item.Complete(TextArea, new AnchorSegment(TextArea.Document, StartOffset, EndOffset - StartOffset), e);
            }
            else
            {
                (EditControl as CompletionEditControl)?.Complete(item.Text);
            }
        }

        private void TextAreaPreviewKeyDown(object sender, KeyEventArgs e) => OnPreviewKeyDown(e);

        private void TextAreaTextEntered(object sender, TextCompositionEventArgs e)
        {
            // For example, starting at 40 and typing "ab" moves EndOffset to 42 and filters by
            // "ab"; a caret before StartOffset ends the completion instead.
            EndOffset = TextArea.Caret.Offset;
            if (EndOffset < StartOffset)
            {
                Close();
                return;
            }
            CompletionList.SelectItem(TextArea.Document.GetText(StartOffset, EndOffset - StartOffset));
        }

        public override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Up:
                case Key.Down:
                    var listBox = CompletionList.ListBox;
                    // Up at index 0 gives -1, so the selection stays; the key is still handled so
                    // the editor's caret does not move.
                    var index = listBox.SelectedIndex + (e.Key == Key.Up ? -1 : 1);
                    if (index >= 0 && index < listBox.Items.Count)
                    {
                        listBox.SelectedIndex = index;
                        listBox.ScrollIntoView(listBox.SelectedItem);
                    }
                    e.Handled = true;
                    break;
                case Key.Enter:
                case Key.Tab:
                    // Without a selection, Enter and Tab stay unhandled and reach the editor as
                    // usual.
                    if (CompletionList.SelectedItem != null)
                    {
                        e.Handled = true;
                        CompletionList.RequestInsertion(e);
                    }
                    break;
                default:
                    // The base closes the window on Escape.
                    base.OnPreviewKeyDown(e);
                    break;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // For an edit control there is no TextArea to unhook; for a text area, unhooking stops
            // a closed window from reacting to later typing.
            if (TextArea != null)
            {
                TextArea.PreviewKeyDown -= TextAreaPreviewKeyDown;
                TextArea.TextEntered -= TextAreaTextEntered;
            }
        }
    }

    /// <summary>
    /// The list of a CompletionWindow: all entries in CompletionData, the entries matching the typed text
    /// in ListBox.
    /// </summary>
    public class CompletionListControl : ContentControl
    {
        /// <summary>
        /// With an empty filter every entry is shown, since IndexOf of an empty string returns 0.
        /// </summary>
        private string _filter = string.Empty;

        public CompletionListControl()
        {
            var data = new ObservableCollection<EditorCompletionData>();
            // Any change to CompletionData reapplies the current filter at once.
            data.CollectionChanged += (s, e) => Refresh();
            CompletionData = data;
            ListBox = new ListBox { DisplayMemberPath = nameof(EditorCompletionData.Content), MaxHeight = 300 };
            Content = ListBox;
        }

        public event EventHandler InsertionRequested;

        public IList<EditorCompletionData> CompletionData { get; }

        public ListBox ListBox { get; }

        public EditorCompletionData SelectedItem
        {
            get => ListBox.SelectedItem as EditorCompletionData;
            set => ListBox.SelectedItem = value;
        }

        /// <summary>
        /// Shows the entries containing <paramref name="text"/> (ignoring case; all for an empty text)
        /// and selects the first one that starts with it.
        /// </summary>
        public void SelectItem(string text)
        {
            _filter = text ?? string.Empty;
            Refresh();
            // With filter "st" and entries "Test" and "Start", both are shown and "Start" is
            // selected; if none starts with the filter, the first shown entry is selected, and
            // null when the list is empty.
            SelectedItem = ListBox.Items.OfType<EditorCompletionData>().FirstOrDefault(d => d.Text.StartsWith(_filter, StringComparison.OrdinalIgnoreCase))
                           ?? ListBox.Items.OfType<EditorCompletionData>().FirstOrDefault();
        }

        public void RequestInsertion(EventArgs e) => InsertionRequested?.Invoke(this, e);

        private void Refresh()
        {
            // A new list replaces ItemsSource on each call, so the previous selection is dropped
            // and SelectItem sets it again.
            ListBox.ItemsSource = CompletionData.Where(d => d.Text.IndexOf(_filter, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }
    }
}
