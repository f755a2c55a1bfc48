/*
 * Declares one delegate for each IAvalonEditCallback method, with matching parameter lists and
 * return types, so each callback can be held and invoked separately. IsIncludeFileDelegate keeps
 * the by-reference file name, so a handler can write back a resolved name just as the interface
 * method can. The delegates appear in a different order from the interface members, which has no
 * effect because delegates are matched by type, not position.
 */
namespace Solnolia.Controls.AvalonEdit.Interfaces
{
	public delegate void SetModifiedDelegate(bool bModified);

	public delegate bool IsValidFindSymbolDelegate(string strSymbol);
	public delegate void FindReferencesDelegate(string strSymbol);
	public delegate void RenameIdentifierDelegate(string strSymbol, bool bIsTask);

	public delegate bool IsIncludeFileDelegate(string strFileName, ref string strCompleteFileName);
	public delegate void OpenDocumentDelegate(string strFileName);
	public delegate void OpenDocumentGotoLineDelegate(string strFileName, int nLine, string strSelect);
	public delegate bool CanRefreshIntellisenseDelegate(string strPrj);
	public delegate void RefreshIntellisenseDelegate(string strPrj, bool bForceUpdate, bool bUpdateDefinesOnly, int nCurrentLine, bool bManualUpdate);

	public delegate void ToggleBreakpointDelegate();
	public delegate void InsertTracepointDelegate();
	public delegate void EnableBreakpointDelegate();
	public delegate void BreakpointSettingsDelegate();
	public delegate void MoveBreakpointDebugDelegate(int nFromLine, int nToLine);
	/// <summary>
	/// The bool result and the three int arguments match IsMenuItemEnabled exactly, so a handler
	/// can forward to the interface unchanged.
	/// </summary>
	public delegate bool IsMenuItemEnabledDelegate(int nMenuItem, int nCaretLine, int nBreakpointID);

	public delegate void StepIntoDelegate();
	public delegate void StepOverDelegate();
	public delegate void StepOutDelegate();
	public delegate void RunToCursorDelegate();
	public delegate void PropertiesDelegate();
	/// <summary>
	/// The debugger state comes back as a plain int, just as from GetDebuggerState.
	/// </summary>
	public delegate int GetDebuggerStateDelegate();

	public delegate void EnableCopyInMenuDelegate(bool bEnable);
	public delegate void EnableCutInMenuDelegate(bool bEnable);
	public delegate void EnablePasteInMenuDelegate(bool bEnable);
	public delegate void CloseMFCPopupMenuDelegate();
	public delegate void HandleKeyDownDelegate(int nKeyCode, bool bAlt, bool bShift, bool bControl);

	public delegate void AddNavigationEntryDelegate(string strFileName, int nRow, int nCol);
	public delegate bool CanShowOnlineValuesDelegate();
	public delegate void SourceLineChangedDelegate(int nLine);
	public delegate void OnCaretChangedDelegate(int nLine, int nCol);
	public delegate void OnHelpKeywordDelegate(string strKeyword);
	public delegate void OnEditBreakPointsDelegate();

	public delegate void OnTryOpenFileDelegate(string strFilePath);
}
