/*
 * A partial view model that drives an AvalonEdit editor held in _avalonEditControl, covering
 * forward search, selection queries and replacement, caret navigation, context-menu commands and
 * breakpoint markers. FindNext starts at the caret unless ResetStartPos has set the one-shot
 * _bResetStartPos flag, which FindNext then clears. Each context-menu command is an ActionCommand
 * created on first access and cached; it calls a private method that reads token fields and hands
 * them to _avalonEditCallback or to a service from ServiceProvider. OpenDocumentEnabled must be
 * read before OpenDocument runs, because its getter fills _strIncludeDocument. Breakpoints live in
 * _listBreakpoints and are drawn by colorizers and margins on both AvalonTextEditor and
 * AvalonTextEditor2, so each change redraws both views.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Document;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.AvalonEdit.Widgets;
using Solnolia.Controls.WPF;
using System.Windows.Threading;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;
using System.Windows;
using System.Text;
using ICSharpCode.AvalonEdit.Search;
using System.Text.RegularExpressions;
using ICSharpCode.AvalonEdit.Editing;
using System.Xml.Linq;
using System.ComponentModel;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
    public partial class AvalonEditViewModel: INotifyPropertyChanged
    {
        /// <summary>
        /// Searches forward and selects the next match. Returns null when nothing is found, or else
        /// one string of four fields joined by literal markers: the 1-based line number, the
        /// zero-based column within that line, the full line text and the match length.
        /// </summary>
        public string FindNext(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx)
        {
            string strResult = null;

            int nOffset = _bResetStartPos ? 0 : _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset;
            if(!_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty)
            {
                // A non-empty selection is usually the previous match with the caret at its start,
                // so the search moves one character on to avoid finding it again. Example: a match
                // at offset 10 with length 3 leaves the caret at 10, and the next search starts at
                // 11.
                nOffset++;
            }

            // The reset applies to one search only, so a second call continues from the caret.
            _bResetStartPos = false;
            // A null pattern becomes an empty string, and ignoreCase is the inverse of bMatchCase.
            // If the factory returns null, the ?. gives a null result. There is no wrap-around:
            // once no match remains after nOffset, the result is null until ResetStartPos is
            // called.
            ISearchResult result = SearchStrategyFactory.Create(searchPattern ?? "", !bMatchCase, bWholeWords, bUseRegEx ? SearchMode.RegEx : SearchMode.Normal)
                       ?.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, nOffset, _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength);
            if (result != null)
            {

                // The line that holds the match supplies the line number and the text for the
                // result string.
                DocumentLine ln = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(result.Offset);
                var strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(ln.Offset, ln.Length);

                strResult = $"{ln.LineNumber}<°1>{result.Offset - ln.Offset}<°2>{strLine}<°3>{result.Length}";

                _avalonEditControl.AvalonTextEditor.Select(result.Offset, result.Length);
                _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = result.Offset;
                _avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
            }

            return strResult;
        }

        /// <summary>
        /// Returns the selected text with its start line, start column, end line and end column as
        /// reported by the editor selection.
        /// </summary>
        public Tuple<string, int, int, int, int> GetSelectedText()
        {
            // Nothing is reported unless at least one character is selected. An empty selection
            // falls through to the sentinel below.
            if (_avalonEditControl.AvalonTextEditor.SelectionLength > 0)
            {
                var selection = _avalonEditControl.AvalonTextEditor.TextArea.Selection;
                if (selection != null)
                {
                    return new Tuple<string, int, int, int, int>(_avalonEditControl.AvalonTextEditor.SelectedText, selection.StartPosition.Line, selection.StartPosition.Column, selection.EndPosition.Line, selection.EndPosition.Column);
                }
            }

            // When nothing is selected, the result is an empty string with every position set to
            // -1, so callers can tell it apart from a real selection.
            return new Tuple<string, int, int, int, int>(string.Empty, -1, -1, -1, -1);
        }

        /// <summary>
        /// Replaces the current selection with strReplace. With no selection it returns false and
        /// inserts nothing at the caret.
        /// </summary>
        public bool ReplaceSelection(string strReplace)
        {
            bool brc = false;
            if (_avalonEditControl.AvalonTextEditor.SelectionLength > 0)
            {
                _avalonEditControl.AvalonTextEditor.TextArea.Selection.ReplaceSelectionWithText(strReplace);
                brc = true;
            }

            return brc;
        }

        /// <summary>
        /// Runs a .NET Regex.Replace over the selected text only, so matches cannot extend past the
        /// selection and every match inside it is replaced. The replacement string can use the
        /// usual $1 group substitutions. It returns true whenever something was selected, even if
        /// the pattern matched nothing and the text stays the same.
        /// </summary>
        public bool ReplaceSelectionRegex(string strReplace, string strFind, bool bMatchCase)
        {
            bool brc = false;
            if (_avalonEditControl.AvalonTextEditor.SelectionLength > 0)
            {
                var strInput = _avalonEditControl.AvalonTextEditor.SelectedText;
                var strSearchPattern = strFind ?? "";
                var strReplaceWith = strReplace;
                // Case-insensitive matching is used unless bMatchCase is set. No other regex
                // options are applied.
                var options = bMatchCase ? RegexOptions.None : RegexOptions.IgnoreCase;

                // An invalid pattern makes Regex.Replace throw. That exception is not caught here
                // and reaches the caller before the selection is changed.
                string strResult = Regex.Replace(strInput, strSearchPattern, strReplaceWith, options);

                _avalonEditControl.AvalonTextEditor.TextArea.Selection.ReplaceSelectionWithText(strResult);
                brc = true;
            }

            return brc;
        }

        public bool ReplaceTextPart(int nLine, int nCol, string strOldText, string strNewText)
        {
            bool brc = false;

            int nOffset = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetOffset(nLine, nCol);
            // The offset must lie before the end of the document, so a position exactly at the end
            // is rejected and returns false.
            if (nOffset >= 0 && nOffset < _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength)
            {
                _avalonEditControl.AvalonTextEditor.TextArea.Document.Replace(nOffset, strOldText.Length, strNewText);

                brc = true;
            }

            return brc;
        }

        /// <summary>
        /// The tuple holds start line, start column, end line and end column. They are turned into
        /// document offsets, the span between them is selected, and the caret is placed at the
        /// start and scrolled into view.
        /// </summary>
        public void SetSelection(Tuple<int, int, int, int> selectionTuple)
        {
            int nSelectionStart = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetOffset(selectionTuple.Item1, selectionTuple.Item2);
            int nSelectionEnd = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetOffset(selectionTuple.Item3, selectionTuple.Item4);

            _avalonEditControl.AvalonTextEditor.TextArea.Selection = Selection.Create(_avalonEditControl.AvalonTextEditor.TextArea, nSelectionStart, nSelectionEnd);

            _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = nSelectionStart;
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
        }

        public bool GotoItem(int nLine, int nCol, int nSelStart, int nSelLength)
        {
            bool brc = false;

            // The line number is clamped into the valid range before lookup. Example: 0 becomes 1,
            // and 500 in a 120-line document becomes 120.
            if (nLine < 1)
            {
                nLine = 1;
            }

            if (nLine > _avalonEditControl.AvalonTextEditor.Document.Lines.Count)
            {
                nLine = _avalonEditControl.AvalonTextEditor.Document.Lines.Count;
            }

            var line = _avalonEditControl.AvalonTextEditor.Document.GetLineByNumber(nLine);
            if (line != null)
            {
                _avalonEditControl.AvalonTextEditor.ScrollToLine(nLine);
                // nCol is added to the line start without clamping, so it must not go past the
                // line's text.
                _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = line.Offset + nCol; 

                if (nSelLength > 0)
                {
                    // Example: a line starting at offset 200 with nSelStart 5 and nSelLength 3
                    // selects offsets 204 to 206.
                    _avalonEditControl.AvalonTextEditor.Select(line.Offset + nSelStart - 1, nSelLength);
                }

                _avalonEditControl.AvalonTextEditor.Focus();
                brc = true;
            }

            return brc;
        }
        /// <summary>
        /// Makes only the next FindNext start at the top of the document instead of at the caret.
        /// </summary>
        public void ResetStartPos()
        {
            _bResetStartPos = true;
        }

        /// <summary>
        /// Opens AvalonEdit's built-in search panel by finding, among the focused editor's command
        /// bindings, the routed command named "Replace" or "Find" and executing it against that
        /// editor's text area. Every binding whose command has the chosen name is executed.
        /// </summary>
        public void ShowSearchPanel(bool bReplaceMode)
        {
            foreach (CommandBinding commandBinding in GetFocusedTextEditor().TextArea.CommandBindings)
            {
                if (commandBinding.Command is RoutedUICommand command)
                {
                    if (bReplaceMode)
                    {
                        if (command.Name == "Replace")
                        {
                            command.Execute(null, GetFocusedTextEditor().TextArea);
                        }
                    }
                    else
                    {
                        if (command.Name == "Find")
                        {
                            command.Execute(null, GetFocusedTextEditor().TextArea);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the whole editor text to strFileName as UTF-16 through File.WriteAllText. The
        /// editor's modified flag is not touched here. Any exception is written to the console and
        /// reported as false rather than thrown.
        /// </summary>
        public bool SaveCopyTo(string strFileName)
        {
            bool bRet = true;
            try
            {
                File.WriteAllText(strFileName, _avalonEditControl.AvalonTextEditor.Text, Encoding.Unicode);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                bRet = false;
            }

            return bRet;
        }

        public bool IsModified()
        {
            return _avalonEditControl.AvalonTextEditor.IsModified;
        }

        #region Properties
        /// <summary>
        /// Each header and enabled property below follows the same pattern: it stores the value and
        /// raises PropertyChanged only when the value actually changes, so menu bindings update
        /// without redundant notifications.
        /// </summary>
        public string FindReferencesHeader
        {
            get { return _strFindReferencesHeader; }
            set
            {
                if (_strFindReferencesHeader != value)
                {
                    _strFindReferencesHeader = value;

                    OnPropertyChanged("FindReferencesHeader");
                }
            }
        }

        public bool FindReferencesEnabled
        {
            get { return _bFindReferencesEnabled; }
            set
            {
                if (_bFindReferencesEnabled != value)
                {
                    _bFindReferencesEnabled = value;

                    OnPropertyChanged("FindReferencesEnabled");
                }
            }
        }

        public bool RenameIdentifierEnabled
        {
            get { return _bRenameIdentifierEnabled; }
            set
            {
                if (_bRenameIdentifierEnabled != value)
                {
                    _bRenameIdentifierEnabled = value;

                    OnPropertyChanged("RenameIdentifierEnabled");
                }
            }
        }

        public ICommand FindReferencesCommand
        {
            get
            {
                // The command is created on first access and cached, so bindings always get the
                // same instance. The command parameter is ignored.
                return _findReferencesCommand ?? (_findReferencesCommand = new ActionCommand(param =>
                {
                    FindReferences();

                }));
            }
        }

        /// <summary>
        /// Does nothing until _strFindToken has been set to a non-empty token.
        /// </summary>
        void FindReferences()
        {
            if (!string.IsNullOrEmpty(_strFindToken))
            {
                _avalonEditCallback.FindReferences(_strFindToken);
            }
        }

        public string GoToDefinitionHeader
        {
            get { return _strGoToDefinitionHeader; }
            set
            {
                if (_strGoToDefinitionHeader != value)
                {
                    _strGoToDefinitionHeader = value;

                    OnPropertyChanged("GoToDefinitionHeader");
                }
            }
        }

        public bool GoToDefinitionEnabled
        {
            get { return _bGoToDefinitionEnabled; }
            set
            {
                if (_bGoToDefinitionEnabled != value)
                {
                    _bGoToDefinitionEnabled = value;

                    OnPropertyChanged("GoToDefinitionEnabled");
                }
            }
        }

        public ICommand GoToDefinitionCommand
        {
            get
            {
                return _gotoDefinitionCommand ?? (_gotoDefinitionCommand = new ActionCommand(param =>
                {
                    GoToDefinition();

                }));
            }
        }

        /// <summary>
        /// Opens the file and line of the stored definition target. It needs a token, a file index
        /// and a line other than -1, and a project and configuration. The file path comes from the
        /// project's symbols by index.
        /// </summary>
        void GoToDefinition()
        {
            if (!string.IsNullOrEmpty(_strGoToDefinitionToken) && _nGoToDefinitionFileIndex != -1 && _nGoToDefinitionLine != -1)
            {
                if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
                {
                    return;
                }

                ISymbols symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
                if (symbols != null)
                {
                    string strFile = symbols.GetFile(_nGoToDefinitionFileIndex);
                    if (!string.IsNullOrEmpty(strFile))
                    {
                        // A trailing underscore on the symbol file name is removed before the file
                        // is opened. Example: "main.src_" becomes "main.src".
                        if (strFile.EndsWith("_"))
                        {
                            strFile = strFile.Substring(0, strFile.Length - 1);
                        }

                        _avalonEditCallback.OpenDocumentGotoLine(strFile, _nGoToDefinitionLine, _strGoToDefinitionToken);
                    }
                }
            }
        }

        public string GoToDeclarationHeader
        {
            get { return _strGoToDeclarationHeader; }
            set
            {
                if (_strGoToDeclarationHeader != value)
                {
                    _strGoToDeclarationHeader = value;

                    OnPropertyChanged("GoToDeclarationHeader");
                }
            }
        }

        public bool GoToDeclarationEnabled
        {
            get { return _bGoToDeclarationEnabled; }
            set
            {
                if (_bGoToDeclarationEnabled != value)
                {
                    _bGoToDeclarationEnabled = value;

                    OnPropertyChanged("GoToDeclarationEnabled");
                }
            }
        }

        public string OpenMotionSetupHeader
        {
            get { return _strOpenMotionSetupHeader; }
            set
            {
                if (_strOpenMotionSetupHeader != value)
                {
                    _strOpenMotionSetupHeader = value;

                    OnPropertyChanged("OpenMotionSetupHeader");
                }
            }
        }

        public bool OpenMotionSetupEnabled
        {
            get { return _bOpenMotionSetupEnabled; }
            set
            {
                if (_bOpenMotionSetupEnabled != value)
                {
                    _bOpenMotionSetupEnabled = value;

                    OnPropertyChanged("OpenMotionSetupEnabled");
                }
            }
        }

        public ICommand GoToDeclarationCommand
        {
            get
            {
                return _gotoDeclarationCommand ?? (_gotoDeclarationCommand = new ActionCommand(param =>
                {
                    GoToDeclaration();

                }));
            }
        }

        /// <summary>
        /// Works the same way as GoToDefinition, but reads the declaration token, file index and
        /// line fields.
        /// </summary>
        void GoToDeclaration()
        {
            if (!string.IsNullOrEmpty(_strGoToDeclarationToken) && _nGoToDeclarationFileIndex != -1 && _nGoToDeclarationLine != -1)
            {
                if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
                {
                    return;
                }

                ISymbols symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
                if (symbols != null)
                {
                    string strFile = symbols.GetFile(_nGoToDeclarationFileIndex);
                    if (!string.IsNullOrEmpty(strFile))
                    {
                        if (strFile.EndsWith("_"))
                        {
                            strFile = strFile.Substring(0, strFile.Length - 1);
                        }

                        _avalonEditCallback.OpenDocumentGotoLine(strFile, _nGoToDeclarationLine, _strGoToDeclarationToken);
                    }
                }
            }
        }

        public ICommand OpenMotionSetupCommand
        {
            get
            {
                return _openMotionSetupCommand ?? (_openMotionSetupCommand = new ActionCommand(param =>
                {
                    OpenMotionSetup();

                }));
            }
        }

        /// <summary>
        /// Asks the automation service to open a setup page for the current project and
        /// configuration, passing _strOpenMotionSetupToken and the literal page name "MotionSetup".
        /// It does nothing without a token, a project or a configuration.
        /// </summary>
        void OpenMotionSetup()
        {
            if (!string.IsNullOrEmpty(_strOpenMotionSetupToken))
            {
                if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
                {
                    return;
                }

                ServiceProvider.Get<IAutomationService>().OpenHwSetupPage(new ProjectConfig(_strPrj, _strConfig), _strOpenMotionSetupToken, "MotionSetup");
            }
        }

        public ICommand RenameIdentifierCommand
        {
            get
            {
                return _renameIdentifierCommand ?? (_renameIdentifierCommand = new ActionCommand(param =>
                {
                    RenameIdentifier();

                }));
            }
        }

        /// <summary>
        /// Hands the current token to the callback together with the _bIsTask flag. It does nothing
        /// when no token is set.
        /// </summary>
        void RenameIdentifier()
        {
            if (!string.IsNullOrEmpty(_strFindToken))
            {
                _avalonEditCallback.RenameIdentifier(_strFindToken, _bIsTask);
            }
        }

        public ICommand CutCommand
        {
            get
            {
                return _cutCommand ?? (_cutCommand = new ActionCommand(param =>
                {
                    Cut();

                }));
            }
        }

        /// <summary>
        /// True only when the main editor has a non-empty selection. No change notification is
        /// raised, so bindings see a new value only when they read it again.
        /// </summary>
        public bool CutEnabled
        {
            get
            {
                return _avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty ? false : true;
            }
        }


        public ICommand CopyCommand
        {
            get
            {
                return _copyCommand ?? (_copyCommand = new ActionCommand(param =>
                {
                    Copy();

                }));
            }
        }

        /// <summary>
        /// Uses the same rule as CutEnabled: copying needs a non-empty selection in the main
        /// editor.
        /// </summary>
        public bool CopyEnabled
        {
            get
            {
                return _avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty ? false : true;
            }
        }

        public ICommand PasteCommand
        {
            get
            {
                return _pasteCommand ?? (_pasteCommand = new ActionCommand(param =>
                {
                    Paste();

                }));
            }
        }

        /// <summary>
        /// True when the clipboard holds Unicode or plain text in either of the two formats
        /// checked.
        /// </summary>
        public bool PasteEnabled
        {
            get
            {
                //Workaround: avoid image pasting
                return Clipboard.ContainsText(TextDataFormat.UnicodeText) || Clipboard.ContainsText(TextDataFormat.Text);
            }
        }

        public ICommand OpenDocumentCommand
        {
            get
            {
                return _openDocumentCommand ?? (_openDocumentCommand = new ActionCommand(param =>
                {
                    OpenDocument();

                }));
            }
        }

        /// <summary>
        /// Opens the path that OpenDocumentEnabled last stored. With an empty path nothing happens,
        /// so the enabled check must run first.
        /// </summary>
        public void OpenDocument()
        {
            if (!string.IsNullOrEmpty(_strIncludeDocument))
            {
                _avalonEditCallback.OpenDocument(_strIncludeDocument);
            }
        }

        /// <summary>
        /// This getter has side effects. It reads the caret line, and if that line is an #include
        /// directive it tries to resolve the quoted file name through the callback. It then stores
        /// the resolved path in _strIncludeDocument and sets OpenDocumentMenuText.
        /// </summary>
        public bool OpenDocumentEnabled
        {
            get
            {
                // The menu text is reset on each read so that a file name from an earlier caret
                // line does not remain.
                OpenDocumentMenuText = Properties.Resources.OpenDocumentMenuText;
                var caretLine = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
                var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(caretLine);
                string strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
                // Leading spaces and tabs are removed so that indented directives are recognised.
                // The #include check ignores case.
                strLine = strLine.TrimStart(' ', '\t');
                if (strLine.StartsWith("#include", StringComparison.OrdinalIgnoreCase))
                {
                    int nStartFile = strLine.IndexOf('\"');
                    int nEndFile = strLine.LastIndexOf('\"');
                    if (nStartFile != -1 && nEndFile != -1)
                    {
                        // The file name is the text between the first and last double quote.
                        // Example: #include "motion.h" yields motion.h. A single quote gives the
                        // same index twice, and Math.Max keeps the length at 0, so the name is
                        // empty.
                        string strIncludeFile = strLine.Substring(nStartFile + 1, Math.Max(0, nEndFile - nStartFile - 1));
                        string strIncludePath = string.Empty;
                        if(!_avalonEditCallback.IsIncludeFile(strIncludeFile, ref strIncludePath))
                        {
                            _strIncludeDocument = string.Empty;
                        }
                        else
                        {
                            _strIncludeDocument = strIncludePath;
                            OpenDocumentMenuText = Properties.Resources.OpenDocumentMenuText + " \"" + strIncludeFile + "\"";
                        }
                        // True is returned whenever quotes were found, even if the callback could
                        // not resolve the file. In that case _strIncludeDocument is empty, so
                        // OpenDocument does nothing.
                        return true;
                    }
                    else
                    {
                        _strIncludeDocument = string.Empty;
                        return false;
                    }
                }
                else
                {
                    _strIncludeDocument = string.Empty;
                    return false;
                }
            }
        }

        public string OpenDocumentMenuText
        {
            get
            {
                return _openDocumentMenuText;
            }
            set
            {
                if (_openDocumentMenuText != value)
                {
                    _openDocumentMenuText = value;
                    OnPropertyChanged("OpenDocumentMenuText");
                }
            }
        }

        /// <summary>
        /// Scrolls to a 1-based line and selects strToken within that line only. The search is
        /// case-sensitive, ignores word boundaries and is limited to the line's offset and length.
        /// </summary>
        public void SelectToken(int nLine, string strToken)
        {
            if (nLine < 1 || nLine > GetLineCount())
            {
                return;
            }

            DocumentLine segment = _avalonEditControl.AvalonTextEditor.Document.GetLineByNumber(nLine);
            if(segment != null)
            {
                _avalonEditControl.AvalonTextEditor.ScrollToLine(nLine);

                ISearchResult result = SearchStrategyFactory.Create(strToken ?? "", !true, false, SearchMode.Normal)
                       ?.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, segment.Offset, segment.Length);
                // If the full token is not on the line, the search retries with the part after the
                // last dot, cut off before a colon that follows that dot. Example: "Module.Func:1"
                // has its dot at 6 and colon at 11, giving Substring(7, 4) = "Func". "A.B" gives
                // "B", and a token without a dot gets no retry.
                if (result == null && !string.IsNullOrEmpty(strToken))
                {
                    int nIndex = strToken.LastIndexOf(".", StringComparison.Ordinal);
                    int nIndex2 = strToken.LastIndexOf(":", StringComparison.Ordinal);
                    if (nIndex > -1)
                    {
                        string strToken2 = strToken.Substring(nIndex + 1);
                        if (nIndex2 > 0 && nIndex2 > nIndex)
                        {
                            strToken2 = strToken.Substring(nIndex + 1, nIndex2 - nIndex - 1);
                        }

                        result = SearchStrategyFactory.Create(strToken2 ?? "", !true, false, SearchMode.Normal)
                               ?.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, segment.Offset, segment.Length);
                    }
                }
                // When found, the caret moves to the match start, the match is selected and the
                // editor takes focus. When not found, the view is only scrolled.
                if (result != null)
                {
                    _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = result.Offset;
                    _avalonEditControl.AvalonTextEditor.Select(result.Offset, result.Length);
                    _avalonEditControl.AvalonTextEditor.Focus();
                }
            }
        }

        public bool RefreshIntellisenseEnabled
        {
            get
            {
                // The callback decides this per project, so the value can change without a
                // PropertyChanged notification.
                return _avalonEditCallback.CanRefreshIntellisense(_strPrj);
            }
        }

        public ICommand RefreshIntellisenseCommand
        {
            get
            {
                return _refreshIntellisenseCommand ?? (_refreshIntellisenseCommand = new ActionCommand(param =>
                {
                    // The menu command forces an update of everything, not only defines, and marks
                    // it as manual.
                    RefreshIntellisense(true, false, true);

                }));
            }
        }

        /// <summary>
        /// Passes the current caret line along with the flags so the callback knows where the user
        /// is working.
        /// </summary>
        public void RefreshIntellisense(bool bForceUpdate, bool bUpdateDefinesOnly, bool bManualUpdate)
        {
            var caretLine = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
            _avalonEditCallback.RefreshIntellisense(_strPrj, bForceUpdate, bUpdateDefinesOnly, caretLine, bManualUpdate);
        }

        public void Redraw()
        {
            // The ?. guards only a missing editor reference. The redraw repaints the whole view.
            _avalonEditControl.AvalonTextEditor?.TextArea.TextView.Redraw();
        }

        /// <summary>
        /// Returns a line's text without its line delimiter. Line numbers are 1-based, as
        /// GetLineByNumber expects, and a number above LineCount returns an empty string without
        /// touching the document.
        /// </summary>
        public string GetTextAtLine(int nLine)
        {
            string strTextAtLine = string.Empty;

            
            if (nLine <= _avalonEditControl.AvalonTextEditor.LineCount)
            {
                DocumentLine segment = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(nLine);
                strTextAtLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(segment.Offset, segment.Length);
            }

            return strTextAtLine;
        }

        public int GetLastLine()
        {
            // Returns the zero-based index of the last line. Example: a 10-line document returns
            // 9.
            return _avalonEditControl.AvalonTextEditor.LineCount - 1;
        }

        public string GetText()
        {
            // The read runs through the control's Dispatcher, so callers on other threads block
            // until the UI thread has returned the text.
            return _avalonEditControl.Dispatcher.Invoke(() =>
            {
                return _avalonEditControl.AvalonTextEditor.TextArea.Document.Text;
            });
        }

        public void AddBreakpoint(int nLine, bool bEnabled, bool bIsConditional, bool bIsTrace, int nUniqueID)
        {
            // The breakpoint is located by line with column 0. A second breakpoint on the same
            // line is not prevented, and the line-based lookups below act on the first one found.
            var bp = new Breakpoint { Location = new TextLocation(nLine, 0), Enabled = bEnabled, IsConditional = bIsConditional, IsTrace= bIsTrace, UniqueID = nUniqueID  };
            _listBreakpoints.Add(bp);
        }

        /// <summary>
        /// Returns the line of the breakpoint with the given ID, or -1 when none has that ID.
        /// </summary>
        public int GetLineForBreakpointWithID(int nUniqueID)
        {
            int nLine = -1;

            Breakpoint bp = _listBreakpoints.FirstOrDefault(b => b.UniqueID == nUniqueID);
            if (bp != null)
            {
                nLine = bp.Location.Line;
            }

            return nLine;
        }

        /// <summary>
        /// Attaches breakpoint drawing to both editors, the colorizers and the icon-bar margins,
        /// each given _listBreakpoints. Each pair is created only while both of its fields are
        /// null, so repeated calls do not add transformers or margins twice.
        /// </summary>
        public void InitializeColorizer()
        {
            if (_breakpointColorizer == null && _breakpointColorizer2 == null)
            {
                _breakpointColorizer = new BreakpointColorizer(_avalonEditControl.AvalonTextEditor.TextArea.Document);
                _breakpointColorizer.SetBreakpoints(_listBreakpoints);
                _breakpointColorizer.ColorizeLines = _bAdditionalCodeMarkerForBreakpoints;
                _avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_breakpointColorizer);
                
                _breakpointColorizer2 = new BreakpointColorizer(_avalonEditControl.AvalonTextEditor2.TextArea.Document);
                _breakpointColorizer2.SetBreakpoints(_listBreakpoints);
                _breakpointColorizer2.ColorizeLines = _bAdditionalCodeMarkerForBreakpoints;
                _avalonEditControl.AvalonTextEditor2.TextArea.TextView.LineTransformers.Add(_breakpointColorizer2);
            }

            if (_iconBarMargin == null && _iconBarMargin2 == null)
            {
                _iconBarMargin = new IconBarMargin(_listBreakpoints, _listBookmarks, this);
                // Inserting at index 0 puts the icon bar to the left of any margins already
                // present.
                _avalonEditControl.AvalonTextEditor.TextArea.LeftMargins.Insert(0, _iconBarMargin);

                _iconBarMargin2 = new IconBarMargin(_listBreakpoints, _listBookmarks, this);
                _avalonEditControl.AvalonTextEditor2.TextArea.LeftMargins.Insert(0, _iconBarMargin2);
            }
        }

        /// <summary>
        /// Changes only the first breakpoint on nLine, then redraws just that visual line in both
        /// editors so the marker updates. Lines without a breakpoint are ignored.
        /// </summary>
        public void EnableDisableBreakpoint(int nLine, bool bEnable)
        {
            Breakpoint bp = _listBreakpoints.FirstOrDefault(b => b.Location.Line == nLine);
            if (bp != null)
            {
                bp.Enabled = bEnable;

                var visualLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                this._avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(visualLine, DispatcherPriority.Normal);

                var visualLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                this._avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(visualLine2, DispatcherPriority.Normal);
            }
        }

        public int GetCaretLine()
        {
            // Returns AvalonEdit's 1-based caret line. GetCaretCol returns the caret column on the
            // same 1-based basis.
            return _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
        }

        public int GetCaretCol()
        {
            return _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column;
        }

        public void SetCaret(int nLine, int nCol)
        {
            //According to docu: Column property is offset in characters from the beginning of the line (not from the beginning of the document)
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;
            // The line is set first so that the column applies to the new line.
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = nCol;
            _avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
        }

        /// <summary>
        /// Returns the ID of the first breakpoint on nLine, or 0 when there is none.
        /// GetLineForBreakpointWithID uses -1 as its "not found" value instead.
        /// </summary>
        public int GetBreakpointID(int nLine)
        {
            int nUniqueID = 0;
            Breakpoint bp = _listBreakpoints.FirstOrDefault(b => b.Location.Line == nLine);
            if (bp != null)
            {
                nUniqueID = bp.UniqueID;
            }

            return nUniqueID;
        }

        public void InsertBreakpoint(int nLine, int wBreakpointID)
        {
            // A newly inserted breakpoint is always enabled, unconditional and not a tracepoint.
            // SetBreakpointConditional changes the last two flags later.
            AddBreakpoint(nLine, true, false, false, wBreakpointID);

            var visualLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
            this._avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(visualLine, DispatcherPriority.Normal);

            var visualLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
            this._avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(visualLine2, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Removes only the first breakpoint on nLine and redraws that line in both editors. With
        /// no breakpoint on the line, nothing changes.
        /// </summary>
        public void RemoveBreakpoint(int nLine)
        {
            Breakpoint bp = _listBreakpoints.FirstOrDefault(b => b.Location.Line == nLine);
            if (bp != null)
            {
               _listBreakpoints.Remove(bp);

                var visualLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                this._avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(visualLine, DispatcherPriority.Normal);

                var visualLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                this._avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(visualLine2, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Sets both flags on the first breakpoint at nLine, so clearing one flag needs the other
        /// flag passed again.
        /// </summary>
        public void SetBreakpointConditional(int nLine, bool bSetConditional, bool bSetTracePoint)
        {
            Breakpoint bp = _listBreakpoints.FirstOrDefault(b => b.Location.Line == nLine);
            if (bp != null)
            {
                bp.IsConditional = bSetConditional;
                bp.IsTrace = bSetTracePoint;

                var visualLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
                this._avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(visualLine, DispatcherPriority.Normal);

                var visualLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
                this._avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(visualLine2, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Clears every breakpoint and redraws both whole views, because the affected lines are no
        /// longer known once the list is empty.
        /// </summary>
        public void RemoveAllBreakpoints()
        {
            _listBreakpoints.Clear();

            this._avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
            this._avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
        }

        /// <summary>
        /// Applies the same enabled state to every breakpoint, then redraws both whole views rather
        /// than individual lines.
        /// </summary>
        public void EnableAllBreakpoints(bool bEnable)
        {
            foreach (Breakpoint bp in _listBreakpoints)
            {
                bp.Enabled = bEnable;
            }

            this._avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw();
            this._avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw();
        }
        #endregion Properties
    }
}
