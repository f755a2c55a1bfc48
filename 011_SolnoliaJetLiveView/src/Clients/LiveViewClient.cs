/*
 * Exposes the live view to a native host over COM and forwards each host request to a Windows
 * Forms host view. ConnectToLiveViewHostView wires a fresh callback object to the host's sink,
 * creates the view as a child control and returns its window handle. EndLiveViewHostViewConnection
 * and CloseDocument tear the connection down again. Every request first checks that the view
 * exists and has a handle. Editing commands and queries run on the view's thread through
 * Control.Invoke, while sizing, focus and document calls go straight to the view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.JetLiveView.Interfaces;
using Solnolia.JetLiveView.View;

namespace Solnolia.JetLiveView.Clients;

/// <summary>
/// COM client hosting the live view inside a native window.
/// </summary>
[
    Guid("8E1AF0B8-E3E8-41C2-BAEE-346A533D6CC9"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)
]
public class LiveViewClient : ILiveViewClient
{
    /// <summary>
    /// Replaced by a new, connected instance on each ConnectToLiveViewHostView and set to null by
    /// CloseDocument, which is why Dispose checks it for null.
    /// </summary>
    private LiveViewCallback _liveViewCallback;
    private LiveViewHostView _liveViewHostView;
    private IntPtr _hWnd;
    private bool _bShowOnInit;
    private bool _bDisposed;
    /// <summary>
    /// Holds the title text produced by the last NotifyLiveView call and stays empty until the
    /// first one.
    /// </summary>
    private string _titleInfo = string.Empty;

    public LiveViewClient()
    {
        _hWnd = IntPtr.Zero;
        _bShowOnInit = false;
        // This instance is never connected to a sink; ConnectToLiveViewHostView replaces it before
        // any view is created.
        _liveViewCallback = new LiveViewCallback();
        _liveViewCallback.Init();
    }

    /// <summary>
    /// Control.Invoke needs a created window handle, so every forwarding method checks this first.
    /// When the view is missing or not yet realised, those methods do nothing or return false, 0,
    /// null or an empty string.
    /// </summary>
    private bool IsHostViewAvailable => _liveViewHostView != null && _liveViewHostView.IsHandleCreated;

    private void RunManagedClient()
    {
        try
        {
            // The view is created as a non-top-level control that fills its native parent.
            _liveViewHostView = new LiveViewHostView(_liveViewCallback)
            {
                TopLevel = false,
                Dock = DockStyle.Fill
            };
            _hWnd = _liveViewHostView.CreateHwnd(_bShowOnInit);
            if (!_bShowOnInit)
                _liveViewHostView.Show();
        }
        catch (Exception ex)
        {
            // On failure the exception is shown and traced, and _hWnd keeps its previous value. On
            // the first connection that value is IntPtr.Zero, which ConnectToLiveViewHostView then
            // returns.
            MessageBox.Show(ex.Message, ApplicationInfo.ApplicationName);
            Trace.WriteLine(ex.ToString());
        }
    }

    public IntPtr ConnectToLiveViewHostView(IntPtr unknown, bool bShow)
    {
        _liveViewCallback = new LiveViewCallback();
        // Init captures the calling thread's dispatcher, which the callback later uses for
        // popup-close requests.
        _liveViewCallback.Init();
        _liveViewCallback.Connect(unknown);
        _bShowOnInit = bShow;
        RunManagedClient();
        return _hWnd;
    }

    public void BeforeEndLiveViewHostViewConnection()
    {
    }

    public void EndLiveViewHostViewConnection()
    {
        Dispose();
    }

    public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
    {
        try
        {
            // This call reaches the view directly on the calling thread, unlike the editing
            // commands further down, which go through Invoke.
            if (IsHostViewAvailable)
                _liveViewHostView.SetSizeAndPos(nWidth, nHeight, nxPos, nyPos);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, ApplicationInfo.ApplicationName);
            Trace.WriteLine(ex.ToString());
        }
    }

    public void SetFocusToEditor()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.SetFocusToEditor();
    }

    public void SetProjectAndConfiguration(string strPrj, string strConfig)
    {
        if (IsHostViewAvailable)
            _liveViewHostView.SetProjectAndConfiguration(strPrj, strConfig);
    }

    public void Redraw()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Redraw();
    }

    public void Dispose()
    {
        // The flag makes a second call return at once, for example a Dispose that follows
        // EndLiveViewHostViewConnection.
        if (_bDisposed)
            return;
        _bDisposed = true;
        // A view that is already disposing is skipped.
        if (IsHostViewAvailable && !_liveViewHostView.Disposing)
            _liveViewHostView.Dispose();
        if (_liveViewCallback != null)
            _liveViewCallback.Dispose();
    }

    public bool OpenDocument(string strFileName)
    {
        bool result = false;
        if (IsHostViewAvailable)
            result = _liveViewHostView.OpenDocument(strFileName);
        return result;
    }

    public bool SaveDocument(string strFileName)
    {
        bool result = false;
        if (IsHostViewAvailable)
            result = _liveViewHostView.SaveDocument(strFileName);
        return result;
    }

    public bool CloseDocument()
    {
        bool result = false;
        if (IsHostViewAvailable)
        {
            // The host view still holds this callback object, so disabling it first keeps anything
            // raised while closing from reaching the released sink. A later Dispose then skips the
            // null field.
            _liveViewCallback.SetCallbacksEnabled(false);
            _liveViewCallback.Dispose();
            _liveViewCallback = null;
            result = _liveViewHostView.CloseDocument();
            _liveViewHostView.Close();
        }
        return result;
    }

    public void ShowSearchPanel(bool bReplaceMode)
    {
        if (IsHostViewAvailable)
            _liveViewHostView.ShowSearchPanel(bReplaceMode);
    }

    public void PrepareChecksumPreconditions(long dataChecksum, long codeChecksum)
    {
        if (IsHostViewAvailable)
            _liveViewHostView.PrepareChecksumPreconditions(dataChecksum, codeChecksum);
    }

    public void NotifyLiveView(int notification, int value)
    {
        if (IsHostViewAvailable)
            _liveViewHostView.NotifyLiveView(notification, value, out _titleInfo);
    }

    public void SetFontInfo(string strFontName, double dFontSize, bool bBold, bool bItalic)
    {
    }

    public int FindAll(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx, out string[] arrResultLines)
    {
        arrResultLines = null;
        if (IsHostViewAvailable)
        {
            // Control.Invoke runs the search on the view's thread and blocks until it finishes.
            // Its result comes back as object, hence the cast.
            var results = (List<string>)_liveViewHostView.Invoke(new Func<List<string>>(() =>
                _liveViewHostView.FindAll(searchPattern, bMatchCase, bWholeWords, bUseRegEx)));
            arrResultLines = results.ToArray();
        }
        // The return value equals the array length. When no view is available, the array stays
        // null and the count is 0.
        return arrResultLines?.Length ?? 0;
    }

    public int ReplaceAll(string searchPattern, string strReplace, bool bMatchCase, bool bWholeWords, bool bUseRegEx, out string[] arrResultLines)
    {
        arrResultLines = null;
        if (IsHostViewAvailable)
        {
            var results = (List<string>)_liveViewHostView.Invoke(new Func<List<string>>(() =>
                _liveViewHostView.ReplaceAll(searchPattern, strReplace, bMatchCase, bWholeWords, bUseRegEx)));
            arrResultLines = results.ToArray();
        }
        return arrResultLines?.Length ?? 0;
    }

    public int RenameIdentifier(string ident, string newIdent, bool findRef, bool justCheckWriteProtection, out string[] arrResultLines)
    {
        arrResultLines = null;
        if (IsHostViewAvailable)
        {
            var results = (List<string>)_liveViewHostView.Invoke(new Func<List<string>>(() =>
                _liveViewHostView.RenameIdentifier(ident, newIdent, findRef, justCheckWriteProtection)));
            arrResultLines = results.ToArray();
        }
        return arrResultLines?.Length ?? 0;
    }

    public void InsertIdentifier()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.InsertIdentifier()));
    }

    public void ParameterInfo()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.ParameterInfo()));
    }

    public void CompleteWord()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.CompleteWord()));
    }

    public void Undo()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.Undo()));
    }

    public void Redo()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.Redo()));
    }

    public void Cut()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.Cut()));
    }

    public void Copy()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.Copy()));
    }

    public void Paste()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.Paste()));
    }

    public void SelectAll()
    {
        if (IsHostViewAvailable)
        {
            _liveViewHostView.Invoke(new Action(() =>
            {
                // Selection happens only when the host view or one of its child controls has focus,
                // otherwise the call does nothing.
                if (_liveViewHostView.ContainsFocus)
                    _liveViewHostView.SelectAll();
            }));
        }
    }

    public void GotoRow(int row)
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.GotoRow(row)));
    }

    public bool GotoItem(int nLine, int nCol, int nSelStart, int nSelLength)
    {
        if (!IsHostViewAvailable)
            return false;
        // Returns true once the move has run on the view's thread; the view gives back no result.
        _liveViewHostView.Invoke(new Action(() => _liveViewHostView.GotoItem(nLine, nCol, nSelStart, nSelLength)));
        return true;
    }

    public void CommentOutLines()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.CommentOutLines()));
    }

    public void UncommentLines()
    {
        if (IsHostViewAvailable)
            _liveViewHostView.Invoke(new Action(() => _liveViewHostView.UncommentLines()));
    }

    public int GetLineCount()
    {
        int lineCount = 0;
        if (IsHostViewAvailable)
            lineCount = (int)_liveViewHostView.Invoke(new Func<int>(() => _liveViewHostView.GetLineCount()));
        return lineCount;
    }

    public void SetInterfaceParam(Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet interfaceParam)
    {
        if (IsHostViewAvailable)
            _liveViewHostView.SetInterfaceParam(interfaceParam);
    }

    public string SelectWordAtCursorPos()
    {
        string word = string.Empty;
        if (IsHostViewAvailable)
            word = (string)_liveViewHostView.Invoke(new Func<string>(() => _liveViewHostView.SelectWordAtCursorPos()));
        return word;
    }

    public string GetTitleInfo()
    {
        // Returns the value cached by the last NotifyLiveView call rather than asking the view
        // again.
        return _titleInfo;
    }
}
