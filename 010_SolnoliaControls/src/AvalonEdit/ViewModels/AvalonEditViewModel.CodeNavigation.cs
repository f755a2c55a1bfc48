/*
 * Keeps the editor's navigation aids in step with the caret and the scroll position, for a main
 * editor and a second editor that mirror each other through members ending in 2. On each caret
 * move, the caret handler keeps or drops the tracked parameter-info call, refreshes the scope type
 * and function selections, records long jumps in the navigation history and reports a tab-expanded
 * column. The overview ("CN") canvases show a thumb whose size and position come from the visible
 * line ranges that CalcLineLimits measures. Clicking above or below the thumb pages the editor,
 * and dragging it scrolls the editor. The type and function lists are rebuilt from the project
 * symbols of the open file. Picking an entry moves the caret, unless the SelectedXxxInternalChange
 * flags show that the code made the selection itself.
 */
namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel
         : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Runs only for documents that have a file name. Any tracked call (_offsetFirstFuncParam
        /// != -1) is kept while the caret stays between the function name and the last parameter,
        /// and is otherwise dropped with its insight window. After that, a line change refreshes
        /// the scope names and the navigation history. The tab-expanded column is computed on every
        /// move but is reported only once loading has finished.
        /// </summary>
        private void CaretOnPositionChanged(object sender, System.EventArgs e)
        {
            string strFileName = _avalonEditControl.AvalonTextEditor.Document.FileName;
            // _nCaretLine is updated only further down, so this flag keeps the same value for both
            // line-change blocks of this call.
            bool bLineChanged = _nCaretLine != _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
            if (!string.IsNullOrEmpty(strFileName) && bLineChanged)
            {
                if (_offsetFirstFuncParam != -1)
                {
                    // if parameterinfo window is opened and we try to trigger it again, prevent it
                    // one reason is that jumping breakpoints gives false positive at line changed from up to down and forth.
                    if (!TryShowParameterInfoAtCaret(_avalonEditControl.AvalonTextEditor))
                    {
                        // TryShowParameterInfoAtCaret did not handle the caret, so the tracked
                        // call range decides between refreshing the window and dropping the call.
                        int nCaretPos = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset;
                        // A last-parameter offset of -1 leaves the range open at its end. For
                        // example, with the name at 100 and the last parameter at 130, a caret at
                        // 120 refreshes the window and a caret at 131 drops the call.
                        if (_offsetFirstFuncParam != -1 && 
                            nCaretPos >= _offsetStartFuncName &&
                            ((_offsetLastFuncParam == -1) || (nCaretPos <= _offsetLastFuncParam)))
                        {
                            // The caret is still inside the tracked call, so the window is
                            // refreshed for the parameter under the caret.
                            UpdateInsightWindowForCurrentCall(_avalonEditControl.AvalonTextEditor);
                        }
                        else
                        {
                            // All four call-tracking values and the nested call stack are reset
                            // together, so later moves skip the parameter-info branches until a
                            // new call is tracked.
                            _offsetFirstFuncParam = -1;
                            _offsetLastFuncParam = -1;
                            _offsetStartFuncName = -1;
                            _bMultiLineParameterInfo = false;
                            _funcCallStack.Clear();

                            // Hide is called only when the window is visible.
                            if (_insightWindow.IsVisible)
                            {
                                _insightWindow.Hide();
                            }
                        }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(strFileName) && _offsetFirstFuncParam != -1)
            {
                // there may be just brace [] change and col only changed
                int nCaretPos = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset;
                // Same range rule as above, but for a move within the same line, so no fresh
                // parameter-info lookup is tried first.
                if (nCaretPos >= _offsetStartFuncName &&
                    ((_offsetLastFuncParam == -1) || (nCaretPos <= _offsetLastFuncParam)))
                {
                    UpdateInsightWindowForCurrentCall(_avalonEditControl.AvalonTextEditor);
                }
                else
                {
                    // Drops the tracked call as in the line-change branch, with the same four
                    // fields and the stack reset together.
                    _offsetFirstFuncParam = -1;
                    _offsetLastFuncParam = -1;
                    _offsetStartFuncName = -1;
                    _bMultiLineParameterInfo = false;
                    _funcCallStack.Clear();

                    if (_insightWindow.IsVisible)
                    {
                        _insightWindow.Hide();
                    }
                }
            }

            // Runs after the parameter-info handling. It still compares against the old
            // _nCaretLine, which is overwritten at the end of this block.
            if (!string.IsNullOrEmpty(strFileName) && bLineChanged)
            {
                // Both setters rebuild their whole symbol list before selecting, so this work
                // happens on every line change and never on column-only moves.
                GetScopeFunctionName(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, out string strScopeFunctionName, out _, out _);
                SetScopeFunctionName(strScopeFunctionName);
                GetStructuredTypeName(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, out string strScopeTypeName, out _, out _, out _, out _);
                SetScopeTypeName(strScopeTypeName);

                if (System.Math.Abs(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line - _nCaretLine) > 10)
                {
                    _avalonEditCallback.AddNavigationEntry(strFileName, _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column);
                }
                // Stored only after the jump check, because that check needs the previous line.
                _nCaretLine = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
                _avalonEditCallback.SourceLineChanged(_nCaretLine);
            }

            // Computed even before loading has finished, but passed to the callback only
            // afterwards.
            int nNewCol = CalcNewCol();
            if (_bLoadDocumentFinished)
            {
                _avalonEditCallback.OnCaretChanged(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, nNewCol);
            }
        }

        /// <summary>
        /// Turns the caret's character column into a display column in which each tab moves to the
        /// next multiple of IndentationSize. For example, with size 4 and the line "\tab" and the
        /// caret at column 3, the tab moves 1 to 5, 'a' moves it to 6, and the result is 6.
        /// </summary>
        private int CalcNewCol()
        {
            int tabSizeValue = _avalonEditControl.AvalonTextEditor.Options.IndentationSize;
            int nTextLineStart = _avalonEditControl.AvalonTextEditor.Document.GetLineByNumber(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line).Offset;
            int nCaretCol = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column;
            int nNewCol = 1;
            // Walks only the characters before the caret. Column 1 therefore gives 1 without
            // reading the line.
            for (int i = 1; i < nCaretCol; ++i)
            {
                // Caret columns are 1-based, so the i-th character of the line sits at line offset
                // plus i minus 1.
                if (_avalonEditControl.AvalonTextEditor.Document.GetCharAt(nTextLineStart + i - 1) == '\t')
                {
                    // Distance to the next tab stop. At display column 3 with size 4, this gives 4
                    // - ((2 + 4) % 4) = 2, which lands on column 5.
                    int tabAlign = tabSizeValue - ((nNewCol - 1 + tabSizeValue) % tabSizeValue);
                    nNewCol += tabAlign;
                }
                else
                {
                    nNewCol++;
                }
            }
            return nNewCol;
        }

        /// <summary>
        /// Compares the release point, measured in the overview editor's text view, with the
        /// thumb's canvas top. Above the thumb the main editor pages up, below it the editor pages
        /// down, and on the thumb nothing happens. After paging, the hover logic runs again so the
        /// thumb follows the new viewport.
        /// </summary>
        private void CNCanvasOnMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Point position = System.Windows.Input.Mouse.GetPosition(_avalonEditControl.AvalonTextEditorCN.TextArea.TextView);

            double nThumbTop = System.Windows.Controls.Canvas.GetTop(_avalonEditControl.CNThumb);
            if (position.Y < nThumbTop)
            {
                _avalonEditControl.AvalonTextEditor.PageUp();
                TextEditorCNOnMouseHover(sender, e);
                return;
            }

            // A release over the thumb itself changes nothing. Thumb movement comes from
            // ThumbDragDelta instead.
            if (position.Y >= nThumbTop && position.Y <= nThumbTop + _avalonEditControl.CNThumb.Height)
            {
                return;
            }

            if (position.Y > nThumbTop + _avalonEditControl.CNThumb.Height)
            {
                _avalonEditControl.AvalonTextEditor.PageDown();
                TextEditorCNOnMouseHover(sender, e);
                return;
            }
        }

        /// <summary>
        /// Second-editor copy of CNCanvasOnMouseUp, using the CN2 text view, CNThumb2 and
        /// AvalonTextEditor2.
        /// </summary>
        private void CNCanvasOnMouseUp2(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Point position = System.Windows.Input.Mouse.GetPosition(_avalonEditControl.AvalonTextEditorCN2.TextArea.TextView);

            double nThumbTop = System.Windows.Controls.Canvas.GetTop(_avalonEditControl.CNThumb2);
            if (position.Y < nThumbTop)
            {
                _avalonEditControl.AvalonTextEditor2.PageUp();
                TextEditorCNOnMouseHover2(sender, e);
                return;
            }

            if (position.Y >= nThumbTop && position.Y <= nThumbTop + _avalonEditControl.CNThumb2.Height)
            {
                return;
            }

            if (position.Y > nThumbTop + _avalonEditControl.CNThumb2.Height)
            {
                _avalonEditControl.AvalonTextEditor2.PageDown();
                TextEditorCNOnMouseHover2(sender, e);
                return;
            }
        }

        /// <summary>
        /// Leaving the canvas hides the thumb overlay.
        /// </summary>
        private void CNCanvasOnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TextEditorCNOnMouseHoverStopped(sender, e);
        }

        /// <summary>
        /// Entering the canvas shows the overlay and places the thumb for the current viewport.
        /// </summary>
        private void CNCanvasOnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TextEditorCNOnMouseHover(sender, e);
        }

        private void CNCanvasOnMouseLeave2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TextEditorCNOnMouseHoverStopped2(sender, e);
        }

        private void CNCanvasOnMouseEnter2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TextEditorCNOnMouseHover2(sender, e);
        }

        /// <summary>
        /// Finds the first and last document lines whose text lies in the editor's viewport. It
        /// maps the viewport corners, shifted by ScrollOffset into document coordinates, back to
        /// text offsets. With bConsiderCollapsedLines set, lines inside the range that share a row
        /// with the line before them are taken off the end. Then the full line counts of folded
        /// sections that start before the viewport are taken off both the start and the end.
        /// </summary>
        private void CalcLineLimits(ICSharpCode.AvalonEdit.TextEditor editor, ICSharpCode.AvalonEdit.Folding.FoldingManager foldingManager, out int nStartLine, out int nEndLine, bool bConsiderCollapsedLines)
        {
            System.Nullable<ICSharpCode.AvalonEdit.TextViewPosition> topLeft    = editor.TextArea.TextView.GetPosition(new System.Windows.Point(0, 0) + editor.TextArea.TextView.ScrollOffset);
            System.Nullable<ICSharpCode.AvalonEdit.TextViewPosition> bottomRight = editor.TextArea.TextView.GetPosition(new System.Windows.Point(editor.TextArea.TextView.ActualWidth, editor.TextArea.TextView.ActualHeight) + editor.TextArea.TextView.ScrollOffset);
            // If no text lies under the top-left corner, the document end is used, which makes the
            // start line the last line.
            int nStartOffset = topLeft.HasValue ? editor.Document.GetOffset(topLeft.Value.Location) : editor.Document.TextLength;
            // When the bottom-right corner falls below the last rendered text, the lookup is tried
            // again with the scroll offset one unit higher. If that also fails, the document end
            // is used.
            if (bottomRight == null)
            {
                System.Windows.Vector scrollOffset = editor.TextArea.TextView.ScrollOffset;
                --scrollOffset.Y;
                bottomRight = editor.TextArea.TextView.GetPosition(new System.Windows.Point(editor.TextArea.TextView.ActualWidth, editor.TextArea.TextView.ActualHeight) + scrollOffset);
            }
            int nEndOffset = bottomRight.HasValue ? editor.Document.GetOffset(bottomRight.Value.Location) : editor.Document.TextLength;

            nStartLine = editor.Document.GetLineByOffset(nStartOffset).LineNumber;
            nEndLine = editor.Document.GetLineByOffset(nEndOffset).LineNumber;

            if (bConsiderCollapsedLines)
            {
                // need to find out how many folded line in current visible lines, and deduct from EndLine (visible line count) 
                int nFoldedLineSkipCount = 0;
                double lastLineTop = 0;

                // The first line of the range is never counted. A later line counts as collapsed
                // when it has no visual line or sits at the same VisualTop (within 1e-6) as the
                // last line that had one.
                for (int i = nStartLine; i <= nEndLine; ++i)
                {
                    ICSharpCode.AvalonEdit.Rendering.VisualLine line = editor.TextArea.TextView.GetVisualLine(i);

                    if (i > nStartLine)
                    {
                        if (line == null || System.Math.Abs(line.VisualTop - lastLineTop) < 0.000001)
                        {
                            ++nFoldedLineSkipCount;
                        }
                    }
                    // lastLineTop only takes values from existing visual lines, so a run of
                    // missing lines is compared against the last line that was rendered.
                    if (line != null)
                    {
                        lastLineTop = line.VisualTop;
                    }
                }

                nEndLine -= nFoldedLineSkipCount;
                int nPrevOffset = 0;
                int nNewScrollLine = 0;
                // GetNextFolding returns the first folding whose start is at or after the given
                // offset. The walk ends once the offset reaches the viewport start or no folding
                // is left.
                while (nPrevOffset < nStartOffset)
                {
                    ICSharpCode.AvalonEdit.Folding.FoldingSection folding = foldingManager.GetNextFolding(nPrevOffset);
                    if (folding == null)
                    {
                        break;
                    }
                    else
                    {
                        // A folded section that starts before the viewport counts once, and the
                        // walk resumes after its end, which skips any foldings nested inside it.
                        // Other foldings only move the walk one character past their start.
                        if (folding.IsFolded && folding.StartOffset < nStartOffset)
                        {
                            int nFoldStartLine = editor.Document.GetLineByOffset(folding.StartOffset).LineNumber;
                            int nFoldEndLine = editor.Document.GetLineByOffset(folding.EndOffset).LineNumber;

                            nNewScrollLine += nFoldEndLine - nFoldStartLine + 1;
                            nPrevOffset = folding.EndOffset + 1;
                        }
                        else
                        {
                            nPrevOffset = folding.StartOffset + 1;
                        }
                    }
                }

                // For example, a start of 30 and an end of 60 with that fold above the viewport
                // become 25 and 55.
                if (nNewScrollLine > 0)
                {
                    // need to recalc start/end
                    nStartLine -= nNewScrollLine;
                    nEndLine -= nNewScrollLine;
                }
            }
        }

        /// <summary>
        /// Makes the overlay invisible and redraws the overview text view so it shows without the
        /// thumb.
        /// </summary>
        private void TextEditorCNOnMouseHoverStopped(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _avalonEditControl.CNCanvas.Opacity = 0.0;
            _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.Redraw();
        }

        /// <summary>
        /// Second-editor copy of TextEditorCNOnMouseHoverStopped.
        /// </summary>
        private void TextEditorCNOnMouseHoverStopped2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _avalonEditControl.CNCanvas2.Opacity = 0.0;
            _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.Redraw();
        }

        private void TextEditorCNOnMouseHover(object sender, System.Windows.Input.MouseEventArgs e)
        {
            int nStartLine, nEndLine;
            CalcLineLimits(_avalonEditControl.AvalonTextEditor, _avalonEditControl.GetFoldingManager, out nStartLine, out nEndLine, true);

            _avalonEditControl.CNCanvas.Opacity = 0.5;

            int nCNStartLine, nCNEndLine;
            CalcLineLimits(_avalonEditControl.AvalonTextEditorCN, _avalonEditControl.GetFoldingManager, out nCNStartLine, out nCNEndLine, false);

            double nValue = _avalonEditControl.AvalonTextEditorCN.ViewportHeight / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight;
            // Rounds to one decimal place and then truncates. A ratio of 37.96 gives 38, while
            // 37.94 gives 37.
            int nCNVisibleLineCount = (int)System.Math.Round(nValue, 1);

            #region new
            StartLine = 1;
            // The range covers at least one full overview viewport, even when the document has
            // fewer lines.
            EndLine = (_avalonEditControl.AvalonTextEditorCN.LineCount < nCNVisibleLineCount) ? nCNVisibleLineCount : _avalonEditControl.AvalonTextEditorCN.LineCount;
            // Must come after StartLine and EndLine, because the BlockSize setter scales by
            // EndLine minus StartLine.
            BlockSize = nEndLine - nStartLine + 1;
            SetTopLine(nStartLine);

            _avalonEditControl.CNThumb.Width = _avalonEditControl.AvalonTextEditorCN.ActualWidth;

            // Max keeps an inverted range from giving a negative height.
            double thumbHeight = System.Math.Max(0, nEndLine - nStartLine + 1) * _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight;

            // A non-finite product is replaced by zero before it is given to Height.
            if (double.IsNaN(thumbHeight) || double.IsInfinity(thumbHeight))
            {
                thumbHeight = 0.0;
            }
            _avalonEditControl.CNThumb.Height = thumbHeight;
            System.Windows.Controls.Canvas.SetLeft(_avalonEditControl.CNThumb, 0);
            // A main viewport that starts above the overview's first line clamps the thumb to the
            // canvas top.
            System.Windows.Controls.Canvas.SetTop(_avalonEditControl.CNThumb, System.Math.Max(0, nStartLine - nCNStartLine) * _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight);
            #endregion
        }

        /// <summary>
        /// Second-editor copy of TextEditorCNOnMouseHover, using AvalonTextEditor2, the CN2
        /// controls, GetFoldingManager2 and the properties ending in 2.
        /// </summary>
        private void TextEditorCNOnMouseHover2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            int nStartLine, nEndLine;
            CalcLineLimits(_avalonEditControl.AvalonTextEditor2, _avalonEditControl.GetFoldingManager2, out nStartLine, out nEndLine, true);

            _avalonEditControl.CNCanvas2.Opacity = 0.5;

            int nCNStartLine, nCNEndLine;
            CalcLineLimits(_avalonEditControl.AvalonTextEditorCN2, _avalonEditControl.GetFoldingManager2, out nCNStartLine, out nCNEndLine, false);

            double nValue = _avalonEditControl.AvalonTextEditorCN2.ViewportHeight / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight;
            int nCNVisibleLineCount = (int)System.Math.Round(nValue, 1);

            #region new
            StartLine2 = 1;
            EndLine2 = (_avalonEditControl.AvalonTextEditorCN2.LineCount < nCNVisibleLineCount) ? nCNVisibleLineCount : _avalonEditControl.AvalonTextEditorCN2.LineCount;
            BlockSize2 = nEndLine - nStartLine + 1;
            SetTopLine2(nStartLine);

            _avalonEditControl.CNThumb2.Width = _avalonEditControl.AvalonTextEditorCN2.ActualWidth;

            double thumbHeight = System.Math.Max(0, nEndLine - nStartLine + 1) * _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight;

            if (double.IsNaN(thumbHeight) || double.IsInfinity(thumbHeight))
            {
                thumbHeight = 0.0;
            }
            _avalonEditControl.CNThumb2.Height = thumbHeight;
            System.Windows.Controls.Canvas.SetLeft(_avalonEditControl.CNThumb2, 0);
            System.Windows.Controls.Canvas.SetTop(_avalonEditControl.CNThumb2, System.Math.Max(0, nStartLine - nCNStartLine) * _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight);
            #endregion
        }

        /// <summary>
        /// Turns a vertical drag of the thumb into whole-line scrolling of the main editor. It
        /// updates TopLine and then moves the thumb to TopLine's row in the overview. A drag that
        /// would push the thumb more than 50 units past either end of the canvas is ignored.
        /// </summary>
        private void ThumbDragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            System.Windows.Controls.Primitives.Thumb sourceThumb = e.Source as System.Windows.Controls.Primitives.Thumb;
            if (sourceThumb is null || e.VerticalChange == 0.0)
            {
                return;
            }

            double top = System.Windows.Controls.Canvas.GetTop(sourceThumb) + e.VerticalChange;
            if (top < -50 || top + sourceThumb.ActualHeight > _avalonEditControl.CNCanvas.ActualHeight + 50)
            {
                return;
            }

            // Even part of a line moves by one line. A change of 12 with a line height of 5 moves
            // 12 / 5 = 2, plus 1, which is 3 lines.
            int nChangeLineDelta = (int)(System.Math.Abs(e.VerticalChange) / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight) + 1;
            int nNewLine = TopLine;
            if (e.VerticalChange > 0)
            {
                nNewLine += nChangeLineDelta;
            }
            else
            {
                nNewLine -= nChangeLineDelta;
            }

            // Adding a positive step can only give a smaller line on integer overflow, and
            // subtracting can only give a larger one the same way. Both cases stop the drag step.
            if (e.VerticalChange > 0 && nNewLine < TopLine)
            {
                return;
            }
            else if (e.VerticalChange < 0 && nNewLine > TopLine)
            {
                return;
            }

            // The editor is scrolled to nNewLine rows of the main editor's line height, with
            // nNewLine used as a row count.
            double nScrollupdate = nNewLine * _avalonEditControl.AvalonTextEditor.TextArea.TextView.DefaultLineHeight;
            _avalonEditControl.AvalonTextEditor.ScrollToVerticalOffset(nScrollupdate);

            TopLine = nNewLine;

            int nCNStartLine, nCNEndLine;
            CalcLineLimits(_avalonEditControl.AvalonTextEditorCN, _avalonEditControl.GetFoldingManager, out nCNStartLine, out nCNEndLine, false);

            // The overview range is measured again after scrolling, so the thumb's new top uses
            // the current first overview line.
            double nScrollupdateCN = (TopLine - nCNStartLine) * _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight;
            double thumbTop = System.Windows.Controls.Canvas.GetTop(sourceThumb);
            // The thumb is moved only in the direction of the drag and never back against it.
            if (e.VerticalChange > 0 && nScrollupdateCN < thumbTop)
            {
                return;
            }
            else if (e.VerticalChange < 0 && nScrollupdateCN > thumbTop)
            {
                return;
            }
            System.Windows.Controls.Canvas.SetTop(sourceThumb, nScrollupdateCN);
        }

        /// <summary>
        /// Second-editor copy of ThumbDragDelta, using CNCanvas2, the CN2 and editor-2 controls,
        /// GetFoldingManager2 and TopLine2.
        /// </summary>
        private void ThumbDragDelta2(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            System.Windows.Controls.Primitives.Thumb sourceThumb = e.Source as System.Windows.Controls.Primitives.Thumb;
            if (sourceThumb is null || e.VerticalChange == 0.0)
            {
                return;
            }

            double top = System.Windows.Controls.Canvas.GetTop(sourceThumb) + e.VerticalChange;
            if (top < -50 || top + sourceThumb.ActualHeight > _avalonEditControl.CNCanvas2.ActualHeight + 50)
            {
                return;
            }

            int nChangeLineDelta = (int)(System.Math.Abs(e.VerticalChange) / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight) + 1;
            int nNewLine = TopLine2;
            if (e.VerticalChange > 0)
            {
                nNewLine += nChangeLineDelta;
            }
            else
            {
                nNewLine -= nChangeLineDelta;
            }

            if (e.VerticalChange > 0 && nNewLine < TopLine2)
            {
                return;
            }
            else if (e.VerticalChange < 0 && nNewLine > TopLine2)
            {
                return;
            }

            double nScrollupdate = nNewLine * _avalonEditControl.AvalonTextEditor2.TextArea.TextView.DefaultLineHeight;
            _avalonEditControl.AvalonTextEditor2.ScrollToVerticalOffset(nScrollupdate);

            TopLine2 = nNewLine;

            int nCNStartLine, nCNEndLine;
            CalcLineLimits(_avalonEditControl.AvalonTextEditorCN2, _avalonEditControl.GetFoldingManager2, out nCNStartLine, out nCNEndLine, false);

            double nScrollupdateCN = (TopLine2 - nCNStartLine) * _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight;
            double thumbTop = System.Windows.Controls.Canvas.GetTop(sourceThumb);
            if (e.VerticalChange > 0 && nScrollupdateCN < thumbTop)
            {
                return;
            }
            else if (e.VerticalChange < 0 && nScrollupdateCN > thumbTop)
            {
                return;
            }
            System.Windows.Controls.Canvas.SetTop(sourceThumb, nScrollupdateCN);
        }

        /// <summary>
        /// Start of the overview scroll range. Change notification is raised only when the value
        /// differs.
        /// </summary>
        public int StartLine
        {
            get => _startLine;
            set
            {
                if (_startLine != value)
                {
                    _startLine = value;
                    OnPropertyChanged("StartLine");
                }
            }
        }

        /// <summary>
        /// End of the overview scroll range, set by the hover logic to at least one overview
        /// viewport of lines.
        /// </summary>
        public int EndLine
        {
            get => _endLine;
            set
            {
                if (_endLine != value)
                {
                    _endLine = value;
                    OnPropertyChanged("EndLine");
                }
            }
        }


        /// <summary>
        /// Does not store the given line count. It stores that count scaled by the scroll range
        /// over the overview lines left outside the block: value × (EndLine − StartLine) / (visible
        /// overview lines − value), with a divisor of 0 replaced by 1. For example, 40 × 499 / 60
        /// gives 332. A block larger than the overview viewport makes the divisor and the result
        /// negative. Notification is raised on every set.
        /// </summary>
        public int BlockSize
        {
            get => _blockSize;
            set
            {
                int nBlockSize = value;
                int nDivisor = (int)(_avalonEditControl.AvalonTextEditorCN.ViewportHeight / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight - nBlockSize);
                _blockSize = nBlockSize * (EndLine - StartLine) / (nDivisor == 0 ? 1 : nDivisor);
                OnPropertyChanged("BlockSize");
            }
        }

        /// <summary>
        /// First main-editor line tracked by the thumb. The hover logic sets it through SetTopLine,
        /// and dragging updates it directly.
        /// </summary>
        public int TopLine
        {
            get => _topLine;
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

        /// <summary>
        /// Second-editor copy of StartLine.
        /// </summary>
        public int StartLine2
        {
            get => _startLine2;
            set
            {
                if (_startLine2 != value)
                {
                    _startLine2 = value;
                    OnPropertyChanged("StartLine2");
                }
            }
        }

        /// <summary>
        /// Second-editor copy of EndLine.
        /// </summary>
        public int EndLine2
        {
            get => _endLine2;
            set
            {
                if (_endLine2 != value)
                {
                    _endLine2 = value;
                    OnPropertyChanged("EndLine2");
                }
            }
        }


        /// <summary>
        /// Same scaling as BlockSize, using the second overview editor and StartLine2 and EndLine2.
        /// </summary>
        public int BlockSize2
        {
            get => _blockSize2;
            set
            {
                int nBlockSize = value;
                int nDivisor = (int)(_avalonEditControl.AvalonTextEditorCN2.ViewportHeight / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight - nBlockSize);
                _blockSize2 = nBlockSize * (EndLine2 - StartLine2) / (nDivisor == 0 ? 1 : nDivisor);
                OnPropertyChanged("BlockSize2");
            }
        }

        /// <summary>
        /// Second-editor copy of TopLine.
        /// </summary>
        public int TopLine2
        {
            get => _topLine2;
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

        /// <summary>
        /// The window height less 35, never negative. A height of 600 gives 565 and 30 gives 0.
        /// </summary>
        public double MaxHeightAvalonEdit2 => (WindowHeight > 35) ? WindowHeight - 35 : 0;

        /// <summary>
        /// Only MaxHeightAvalonEdit2 is notified, and only when the height changes by more than
        /// 1e-6.
        /// </summary>
        public double WindowHeight
        {
            get => _windowHeight;
            set
            {
                if (System.Math.Abs(_windowHeight - value) > 0.000001)
                {
                    _windowHeight = value;
                    OnPropertyChanged("MaxHeightAvalonEdit2");
                }
            }
        }

        /// <summary>
        /// Only the window's vertical extent is used. The horizontal and monitor values are
        /// ignored.
        /// </summary>
        public void SetWindowAndMonitorRect(int nLeft, int nTop, int nRight, int nBottom, int nMonitorLeft, int nMonitorTop, int nMonitorRight, int nMonitorBottom)
        {
            int nWindowHeight = nBottom - nTop;
            WindowHeight = nWindowHeight;
        }

        /// <summary>
        /// The setter always raises notification, even for the same instance. UpdateTypeLocations
        /// relies on this to announce changes to the list it has just changed.
        /// </summary>
        public Solnolia.Controls.WPF.ObservableImmutableList<Models.InfoType> TypeNameItems
        {
            get => _listTypeNameItems;
            set
            {
                _listTypeNameItems = value;
                OnPropertyChanged("TypeNameItems");
            }
        }

        /// <summary>
        /// Raises notification on every set, which UpdateFunctionLocations uses after rebuilding
        /// the same list instance.
        /// </summary>
        public Solnolia.Controls.WPF.ObservableImmutableList<Models.InfoFunction> FunctionNameItems
        {
            get => _listFunctionNameItems;
            set
            {
                _listFunctionNameItems = value;
                OnPropertyChanged("FunctionNameItems");
            }
        }

        /// <summary>
        /// Rebuilds the function list, then selects the first entry whose name matches, ignoring
        /// case. If nothing matches, the index stays at -1.
        /// </summary>
        public void SetScopeFunctionName(string strScopeFunctionName)
        {
            UpdateFunctionLocations();

            SelectedFunctionNameIndex = -1;	// kind of convoluted but it deals with the problem that
                                            // if you set index to 0 or null it won't update automatically the selection
            int nIndex = -1;
            foreach (Models.InfoFunction infoType in _listFunctionNameItems)
            {
                ++nIndex;
                if (string.Compare(infoType._strName, strScopeFunctionName, System.StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The flag is set only around this assignment, so FunctionNameSelectionChanged
                    // does not move the caret for a selection made by the code.
                    _selectedFunctionNameInternalChange = true;	// ugly, but there is no guarantee that we get the event
                                                                // if the typename index is the same	
                    SelectedFunctionNameIndex = nIndex;
                    _selectedFunctionNameInternalChange = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds the function list from the project's symbols. It keeps IntelliSense symbols of
        /// kind function, sub, task, property or mark whose file matches the open document. Without
        /// a project or configuration the list is left empty and no change notification is raised.
        /// Entries keep the order in which the symbol collection yields them.
        /// </summary>
        public void UpdateFunctionLocations()
        {
            _listFunctionNameItems.Clear();

            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
            {
                return;
            }

            Common.Workspace.ProjectConfig projectConfig = new Common.Workspace.ProjectConfig(_strPrj, _strConfig);
            Common.Symbols.ISymbols symbols = Common.Services.ServiceProvider.Get<Common.Services.Interfaces.ISymbolService>().ProjectSymbols(projectConfig);

            foreach (Common.VelneNex.Symbol sym in symbols)
            {
                if (!sym.IsIntellisense())
                {
                    continue;
                }
                if (!sym.IsFunction() && !sym.IsSub() && !sym.IsTask() && !sym.IsProperty() && !sym.IsMark())
                {
                    continue;
                }
                // A symbol without a file index has no file that could be compared or opened.
                if (sym.File == -1)
                {
                    continue;	// this can not be opened
                }
                // All trailing underscores are removed from the symbol's file name before the
                // case-insensitive comparison, so "a.src__" matches a document named "a.src".
                if (string.Compare(symbols.GetFile(sym.File).TrimEnd(new char[] { '_' }), _avalonEditControl.AvalonTextEditor.Document.FileName, System.StringComparison.OrdinalIgnoreCase) != 0)
                {
                    continue;	// not this file
                }
                string strInfo = string.Format(" ({0} {1})", Properties.Resources.Line, sym.Line);

                Models.InfoFunction infoType;
                // Mark entries carry only their name and line and have no icon. Every other kind
                // gets its parameter text as the display text.
                if (sym.IsMark())
                {
                    infoType = new Models.InfoFunction(sym.GetName(), $"", sym.GetName() + strInfo, false, false, false, false, false, true,  sym.Line, null);
                }
                else
                {
                    string strParam = sym.GetParamInfo();
                    string strName = sym.GetName();

                    if (sym.Parent != null && sym.Parent.IsObject())
                    {   // these are members of an object, we need to show the fully qualified name in the tooltip
                        strParam = sym.Parent.GetName() + "." + strParam;
                        strName = sym.Parent.GetName() + "." + strName;
                    }

                    // Subs match none of the branches below and so keep a null icon.
                    System.Windows.Media.ImageSource imageSource = default;
                    if (sym.IsTask())
                    {
                        imageSource = Get("Resources/task.ico");
                    }
                    else if (sym.IsFunction())
                    {
                        imageSource = Get("Resources/function.ico");
                    }
                    else if (sym.IsProperty())
                    {
                        imageSource = Get("Resources/property.ico");
                    }

                    // Freezing makes the bitmap read-only, so it can be shared, including across
                    // threads.
                    imageSource?.Freeze();

                    // Each underscore is doubled. Where the text is shown as WPF access-key text,
                    // a double underscore displays as one literal underscore.
                    string strCallName = strParam.Replace("_", "__");

                    infoType = new Models.InfoFunction(
                        strName,
                        "",
                        strCallName + strInfo,
                        sym.IsFunction(),
                        sym.IsTask(),
                        sym.IsAbstract(),
                        sym.IsProperty(),
                        sym.IsReadonly(),
                        false,
                        sym.Line,
                        imageSource);
                }

                _listFunctionNameItems.Add(infoType);
            }

            // An empty placeholder with line -1 keeps the list from ever being empty after a
            // rebuild.
            if (_listFunctionNameItems.Count == 0)
            {
                Models.InfoFunction inf = new Models.InfoFunction(string.Empty, string.Empty, string.Empty, false, false, false, false, false, false, -1, null);
                _listFunctionNameItems.Add(inf);
            }

            FunctionNameItems = _listFunctionNameItems;
        }

        /// <summary>
        /// Notification is raised on every set, so the combo box sees the -1 reset and then the new
        /// index even when that index is unchanged.
        /// </summary>
        public int SelectedFunctionNameIndex
        {
            get => _selectedFunctionNameIndex;
            set
            {
                _selectedFunctionNameIndex = value;

                OnPropertyChanged("SelectedFunctionNameIndex");
            }
        }

        /// <summary>
        /// Same procedure as SetScopeFunctionName, applied to the type list and its own
        /// internal-change flag.
        /// </summary>
        public void SetScopeTypeName(string strScopeTypeName)
        {
            UpdateTypeLocations();

            SelectedTypeNameIndex = -1;	// kind of convoluted but it deals with the problem that
                                        // if you set index to 0 or null it won't update automatically the selection
            int nIndex = -1;
            foreach (Models.InfoType infoType in _listTypeNameItems)
            {
                ++nIndex;
                if (string.Compare(infoType._strName, strScopeTypeName, System.StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _selectedTypeNameInternalChange = true;	// ugly, but there is no guarantee that we get the event
                                                            // if the typename index is the same	
                    SelectedTypeNameIndex = nIndex;
                    _selectedTypeNameInternalChange = false;
                    return;
                }
            }
        }

        public void UpdateTypeLocations()
        {
            _listTypeNameItems.Clear();

            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
            {
                return;
            }

            Common.Workspace.ProjectConfig projectConfig = new Common.Workspace.ProjectConfig(_strPrj, _strConfig);
            Common.Symbols.ISymbols symbols = Common.Services.ServiceProvider.Get<Common.Services.Interfaces.ISymbolService>().ProjectSymbols(projectConfig);

            foreach (Common.VelneNex.Symbol sym in symbols)
            {
                if (!sym.IsIntellisense())
                {
                    continue;
                }
                if (!sym.IsObjectType() && !sym.IsStructType() && !sym.IsInterfaceType() && !sym.IsEnumType() && !sym.IsMark())
                {
                    continue;
                }
                if (string.Compare(symbols.GetFile(sym.File).TrimEnd(new char[] { '_' }), _avalonEditControl.AvalonTextEditor.Document.FileName, System.StringComparison.OrdinalIgnoreCase) != 0)
                {
                    continue;	// not this file
                }

                Models.InfoType infoType = new Models.InfoType();
                infoType._strName = sym.GetName();

                System.Windows.Media.ImageSource imageSource = null;
                if (sym.IsObjectType())
                {
                    imageSource = Get("Resources/object.ico");
                    infoType._strDisplayText = "class ";
                }
                else if (sym.IsInterfaceType())
                {
                    imageSource = Get("Resources/interface.ico");
                    infoType._strDisplayText = "interface ";
                }
                else if (sym.IsStructType())
                {
                    imageSource = Get("Resources/structure.ico");
                    infoType._strDisplayText = "struct ";
                }
                else if (sym.IsEnumType())
                {
                    imageSource = Get("Resources/enum.ico");
                    infoType._strDisplayText = "enum ";
                }
                else if (sym.IsMark())
                {
                    infoType._strDisplayText = "mark ";
                }

                imageSource?.Freeze();

                // Marks fall through to Undefined, with the null icon left from above.
                infoType.SetType(
                    sym.IsObjectType() ? Models.InfoType.Type.Object :
                        sym.IsStructType() ? Models.InfoType.Type.Struct :
                        sym.IsInterfaceType() ? Models.InfoType.Type.Interface :
                        sym.IsEnumType() ? Models.InfoType.Type.Enum :
                        Models.InfoType.Type.Undefined,
                        imageSource);

                string strInfo = string.Format(" ({0} {1})", Properties.Resources.Line, sym.Line);
                infoType._strDisplayText = infoType._strDisplayText + sym.GetName() + strInfo;

                infoType._nFileLine = sym.Line;

                // Insertion sort. The new entry goes before the first existing entry whose label
                // compares greater, so entries with equal labels keep their arrival order. "class
                // C" goes between "class B" and "enum A".
                int nInsertionPos = _listTypeNameItems.Count;
                for (int nCnt = 0; nCnt < _listTypeNameItems.Count; ++nCnt)
                {
                    Models.InfoType infoType2 = _listTypeNameItems[nCnt];
                    if (string.Compare(infoType._strDisplayText, infoType2._strDisplayText, System.StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        nInsertionPos = nCnt;
                        break;
                    }
                }
                _listTypeNameItems.Insert(nInsertionPos, infoType);
            }

            // An empty InfoType placeholder keeps the list from ever being empty.
            if (_listTypeNameItems.Count == 0)
            {
                Models.InfoType infoType = new Models.InfoType();
                _listTypeNameItems.Add(infoType);
            }

            TypeNameItems = _listTypeNameItems;
        }

        /// <summary>
        /// Raises notification on every set, which works with the -1 reset in SetScopeTypeName.
        /// </summary>
        public int SelectedTypeNameIndex
        {
            get => _selectedTypeNameIndex;
            set
            {
                _selectedTypeNameIndex = value;

                OnPropertyChanged("SelectedTypeNameIndex");
            }
        }

        /// <summary>
        /// A selection made by the user focuses the editor, puts the caret at column 0 of the
        /// type's line and scrolls there. Selections made by SetScopeTypeName are skipped through
        /// the internal-change flag.
        /// </summary>
        public void TypeNameSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is Models.InfoType infoType)
                {
                    if (!_selectedTypeNameInternalChange)
                    {
                        _avalonEditControl.AvalonTextEditor.TextArea.Focus();
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = infoType._nFileLine;
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = 0;
                        _avalonEditControl.AvalonTextEditor.ScrollToLine(infoType._nFileLine);
                    }
                }
            }
        }

        /// <summary>
        /// Same as TypeNameSelectionChanged, but for function entries and the function
        /// internal-change flag.
        /// </summary>
        public void FunctionNameSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is Models.InfoFunction infoType)
                {
                    if (!_selectedFunctionNameInternalChange)
                    {
                        _avalonEditControl.AvalonTextEditor.TextArea.Focus();
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = infoType._nFileLine;
                        _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = 0;
                        _avalonEditControl.AvalonTextEditor.ScrollToLine(infoType._nFileLine);
                    }
                }
            }
        }

        internal static System.Uri GetResourceUri(string relativePath)
        {
            string asmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            string path = $"pack://application:,,,/{asmName};component/{relativePath}";
            return new System.Uri(path, System.UriKind.Absolute);
        }


        /// <summary>
        /// Creates a new BitmapImage on every call, with no caching, so callers freeze each one
        /// themselves.
        /// </summary>
        internal static System.Windows.Media.ImageSource Get(string relativePath)
        {
            return new System.Windows.Media.Imaging.BitmapImage(GetResourceUri(relativePath));
        }

        /// <summary>
        /// Returns the first scope in the list that finds the symbol and whose match is not a tail.
        /// Null entries in the list are skipped, and the result is null when no scope qualifies.
        /// </summary>
        private Common.VelneNex.Scope GetEnumScopeParent(object expectedSymbol, System.Collections.Generic.List<Solnolia.Common.VelneNex.Scope> scopes)
        {
            foreach (Common.VelneNex.Scope scope in scopes)
            {
                Common.VelneNex.Symbol r = scope?.FindSymbolPointer(expectedSymbol);
                if (r == null)
                {
                    continue;
                }
                if (!r.IsTail())
                {
                    return scope;
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses member completion when the token before the caret has a dot after its last '('
        /// or has no '(' at all, and identifier completion otherwise. "Foo(a.b" gives member
        /// completion (dot at 5, paren at 3), while "a.Foo(b" gives identifier completion.
        /// </summary>
        private void OnCodeCompletion(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // e.g., something like fb1.Xyz.[ctrl+space]
            string strFullTokenBeforeCaret = GetToken(_avalonEditControl.AvalonTextEditor, -1, true);

            int nPosOfLastDot = strFullTokenBeforeCaret.LastIndexOf('.');
            int nLastOpenBraket = strFullTokenBeforeCaret.LastIndexOf('(');

            if (nPosOfLastDot > -1 && (nLastOpenBraket == -1 || nPosOfLastDot > nLastOpenBraket))   // we are currently in the token reading context
            {
                HandleDotPressed();
                return;
            }
            InsertIdentifier();
        }

        /// <summary>
        /// Second-editor copy of OnCodeCompletion. It passes AvalonTextEditor2 to the Impl variants
        /// explicitly.
        /// </summary>
        private void OnCodeCompletion2(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // e.g., something like fb1.Xyz.[ctrl+space]
            string strFullTokenBeforeCaret = GetToken(_avalonEditControl.AvalonTextEditor2, -1, true);

            int nPosOfLastDot = strFullTokenBeforeCaret.LastIndexOf('.');
            int nLastOpenBraket = strFullTokenBeforeCaret.LastIndexOf('(');

            if (nPosOfLastDot > -1 && (nLastOpenBraket == -1 || nPosOfLastDot > nLastOpenBraket))   // we are currently in the token reading context
            {
                HandleDotPressedImpl(_avalonEditControl.AvalonTextEditor2);
                return;
            }
            InsertIdentifierImpl(_avalonEditControl.AvalonTextEditor2);
        }
    }
}
