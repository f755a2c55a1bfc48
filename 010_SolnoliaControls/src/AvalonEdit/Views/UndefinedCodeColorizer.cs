using System;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Views
{
    /// <summary>
    /// Colorizer class for coloring undefined variables red
    /// </summary>
    public class UndefinedCodeColorizer : DocumentColorizingTransformer
    {
        private readonly UndefinedCodeMap _undefinedCodeMap;
        private readonly string _strFileName;
        private TextArea _textArea;

        public UndefinedCodeColorizer(UndefinedCodeMap undefinedCodeMap, string strFileName, TextArea textArea)
        {
            _undefinedCodeMap = undefinedCodeMap;
            // The map stores file names uppercased, so the name is uppercased here too to find
            // them.
            _strFileName = strFileName.ToUpper();
            _textArea = textArea;
        }

        /// <summary>
        /// Colors the parts of a line that belong to an undefined code range.
        /// </summary>
        /// <param name="line">The document line to colorize.</param>
        protected override void ColorizeLine(DocumentLine line)
        {
            if(line.IsDeleted)
                return;

            //find undefined reference range in the map
            SourceRange range = _undefinedCodeMap.FindUndefinedCode(_strFileName, line.LineNumber, -1);

            //non-null if the range exists
            if (range == null)
                return;

            //findUndefinedCode is passed a column of -1 so that no column offset is used when retrieving the range
            //but later on when we use the range the column offset should be used

            //if range starts on this line then start at range's start column
            int nUndefinedRangeStartOffset = line.LineNumber == range.GetStartLine() ? line.Offset + range.GetStartCol() : line.Offset;

            //move to end of line if it's less than the start column for some reason
            if(nUndefinedRangeStartOffset > line.EndOffset)
                nUndefinedRangeStartOffset = line.EndOffset;

            bool bIsStartEqualEnd = (range.GetStartLine() == range.GetEndLine());

            int nUndefinedRangeEndCol = range.GetEndCol();

            //if multi-line than col offset should be set to 0
            if (bIsStartEqualEnd)
                nUndefinedRangeEndCol = range.GetEndCol() - range.GetStartCol();

            //if range ends on this line then end at the range's end column, otherwise at the end of the line
            int nUndefinedRangeEndOffset = (line.LineNumber == range.GetEndLine()) ? nUndefinedRangeStartOffset + nUndefinedRangeEndCol : line.Offset + line.Length;

            //in the event a character got backspaced into the range being evaluated
            if(nUndefinedRangeEndOffset < nUndefinedRangeStartOffset)
                nUndefinedRangeEndOffset = nUndefinedRangeStartOffset;

            //move to end of line if it's less than the start column for some reason
            if(nUndefinedRangeEndOffset > line.EndOffset)
                nUndefinedRangeEndOffset = line.EndOffset;

            //all text outside of selection will be colored so only selected text should be changed
            if (!_textArea.Selection.IsEmpty)
            {
                foreach (var selSeg in _textArea.Selection.Segments)
                {
                    // The selection lies strictly inside the range, so the parts on both sides of
                    // it are colored.
                    if (selSeg.StartOffset > nUndefinedRangeStartOffset && selSeg.EndOffset < nUndefinedRangeEndOffset)
                    {
                        ChangeLinePart(nUndefinedRangeStartOffset, selSeg.StartOffset, ApplyChanges);
                        ChangeLinePart(selSeg.EndOffset, nUndefinedRangeEndOffset, ApplyChanges);
                    }
                    else if (selSeg.StartOffset < nUndefinedRangeStartOffset)
                    {
                        // The selection starts before the range, so only the part after the
                        // selection is colored. A selection running past the range's end leaves
                        // nothing to color.
                        if (selSeg.EndOffset <= nUndefinedRangeEndOffset)
                            ChangeLinePart(Math.Max(selSeg.EndOffset, nUndefinedRangeStartOffset), nUndefinedRangeEndOffset,
                                           ApplyChanges);
                    }
                    else if (selSeg.EndOffset > nUndefinedRangeEndOffset)
                    {
                        // The selection runs past the range's end, so only the part before the
                        // selection is colored.
                        if (nUndefinedRangeStartOffset <= selSeg.StartOffset)
                            ChangeLinePart(nUndefinedRangeStartOffset, Math.Min(selSeg.StartOffset, nUndefinedRangeEndOffset),
                                           ApplyChanges);
                    }
                }
            }
            else
            {
                //apply changes to the text in the editor that matches the undefined variable source range
                ChangeLinePart(nUndefinedRangeStartOffset, nUndefinedRangeEndOffset, ApplyChanges);
            }
        }

        /// <summary>
        /// Applies the changes to a single element.
        /// </summary>
        /// <param name="element">The visual element to modify.</param>
        public void ApplyChanges(VisualLineElement element)
        {
            // Brushes are read from the map each time a line is drawn, so a change takes effect on
            // the next redraw.
            element.TextRunProperties.SetForegroundBrush(_undefinedCodeMap.Foreground);
            element.TextRunProperties.SetBackgroundBrush(_undefinedCodeMap.Background);
        }

        /// <summary>
        /// Proxy method to change undefined variable colors.
        /// </summary>
        /// <param name="foreground"></param>
        /// <param name="background"></param>
        public void ChangeUndefinedCodeBrushes(SolidColorBrush foreground, SolidColorBrush background)
        {
            _undefinedCodeMap.ChangeUndefinedCodeBrushes(foreground, background);
        }
    }
}
