/*
 * Adds breakpoint, bookmark, debugger, IntelliSense, outlining and editing behaviour to the editor
 * view model for an AvalonEdit control. Every command property creates its ActionCommand on first
 * access and caches it in a field. The command then forwards to either _avalonEditCallback or
 * _avalonEditControl. Bookmarks live in _listBookmarks and are looked up by line or by unique ID,
 * and navigation between them wraps around the document. Word completion and parameter info read
 * the text around the caret, resolve it through CompletionStrategy or ResolveToken, and show a
 * CompletionWindow or the shared _insightWindow. ParameterInfo leaves the resolved function, type
 * and offsets in fields that the rest of the class reads later.
 */
using DevExpress.Xpf.Core.Native;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.BracketMatch;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Rendering;
using Solnolia.Common;
using Solnolia.Common.Class;
using Solnolia.Common.Workspace;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.Intellisense;
using Solnolia.Controls.Intellisense.CompletionWindow;
using Solnolia.Controls.WPF;
using Solnolia.Debugger;
using Solnolia.NativeInterface.EAGetters;
using Solnolia.NativeInterface.Structs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    #region AvalonEditor ViewModel
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        #region Breakpoints
        /// <summary>
        /// Moves a breakpoint identified by its unique ID by deleting it at its old line and
        /// re-creating it at the new line with the same ID. A breakpoint whose line is -1 is left
        /// alone, and an unknown ID does nothing.
        /// </summary>
        public void MoveBreakpoint(int nBreakpointID, int nNewLine)
        {
            Breakpoint breakpoint = _listBreakpoints.FirstOrDefault(bp => bp.UniqueID == nBreakpointID);
            if (breakpoint != null)
            {
                int nOldLine = breakpoint.Location.Line;
                if (nOldLine != -1)
                {
                    // bEnabled holds the inverse of Enabled, so it is true when the breakpoint was
                    // disabled. The flags are read before the remove and insert pair so they can
                    // be reapplied at the new line.
                    bool bEnabled = !breakpoint.Enabled;
                    bool bIsConditional = breakpoint.IsConditional;
                    bool bIsTrace = breakpoint.IsTrace;
                    RemoveBreakpoint(nOldLine);
                    InsertBreakpoint(nNewLine, nBreakpointID);
                    if (bIsConditional || bIsTrace)
                    {
                        SetBreakpointConditional(nNewLine, bIsConditional, bIsTrace);
                    }

                    // Runs only for a breakpoint that was disabled before the move, and passes
                    // false so the re-created breakpoint ends up disabled as well.
                    if (bEnabled)
                    {
                        EnableDisableBreakpoint(nNewLine, false);
                    }
                }
            }
        }

        /// <summary>
        /// Built once and cached in _toggleBreakpointCommand, so bindings always get the same
        /// instance. The command parameter is ignored.
        /// </summary>
        public ICommand ToggleBreakpointCommand
        {
            get
            {
                return _toggleBreakpointCommand ?? (_toggleBreakpointCommand = new ActionCommand(param =>
                {
                    ToggleBreakpoint();
                }));
            }
        }

        /// <summary>
        /// The toggling is done by the callback owner, not by this view model.
        /// </summary>
        private void ToggleBreakpoint()
        {
            _avalonEditCallback.ToggleBreakpoint();
        }

        public ICommand InsertTracepointCommand
        {
            get
            {
                return _insertTracepointCommand ?? (_insertTracepointCommand = new ActionCommand(param =>
                {
                    InsertTracepoint();
                }));
            }
        }

        private void InsertTracepoint()
        {
            _avalonEditCallback.InsertTracepoint();
        }

        public ICommand EnableBreakpointCommand
        {
            get
            {
                return _enableBreakpointCommand ?? (_enableBreakpointCommand = new ActionCommand(param =>
                {
                    EnableBreakpoint();
                }));
            }
        }

        private void EnableBreakpoint()
        {
            _avalonEditCallback.EnableBreakpoint();
        }

        public ICommand BreakpointSettingsCommand
        {
            get
            {
                return _breakpointSettingsCommand ?? (_breakpointSettingsCommand = new ActionCommand(param =>
                {
                    BreakpointSettings();
                }));
            }
        }

        private void BreakpointSettings()
        {
            _avalonEditCallback.BreakpointSettings();
        }
        #endregion

        #region Bookmarks
        /// <summary>
        /// Returns the ID of the first bookmark on the given line, or 0 when the line has none.
        /// Line numbers are compared exactly as stored in each bookmark's Location.
        /// </summary>
        public int GetBookmarkID(int nLine)
        {
            int nBookmarkID = 0;

            Bookmark bookmark = _listBookmarks.FirstOrDefault(bm => bm.Location.Line == nLine);
            if (bookmark != null)
            {
                nBookmarkID = bookmark.UniqueID;
            }

            return nBookmarkID;
        }

        /// <summary>
        /// Registers the bookmark and then redraws only the visual line it sits on, so the icon
        /// appears without repainting the whole view.
        /// </summary>
        public void InsertBookmark(int nLine, int wBookmarkID)
        {
            AddBookmark(nLine, wBookmarkID);

            VisualLine vLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(vLine, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Removes only the first bookmark found on the line, and redraws only when something was
        /// removed. Another bookmark on the same line, if there is one, stays in the list.
        /// </summary>
        public void RemoveBookmark(int nLine)
        {
            Bookmark bookmark = _listBookmarks.FirstOrDefault(bm => bm.Location.Line == nLine);
            if (bookmark != null)
            {
                _listBookmarks.Remove(bookmark);
                VisualLine vLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(vLine, DispatcherPriority.Normal);
            }
        }
        
        /// <summary>
        /// Adds to the list without checking for duplicates and without redrawing. InsertBookmark
        /// is the variant that also repaints.
        /// </summary>
        public void AddBookmark(int nLine, int nUniqueID)
        {
            Bookmark bookmark = new Bookmark
            {
                Location = new TextLocation(nLine, 0),
                UniqueID = nUniqueID,
                Document = _avalonEditControl.AvalonTextEditor.TextArea.Document
            };
            _listBookmarks.Add(bookmark);
        }

        /// <summary>
        /// Moves the caret to the next (bForward true) or previous bookmark relative to
        /// _nCaretLine. Returns false only when FindNextBookmark finds nothing, which happens when
        /// there are no bookmarks.
        /// </summary>
        public bool NextBookmark(bool bForward)
        {
            bool bMovedCaret = false;
            if (bForward)
            {
                Bookmark nextBookmark = FindNextBookmark(_nCaretLine, true);
                if (nextBookmark != null)
                {
                    bMovedCaret = true;
                    GotoLineCol(nextBookmark.Location.Line, 0);
                }
            }
            else
            {
                Bookmark nextBookmark = FindNextBookmark(_nCaretLine, false);
                if (nextBookmark != null)
                {
                    bMovedCaret = true;
                    GotoLineCol(nextBookmark.Location.Line, 0);
                }
            }

            return bMovedCaret;
        }

        /// <summary>
        /// bUp true searches for the nearest bookmark on a line strictly greater than nStartLine.
        /// false searches for the nearest one strictly smaller. When nothing lies in that
        /// direction, the search wraps around to the other end of the document.
        /// </summary>
        public Bookmark FindNextBookmark(int nStartLine, bool bUp)
        {
            if (_listBookmarks.Count == 0)
            {
                return null;
            }

            // The sentinels int.MaxValue and -1 mark "nothing found yet". Any real bookmark line
            // is closer to the start line than these values.
            Bookmark nextBookmark = new Bookmark { Location = new TextLocation(int.MaxValue, 0) };
            Bookmark prevBookmark = new Bookmark { Location = new TextLocation(-1, 0) };

            foreach (Bookmark bm in _listBookmarks)
            {
                if (bUp)
                {
                    // Strict comparison means a bookmark on the start line itself is skipped. With
                    // a single bookmark on the caret line, navigation only reaches it again
                    // through the wrap-around below.
                    if (bm.Location.Line > nStartLine)
                    {
                        if (bm.Location.Line < nextBookmark.Location.Line)
                        {
                            nextBookmark = bm;
                        }
                    }
                }
                else
                {
                    if (bm.Location.Line < nStartLine)
                    {
                        if (bm.Location.Line > prevBookmark.Location.Line)
                        {
                            prevBookmark = bm;
                        }
                    }
                }
            }

            if (bUp)
            {
                if (nextBookmark.Location.Line != int.MaxValue)
                {
                    return nextBookmark;
                }

                return FindNextBookmark(0, true);
            }

            if (prevBookmark.Location.Line != -1)
            {
                return prevBookmark;
            }

            // Wraps backwards by searching below int.MaxValue - 1, which yields the largest
            // bookmark line. For example, with bookmarks on 5, 12 and 30, going back from 5 finds
            // nothing below it, so the search returns 30.
            return FindNextBookmark(int.MaxValue - 1, false);
        }

        /// <summary>
        /// Reverse lookup of GetBookmarkID. Returns -1 when no bookmark has the ID.
        /// </summary>
        public int GetLineForBookmarkWithID(int nUniqueID)
        {
            int nLine = -1;

            Bookmark bookmark = _listBookmarks.FirstOrDefault(bm => bm.UniqueID == nUniqueID);
            if (bookmark != null)
            {
                nLine = bookmark.Location.Line;
            }

            return nLine;
        }
        #endregion

        #region Debugger
        /// <summary>
        /// The stepping commands all forward to the callback. Whether they can run is reported
        /// separately by the IsStep…Enabled properties, which depend on _nDebuggerState.
        /// </summary>
        public ICommand StepIntoCommand
        {
            get
            {
                return _stepIntoCommand ?? (_stepIntoCommand = new ActionCommand(param =>
                {
                    StepInto();
                }));
            }
        }

        private void StepInto()
        {
            _avalonEditCallback.StepInto();
        }

        public ICommand StepOverCommand
        {
            get
            {
                return _stepOverCommand ?? (_stepOverCommand = new ActionCommand(param =>
                {
                    StepOver();
                }));
            }
        }

        private void StepOver()
        {
            _avalonEditCallback.StepOver();
        }

        public ICommand StepOutCommand
        {
            get
            {
                return _stepOutCommand ?? (_stepOutCommand = new ActionCommand(param =>
                {
                    StepOut();
                }));
            }
        }

        private void StepOut()
        {
            _avalonEditCallback.StepOut();
        }

        public ICommand RunToCursorCommand
        {
            get
            {
                return _runToCursorCommand ?? (_runToCursorCommand = new ActionCommand(param =>
                {
                    RunToCursor();
                }));
            }
        }

        private void RunToCursor()
        {
            _avalonEditCallback.RunToCursor();
        }
        #endregion

        #region Context Menu
        public ICommand PropertiesCommand
        {
            get
            {
                return _propertiesCommand ?? (_propertiesCommand = new ActionCommand(param =>
                {
                    FileProperties();
                }));
            }
        }

        private void FileProperties()
        {
            _avalonEditCallback.Properties();
        }
        #endregion

        #region Intellisense
        /// <summary>
        /// Returns the PrimitiveName recorded by the last successful ParameterInfo call. It keeps
        /// its previous value until another token resolves.
        /// </summary>
        public string GetLastPrimitiveVarName()
        {
            return _strLastPrimitiveVarName;
        }

        #region Insert Indentifier        
        public ICommand InsertIdentifierCommand
        {
            get
            {
                return _insertIdentifierCommand ?? (_insertIdentifierCommand = new ActionCommand(param =>
                {
                    InsertIdentifier();
                }));
            }
        }

        /// <summary>
        /// Always works on the primary editor, unlike ParameterInfo, which uses whichever editor
        /// has focus.
        /// </summary>
        public void InsertIdentifier()
        {
            InsertIdentifierImpl(_avalonEditControl.AvalonTextEditor);
        }

        /// <summary>
        /// Builds the completion list for the caret position and shows it. If only one entry is
        /// left, that entry is inserted directly without showing the window. Nothing happens until
        /// both the project and the configuration names are set.
        /// </summary>
        private void InsertIdentifierImpl(TextEditor avalonTextEditor)
        {
            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
            {
                return;
            }

            // Get the current line
            int nCurrentLine = avalonTextEditor.TextArea.Caret.Line;

            // Get the name of the function that contains the current line - if any
            string strScopeFunctionName;
            int nScopeFunctionStart, nUsedByStart;
            bool bMemberElementSnippet = GetScopeFunctionName(nCurrentLine, out strScopeFunctionName, out nScopeFunctionStart, out nUsedByStart);

            // If no function found, get the name of the structured type that contains the current line - if any
            string strStructuredTypeName = string.Empty;
            // Outside any function, the structured type lookup fills strStructuredTypeName and
            // also overwrites nScopeFunctionStart. That value feeds the nCurrentLine >
            // nScopeFunctionStart flag passed to CompletionStrategy.
            if (!bMemberElementSnippet)
            {
                int nTypeLine;
                bool bIsDefinedInsideStructuredType;
                string strNamespaceName;
                GetStructuredTypeName(nCurrentLine, out strStructuredTypeName, out nScopeFunctionStart, out nTypeLine, out bIsDefinedInsideStructuredType, out strNamespaceName);
            }

            // Get text until current caret position - might start in the middle of a word
            int nColumn = avalonTextEditor.TextArea.Caret.Column;
            // Caret.Column is 1-based, so nColumn - 1 characters lie before the caret. For
            // example, with "  foo.ba" and the caret at column 9, the text read is all 8
            // characters. If the caret sits past the end of the line, the whole line is taken
            // instead.
            DocumentLine docLine = avalonTextEditor.TextArea.Document.GetLineByNumber(nCurrentLine);
            string strText = docLine.Length >= nColumn - 1 ? avalonTextEditor.TextArea.Document.GetText(docLine.Offset, nColumn - 1) : avalonTextEditor.TextArea.Document.GetText(docLine.Offset, docLine.Length);

            // Suggestions default to on when the registry value is absent.
            bool bIntellisenseSuggestions = RegistryHelper.GetTypedValue<bool>("Editor", "IntellisenseSuggestions", true);
            List<ICompletionItem> hs = CompletionStrategy.GetInsertIdentifierList(strText, new ProjectConfig(_strPrj, _strConfig), bIntellisenseSuggestions, 
                strScopeFunctionName, strStructuredTypeName, nCurrentLine > nScopeFunctionStart, _stxVariable, false);

            // The handler is attached before any data is added, so insertions made from this
            // window reach OnCompletionListInsertionRequested.
            var completionWindow = new CompletionWindow(avalonTextEditor.TextArea);
            completionWindow.CompletionList.InsertionRequested += OnCompletionListInsertionRequested;

            // Test if there are characters at the caret position to ensure partial text entry
            string strStarting = string.Empty;
            // Walks backwards from the caret over letters, digits, '.', '_' and '#' to recover the
            // partially typed word. For example, "x = foo.ba" yields "foo.ba".
            for (int i=strText.Length-1; i>=0; i--)
            {
                char ch = strText[i];
                if (char.IsLetterOrDigit(ch) || ch == '.' || ch == '_' || ch == '#')
                {
                    strStarting = ch + strStarting;

                    // Test for double dots, that would indicate final condition case expr..cond for cond statement
                    if (strStarting.StartsWith(".."))
                    {
                        // For "a..b" the walk reaches "..b", and the two dots are stripped,
                        // leaving "b" as the prefix of the final condition.
                        strStarting = strStarting.Substring(2);
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            // Partial text entered, move selection to first item starting with already entered text
            bool bUsePartialText = !string.IsNullOrEmpty(strStarting);
            int nCount = 0;
            foreach (var item in hs)
            {
                var cd = new CompletionData
                {
                    Text = item.Text,
                    Image = item.Image,
                    Description = item.Description,
                    Snippet = item.Snippet,
                    DisplayName = item.DisplayName,
                    PreventClosingInsightWindow = _preventClosingInsightWindow
                };

                // Items matching the prefix, ignoring case, are inserted at the front in their
                // original order, and all others are appended. For example, with prefix "ab", the
                // list [x, abc, y, abd] becomes [abc, abd, x, y].
                if (bUsePartialText && item.Text.StartsWith(strStarting, StringComparison.OrdinalIgnoreCase))
                {
                    completionWindow.CompletionList.CompletionData.Insert(nCount, cd);
                    nCount++;
                }
                else
                {
                    completionWindow.CompletionList.CompletionData.Add(cd);
                }
            }

            // Ensure selection of highlighted item - not necessarily first any more
            completionWindow.CompletionList.SelectItem(strStarting);

            // Moves the start of the completion segment back over the typed prefix, so that
            // accepting an item replaces the prefix instead of appending to it.
            completionWindow.StartOffset -= strStarting.Length;
            completionWindow.SizeToContent = SizeToContent.WidthAndHeight;
            if (completionWindow.CompletionList.ListBox.Items.Count > 0)
            {
                // Counts what the list box shows after SelectItem, not the raw CompletionData
                // collection. A single remaining entry is treated as an unambiguous match.
                if (completionWindow.CompletionList.ListBox.Items.Count == 1)
                {
                    CompletionData cd = completionWindow.CompletionList.ListBox.Items[0] as CompletionData;
                    if (cd != null)
                    {
                        // A snippet, when present, takes precedence over the item's plain text.
                        string strSnippet = cd.Text;
                        if (!string.IsNullOrEmpty(cd.Snippet))
                        {
                            strSnippet = cd.Snippet;
                        }

                        AddSingleItem(strSnippet, new AnchorSegment(avalonTextEditor.Document, completionWindow.StartOffset, completionWindow.EndOffset - completionWindow.StartOffset), avalonTextEditor);
                        completionWindow.Close();
                        completionWindow.Closed += (a, b) => { completionWindow = null; };
                        return;
                    }
                }

                completionWindow.Show();
                completionWindow.Closed += (a, b) => { completionWindow = null; };
            }
        }

        /// <summary>
        /// Replaces the whole identifier around the completion segment with strItem, not just the
        /// segment. The end is extended forward over letters, digits and '_', and the start is
        /// extended backward over those characters and '#'.
        /// </summary>
        private void AddSingleItem(string strItem, ISegment completionSegment, TextEditor avalonTextEditor)
        {
            int nEndOffset = completionSegment.EndOffset;
            for (; nEndOffset < avalonTextEditor.TextArea.Document.TextLength; nEndOffset++)
            {
                char ch = avalonTextEditor.TextArea.Document.GetCharAt(nEndOffset);
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                {
                    break;
                }
            }

            // The backward scan starts one character before the segment. On the first
            // non-identifier character it steps forward again, so startOffset lands on the first
            // identifier character.
            int startOffset = completionSegment.Offset - 1;
            for (; startOffset >= 0; startOffset--)
            {
                char ch = avalonTextEditor.TextArea.Document.GetCharAt(startOffset);
                if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '#')
                {
                    startOffset++;
                    break;
                }
            }

            // Reached when the identifier runs to the very start of the document, because the loop
            // then exits with startOffset at -1.
            if (startOffset < 0)
            {
                startOffset = 0;
            }

            // For example, with "foo.ba|r" and the segment covering "ba", the scans stop at '.'
            // and after 'r', so the document range "bar" is replaced. When neither scan widened
            // the range, the original segment is replaced as is.
            if (nEndOffset > completionSegment.EndOffset || startOffset < completionSegment.Offset)
            {
                int nStart = startOffset;
                int nLen = nEndOffset - nStart;
                avalonTextEditor.TextArea.Document.Replace(nStart, nLen, strItem);
            }
            else
            {
                avalonTextEditor.TextArea.Document.Replace(completionSegment, strItem);
            }
        }
        #endregion

        #region Parameter Info
        public ICommand ParameterInfoCommand
        {
            get
            {
                return _parameterInfoCommand ?? (_parameterInfoCommand = new ActionCommand(param =>
                {
                    ParameterInfo();
                }));
            }
        }

        /// <summary>
        /// Shows the signature of the function whose argument list contains the caret, highlighting
        /// the argument at the caret by the number of commas before it. The call may begin on an
        /// earlier line or continue onto later lines.
        /// </summary>
        public void ParameterInfo()
        {
            TextEditor avalonTextEditor = GetFocusedTextEditor();

            // Find function name to locate function definition
            int nCurrentLine = avalonTextEditor.TextArea.Caret.Line;
            DocumentLine docLine = avalonTextEditor.TextArea.Document.GetLineByNumber(nCurrentLine);
            string strLineText = avalonTextEditor.TextArea.Document.GetText(docLine.Offset, docLine.Length);
            int nFuncParamStartCharPos = strLineText.IndexOf("(", StringComparison.CurrentCulture);

            // _bMultiLineParameterInfo is shared state that the rest of the class reads after this
            // call, so it is reset on every invocation.
            _bMultiLineParameterInfo = false;
            bool bMultipleLinesInCaption = false;

            int nNewFuncParamStartOffset = -1;
            // No '(' on the caret line means the caret is in a continuation line. Earlier lines
            // are joined in front of it, and the '(' is searched for in the joined text.
            if (nFuncParamStartCharPos == -1)
            {
                nNewFuncParamStartOffset = AddPreviousLines(nCurrentLine, ref strLineText);
                nFuncParamStartCharPos = strLineText.IndexOf("(", StringComparison.CurrentCulture);
                _bMultiLineParameterInfo = true;
            }
            else
            {
                // A '(' without a ')' after it means the argument list continues on later lines.
                // The local text is then cleared, so the comma count below reads straight from the
                // document.
                if (strLineText.IndexOf(')', nFuncParamStartCharPos + 1) == -1)
                {
                    _bMultiLineParameterInfo = true;
                    bMultipleLinesInCaption = true;
                }

                strLineText = string.Empty;
            }

            if (nFuncParamStartCharPos != -1)
            {
                // Get exact function start offset, just after "("
                if (nNewFuncParamStartOffset == -1)
                {
                    // For example, with the line at offset 100 and "foo(" at position 3, the first
                    // parameter starts at 104. In the multi-line case, the offset returned by
                    // AddPreviousLines is used as it stands.
                    _offsetFirstFuncParam = docLine.Offset + nFuncParamStartCharPos + 1;
                }
                else
                {
                    _offsetFirstFuncParam = nNewFuncParamStartOffset;
                }

                // The end offset is found by bracket balancing from the first parameter and is
                // stored for later use by the class. It is -1 when no matching ')' is found.
                _offsetLastFuncParam = GetFunctionEndOffset(_offsetFirstFuncParam);

                string strToken = GetToken(avalonTextEditor, nFuncParamStartCharPos + 2, true, strLineText);
                TokenProperties tokenProperties;
                if (ResolveToken(strToken, out tokenProperties, avalonTextEditor, -1))
                {
                    int nCurrentCaretColumn = avalonTextEditor.TextArea.Caret.Column;
                    // Assumes the name sits directly before '('. For example, with the first
                    // parameter at 106 and token "foo", the name starts at 106 - 3 - 1 = 102.
                    _offsetStartFuncName = _offsetFirstFuncParam - strToken.Length - 1;
                    // The window is shown only when the caret is at or after the start of the
                    // function name.
                    if (avalonTextEditor.TextArea.Caret.Offset >= _offsetStartFuncName)
                    {
                        _functionParameters = tokenProperties.FunctionParameters;
                        _strResolvedToken = tokenProperties.ResolvedToken;
                        _strLastPrimitiveVarName = tokenProperties.PrimitiveName;
                        _strType = tokenProperties.Type;

                        string strParamHints;
                        uint unCommaCountBeforeCaret;
                        if (_bMultiLineParameterInfo && !bMultipleLinesInCaption)
                        {
                            // The joined multi-line text after '(' runs up to the caret line, so
                            // all of its commas count toward the current parameter index.
                            strParamHints = strLineText.Substring(nFuncParamStartCharPos + 1);
                            unCommaCountBeforeCaret = CountUnquotedCommas(strParamHints);
                        }
                        else
                        {
                            // Reads from the first parameter up to the caret. Caret.Column is
                            // 1-based, which is why 2 is subtracted. The length is clamped so it
                            // never runs past the end of the document.
                            int nLenToCaret = docLine.Length;
                            if (docLine.Length >= nCurrentCaretColumn - 2 && nCurrentCaretColumn >= 2)
                            {
                                nLenToCaret = nCurrentCaretColumn - 2;
                            }

                            if (_offsetFirstFuncParam + nLenToCaret > avalonTextEditor.TextArea.Document.TextLength)
                            {
                                nLenToCaret = avalonTextEditor.TextArea.Document.TextLength - _offsetFirstFuncParam;
                            }

                            strParamHints = avalonTextEditor.TextArea.Document.GetText(_offsetFirstFuncParam, nLenToCaret);
                            // nCurrentCaretColumn - 1 - (_offsetFirstFuncParam - docLine.Offset)
                            // is the number of characters between the first parameter and the
                            // caret. For example, in "foo(a, b" at offset 100 with the caret at
                            // column 9, this is 9 - 104 + 100 - 1 = 4, covering "a, b" and one
                            // comma.
                            if (nCurrentCaretColumn - _offsetFirstFuncParam + docLine.Offset > 0)
                            {
                                unCommaCountBeforeCaret = CountUnquotedCommas(strParamHints.Substring(0, nCurrentCaretColumn - _offsetFirstFuncParam + docLine.Offset - 1));
                            }
                            else
                            {
                                unCommaCountBeforeCaret = 0;
                            }
                        }

                        // True when the caret lies before the first parameter, for example on the
                        // function name. GetFunctionAndParametersFormatted receives this together
                        // with the comma count.
                        bool bStartAfterCaret = avalonTextEditor.TextArea.Caret.Offset < _offsetFirstFuncParam;
                        _insightWindow.EndOffset += 2;
                        _insightWindow.Content = GetFunctionAndParametersFormatted(_strResolvedToken, _strType, _functionParameters, (int)unCommaCountBeforeCaret, bStartAfterCaret);
                        // Anchors the insight window at the caret, so both offsets end up at the
                        // caret offset.
                        _insightWindow.StartOffset = _insightWindow.EndOffset = avalonTextEditor.TextArea.Caret.Offset;
                        _insightWindow.UpdateStartOffsetPosition();
                        _insightWindow.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Prepends preceding lines to the current line
        /// </summary>
        /// <param name="nCurrentLine">The current line number [1 based]</param>
        /// <param name="strLineText">The current line text - reference parameter, will receive preceding lines text</param>
        public int AddPreviousLines(int nCurrentLine, ref string strLineText)
        {
            // The enclosing function's start line, or failing that the structured type's start
            // line, bounds how far back lines are joined.
            bool bMemberElementSnippet = GetScopeFunctionName(nCurrentLine, out string strScopeFunction, out int nScopeFunctionStart, out int nUsedByStart);
            if (!bMemberElementSnippet)
            {
                bMemberElementSnippet = GetStructuredTypeName(nCurrentLine, out strScopeFunction, out nScopeFunctionStart, out int nTypeLine, out bool bIsDefinedInsideStructuredType, out string strNamespaceName);
            }

            int nNewFunctionStart = -1;
            for (int i = nCurrentLine - 1; i > 0; i--)
            {
                if (bMemberElementSnippet)
                {
                    // Break condition for line iteration
                    if (nScopeFunctionStart != -1 && i < nScopeFunctionStart)
                    {
                        break;
                    }
                }

                DocumentLine docLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(i);
                string strTextUnder = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(docLine.Offset, docLine.Length).TrimEnd(new char[] { '\r', '\n' });

                // Break condition for line iteration
                if (strTextUnder.EndsWith(";"))
                {
                    break;
                }

                // This is overwritten on every line that has "(", so the result is the absolute
                // offset of "(" on the topmost joined line that has one, or -1 if none has.
                int nParenPos = strTextUnder.IndexOf('(');
                if (nParenPos > -1)
                {
                    nNewFunctionStart = docLine.Offset + nParenPos;
                }

                strLineText = strTextUnder + strLineText;
            }

            return nNewFunctionStart;
        }

        /// <summary>
        /// Returns the document offset just past the ')' that closes a parenthesis opened right
        /// before nStartOffset, or -1. An offset beyond the document also gives -1.
        /// </summary>
        public int GetFunctionEndOffset(int nStartOffset)
        {
            if (nStartOffset > _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength)
            {
                return -1;
            }

            DocumentLine docLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(nStartOffset);
            int nStartLine = docLine.LineNumber;

            int nLength = docLine.Offset + docLine.Length - nStartOffset;
            string strText = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(nStartOffset, nLength >= 0 ? nLength : 0);
            // nBrOpen starts at 1 to account for the '(' that precedes nStartOffset. For example,
            // in "a, (b), c) x" the counts reach 2 and 2 at the second ')', and index 9 + 1 = 10
            // is returned.
            int nBrOpen = 1;
            int nBrClose = 0;
            int nFuncClose = CountBrackets(strText, ref nBrOpen, ref nBrClose);
            if (nFuncClose != -1)
            {
                return nStartOffset + nFuncClose;
            }

            // The counts are passed by reference, so nesting carries across lines. This handles a
            // call whose closing parenthesis is several lines down.
            while (++nStartLine < _avalonEditControl.AvalonTextEditor.TextArea.Document.LineCount)
            {
                // Text is splitted already into lines
                docLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(nStartLine);
                strText = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(docLine.Offset, docLine.Length);
                nFuncClose = CountBrackets(strText, ref nBrOpen, ref nBrClose);
                if (nFuncClose != -1)
                {
                    return docLine.Offset + nFuncClose;
                }
            }

            return -1;
        }

        /// <summary>
        /// Counts '(' and ')' in strLine on top of the running totals. Returns the index just past
        /// the ')' at which closes first equal opens, or -1. Parentheses inside quotes are counted
        /// like any others.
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
                        return i + 1;
                    }
                }
            }

            return -1;
        }
        #endregion

        #region Avalon Completion

        public ICommand CompleteWordCommand
        {
            get
            {
                return _completeWordCommand ?? (_completeWordCommand = new ActionCommand(param =>
                {
                    CompleteWord();
                }));
            }
        }

        /// <summary>
        /// Word completion shares the identifier insertion logic, including the automatic insertion
        /// of a single match.
        /// </summary>
        public void CompleteWord()
        {
            InsertIdentifier();
        }
        #endregion
        #endregion

        #region Outlining
        public ICommand CollapseToDefinitionsCommand
        {
            get
            {
                return _collapseToDefinitionsCommand ?? (_collapseToDefinitionsCommand = new ActionCommand(param =>
                {
                    CollapseToDefinitions();
                }));
            }
        }

        public void CollapseToDefinitions()
        {
            _avalonEditControl.CollapseToDefinitions();
        }

        /// <summary>
        /// Enabled only while some region is still expanded.
        /// </summary>
        public bool IsCollapseToDefinitionsEnabled
        {
            get
            {
                return !_avalonEditControl.AllCollapsed();
            }
        }

        public ICommand StopOutliningCommand
        {
            get
            {
                return _stopOutliningCommand ?? (_stopOutliningCommand = new ActionCommand(param =>
                {
                    StopOutlining();
                }));
            }
        }

        public void StopOutlining()
        {
            _avalonEditControl.StopOutlining();
        }

        /// <summary>
        /// Enabled only while some region is not outlined.
        /// </summary>
        public bool IsStopOutliningEnabled
        {
            get
            {
                return !_avalonEditControl.AllOutlined();
            }
        }
        #endregion

        #region Registry Settings
        /// <summary>
        /// Only stores the flag. InsertIdentifierImpl takes its suggestion setting from the
        /// registry.
        /// </summary>
        public void SetIntellisenseSuggestions(bool bIntellisenseSuggestions)
        {
            _bIntellisenseSuggestions = bIntellisenseSuggestions;
        }
        #endregion

        #region Avalon Editor Control
        /// <summary>
        /// Highlights the line where execution is stopped in both editor views. -1 means there is
        /// no current statement.
        /// </summary>
        public void SetCurrentStatementLine(int nLine)
        {
            // Creates the colorizer and margin on first use. The calls below are null-conditional
            // because either may still be unset afterwards.
            if (_breakpointColorizer is null || _iconBarMargin is null)
            {
                InitializeColorizer();
            }

            _breakpointColorizer?.SetCurrentStatementLine(nLine);
            _iconBarMargin?.SetCurrentStatementLine(nLine);

            // For a real line, only that visual line is redrawn and the caret is moved there in
            // each view. For -1, both views are fully redrawn so the old highlight disappears.
            if (nLine > -1)
            {
                VisualLine vLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(vLine, DispatcherPriority.Normal);
                _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;

                VisualLine vLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(vLine2, DispatcherPriority.Normal);
                _avalonEditControl.AvalonTextEditor2.TextArea.Caret.Line = nLine;
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
            }
        }

        /// <summary>
        /// Works like SetCurrentStatementLine, but marks the line only in the icon margin and
        /// leaves the caret where it is.
        /// </summary>
        public void SetCurrentErrorLine(int nLine)
        {
            if (_breakpointColorizer is null || _iconBarMargin is null)
            {
                InitializeColorizer();
            }

            _iconBarMargin?.SetCurrentErrorLine(nLine, _avalonEditControl.AvalonTextEditor.TextArea.Document);

            if (nLine > -1)
            {
                VisualLine vLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(vLine, DispatcherPriority.Normal);

                VisualLine vLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(vLine2, DispatcherPriority.Normal);
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
            }
        }

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, so repeated assignments do
        /// not cause redundant binding updates. The other Is…Enabled setters below follow the same
        /// pattern.
        /// </summary>
        public bool IsToggleBreakpointEnabled
        {
            get
            {
                return _bIsToggleBreakpointEnabled;
            }

            set
            {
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
            {
                return _bIsInsertTracepointEnabled;
            }

            set
            {
                if (_bIsInsertTracepointEnabled != value)
                {
                    _bIsInsertTracepointEnabled = value;
                    OnPropertyChanged("IsInsertTracepointEnabled");
                }
            }
        }

        /// <summary>
        /// Backed by _bIsEnableBreakpointsEnabled. The name raised in the notification must match
        /// this property's name, or bindings will not update.
        /// </summary>
        public bool IsEnableBreakpointEnabled
        {
            get
            {
                return _bIsEnableBreakpointsEnabled;
            }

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
            {
                return _bIsBreakpointSettingsEnabled;
            }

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
        /// True only when _nDebuggerState equals 1. These getters raise no change notification
        /// themselves.
        /// </summary>
        public bool IsStepIntoEnabled
        {
            get
            {
                return _nDebuggerState == 1;
            }
        }

        public bool IsStepOverEnabled
        {
            get
            {
                return _nDebuggerState == 1;
            }
        }

        public bool IsStepOutEnabled
        {
            get
            {
                return _nDebuggerState == 1;
            }
        }

        public bool IsRunToCursorEnabled
        {
            get
            {
                return _nDebuggerState == 1;
            }
        }

        /// <summary>
        /// Lines outside 1..LineCount are ignored without moving the caret. The editor takes focus
        /// before it scrolls and places the caret.
        /// </summary>
        public void GotoLineCol(int nLine, int nCol)
        {
            if (nLine > 0 && nLine <= _avalonEditControl.AvalonTextEditor.Document.LineCount)
            {
                _avalonEditControl.AvalonTextEditor.TextArea.Focus();
                _avalonEditControl.AvalonTextEditor.ScrollToLine(nLine);
                _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;
                _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = nCol;
            }
        }

        public int GetLineCount()
        {
            return _avalonEditControl.AvalonTextEditor.Document.LineCount;
        }

        /// <summary>
        /// A search/replace panel that has focus receives the undo itself, with the first panel
        /// checked before the second. Only otherwise does the document undo run, after which the
        /// IntelliSense data is refreshed.
        /// </summary>
        public void Undo()
        {
            if (_avalonEditControl.SearchReplacePanel.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel.UndoToTextBox();
            }
            else if (_avalonEditControl.SearchReplacePanel2.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel2.UndoToTextBox();
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.Undo();
                RefreshIntellisense(true, false, false);
            }
        }

        public void Redo()
        {
            if (_avalonEditControl.SearchReplacePanel.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel.RedoToTextBox();
            }
            else if (_avalonEditControl.SearchReplacePanel2.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel2.RedoToTextBox();
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.Redo();
                RefreshIntellisense(true, false, false);
            }
        }

        /// <summary>
        /// Acts on the editor that has focus and afterwards returns focus to the editor if it had
        /// lost it.
        /// </summary>
        public void CommentOutLines()
        {
            TextEditor avalonTextEditor = GetFocusedTextEditor();
            SurroundSelectionWithSingleLineComment(avalonTextEditor, "//", false);
            if (!avalonTextEditor.IsFocused)
            {
                SetFocusToEditor();
            }
        }

        public void UncommentLines()
        {
            TextEditor avalonTextEditor = GetFocusedTextEditor();
            SurroundSelectionWithSingleLineComment(avalonTextEditor, "//", true);
            if (!avalonTextEditor.IsFocused)
            {
                SetFocusToEditor();
            }
        }

        /// <summary>
        /// Adds or removes the comment marker on every line touched by the selection. All edits run
        /// in one undo group, so a single undo reverts the whole block.
        /// </summary>
        protected void SurroundSelectionWithSingleLineComment(TextEditor editor, string comment, bool bRemove)
        {
            IDocument doc = editor.Document;
            using (doc.OpenUndoGroup())
            {
                TextLocation start = doc.GetLocation(editor.SelectionStart);
                TextLocation end = doc.GetLocation(editor.SelectionStart + editor.SelectionLength);
                int endLine = (end.Column == 1 && end.Line > start.Line) ? end.Line - 1 : end.Line;

                List<IDocumentLine> lines = new List<IDocumentLine>();
                for (int i = start.Line; i <= endLine; i++)
                {
                    lines.Add(editor.Document.GetLineByNumber(i));
                }

                foreach (var line in lines)
                {
                    string lineText = doc.GetText(line).Trim();
                    if (bRemove)
                    {
                        // The marker is removed only when it is the first non-blank text on the
                        // line. The first occurrence in the untrimmed line is deleted, so
                        // indentation in front of it is kept.
                        if (lineText.StartsWith(comment, StringComparison.Ordinal))
                        {
                            doc.Remove(line.Offset + doc.GetText(line).IndexOf(comment, StringComparison.Ordinal), comment.Length);
                        }
                    }
                    else if (lineText.Length > 0)
                    {
                        // Blank or whitespace-only lines are skipped. The marker goes at column 0,
                        // so "    x = 1;" becomes "//    x = 1;". Anchors at the insertion point
                        // that use default movement stay before the marker.
                        doc.Insert(line.Offset, comment, AnchorMovementType.BeforeInsertion);
                    }
                }
            }
        }

        /// <summary>
        /// Routes the standard WPF TabForward command to the primary editor's text area, so its own
        /// handler does the indenting.
        /// </summary>
        public void IndentRight()
        {
            EditingCommands.TabForward.Execute(null, _avalonEditControl.AvalonTextEditor.TextArea);
        }
        #endregion
    }
    #endregion
}
