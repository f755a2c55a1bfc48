/*
 * Supports editing in one or two AvalonEdit text editors: it finds the expression before the
 * caret, lists completions after a dot, shows a parameter-info window while call arguments are
 * typed, builds hover tooltips for resolved identifiers and fills the context-menu commands. Each
 * editor has its own thin event handler, and all of them call one shared Impl method that receives
 * the editor to work on. When "(" is typed and the name before it resolves, the call's offsets,
 * resolved name, type and parameter list are stored in fields. Later keystrokes and
 * OnClosingInsightWindow read those fields, and they are reset when the call ends; -1 in the
 * offset fields means no call is being tracked. Hover and context-menu handling both go through
 * ResolveToken. Hovering also starts or cancels a live variable-value request, which ResetService
 * finally tears down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Rendering;
using ICSharpCode.AvalonEdit.Search;
using ICSharpCode.AvalonEdit.Utils;
using Solnolia.Jet64DotNet;
using Solnolia.Common;
using Solnolia.Common.Utils;
using Solnolia.Common.Workspace;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Service.Highlighting;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.Intellisense;
using Solnolia.Controls.Intellisense.CompletionWindow;
using Solnolia.Controls.Properties;
using LumenWorks.Framework.IO.Csv;
using Screen = System.Windows.Forms.Screen;


namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        #region Intellisense

        /// <summary>
        /// Walks backward from the caret, or from the end of the given line text, and collects the
        /// expression that ends there, such as "a.b[i].c". forceCol replaces the caret column.
        /// bKeepOpenBracket keeps "(" in the token. A non-empty strLineText is used instead of the
        /// document line. The result is empty when the character just before the end point already
        /// ends the scan.
        /// </summary>
        private string GetToken(TextEditor avalonTextEditor, int forceCol = -1, bool bKeepOpenBracket = false,
            string strLineText = null)
        {
            string strLineTextToOffset;
            if (string.IsNullOrEmpty(strLineText))
            {
                // Caret columns are 1-based, so nCol - 1 characters precede the caret. For
                // "foo.bar" with the caret at column 8, GetText returns all 7 characters. If the
                // line is shorter than that, the whole line is used.
                int nLine = avalonTextEditor.TextArea.Caret.Line;
                int nCol = forceCol != -1 ? forceCol : avalonTextEditor.TextArea.Caret.Column;
                DocumentLine currentDocumentLine = avalonTextEditor.TextArea.Document.GetLineByNumber(nLine);
                strLineTextToOffset =
                    currentDocumentLine.Length >= nCol - 1
                        ? avalonTextEditor.TextArea.Document.GetText(currentDocumentLine.Offset, nCol - 1)
                        : avalonTextEditor.TextArea.Document.GetText(currentDocumentLine.Offset, currentDocumentLine.Length);
            }
            else
            {
                // With supplied text, forceCol - 2 characters are kept, so forceCol must be at
                // least 2 and at most the text length plus 2.
                if (forceCol != -1)
                    strLineTextToOffset = strLineText.Substring(0, forceCol - 2);
                else
                    strLineTextToOffset = strLineText;
            }

            string strToken = string.Empty;

            int nString = 0;
            int nArrayBracket = 0;

            // Trailing "(" characters are removed unless the caller wants to keep them, so "foo("
            // is scanned as "foo".
            if (!bKeepOpenBracket && strLineTextToOffset.EndsWith("("))
            {
                strLineTextToOffset = strLineTextToOffset.TrimEnd(new[] {'('});
            }

            // For a call result being dereferenced, this skips back over the whole argument list,
            // counting nested brackets. For example, "obj.Get(a, (b))." becomes "obj.Get.". If no
            // matching "(" is found, the text stays unchanged.
            if (strLineTextToOffset.EndsWith(")."))
            {
                int nOpenBracket = 0;
                for (int i = strLineTextToOffset.Length - 2; i >= 0; i--)
                {
                    char cCurrChar = strLineTextToOffset[i];
                    if (cCurrChar == ')')
                    {
                        nOpenBracket++;
                    }
                    else if (cCurrChar == '(')
                    {
                        nOpenBracket--;
                        if (nOpenBracket == 0)
                        {
                            strLineTextToOffset = strLineTextToOffset.Substring(0, i) + ".";
                            break;
                        }
                    }
                }
            }

            // Scans backward and prepends each character. An odd nString means the scan is inside
            // a single-quoted literal. A positive nArrayBracket means it is inside "[...]". In
            // both cases, separators do not end the token. Whitespace ends the scan only once the
            // token is non-empty, does not start with "." and is outside a literal; otherwise the
            // whitespace is kept.
            for (int i = strLineTextToOffset.Length - 1; i >= 0; --i)
            {
                char cCurrChar = strLineTextToOffset[i];
                if (cCurrChar == ' ' || cCurrChar == '\t')
                {
                    if (!string.IsNullOrEmpty(strToken) && strToken[0] != '.' && nString % 2 == 0)
                        break;
                }
                else if (cCurrChar == '\'')
                    nString++;
                else if (cCurrChar == '[')
                    nArrayBracket--;
                else if (cCurrChar == ']')
                    nArrayBracket++;
                else if (!char.IsLetterOrDigit(cCurrChar) && cCurrChar != '.' && cCurrChar != '_' &&
                         nString % 2 == 0 && nArrayBracket == 0 && !(bKeepOpenBracket && cCurrChar == '('))
                    break;

                strToken = cCurrChar + strToken;
                // Two leading dots stop the scan, and both dots are dropped. For example, "x..n"
                // yields "n".
                if (strToken.StartsWith(".."))
                {
                    strToken = strToken.Substring(2);
                    break;
                }
            }

            // More "[" than "]" means the caret sits inside an open index, so only the text after
            // the last "[" is kept. For example, "arr[idx" yields "idx".
            if (nArrayBracket < 0)
            {
                int nOpenArray = strToken.LastIndexOf('[');
                if (nOpenArray > -1)
                    strToken = strToken.Substring(nOpenArray + 1);
            }

            return strToken;
        }

        /// <summary>
        /// Counts commas that lie outside single-quoted strings, which gives the index of the
        /// argument the caret is in. A quote preceded by a backslash does not toggle the quoted
        /// state. For example, "a, 'x,y', b" gives 2, and empty text gives 0.
        /// </summary>
        internal static UInt32 CountUnquotedCommas(string text)
        {
            bool inQuote = false;
            bool previousCharIsEscape = false;
            UInt32 result = 0;

            foreach (char ch in text)
            {
                if (ch == '\'' && !previousCharIsEscape)
                    inQuote = !inQuote;

                if (ch == ',' && !inQuote)
                    result++;

                previousCharIsEscape = ch == '\\';
            }

            return result;
        }

        /// <summary>
        /// Every close request is cancelled here; the window is then either kept and refreshed or
        /// hidden. It stays as it is while the shared _preventClosingInsightWindow flag is set.
        /// Otherwise it stays open only after backspace or cursor keys (_bBackSpaceCursorKeys) when
        /// the caret is still inside the tracked call. In every other case it is hidden and the
        /// call state is cleared.
        /// </summary>
        public void OnClosingInsightWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            if (_preventClosingInsightWindow.Value)
                return;
            if (_avalonEditControl.AvalonTextEditor == null)
                return;

            int nLine = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
            int nCol = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column;
            var currentDocumentLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(nLine);

            // Line offset plus Column is one more than Caret.Offset, because Column is 1-based.
            if (_bBackSpaceCursorKeys && _offsetStartFuncName != -1 && currentDocumentLine.Offset + nCol > _offsetStartFuncName)
            {
                if (_offsetLastFuncParam != -1 && currentDocumentLine.Offset + nCol <= _offsetLastFuncParam)
                {
                    // Gives the number of characters between the start of the argument list and
                    // the caret, with a floor of 0 when the caret is before it. For example, with
                    // the first argument at offset 10 and the caret at 14 after "a, b", one comma
                    // is counted, so parameter 1 is highlighted.
                    int nLenPre = nCol - _offsetFirstFuncParam + currentDocumentLine.Offset - 1;
                    var commaCountWithoutQuotes = CountUnquotedCommas(_avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(_offsetFirstFuncParam, nLenPre < 0 ? 0 : nLenPre));
                    // When the caret is before the argument list, the function name is shown bold
                    // instead of a parameter.
                    var isFctName = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset < _offsetFirstFuncParam;
                    _insightWindow.Content = GetFunctionAndParametersFormatted(_strResolvedToken, _strType,
                        _functionParameters, (int)commaCountWithoutQuotes, isFctName);
                    _insightWindow.StartOffset =
                        _insightWindow.EndOffset = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset;
                    _insightWindow.UpdateStartOffsetPosition();
                    return;
                }
            }

            _insightWindow.Hide();
            // State is reset only when a call is being tracked.
            if (_offsetFirstFuncParam != -1)
            {
                _offsetFirstFuncParam = -1;
                _offsetLastFuncParam = -1;
                _offsetStartFuncName = -1;
                _bMultiLineParameterInfo = false;
                _strResolvedToken = string.Empty;
                _strType = string.Empty;
                _functionParameters.Clear();
            }
        }


        private void TextAreaOnTextEntered(object sender, TextCompositionEventArgs e)
        {
            TextAreaOnTextEnteredImpl(_avalonEditControl.AvalonTextEditor, e);
        }
        private void TextAreaOnTextEntered2(object sender, TextCompositionEventArgs e)
        {
            TextAreaOnTextEnteredImpl(_avalonEditControl.AvalonTextEditor2, e);
        }
        /// <summary>
        /// Handles each piece of typed text. A dot opens completion. "(" starts parameter info. ")"
        /// ends it. Any other text inside a tracked call moves the highlighted argument. Text
        /// outside a call, except line breaks and spaces, triggers re-indentation.
        /// </summary>
        private void TextAreaOnTextEnteredImpl(TextEditor avalonTextEditor, TextCompositionEventArgs e)
        {
            // Closes the host's popup menu synchronously before any window from this editor can
            // open.
            Dispatcher.CurrentDispatcher.Invoke(new Action(() => { _avalonEditCallback.CloseMFCPopupMenu(); }));
            string strToken = GetToken(avalonTextEditor);
            // The typed dot is already in the document, so the token ends with ".". Completion
            // opens only when the text before that dot is not an integer, so "obj." completes but
            // "12." does not.
            if (e.Text == "." && strToken.Length > 0 && !int.TryParse(strToken.Substring(0, strToken.Length - 1), out _))
            {
                HandleDotPressedImpl(avalonTextEditor);
                return;
            }

            if (e.Text == "(")
            {
                var currentDocumentLine = avalonTextEditor.TextArea.Document.GetLineByNumber(avalonTextEditor.TextArea
                    .Caret.Line);
                // Caret offset just after the typed "(", which is where the first argument starts.
                _offsetFirstFuncParam = currentDocumentLine.Offset + avalonTextEditor.TextArea.Caret.Column - 1;
                // This end offset bounds the range in which OnClosingInsightWindow keeps the
                // window open.
                _offsetLastFuncParam = GetFunctionEndOffset(_offsetFirstFuncParam);

                // Re-reads the token with its "(", so "x = Foo(" yields "Foo(".
                strToken = GetToken(avalonTextEditor, -1, true);
                if (!string.IsNullOrEmpty(strToken) && ResolveToken(strToken, out TokenProperties tokenProps, avalonTextEditor))
                {
                    // Subtracts the token length plus one. For example, with arguments at 10 and
                    // the token "Foo(", the result is 10 - 4 - 1 = 5.
                    _offsetStartFuncName = _offsetFirstFuncParam - strToken.Length - 1;

                    _functionParameters = tokenProps.FunctionParameters;

                    _strResolvedToken = tokenProps.ResolvedToken;
                    _strLastPrimitiveVarName = tokenProps.PrimitiveName;
                    _strType = tokenProps.Type;

                    var isFctName = avalonTextEditor.TextArea.Caret.Offset < _offsetFirstFuncParam;
                    _insightWindow.EndOffset += 2;
                    _insightWindow.Content = GetFunctionAndParametersFormatted(_strResolvedToken, _strType, _functionParameters, 0, isFctName);
                    _insightWindow.StartOffset = _insightWindow.EndOffset = avalonTextEditor.TextArea.Caret.Offset;
                    _insightWindow.UpdateStartOffsetPosition();
                    _insightWindow.Show();
                }
            }
            else if (e.Text == ")" && _offsetFirstFuncParam != -1)
            {
                _insightWindow.Hide();
                _offsetFirstFuncParam = -1;
                _offsetLastFuncParam = -1;
                _offsetStartFuncName = -1;
                _bMultiLineParameterInfo = false;
                _strResolvedToken = string.Empty;
                _strType = string.Empty;
                _functionParameters.Clear();
            }
            else if (_offsetFirstFuncParam != -1)
            {
                int nLine = avalonTextEditor.TextArea.Caret.Line;
                int nCol = avalonTextEditor.TextArea.Caret.Column;
                var currentDocumentLine = avalonTextEditor.TextArea.Document.GetLineByNumber(nLine);
                // Counts the characters from the start of the argument list to the caret.
                int nLength = nCol - _offsetFirstFuncParam + currentDocumentLine.Offset - 1;
                if (nLength > 0)
                {
                    // Trims the range so it does not run past the end of the document. For
                    // example, start 10 and length 5 in a 13-character document gives an overshoot
                    // of 2, so the length becomes 3.
                    int nCur = _offsetFirstFuncParam + nLength - avalonTextEditor.TextArea.Document.TextLength;
                    if (nCur > 0)
                        nLength -= nCur;
                    var commaCountWithoutQuotes = CountUnquotedCommas(avalonTextEditor.TextArea.Document.GetText(_offsetFirstFuncParam, nLength));
                    var isFctName = avalonTextEditor.TextArea.Caret.Offset < _offsetFirstFuncParam;
                    _insightWindow.Content = GetFunctionAndParametersFormatted(_strResolvedToken, _strType, _functionParameters, (int)commaCountWithoutQuotes, isFctName);
                    _insightWindow.StartOffset = _insightWindow.EndOffset = avalonTextEditor.TextArea.Caret.Offset;
                    _insightWindow.UpdateStartOffsetPosition();
                    _insightWindow.Show();
                }
            }
            else if (e.Text != "\n" && e.Text != "\r" && e.Text != " ")
            {
                _avalonEditControl.HandleIndentation(avalonTextEditor);
            }
        }

        private void HandleDotPressed()
        {
            HandleDotPressedImpl(_avalonEditControl.AvalonTextEditor);
        }

        /// <summary>
        /// Needs both a project and a configuration; otherwise it does nothing. Splits the token at
        /// its last dot: the part before the dot is the expression to complete on, and the part
        /// after it preselects an item. For example, "obj.Na" gives "obj" and "Na", and "obj."
        /// gives "obj" with no prefix.
        /// </summary>
        private void HandleDotPressedImpl(TextEditor avalonTextEditor)
        {
            if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
                return;

            string strToken = GetToken(avalonTextEditor);
            string strPrefix = string.Empty;
            int nPointPos = strToken.LastIndexOf('.');
            if (nPointPos > -1)
            {
                if (nPointPos + 1 < strToken.Length)
                    strPrefix = strToken.Substring(nPointPos + 1);
                strToken = strToken.Substring(0, nPointPos);
            }

            int nLine = avalonTextEditor.TextArea.Caret.Line;
            // Inside a function, that function's name scopes the lookup. Otherwise the enclosing
            // structured type name is looked up instead.
            bool bSingleFunctionScope = GetScopeFunctionName(nLine, out string strFunctionName, out int _, out int _);
            string structuredTypeName = string.Empty;
            if (!bSingleFunctionScope)
            {
                GetStructuredTypeName(nLine, out structuredTypeName, out nLine, out _, out _, out _);
            }

            // The variable name reported by the strategy becomes the last primitive variable name.
            List<ICompletionItem> completionItems = CompletionStrategy.GetDotPressedList(strToken, new ProjectConfig(_strPrj, _strConfig), out string strVarName,
                strFunctionName, structuredTypeName, true, _stxVariable);
            _strLastPrimitiveVarName = strVarName;


            // Each item is copied into CompletionData together with the same
            // _preventClosingInsightWindow object that OnClosingInsightWindow reads.
            var completionWindow = new CompletionWindow(avalonTextEditor.TextArea);
            completionWindow.CompletionList.InsertionRequested += OnCompletionListInsertionRequested;
            foreach (ICompletionItem completionItem in completionItems)
            {
                CompletionData item = new CompletionData
                {
                    Text = completionItem.Text,
                    Image = completionItem.Image,
                    Description = completionItem.Description,
                    Snippet = completionItem.Snippet,
                    DisplayName = completionItem.DisplayName,
                    PreventClosingInsightWindow = _preventClosingInsightWindow
                };
                completionWindow.CompletionList.CompletionData.Add(item);
            }
            if (!string.IsNullOrEmpty(strPrefix))
                completionWindow.CompletionList.SelectItem(strPrefix);

            completionWindow.SizeToContent = SizeToContent.WidthAndHeight;
            // Nothing is shown when the strategy returns no items.
            if (completionWindow.CompletionList.CompletionData.Count > 0)
            {
                completionWindow.Show();
                completionWindow.Closed += (a, b) => completionWindow = null;
            }
        }

        /// <summary>
        /// Re-applies indentation to the main editor after a completion is inserted.
        /// </summary>
        private void OnCompletionListInsertionRequested(object sender, EventArgs e)
        {
            _avalonEditControl.HandleIndentation(_avalonEditControl.AvalonTextEditor);
        }

        /// <summary>
        /// Builds the parameter-info content as a grid with two columns. Column 0 holds the
        /// function name followed by " (" unless the name already ends with "(". Column 1 has one
        /// row per parameter, with a comma after each one except the last, which ends with "):
        /// type". For example, "Foo", ["a","b"], "Long" and posHilight 1 show "Foo (" beside "a,"
        /// and a bold "b): Long". With no parameters only "): type" is shown. A posHilight beyond
        /// the list bolds nothing.
        /// </summary>
        private Grid GetFunctionAndParametersFormatted(string functionName,
            string type,
            List<string> parameters,
            int posHilight,
            bool isFctName)
        {
            Grid grid = new Grid();

            for (int i = 0; i < parameters.Count; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            TextBlock textBlockNameFct = new TextBlock();
            textBlockNameFct.SetValue(Grid.RowProperty, 0);
            textBlockNameFct.SetValue(Grid.ColumnProperty, 0);

            var fontWeightFctName = isFctName ? FontWeights.Bold : FontWeights.Normal;

            textBlockNameFct.Inlines.Add(new Run(functionName) { FontWeight = fontWeightFctName });
            if (!functionName.EndsWith("("))
                textBlockNameFct.Inlines.Add(" (");
            grid.Children.Add(textBlockNameFct);

            for (int i = 0; i < parameters.Count; i++)
            {
                TextBlock textBlockParam = new TextBlock();
                textBlockParam.SetValue(Grid.RowProperty, i);
                textBlockParam.SetValue(Grid.ColumnProperty, 1);
                // Parameters are never bold while the name is bold.
                var fontWeightFctParam = (i == posHilight && !isFctName) ? FontWeights.Bold : FontWeights.Normal;
                textBlockParam.Inlines.Add(new Run(parameters[i]) { FontWeight = fontWeightFctParam });
                if (i != parameters.Count - 1)
                    textBlockParam.Inlines.Add(",");
                else
                    textBlockParam.Inlines.Add($"): {type}");
                grid.Children.Add(textBlockParam);
            }
            if (parameters.Count == 0)
            {
                TextBlock textBlockParam = new TextBlock();
                textBlockParam.SetValue(Grid.RowProperty, 0);
                textBlockParam.SetValue(Grid.ColumnProperty, 1);
                textBlockParam.Inlines.Add($"): {type}");
                grid.Children.Add(textBlockParam);
            }

            return grid;
        }

        #endregion

        #region Mouse hovering popup

        /// <summary>
        /// Resolves the word under the mouse and shows its kind, name, type or signature, and
        /// comment in _toolTip. It also starts a live value request for that variable. An empty
        /// word, a failed resolution or a move to another line cancels any pending value request
        /// and closes the tooltip.
        /// </summary>
        private void AvalonTextEditorOnMouseHoverImpl(object sender, MouseEventArgs e, TextEditor avalonTextEditor)
        {
            if (!_bShowTooltips)
                return;
            Point pos = Mouse.GetPosition(avalonTextEditor.TextArea.TextView);
            string selectedText = GetWordAtMousePosition(pos, avalonTextEditor);
            if (string.IsNullOrEmpty(selectedText))
            {
                CancelVariableValue();
                if (_toolTip.IsOpen)
                    _toolTip.IsOpen = false;
                return;
            }

            int nLine = -1;
            TextView textView = avalonTextEditor.TextArea.TextView;
            if (textView != null)
            {
                // Clamps the pointer to the visible height, then adds the scroll offset, to find
                // the document line under it.
                Point pos2 = pos;
                if (pos2.Y < 0.0)
                    pos2.Y = 0.0;
                double y = pos2.Y;
                if (y > textView.ActualHeight)
                    pos2.Y = textView.ActualHeight;
                pos2 += textView.ScrollOffset;
                nLine = textView.GetDocumentLineByVisualTop(pos2.Y).LineNumber;
            }
            if (nLine != -1)
            {
                // Moving to another line drops the value request and the tooltip belonging to the
                // previous line.
                if (_lastTipLine != nLine)
                {
                    CancelVariableValue();
                    if (_toolTip.IsOpen)
                        _toolTip.IsOpen = false;
                }

                _lastTipLine = nLine;
            }

            bool bResolveResult = ResolveToken(selectedText, out TokenProperties tokenProps, avalonTextEditor, nLine);
            if (!string.IsNullOrEmpty(tokenProps.ResolvedToken) && bResolveResult)
            {
                // Method and comment colours come from the "STX" highlighting definition; function
                // text is drawn green and plain names black.
                IHighlightingDefinition hTemplate = HighlightingManager.Instance.GetDefinition("STX");
                Brush bFunctionBrush = Brushes.ForestGreen;
                Brush bNormalBrush = Brushes.Black;
                Brush bMethodBrush = hTemplate.GetNamedColor("MethodName").Foreground.GetBrush(null);
                Brush bCommentBrush = hTemplate.GetNamedColor("Comment").Foreground.GetBrush(null);

                if (tokenProps.STXVariable.Type.IsEnum())
                {
                    // For enums, a trailing type after the last ":" is cut off. For example, "X :
                    // T" becomes "X".
                    if (tokenProps.ResolvedToken.EndsWith(tokenProps.TextualVarType, StringComparison.OrdinalIgnoreCase))
                    {
                        int nFind = tokenProps.ResolvedToken.LastIndexOf(':');
                        if (nFind > 0)
                            tokenProps.ResolvedToken = tokenProps.ResolvedToken.Substring(0, nFind).TrimEnd();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(tokenProps.ResolvedToken))
                        selectedText = tokenProps.ResolvedToken;
                    if (!string.IsNullOrEmpty(tokenProps.TextualVarType))
                        selectedText = (selectedText + " : " + tokenProps.TextualVarType);
                }

                _strLastPrimitiveVarName = tokenProps.PrimitiveName;
                _strResolvedToken = tokenProps.ResolvedToken;

                // An active value watch for a different token is cancelled.
                if (_bItemActive)
                {
                    if (_strItem != tokenProps.ResolvedToken)
                    {
                        CancelVariableValue();
                        if (_toolTip.IsOpen)
                            _toolTip.IsOpen = false;
                    }
                }

                // A new request is made only when no item is pending or active. On success
                // _stxVariable is cleared; on failure it holds the variable.
                if (_nItemID == -1 && !_bItemActive)
                {
                    bool bRequestVarResult = RequestVariableValue(tokenProps.STXVariable);
                    _stxVariable = bRequestVarResult ? null : tokenProps.STXVariable;
                }

                try
                {
                    // The first row holds the kind label, the name and the start of the signature.
                    // Each parameter after the first goes on its own row, indented by the measured
                    // width of the label and the name part, so it lines up under the first
                    // parameter.
                    StackPanel panel = new StackPanel();
                    DockPanel panel0 = new DockPanel();
                    panel.Children.Add(panel0);
                    double nOffsetTypeText = 0;
                    if (tokenProps.IsFunction || tokenProps.IsSub)
                    {
                        TextBlock typeText = new TextBlock
                        {
                            Text = tokenProps.IsFunction ? "Function " : "Sub ",
                            Foreground = bMethodBrush,
                            FontWeight = FontWeights.Bold
                        };
                        // Measured and arranged at once so that ActualWidth is known before the
                        // panel is laid out.
                        typeText.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                        typeText.Arrange(new Rect(typeText.DesiredSize));
                        nOffsetTypeText = typeText.ActualWidth;
                        panel0.Children.Add(typeText);
                    }
                    else if (tokenProps.IsProperty)
                    {
                        TextBlock typeText = new TextBlock
                        {
                            Text = $"Property {tokenProps.ResolvedToken} ",
                            Foreground = bMethodBrush,
                            FontWeight = FontWeights.Bold
                        };
                        panel0.Children.Add(typeText);
                    }
                    else
                    {
                        TextBlock typeText = new TextBlock
                        {
                            Text = $"{tokenProps.ResolvedToken} ",
                            Foreground = bNormalBrush,
                            FontWeight = FontWeights.Normal
                        };
                        panel0.Children.Add(typeText);
                    }

                    if (tokenProps.IsFunction || tokenProps.IsSub)
                    {
                        // Element 0 is the name up to "(" and element 1 is the first parameter;
                        // the other elements are the remaining parameters.
                        List<string> funcCalls = GetFunctionTokens(tokenProps.TextualVarType);
                        if (funcCalls.Count > 0)
                        {
                            for (int i = 0; i < funcCalls.Count; i++)
                            {
                                if (i == 0)
                                {
                                    TextBlock funcCall = new TextBlock
                                    {
                                        Text = funcCalls[i],
                                        Foreground = bFunctionBrush,
                                    };
                                    funcCall.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                                    funcCall.Arrange(new Rect(funcCall.DesiredSize));
                                    nOffsetTypeText += funcCall.ActualWidth;
                                    panel0.Children.Add(funcCall);
                                }
                                else if (i == 1)
                                {
                                    TextBlock funcCall = new TextBlock
                                    {
                                        Text = funcCalls[i],
                                        Foreground = bFunctionBrush,
                                    };
                                    panel0.Children.Add(funcCall);
                                }
                                else
                                {
                                    DockPanel panel1 = new DockPanel();
                                    panel.Children.Add(panel1);
                                    TextBlock funcCall = new TextBlock
                                    {
                                        Text = funcCalls[i],
                                        Foreground = bFunctionBrush,
                                        Margin = new Thickness(nOffsetTypeText, 0, 0, 0)
                                    };
                                    panel1.Children.Add(funcCall);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Uses the textual type when there is one, otherwise Type.
                        string strType = !string.IsNullOrEmpty(tokenProps.TextualVarType) ? tokenProps.TextualVarType : tokenProps.Type;
                        TextBlock typeText = new TextBlock
                        {
                            Text = $" : {strType}",
                            Foreground = bFunctionBrush
                        };
                        panel0.Children.Add(typeText);
                    }

                    if (!string.IsNullOrEmpty(tokenProps.Comment))
                    {
                        TextBlock typeText = new TextBlock
                        {
                            Text = $" // {tokenProps.Comment}",
                        };
                        panel0.Children.Add(typeText);
                    }
                    _toolTip.Content = panel;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                _toolTip.IsOpen = true;
                e.Handled = true;
            }
            else
            {
                CancelVariableValue();
                if (_toolTip.IsOpen)
                    _toolTip.IsOpen = false;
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
        /// Splits a signature at every comma into display pieces. For example, "f(a, b, c)" becomes
        /// ["f(", "a,", "b,", "c)"]. Pieces after the first are trimmed, and a comma is added back
        /// except after a piece ending in ")" or the last piece. If the first piece has no "(", it
        /// is dropped.
        /// </summary>
        private List<string> GetFunctionTokens(string funcCall)
        {
            List<string> resultingSplit = new List<string>();
            List<string> split = funcCall.Split(',').ToList();
            if (split.Count > 0)
            {
                int nBracketCurr = split[0].IndexOf('(');
                if (nBracketCurr > -1)
                {
                    resultingSplit.Add(split[0].Substring(0, nBracketCurr + 1));
                    string part = split[0].Substring(nBracketCurr + 1);
                    if (part.EndsWith(")"))
                        resultingSplit.Add($"{part}");
                    else
                        resultingSplit.Add($"{part},");
                }
                for (int i = 1; i < split.Count; i++)
                {
                    string part = split[i].Trim();
                    if (part.EndsWith(")"))
                        resultingSplit.Add(part);
                    else if (i < split.Count - 1)
                        resultingSplit.Add($"{part},");
                    else
                        resultingSplit.Add(part);
                }
            }
            return resultingSplit;
        }

        /// <summary>
        /// Ends hovering in the main editor: cancels the value request and closes the tooltip.
        /// </summary>
        private void AvalonTextEditorOnMouseHoverStopped(object sender, MouseEventArgs e)
        {
            CancelVariableValue();
            _toolTip.IsOpen = false;
        }

        private void AvalonTextEditorOnMouseHoverStopped2(object sender, MouseEventArgs e)
        {
            _toolTip.IsOpen = false;
        }

        /// <summary>
        /// Runs only if a service is registered. It cancels the value request, then removes the
        /// group if there is one, then the service. Both IDs are set to -1, so a repeated call does
        /// nothing.
        /// </summary>
        public void ResetService()
        {
            if (_nServiceID != -1)
            {
                CancelVariableValue();

                if (_nGroupID != -1)
                {
                    Jet32Services.Jet32RemoveGroup(_nGroupID);
                    _nGroupID = -1;
                    _bGroupActive = false;
                }

                Jet32Services.Jet32RemoveService(_nServiceID);
                _nServiceID = -1;
            }
        }

        #endregion

        #region Context menu

        /// <summary>
        /// Resolves the word at the cursor and enables and labels the find, rename, go-to and
        /// motion-setup items. It keeps the chosen token for each. It then refreshes the debugger
        /// step and breakpoint items.
        /// </summary>
        private void ContextMenuOnOpened(object sender, RoutedEventArgs e)
        {
            int nCursorPos = 0;
            string selectedText = GetWordAtCursorPosition(ref nCursorPos, _avalonEditControl.AvalonTextEditor);
            bool resolveResult = ResolveToken(selectedText, out TokenProperties tokenProperties, _avalonEditControl.AvalonTextEditor);
            if (!string.IsNullOrEmpty(selectedText) && resolveResult)
            {
                // Snapshot of the go-to positions from the first resolution; after the second
                // ResolveToken call the definition position is restored from it.
                int nGoToDefinitionFileIndex = _nGoToDefinitionFileIndex;
                int nGoToDefinitionLine = _nGoToDefinitionLine;
                int nGoToDeclarationFileIndex = _nGoToDeclarationFileIndex;
                int nGoToDeclarationLine = _nGoToDeclarationLine;
                bool bWasSameFileLine = false;

                // Starts as true when the resolved name differs from the selected text, ignoring
                // case.
                var properlyResolvedTokenName = string.Compare(selectedText, tokenProperties.ResolvedToken, StringComparison.OrdinalIgnoreCase) != 0;
                if (tokenProperties.Scope != null)
                {
                    // Takes the scope's name up to its first dot. For example, with scope "Main",
                    // selected "x" and resolved "Main.x", the resolved name only adds the scope,
                    // so the flag becomes false.
                    string strFuncName = tokenProperties.Scope._strName.GetIdent();
                    int nIndexPrefix = strFuncName.IndexOf(".", StringComparison.Ordinal);
                    if (nIndexPrefix > -1)
                    {
                        strFuncName = strFuncName.Substring(0, nIndexPrefix);
                    }

                    string strMatch = strFuncName + "." + selectedText;
                    if (string.Compare(tokenProperties.ResolvedToken, strMatch, StringComparison.OrdinalIgnoreCase) ==
                        0)
                    {
                        properlyResolvedTokenName = false;
                    }

                    if (tokenProperties.ResolvedToken.IndexOf('.') > 0 && strMatch.IndexOf('.') > 0)
                    {
                        properlyResolvedTokenName = false;
                    }

                    // If both names contain a dot and end in the same segment, the flag is set
                    // back to true. For example, selected "a.b" and resolved "T.b" both end in
                    // ".b".
                    int nLastPointerResolved =
                        selectedText.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
                    int nLastPointerFound = tokenProperties.ResolvedToken.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
                    if (nLastPointerResolved > -1 && nLastPointerFound > -1)
                    {
                        string strResolvedEnd =
                            selectedText.Substring(nLastPointerResolved);
                        string strFoundEnd =
                            tokenProperties.ResolvedToken.Substring(nLastPointerFound);
                        if (strResolvedEnd == strFoundEnd)
                        {
                            properlyResolvedTokenName = true;
                        }
                    }
                }

                // Resolves again using the resolved name. If that changes the name, the word is
                // treated as a local definition, and the text under the cursor is used instead.
                if (properlyResolvedTokenName)
                {
                    string strResolvedWithoutLocalScope = tokenProperties.ResolvedToken;
                    resolveResult = ResolveToken(strResolvedWithoutLocalScope, out tokenProperties,
                        _avalonEditControl.AvalonTextEditor);

                    if (strResolvedWithoutLocalScope != tokenProperties.ResolvedToken)
                    {
                        bWasSameFileLine = true; // local function definition
                    }

                    _nGoToDefinitionFileIndex = nGoToDefinitionFileIndex;
                    _nGoToDefinitionLine = nGoToDefinitionLine;
                    // The declaration position is restored only when it equalled the definition
                    // position in the snapshot.
                    if (nGoToDeclarationFileIndex == nGoToDefinitionFileIndex &&
                        nGoToDeclarationLine == nGoToDefinitionLine)
                    {
                        // local function definition
                        _nGoToDeclarationFileIndex = nGoToDefinitionFileIndex;
                        _nGoToDeclarationLine = nGoToDeclarationLine;
                    }
                }

                _strLastPrimitiveVarName = tokenProperties.PrimitiveName;

                if (!string.IsNullOrEmpty(tokenProperties.ResolvedToken) && !bWasSameFileLine)
                {
                    selectedText = tokenProperties.ResolvedToken;
                }

                // Menu headers cut text longer than 60 characters to 57 plus "..."; the token
                // fields keep the full text.
                var shortSelectedText = selectedText;
                if (shortSelectedText.Length > 60)
                    shortSelectedText = shortSelectedText.Substring(0, 57) + "...";
                FindReferencesEnabled = true;
                FindReferencesHeader = Resources.AvalonEditFindReferencesOfHeader + " " + shortSelectedText;
                _strFindToken = selectedText;
                // Rename is offered for everything except axes and axis groups, and motion setup
                // only for axes.
                RenameIdentifierEnabled = !tokenProperties.IsAxis && !tokenProperties.IsAxisGroup;

                GoToDefinitionEnabled = true;
                GoToDefinitionHeader = Resources.AvalonEditGoToDefinitionOfHeader + " " + shortSelectedText;
                _strGoToDefinitionToken = selectedText;
                GoToDeclarationEnabled = true;
                GoToDeclarationHeader = Resources.AvalonEditGoToDeclarationOfHeader + " " + shortSelectedText;
                _strGoToDeclarationToken = selectedText;

                OpenMotionSetupEnabled = tokenProperties.IsAxis;
                OpenMotionSetupHeader =
                    string.Format(Resources.AvalonEditOpenMotionSetupOfHeader, shortSelectedText);
                _strOpenMotionSetupToken = selectedText;
            }
            else
            {
                FindReferencesEnabled = false;
                FindReferencesHeader = Resources.AvalonEditFindReferencesHeader;
                _strFindToken = string.Empty;
                RenameIdentifierEnabled = false;

                GoToDefinitionEnabled = false;
                GoToDefinitionHeader = Resources.AvalonEditGoToDefinitionHeader;
                _strGoToDefinitionToken = string.Empty;
                GoToDeclarationEnabled = false;
                GoToDeclarationHeader = Resources.AvalonEditGoToDeclarationHeader;
                _strGoToDeclarationToken = string.Empty;

                OpenMotionSetupEnabled = false;
                OpenMotionSetupHeader = Resources.AvalonEditOpenMotionSetupHeader;
                _strOpenMotionSetupToken = string.Empty;
            }

            // Refreshes the debugger state so that the bindings re-read the step and run commands.
            _nDebuggerState = _avalonEditCallback.GetDebuggerState();
            OnPropertyChanged("IsStepIntoEnabled");
            OnPropertyChanged("IsStepOverEnabled");
            OnPropertyChanged("IsStepOutEnabled");
            OnPropertyChanged("IsRunToCursorEnabled");

            int nLine = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
            // An ID of 0 means the caret line has no breakpoint. A tracepoint can then be
            // inserted; the enable and settings items need a breakpoint.
            int nBreakpointID = GetBreakpointID(nLine);
            IsToggleBreakpointEnabled = true;
            IsInsertTracepointEnabled = nBreakpointID == 0;
            IsEnableBreakpointEnabled = nBreakpointID != 0;
            IsBreakpointSettingsEnabled = nBreakpointID != 0;

            Dispatcher.CurrentDispatcher.Invoke(new Action(() => { _avalonEditCallback.CloseMFCPopupMenu(); }));
        }

        #endregion
    }
}
