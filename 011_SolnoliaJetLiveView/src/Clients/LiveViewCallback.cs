/*
 * Relays live view notifications to a native COM sink. Connect wraps the sink's IUnknown pointer
 * in a managed object and subscribes the sink's methods to the matching events. Each
 * ILiveViewCallback method then raises its event, in most cases only while callbacks are enabled.
 * Init must run first to capture the dispatcher used for popup-close requests, and Dispose
 * releases the sink.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.JetLiveView.Interfaces;

namespace Solnolia.JetLiveView.Clients;

/// <summary>
/// Forwards callbacks of the live view to the connected COM sink.
/// </summary>
[
    Guid("CDFFF45D-DCAB-4D01-A109-9E673F60A9F1"),
    ComSourceInterfaces(typeof(ILiveViewCallback)),
    ComVisible(true)
]
public class LiveViewCallback : ILiveViewCallback
{
    private IntPtr _comSinkIUnknownPtr;
    private ILiveViewCallback _comSink;
    /// <summary>
    /// Volatile so that a change made by SetCallbacksEnabled on one thread is seen by callbacks
    /// raised on another. It stays false until Connect runs.
    /// </summary>
    private volatile bool _bCallbacksEnabled;
    private Dispatcher _callbackDispatcher;

    public void Init()
    {
        _callbackDispatcher = Dispatcher.CurrentDispatcher;
    }

    public void Connect(IntPtr unknown)
    {
        _comSinkIUnknownPtr = unknown;
        _comSink = (ILiveViewCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
        _bCallbacksEnabled = true;
        // Each subscription uses +=, so every Connect on the same instance adds one more handler
        // per event.
        SetModifiedMethod += new SetModifiedDelegate(_comSink.SetModified);
        OpenDocumentGotoLineMethod += new OpenDocumentGotoLineDelegate(_comSink.OpenDocumentGotoLine);
        HandleKeyDownCall += new HandleKeyDownDelegate(_comSink.HandleKeyDown);
        CloseMFCPopupMethod += new CloseMFCPopupMenuDelegate(_comSink.CloseMFCPopupMenu);
        GetCurrentTaskLineMethod += new GetCurrentTaskLineDelegate(_comSink.GetCurrentTaskLine);
        TryOpenFileMethod += new TryOpenFileDelegate(_comSink.TryOpenFile);
    }

    public void Dispose()
    {
        try
        {
            // Any exception is swallowed here, including the one raised when no sink was connected
            // or Dispose has already run.
            Marshal.FinalReleaseComObject(_comSink);
        }
        catch (Exception)
        {
        }
        _comSink = null;
        _comSinkIUnknownPtr = IntPtr.Zero;
    }

    public void SetCallbacksEnabled(bool bEnable)
    {
        _bCallbacksEnabled = bEnable;
    }

    public event SetModifiedDelegate SetModifiedMethod;
    public void SetModified(bool bModified)
    {
        if (_bCallbacksEnabled)
            SetModifiedMethod?.Invoke(bModified);
    }

    public event OpenDocumentGotoLineDelegate OpenDocumentGotoLineMethod;
    public void OpenDocumentGotoLine(string fileName, int goToDefinitionLine, string goToDefinitionToken)
    {
        // The handler is started with BeginInvoke, so the caller does not wait for the sink.
        if (_bCallbacksEnabled)
            OpenDocumentGotoLineMethod?.BeginInvoke(fileName, goToDefinitionLine, goToDefinitionToken, null, null);
    }

    public event HandleKeyDownDelegate HandleKeyDownCall;
    public void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl)
    {
        if (_bCallbacksEnabled)
            HandleKeyDownCall?.Invoke(nKeyCode, bAlt, bShift, bControl);
    }

    public event CloseMFCPopupMenuDelegate CloseMFCPopupMethod;
    public void CloseMFCPopupMenu()
    {
        // The call is posted to the dispatcher captured by Init. If Init was never called, the
        // dispatcher is null and nothing happens.
        if (_bCallbacksEnabled && CloseMFCPopupMethod != null)
            _callbackDispatcher?.BeginInvoke(CloseMFCPopupMethod);
    }

    public event GetCurrentTaskLineDelegate GetCurrentTaskLineMethod;
    public int GetCurrentTaskLine(int taskId, int module, int block, int address, ref string taskFileName)
    {
        // Returns -1 when callbacks are disabled or nothing is subscribed. Otherwise it returns
        // the sink's result and passes the file name back by reference.
        if (_bCallbacksEnabled && GetCurrentTaskLineMethod != null)
            return GetCurrentTaskLineMethod(taskId, module, block, address, ref taskFileName);
        else
            return -1;
    }

    public event TryOpenFileDelegate TryOpenFileMethod;
    public void TryOpenFile(string filename)
    {
        // Does not check the enabled flag, so it still reaches the sink after
        // SetCallbacksEnabled(false) as long as a handler is subscribed.
        TryOpenFileMethod?.BeginInvoke(filename, null, null);
    }
}
