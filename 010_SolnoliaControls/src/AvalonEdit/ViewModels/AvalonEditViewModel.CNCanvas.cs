using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Folding;
using System;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel //-------- Support for CN-Canvas to display a thumbnail view of Avalon Edit
    {
        #region CN-Canvas mouse communication
        /////////////////////////////////////////////////////////////// CN-Canvas mouse communication
        //////////////////////////////////////////////// CNCanvas communication panel 1
        /// <summary>
        /// 'CNCanvasMouseUp' is fired in order to jump to a significant position when the mouse is pressed down on the CNCanvas message area.
        /// </summary>
        private void CNCanvasOnMouseUp(object sender, MouseButtonEventArgs e)
        {
            // The position is taken relative to the overview's text view so it shares a coordinate
            // space with the thumb's Canvas.Top, which is set from overview line numbers times the
            // line height.
            var mousePos = Mouse.GetPosition(_avalonEditControl.AvalonTextEditorCN.TextArea.TextView);
            var offsetRelative = Canvas.GetTop(_avalonEditControl.CNThumb);
            // A click above the thumb pages the main editor up, a click below pages it down, and a
            // click on the thumb does nothing, so dragging the thumb is left to ThumbDragDelta.
            if (mousePos.Y < offsetRelative)
            {
                _avalonEditControl.AvalonTextEditor.PageUp();
                // The thumb is placed again right after paging because its position was computed
                // from the scroll offset before the page change.
                TextEditorCNOnMouseHover(sender, e);
            }
            else if (mousePos.Y >= offsetRelative && mousePos.Y <= offsetRelative + _avalonEditControl.CNThumb.Height)
            {
                /*nothing*/
            }
            else if (mousePos.Y > offsetRelative + _avalonEditControl.CNThumb.Height)
            {
                _avalonEditControl.AvalonTextEditor.PageDown();
                TextEditorCNOnMouseHover(sender, e);
            }
        }

        //////////////////////////////////////////////// CNCanvas communication panel 2
        /// <summary>
        /// 'CNCanvasMouseUp' is fired in order to jump to a significant position when the mouse is pressed down on the CNCanvas message area.
        /// </summary>
        private void CNCanvasOnMouseUp2(object sender, MouseButtonEventArgs e)
        {
            // Panel 2 twin of CNCanvasOnMouseUp: it uses the second overview, thumb and editor and
            // must stay in step with the panel 1 version.
            var mousePos = Mouse.GetPosition(_avalonEditControl.AvalonTextEditorCN2.TextArea.TextView);
            var offsetRelative = Canvas.GetTop(_avalonEditControl.CNThumb2);
            if (mousePos.Y < offsetRelative)
            {
                _avalonEditControl.AvalonTextEditor2.PageUp();
                TextEditorCNOnMouseHover2(sender, e);
            }
            else if (mousePos.Y >= offsetRelative && mousePos.Y <= offsetRelative + _avalonEditControl.CNThumb2.Height)
            {
                /*nothing*/
            }
            else if (mousePos.Y > offsetRelative + _avalonEditControl.CNThumb2.Height)
            {
                _avalonEditControl.AvalonTextEditor2.PageDown();
                TextEditorCNOnMouseHover2(sender, e);
            }
        }

        /// <summary>
        /// 'CNCanvasOnMouseLeave' is fired to hide the CNCanvas when the mouse cursor moves away.
        /// </summary>
        private void CNCanvasOnMouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the overview only makes it transparent; the thumb keeps its size and
            // position until the next hover.
            TextEditorCNOnMouseHoverStopped(sender, e);
        }

        /// <summary>
        /// 'CNCanvasOnMouseEnter' is fired to show the CNCanvas when the mouse cursor moves into.
        /// </summary>
        private void CNCanvasOnMouseEnter(object sender, MouseEventArgs e)
        {
            TextEditorCNOnMouseHover(sender, e);
        }
        /// <summary>
        /// 'CNCanvasOnMouseLeave' is fired to hide the CNCanvas when the mouse cursor moves away.
        /// </summary>
        private void CNCanvasOnMouseLeave2(object sender, MouseEventArgs e)
        {
            TextEditorCNOnMouseHoverStopped2(sender, e);
        }

        /// <summary>
        /// 'CNCanvasOnMouseEnter' is fired to show the CNCanvas when the mouse cursor moves into.
        /// </summary>
        private void CNCanvasOnMouseEnter2(object sender, MouseEventArgs e)
        {
            TextEditorCNOnMouseHover2(sender, e);
        }

        /// <summary>
        /// 'CalcLineLimits' returns the range of the text in view.
        /// </summary>
        private void CalcLineLimits(TextEditor editor, FoldingManager foldingManager,
                                    out int nStartLine, out int nEndLine, bool bConsiderCollapsedLines)
        {
            // GetPosition takes document-space points, so the scroll offset is added to map the
            // viewport's top-left and bottom-right corners to text positions.
            var pos = editor.TextArea.TextView.GetPosition(new Point(0, 0) + editor.TextArea.TextView.ScrollOffset);
            var pos2 = editor.TextArea.TextView.GetPosition(new Point(editor.TextArea.TextView.ActualWidth, editor.TextArea.TextView.ActualHeight) + editor.TextArea.TextView.ScrollOffset);

            // A null position means no text lies under that corner, and the document end is used
            // instead, so an overview past the last line still yields a valid offset.
            var nStart = pos.HasValue ? editor.Document.GetOffset(pos.Value.Location) : editor.Document.TextLength;
            var nEnd = pos2.HasValue ? editor.Document.GetOffset(pos2.Value.Location) : editor.Document.TextLength;
            if (!pos2.HasValue)
            {
                // If the last line still is out-of-view we simply go for a higher offset by moving the view down one pixel which will flip the '<' into a '>'.
                var scroll = editor.TextArea.TextView.ScrollOffset;
                // Moving the probe up by one pixel lets the bottom corner land on a rendered line
                // when the point sat just below the last one.
                scroll.Y--;
                pos2 = editor.TextArea.TextView.GetPosition(new Point(editor.TextArea.TextView.ActualWidth, editor.TextArea.TextView.ActualHeight) + scroll);
                nEnd = pos2.HasValue ? editor.Document.GetOffset(pos2.Value.Location) : editor.Document.TextLength;
            }

            // Find first and last line number by the offsets.
            nStartLine = editor.Document.GetLineByOffset(nStart).LineNumber;
            nEndLine = editor.Document.GetLineByOffset(nEnd).LineNumber;

            //////////////////////////////// recursively determine folded lines
            if (bConsiderCollapsedLines)
            {
                // Lines the text view has not built come back as null, and a line whose VisualTop
                // equals the previous loaded one is hidden inside a fold; both are counted so the
                // end line does not include lines that take up no space.
                int nNotLoaded = 0;
                double nLastLoadedTop = 0;
                for (int i = nStartLine; i <= nEndLine; i++)
                {
                    var line = editor.TextArea.TextView.GetVisualLine(i);
                    // The first line is never counted, because there is no earlier top to compare
                    // it with.
                    if (i > nStartLine)
                    {
                        if (line == null)
                            nNotLoaded++;
                        // due to performance measures only visible lines are loaded
                        // this leads to visual lines somehow jump over scroll amount (might be the cause of vertical scrolling issues)
                        else if (Math.Abs(line.VisualTop - nLastLoadedTop) < 0.000001)
                            nNotLoaded++;
                    }
                    if (line != null)
                        nLastLoadedTop = line.VisualTop;
                }

                // Example: lines 10 to 40 with 5 of them hidden gives an end line of 35.
                nEndLine = nEndLine - nNotLoaded;

                ////////////////////////////

                int nCollapsedLines = 0;
                // The scan starts at offset 0 because folds above the viewport shift the visual
                // line numbers even when they end before the first visible line.
                var nOffset = 0;
                // Enumerate the foldings in the whole document until we find an expanded one overlapping the top border.
                while (nOffset < nStart)
                {
                    // Find the next folding at or after our last position
                    FoldingSection folding = foldingManager.GetNextFolding(nOffset);

                    // If none is found, we are done
                    if (folding == null)
                        break;

                    // A folding collapsed pixel range overlaps the text of interest if it contains the start offset.
                    // We check whether the region is folded, because non-folded regions are contained in other folded regions.
                    if (folding.IsFolded && folding.StartOffset < nStart)
                    {
                        // Both ends of a fold are counted, so a fold from line 12 to line 20
                        // removes 9 lines.
                        var startLine = editor.Document.GetLineByOffset(folding.StartOffset).LineNumber;
                        var endLine = editor.Document.GetLineByOffset(folding.EndOffset).LineNumber;
                        // Folding region overlaps our range, remove that many lines
                        nCollapsedLines += (endLine - startLine) + 1;
                        // Skip this folding, recurisvely other foldings contained in it might overlap our range as well
                        nOffset = folding.EndOffset + 1;
                    }
                    else
                    {
                        // For a fold that is open or starts at or after nStart the scan moves one
                        // character past its start, so nested folds inside it are still visited.
                        nOffset = folding.StartOffset + 1;
                    }
                }

                if (nCollapsedLines > 0)
                {
                    // Start and end move by the same amount, so collapsing folds above the view
                    // shifts the block without changing its size.
                    nStartLine -= nCollapsedLines;
                    nEndLine -= nCollapsedLines;
                }
            }
        }



        //////////////////////////////////////////////// CNCanvas communication panel 1
        /// <summary>
        /// 'TextEditorCNOnMouseHoverStopped' is fired to hide the CNCanvas.
        /// </summary>
        private void TextEditorCNOnMouseHoverStopped(object sender, MouseEventArgs e)
        {
            _avalonEditControl.CNCanvas.Opacity = 0;
            // Redraw is called so the overview is repainted at once instead of waiting for its
            // next layout pass.
            _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.Redraw();
        }

        //////////////////////////////////////////////// CNCanvas communication panel 2
        /// <summary>
        /// 'TextEditorCNOnMouseHoverStopped2' is fired to hide the CNCanvas.
        /// </summary>
        private void TextEditorCNOnMouseHoverStopped2(object sender, MouseEventArgs e)
        {
            _avalonEditControl.CNCanvas2.Opacity = 0;
            _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.Redraw();
        }

        //////////////////////////////////////////////// CNCanvas communication panel 1
        /// <summary>
        /// 'TextEditorCNOnMouseHover' is fired to show the CNCanvas.
        /// </summary>
        private void TextEditorCNOnMouseHover(object sender, MouseEventArgs e)
        {
            int nStartLine;
            int nEndLine;
            // Folds are counted for the main editor so its top line matches the overview, which
            // shows the document unfolded; the overview itself is measured with folds ignored.
            CalcLineLimits(_avalonEditControl.AvalonTextEditor, _avalonEditControl.GetFoldingManager, out nStartLine, out nEndLine, true);
            _avalonEditControl.CNCanvas.Opacity = 0.5;

            int nStartLine2;
            int nEndLine2;
            CalcLineLimits(_avalonEditControl.AvalonTextEditorCN, _avalonEditControl.GetFoldingManager, out nStartLine2, out nEndLine2, false);
            // Math.Round to one decimal and then the int cast truncates, so 30.96 gives 31.0 and
            // then 31, while 30.94 gives 30.9 and then 30.
            int nLinesOfEdit = (int)Math.Round(_avalonEditControl.AvalonTextEditorCN.ViewportHeight / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight, 1);

            StartLine = 1;
            // EndLine is at least the number of lines that fit in the overview, so a short file
            // still fills the overview's range.
            EndLine = _avalonEditControl.AvalonTextEditorCN.LineCount < nLinesOfEdit ? nLinesOfEdit : _avalonEditControl.AvalonTextEditorCN.LineCount;

            // StartLine and EndLine are assigned first because the BlockSize setter reads them.
            BlockSize = (nEndLine - nStartLine + 1);
            SetTopLine(nStartLine);

            // set border width
            _avalonEditControl.CNThumb.Width = _avalonEditControl.AvalonTextEditorCN.ActualWidth;

            // set border height
            double dHeight = Math.Max(0, nEndLine - nStartLine + 1) * _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight;
            // NaN or infinity is replaced because a non-finite value cannot be used as a Height.
            if (double.IsNaN(dHeight) || double.IsInfinity(dHeight))
                dHeight = 0;

            _avalonEditControl.CNThumb.Height = dHeight;

            // set border point
            Canvas.SetLeft(_avalonEditControl.CNThumb, 0);
            // The thumb top is the main view's first line minus the overview's first line, in
            // overview lines, and is clamped to 0 when the overview has scrolled past it.
            Canvas.SetTop(_avalonEditControl.CNThumb, Math.Max(0, nStartLine - nStartLine2) * _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight);
        }
        /////////////////////////////////////////////////// CNCanvas communication panel 2
        /// <summary>
        /// 'TextEditorCNOnMouseHover2' is fired to show the CNCanvas.
        /// </summary>
        private void TextEditorCNOnMouseHover2(object sender, MouseEventArgs e)
        {
            int nStartLine;
            int nEndLine;
            // Panel 2 twin of TextEditorCNOnMouseHover, using the second editors, canvas and fold
            // manager.
            CalcLineLimits(_avalonEditControl.AvalonTextEditor2, _avalonEditControl.GetFoldingManager2, out nStartLine, out nEndLine, true);
            _avalonEditControl.CNCanvas2.Opacity = 0.5;

            int nStartLine2;
            int nEndLine2;
            CalcLineLimits(_avalonEditControl.AvalonTextEditorCN2, _avalonEditControl.GetFoldingManager2, out nStartLine2, out nEndLine2, false);
            int nLinesOfEdit = (int)Math.Round(_avalonEditControl.AvalonTextEditorCN2.ViewportHeight / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight, 1);

            StartLine2 = 1;
            EndLine2 = _avalonEditControl.AvalonTextEditorCN2.LineCount < nLinesOfEdit ? nLinesOfEdit : _avalonEditControl.AvalonTextEditorCN2.LineCount;
            BlockSize2 = (nEndLine - nStartLine + 1);
            SetTopLine2(nStartLine);

            // set border width
            _avalonEditControl.CNThumb2.Width = _avalonEditControl.AvalonTextEditorCN2.ActualWidth;

            // set border height
            double dHeight = Math.Max(0, nEndLine - nStartLine + 1) * _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight;
            if (double.IsNaN(dHeight) || double.IsInfinity(dHeight))
                dHeight = 0;

            _avalonEditControl.CNThumb2.Height = dHeight;

            // set border point
            Canvas.SetLeft(_avalonEditControl.CNThumb2, 0);
            Canvas.SetTop(_avalonEditControl.CNThumb2, Math.Max(0, nStartLine - nStartLine2) * _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight);
        }

        //////////////////////////////////////////////// CNCanvas communication panel 1
        /// <summary>
        /// 'ThumbDragDelta' is fired to adjust the visible area inside the CNThumb.
        /// </summary>
        private void ThumbDragDelta(object sender, DragDeltaEventArgs e)
        {
            var thumb = e.Source as Thumb;
            if (thumb == null)
                return;

            // A purely horizontal drag returns here, and this also keeps VerticalChange nonzero
            // below, where its sign picks the scroll direction.
            if (e.VerticalChange == 0)
                return;

            var top = Canvas.GetTop(thumb) + e.VerticalChange;

            // ignore drag operation if moving outside boundaries
            if (top < -50 || top + thumb.ActualHeight > _avalonEditControl.CNCanvas.ActualHeight + 50)
            {
                return;
            }

            // The +1 means every nonzero vertical drag moves at least one line, so a 3-pixel drag
            // with 15-pixel lines still scrolls 1 line.
            int nScroll = (int)(Math.Abs(e.VerticalChange) / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight) + 1;

            int nTop = TopLine;
            if (e.VerticalChange > 0)
                nTop += nScroll;
            else
                nTop -= nScroll;

            // This branch runs only if the sum wraps past the int limits; otherwise nTop always
            // moves the way the drag does.
            if ((e.VerticalChange > 0 && nTop < TopLine) || (e.VerticalChange < 0 && nTop > TopLine))
            {
                /*nothing changes*/
            }
            else
            {
                // The scroll offset is nTop times the line height; folds are not taken into
                // account here.
                var dScroll = nTop * _avalonEditControl.AvalonTextEditor.TextArea.TextView.DefaultLineHeight;
                _avalonEditControl.AvalonTextEditor.ScrollToVerticalOffset(dScroll);
                TopLine = nTop;

                int nStartLine;
                int nEndLine;
                CalcLineLimits(_avalonEditControl.AvalonTextEditorCN, _avalonEditControl.GetFoldingManager, out nStartLine, out nEndLine, false);
                // The thumb is placed from the overview's own first visible line, so it stays
                // aligned after the overview scrolls with the main editor.
                var dTop = (TopLine - nStartLine) * _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight;

                var dTopOld = Canvas.GetTop(thumb);
                // The thumb may only move the same way as the drag, so a new first line in the
                // overview never jumps it backwards.
                if ((e.VerticalChange > 0 && dTop < dTopOld) || (e.VerticalChange < 0 && dTop > dTopOld))
                {
                    /*nothing changes*/
                }
                else
                {
                    Canvas.SetTop(thumb, dTop);
                }
            }
        }

        //////////////////////////////////////////////// CNCanvas communication panel 2
        /// <summary>
        /// 'ThumbDragDelta2' is fired to adjust the visible area inside the CNThumb.
        /// </summary>
        private void ThumbDragDelta2(object sender, DragDeltaEventArgs e)
        {
            // Panel 2 twin of ThumbDragDelta; the boundary check uses CNCanvas2 and the scroll
            // goes to AvalonTextEditor2.
            var thumb = e.Source as Thumb;
            if (thumb == null)
                return;

            if (e.VerticalChange == 0)
                return;

            var top = Canvas.GetTop(thumb) + e.VerticalChange;

            // ignore drag operation if moving outside boundaries
            if (top < -50 || top + thumb.ActualHeight > _avalonEditControl.CNCanvas2.ActualHeight + 50)
            {
                return;
            }

            int nScroll = (int)(Math.Abs(e.VerticalChange) / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight) + 1;

            int nTop = TopLine2;
            if (e.VerticalChange > 0)
                nTop += nScroll;
            else
                nTop -= nScroll;

            if ((e.VerticalChange > 0 && nTop < TopLine2) || (e.VerticalChange < 0 && nTop > TopLine2))
            {
                /*nothing changes*/
            }
            else
            {
                var dScroll = nTop * _avalonEditControl.AvalonTextEditor2.TextArea.TextView.DefaultLineHeight;
                _avalonEditControl.AvalonTextEditor2.ScrollToVerticalOffset(dScroll);
                TopLine2 = nTop;

                int nStartLine;
                int nEndLine;
                CalcLineLimits(_avalonEditControl.AvalonTextEditorCN2, _avalonEditControl.GetFoldingManager2, out nStartLine, out nEndLine, false);
                var dTop = (TopLine2 - nStartLine) * _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight;

                var dTopOld = Canvas.GetTop(thumb);
                if ((e.VerticalChange > 0 && dTop < dTopOld) || (e.VerticalChange < 0 && dTop > dTopOld))
                {
                    /*nothing changes*/
                }
                else
                {
                    Canvas.SetTop(thumb, dTop);
                }
            }
        }

        ////////////////////////////////////// CNCanvas communication panel 1
        public int StartLine
        {
            get { return _startLine; }
            set
            {
                if (_startLine != value)
                {
                    _startLine = value;
                    OnPropertyChanged("StartLine");
                }
            }
        }

        public int EndLine
        {
            get { return _endLine; }
            set
            {
                if (_endLine != value)
                {
                    _endLine = value;
                    OnPropertyChanged("EndLine");
                }
            }
        }

        public int BlockSize
        {
            get { return _blockSize; }
            set
            {
                // The setter always raises PropertyChanged, even when the value does not change.
                int block = value;
                // stmt below might be faulty
                int divisor = (int)(_avalonEditControl.AvalonTextEditorCN.ViewportHeight / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight - block);
                _blockSize = block * (EndLine - StartLine) / (divisor == 0 ? 1 : divisor);
                OnPropertyChanged("BlockSize");
            }
        }

        public int TopLine
        {
            get { return _topLine; }
            set
            {
                if (_topLine != value)
                {
                    _topLine = value;
                    OnPropertyChanged("TopLine");
                }
            }
        }

        public void SetTopLine(int nLine)
        {
            TopLine = nLine;
        }

        /////////////////////////////////////// CNCanvas communication panel 2
        public int StartLine2
        {
            get { return _startLine2; }
            set
            {
                if (_startLine2 != value)
                {
                    _startLine2 = value;
                    OnPropertyChanged("StartLine2");
                }
            }
        }

        public int EndLine2
        {
            get { return _endLine2; }
            set
            {
                if (_endLine2 != value)
                {
                    _endLine2 = value;
                    OnPropertyChanged("EndLine2");
                }
            }
        }

        public int BlockSize2
        {
            get { return _blockSize2; }
            set
            {
                int block = value;
                // stmt below might be faulty
                int divisor = (int)(_avalonEditControl.AvalonTextEditorCN2.ViewportHeight / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight - block);
                _blockSize2 = block * (EndLine2 - StartLine2) / (divisor == 0 ? 1 : divisor);
                OnPropertyChanged("BlockSize2");
            }
        }

        public int TopLine2
        {
            get { return _topLine2; }
            set
            {
                if (_topLine2 != value)
                {
                    _topLine2 = value;
                    OnPropertyChanged("TopLine2");
                }
            }
        }

        public void SetTopLine2(int nLine)
        {
            TopLine2 = nLine;
        }
        #endregion
        ///////////////////////////////////////////////////////////// Resize settings for AvalonEdit 2
        public double MaxHeightAvalonEdit2
        {
            get
            {
                const double HEIGHTAEDIT1 = 35;         // height of AvalonEdit1
                // The 35 pixels reserved for the first editor are subtracted, and the result is
                // never below 0.
                return WindowHeight > HEIGHTAEDIT1 ? (WindowHeight - HEIGHTAEDIT1) : 0;
            }
        }

        public double WindowHeight
        {
            get { return _windowHeight; }
            set
            {
                if (Math.Abs(_windowHeight - value) > 0.000001)
                {
                    _windowHeight = value;
                    // Only the derived MaxHeightAvalonEdit2 is raised, because bindings read that
                    // value and not the raw height.
                    OnPropertyChanged("MaxHeightAvalonEdit2");
                }
            }
        }

        public void SetWindowAndMonitorRect(int nLeft, int nTop, int nRight, int nBottom,
                                            int nMonitorLeft, int nMonitorTop, int nMonitorRight, int nMonitorBottom)
        {
            // Only the window height is used; the left and right edges and all monitor bounds are
            // ignored.
            int nWindowHeight = nBottom - nTop;

            WindowHeight = nWindowHeight;
        }
    }
}
