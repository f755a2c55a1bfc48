/*
 * Exposes find and replace, selection, navigation, context-menu commands and breakpoint markers
 * for the AvalonEdit editors held by _avalonEditControl. Most methods act only on the first view,
 * AvalonTextEditor. ShowSearchPanel uses the focused editor, and the breakpoint colorizers and
 * icon margins are attached to both views and share one breakpoint list and one bookmark list.
 * Each search builds a fresh ISearchStrategy, and hits are reported as strings of the form
 * "line<°1>column<°2>line text<°3>length". FindNext starts from the caret unless ResetStartPos has
 * been called before it. The menu properties raise PropertyChanged only when their value changes,
 * and the menu commands act on tokens, file indexes and project and config names that the view
 * model holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using ICSharpCode.AvalonEdit.Search;
using Solnolia.Controls.Properties;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Symbols;
using Solnolia.Common.Workspace;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.WPF;
using ICSharpCode.AvalonEdit.Document;

namespace Solnolia.Controls.AvalonEdit.ViewModels
{
	/// <summary>
	///  Dieses ViewModel bietet alle Möglichkeiten AvalonEdit anzusprechen. Die Unterscheidung des aktiven Editors
	///  aufgrund der Split-View findet hier statt um die C++ Seite nicht mit der Unterscheidung von View 1 und 2
	///  zu belasten
	/// </summary>
	public partial class AvalonEditViewModel : INotifyPropertyChanged
	{
		/// <summary>
		///  Alle Ergebnisse der Regex ersetzen und den Text der Zeilen zurückgeben, damit diese in der Include Datei
		///  aktualisiert werden können
		/// </summary>
		public List<string> ReplaceAll(string searchPattern, string strReplace, bool bMatchCase, bool bWholeWords, bool bUseRegEx)
		{
			// Collects one entry per replacement, in document order; it stays empty when nothing
			// matches.
			List<string> listLinesChanged = new List<string>();
			int nStartPos = 0;
			// A null pattern becomes an empty one, and the strategy takes an ignore-case flag,
			// which is why bMatchCase is negated.
			ISearchStrategy strategy = SearchStrategyFactory.Create(searchPattern ?? "", !bMatchCase, bWholeWords, bUseRegEx ? SearchMode.RegEx : SearchMode.Normal);
			bool bDone = false;
			// Each pass searches from nStartPos onward and replaces one match; the loop ends on
			// the first pass that finds nothing, so the search never wraps to the start.
			while (!bDone)
			{
				var result = strategy?.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, nStartPos, _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength);
				if (result != null)
				{
					// The matched text is run through Regex.Replace again so that group references
					// in strReplace, such as $1, expand against that match; the pattern then sees
					// only the matched substring, so anchors such as ^ refer to its start.
					if (bUseRegEx)
					{
						// replace with C# regular expression
						string strOldText = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(result.Offset, result.Length);
						var strNewText = System.Text.RegularExpressions.Regex.Replace(strOldText,
							searchPattern ?? "", strReplace, bMatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
						_avalonEditControl.AvalonTextEditor.TextArea.Document.Replace(result.Offset, result.Length, strNewText);
						// The next search starts after the inserted text, so replacement text is
						// never searched again, and a zero-length match moves on one more
						// character so the loop cannot stall: a match at offset 10 of length 3
						// replaced by 4 characters continues at 14, and an empty match at 10
						// replaced by "" continues at 11.
						nStartPos = result.Offset + strNewText.Length + (result.Length == 0 ? 1 : 0);

						// The line is read after the replacement, so the reported text is the
						// changed line.
						var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(result.Offset);
						var strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
						// Fields are the 1-based line number, the match's 0-based offset within
						// its line, the whole new line text, and the length of the inserted text.
						listLinesChanged.Add($"{line.LineNumber}<°1>{result.Offset - line.Offset}<°2>{strLine}<°3>{strNewText.Length}");
					}
					else // normal
					{
						// Normal mode inserts strReplace literally, with no group expansion.
						_avalonEditControl.AvalonTextEditor.TextArea.Document.Replace(result.Offset, result.Length, strReplace);
						nStartPos = result.Offset + strReplace.Length + (result.Length == 0 ? 1 : 0);

						var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(result.Offset);
						var strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
						listLinesChanged.Add($"{line.LineNumber}<°1>{result.Offset - line.Offset}<°2>{strLine}<°3>{strReplace.Length}");
					}
				}
				else
				{
					bDone = true;
				}
			}

			return listLinesChanged;
		}

		/// <summary>
		/// Selects and scrolls to the next match and returns it in the same
		/// "&lt;°1&gt;"/"&lt;°2&gt;"/"&lt;°3&gt;" format with the match length, or returns null
		/// when nothing follows the start position.
		/// </summary>
		public string FindNext(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx)
		{
			string strResult = null;

			// After ResetStartPos the search runs from offset 0 once; otherwise it runs from the
			// caret.
			int nStartPos = _bResetStartPos ? 0 : _avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset;

			// wenn man auf Enter drückt, dann würde er den gleichen ersten Treffer finden, also wird der Cursor
			// um eins nach rechts geschoben in dem Moment wo man drückt
			if (!_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty)
				nStartPos++;

			// The reset is one-shot, so later calls continue from the caret again.
			_bResetStartPos = false;

			ISearchStrategy strategy = SearchStrategyFactory.Create(searchPattern ?? "", !bMatchCase, bWholeWords, bUseRegEx ? SearchMode.RegEx : SearchMode.Normal);
			// No wrap-around: a match that lies only before nStartPos is not found, and null is
			// returned.
			var result = strategy?.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, nStartPos, _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength);
			if (result != null)
			{
				var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByOffset(result.Offset);
				var strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
				strResult = $"{line.LineNumber}<°1>{result.Offset - line.Offset}<°2>{strLine}<°3>{result.Length}";

				// select word and bring caret into view
				_avalonEditControl.AvalonTextEditor.Select(result.Offset, result.Length);
				// The caret is put on the match start, so the next call sees a non-empty selection
				// and searches from one past it: a match at 20 of length 5 leaves the caret at 20,
				// and the next search starts at 21, which lets overlapping matches be found.
				_avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = result.Offset;
				_avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
			}

			return strResult;
		}

		/// <summary>
		/// Returns the selected text with AvalonEdit's 1-based start and end line and column, or an
		/// empty string with all four numbers -1 when nothing is selected.
		/// </summary>
		public Tuple<string, int, int, int, int> GetSelectedText()
		{
			if (_avalonEditControl.AvalonTextEditor.SelectionLength > 0)
			{
				Selection sel = _avalonEditControl.AvalonTextEditor.TextArea.Selection;

				if (sel != null)
				{
					int nStartLine = sel.StartPosition.Line;
					int nStartCol = sel.StartPosition.Column;
					int nEndLine = sel.EndPosition.Line;
					int nEndCol = sel.EndPosition.Column;

					return new Tuple<string, int, int, int, int>(_avalonEditControl.AvalonTextEditor.SelectedText, nStartLine, nStartCol, nEndLine, nEndCol);
				}
			}

			return new Tuple<string, int, int, int, int>(String.Empty, -1, -1, -1, -1);
		}

		/// <summary>
		/// Returns false and changes nothing when the selection is empty.
		/// </summary>
		public bool ReplaceSelection(string strReplace)
		{
			bool bResult = false;

			if (_avalonEditControl.AvalonTextEditor.SelectionLength > 0)
			{
				// Selection muss auf jeden Fall nach Community-Hotfix im Aufruf erhalten bleiben
				_avalonEditControl.AvalonTextEditor.TextArea.Selection.ReplaceSelectionWithText(strReplace);
				bResult = true;
			}

			return bResult;
		}

		/// <summary>
		/// Applies Regex.Replace to the selected text only, replacing every match inside it; a null
		/// strFind becomes an empty pattern, which matches at every position, so "ab" with
		/// replacement "-" becomes "-a-b-".
		/// </summary>
		public bool ReplaceSelectionRegex(string strReplace, string strFind, bool bMatchCase)
		{
			bool bResult = false;

			if (_avalonEditControl.AvalonTextEditor.SelectionLength > 0)
			{
				// replace with C# regular expression
				string strOldText = _avalonEditControl.AvalonTextEditor.SelectedText;
				var strReplacedText = System.Text.RegularExpressions.Regex.Replace(strOldText,
					strFind ?? "", strReplace, bMatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);

				// Selection muss auf jeden Fall nach Community-Hotfix im Aufruf erhalten bleiben
				_avalonEditControl.AvalonTextEditor.TextArea.Selection.ReplaceSelectionWithText(strReplacedText);

				bResult = true;
			}

			return bResult;
		}

		public bool ReplaceTextPart(int nLine, int nCol, string strOldText, string strNewText)
		{
			bool bResult = false;

			// Converts the 1-based line and column to a document offset.
			int nOffset = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetOffset(nLine, nCol);
			// Offsets at or past the end of the text are rejected, so an insert at the very end
			// returns false.
			if (nOffset >= 0 && nOffset < _avalonEditControl.AvalonTextEditor.TextArea.Document.TextLength)
			{
				// Only the length of strOldText is used: that many characters are replaced, and
				// their content is not compared with strOldText.
				_avalonEditControl.AvalonTextEditor.TextArea.Document.Replace(nOffset, strOldText.Length, strNewText);
				bResult = true;
			}

			return bResult;
		}

		/// <summary>
		/// The tuple holds start line, start column, end line and end column; the caret goes to the
		/// start and is scrolled into view.
		/// </summary>
		public void SetSelection(Tuple<int, int, int, int> selectionTuple)
		{
			int startOffset = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetOffset(selectionTuple.Item1, selectionTuple.Item2);
			int endOffset = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetOffset(selectionTuple.Item3, selectionTuple.Item4);

			_avalonEditControl.AvalonTextEditor.TextArea.Selection = Selection.Create(_avalonEditControl.AvalonTextEditor.TextArea, startOffset, endOffset);
			_avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = startOffset;
			_avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
		}

		/// <summary>
		///  Springt zur gewünschten Zeile und Spalte. Ist selLength größer NULL, so wird das entsprechende Token maximal markiert. Das
		///  Token ist voll sichtbar, wenn es vor der markierten Spalte beginnt, und im sichtbaren Editorbereich wäre, siehe Bug 258817
		/// </summary>
		/// <param name="nSelStart">Selection Position auf der Zeile</param>
		/// <param name="nSelLength">Anzahl der Zeichen die Markiert werden sollen</param>
		/// <returns>Erfolgreich angesprungen</returns>
		public bool GotoItem(int nLine, int nCol, int nSelStart, int nSelLength)
		{
			bool bResult = false;
			// The line is clamped into 1..Lines.Count: 0 becomes 1, and 500 in a 120-line document
			// becomes 120.
			if (nLine < 1)
			{
				nLine = 1;
			}

			if (nLine > _avalonEditControl.AvalonTextEditor.Document.Lines.Count)
			{
				nLine = _avalonEditControl.AvalonTextEditor.Document.Lines.Count;
			}

			var aeditorDocumentLine = _avalonEditControl.AvalonTextEditor.Document.GetLineByNumber(nLine);
			if (aeditorDocumentLine != null)
			{
				_avalonEditControl.AvalonTextEditor.ScrollToLine(nLine);
				// nCol is added to the line's offset as a 0-based distance and is not clamped to
				// the line length.
				_avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = aeditorDocumentLine.Offset + nCol;

				// mark position in code
				if (nSelLength > 0)
				{
					// nSelStart is 1-based: with the line at offset 100, nSelStart 5 and
					// nSelLength 3, characters 104 to 106 are selected.
					_avalonEditControl.AvalonTextEditor.Select(aeditorDocumentLine.Offset + nSelStart - 1, nSelLength);
				}

				_avalonEditControl.AvalonTextEditor.Focus();
				bResult = true;
			}

			return bResult;
		}

		public void ResetStartPos()
		{
			// Makes the next FindNext search from the document start.
			_bResetStartPos = true;
		}

		public void ShowSearchPanel(bool bReplaceMode)
		{
			// Every routed UI command bound on the focused editor's text area whose name is
			// "Replace" (replace mode) or "Find" (otherwise) is executed on that text area.
			foreach (CommandBinding binding in GetFocusedTextEditor().TextArea.CommandBindings)
			{
				var cmd = binding.Command as RoutedUICommand;
				if (cmd != null)
				{
					if (bReplaceMode)
					{
						if (cmd.Name == "Replace")
							cmd.Execute(null, GetFocusedTextEditor().TextArea); // wenn der Panel schon offen ist gibt es sonst einen Fehlerdialog
					}
					else if (cmd.Name == "Find")
					{
						cmd.Execute(null, GetFocusedTextEditor().TextArea); // wenn der Panel schon offen ist gibt es sonst einen Fehlerdialog
					}
				}
			}
		}

		/// <summary>
		///  Ein weiterer Save Vorgang an einem anderen ausgewählten Ziel
		/// </summary>
		public bool SaveCopyTo(string strFileName)
		{
			// Writes the whole text as UTF-16 without changing the editor's modified state; any
			// exception is printed to the console and yields false.
			bool bResult = true;
			try
			{
				File.WriteAllText(strFileName, _avalonEditControl.AvalonTextEditor.Text, Encoding.Unicode);
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				bResult = false;
			}

			return bResult;
		}

		public bool IsModified()
		{
			return _avalonEditControl.AvalonTextEditor.IsModified;
		}

		#region INotifyPropertyChanged members

		/// <summary>
		/// The header and enabled properties below raise PropertyChanged only when the new value
		/// differs from the stored one.
		/// </summary>
		public string FindReferencesHeader
		{
			get => _strFindReferencesHeader;
			set
			{
				if (_strFindReferencesHeader != value)
				{
					_strFindReferencesHeader = value;
					OnPropertyChanged(nameof(FindReferencesHeader));
				}
			}
		}
		public bool FindReferencesEnabled
		{
			get => _bFindReferencesEnabled;
			set
			{
				if (_bFindReferencesEnabled != value)
				{
					_bFindReferencesEnabled = value;
					OnPropertyChanged(nameof(FindReferencesEnabled));
				}
			}
		}
		public bool RenameIdentifierEnabled
		{
			get => _bRenameIdentifierEnabled;
			set
			{
				if (_bRenameIdentifierEnabled != value)
				{
					_bRenameIdentifierEnabled = value;
					OnPropertyChanged(nameof(RenameIdentifierEnabled));
				}
			}
		}
		/// <summary>
		/// Each command is created on first access and cached; its parameter is ignored.
		/// </summary>
		public ICommand FindReferencesCommand => _findReferencesCommand ?? (_findReferencesCommand = new ActionCommand(
			(param) =>
			{
				FindReferences();
			}));
		private void FindReferences()
		{
			// Nothing happens while no find token is set.
			if (!string.IsNullOrEmpty(_strFindToken))
				_avalonEditCallback.FindReferences(_strFindToken);
		}

		public string GoToDefinitionHeader
		{
			get => _strGoToDefinitionHeader;
			set
			{
				if (_strGoToDefinitionHeader != value)
				{
					_strGoToDefinitionHeader = value;
					OnPropertyChanged(nameof(GoToDefinitionHeader));
				}
			}
		}
		public bool GoToDefinitionEnabled
		{
			get => _bGoToDefinitionEnabled;
			set
			{
				if (_bGoToDefinitionEnabled != value)
				{
					_bGoToDefinitionEnabled = value;
					OnPropertyChanged(nameof(GoToDefinitionEnabled));
				}
			}
		}

		public ICommand GoToDefinitionCommand => _gotoDefinitionCommand ?? (_gotoDefinitionCommand = new ActionCommand(
			(param) =>
			{
				GoToDefinition();
			}));

		private void GoToDefinition()
		{
			// Requires a token, a file index and a line other than -1, and a project and config
			// name; if any is missing the command does nothing.
			if (!string.IsNullOrEmpty(_strGoToDefinitionToken) && _nGoToDefinitionFileIndex != -1 && _nGoToDefinitionLine != -1)
			{
				if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
				{
					return;
				}

				// The declaring file is looked up by index in the symbols for the current project
				// and config; a null symbol set or an empty file name ends the command silently.
				var symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
				if (symbols != null)
				{
					string strIncludeFile = symbols.GetFile(_nGoToDefinitionFileIndex);
					if (!string.IsNullOrEmpty(strIncludeFile))
					{
						// Remove "_" at the end of the string when included file is a task .pc file, see Bug 251555
						if (strIncludeFile.EndsWith("_"))
						{
							// A trailing underscore is dropped before opening, so "unit.pc_" opens
							// "unit.pc".
							strIncludeFile = strIncludeFile.Substring(0, strIncludeFile.Length - 1);
						}
						_avalonEditCallback.OpenDocumentGotoLine(strIncludeFile, _nGoToDefinitionLine, _strGoToDefinitionToken);
					}
				}
			}
		}

		public string GoToDeclarationHeader
		{
			get => _strGoToDeclarationHeader;
			set
			{
				if (_strGoToDeclarationHeader != value)
				{
					_strGoToDeclarationHeader = value;
					OnPropertyChanged(nameof(GoToDeclarationHeader));
				}
			}
		}

		public bool GoToDeclarationEnabled
		{
			get => _bGoToDeclarationEnabled;
			set
			{
				if (_bGoToDeclarationEnabled != value)
				{
					_bGoToDeclarationEnabled = value;
					OnPropertyChanged(nameof(GoToDeclarationEnabled));
				}
			}
		}

		public string OpenMotionSetupHeader
		{
			get => _strOpenMotionSetupHeader;
			set
			{
				if (_strOpenMotionSetupHeader != value)
				{
					_strOpenMotionSetupHeader = value;
					OnPropertyChanged(nameof(OpenMotionSetupHeader));
				}
			}
		}

		public bool OpenMotionSetupEnabled
		{
			get => _bOpenMotionSetupEnabled;
			set
			{
				if (_bOpenMotionSetupEnabled != value)
				{
					_bOpenMotionSetupEnabled = value;
					OnPropertyChanged(nameof(OpenMotionSetupEnabled));
				}
			}
		}

		public ICommand GoToDeclarationCommand => _gotoDeclarationCommand ?? (_gotoDeclarationCommand = new ActionCommand(
			(param) =>
			{
				GoToDeclaration();
			}));

		/// <summary>
		/// Same steps as GoToDefinition, driven by the declaration token, file index and line.
		/// </summary>
		private void GoToDeclaration()
		{
			if (!string.IsNullOrEmpty(_strGoToDeclarationToken) && _nGoToDeclarationFileIndex != -1 && _nGoToDeclarationLine != -1)
			{
				if (string.IsNullOrEmpty(_strPrj) || string.IsNullOrEmpty(_strConfig))
				{
					return;
				}

				var symbols = ServiceProvider.Get<ISymbolService>().ProjectSymbols(new ProjectConfig(_strPrj, _strConfig));
				if (symbols != null)
				{
					string strIncludeFile = symbols.GetFile(_nGoToDeclarationFileIndex);
					if (!string.IsNullOrEmpty(strIncludeFile))
					{
						// Remove "_" at the end of the string when included file is a task .pc file, see Bug 251555
						if (strIncludeFile.EndsWith("_"))
						{
							strIncludeFile = strIncludeFile.Substring(0, strIncludeFile.Length - 1);
						}
						_avalonEditCallback.OpenDocumentGotoLine(strIncludeFile, _nGoToDeclarationLine, _strGoToDeclarationToken);
					}
				}
			}
		}

		public ICommand OpenMotionSetupCommand => _openMotionSetupCommand ?? (_openMotionSetupCommand = new ActionCommand(
			(param) =>
			{
				OpenMotionSetup();
			}));

		/// <summary>
		/// Asks the automation service to open the "MotionSetup" hardware page for the token, but
		/// only when the token, project and config are all set.
		/// </summary>
		private void OpenMotionSetup()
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

		public ICommand RenameIdentifierCommand => _renameIdentifierCommand ?? (_renameIdentifierCommand = new ActionCommand(
			(param) =>
			{
				RenameIdentifier();
			}));
		/// <summary>
		/// Passes _bIsTask along with the token, so the callback can treat task files differently.
		/// </summary>
		private void RenameIdentifier()
		{
			if (!string.IsNullOrEmpty(_strFindToken))
				_avalonEditCallback.RenameIdentifier(_strFindToken, _bIsTask);
		}

		public ICommand CutCommand => _cutCommand ?? (_cutCommand = new ActionCommand(
			(param) =>
			{
				Cut();
			}));
		/// <summary>
		/// Cut and Copy are enabled only while the first editor has a non-empty selection.
		/// </summary>
		public bool CutEnabled => !_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty;

		public ICommand CopyCommand => _copyCommand ?? (_copyCommand = new ActionCommand(
			(param) =>
			{
				Copy();
			}));
		public bool CopyEnabled => !(_avalonEditControl.AvalonTextEditor.TextArea.Selection.IsEmpty);

		public ICommand PasteCommand => _pasteCommand ?? (_pasteCommand = new ActionCommand(
			(param) =>
			{
				Paste();
			}));
		/// <summary>
		/// Paste is enabled when the clipboard holds Unicode or plain text.
		/// </summary>
		public bool PasteEnabled => (Clipboard.ContainsText(TextDataFormat.UnicodeText) || Clipboard.ContainsText(TextDataFormat.Text));

		public ICommand OpenDocumentCommand => _openDocumentCommand ?? (_openDocumentCommand = new ActionCommand(
			(param) =>
			{
				OpenDocument();
			}));

		/// <summary>
		/// Uses the path cached by the OpenDocumentEnabled getter, so that getter must be read
		/// first; an empty path makes this a no-op.
		/// </summary>
		public void OpenDocument()
		{
			if (!string.IsNullOrEmpty(_strIncludeDocument))
				_avalonEditCallback.OpenDocument(_strIncludeDocument);
		}

		public bool OpenDocumentEnabled
		{
			// The getter has side effects: it resets the menu text and rewrites
			// _strIncludeDocument each time it is read.
			get
			{
				OpenDocumentMenuText = Resources.OpenDocumentMenuText;

				// Prüfen ob die aktuelle Zeile mit #Include anfängt wenn ja dann include File activieren und im Kontextmenü auch den Pfad anzeigen
				var nLine = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
				var line = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(nLine);
				var strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(line.Offset, line.Length);
				// Only spaces and tabs are trimmed, and the keyword test ignores case.
				strLine = strLine.TrimStart(new[] { ' ', '\t' });
				if (!strLine.StartsWith("#include", StringComparison.OrdinalIgnoreCase))
				{
					_strIncludeDocument = string.Empty;
					return false;
				}

				// The name lies between the first and last double quote, so at least two quotes
				// are needed: `#include "motion.h"` yields motion.h, while `#include "a" "b"`
				// yields `a" "b`.
				var nPosBeg = strLine.IndexOf('"');
				var nPosEnd = strLine.LastIndexOf('"');
				if (nPosBeg == -1 || nPosEnd == -1 || nPosEnd == nPosBeg)
				{
					_strIncludeDocument = string.Empty;
					return false;
				}

				var strInclude = strLine.Substring(nPosBeg + 1, nPosEnd - nPosBeg - 1);
				string strDocumentFullPath = string.Empty;
				// The callback resolves the name to a full path through the ref argument.
				if (!_avalonEditCallback.IsIncludeFile(strInclude, ref strDocumentFullPath))
				{
					_strIncludeDocument = string.Empty;
					// An #include line whose file the callback does not resolve still enables the
					// item, but with no path and the plain menu text.
					return true;
				}

				_strIncludeDocument = strDocumentFullPath;
				// The menu text gets the quoted include name appended, for example `Open
				// "motion.h"`.
				OpenDocumentMenuText = Resources.OpenDocumentMenuText + " \"" + strInclude + "\"";
				return true;
			}
		}

		public string OpenDocumentMenuText
		{
			get => _openDocumentMenuText;
			set
			{
				if (_openDocumentMenuText != value)
				{
					_openDocumentMenuText = value;
					OnPropertyChanged(nameof(OpenDocumentMenuText));
				}
			}
		}

		/// <summary>
		/// Token der Intellisense Error Liste an Zeile selektieren, siehe PM-22
		/// </summary>
		public void SelectToken(int nLine, string strToken)
		{
			// Lines outside 1..GetLineCount() are ignored.
			if (nLine < 1 || nLine > GetLineCount())
			{
				return;
			}

			var aeditorDocumentLine = _avalonEditControl.AvalonTextEditor.Document.GetLineByNumber(nLine);
			if (aeditorDocumentLine != null)
			{
				_avalonEditControl.AvalonTextEditor.ScrollToLine(nLine);
				// The search is case-insensitive and limited to that single line's range.
				var result = SearchStrategyFactory.Create(strToken ?? "", true, false, SearchMode.Normal)?.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, aeditorDocumentLine.Offset, aeditorDocumentLine.Length);
				if (result == null && !string.IsNullOrEmpty(strToken))
				{
					// Versuch noch einmal irgendwo in der Zeile das Token zu selektieren wenn nicht mehr am Anfang der Zeile, Membername nach Punkt oder Doppelpunkt suchen
					int nPosDotLast = strToken.LastIndexOf(".", StringComparison.Ordinal);
					int nPosTwoCommaLast = strToken.LastIndexOf(":", StringComparison.Ordinal);

					if (nPosDotLast > -1)
					{
						var strMemberName = strToken.Substring(nPosDotLast + 1);
						if (nPosTwoCommaLast > 0 && nPosTwoCommaLast > nPosDotLast)
						{
							strMemberName = strToken.Substring(nPosDotLast + 1, nPosTwoCommaLast - nPosDotLast - 1);
						}

						result = SearchStrategyFactory.Create(strMemberName ?? "", true, false, SearchMode.Normal)?.FindNext(_avalonEditControl.AvalonTextEditor.TextArea.Document, aeditorDocumentLine.Offset, aeditorDocumentLine.Length);
					}
				}

				if (result != null)
				{
					// The selection and focus change only when one of the two searches found the
					// token.
					_avalonEditControl.AvalonTextEditor.TextArea.Caret.Offset = result.Offset;
					_avalonEditControl.AvalonTextEditor.Select(result.Offset, result.Length);
					_avalonEditControl.AvalonTextEditor.Focus();
				}
			}
		}

		public bool RefreshIntellisenseEnabled => _avalonEditCallback.CanRefreshIntellisense(_strPrj);

		public ICommand RefreshIntellisenseCommand => _refreshIntellisenseCommand ?? (_refreshIntellisenseCommand = new ActionCommand(
			(param) =>
			{
				// The menu command asks for a forced, full, manual refresh.
				RefreshIntellisense(true, false, true);
			}));
		public void RefreshIntellisense(bool bForceUpdate = false, bool bUpdateDefinesOnly = false, bool bManualUpdate = false)
		{
			// The caret line of the first editor is passed along with the project name.
			int nActiveLine = _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
			_avalonEditCallback.RefreshIntellisense(_strPrj, bForceUpdate, bUpdateDefinesOnly, nActiveLine, bManualUpdate);
		}

		public void Redraw()
		{
			// The null-conditional skips the redraw when the first editor is null.
			_avalonEditControl.AvalonTextEditor?.TextArea.TextView.Redraw();
		}

		public string GetTextAtLine(int nLine)
		{
			var strLine = string.Empty;
			// Lines past LineCount yield an empty string.
			if (nLine <= _avalonEditControl.AvalonTextEditor.LineCount)
			{
				var documentLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetLineByNumber(nLine);
				strLine = _avalonEditControl.AvalonTextEditor.TextArea.Document.GetText(documentLine.Offset, documentLine.Length);
			}

			return strLine;
		}

		public int GetLastLine()
		{
			// Returns LineCount minus one, so a 120-line document gives 119.
			return _avalonEditControl.AvalonTextEditor.LineCount - 1;
		}

		public string GetText()
		{
			// Dispatcher.Invoke runs the read on the control's thread and blocks the caller until
			// it returns, so callers on other threads can use it.
			return _avalonEditControl.Dispatcher.Invoke(() =>
			{
				return _avalonEditControl.AvalonTextEditor.TextArea.Document.Text;
			});
		}

		public void AddBreakpoint(int nLine, bool bEnabled, bool bIsConditional, bool bIsTrace, int nUniqueID)
		{
			// The location uses column 0; the breakpoint is appended without a duplicate check to
			// the list that both views' colorizers and margins read.
			var breakpoint = new Breakpoint
			{
				Location = new TextLocation(nLine, 0),
				Enabled = bEnabled,
				IsConditional = bIsConditional,
				IsTrace = bIsTrace,
				UniqueID = nUniqueID
			};
			_listBreakpoints.Add(breakpoint);
		}

		public int GetLineForBreakpointWithID(int nUniqueID)
		{
			// Returns the line of the first breakpoint with the ID, or -1 when none matches.
			int nLine = -1;

			var bp = _listBreakpoints.FirstOrDefault(b => b.UniqueID == nUniqueID);
			if (bp != null)
			{
				nLine = bp.Location.Line;
			}
			return nLine;
		}

		public void InitializeColorizer()
		{
			// Runs only while both colorizers are null, so repeat calls add no second set; each
			// view gets its own colorizer built on its own document.
			if (_breakpointColorizer == null && _breakpointColorizer2 == null)
			{
				// BreakpointColorizer zur TextEditor TextView hinzufügen So dass die Kreise als Marker im Hintergrund angezeigt werden können
				_breakpointColorizer = new BreakpointColorizer(_avalonEditControl.AvalonTextEditor.TextArea.Document);
				_breakpointColorizer.SetBreakpoints(_listBreakpoints);
				_breakpointColorizer.ColorizeLines = _bAdditionalCodeMarkerForBreakpoints;
				_avalonEditControl.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(_breakpointColorizer);

				// BreakpointColorizer zur zweiten TextEditor TextView hinzufügen So dass die Kreise als Marker im Hintergrund angezeigt werden können
				_breakpointColorizer2 = new BreakpointColorizer(_avalonEditControl.AvalonTextEditor2.TextArea.Document);
				_breakpointColorizer2.SetBreakpoints(_listBreakpoints);
				_breakpointColorizer2.ColorizeLines = _bAdditionalCodeMarkerForBreakpoints;
				_avalonEditControl.AvalonTextEditor2.TextArea.TextView.LineTransformers.Add(_breakpointColorizer2);
			}

			if (_iconBarMargin == null && _iconBarMargin2 == null)
			{
				// IconBarMargin mit den Marker für Haltepunkte und Lesezeichen hinzufügen
				_iconBarMargin = new IconBarMargin(_listBreakpoints, _listBookmarks, this);
				// The icon margins are inserted at index 0, so they come first among the left
				// margins, and both share the breakpoint and bookmark lists.
				_avalonEditControl.AvalonTextEditor.TextArea.LeftMargins.Insert(0, _iconBarMargin);

				// IconBarMargin2 mit den Marker für Haltepunkte und Lesezeichen hinzufügen
				_iconBarMargin2 = new IconBarMargin(_listBreakpoints, _listBookmarks, this);
				_avalonEditControl.AvalonTextEditor2.TextArea.LeftMargins.Insert(0, _iconBarMargin2);
			}
		}


		public void EnableDisableBreakpoint(int nLine, bool bEnable)
		{
			// Only the first breakpoint on the line is changed, and that line is redrawn in both
			// views.
			var bp = _listBreakpoints.FirstOrDefault(b => b.Location.Line == nLine);
			if (bp != null)
			{
				bp.Enabled = bEnable;

				// Im ersten AvalonEditor
				var visualLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
				_avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(visualLine);

				// Im zweiten AvalonEditor
				var visualLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
				_avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(visualLine2);
			}
		}

		public int GetCaretLine()
		{
			return _avalonEditControl.AvalonTextEditor.TextArea.Caret.Line;
		}

		public int GetCaretCol()
		{
			return _avalonEditControl.AvalonTextEditor.TextArea.Caret.Column;
		}

		public void SetCaret(int nLine, int nCol)
		{
			// Line is set before column and the caret is then scrolled into view.
			_avalonEditControl.AvalonTextEditor.TextArea.Caret.Line = nLine;
			_avalonEditControl.AvalonTextEditor.TextArea.Caret.Column = nCol;
			_avalonEditControl.AvalonTextEditor.TextArea.Caret.BringCaretToView();
		}

		public int GetBreakpointID(int nLine)
		{
			// Returns 0 when no breakpoint is on the line, while GetLineForBreakpointWithID uses
			// -1 for its empty case.
			int nID = 0;

			var bp = _listBreakpoints.FirstOrDefault(b => b.Location.Line == nLine);
			if(bp != null)
			{
				nID = bp.UniqueID;
			}

			return nID;
		}

		public void InsertBreakpoint(int nLine, int wBreakpointID)
		{
			// Adds an enabled, unconditional, non-trace breakpoint, then redraws that line in both
			// views so the marker shows at once.
			AddBreakpoint(nLine, true, false, false, wBreakpointID);

			// Im ersten AvalonEditor
			var visualLine = _avalonEditControl.AvalonTextEditor.TextArea.TextView.GetVisualLine(nLine);
			_avalonEditControl.AvalonTextEditor.TextArea.TextView.Redraw(visualLine);

			// Im zweiten AvalonEditor
			var visualLine2 = _avalonEditControl.AvalonTextEditor2.TextArea.TextView.GetVisualLine(nLine);
			_avalonEditControl.AvalonTextEditor2.TextArea.TextView.Redraw(visualLine2);
		}

		#endregion
	}
}
