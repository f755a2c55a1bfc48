using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Rendering;
using ICSharpCode.AvalonEdit.Search;
using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.AvalonEdit.Clients;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Views;
using Keys = System.Windows.Forms.Keys;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel : INotifyPropertyChanged
    {
        private void AvalonEditControlOnKeyDown(object sender, KeyEventArgs e)
        {
            bool bCtrlPressed = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool bShiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            bool bAltPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            // While Alt is held WPF reports Key.System and puts the real key in SystemKey, so both
            // are mapped to one virtual key code for all the comparisons below.
            int nKeyCode = KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);
            // Keys that KeyHelper claims go to the host as virtual key codes plus modifier flags
            // and are marked handled, so no editor shortcut below runs for them.
            if (KeyHelper.HandleKeyDownWPF(e))
            {
                if (e.Key == Key.System)
                {
                    _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.SystemKey), bAltPressed, bShiftPressed, bCtrlPressed);
                }
                else
                {
                    _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(e.Key), bAltPressed, bShiftPressed, bCtrlPressed);
                }

                e.Handled = true;
                return;
            }

            if ((bCtrlPressed && bAltPressed && e.Key == Key.P) || (bCtrlPressed && bShiftPressed && e.Key == Key.Space))
            {
                ParameterInfo();
            }
            else if ((bAltPressed && bShiftPressed) && (nKeyCode == Keys.C.GetHashCode()))
            {
                CommentOutLines();
                if (!GetFocusedTextEditor().IsFocused) SetFocusToEditor();
            }
            else if ((bAltPressed && bShiftPressed) && (nKeyCode == Keys.U.GetHashCode()))
            {
                UncommentLines();
                if (!GetFocusedTextEditor().IsFocused) SetFocusToEditor();
            }
            else if ((bCtrlPressed && bShiftPressed) && (nKeyCode == Keys.D8.GetHashCode()))
            {
                ShowWhitespace();
            }
            else if ((bCtrlPressed && bShiftPressed) && (nKeyCode == Keys.Oemplus.GetHashCode() || nKeyCode == Keys.Add.GetHashCode()))
            {
                StopOutlining();
            }
            else if ((bCtrlPressed && bShiftPressed) && (nKeyCode == Keys.OemMinus.GetHashCode() || nKeyCode == Keys.Subtract.GetHashCode()))
            {
                CollapseToDefinitions();
            }
            else if (nKeyCode == Keys.F1.GetHashCode())
            {
                // Only the word is needed for help; the start offset is discarded.
                int nDummy = 0;
                string strHelpWord = GetWordAtCursorPosition(ref nDummy, GetFocusedTextEditor());
                _avalonEditCallback.OnHelpKeyword(strHelpWord);
            }
            else if ((bCtrlPressed) && (nKeyCode == Keys.F3.GetHashCode()))
            {
                ShowSearchPanel(false);
                // Installs the search panel on the focused text area. FindNext or FindPrevious is
                // then run by looking up its routed command by name and executing it with no
                // target.
                SearchPanel panel = SearchPanel.Install(GetFocusedTextEditor().TextArea);
                foreach (CommandBinding commandBinding in panel.CommandBindings)
                {
                    RoutedCommand routedCommand = commandBinding.Command as RoutedCommand;
                    if (routedCommand != null && routedCommand.Name == (bShiftPressed ? "FindPrevious" : "FindNext"))
                    {
                        routedCommand.Execute(null, null);
                        break;
                    }
                }
                panel.Uninstall();
            }
            else if ((bCtrlPressed && bShiftPressed) && (nKeyCode == Keys.W.GetHashCode()))
            {
                // Moving left by a word and then selecting right by a word selects the word at the
                // caret.
                ExecuteTextAreaCommand("MoveLeftByWord");
                ExecuteTextAreaCommand("SelectRightByWord");
            }
            else if ((bCtrlPressed) && (nKeyCode == Keys.F8.GetHashCode()))
            {
                // Moving to the start of the line and then selecting to its end selects the whole
                // line text.
                ExecuteTextAreaCommand("MoveToLineStart");
                ExecuteTextAreaCommand("SelectToLineEnd");
            }
            else if (bCtrlPressed && nKeyCode == Keys.U.GetHashCode()) // Allows to choose either to convert to uppercase or lowercase. default is lowercase.
            {
                // Without a selection the case change is skipped. Ctrl+Shift+U makes the selection
                // uppercase, Ctrl+U lowercase.
                if (!string.IsNullOrEmpty(GetFocusedTextEditor().SelectedText))
                    ExecuteTextAreaCommand(bShiftPressed ? "ConvertToUppercase" : "ConvertToLowercase");
            }
            else if ((bCtrlPressed) && (nKeyCode == Keys.L.GetHashCode()))
            {
                // Ctrl+L copies the line to the clipboard before deleting it. Ctrl+Shift+L deletes
                // the line without copying.
                if (!bShiftPressed)
                {
                    ExecuteTextAreaCommand("MoveToLineStart");
                    ExecuteTextAreaCommand("SelectToLineEnd");
                    ExecuteTextAreaCommand("Copy");
                }
                ExecuteTextAreaCommand("DeleteLine");
            }
            else if ((bAltPressed) && (nKeyCode == Keys.F4.GetHashCode()))
            {
                // Alt+F4, Alt+F7 and Alt+4 are forwarded to the host as Alt-only combinations and
                // marked handled, so the editor never sees them.
                _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.F4), true, false, false);
                e.Handled = true;
            }
            else if ((bAltPressed) && (nKeyCode == Keys.F7.GetHashCode()))
            {
                _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.F7), true, false, false);
                e.Handled = true;
            }
            else if ((bAltPressed) && (nKeyCode == Keys.F9.GetHashCode()))
            {
                _avalonEditCallback.OnEditBreakPoints();
                e.Handled = true;
            }
            else if ((bAltPressed) && (nKeyCode == Keys.D4.GetHashCode()))
            {
                _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.D4), true, false, false);
                e.Handled = true;
            }
            else if ((bAltPressed) && (nKeyCode == Keys.D0.GetHashCode()))
            {
                // With right Alt held the key is left to the editor and not forwarded, so
                // right-Alt combinations still reach the text.
                if (!KeyHelper.RightAltPressed)
                {
                    _avalonEditCallback.HandleKeyDown(KeyInterop.VirtualKeyFromKey(Key.D0), true, false, false);
                    e.Handled = true;
                }
            }

            // Only key codes 32 to 126 count as typing for the intellisense timer. Ticks / 10000
            // gives milliseconds, since one tick is 100 ns. Intellisense refreshes only when more
            // than 1000 ms have passed since the previous such key, for example at 5000 after
            // 3500. The very first key only records the time because _nLastMilliseconds starts at
            // 0.
            if (nKeyCode >= 32 && nKeyCode <= 126)
            {
                long nMilliseconds = DateTime.Now.Ticks / 10000;
                if ((_nLastMilliseconds != 0) && ((nMilliseconds - _nLastMilliseconds) > 1000))
                {
                    bool bValue = true;
                    if (bAltPressed && (nKeyCode == Keys.Space.GetHashCode()))
                    {
                        bValue = false;
                    }
                    if (e.IsRepeat)
                    {
                        bValue = false;
                    }
                    // Alt+Space, auto-repeated keys and keys already handled by a shortcut above
                    // never trigger the refresh.
                    if (bValue&&(!e.Handled))
                        RefreshIntellisense(false, false, false);
                }
                _nLastMilliseconds = nMilliseconds;
            }
        }

        private void AvalonEditControlOnKeyUp(object sender, KeyEventArgs e)
        {
            _ = Keyboard.Modifiers;
            // Enter, Backspace and Delete change text without passing the typing timer in the
            // key-down handler, so they refresh intellisense unconditionally.
            if (e.Key == Key.Return || e.Key == Key.Back || e.Key == Key.Delete)
            {
                RefreshIntellisense(true, false, false);
            }
            bool bAltPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            if (e.Key == Key.RightAlt)
            {
                if (!bAltPressed)
                {
                    // The right Alt flag is cleared only when right Alt is released and no Alt
                    // modifier is still reported.
                    KeyHelper.RightAltPressed = false;
                }
            }
        }

        public void SetProjectAndConfiguration(string strPrj, string strConfig)
        {
            _strPrj = strPrj;
            _strConfig = strConfig;
        }

        public void AddControlToElementHost(ElementHost elementHost)
        {
            elementHost.Child = _avalonEditControl;
            _elementHost = elementHost;
        }

        /// <summary>
        /// Returns the possibly qualified name under the mouse, such as "a.b[i].c", or null when
        /// there is no text view or no visual line at that height.
        /// </summary>
        public string GetWordAtMousePosition(Point mousePos, TextEditor avalonTextEditor)
        {
            TextView textView = avalonTextEditor.TextArea.TextView;
            if (textView == null)
            {
                return null;
            }
            Point point = mousePos;
            // Y is clamped to the visible area so that points above or below still resolve to the
            // first or last visible line.
            if (point.Y < 0.0)
            {
                point.Y = 0.0;
            }
            if (point.Y > textView.ActualHeight)
            {
                point.Y = textView.ActualHeight;
            }
            // Adding the scroll offset turns view coordinates into document-visual coordinates,
            // which GetVisualLineFromVisualTop expects.
            point += textView.ScrollOffset;
            ICSharpCode.AvalonEdit.Rendering.VisualLine visualLineFromVisualTop = textView.GetVisualLineFromVisualTop(point.Y);
            if (visualLineFromVisualTop != null)
            {
                ICSharpCode.AvalonEdit.Editing.TextArea textArea = avalonTextEditor.TextArea;
                int visualColumn = visualLineFromVisualTop.GetVisualColumn(point, textArea.Selection.EnableVirtualSpace);
                // Searching backward from one column past the hit finds the start of a word even
                // when the mouse sits on its first character. -1 means no border was found, so the
                // line start is used.
                int nextCaretPosition = visualLineFromVisualTop.GetNextCaretPosition(visualColumn + 1, LogicalDirection.Backward, ICSharpCode.AvalonEdit.Document.CaretPositioningMode.WordBorder, textArea.Selection.EnableVirtualSpace);
                if (nextCaretPosition == -1)
                {
                    nextCaretPosition = 0;
                }
                int nextCaretPosition2 = visualLineFromVisualTop.GetNextCaretPosition(nextCaretPosition, LogicalDirection.Forward, ICSharpCode.AvalonEdit.Document.CaretPositioningMode.WordBorderOrSymbol, textArea.Selection.EnableVirtualSpace);
                if (nextCaretPosition2 == -1)
                {
                    // With no forward word border, the word runs to the end of the visual line.
                    nextCaretPosition2 = visualLineFromVisualTop.VisualLength;
                }
                int startOffset = visualLineFromVisualTop.FirstDocumentLine.Offset;
                int relativeOffset = visualLineFromVisualTop.GetRelativeOffset(nextCaretPosition) + startOffset;
                int relativeOffset2 = visualLineFromVisualTop.GetRelativeOffset(nextCaretPosition2) + startOffset;
                // The backward walk extends the start over ".", "[...]" and the segments before
                // them. "]" counts up and "[" counts down, so with "x[i].y" and the mouse on y,
                // the result grows to the whole "x[i].y".
                int numBracketPairs = 0;
                if (nextCaretPosition >= 0)
                {
                    bool flag = true;
                    bool flag2 = false;
                    int i = nextCaretPosition;
                    while (flag && i >= 0)
                    {
                        int nextCaretPosition3 = visualLineFromVisualTop.GetNextCaretPosition(i, LogicalDirection.Backward, ICSharpCode.AvalonEdit.Document.CaretPositioningMode.WordBorder, textArea.Selection.EnableVirtualSpace);
                        if (nextCaretPosition3 >= 0)
                        {
                            int previousOffset = visualLineFromVisualTop.GetRelativeOffset(nextCaretPosition3) + visualLineFromVisualTop.FirstDocumentLine.Offset;
                            string @text2 = textArea.Document.GetText(previousOffset, relativeOffset2 - previousOffset);
                            // Each probe takes the text from one border further back to the word
                            // end and checks its first character.
                            if (@text2.StartsWith("."))
                            {
                                // ".." ends the walk. The start moves one character forward from
                                // where it stands.
                                if (@text2.StartsWith(".."))
                                {
                                    relativeOffset++;
                                    break;
                                }
                                relativeOffset = previousOffset;
                                i = nextCaretPosition3;
                                flag2 = true;
                            }
                            else if (@text2.StartsWith("]"))
                            {
                                numBracketPairs++;
                                relativeOffset = previousOffset;
                                i = nextCaretPosition3;
                                flag2 = true;
                            }
                            else if (@text2.StartsWith("["))
                            {
                                numBracketPairs--;
                                // A "[" without a matching "]" means the word lies inside
                                // brackets, so the walk stops and keeps the current start.
                                if (numBracketPairs < 0)
                                {
                                    break;
                                }
                                relativeOffset = previousOffset;
                                i = nextCaretPosition3;
                                flag2 = true;
                            }
                            else if (flag2)
                            {
                                relativeOffset = previousOffset;
                                i = nextCaretPosition3;
                                if (numBracketPairs == 0)
                                {
                                    flag2 = false;
                                }
                            }
                            else
                            {
                                // A plain word not preceded by a separator ends the walk.
                                flag = false;
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                }
                return textArea.Document.GetText(relativeOffset, relativeOffset2 - relativeOffset);
            }
            return null;
        }

        /// <summary>
        /// This works the same way as GetWordAtMousePosition, but starts from the caret.
        /// wordStartOffset receives the document offset where the returned text begins.
        /// </summary>
        public string GetWordAtCursorPosition(ref int wordStartOffset, TextEditor avalonTextEditor)
        {
            TextView textView = avalonTextEditor.TextArea.TextView;
            if (textView == null)
            {
                return null;
            }

            // If the caret line is negative, null is returned without touching the text view.
            if (avalonTextEditor.TextArea.Caret.Line < 0)
                return null;
            ICSharpCode.AvalonEdit.Rendering.VisualLine visualLineFromVisualTop =
                textView.GetVisualLine(avalonTextEditor.TextArea.Caret.Line);
            
            if (visualLineFromVisualTop != null)
            {
                ICSharpCode.AvalonEdit.Editing.TextArea textArea = avalonTextEditor.TextArea;
                int visualColumn = visualLineFromVisualTop.GetVisualColumn(avalonTextEditor.TextArea.Caret.Column);
                // The search starts at the caret column itself, not one past it, so a caret right
                // after a word returns that word.
                int nextCaretPosition = visualLineFromVisualTop.GetNextCaretPosition(visualColumn, LogicalDirection.Backward,
                    ICSharpCode.AvalonEdit.Document.CaretPositioningMode.WordBorder, textArea.Selection.EnableVirtualSpace);
                if (nextCaretPosition == -1)
                {
                    nextCaretPosition = 0;
                }
                int nextCaretPosition2 = visualLineFromVisualTop.GetNextCaretPosition(nextCaretPosition, LogicalDirection.Forward,
                    ICSharpCode.AvalonEdit.Document.CaretPositioningMode.WordBorderOrSymbol, textArea.Selection.EnableVirtualSpace);
                if (nextCaretPosition2 == -1)
                {
                    nextCaretPosition2 = visualLineFromVisualTop.VisualLength;
                }
                int startOffset = visualLineFromVisualTop.FirstDocumentLine.Offset;
                wordStartOffset = visualLineFromVisualTop.GetRelativeOffset(nextCaretPosition) + startOffset;
                int relativeOffset2 = visualLineFromVisualTop.GetRelativeOffset(nextCaretPosition2) + startOffset;
                int numBracketPairs = 0;
                if (nextCaretPosition >= 0)
                {
                    bool flag = true;
                    bool flag2 = false;
                    int i = nextCaretPosition;
                    while (flag && i >= 0)
                    {
                        int nextCaretPosition3 = visualLineFromVisualTop.GetNextCaretPosition(i, LogicalDirection.Backward,
                            ICSharpCode.AvalonEdit.Document.CaretPositioningMode.WordBorder, textArea.Selection.EnableVirtualSpace);
                        if (nextCaretPosition3 >= 0)
                        {
                            int previousOffset = visualLineFromVisualTop.GetRelativeOffset(nextCaretPosition3) +
                                                 visualLineFromVisualTop.FirstDocumentLine.Offset;
                            string @text2 = textArea.Document.GetText(previousOffset, relativeOffset2 - previousOffset);
                            if (@text2.StartsWith("."))
                            {
                                if (@text2.StartsWith(".."))
                                {
                                    wordStartOffset++;
                                    break;
                                }
                                wordStartOffset = previousOffset;
                                i = nextCaretPosition3;
                                flag2 = true;
                            }
                            else if (@text2.StartsWith("]"))
                            {
                                numBracketPairs++;
                                wordStartOffset = previousOffset;
                                i = nextCaretPosition3;
                                flag2 = true;
                            }
                            else if (@text2.StartsWith("["))
                            {
                                numBracketPairs--;
                                if (numBracketPairs < 0)
                                {
                                    break;
                                }
                                wordStartOffset = previousOffset;
                                i = nextCaretPosition3;
                                flag2 = true;
                            }
                            else if (flag2)
                            {
                                wordStartOffset = previousOffset;
                                i = nextCaretPosition3;
                                if (numBracketPairs == 0)
                                {
                                    flag2 = false;
                                }
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                }
                return textArea.Document.GetText(wordStartOffset, relativeOffset2 - wordStartOffset);
            }
            return null;
        }

        public bool Load(string strFileName)
        {
            // Files other than .stxp get no code navigation, navigation boxes or split view, and
            // take their highlighting from their extension.
            if (Path.GetExtension(strFileName).ToLower() != ".stxp")
            {
                ShowCodeNavigation = false;
                ShowNavigationBoxes = false;
                ShowSplitView = false;
                _avalonEditControl.AvalonTextEditor.SyntaxHighlighting = ICSharpCode.AvalonEdit.Highlighting.HighlightingManager.Instance.GetDefinitionByExtension(Path.GetExtension(strFileName));
            }

            // The undefined-code colorizer and begin/end colors are set up only when the file name
            // differs, ignoring case, from the document already shown.
            if (string.Compare(_avalonEditControl.AvalonTextEditor.Document.FileName, strFileName, StringComparison.OrdinalIgnoreCase) != 0)
            {
                if (_undefinedCodeMapClient != null)
                {
                    if (_undefinedCodeColorizer != null)
                        _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Remove(_undefinedCodeColorizer);
                    _undefinedCodeColorizer =
                        new UndefinedCodeColorizer(_undefinedCodeMapClient.UndefinedCodeMapInstance, strFileName, _avalonEditControl.AvalonTextEditor.TextArea);
                    _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_undefinedCodeColorizer);
                    AdjustUndefinedCodeColor();
                }
                _avalonEditControl.AdjustBeginEndColor();
            }
            // Function and type locations are rebuilt after the text is loaded, because they are
            // read from the document.
            bool bResult = _avalonEditControl.Load(strFileName);
            UpdateFunctionLocations();
            UpdateTypeLocations();
            if (ShowCodeNavigation)
            {
                // The lines per screen come from the viewport height divided by the line height.
                // EndLine is at least one screen's worth, so a 10-line file in a 40-line viewport
                // gets EndLine 40.
                int nLinesInScreen = (int)Math.Round(_avalonEditControl.AvalonTextEditorCN.ViewportHeight / _avalonEditControl.AvalonTextEditorCN.TextArea.TextView.DefaultLineHeight, 1);
                StartLine = 1;
                EndLine = _avalonEditControl.AvalonTextEditorCN.LineCount < nLinesInScreen ? nLinesInScreen : _avalonEditControl.AvalonTextEditorCN.LineCount;
                int nLinesInScreen2 = (int)Math.Round(_avalonEditControl.AvalonTextEditorCN2.ViewportHeight / _avalonEditControl.AvalonTextEditorCN2.TextArea.TextView.DefaultLineHeight, 1);
                StartLine2 = 1;
                EndLine2 = _avalonEditControl.AvalonTextEditorCN2.LineCount < nLinesInScreen2 ? nLinesInScreen2 : _avalonEditControl.AvalonTextEditorCN2.LineCount;
            }
            // Save uses this flag. Until a load has finished, saving first reports the caret
            // position to the host.
            _bLoadDocumentFinished = true;
            return bResult;
        }

        public bool Save(string strFileName)
        {
            if (!_bLoadDocumentFinished)
            {
                _avalonEditCallback.OnCaretChanged(_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line, _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column);
            }
            try
            {
                _avalonEditControl.Save(strFileName);
                if (saveSTXPToMAK != null)
                {
                    // The file is passed on through a delegate BeginInvoke and not awaited, so its
                    // outcome is not seen by this try block.
                    saveSTXPToMAK.BeginInvoke(_strPrj, strFileName, null, null);
                }
            }
            catch (Exception e)
            {
                // Any save failure is shown to the user and reported as false.
                MessageBox.Show(e.Message, _appName, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }

        public bool Close()
        {
            // The service subscriptions and tooltips are torn down before the editor check, so
            // they end even when no text editor exists.
            ServiceProvider.Get<ISymbolService>().SymbolsUpdated -= OnSymbolsUpdated;
            _bShowTooltips = false;
            DisposeServices();

            if (_avalonEditControl.AvalonTextEditor == null)
                return true;

            // Transformers, the IsModified watcher, selection handling and the insight window are
            // detached before the control closes, so no handler runs on a closing editor.
            _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Clear();
            DependencyPropertyDescriptor.FromProperty(TextEditor.IsModifiedProperty, typeof(TextEditor)).RemoveValueChanged(_avalonEditControl.AvalonTextEditor, OnIsModifiedChanged);
            _avalonEditControl.AvalonTextEditor.TextArea.SelectionChanged -= TextAreaOnSelectionChanged;
            _insightWindow.PublicDetachEvents();
            _insightWindow.Closing -= OnClosingInsightWindow;
            _insightWindow.TextArea = null;
            _insightWindow = null;
            return _avalonEditControl.Close();
        }

        public void Cut()
        {
            // Cut, Copy and Paste act on whichever search/replace box has focus, and otherwise on
            // the main editor.
            if (_avalonEditControl.SearchReplacePanel.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel.CutToTextBox();
            }
            else if (_avalonEditControl.SearchReplacePanel2.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel2.CutToTextBox();
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.Cut();
                // Cut and Paste change the text, so intellisense is refreshed. Copy does not
                // refresh it.
                RefreshIntellisense(true, false, false);
            }
        }

        public void Copy()
        {
            if (_avalonEditControl.SearchReplacePanel.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel.CopyToTextBox();
            }
            else if (_avalonEditControl.SearchReplacePanel2.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel2.CopyToTextBox();
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.Copy();
            }
        }

        public void Paste()
        {
            if (_avalonEditControl.SearchReplacePanel.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel.PasteToTextBox();
            }
            else if (_avalonEditControl.SearchReplacePanel2.HasFocus())
            {
                _avalonEditControl.SearchReplacePanel2.PasteToTextBox();
            }
            else
            {
                _avalonEditControl.AvalonTextEditor.Paste();
                RefreshIntellisense(true, false, false);
            }
        }

        public void SetFontInfo(string strFontName, double dFontSize, bool bBold, bool bItalic)
        {
            try
            {
                if (_avalonEditControl.AvalonTextEditor.TextArea.FontFamily.Source != strFontName)
                {
                    _avalonEditControl.AvalonTextEditor.TextArea.FontFamily = new FontFamily(strFontName);   
                    // The code-navigation editors follow the font only while code navigation is
                    // shown. Turning it on later does not copy the current font.
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN.TextArea.FontFamily = new FontFamily(strFontName);
                    }
                }
                if (Math.Abs(_avalonEditControl.AvalonTextEditor.TextArea.FontSize - dFontSize * 16.0 / 12.0) > 1e-06)
                {
                    // The size is scaled by 16/12, from points to WPF device-independent units at
                    // 96 per inch, so 12 becomes 16.
                    _avalonEditControl.AvalonTextEditor.TextArea.FontSize = dFontSize * 16.0 / 12.0;
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN.TextArea.FontSize = dFontSize * 16.0 / 12.0;
                    }
                }
                // Weight and style change only between Normal and Bold or Italic. Any other
                // current value is left as it is.
                if ((_avalonEditControl.AvalonTextEditor.TextArea.FontWeight == FontWeights.Normal && bBold)
                    || (_avalonEditControl.AvalonTextEditor.TextArea.FontWeight == FontWeights.Bold && !bBold))
                {
                    _avalonEditControl.AvalonTextEditor.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
                    }
                }
                if ((_avalonEditControl.AvalonTextEditor.TextArea.FontStyle == FontStyles.Normal && bItalic)
                    || (_avalonEditControl.AvalonTextEditor.TextArea.FontStyle == FontStyles.Italic && !bItalic))
                {
                    _avalonEditControl.AvalonTextEditor.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
                    }
                }
                // The second editor pane and its navigation editor receive the same settings as
                // the first.
                if (_avalonEditControl.AvalonTextEditor2.TextArea.FontFamily.Source != strFontName)
                {
                    _avalonEditControl.AvalonTextEditor2.TextArea.FontFamily = new FontFamily(strFontName);
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN2.TextArea.FontFamily = new FontFamily(strFontName);
                    }
                }
                if (Math.Abs(_avalonEditControl.AvalonTextEditor2.TextArea.FontSize - dFontSize * 16.0 / 12.0) > 1e-06)
                {
                    _avalonEditControl.AvalonTextEditor2.TextArea.FontSize = dFontSize * 16.0 / 12.0;
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN2.TextArea.FontSize = dFontSize * 16.0 / 12.0;
                    }
                }
                if ((_avalonEditControl.AvalonTextEditor2.TextArea.FontWeight == FontWeights.Normal && bBold)
                    || (_avalonEditControl.AvalonTextEditor2.TextArea.FontWeight == FontWeights.Bold && !bBold))
                {
                    _avalonEditControl.AvalonTextEditor2.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN2.TextArea.FontWeight = bBold ? FontWeights.Bold : FontWeights.Normal;
                    }
                }
                if ((_avalonEditControl.AvalonTextEditor2.TextArea.FontStyle == FontStyles.Normal && bItalic)
                    || (_avalonEditControl.AvalonTextEditor2.TextArea.FontStyle == FontStyles.Italic && !bItalic))
                {
                    _avalonEditControl.AvalonTextEditor2.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
                    if (ShowCodeNavigation)
                    {
                        _avalonEditControl.AvalonTextEditorCN2.TextArea.FontStyle = bItalic ? FontStyles.Italic : FontStyles.Normal;
                    }
                }
            }
            catch (Exception e)
            {
                // Font errors, for example from an unusable family name, are written to the
                // console and never reach the caller.
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Each hit is encoded as "line&lt;°1&gt;column&lt;°2&gt;lineText&lt;°3&gt;matchLength",
        /// with a 1-based line and a 0-based column within the line. If no strategy or editor
        /// exists, the list is empty.
        /// </summary>
        public List<string> FindAll(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx)
        {
            List<string> strFindResult = new List<string>();
            // A null pattern is searched as an empty string. The case flag is inverted because the
            // factory takes ignore-case.
            ISearchStrategy searchStrategy = SearchStrategyFactory.Create(searchPattern ?? "", !bMatchCase, bWholeWords, bUseRegEx ? SearchMode.RegEx : SearchMode.Normal);
            if (searchStrategy != null)
            {
                if (_avalonEditControl.AvalonTextEditor == null)
                {
                    return strFindResult;
                }
                foreach (ISearchResult searchResult in searchStrategy.FindAll(_avalonEditControl.AvalonTextEditor.TextArea.Document, 0, _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength).ToList())
                {
                    var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(searchResult.Offset);
                    var strDoc = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
                    strFindResult.Add($"{line.LineNumber}<°1>{searchResult.Offset - line.Offset}<°2>{strDoc}<°3>{searchResult.Length}");
                }
            }
            return strFindResult;
        }

        public List<string> ReplaceAll(string searchPattern, string strReplace, bool bMatchCase, bool bWholeWords, bool bUseRegEx)
        {
            List<string> strReplaceResult = new List<string>();
            // nStart moves forward after every replacement, so the loop ends when FindNext finds
            // nothing more from there.
            int nStart = 0;
            ISearchStrategy searchStrategy = SearchStrategyFactory.Create(searchPattern ?? "", !bMatchCase, bWholeWords, bUseRegEx ? SearchMode.RegEx : SearchMode.Normal);
            bool bFinished = false;
            while (!bFinished)
            {
                ISearchResult searchResult;
                if (searchStrategy != null)
                {
                    searchResult = searchStrategy.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, nStart, _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength);
                }
                else
                {
                    searchResult = null;
                }
                if (searchResult != null)
                {
                    if (bUseRegEx)
                    {
                        string strFind = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(searchResult.Offset, searchResult.Length);
                        // The pattern is applied again to the matched text alone, so group
                        // references in strReplace are expanded for that match.
                        string strDoc = System.Text.RegularExpressions.Regex.Replace(strFind, searchPattern ?? "", strReplace, bMatchCase ? 0 : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        _avalonEditControl.AvalonTextEditor.TextArea.Document.Replace(searchResult.Offset, searchResult.Length, strDoc);
                        // Restarting right after the inserted text keeps the replacement from
                        // being matched again; an empty match moves one character further. For a
                        // replacement of length 3 at offset 10, the next search starts at 13.
                        nStart = searchResult.Offset + strDoc.Length + (searchResult.Length == 0 ? 1 : 0);
                        var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(searchResult.Offset);
                        var strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
                        // The reported length is that of the inserted text, not the original
                        // match. The line text is read after the replacement.
                        strReplaceResult.Add($"{line.LineNumber}<°1>{searchResult.Offset - line.Offset}<°2>{strLine}<°3>{strDoc.Length}");
                    }
                    else
                    {
                        _avalonEditControl.AvalonTextEditor.TextArea.Document.Replace(searchResult.Offset, searchResult.Length, strReplace);
                        nStart = searchResult.Offset + strReplace.Length + (searchResult.Length == 0 ? 1 : 0);
                        var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(searchResult.Offset);
                        var strDoc = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
                        strReplaceResult.Add($"{line.LineNumber}<°1>{searchResult.Offset - line.Offset}<°2>{strDoc}<°3>{strReplace.Length}");
                    }
                }
                else
                {
                    bFinished = true;
                }
            }
            return strReplaceResult;
        }
    }
}
