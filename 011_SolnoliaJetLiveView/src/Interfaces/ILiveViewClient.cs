/*
 * Declares the dual COM interface the native host uses to embed and drive the live view, plus the
 * delegate type for file-open requests. A session begins with ConnectToLiveViewHostView, which
 * returns the embedded window handle, and ends with EndLiveViewHostViewConnection.
 */
using System;
using System.Runtime.InteropServices;
using Solnolia.Controls.AvalonEdit.Interfaces;


namespace Solnolia.JetLiveView.Interfaces;

/// <summary>
/// LiveViewCallback uses this type for its TryOpenFile event.
/// </summary>
public delegate void TryOpenFileDelegate(string fileName);

[
    ComVisible(true),
    Guid("088F9CA0-3ADB-4CA0-B227-9E0F78C261C6"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)
]
public interface ILiveViewClient
{
    /// <summary>
    /// The first argument is the host sink's IUnknown pointer. The return value is the window
    /// handle of the created view.
    /// </summary>
    IntPtr ConnectToLiveViewHostView(IntPtr unknown, bool bShow);
    void BeforeEndLiveViewHostViewConnection();
    void EndLiveViewHostViewConnection();
    void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos);
    void SetFocusToEditor();
    void SetProjectAndConfiguration(string strPrj, string strConfig);
    void Redraw();
    bool OpenDocument(string strFileName);
    bool SaveDocument(string strFileName);
    bool CloseDocument();
    void ShowSearchPanel(bool bReplaceMode);
    void NotifyLiveView(int notification, int value);
    void PrepareChecksumPreconditions(long dataChecksum, long codeChecksum);
    /// <summary>
    /// The search, replace and rename calls return the number of result lines and also pass those
    /// lines back in the out array.
    /// </summary>
    int FindAll(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx, out string[] arrResultLines);
    int ReplaceAll(string searchPattern, string strReplace, bool bMatchCase, bool bWholeWords, bool bUseRegEx, out string[] arrResultLines);
    int RenameIdentifier(string ident, string newIdent, bool findRef, bool justCheckWriteProtection, out string[] arrResultLines);
    void InsertIdentifier();
    void ParameterInfo();
    void CompleteWord();
    void Undo();
    void Redo();
    void Cut();
    void Copy();
    void Paste();
    void SelectAll();
    void GotoRow(int Row);
    void CommentOutLines();
    void UncommentLines();
    bool GotoItem(int nLine, int nCol, int nSelStart, int nSelLength);
    int GetLineCount();
    string SelectWordAtCursorPos();
    string GetTitleInfo();
    /* IMPORTANT
     * ADD NEW MEMBERS AT THE END OF THE INTERFACE OR THE API WILL BREAK
     * AND THE INTERFACE WILL NOT WORK
    */
}
