/*
 * Paints the background of every document line whose 1-based number lies in the inclusive range
 * StartLine to EndLine, using one frozen brush; both bounds start at 0, so nothing is painted
 * until they are set.
 */
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Views
{
    public class BackgroundColorizer : DocumentColorizingTransformer
    {
        private TextDocument _textDocument;

        public SolidColorBrush Background { get; set; }
        public int StartLine { get; set; }
        public int EndLine { get; set; }

        public BackgroundColorizer(TextDocument textDocument)
        {
            _textDocument = textDocument;
            Background = new SolidColorBrush(Color.FromRgb(200, 40, 155));
            Background.Freeze();
        }

        protected override void ColorizeLine(DocumentLine line)
        {
            if (line.LineNumber >= StartLine && line.LineNumber <= EndLine)
            {
                ChangeLinePart(line.Offset, line.EndOffset, ApplyChanges);
            }
        }

        public void ApplyChanges(VisualLineElement element)
        {
            element.TextRunProperties.SetBackgroundBrush(Background);
        }
    }
}
