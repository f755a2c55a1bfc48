/*
 * Highlights, on each line being drawn, every whole-word, case-insensitive occurrence of a token
 * except the one where the selection begins. Setting the token triggers a redraw, which calls
 * ColorizeLine for each line. Each match that passes the checks is painted by ApplyChanges with
 * the stored brushes. AvalonTextArea must be assigned first.
 */
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Views
{
  public class MarkSelectionColorizer : DocumentColorizingTransformer
  {
    private string _markSelectionToken;

    public SolidColorBrush Foreground { get; set; }
    public SolidColorBrush Background { get; set; }
    public TextArea AvalonTextArea { get; set; }

    public void ChangeMarkSelectionBrushes(SolidColorBrush foreground, SolidColorBrush background)
    {
      this.Foreground = foreground;
      // Freezing makes the brushes unmodifiable from then on, including the objects the caller
      // passed in.
      this.Foreground.Freeze();

      this.Background = background;
      this.Background.Freeze();      
    }

    public string MarkSelectionToken
    {
      get => this._markSelectionToken;
      set
      {
        // A change in case alone is ignored, so "Foo" to "foo" neither stores the value nor
        // redraws.
        if (String.Compare(this.MarkSelectionToken, value, StringComparison.OrdinalIgnoreCase) != 0)
        {
          this._markSelectionToken = value;

          this.AvalonTextArea.TextView.Redraw();
        }
      }
    }


    protected override void ColorizeLine(DocumentLine line)
    {
      if (line.IsDeleted)
        return;

      if (string.IsNullOrEmpty(this.MarkSelectionToken))
        return;

      string text = this.AvalonTextArea.Document.GetText(line.Offset, line.Length);
      int indexLength = 0;
      
      // The scan runs over this line's text only, so a match's offset in the document is the line
      // offset plus its index.
      int index = text.IndexOf(this.MarkSelectionToken, indexLength, StringComparison.OrdinalIgnoreCase);
      while (index > -1)
      {
        int start = line.Offset + index;
        int end = start + this.MarkSelectionToken.Length;

        // A match is a whole word only when neither neighbour is a letter, digit or underscore.
        // For example, "foo" in "x.foo(" is highlighted, but in "foo_bar" it is not.
        bool isWholeString = true;

        // First character
        if (index - 1 >= 0)
        {
          char firstChar = text[index - 1];

          if (char.IsLetterOrDigit(firstChar) || firstChar == '_')
            isWholeString = false;
        }

        // Last Character
        if (isWholeString && (index + this.MarkSelectionToken.Length) < text.Length)
        {
          char lastChar = text[index + this.MarkSelectionToken.Length];

          if (char.IsLetterOrDigit(lastChar) || lastChar == '_')
            isWholeString = false;
        }


        // The caret column is 1-based, so a selection starting at column 5 on this line suppresses
        // the match at index 4.
        bool skipSelectedWord = (this.AvalonTextArea.Selection.Length > 0 &&
                           this.AvalonTextArea.Selection.StartPosition.Line == line.LineNumber &&
                           this.AvalonTextArea.Selection.StartPosition.Column - 1 == index);

        if (!skipSelectedWord && isWholeString)
          base.ChangeLinePart(start, end, ApplyChanges);


        // The search resumes just past this match. It stops once fewer than two characters remain
        // after it.
        indexLength = index + this.MarkSelectionToken.Length;

        // Search Next
        if (indexLength < text.Length - 1)
          index = text.IndexOf(this.MarkSelectionToken, indexLength, StringComparison.OrdinalIgnoreCase);
        else
          index = -1;
      }
    }

    public void ApplyChanges(VisualLineElement element)
    {
      element.TextRunProperties.SetForegroundBrush(this.Foreground);
      element.TextRunProperties.SetBackgroundBrush(this.Background);
    }
  }
}
