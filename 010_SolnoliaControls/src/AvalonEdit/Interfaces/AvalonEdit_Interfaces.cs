/*
 * Declares three COM-visible dual interfaces for an embedded editor view. IAvalonEditClient
 * exposes the view's operations: connecting and disconnecting, sizing, loading and saving
 * documents, searching and replacing, caret and selection control, breakpoints, bookmarks and
 * editing commands. IAvalonEditCallback gathers the requests and notifications the editor sends
 * outward, such as menu state, symbol lookups, include-file resolution, debugger commands, and
 * caret or line changes. An IUndefinedCodeMapClient is handed in through ConnectToAvalonEditView.
 * Because the interfaces are dual, members are reached both by IDispatch name and by vtable slot,
 * so reordering, inserting or removing members changes the layout that early-bound callers rely
 * on.
 */
using System;
using System.Runtime.InteropServices;

namespace Solnolia.Controls.AvalonEdit.Interfaces
{
	// ==================================================================
	// only GUIDs - MIDL generates different GUIDs on different machines!

	// ------------------------------------------------------------------
	[ComVisible(true), 
	Guid("2C511C2B-9AF0-444F-958F-9A48A0E4EA4D"), 
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAvalonEditCallback
	{
		/// <summary>
		/// The key code and the three modifier states arrive as separate arguments rather than as
		/// one combined value.
		/// </summary>
		void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl);
		void EnableCopyInMenu(bool bEnable);
		void EnableCutInMenu(bool bEnable);
		void EnablePasteInMenu(bool bEnable);
		void SetModified(bool bModified);
		void CloseMFCPopupMenu();

		bool IsValidFindSymbol(string strSymbol);
		void FindReferences(string strSymbol);
		void RenameIdentifier(string strSymbol, bool bIsTask);

		/// <summary>
		/// strCompleteFileName is passed by reference, so the implementer can return a resolved
		/// name alongside the bool result; COM callers see it as an in/out parameter.
		/// </summary>
		bool IsIncludeFile(string strFileName, ref string strCompleteFileName);
		void OpenDocument(string strFileName);
		void OpenDocumentGotoLine(string strFileName, int nLine, string strSelect);
		bool CanRefreshIntellisense(string strPrj);
		void RefreshIntellisense(string strPrj, bool bForceUpdate, bool bUpdateDefinesOnly, int nCurrentLine, bool bManualUpdate);

		void ToggleBreakpoint();
		void InsertTracepoint();
		void EnableBreakpoint();
		void BreakpointSettings();
		void MoveBreakpointDebug(int nFromLine, int nToLine);
		/// <summary>
		/// Enablement is queried one menu item at a time, together with the caret line and a
		/// breakpoint ID, so the answer can vary with caret position.
		/// </summary>
		bool IsMenuItemEnabled(int nMenuItem, int nCaretLine, int nBreakpointID);

		void StepInto();
		void StepOver();
		void StepOut();
		void RunToCursor();
		void Properties();
		int GetDebuggerState();

		void AddNavigationEntry(string strFileName, int nRow, int nCol);
		bool CanShowOnlineValues();

		void SourceLineChanged(int nLine);
		void OnCaretChanged(int nLine, int nCol);
		void OnHelpKeyword(string strKeyword);
		void OnEditBreakPoints();

		void OnTryOpenFile(string filename);
	};

	// ------------------------------------------------------------------
	[ComVisible(true),
	Guid("798A0ABD-C5C0-4271-9C13-2F5C846231E2"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAvalonEditClient
	{
		/// <summary>
		/// The first argument and the return value are plain pointer-sized integers, so interop
		/// does no reference counting or type checking on them, whereas undefinedCodeMapClient is
		/// marshaled as a COM interface.
		/// </summary>
		IntPtr ConnectToAvalonEditView(IntPtr unknown, bool bShow, IUndefinedCodeMapClient undefinedCodeMapClient, bool bIntellisenseSuggestions);
		void BeforeEndAvalonEditViewConnection();
		void EndAvalonEditViewConnection();

		void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos);
		/// <summary>
		/// Both rectangles are given as left, top, right, bottom: first for the window, then for
		/// its monitor.
		/// </summary>
		void SetWindowAndMonitorRect(int nLeft, int nTop, int nRight, int nBottom, int nMonitorLeft, int nMonitorTop, int nMonitorRight, int nMonitorBottom);
		void SetProjectAndConfiguration(string strPrj, string strConfig);
		void Redraw();
		void SetMakeFile(string strMakeFile);

		bool OpenDocument(string strFileName);
		bool SaveDocument(string strFileName);
		bool CloseDocument();
		int GetEncoding();
		void SetFontInfo(string strFontName, double dFontSize, bool bBold, bool bItalic);
		void ShowOptions(bool bLineNumbers, bool bTooltips, bool bOnlineValues, int nIntellisenseCase, bool bShowNavigationBoxes, bool bInsertSpaces, int nTabSize, bool bShowCodeNavigation, int selectionScrollSpeed, bool bAdditionalCodeMarkerForBreakpoints, bool bColorizeIfdef, bool bAdvancedCodeInsertions);

		/// <summary>
		/// FindAll and ReplaceAll return a count and pass the matched lines back through an out
		/// string array, which COM interop marshals as a SAFEARRAY by default.
		/// </summary>
		int FindAll(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx, out string[] arrResultLines);
		int ReplaceAll(string searchPattern, string strReplace, bool bMatchCase, bool bWholeWords, bool bUseRegEx, out string[] arrResultLines);
		bool FindNext(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx, out string strResultLine);
		void ResetStartPos();
		/// <summary>
		/// The selected text is the return value, while its start and end line and column come back
		/// through four out parameters.
		/// </summary>
		string GetSelectedText(out int nStartLine, out int nStartCol, out int nEndLine, out int nEndCol);
		bool ReplaceSelection(string strReplace);
		bool ReplaceSelectionRegex(string strReplace, string strFind, bool bMatchCase);
		bool ReplaceTextPart(int nLine, int nCol, string strOldText, string strNewText);
		void SetSelection(int nStartLine, int nStartCol, int nEndLine, int nEndCol);

		bool GotoItem(int nLine, int nCol, int nSelStart, int nSelLength);
		void SelectToken(int nLine, string strToken);
		void ShowSearchPanel(bool bReplaceMode);

		bool SaveCopyTo(string strFileName);
		bool IsModified();
		void SetApplicationName(string strAppName, string strProductVersion);

		string GetTextAtLine(int nLine);
		int GetLastLine();
		string GetText();

		int GetCaretLine();
		int GetCaretCol();
		void SetCaret(int nLine, int nCol);
		int GetLineCount();

		// breakpoints
		int GetBreakpointID(int nLine);
		/// <summary>
		/// Besides the line, the caller supplies a unique ID; GetLineForBreakpointWithID takes such
		/// an ID and returns a line.
		/// </summary>
		void AddBreakpoint(int nLine, bool bEnabled, bool bIsConditional, bool bIsTrace, int nUniqueID);
		int GetLineForBreakpointWithID(int nUniqueID);
		
		void InitializeColorizer();
		void EnableDisableBreakpoint(int nLine, bool bEnable);
		void InsertBreakpoint(int nLine, int wBreakpointID);
		void RemoveBreakpoint(int nLine);
		void SetBreakpointConditional(int nLine, bool bSetConditional, bool bSetTracePoint);
		void RemoveAllBreakpoints();
		void EnableAllBreakpoints(bool bEnable);
		void MoveBreakpoint(int nBreakpointID, int nNewLine);

		string GetLastPrimitiveVarName();
		void SetCurrentStatementLine(int nLine);
		void SetCurrentErrorLine(int nLine);

		// bookmarks
		int GetBookmarkID(int nLine);
		/// <summary>
		/// Bookmarks follow the same pattern as breakpoints: insert, look up and remove by line,
		/// plus lookup of a line by ID.
		/// </summary>
		void InsertBookmark(int nLine, int wBookmarkID);
		void RemoveBookmark(int nLine);
		bool NextBookmark(bool bForward);
		int GetLineForBookmarkWithID(int nUniqueID);
		void DeleteAllBookmarks();

		void InsertIdentifier();
		void ParameterInfo();
		void CompleteWord();

		void GotoLineCol(int nLine, int nCol);

		void Undo();
		void Redo();
		void CommentOutLines();
		void UncommentLines();

		void IndentRight();
		void IndentLeft();
		void Delete();
		void Backspace();
		void SelectAll();
		void ShowWhitespace();
		bool GetShowWhitespace();
		void SetFocusToEditor();
		string SelectWordAtCursorPos();
		void ResetService();

		void SetTabSize(int nTabSize);
		int GetTabSize();
		void InsertText(string strText);
		/// <summary>
		/// Each caret movement takes bExtendSelection, so one method serves both plain moves and
		/// selection-extending moves.
		/// </summary>
		void DocumentStart(bool bExtendSelection);
		void DocumentEnd(bool bExtendSelection);
		void Cut();
		void Copy();
		void Paste();
		void CharLeft(bool bExtendSelection);
		void CharRight(bool bExtendSelection);
		void LineUp(bool bExtendSelection);
		void LineDown(bool bExtendSelection);
		void PageUp(bool bExtendSelection);
		void PageDown(bool bExtendSelection);
		void WordLeft(bool bExtendSelection);
		void WordRight(bool bExtendSelection);
		void EndOfLine(bool bExtendSelection);
		void StartOfLine(bool bExtendSelection);
		void SelectionLowerUpperCase(bool bLowerCase);
		void ClearSelection();
		void ExtendSelection(int nLine, int nCol);
		void NewLine();
		void SetShowSplitView(bool bShow);
	};

	// ------------------------------------------------------------------
	[ComVisible(true),
	Guid("D60E50CD-E604-4351-9C91-6EA2CFE59499"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUndefinedCodeMapClient
	{
		/// <summary>
		/// The column arguments default to -1 and Clear's file name defaults to null, so callers
		/// may pass just a file and a line range, or call Clear with no argument.
		/// </summary>
		void AddUndefinedCodeRange(string strFile, int nStartLine, int nEndLine, int nStartCol = -1, int nEndCol = -1);
		void Clear(string strFileName = null);
	};

} // namespace Solnolia.Controls.AvalonEdit.Interfaces
