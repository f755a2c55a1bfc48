/*
 * Highlights a begin span and an end span in the document with one background and foreground brush
 * pair. ForceColorizeLine stores each span as a line number plus start and end offsets within that
 * line, and ChangeBeginEndBrush supplies the brushes. ColorizeLine applies them whenever the text
 * view renders those lines. A span is left uncolored when the current selection, widened to whole
 * lines, fully contains it.
 */
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Views
{
    public class BeginEndColorizer : DocumentColorizingTransformer
    {
        /// <summary>
        /// Offsets are relative to the start of the marker's line; a marker line of -1 matches no
        /// line.
        /// </summary>
        protected int _startOffsetBegin;
        protected int _endOffsetBegin;
        protected int _startOffsetEnd;
        protected int _endOffsetEnd;
        protected int _beginMarkerLine;
        protected int _endMarkerLine;
        SolidColorBrush _beginEndBackgroundBrush;
        SolidColorBrush _beginEndForegroundBrush;

        public TextArea AvalonTextArea { get; set; }

        public BeginEndColorizer(TextArea avalonTextArea)
        {
            this.AvalonTextArea = avalonTextArea;
        }

        protected override void ColorizeLine(DocumentLine line)
        {
            if (line.IsDeleted)
            {
                return;
            }

            // On a line holding both markers the begin offsets are taken here, and any line
            // holding neither gets line.Offset for both start and end, an empty span. Example: a
            // begin line at offset 100 with offsets 4 and 9 gives 104 to 109.
            int nStartOffset = (line.LineNumber == _beginMarkerLine) ? line.Offset + _startOffsetBegin : (line.LineNumber == _endMarkerLine) ? line.Offset + _startOffsetEnd : line.Offset;
            // Start is clamped to the line end and end is kept at or after start; end is not
            // clamped to the line, and any exception from ChangeLinePart is caught and ignored.
            if (nStartOffset > line.EndOffset)
            {
                nStartOffset = line.EndOffset;
            }
            int nEndOffset = (line.LineNumber == _beginMarkerLine) ? line.Offset + _endOffsetBegin : (line.LineNumber == _endMarkerLine) ? line.Offset + _endOffsetEnd : line.Offset;
            if (nEndOffset < nStartOffset)
            {
                nEndOffset = nStartOffset;
            }

            // With no selection, both stay -1; since every span end is at least 0, the containment
            // test fails and the span is colored.
            int nSelStartOffset = -1;
            int nSelEndOffset = -1;
            bool bSelectionOveralap = true;
            if (!AvalonTextArea.Selection.IsEmpty)
            {
                TextViewPosition startPos = AvalonTextArea.Selection.StartPosition;
                TextViewPosition endPos = AvalonTextArea.Selection.EndPosition;
                // Orders the ends by line whatever the direction of the selection; only whole
                // lines count, from the first line's start to the last line's end without its line
                // break.
                if (startPos.Line > endPos.Line)
                {
                    startPos = AvalonTextArea.Selection.EndPosition;
                    endPos = AvalonTextArea.Selection.StartPosition;
                }
                DocumentLine lineStart = AvalonTextArea.Document.GetLineByNumber(startPos.Line);
                DocumentLine lineEnd = AvalonTextArea.Document.GetLineByNumber(endPos.Line);
                nSelStartOffset = lineStart.Offset;
                nSelEndOffset = lineEnd.Offset + lineEnd.Length;
                if (nSelStartOffset <= nStartOffset && nSelEndOffset >= nEndOffset)
                {
                    bSelectionOveralap = false;
                }
            }

            if (bSelectionOveralap)
            {
                try
                {

                    base.ChangeLinePart(
                        nStartOffset, // startOffset
                        nEndOffset, // endOffset
                        ApplyChanges // colorize
                        );
                }
                catch (Exception exception)
                {
                }
            }
            bSelectionOveralap = true;
            // When both markers share one line, the first pass drew the begin span, so this pass
            // draws the end span with the same selection test.
            if (line.LineNumber == _beginMarkerLine && line.LineNumber == _endMarkerLine)
            {
                nStartOffset = line.Offset + _startOffsetEnd;
                if (nStartOffset > line.EndOffset)
                {
                    nStartOffset = line.EndOffset;
                }
                nEndOffset = line.Offset + _endOffsetEnd;
                if (nEndOffset < nStartOffset)
                {
                    nEndOffset = nStartOffset;
                }
                if (nSelStartOffset <= nStartOffset && nSelEndOffset >= nEndOffset)
                {
                    bSelectionOveralap = false;
                }
                if (bSelectionOveralap)
                {
                    try
                    {

                        base.ChangeLinePart(
                            nStartOffset, // startOffset
                            nEndOffset, // endOffset
                            ApplyChanges // colorize
                            );
                    }
                    catch (Exception exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Only stores positions, which take effect when lines are next colorized. A null line for
        /// either marker sets both marker lines to -1 and leaves the old offsets in place.
        /// </summary>
        public void ForceColorizeLine(DocumentLine lineBeginMarker, DocumentLine lineEndMarker, int startOffsetBegin, int endOffsetBegin, int startOffsetEnd, int endOffsetEnd)
        {
            if (lineBeginMarker == null || lineEndMarker == null)
            {
                _beginMarkerLine = -1;
                _endMarkerLine = -1;
                return;
            }

            _beginMarkerLine = lineBeginMarker.LineNumber;
            _endMarkerLine = lineEndMarker.LineNumber;
            _startOffsetBegin = startOffsetBegin;
            _endOffsetBegin = endOffsetBegin;
            _startOffsetEnd = startOffsetEnd;
            _endOffsetEnd = endOffsetEnd;
        }

        /// <summary>
        /// Both brushes are frozen, so neither argument may be null and neither can be modified
        /// afterwards.
        /// </summary>
        public void ChangeBeginEndBrush(SolidColorBrush beginEndBackgroundBrush, SolidColorBrush beginEndForeGroundBrush)
        {
            _beginEndBackgroundBrush = beginEndBackgroundBrush;
            _beginEndBackgroundBrush.Freeze();
            _beginEndForegroundBrush = beginEndForeGroundBrush;
            _beginEndForegroundBrush.Freeze();
        }

        public void ApplyChanges(VisualLineElement element)
        {
            element.TextRunProperties.SetBackgroundBrush(_beginEndBackgroundBrush);
            element.TextRunProperties.SetForegroundBrush(_beginEndForegroundBrush);
        }
    }
}
