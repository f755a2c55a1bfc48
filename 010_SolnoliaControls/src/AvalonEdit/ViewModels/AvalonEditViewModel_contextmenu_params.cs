/*
 * Breakpoints and bookmarks are kept in two lists, looked up by line or by unique ID, and each
 * change redraws the affected lines in the two text editors. The context-menu commands are created
 * once on first access and handed to the callback object. Identifier completion reads the text
 * before the caret and fills a completion window, with items matching the partly typed word moved
 * to the top. If exactly one item is left, it is written straight into the document. Parameter
 * info finds the open parenthesis around the caret, searching upward across lines if needed, and
 * its matching close. It then stores the call's offsets and resolved token in fields and shows the
 * insight window with the current parameter. Outlining, current-statement and error-line marking
 * also redraw both editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using Solnolia.Common;
using Solnolia.Common.Workspace;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.Intellisense;
using Solnolia.Controls.Intellisense.CompletionWindow;
using Solnolia.Controls.WPF;
using Solnolia.Debugger;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        // Breakpoint Functions

        public void RemoveBreakpoint(int nLine)
        {
            // Only the first breakpoint on the line is taken, and a line with no breakpoint is a
            // no-op. The visual line is looked up before redrawing so that just that line is
            // repainted, not the whole view.
            Breakpoint b = _listBreakpoints.FirstOrDefault(bp => bp.Location.Line == nLine);
            if (b != null)
            {
                _listBreakpoints.Remove(b);
                // remove breakpoint bitmap
                var line = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(line, DispatcherPriority.Normal);
                // The second editor is redrawn as well, so neither view keeps showing the removed
                // glyph.
                var line2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(line2, DispatcherPriority.Normal);
            }
        }

        public void SetBreakpointConditional(int nLine, bool bSetConditional, bool bSetTracePoint)
        {
            // Only the two flags change. They are set independently, so both can be true, and the
            // lookup works as in RemoveBreakpoint.
            Breakpoint b = _listBreakpoints.FirstOrDefault(bp => bp.Location.Line == nLine);
            if (b != null)
            {
                // change to conditional
                b.IsConditional = bSetConditional;
                b.IsTrace = bSetTracePoint;
                // redraw bitmap
                var line = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(line, DispatcherPriority.Normal);
                var line2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(line2, DispatcherPriority.Normal);
            }
        }

        public void RemoveAllBreakpoints()
        {
            // The list is emptied first and then both views are fully redrawn, because the cleared
            // entries may be on any number of lines.
            _listBreakpoints.Clear();
            // remove all breakpoint bitmaps
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
            _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
        }

        public void EnableAllBreakpoints(bool bEnable)
        {
            // Every breakpoint gets the same enabled state, followed by a single full redraw per
            // editor rather than one redraw per line.
            foreach (Breakpoint b in _listBreakpoints)
            {
                b.Enabled = bEnable;
            }
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
            _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
        }

        public void MoveBreakpoint(int nBreakpointID, int nNewLine)
        {
            // The breakpoint is found by its ID rather than its line, so the caller does not need
            // to know its current position.
            Breakpoint b = _listBreakpoints.FirstOrDefault(bp => bp.UniqueID == nBreakpointID);
            if (b != null)
            {
                int nOldLine = b.Location.Line;
                // A breakpoint whose line is -1 is left where it is.
                if (nOldLine != -1)
                {
                    // Despite its name, this holds true when the breakpoint was disabled. The
                    // flags are captured before removal because RemoveBreakpoint discards the
                    // object that holds them.
                    bool bEnabled = !b.Enabled;
                    bool bConditional = b.IsConditional;
                    bool bTraceEnabled = b.IsTrace;
                    // Remove old
                    RemoveBreakpoint(nOldLine);
                    // Insert new
                    InsertBreakpoint(nNewLine, nBreakpointID);
                    // The conditional and trace state is reapplied on the new line only if one of
                    // them was set, so a plain breakpoint skips the extra redraw.
                    if (bConditional || bTraceEnabled)
                    {
                        SetBreakpointConditional(nNewLine, bConditional, bTraceEnabled);
                    }
                    // A breakpoint that was disabled before the move is turned off again at its
                    // new line.
                    if (bEnabled)
                    {
                        // turn off
                        EnableDisableBreakpoint(nNewLine, false);
                    }
                }
            }
        }

        /// <summary>
        /// The command is created on first access and cached in its field, so bindings always get
        /// the same instance. The command parameter is ignored.
        /// </summary>
        public ICommand ToggleBreakpointCommand => _toggleBreakpointCommand ??
                                                    (_toggleBreakpointCommand = new ActionCommand(param =>
                                                    {
                                                        ToggleBreakpoint();
                                                    }));

        /// <summary>
        /// Handling is left entirely to the callback. The same pattern is used by the other
        /// breakpoint commands below.
        /// </summary>
        private void ToggleBreakpoint()
        {
            _avalonEditCallback.ToggleBreakpoint();
        }

        public ICommand InsertTracepointCommand => _insertTracepointCommand ??
                                                   (_insertTracepointCommand = new ActionCommand(param =>
                                                   {
                                                       InsertTracepoint();
                                                   }));

        private void InsertTracepoint()
        {
            _avalonEditCallback.InsertTracepoint();
        }

        public ICommand EnableBreakpointCommand => _enableBreakpointCommand ??
                                                   (_enableBreakpointCommand = new ActionCommand(param =>
                                                   {
                                                       EnableBreakpoint();
                                                   }));

        private void EnableBreakpoint()
        {
            _avalonEditCallback.EnableBreakpoint();
        }

        public ICommand BreakpointSettingsCommand => _breakpointSettingsCommand ??
                                                     (_breakpointSettingsCommand = new ActionCommand(param =>
                                                     {
                                                         BreakpointSettings();
                                                     }));

        private void BreakpointSettings()
        {
            _avalonEditCallback.BreakpointSettings();
        }

        // Bookmark Functions

        public int GetBookmarkID(int nLine)
        {
            // Returns 0 when the line has no bookmark. Otherwise it returns the ID of the first
            // bookmark found on that line.
            int id = 0;
            Bookmark b = _listBookmarks.FirstOrDefault(bm => bm.Location.Line == nLine);
            if (b != null)
            {
                id = b.UniqueID;
            }
            return id;
        }

        /// <summary>
        /// Adds the bookmark and redraws its line, but only in the primary editor.
        /// </summary>
        public void InsertBookmark(int nLine, int wBookmarkID)
        {
            // Insert bookmark
            AddBookmark(nLine, wBookmarkID);
            // Redraw bookmark
            var line = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(line, DispatcherPriority.Normal);
        }

        public void RemoveBookmark(int nLine)
        {
            Bookmark b = _listBookmarks.FirstOrDefault(bm => bm.Location.Line == nLine);
            if (b != null)
            {
                _listBookmarks.Remove(b);
                // Remove bookmark bitmap
                var line = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(line, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// No check is made for an existing bookmark on the line or with the same ID, so repeated
        /// calls add duplicates. The column is always 0.
        /// </summary>
        public void AddBookmark(int nLine, int nUniqueID)
        {
            var book = new Bookmark
            {
                Location = new TextLocation(nLine, 0),
                UniqueID = nUniqueID,
                Document = _avalonEditControl.AvalonTextEditor.TextArea.Document
            };
            _listBookmarks.Add(book);
        }

        /// <summary>
        /// Searches from the caret line in the chosen direction, wrapping around the ends. When a
        /// bookmark is found it moves the caret there at column 0 and returns true; it returns
        /// false only when none is found.
        /// </summary>
        public bool NextBookmark(bool bForward)
        {
            bool result = false;
            if (bForward)
            {
                // Look down first
                Bookmark indicator = FindNextBookmark(_nCaretLine, true);
                if (indicator != null)
                {
                    result = true;
                    GotoLineCol(indicator.Location.Line, 0);
                }
            }
            else
            {
                // Look up first
                Bookmark indicator = FindNextBookmark(_nCaretLine, false);
                if (indicator != null)
                {
                    result = true;
                    GotoLineCol(indicator.Location.Line, 0);
                }
            }
            return result;
        }

        public Bookmark FindNextBookmark(int nStartLine, bool bUp)
        {
            // This guard also ends the wrap-around recursion below, which with an empty list would
            // call itself forever.
            if (_listBookmarks.Count == 0)
            {
                return null;
            }
            // These sentinels mean "nothing found yet". Any real line compares below int.MaxValue
            // for the upward pick and above -1 for the downward pick.
            var bookmarkFirst = new Bookmark { Location = new TextLocation(int.MaxValue, 0) };
            var bookmarkLast = new Bookmark { Location = new TextLocation(-1, 0) };

            foreach (Bookmark bookmark in _listBookmarks)
            {
                if (bUp)
                {
                    // With bUp true the smallest line strictly greater than nStartLine wins. For
                    // example, with bookmarks on 5, 12 and 30 and a start of 12, the result is 30.
                    if ((bookmark.Location.Line > nStartLine) &&
                        (bookmark.Location.Line < bookmarkFirst.Location.Line))
                    {
                        bookmarkFirst = bookmark;
                    }
                }
                else
                {
                    // With bUp false the largest line strictly below nStartLine wins. From 12 in
                    // the example above, that is 5.
                    if ((bookmark.Location.Line < nStartLine) &&
                        (bookmark.Location.Line > bookmarkLast.Location.Line))
                    {
                        bookmarkLast = bookmark;
                    }
                }
            }
            if (bUp)
            {
                if (bookmarkFirst.Location.Line != int.MaxValue)
                {
                    return bookmarkFirst;
                }
                // Wrap search
                return FindNextBookmark(0, true);
            }
            if (bookmarkLast.Location.Line != -1)
            {
                return bookmarkLast;
            }
            // Wrap search
            return FindNextBookmark(int.MaxValue - 1, false);
        }

        public int GetLineForBookmarkWithID(int nUniqueID)
        {
            int result = -1;
            // Returns -1 when no bookmark has the ID, and the line of the first match otherwise.
            Bookmark b = _listBookmarks.FirstOrDefault(bm => bm.UniqueID == nUniqueID);
            if (b != null)
            {
                result = b.Location.Line;
            }
            return result;    
        }

        // Context Menu Debug Commands

        public ICommand StepIntoCommand => _stepIntoCommand  ?? (_stepIntoCommand = new ActionCommand(param =>
        {
            // Each debug command below (step into, over, out, run to cursor) is cached the same
            // way and passes straight through to the callback.
            StepInto();
        }));

        private void StepInto()
        {
            _avalonEditCallback.StepInto();
        }

        public ICommand StepOverCommand => _stepOverCommand  ?? (_stepOverCommand = new ActionCommand(param =>
        {
            StepOver();
        }));

        private void StepOver()
        {
            _avalonEditCallback.StepOver();
        }

        public ICommand StepOutCommand => _stepOutCommand  ?? (_stepOutCommand = new ActionCommand(param =>
        {
            StepOut();
        }));

        private void StepOut()
        {
            _avalonEditCallback.StepOut();
        }

        public ICommand RunToCursorCommand => _runToCursorCommand  ?? (_runToCursorCommand = new ActionCommand(param =>
        {
            RunToCursor();
        }));

        private void RunToCursor()
        {
            _avalonEditCallback.RunToCursor();
        }

        // Context Menu File Commands

        public ICommand PropertiesCommand => _propertiesCommand  ?? (_propertiesCommand = new ActionCommand(param =>
        {
            // Shows file properties through the callback's Properties method.
            FileProperties();
        }));

        private void FileProperties()
        {
            _avalonEditCallback.Properties();
        }

        // Context Menu Insert Commands

        public string GetLastPrimitiveVarName()
        {
            // This value is set when parameter info resolves a token in
            // TryShowParameterInfoAtCaret.
            return _strLastPrimitiveVarName;
        }

        public ICommand InsertIdentifierCommand => _insertIdentifierCommand  ?? (_insertIdentifierCommand = new ActionCommand(param =>
        {
            InsertIdentifier();
        })); 

        public void InsertIdentifier()
        {
            // Always acts on the primary editor, whichever editor has focus.
            InsertIdentifierImpl(_avalonEditControl.AvalonTextEditor);
        }

        private void InsertIdentifierImpl(TextEditor avalonTextEditor)
        {
            // Without both a project and a configuration, no completion list is built and nothing
            // is shown.
            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
            {
                return;
            }

            int nCaretLine = avalonTextEditor.TextArea.Caret.Line;

            // The enclosing function supplies the scope start. When the caret is not inside a
            // function, the structured type lookup fills nFuncScopeBegin instead.
            bool bFound = GetScopeFunctionName(nCaretLine, out string strFuncName, out int nFuncScopeBegin, out int _);

            string strStructure = string.Empty;
            if (!bFound)
            {
                GetStructuredTypeName(nCaretLine, out strStructure, out nFuncScopeBegin, out int _,
                    out bool _, out string _);
            }

            int nCaretCol = avalonTextEditor.TextArea.Caret.Column;
            DocumentLine documentLine = avalonTextEditor.TextArea.Document.GetLineByNumber(nCaretLine);
            // Caret columns are 1-based, so the text before the caret is nCaretCol - 1 characters
            // long. For example, with the caret at column 5 on "abc.de" the text is "abc.". If the
            // caret lies past the end of the line, the whole line is used.
            string strText = (documentLine.Length >= nCaretCol - 1)
                ? avalonTextEditor.TextArea.Document.GetText(documentLine.Offset, nCaretCol - 1)
                : avalonTextEditor.TextArea.Document.GetText(documentLine.Offset, documentLine.Length);

            // The stored setting decides whether keywords are offered, and it defaults to true
            // when not set.
            bool bIncludeKeywords = RegistryHelper.GetTypedValue<bool>("Editor", "IntellisenseSuggestions", true);

            // The boolean argument tells the strategy whether the caret is below the first line of
            // the enclosing scope.
            List<ICompletionItem> intellisenseList = CompletionStrategy.GetInsertIdentifierList(
                strText,
                new ProjectConfig(_strPrj, _strConfig),
                bIncludeKeywords,
                strFuncName, 
                strStructure,
                (nCaretLine > nFuncScopeBegin),
                _stxVariable, 
                false);

            var completionWindow = new CompletionWindow(avalonTextEditor.TextArea);
            // Insertions the user picks from the list are handled by
            // OnCompletionListInsertionRequested.
            completionWindow.CompletionList.InsertionRequested += OnCompletionListInsertionRequested;

            // Extract preceding identifier characters to pre-select matching items.
            string strPreselect = string.Empty;
            // Walks back from the caret while characters are letters, digits, '.', '_' or '#',
            // building the partly typed word. For example, "x = foo.ba" gives "foo.ba".
            for (int i = strText.Length - 1; i >= 0; i--)
            {
                char c = strText[i];
                if (!char.IsLetterOrDigit(c) && c != '.' && c != '_' && c != '#')
                {
                    break;
                }
                strPreselect = c + strPreselect;
                // A leading ".." is dropped and the scan stops. For example, "a..b" yields "b".
                if (strPreselect.StartsWith(".."))
                {
                    strPreselect = strPreselect.Substring(2);
                    break;
                }
            }

            bool hasPartial = !string.IsNullOrEmpty(strPreselect);
            int  matchCount = 0;

            // Items that match the prefix go at index matchCount and the rest are appended. With
            // items alpha, beta, bar and prefix "b", the resulting order is beta, bar, alpha.
            for (int i = 0; i < intellisenseList.Count; i++)
            {
                ICompletionItem completionItem = intellisenseList[i];

                var item = new CompletionData
                {
                    Text                     = completionItem.Text,
                    Image                    = completionItem.Image,
                    Description              = completionItem.Description,
                    Snippet                  = completionItem.Snippet,
                    DisplayName              = completionItem.DisplayName,
                    PreventClosingInsightWindow = _preventClosingInsightWindow
                };

                if (hasPartial &&
                    completionItem.Text.StartsWith(strPreselect, StringComparison.OrdinalIgnoreCase))
                {
                    // Matches are placed at the top of the list in their original order.
                    completionWindow.CompletionList.CompletionData.Insert(matchCount, item);
                    matchCount++;
                }
                else
                {
                    // No prefix typed or no match — simple append.
                    completionWindow.CompletionList.CompletionData.Add(item);
                }
            }

            // The prefix is passed upper-cased, so the selection does not depend on how the user
            // typed it. It is empty when nothing was typed.
            completionWindow.CompletionList.SelectItem(strPreselect.ToUpper());

            // The user already typed the part we're matching against, so set the StartOffset accordingly
            completionWindow.StartOffset -= strPreselect.Length;

            // Lets the window size itself to the list instead of using a fixed size.
            completionWindow.SizeToContent = SizeToContent.WidthAndHeight;

            // If the list box ends up empty, no window is shown at all.
            if (completionWindow.CompletionList.ListBox.Items.Count > 0)
            {
                if (completionWindow.CompletionList.ListBox.Items.Count == 1)
                {
                    // With exactly one candidate the window is never shown. The snippet, if
                    // present, is preferred over the plain text and inserted at once.
                    if (completionWindow.CompletionList.ListBox.Items[0] is CompletionData item)
                    {
                        string strSnippet = item.Text;
                        if (!string.IsNullOrEmpty(item.Snippet))
                        {
                            strSnippet = item.Snippet;
                        }

                        // The segment runs from the window's start offset, already moved back over
                        // the typed prefix, to its end offset. AddSingleItem may widen this span
                        // to the whole word.
                        AddSingleItem(strSnippet, new AnchorSegment(avalonTextEditor.Document, completionWindow.StartOffset, completionWindow.EndOffset - completionWindow.StartOffset), avalonTextEditor);

                        completionWindow.Close();
                        // Prevents the completion window from remaining open when the list box only contains a single item
                        completionWindow.Closed += delegate
                        {
                            completionWindow = null;
                        };
                        return;
                    }
                }

                // Shown only when there are several entries. Clearing the local on close drops the
                // reference to the window.
                completionWindow.Show();
                completionWindow.Closed += delegate
                {
                    completionWindow = null;
                };   
            }
        }

        /// <summary>
        /// Replaces the whole word around the completion span rather than just the span. For
        /// example, in "x=fooBar;" with the span over "foo" (offset 2, length 3), the span grows to
        /// offsets 2 to 8 and "fooBar" is replaced.
        /// </summary>
        private void AddSingleItem(string strItem, ISegment completionSegment, TextEditor avalonTextEditor)
        {
            // Look ahead and grab the current word in the document
            int nCharOffsetReplaceEnd = completionSegment.EndOffset;
            // Forward extension stops at the first character that is not a letter, digit or '_',
            // or at the end of the document.
            while (nCharOffsetReplaceEnd < avalonTextEditor.TextArea.Document.TextLength)
            {
                char strCharAt = avalonTextEditor.TextArea.Document.GetCharAt(nCharOffsetReplaceEnd);
                if (!((char.IsLetterOrDigit(strCharAt)) || (strCharAt == '_')))
                {
                    break;
                }

                nCharOffsetReplaceEnd++;
            }

            // Get the whole word starting at the offset
            int nCharOffsetReplaceStart = completionSegment.Offset - 1;
            // Backward extension also accepts '#' but not '.', so a qualified name such as "a.b"
            // only has the part after the dot replaced.
            while (nCharOffsetReplaceStart >= 0)
            {
                char strCharAt = avalonTextEditor.TextArea.Document.GetCharAt(nCharOffsetReplaceStart);
                if ((!char.IsLetterOrDigit(strCharAt)) && (strCharAt != '_') && (strCharAt != '#'))
                {
                    // The scan stopped on a non-word character, so the start steps forward one to
                    // land on the word's first character.
                    nCharOffsetReplaceStart++;
                    break;
                }

                nCharOffsetReplaceStart--;
            }

            // If the word reaches the start of the document, the loop ends at -1, and this clamps
            // the start back to 0.
            if (nCharOffsetReplaceStart < 0)
            {
                nCharOffsetReplaceStart = 0;
            }

            // Replace the whole word
            if ((nCharOffsetReplaceEnd > completionSegment.EndOffset) || (nCharOffsetReplaceStart < completionSegment.Offset))
            {
                // The replacement length runs from the widened start to the widened end.
                int nOffset = nCharOffsetReplaceStart ;
                int nLenItem = nCharOffsetReplaceEnd - nOffset;
                avalonTextEditor.TextArea.Document.Replace(nOffset, nLenItem, strItem);
            }
            else
            {
                // When nothing was added on either side, the original segment is replaced as it
                // is.
                avalonTextEditor.TextArea.Document.Replace(completionSegment, strItem);        
            }

        }

        // Context Menu Params Commands

        public ICommand ParameterInfoCommand => _parameterInfoCommand  ?? (_parameterInfoCommand = new ActionCommand(param =>
        {
            ParameterInfo();
        })); 

        /// <summary>
        /// Uses whichever editor has focus, unlike InsertIdentifier. The result of showing the
        /// window is discarded.
        /// </summary>
        public void ParameterInfo()
        {
            TextEditor t = GetFocusedTextEditor();
            TryShowParameterInfoAtCaret(t);
        }

        /// <summary>
        /// Returns the offset of the nearest enclosing open parenthesis that has not yet
        /// been closed by its matching ')', scanning from the start of <paramref name="strText"/>
        /// up to <paramref name="nCaretIndex"/>.
        /// Single-quoted string literals are skipped so that brackets inside a string do not
        /// influence the counter (quote character toggles the in-string state).
        /// Returns -1 when no unclosed paren exists at the caret position.
        /// </summary>
        private static int FindEnclosingOpenParenIndex(string strText, int nCaretIndex)
        {
            // The stack holds indices of '(' still open, so after the scan its top is the
            // innermost open call.
            var stack = new Stack<int>();
            bool inSingleQuote = false;
            bool prevWasEscape = false;
            // The scan limit i is the caret clamped to between 0 and the text length, so
            // out-of-range carets do not throw.
            for (int i = Math.Min(Math.Max(nCaretIndex, 0), strText.Length), nIdx = 0; nIdx < i; nIdx++)
            {
                char ch = strText[nIdx];

                // Toggle string literal tracking (unescaped single-quote delimiter).
                if (ch == '\'' && !prevWasEscape)
                {
                    inSingleQuote = !inSingleQuote;
                }

                if (!inSingleQuote)
                {
                    if (ch == '(')
                    {
                        stack.Push(nIdx);
                    }
                    else if (ch == ')' && stack.Count > 0)
                    {
                        // A ')' with nothing open is ignored instead of making the count negative.
                        stack.Pop();
                    }
                }

                // Only the single character right before a quote counts as an escape. For example,
                // in "\'" the quote does not toggle the string state.
                prevWasEscape = ch == '\\';
            }

            if (stack.Count > 0)
            {
                // For example, "f(a, g(b), c" with the caret at the end pushes 1 and 6, pops 6 at
                // the second ')', and returns 1.
                return stack.Peek();
            }

            // When no unclosed paren exists before the caret the caret may
            // be in the space between a function name and its opening paren, e.g.  myFunc (x)
            // Probe forward: skip whitespace and identifier characters; accept the first '(' found.
            for (int i = Math.Max(nCaretIndex, 0); i < strText.Length; i++)
            {
                char ch = strText[i];
                // For example, "myFunc (x)" with the caret at 2 skips "Func" and the space and
                // returns 7. A '(' found this way lies at or after the caret.
                if (ch == '(')
                {
                    return i;
                }
                if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '.' && !char.IsWhiteSpace(ch))
                {
                    break; // non-identifier, non-space char => no '(' ahead of this word
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns false without showing anything when no open parenthesis is found, when the caret
        /// lies after the call's closing ')' or before its name, or when the token does not
        /// resolve. On success it stores the call's offsets and resolved data in fields before
        /// showing the window.
        /// </summary>
        private bool TryShowParameterInfoAtCaret(TextEditor avalonTextEditor)
        {
            int nCaretLine = avalonTextEditor.TextArea.Caret.Line;

            DocumentLine documentLine = avalonTextEditor.TextArea.Document.GetLineByNumber(nCaretLine);
            string strLineText = avalonTextEditor.TextArea.Document.GetText(documentLine.Offset,
                documentLine.Length);
            // The caret is turned into an index within the line text, which is what
            // FindEnclosingOpenParenIndex expects.
            int nOffsetInLine = avalonTextEditor.TextArea.Caret.Offset - documentLine.Offset;
            int nOffsetIn = FindEnclosingOpenParenIndex(strLineText, nOffsetInLine);
            bool bMultiLine = false; // Parameters may span multiple lines
            bool bBadBracket = false; // No closing bracket
            int nAddPrevIndex = -1;
            if (nOffsetIn == -1) // Not found on this line. Look for function start or ';' from current line upwards
            {
                // Collect lines upwards until function start found or ';' from current line upwards
                nAddPrevIndex = AddPreviousLines(nCaretLine, ref strLineText);
                // The caret keeps its distance from the end of the joined text. For example, with
                // a current line of length 7 and the caret at 4, 3 characters follow it, so in a
                // 20-character joined text the caret sits at 17.
                int nCaretInJoined = strLineText.Length - (documentLine.Length - nOffsetInLine);
                nOffsetIn = (nAddPrevIndex == -1) ? -1 : FindEnclosingOpenParenIndex(strLineText, nCaretInJoined);
                if (nOffsetIn != -1)
                {
                    // AddPreviousLines points just past the first '(' of the topmost collected
                    // line. This shifts that offset by the distance from that '(' to the enclosing
                    // '(' found in the joined text.
                    nAddPrevIndex += nOffsetIn - strLineText.IndexOf('(');
                }
                bMultiLine = true;
            }
            else
            {
                // It was found on this line
                if (strLineText.IndexOf(')', nOffsetIn + 1) == -1)
                {
                    // A '(' with no later ')' on its line is treated as an unfinished, multiline
                    // call.
                    bMultiLine = true;
                    bBadBracket = true;
                }
                // The line text is cleared because the single-line path reads the document
                // directly. Only text joined from previous lines is used again below.
                strLineText = string.Empty;
            }

            if (nOffsetIn == -1)
            {
                return false;
            }

            // nOffset is the document offset just after the '('. For example, a '(' at line offset
            // 3 on a line starting at offset 100 gives 104.
            int nOffset = (nAddPrevIndex == -1) ? documentLine.Offset + nOffsetIn + 1 : nAddPrevIndex;
            // If no matching ')' is found, the caret check below is skipped and the popup may
            // still appear.
            int nFuncEndOffset = GetFunctionEndOffset(nOffset);

            if (nFuncEndOffset != -1)
            {
                // Do not pop up the insight window if the caret is not in the function being parsed
                if (avalonTextEditor.TextArea.Caret.Offset > nFuncEndOffset)
                {
                    return false;
                }
            }

            string strToken = GetToken(avalonTextEditor, nOffsetIn + 2, true, strLineText);
            if (!ResolveToken(strToken, out TokenProperties tokenProperties, avalonTextEditor, -1))
            {
                return false;
            }

            // For "foo(" with '(' at offset 10, nOffset is 11 and the name starts at 11 - 3 - 1 =
            // 7. This assumes no space between the name and '('.
            int nOffsetStartFuncName = nOffset - strToken.Length - 1;
            // Do not pop up the insight window if the caret is before the start of the function name
            if (avalonTextEditor.TextArea.Caret.Offset< nOffsetStartFuncName)
            {
                return false;
            }

            // These fields hold the parsed call for later use, and GetLastPrimitiveVarName returns
            // one of them.
            _offsetFirstFuncParam      = nOffset;
            _offsetLastFuncParam       = nFuncEndOffset;
            _offsetStartFuncName       = nOffsetStartFuncName;
            _bMultiLineParameterInfo   = bMultiLine;
            _functionParameters        = tokenProperties.FunctionParameters;
            _strResolvedToken          = tokenProperties.ResolvedToken;
            _strLastPrimitiveVarName   = tokenProperties.PrimitiveName;
            _strType                   = tokenProperties.Type;

            uint nCommaCount;
            bool bNeg;
            if (bMultiLine && (bBadBracket == false))
            {
                // For a call joined from previous lines, commas are counted over everything after
                // the enclosing '(' in the joined text, not just up to the caret.
                nCommaCount = CountUnquotedCommas(strLineText.Substring(nOffsetIn + 1));
            }
            else
            {
                // Otherwise commas are counted from the first parameter up to the caret. The
                // length is clamped to at least 0 and so as not to run past the end of the
                // document.
                int nOffset2 = avalonTextEditor.TextArea.Caret.Offset - _offsetFirstFuncParam;
                if (nOffset2 < 0)
                {
                    nOffset2 = 0;
                }
                if ((_offsetFirstFuncParam + nOffset2) > avalonTextEditor.TextArea.Document.TextLength)
                {
                    nOffset2 = avalonTextEditor.TextArea.Document.TextLength - _offsetFirstFuncParam;
                }
                nCommaCount = CountUnquotedCommas(avalonTextEditor.TextArea.Document.GetText(_offsetFirstFuncParam, nOffset2));
            }
            // True when the caret sits before the first parameter, and passed on to the formatter.
            bNeg = avalonTextEditor.TextArea.Caret.Offset < _offsetFirstFuncParam;

            // The window's offsets are set to the caret before it is positioned and shown.
            _insightWindow.EndOffset += 2;
            _insightWindow.Content = GetFunctionAndParametersFormatted(_strResolvedToken, _strType, 
                _functionParameters, (int) nCommaCount, bNeg);
            _insightWindow.StartOffset = _insightWindow.EndOffset = avalonTextEditor.TextArea.Caret.Offset;
            _insightWindow.UpdateStartOffsetPosition();
            _insightWindow.Show();
            
            return true;
        }

        /// <summary>
        /// Collects text from previous lines
        /// </summary>
        /// <param name="nCurrentLine">Line to start the search above</param>
        /// <param name="strLineText">In/Out string; text from previous lines is prepended to it</param>
        /// <returns>The offset after the '(' that starts the function, or -1</returns>
        public int AddPreviousLines(int nCurrentLine, ref string strLineText)
        {
            // The enclosing function gives the upper limit of the search, with the structured type
            // as a fallback.
            bool bFound = GetScopeFunctionName(nCurrentLine, out string _, out int nFuncScopeBegin, out _);
            if (!bFound)
            {
                bFound = GetStructuredTypeName(nCurrentLine, out _, out nFuncScopeBegin, out _,
                    out _, out _);
            }

            int nOffsetInFunction = -1;
            for (int i = nCurrentLine - 1; i > 0; i--)
            {
                // Lines above the scope start are never collected.
                if (bFound && (nFuncScopeBegin != -1) && (i < nFuncScopeBegin))
                {
                    break;
                }

                DocumentLine documentLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(i);
                string strPrevLineText = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(documentLine.Offset,documentLine.Length).TrimEnd('\r', '\n');
                // A line ending in ';' is taken as the end of an earlier statement. It is not
                // collected, and the result stays -1, although lines already prepended remain in
                // strLineText.
                if (strPrevLineText.EndsWith(";"))
                {
                    break;
                }
                int nOpenParenIndex = strPrevLineText.IndexOf('(');
                // Each earlier line is prepended with no separator, so the joined text contains no
                // line breaks.
                strLineText = strPrevLineText + strLineText;
                if (nOpenParenIndex > -1)
                {
                    // Uses the first '(' on the line that has one, which also ends the search.
                    nOffsetInFunction = documentLine.Offset + nOpenParenIndex + 1;
                    break;
                }
            }

            return nOffsetInFunction;
        }

        /// <param name="nStartOffset">Offset after '('</param>
        /// <returns>Offset of ')' for this function</returns>
        public int GetFunctionEndOffset(int nStartOffset)
        {
            // An offset past the end of the document has no matching close parenthesis.
            if (nStartOffset > _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength)
            {
                return -1;
            }
            DocumentLine documentLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(nStartOffset);
            int nLine = documentLine.LineNumber;
            // First scans only the rest of the start line. A negative length is treated as 0.
            int nLength = (documentLine.Offset + documentLine.Length) - nStartOffset;
            string strText = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(nStartOffset, (nLength >= 0) ? nLength : 0);
            // The open count starts at 1 because the '(' itself lies before nStartOffset. Quotes
            // are not skipped here, so parentheses inside strings are counted.
            int nBraceOpenCount = 1;
            int nBraceCloseCount = 0;
            int nOffset = CountBrackets(strText, ref nBraceOpenCount, ref nBraceCloseCount);
            if (nOffset != -1)
            {
                return nStartOffset + nOffset;
            }
            // The counts carry from line to line, so a call spanning several lines is matched as a
            // whole.
            while (++nLine < _avalonEditControl.AvalonTextEditor.TextArea.Document.LineCount)
            { 
                documentLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(nLine);
                strText = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(documentLine.Offset, documentLine.Length);
                nOffset = CountBrackets(strText, ref nBraceOpenCount, ref nBraceCloseCount);
                if (nOffset != -1)
                {
                    return documentLine.Offset + nOffset;
                }
            }

            return -1;
        }

        /// <summary>
        /// The counts are passed by ref so that calls over consecutive lines keep a running
        /// balance. For example, "a, g(b))" with open starting at 1 returns 8.
        /// </summary>
        public int CountBrackets(string strLine, ref int nBrOpen, ref int nBrClose)
        {
            for (int i = 0; i < strLine.Length; i++)
            {
                char ch = strLine[i];
                if (ch == '(')
                {
                    nBrOpen++;
                }
                else if (ch == ')')
                {
                    nBrClose++;
                    if (nBrOpen == nBrClose)
                    {
                        // Returns the index just past the balancing ')', so callers get the offset
                        // after it, not the offset of the ')' itself.
                        return i + 1;
                    }
                }
            }

            return -1;
        }

        public ICommand CompleteWordCommand => _completeWordCommand  ?? (_completeWordCommand = new ActionCommand(param =>
        {
            CompleteWord();
        })); 


        /// <summary>
        /// Word completion uses the same list and window as Insert Identifier.
        /// </summary>
        public void CompleteWord()
        {
            InsertIdentifier();
        }

        public ICommand CollapseToDefinitionsCommand => _collapseToDefinitionsCommand  ?? (_collapseToDefinitionsCommand = new ActionCommand(param =>
        {
            CollapseToDefinitions();
        })); 
                
        public void CollapseToDefinitions()
        {
            // Collapsing is delegated to the control.
            _avalonEditControl.CollapseToDefinitions();
        }

        public bool IsCollapseToDefinitionsEnabled
        {
            get
            {
                // Enabled only while not everything is already collapsed.
                return _avalonEditControl.AllCollapsed() == false;
            }
        }

        public ICommand StopOutliningCommand => _stopOutliningCommand  ?? (_stopOutliningCommand = new ActionCommand(param =>
        {
            StopOutlining();
        })); 
                
        public void StopOutlining()
        {
            _avalonEditControl.StopOutlining();
        }

        public bool IsStopOutliningEnabled
        {
            get
            {
                // Enabled while the control reports that not everything is outlined.
                return _avalonEditControl.AllOutlined() == false;
            }
        }

        public void SetIntellisenseSuggestions(bool bIntellisenseSuggestions)
        {
            // Only stores the flag. The completion list reads its keyword setting from the
            // registry instead.
            _bIntellisenseSuggestions = bIntellisenseSuggestions;
        }
        public void SetCurrentStatementLine(int nLine)
        {
            // The colorizer and margin are created on first use. The null-conditional calls still
            // cover either one being unset afterwards.
            if ((_breakpointColorizer == null)
                || (_iconBarMargin == null))
            {
                InitializeColorizer();
            }
            _breakpointColorizer?.SetCurrentStatementLine(nLine);
            _iconBarMargin?.SetCurrentStatementLine(nLine);

            // A line above -1 is redrawn and gets the caret in both editors. Any other value
            // triggers a full redraw, which clears the old marker.
            if (nLine > (-1))
            {
                //
                // redraw new
                //
                var line = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(line, DispatcherPriority.Normal);
                _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;

                var line2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(line2, DispatcherPriority.Normal);
                _avalonEditControl.AvalonTextEditor2.TextArea.Caret.Line = nLine;
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
            }
        }
        /// <summary>
        /// Works like SetCurrentStatementLine but updates only the icon margin and does not move
        /// the caret.
        /// </summary>
        public void SetCurrentErrorLine(int nLine)
        {
            if ((_breakpointColorizer == null)
                || (_iconBarMargin == null))
            {
                InitializeColorizer();
            }
            // The margin is given the primary editor's document along with the line.
            _iconBarMargin?.SetCurrentErrorLine(nLine, _avalonEditControl.AvalonTextEditor.TextArea.Document);

            if (nLine > (-1))
            {
                //
                // redraw new
                //
                var line = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(line, DispatcherPriority.Normal);

                var line2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(line2, DispatcherPriority.Normal);
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
            }

        }
        //
        // Properties
        //
        public bool IsToggleBreakpointEnabled
        {
            get
            { return _bIsToggleBreakpointEnabled; }
            set
            {
                // PropertyChanged is raised only when the value actually changes. The other flags
                // below follow the same pattern.
                if (_bIsToggleBreakpointEnabled != value)
                {
                    _bIsToggleBreakpointEnabled = value;
                    OnPropertyChanged("IsToggleBreakpointEnabled");
                }
            }
        }

        public bool IsInsertTracepointEnabled
        {
            get
            { return _bIsInsertTracepointEnabled; }
            set
            {
                if (_bIsInsertTracepointEnabled != value)
                {
                    _bIsInsertTracepointEnabled = value;
                    OnPropertyChanged("IsInsertTracepointEnabled");
                }
            }
        }

        public bool IsEnableBreakpointEnabled
        {
            get
            { return _bIsEnableBreakpointsEnabled; }
            set
            {
                if (_bIsEnableBreakpointsEnabled != value)
                {
                    _bIsEnableBreakpointsEnabled = value;
                    OnPropertyChanged("IsEnableBreakpointEnabled");
                }
            }

        }
        public bool IsBreakpointSettingsEnabled
        {
            get
            { return _bIsBreakpointSettingsEnabled; }
            set
            {
                if (_bIsBreakpointSettingsEnabled != value)
                {
                    _bIsBreakpointSettingsEnabled = value;
                    OnPropertyChanged("IsBreakpointSettingsEnabled");
                }
            }
        }
        /// <summary>
        /// The step commands are enabled only while the debugger is in the Break state. This is
        /// computed on each read, and no change notification is raised from here.
        /// </summary>
        public bool IsStepIntoEnabled
        {
            get
            { return (_nDebuggerState == (int)DebuggerState.Break); }
        }
        public bool IsStepOverEnabled
        {
            get
            { return (_nDebuggerState == (int)DebuggerState.Break); }
        }
        public bool IsStepOutEnabled
        {
            get
            { return (_nDebuggerState == (int)DebuggerState.Break); }
        }
    }
}
