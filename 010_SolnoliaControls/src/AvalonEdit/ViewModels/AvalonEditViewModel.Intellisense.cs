/*
 * Supplies the editor's code assistance: a member list after a dot, a parameter hint window while
 * a call is typed, and hover tooltips that describe a symbol and can request its value. Typed text
 * from either editor pane goes through one shared handler. That handler takes the expression
 * before the caret with GetToken, resolves it, and then opens a completion window or updates the
 * insight window. The state of the call being typed (parameter offsets, resolved name, type,
 * parameter list) lives in fields; a '(' pushes that state onto a stack and a ')' pops it, so a
 * nested call gives the outer hint back when it closes. Hover handling remembers the line and
 * variable last shown, so it can cancel an outstanding value request before starting a new one,
 * and ResetService removes the group and service handles those requests use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Workspace;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using ICSharpCode.AvalonEdit.Rendering;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.Intellisense;
using Solnolia.Controls.Intellisense.CompletionWindow;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Jet64DotNet;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Inserts one item by recursive binary search into a list kept in ascending,
        /// case-insensitive order of Text. nStart is inclusive and nEnd exclusive, and the range
        /// shrinks until both meet at the insertion index. The key is strDisplayName when given,
        /// otherwise strItem, and it is always compared against the stored items' Text. Ties go to
        /// the right half, so an equal key lands after existing equal entries. Example: Texts a, c,
        /// e with key d: range 0..3 has mid 1 (c, key greater), giving 2..3; mid 2 (e, key smaller)
        /// gives 2..2, so d is inserted at 2.
        /// </summary>
        private void AddItemSorted(IList<ICSharpCode.AvalonEdit.CodeCompletion.ICompletionData> data, int nStart,
            int nEnd, string strItem, ImageSource imageSource, string strDesc, string strSnippet=null, string strDisplayName=null)
        {
            // A frozen Freezable is read-only, which WPF requires before it can be used from other
            // threads, and it needs no change tracking; sources that cannot be frozen or already
            // are stay untouched.
            if (null != imageSource && imageSource.CanFreeze && !imageSource.IsFrozen) { imageSource.Freeze(); }

            if (nEnd == nStart)
            {
                // An empty range means the insertion point is found; an index outside 0..Count is
                // rejected here with a message naming the check.
                if (nStart < 0 || nStart > data.Count) { throw new ArgumentException("nStart < 0 || nStart > data.Count"); }
                // Each item gets the shared prevent-closing flag object, the same one
                // OnClosingInsightWindow reads.
                data.Insert(nStart, new CompletionData() { Text = strItem, Image = imageSource, Description = strDesc, Snippet = strSnippet, DisplayName = strDisplayName, PreventClosingInsightWindow = _preventClosingInsightWindow });
            }
            else
            {
                // Midpoint of the half-open range, which lies inside the list whenever nStart <
                // nEnd <= Count.
                int nMid = (nStart + nEnd) / 2;
                if (nMid < 0 || nMid >= data.Count) { throw new ArgumentException("nMid < 0 || nMid >= data.Count"); }

                int nCompare = string.Compare(strItem, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);
                if (!string.IsNullOrEmpty(strDisplayName))
                {
                    nCompare = string.Compare(strDisplayName, data[nMid].Text, StringComparison.InvariantCultureIgnoreCase);
                }
                if (nCompare < 0)
                {
                    AddItemSorted(data, nStart, nMid, strItem, imageSource, strDesc, strSnippet, strDisplayName);
                }
                else
                {
                    AddItemSorted(data, nMid+1, nEnd, strItem, imageSource, strDesc, strSnippet, strDisplayName);
                }
            }
        }

        /// <summary>
        /// Maps a symbol's class to the path of its completion icon; script functions, external
        /// functions and external methods share one icon, as do variables and parameters. A symbol
        /// of any other class falls back to the struct icon when its type is a struct; otherwise
        /// the result is an empty string.
        /// </summary>
        private string GetResStringForIntellisenseKind(Symbol symbol)
        {
            string strResourceString = string.Empty;
            switch (symbol.Class)
            {
                case SymbolClass.CONSTANT: strResourceString = "Resources/IntelliConstant.png"; break;
                case SymbolClass.ENUMERATION: strResourceString = "Resources/IntelliEnum.png"; break;
                case SymbolClass.TYPEDEF: strResourceString = "Resources/IntelliTypedef.png"; break;
                case SymbolClass.EXTERN_FUNCTION:
                case SymbolClass.SCRIPT_FUNCTION: strResourceString = "Resources/IntelliFunction.png"; break;
                case SymbolClass.EXTERN_METHOD: strResourceString = "Resources/IntelliFunction.png"; break;
                case SymbolClass.VARIABLE:
                case SymbolClass.PARAMETER: strResourceString = "Resources/IntelliVariable.png"; break;
                case SymbolClass.PROPERTY: strResourceString = "Resources/IntelliProperty.png"; break;
            }
            if (string.IsNullOrEmpty(strResourceString) && symbol.Type.IsStruct())
            {
                strResourceString = "Resources/IntelliStruct.png";

            }
            return strResourceString;
        }

        /// <summary>
        /// Returns the expression that ends at the caret (or at forceCol, or at the end of
        /// strLineText). It scans backwards and stops at whitespace or any non-identifier character
        /// that is not inside a quoted string or an index bracket. A trailing '(' is dropped unless
        /// bKeepOpenBracket is set, and a call written as name(args). is collapsed to name. When
        /// the caret sits inside an unclosed '[', only the text after that bracket is returned.
        /// Examples: 'x := arr[i' gives 'i'; '  a.b(' gives 'a.b'.
        /// </summary>
        private string GetToken(ICSharpCode.AvalonEdit.TextEditor avalonTextEditor, int forceCol = -1, bool bKeepOpenBracket=false, string strLineText = null)
        {
            string strTempText;
            if (string.IsNullOrEmpty(strLineText))
            {
                int nLine = avalonTextEditor.TextArea.Caret.Line;
                // Caret columns are 1-based, so column - 1 is the number of characters before the
                // caret; if that runs past the line's end, the whole line is taken instead.
                int nColumn = forceCol != -1 ? forceCol : avalonTextEditor.TextArea.Caret.Column;
                DocumentLine lineTarget = avalonTextEditor.TextArea.Document.GetLineByNumber(nLine);
                strTempText = (lineTarget.Length >= nColumn-1) ? avalonTextEditor.TextArea.Document.GetText(lineTarget.Offset, nColumn - 1) : avalonTextEditor.TextArea.Document.GetText(lineTarget.Offset, lineTarget.Length);
            }
            else
            {
                if (forceCol != -1)
                {
                    // With explicit text, forceCol - 2 characters are kept, one fewer than the
                    // forceCol - 1 used when reading from the document.
                    strTempText = strLineText.Substring(0, forceCol-2);
                }
                else
                {
                    strTempText = strLineText;
                }
            }
            var strResult = string.Empty;
            // Counts single quotes seen so far; an odd count means the scan is inside a string
            // literal.
            int nQuotes = 0;
            // Counts square brackets from the right: ']' raises it and '[' lowers it. A positive
            // value means the scan is inside a closed index, and a negative one means an unclosed
            // '[' was passed.
            int nBraces = 0;

            // TrimEnd removes every trailing '(', so 'f((' also becomes 'f'.
            if (!bKeepOpenBracket && strTempText.EndsWith("(")) { strTempText = strTempText.TrimEnd('('); }
            if (strTempText.EndsWith(").")) // Function call on Main object.
            {
                // Walks back from the ')' before the final dot, counting nested parentheses, until
                // it reaches the '(' that matches it; everything from there on is replaced by one
                // dot. Example: 'obj.Get(a, (b)).' becomes 'obj.Get.'. Without a matching '(' the
                // text stays unchanged.
                int braceCount = 0;
                for (int i = strTempText.Length - 2; i >= 0; --i)
                {
                    var cRun = strTempText[i];
                    if (cRun == ')')
                    {
                        ++braceCount;
                        continue;
                    }
                    if (cRun != '(')
                    {
                        continue;
                    }

                    //cRun is '('
                    --braceCount;
                    if (braceCount != 0)
                    {
                        continue;
                    }
                    strTempText = strTempText.Substring(0, i) + ".";
                    break;
                }
            }

            // Counts '(' characters that were kept in the token instead of ending the scan, which
            // happens in keep mode or inside quotes or an index; once one is kept, the next '('
            // ends the token.
            int brackets = 0;
            for (int i = strTempText.Length - 1; i >= 0; --i)
            {
                var c = strTempText[i];
                if (c == ' ' || c == '\t')
                {
                    // Whitespace ends the token only once some text has been collected and that
                    // text does not start with '.', and never inside a string. So 'obj .Member'
                    // stays whole, and whitespace right at the caret is kept at the token's end.
                    if (!string.IsNullOrEmpty(strResult) && strResult[0] != '.' && (nQuotes % 2) == 0) { break; }
                }
                else if (c == '(')
                {
                    // Outside quotes and indexes, a '(' opens the enclosing call's argument list
                    // and ends the token. In keep mode the first '(' is taken into the token, so a
                    // just-typed 'foo(' yields 'foo('.
                    if (((nQuotes % 2) == 0 && nBraces == 0 && !bKeepOpenBracket) ||
                        (brackets >= 1)) { break; }
                    else { ++brackets; }
                }
                else if (c == '\'') { ++nQuotes; }
                else if (c == '[') { --nBraces; }
                else if (c == ']') { ++nBraces; }
                else
                {
                    // Any other character that cannot be part of a dotted identifier, such as ':'
                    // or an operator, ends the token unless it is inside quotes or an index.
                    if (!char.IsLetterOrDigit(c) && c != '.' && c != '_' && (nQuotes % 2) == 0 && nBraces == 0
                        && (!bKeepOpenBracket || c != '(')) { break; }
                }
                strResult = c + strResult;
                // Two dots in a row are not part of a member path, so both are dropped and the
                // scan stops; 'x..foo' gives 'foo'.
                if (strResult.StartsWith(".."))
                {
                    strResult = strResult.Substring(2);
                    break;
                }
            }

            // A negative count means an unclosed '[' lies inside the result, so only the index
            // expression after the last '[' is kept.
            if (nBraces < 0)
            {
                int nLastIndex = strResult.LastIndexOf('[');
                if (nLastIndex > -1)
                {
                    strResult = strResult.Substring(nLastIndex + 1);
                }
            }
            return strResult;
        }

        /// <summary>
        /// Saves the current call-hint fields before a '(' starts a new call, so the matching ')'
        /// can restore the outer call through PopFuncCallContext.
        /// </summary>
        private void PushFuncCallContext()
        {
            FuncCallContext context = new FuncCallContext(){
                OffsetFirstFuncParam = _offsetFirstFuncParam,
                OffsetLastFuncParam = _offsetLastFuncParam,
                OffsetStartFuncName = _offsetStartFuncName,
                ResolvedToken = _strResolvedToken,
                Type = _strType,
                FunctionParameters = _functionParameters,
                MultiLineParameterInfo = _bMultiLineParameterInfo};
            _funcCallStack.Push(context);
        }

        /// <summary>
        /// Restores the call-hint fields saved by the most recent push; its only caller checks that
        /// the stack holds an entry first.
        /// </summary>
        private void PopFuncCallContext()
        {
            var context = _funcCallStack.Pop();
            _offsetFirstFuncParam = context.OffsetFirstFuncParam;
            _offsetLastFuncParam = context.OffsetLastFuncParam;
            _offsetStartFuncName = context.OffsetStartFuncName;
            _strResolvedToken = context.ResolvedToken;
            _strType = context.Type;
            _functionParameters = context.FunctionParameters;
            _bMultiLineParameterInfo = context.MultiLineParameterInfo;
        }

        /// <summary>
        /// -1 in the offset fields is the 'no active call' value the text and closing handlers test
        /// for; the saved contexts are dropped as well, so nesting starts afresh.
        /// </summary>
        private void ClearFuncCallState()
        {
            _offsetFirstFuncParam = -1;
            _offsetLastFuncParam = -1;
            _offsetStartFuncName = -1;
            _bMultiLineParameterInfo = false;
            _strResolvedToken = string.Empty;
            _strType = string.Empty;
            _functionParameters.Clear();
            _funcCallStack.Clear();
        }

        /// <summary>
        /// Counts the number of unquoted comma characters inside the given text,
        /// but does not count commas inside quoted strings, nested parentheses,
        /// brackets or comments.
        ///
        /// E.g.:
        ///
        ///  <code>
        ///     'test, string', 1, 2, 3 // Returns 3
        ///  </code>
        ///
        /// </summary>
        ///
        /// <param name="text">The text searched for comma characters.</param>
        /// <returns>Returns the number of unquoted commas.</returns>
        internal static uint CountUnquotedCommas(string text)
        {
            // Example: 'a, f(b, c), [1,2], d // x, y' returns 3, because the commas inside f(...)
            // and [...] are nested and the ones after // are in a comment.
            var inQuote = false;
            var inComment = false;
            var wasBackslash = false;
            var previousChar = '\0';
            uint count = 0;

            int insideParenthesis = 0;
            int insideBraces = 0;
            foreach (var currentChar in text)
            {
                if (inComment)
                {
                    // A line comment lasts until the next line break, and nothing in it is
                    // counted.
                    if (currentChar == '\n' || currentChar == '\r')
                    {
                        inComment = false;
                    }

                    previousChar = currentChar;
                    wasBackslash = false;
                    continue;
                }

                //Handle quotes
                if (currentChar == '\'' && !wasBackslash)
                {
                    inQuote = !inQuote;
                }

                if (!inQuote)
                {
                    //Handle comments
                    if (currentChar == '/' && previousChar == '/')
                    {
                        inComment = true;
                        previousChar = currentChar;
                        wasBackslash = false;
                        continue;
                    }

                    // find parenthesis
                    if (currentChar == '(') { insideParenthesis++; }
                    else if (currentChar == ')') { insideParenthesis = Math.Max(0, insideParenthesis - 1); }
                    // find braces
                    else if (currentChar == '[') { insideBraces++; }
                    else if (currentChar == ']') { insideBraces = Math.Max(0, insideBraces - 1); }
                    // Handle commas
                    else if (currentChar == ',' && insideParenthesis == 0 && insideBraces == 0)
                    {
                        // Only commas at nesting depth zero count; the ')' and ']' counters are
                        // clamped at zero, so a stray closer cannot make later commas look nested.
                        ++count;
                    }
                }

                // A backslash escapes only the very next character, so the flag is recomputed on
                // every character outside comments.
                wasBackslash = currentChar == '\\';
                previousChar = currentChar;
            }

            return count;
        }

        /// <summary>
        /// Handles the insight window's Closing event by always cancelling it and deciding itself.
        /// The window stays as it is while the shared prevent flag is set. It is refreshed while
        /// the caret is still within the current call, and otherwise it is hidden and any active
        /// call state is cleared.
        /// </summary>
        public void OnClosingInsightWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            if (_preventClosingInsightWindow.Value) { return; }

            if (_avalonEditControl.AvalonTextEditor == null)
            {
                return;
            }

            int caretOffset = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset;
            // The caret counts as inside the call when it is after the function name's start and
            // no further than the end offset stored when the '(' was typed; all three offsets must
            // be set.
            bool isInsideFunctionCall = _offsetFirstFuncParam != -1 && _offsetStartFuncName != -1 &&
                                        caretOffset > _offsetStartFuncName && _offsetLastFuncParam != -1 && caretOffset <= _offsetLastFuncParam;
            if (isInsideFunctionCall)
            {
                UpdateInsightWindowForCurrentCall(_avalonEditControl.AvalonTextEditor);
            }
            else
            {
                _insightWindow.Hide();
                if (_offsetFirstFuncParam != -1) { ClearFuncCallState(); }
            }
        }

        /// <summary>
        /// Each pane's TextEntered handler forwards to one implementation, passing that pane's
        /// editor.
        /// </summary>
        private void TextAreaOnTextEntered(object sender, TextCompositionEventArgs e)
        {
            TextAreaOnTextEnteredImpl(_avalonEditControl.AvalonTextEditor, e);
        }

        private void TextAreaOnTextEntered2(object sender, TextCompositionEventArgs e)
        {
            TextAreaOnTextEnteredImpl(_avalonEditControl.AvalonTextEditor2, e);
        }

        private void TextAreaOnTextEnteredImpl(ICSharpCode.AvalonEdit.TextEditor avalonTextEditor, TextCompositionEventArgs e)
        {
            // Any open popup menu from the callback is closed through the current dispatcher
            // before the typed character is processed.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(() => _avalonEditCallback.CloseMFCPopupMenu());

            var token = GetToken(avalonTextEditor);
            // The token includes the dot just typed, so dropping its last character and trying
            // int.TryParse filters out numbers: '3.' leaves '3', which parses, so no member list
            // opens for a decimal literal.
            if (e.Text == "." && token.Length > 0 && !int.TryParse(token.Substring(0, token.Length - 1), out _)) //Check if a digit was typed before 
            {
                HandleDotPressedImpl(avalonTextEditor);
                return;
            }

            if (e.Text == "(")
            {
                // Every '(' pushes the current call state, even when the name before it cannot be
                // resolved, so each ')' pops exactly one level and brings back the outer hint.
                PushFuncCallContext();
                // Offset of the caret, which now sits just after the '('; it becomes the offset of
                // the first parameter.
                int currentLength = avalonTextEditor.TextArea.Document.GetLineByNumber(avalonTextEditor.TextArea.Caret.Line).Offset + avalonTextEditor.TextArea.Caret.Column - 1;
                // Keep mode returns the name together with the '(' just typed, e.g. 'foo('.
                token = GetToken(avalonTextEditor, -1, true);
                if (!String.IsNullOrEmpty(token))
                {
                    if (ResolveToken(token, out var tokenAvalon, avalonTextEditor))
                    {
                        _offsetFirstFuncParam = currentLength;
                        _offsetLastFuncParam = GetFunctionEndOffset(_offsetFirstFuncParam);
                        // The name start is the token length plus one before the first parameter.
                        // With 'foo(' (length 4) and the first parameter at offset 20, it is 15,
                        // one before the 'f' at 16.
                        _offsetStartFuncName = _offsetFirstFuncParam - token.Length - 1;
                        _functionParameters = tokenAvalon.FunctionParameters;
                        _strResolvedToken = tokenAvalon.ResolvedToken;
                        _strLastPrimitiveVarName = tokenAvalon.PrimitiveName;
                        _strType = tokenAvalon.Type;

                        // Right after typing, the caret equals the first-parameter offset, so this
                        // is false and parameter 0 is highlighted.
                        bool bIsFctName = avalonTextEditor.TextArea.Caret.Offset < _offsetFirstFuncParam;
                        _insightWindow.EndOffset += 2;
                        _insightWindow.Content = GetFunctionAndParametersFormatted(_strResolvedToken, _strType, _functionParameters, 0, bIsFctName);
                        _insightWindow.StartOffset = _insightWindow.EndOffset = avalonTextEditor.TextArea.Caret.Offset; //to circumvent InsightWindow error. May be visbile for a couple of characters
                        _insightWindow.UpdateStartOffsetPosition();
                        _insightWindow.Show();
                    }
                }
            }
            else if (e.Text == ")")
            {
                // A ')' closes the innermost call: the saved outer state comes back and its hint
                // is redrawn, or the window hides when the outer level had no active call.
                if (_funcCallStack.Count > 0)
                {
                    PopFuncCallContext();
                    if (_offsetFirstFuncParam != -1)
                    {
                        UpdateInsightWindowForCurrentCall(avalonTextEditor);
                    }
                    else { _insightWindow.Hide(); }
                }
                else
                {
                    // With an empty stack, a ')' either ends an active call or, outside any call,
                    // is passed to the indentation pass like ordinary typing.
                    if (_offsetFirstFuncParam != -1)
                    {
                        _insightWindow.Hide();
                        ClearFuncCallState();
                    }
                    else { _avalonEditControl.HandleIndentation(avalonTextEditor); }
                }
            }
            else
            {
                if (_offsetFirstFuncParam != -1)
                {
                    //we are inside the first paramethese, serch the function, count down the commas
                    //and hilight the corresponding parent
                    UpdateInsightWindowForCurrentCall(avalonTextEditor);
                }
                else if (!e.Text.Equals("\n") && !e.Text.Equals("\r") && !e.Text.Equals(" "))
                {
                    // Outside a call, line breaks and spaces skip the indentation pass; other
                    // characters trigger it.
                    _avalonEditControl.HandleIndentation(avalonTextEditor);
                }
            }
        }

        /// <summary>
        /// Highlights the parameter the caret is in by counting top-level commas between the first
        /// parameter and the caret, then moves the window to the caret. Example: for foo(a, 'x,y',
        /// b with the caret at the end, the text a, 'x,y', b holds two counted commas, so parameter
        /// 2, the third, is bold.
        /// </summary>
        private void UpdateInsightWindowForCurrentCall(ICSharpCode.AvalonEdit.TextEditor avalonTextEditor)
        {
            int caretOffset = avalonTextEditor.TextArea.Caret.Offset;
            int currentFunctionParamLength = caretOffset - _offsetFirstFuncParam;
            // A caret before the first parameter, e.g. moved back into the name, leaves the window
            // as it is.
            if (currentFunctionParamLength < 0) { return; }
            //Make sure rounding problems don't result in invalid index
            int firstFunctionParameterOverlap = ((_offsetFirstFuncParam + currentFunctionParamLength) - avalonTextEditor.TextArea.Document.TextLength);
            // Shortens the span when it would reach past the document's end, so GetText receives a
            // range inside the document.
            if (firstFunctionParameterOverlap > 0) { currentFunctionParamLength -= firstFunctionParameterOverlap; }
            uint parameterNumber
                = CountUnquotedCommas(avalonTextEditor.TextArea.Document.GetText(_offsetFirstFuncParam, currentFunctionParamLength));

            bool isInsideFunctionName = (caretOffset < _offsetFirstFuncParam);
            // Any failure while building or positioning the window is swallowed, leaving the
            // previous content shown.
            try
            {
                _insightWindow.Content = GetFunctionAndParametersFormatted(_strResolvedToken, _strType, _functionParameters, (int)parameterNumber, isInsideFunctionName);
                _insightWindow.StartOffset = _insightWindow.EndOffset = caretOffset;
                _insightWindow.UpdateStartOffsetPosition();
                _insightWindow.Show();
            }
            catch (Exception) {}
        }


        /// <summary>
        /// Opens the member list in the first editor pane.
        /// </summary>
        private void HandleDotPressed() { HandleDotPressedImpl(_avalonEditControl.AvalonTextEditor); }

        /// <summary>
        /// Opens the member list after a dot, and does nothing unless both a project and a
        /// configuration name are set. The token is split at its last dot into the owner expression
        /// and any member prefix already typed: 'obj.Me' gives owner 'obj' and prefix 'Me', and
        /// 'obj.' gives owner 'obj' with no prefix. The owner, scope name and struct type name are
        /// passed to CompletionStrategy.GetDotPressedList.
        /// </summary>
        private void HandleDotPressedImpl(ICSharpCode.AvalonEdit.TextEditor avalonTextEditor)
        {
            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig)) { return; }

            var strToken = GetToken(avalonTextEditor);
            var strEnteredMemberPrefix = string.Empty;
            int nLastDot = strToken.LastIndexOf('.');
            if (nLastDot > -1)
            {
                if (nLastDot + 1 < strToken.Length) { strEnteredMemberPrefix = strToken.Substring(nLastDot + 1); }
                strToken = strToken.Substring(0, nLastDot);
            }

            string strScopeName, strStructTypeName;
            int nGlobalOffset, nOffset, nEndOffsetFct;
            int lineNumber = avalonTextEditor.TextArea.Caret.Line;
            // Inside a function, no struct type name is passed. Outside one, the enclosing
            // structured type name is looked up, and the other outputs of that lookup are not used
            // here.
            bool isInsideFunctionScope = GetScopeFunctionName(lineNumber, out strScopeName, out nGlobalOffset, out nOffset);
            if (!isInsideFunctionScope)
            {
                int nFctStartOffset;
                bool bIsNonGlobalVarGroup;
                string strLastVarType;
                GetStructuredTypeName(lineNumber, out strStructTypeName, out nGlobalOffset, out nFctStartOffset, out bIsNonGlobalVarGroup, out strLastVarType);
            }
            else
            {
                strStructTypeName = string.Empty;
            }
            var completionData = CompletionStrategy.GetDotPressedList(strToken, new ProjectConfig(_strPrj, _strConfig), out var strPrimitiveName, strScopeName, strStructTypeName, true, _stxVariable);
            _strLastPrimitiveVarName = strPrimitiveName;
            var completionWindow = new CompletionWindow(avalonTextEditor.TextArea);
            // Inserting an item triggers an indentation pass through
            // OnCompletionListInsertionRequested.
            completionWindow.CompletionList.InsertionRequested += OnCompletionListInsertionRequested;
            foreach (var item in completionData)
            {
                // Items are copied into new CompletionData objects so each one carries the shared
                // prevent-closing flag.
                var compData = new CompletionData() { Text = item.Text, Image = item.Image, Description = item.Description, Snippet = item.Snippet, DisplayName = item.DisplayName, PreventClosingInsightWindow = _preventClosingInsightWindow };
                completionWindow.CompletionList.CompletionData.Add(compData);
            }
            if (!string.IsNullOrEmpty(strEnteredMemberPrefix))
            {
                // Preselects the entry matching the prefix typed after the dot.
                completionWindow.CompletionList.SelectItem(strEnteredMemberPrefix);
            }
            completionWindow.SizeToContent = SizeToContent.WidthAndHeight;
            // An empty result shows no window at all.
            if (completionWindow.CompletionList.CompletionData.Count > 0)
            {
                completionWindow.Show();
                completionWindow.Closed += (a, b) => { completionWindow = null; };
            }
        }

        /// <summary>
        /// Runs the first pane's indentation pass when a completion item is inserted.
        /// </summary>
        private void OnCompletionListInsertionRequested(object sender, EventArgs e) { _avalonEditControl.HandleIndentation(_avalonEditControl.AvalonTextEditor); }

        /// <summary>
        /// Builds the parameter hint as a two-column grid. Row 0 of the first column holds the name
        /// and ' (', and the second column holds one parameter per row, with ',' after each but the
        /// last and '): type' after the last. The name is bold while the caret is in it; otherwise
        /// the parameter at posHilight is bold. Example: name Foo, parameters a and b, type REAL
        /// and posHilight 1 show 'Foo (' beside 'a,' and then 'b): REAL', with b bold. A posHilight
        /// past the list bolds nothing.
        /// </summary>
        private Grid GetFunctionAndParametersFormatted(string functionName,
            string type,
            List<string> parameters,
            int posHilight,
            bool isFctName)
        {
            var grid = new Grid();
            for (int i = 0; i < parameters.Count; ++i)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            //first the function name
            var firstCell = new TextBlock();
            firstCell.SetValue(Grid.RowProperty,0);
            firstCell.SetValue(Grid.ColumnProperty,0);

            var fct_weight = isFctName ? FontWeights.Bold : FontWeights.Normal;
            firstCell.Inlines.Add(new Run(functionName) { FontWeight = fct_weight });
            // Names that already end in '(' get no second bracket.
            if (!functionName.EndsWith("("))
            {
                firstCell.Inlines.Add(" (");
            }

            grid.Children.Add(firstCell);

            //then all the parameters
            for (int i = 0; i < parameters.Count; ++i)
            {
                var parameterCell = new TextBlock();
                parameterCell.SetValue(Grid.RowProperty, i);
                parameterCell.SetValue(Grid.ColumnProperty, 1);

                var weight = (i == posHilight && !isFctName) ? FontWeights.Bold : FontWeights.Normal;
                parameterCell.Inlines.Add(new Run(parameters[i]) { FontWeight = weight });
                if (i != parameters.Count - 1)
                {
                    parameterCell.Inlines.Add(",");
                }
                else
                {
                    parameterCell.Inlines.Add("): " + type);
                }

                grid.Children.Add(parameterCell);
            }

            // Without parameters no rows were defined, so the closing '): type' goes into row 0
            // next to the name.
            if (parameters.Count == 0)
            {
                var parameterCell = new TextBlock();
                parameterCell.SetValue(Grid.RowProperty, 0);
                parameterCell.SetValue(Grid.ColumnProperty, 1);
                parameterCell.Inlines.Add("): " + type);

                grid.Children.Add(parameterCell);
            }

            return grid;
        }

        /// <summary>
        /// Shows a tooltip for the word under the mouse in the given pane, describing the resolved
        /// symbol and requesting its value. It cancels any value request and closes the tooltip
        /// when there is no word, when the hovered line changes, and when the resolved variable
        /// differs from the one last requested. That way a request for a previous symbol is
        /// cancelled before a new one starts.
        /// </summary>
        private void AvalonTextEditorOnMouseHoverImpl(object sender, MouseEventArgs e, ICSharpCode.AvalonEdit.TextEditor avalonTextEditor)
        {
            if (!_bShowTooltips) { return; }


            var pos = Mouse.GetPosition(avalonTextEditor.TextArea.TextView);
            string strNameTag = GetWordAtMousePosition(pos, avalonTextEditor);
            if (string.IsNullOrEmpty(strNameTag))
            {
                CancelVariableValue();

                if (_toolTip.IsOpen) { _toolTip.IsOpen = false; }
                return;
            }
            //--

            // Find out if we are in a new line.
            int lineNumber = -1;
            var view = avalonTextEditor.TextArea.TextView;
            if (view != null)
            {
                // The position is clamped to the view's height and shifted by the scroll offset,
                // because GetDocumentLineByVisualTop expects document coordinates rather than view
                // coordinates.
                pos = Mouse.GetPosition(avalonTextEditor.TextArea.TextView);
                if (pos.Y < 0) { pos.Y = 0; }
                if (pos.Y > view.ActualHeight) { pos.Y = view.ActualHeight; }
                pos += view.ScrollOffset;
                lineNumber = view.GetDocumentLineByVisualTop(pos.Y).LineNumber;
            }

            //--

            if (lineNumber != -1)
            {
                // Changed the line.
                if (_lastTipLine != lineNumber)
                {
                    // Cancel the value for the old line.
                    CancelVariableValue();

                    if (_toolTip.IsOpen) { _toolTip.IsOpen = false; }
                }
                _lastTipLine = lineNumber;
            }
            //--

            bool bIsToken = ResolveToken(strNameTag, out var tokenAvalon, avalonTextEditor, lineNumber);
            // Both operands are evaluated here; the tooltip is built only when the token resolved
            // and has a resolved name.
            if (!string.IsNullOrEmpty(tokenAvalon.ResolvedToken) & bIsToken)
            {
                IHighlightingDefinition hlStx = HighlightingManager.Instance.GetDefinition("STX");
                Brush stx_type = Brushes.ForestGreen;
                Brush stx_var = Brushes.Black;
                Brush stx_fn_name = hlStx.GetNamedColor("MethodName").Foreground.GetBrush(null);
                Brush stx_comment = hlStx.GetNamedColor("Comment").Foreground.GetBrush(null);

                if (tokenAvalon.STXVariable.Type.IsEnum())
                {
                    // For an enum value whose resolved name already ends with its type, the
                    // trailing ': type' is cut off, e.g. 'Red : Color' becomes 'Red'.
                    if (tokenAvalon.ResolvedToken.EndsWith(tokenAvalon.TextualVarType, StringComparison.OrdinalIgnoreCase))
                    {
                        int nIndexOfDoublePoint = tokenAvalon.ResolvedToken.LastIndexOf(':');
                        if (nIndexOfDoublePoint > 0) { tokenAvalon.ResolvedToken = tokenAvalon.ResolvedToken.Substring(0, nIndexOfDoublePoint).TrimEnd(); }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(tokenAvalon.ResolvedToken)) { strNameTag = tokenAvalon.ResolvedToken; }

                    if (!string.IsNullOrEmpty(tokenAvalon.TextualVarType))
                    {
                        strNameTag += " : " + tokenAvalon.TextualVarType;
                    }
                }

                _strLastPrimitiveVarName = tokenAvalon.PrimitiveName;
                _strResolvedToken = tokenAvalon.ResolvedToken;


                // True when the item last requested is this same variable: same name, address,
                // access and bit.
                bool bNewBitIfActive = _strItem == tokenAvalon.ResolvedToken && tokenAvalon.STXVariable != null &&
                  _nLastVarAddress == tokenAvalon.STXVariable._nAddr && _enLastVarAccess == tokenAvalon.STXVariable._enAccess
                  && _nLastVarBit == tokenAvalon.STXVariable._nBit;

                // Check if the variable for the tooltip has been changed.
                if ((_bItemActive && !bNewBitIfActive))
                {
                    // Cancel the previous variable.
                    CancelVariableValue();

                    if (_toolTip.IsOpen) { _toolTip.IsOpen = false; }
                }

                // Request a new variable if the server is available.
                if (_nItemID == -1 && !_bItemActive)
                {
                    // A new request starts only when no item ID is held and no item is active.
                    // _stxVariable keeps the variable only when the request returns false and is
                    // cleared on success; GetDotPressedList later receives that field.
                    bool bOk = RequestVariableValue(tokenAvalon.STXVariable);
                    _stxVariable = bOk ? null : tokenAvalon.STXVariable;
                }
                //--

                #region Tooltip generation
                try
                {
                    StackPanel panel = new StackPanel();

                    DockPanel panelUpper = new DockPanel();
                    panel.Children.Add(panelUpper);

                    double dFirstPartWidth = 0;

                    if (tokenAvalon.IsFunction || tokenAvalon.IsSub)
                    {
                        TextBlock tbFunction = new TextBlock();
                        tbFunction.Text = (tokenAvalon.IsFunction ? ("Function ") : ("Sub "));
                        tbFunction.Foreground = stx_fn_name;
                        tbFunction.FontWeight = FontWeights.Bold;
                        // Measuring and arranging the label gives its width before layout. The
                        // keyword width plus the first signature part becomes the left margin of
                        // later parameter lines, so they line up under the first parameter.
                        tbFunction.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                        tbFunction.Arrange(new Rect(tbFunction.DesiredSize));
                        dFirstPartWidth = tbFunction.ActualWidth;
                        panelUpper.Children.Add(tbFunction);
                    }
                    else if (tokenAvalon.IsProperty)
                    {
                        TextBlock tbFunction = new TextBlock();
                        tbFunction.Text = "Property " + tokenAvalon.ResolvedToken + " ";
                        tbFunction.Foreground = stx_fn_name;
                        tbFunction.FontWeight = FontWeights.Bold;
                        panelUpper.Children.Add(tbFunction);
                    }
                    else
                    {
                        TextBlock tbFunction = new TextBlock();
                        tbFunction.Text = tokenAvalon.ResolvedToken + " ";
                        tbFunction.Foreground = stx_var;
                        tbFunction.FontWeight = FontWeights.Normal;
                        panelUpper.Children.Add(tbFunction);
                    }

                    if (tokenAvalon.IsFunction || tokenAvalon.IsSub)
                    {
                        // The signature is split at commas: parts 0 and 1, the name with '(' and
                        // the first parameter, share the top line, and each later parameter gets
                        // its own indented line.
                        var strTokens = GetFunctionTokens(tokenAvalon.TextualVarType);
                        if (strTokens.Count > 0)
                        {
                            for (int i = 0; i < strTokens.Count; ++i)
                            {
                                if (i == 0)
                                {
                                    TextBlock tbFuncCall = new TextBlock();
                                    tbFuncCall.Text = strTokens[i];
                                    tbFuncCall.Foreground = stx_type;
                                    tbFuncCall.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                                    tbFuncCall.Arrange(new Rect(tbFuncCall.DesiredSize));
                                    dFirstPartWidth += tbFuncCall.ActualWidth;
                                    panelUpper.Children.Add(tbFuncCall);
                                }
                                else if (i == 1)
                                {
                                    TextBlock tbFuncCall = new TextBlock();
                                    tbFuncCall.Text = strTokens[i];
                                    tbFuncCall.Foreground = stx_type;
                                    panelUpper.Children.Add(tbFuncCall);
                                }
                                else
                                {
                                    DockPanel panelLower = new DockPanel();
                                    panel.Children.Add(panelLower);
                                    TextBlock tbFuncCall = new TextBlock();
                                    tbFuncCall.Text = strTokens[i];
                                    tbFuncCall.Foreground = stx_type;
                                    tbFuncCall.Margin = new Thickness(dFirstPartWidth, 0, 0, 0);
                                    panelLower.Children.Add(tbFuncCall);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-callable symbols show ' : type', using the textual type when present
                        // and the plain type otherwise.
                        string varType = !string.IsNullOrEmpty(tokenAvalon.TextualVarType) ? tokenAvalon.TextualVarType : tokenAvalon.Type;
                        TextBlock tbColonType = new TextBlock();
                        tbColonType.Text = " : " + varType;
                        tbColonType.Foreground = stx_type;
                        panelUpper.Children.Add(tbColonType);

                    }

                    //Hack to create tooltip space for displaying value from controller (or simulation)
                    if (_avalonEditCallback.CanShowOnlineValues())
                    {
                        // The empty block tagged OnlineValueTag reserves a place in the top line
                        // when the callback reports that online values can be shown.
                        var tb = new TextBlock { Foreground = Brushes.Black, Tag = OnlineValueTag };
                        panelUpper.Children.Add(tb);
                    }

                    if (!string.IsNullOrEmpty(tokenAvalon.Comment))
                    {
                        TextBlock tbComment = new TextBlock();
                        tbComment.Text = " // " + tokenAvalon.Comment;
                        panelUpper.Children.Add(tbComment);
                    }

                    _toolTip.Content = panel;
                }
                catch(Exception ex)
                {
                    // A failure while building the content is only written to the console; the
                    // tooltip still opens with the content it had before.
                    Console.WriteLine(ex);
                }
                #endregion Tooltip generation
                _toolTip.IsOpen = true;
                // Marking the event handled tells later handlers on the route that the hover was
                // already dealt with.
                e.Handled = true;
            }
            else
            {
                CancelVariableValue();

                if (_toolTip.IsOpen) { _toolTip.IsOpen = false; }
            }
        }

        private void AvalonTextEditorOnMouseHover(object sender, MouseEventArgs e)
        {
            AvalonTextEditorOnMouseHoverImpl(sender, e, _avalonEditControl.AvalonTextEditor);
        }

        private void AvalonTextEditorOnMouseHover2(object sender, MouseEventArgs e)
        {
            AvalonTextEditorOnMouseHoverImpl(sender, e, _avalonEditControl.AvalonTextEditor2);
        }

        /// <summary>
        /// Splits a signature string into tooltip lines, keeping each trailing comma. Example:
        /// 'Foo(a : INT, b : BOOL) : REAL' gives 'Foo(', 'a : INT,' and 'b : BOOL) : REAL', and
        /// 'Foo()' gives 'Foo(' and ')'. When the first part has no '(', that part is left out and
        /// only the later parts are returned.
        /// </summary>
        private List<string> GetFunctionTokens(string funcCall)
        {
            var vecTokens = new List<string>();

            var strTokens = funcCall.Split(',').ToList();

            if (strTokens.Count > 0)
            {
                int nIndexPar = strTokens[0].IndexOf('(');
                if (nIndexPar > -1)
                {
                    vecTokens.Add(strTokens[0].Substring(0, nIndexPar + 1));
                    var strLastPart = strTokens[0].Substring(nIndexPar+1);
                    if (strLastPart.EndsWith(")")) { vecTokens.Add(strLastPart); }
                    else { vecTokens.Add(strLastPart + ","); }
                }

                for (int i = 1; i < strTokens.Count; ++i)
                {
                    var strToken = strTokens[i].Trim();
                    if (strToken.EndsWith(")")) { vecTokens.Add(strToken); }
                    else
                    {
                        // Only the last part is added without a comma; a part already ending in
                        // ')' closes the list and gets none either.
                        if (i < strTokens.Count - 1) { vecTokens.Add(strToken + ","); }
                        else
                        {
                            vecTokens.Add(strToken);
                        }
                    }
                }

            }

            return vecTokens;
        }

        /// <summary>
        /// Leaving the hover cancels any pending value request and closes the tooltip; the second
        /// pane's handler does the same.
        /// </summary>
        private void AvalonTextEditorOnMouseHoverStopped(object sender, MouseEventArgs e)
        {
            CancelVariableValue();

            _toolTip.IsOpen = false;
        }

        private void AvalonTextEditorOnMouseHoverStopped2(object sender, MouseEventArgs e)
        {
            CancelVariableValue();

            _toolTip.IsOpen = false;
        }

        /// <summary>
        /// Releases the value service: it cancels the pending request, removes the group and then
        /// the service, and sets both IDs back to the -1 this check tests for. The memory mapping
        /// is flagged for refresh and the memory helper's connection is reset, even when no service
        /// was held.
        /// </summary>
        public void ResetService()
        {
            if (_nServiceID!=-1)
            {
                CancelVariableValue();
                // The group is removed before the service.
                if (_nGroupID != -1)
                {
                    Jet32Services.Jet32RemoveGroup(_nGroupID);
                    _nGroupID = -1;
                    _bGroupActive = false;
                }

                Jet32Services.Jet32RemoveService(_nServiceID); 
                _nServiceID = -1;
            }

            _bRefreshMemoryMapping = true;
            _memoryHelper?.ResetConnectAsync();
        }
    }
}
