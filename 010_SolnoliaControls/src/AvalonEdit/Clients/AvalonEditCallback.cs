/*
 * Relays editor callbacks to a COM sink. Connect turns the passed IUnknown into an
 * IAvalonEditCallback wrapper and subscribes that wrapper's methods to this class's events. Each
 * interface method here then raises the matching event. Every forward is gated by
 * _bCallbacksEnabled, which Connect sets, SetCallbacksEnabled toggles and Dispose clears before
 * releasing the wrapper. Most notifications that return nothing go out through BeginInvoke, while
 * HandleKeyDown, SetModified and every query that returns a value call the event directly. Queries
 * fall back to false or -1 when the gate is closed or no handler is attached, and OnCaretChanged
 * drops repeats of the last forwarded position.
 */
using System;
using System.Runtime.InteropServices;



namespace Solnolia.Controls.AvalonEdit.Clients
{

    /// <summary>
    /// The Guid fixes the COM class identity, and ComSourceInterfaces declares IAvalonEditCallback
    /// as the outgoing event interface, so COM clients receive this object's events through that
    /// interface.
    /// </summary>
    [Guid("E91C4771-C410-40FA-BD47-4D8F596DF1C9")]
    [ComSourceInterfaces(typeof(Solnolia.Controls.AvalonEdit.Interfaces.IAvalonEditCallback))]
    [ComVisible(true)]



    public class AvalonEditCallback : Solnolia.Controls.AvalonEdit.Interfaces.IAvalonEditCallback
    {
        /// <summary>
        /// Raw IUnknown handed to Connect; it is kept alongside the wrapper and reset to
        /// IntPtr.Zero by Dispose.
        /// </summary>
        private IntPtr _comSinkIUnknownPtr;
        /// <summary>
        /// Managed wrapper for that pointer and the target every event handler is bound to; it is
        /// null before Connect and after Dispose.
        /// </summary>
        private Solnolia.Controls.AvalonEdit.Interfaces.IAvalonEditCallback? _comSink;
        /// <summary>
        /// Gate checked by every forwarding method; it is volatile so that a change made on one
        /// thread by SetCallbacksEnabled or Dispose is seen by calls on another.
        /// </summary>
        private volatile bool _bCallbacksEnabled;
        /// <summary>
        /// Last caret position forwarded by OnCaretChanged. Connect resets both values to -1 so the
        /// first real position differs from them and is forwarded.
        /// </summary>
        private int _nCaretLine;
        private int _nCaretCol;

        public void Connect(IntPtr unknown)
        {
            _comSinkIUnknownPtr = unknown;

            // GetObjectForIUnknown returns a managed wrapper for the COM object. The cast throws
            // InvalidCastException if that object does not implement IAvalonEditCallback; in that
            // case the gate below is not set and no handlers are attached.
            _comSink = (Solnolia.Controls.AvalonEdit.Interfaces.IAvalonEditCallback)System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
            _bCallbacksEnabled = true;

            _nCaretLine = -1;
            _nCaretCol = -1;

            // Hook up the event sinks
            HandleKeyDownCall += _comSink.HandleKeyDown;
            // Each += adds to a multicast event. Calling Connect a second time without Dispose
            // therefore attaches a second handler per event alongside the first.
            EnableCopyInMenuMethod += _comSink.EnableCopyInMenu;
            EnableCutInMenuMethod += _comSink.EnableCutInMenu;
            EnablePasteInMenuMethod += _comSink.EnablePasteInMenu;
            SetModifiedMethod += _comSink.SetModified;
            CloseMFCPopupMethod += _comSink.CloseMFCPopupMenu;
            IsValidFindSymbolMethod += _comSink.IsValidFindSymbol;
            FindReferencesMethod += _comSink.FindReferences;
            RenameIdentifierMethod += _comSink.RenameIdentifier;

            IsIncludeFileMethod += _comSink.IsIncludeFile;
            OpenDocumentMethod += _comSink.OpenDocument;
            OpenDocumentGotoLineMethod += _comSink.OpenDocumentGotoLine;
            CanRefreshIntellisenseMethod += _comSink.CanRefreshIntellisense;
            RefreshIntellisenseMethod += _comSink.RefreshIntellisense;
            ToggleBreakpointMethod += _comSink.ToggleBreakpoint;
            InsertTracepointMethod += _comSink.InsertTracepoint;
            EnableBreakpointMethod += _comSink.EnableBreakpoint;
            BreakpointSettingsMethod += _comSink.BreakpointSettings;
            MoveBreakpointDebugMethod += _comSink.MoveBreakpointDebug;
            IsMenuItemEnabledMethod += _comSink.IsMenuItemEnabled;
            StepIntoMethod += _comSink.StepInto;
            StepOverMethod += _comSink.StepOver;
            StepOutMethod += _comSink.StepOut;
            RunToCursorMethod += _comSink.RunToCursor;
            GetDebuggerStateMethod += _comSink.GetDebuggerState;
            PropertiesMethod += _comSink.Properties;
            AddNavigationEntryMethod += _comSink.AddNavigationEntry;
            CanShowOnlineValuesMethod += _comSink.CanShowOnlineValues;
            SourceLineChangedMethod += _comSink.SourceLineChanged;
            OnCaretChangedMethod += _comSink.OnCaretChanged;
            OnHelpKeywordMethod += _comSink.OnHelpKeyword;
            OnEditBreakPointsMethod += _comSink.OnEditBreakPoints;
            OnTryOpenFileMethod += _comSink.OnTryOpenFile;
        }

        /// <summary>
        /// The empty catch keeps teardown going even when the wrapper is null or already released;
        /// the handlers stay bound to the old sink, so _bCallbacksEnabled is cleared first to stop
        /// forwarding to it.
        /// </summary>
        public void Dispose()
        {
            _bCallbacksEnabled = false;
            try
            {
                // FinalReleaseComObject drops every reference count the wrapper holds, so other
                // managed code using the same wrapper can no longer call through it.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_comSink);
            }
            catch (Exception)
            {
            }
            _comSink = null;
            // Only the fields are cleared here. The event subscriptions made in Connect are not
            // removed, so Connect is the way to bind a new sink.
            _comSinkIUnknownPtr = IntPtr.Zero;
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.HandleKeyDownDelegate? HandleKeyDownCall;

        public void HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl)
        {
            if (_bCallbacksEnabled)
            {
                // Called synchronously, so the sink finishes handling the key before this returns,
                // and an exception from the handler propagates to the caller.
                HandleKeyDownCall?.Invoke(nKeyCode, bAlt, bShift, bControl);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.EnableCutInMenuDelegate? EnableCutInMenuMethod;

        public void EnableCutInMenu(bool bEnable)
        {
            if (_bCallbacksEnabled)
            {
                // Unlike HandleKeyDown, this goes through BeginInvoke with no callback, and the
                // returned IAsyncResult is discarded without EndInvoke. The other void forwards
                // below that use BeginInvoke follow the same pattern.
                EnableCutInMenuMethod?.BeginInvoke(bEnable, null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.EnablePasteInMenuDelegate? EnablePasteInMenuMethod;

        public void EnablePasteInMenu(bool bEnable)
        {
            if (_bCallbacksEnabled)
            {
                EnablePasteInMenuMethod?.BeginInvoke(bEnable, null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.EnableCopyInMenuDelegate? EnableCopyInMenuMethod;

        public void EnableCopyInMenu(bool bEnable)
        {
            if (_bCallbacksEnabled)
            {
                EnableCopyInMenuMethod?.BeginInvoke(bEnable, null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.SetModifiedDelegate? SetModifiedMethod;

        public void SetModified(bool bModified)
        {
            if (_bCallbacksEnabled)
            {
                // Called synchronously like HandleKeyDown, so the handler has run by the time this
                // returns.
                SetModifiedMethod?.Invoke(bModified);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.CloseMFCPopupMenuDelegate? CloseMFCPopupMethod;

        public void CloseMFCPopupMenu()
        {
            if (_bCallbacksEnabled)
            {
                CloseMFCPopupMethod?.BeginInvoke(null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.IsValidFindSymbolDelegate? IsValidFindSymbolMethod;
        public bool IsValidFindSymbol(string strSymbol)
        {
            // Returns false straight away when the gate is closed. With no handler, ?. yields null
            // and null == true is false, so a missing sink reads as an invalid symbol. With
            // several handlers, only the last handler's result is returned.
            return _bCallbacksEnabled && (IsValidFindSymbolMethod?.Invoke(strSymbol) == true);
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.FindReferencesDelegate? FindReferencesMethod;

        public void FindReferences(string strSymbol)
        {
            if (_bCallbacksEnabled)
            {
                FindReferencesMethod?.BeginInvoke(strSymbol, null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.RenameIdentifierDelegate? RenameIdentifierMethod;

        public void RenameIdentifier(string strSymbol, bool bIsTask)
        {
            if (_bCallbacksEnabled)
            {
                RenameIdentifierMethod?.BeginInvoke(strSymbol, bIsTask, null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.IsIncludeFileDelegate? IsIncludeFileMethod;
        public bool IsIncludeFile(string strFileName, ref string strCompleteFileName)
        {
            // When false comes from a closed gate or a missing handler, strCompleteFileName keeps
            // the value the caller passed in; only a handler writes to it through the ref.
            return _bCallbacksEnabled && (IsIncludeFileMethod?.Invoke(strFileName, ref strCompleteFileName) == true);
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.OpenDocumentDelegate? OpenDocumentMethod;

        public void OpenDocument(string strFileName)
        {
            if (_bCallbacksEnabled)
            {
                OpenDocumentMethod?.BeginInvoke(strFileName, null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.OpenDocumentGotoLineDelegate? OpenDocumentGotoLineMethod;

        public void OpenDocumentGotoLine(string strFileName, int nLine, string strSelect)
        {
            if (_bCallbacksEnabled)
            {
                OpenDocumentGotoLineMethod?.BeginInvoke(strFileName, nLine, strSelect, null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.CanRefreshIntellisenseDelegate? CanRefreshIntellisenseMethod;
        public bool CanRefreshIntellisense(string strPrj)
        {
            return _bCallbacksEnabled && (CanRefreshIntellisenseMethod?.Invoke(strPrj) == true);
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.RefreshIntellisenseDelegate? RefreshIntellisenseMethod;
        public void RefreshIntellisense(string strPrj, bool bForceUpdate, bool bUpdateDefinesOnly, int nCurrentLine, bool bManualUpdate)
        {
            if (_bCallbacksEnabled)
            {
                RefreshIntellisenseMethod?.BeginInvoke(strPrj, bForceUpdate, bUpdateDefinesOnly, nCurrentLine, bManualUpdate, null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.ToggleBreakpointDelegate? ToggleBreakpointMethod;
        public void ToggleBreakpoint()
        {
            if (_bCallbacksEnabled)
            {
                ToggleBreakpointMethod?.BeginInvoke(null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.InsertTracepointDelegate? InsertTracepointMethod;
        public void InsertTracepoint()
        {
            if (_bCallbacksEnabled)
            {
                InsertTracepointMethod?.BeginInvoke(null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.EnableBreakpointDelegate? EnableBreakpointMethod;
        public void EnableBreakpoint()
        {
            if (_bCallbacksEnabled)
            {
                EnableBreakpointMethod?.BeginInvoke(null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.BreakpointSettingsDelegate? BreakpointSettingsMethod;
        public void BreakpointSettings()
        {
            if (_bCallbacksEnabled)
            {
                BreakpointSettingsMethod?.BeginInvoke(null, null);
            }
        }



        public event Solnolia.Controls.AvalonEdit.Interfaces.MoveBreakpointDebugDelegate? MoveBreakpointDebugMethod;

        public void MoveBreakpointDebug(int nFromLine, int nToLine)
        {
            if (_bCallbacksEnabled)
            {
                MoveBreakpointDebugMethod?.BeginInvoke(nFromLine, nToLine, null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.IsMenuItemEnabledDelegate? IsMenuItemEnabledMethod;
        public bool IsMenuItemEnabled(int nMenuItem, int nCaretLine, int nBreakpointID)
        {
            // Every menu item reads as disabled while callbacks are off or no handler is
            // subscribed.
            return _bCallbacksEnabled && (IsMenuItemEnabledMethod?.Invoke(nMenuItem, nCaretLine, nBreakpointID) == true);
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.StepIntoDelegate? StepIntoMethod;
        public void StepInto()
        {
            if (_bCallbacksEnabled)
            {
                StepIntoMethod?.BeginInvoke(null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.StepOverDelegate? StepOverMethod;
        public void StepOver()
        {
            if (_bCallbacksEnabled)
            {
                StepOverMethod?.BeginInvoke(null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.StepOutDelegate? StepOutMethod;
        public void StepOut()
        {
            if (_bCallbacksEnabled)
            {
                StepOutMethod?.BeginInvoke(null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.RunToCursorDelegate? RunToCursorMethod;
        public void RunToCursor()
        {
            if (_bCallbacksEnabled)
            {
                RunToCursorMethod?.BeginInvoke(null, null);
            }
        }




        public event Solnolia.Controls.AvalonEdit.Interfaces.PropertiesDelegate? PropertiesMethod;
        public void Properties()
        {
            if (_bCallbacksEnabled)
            {
                PropertiesMethod?.BeginInvoke(null, null);
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.GetDebuggerStateDelegate? GetDebuggerStateMethod;
        public int GetDebuggerState()
        {
            // The result is -1 when the gate is closed or nothing is subscribed; otherwise the
            // handler's value is returned unchanged.
            int nRet = -1;
            if (_bCallbacksEnabled && (GetDebuggerStateMethod != null))
            {
                nRet = GetDebuggerStateMethod();
            }
            return nRet;
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.AddNavigationEntryDelegate? AddNavigationEntryMethod;

        public void AddNavigationEntry(string strFileName, int nRow, int nCol)
        {
            if (_bCallbacksEnabled)
            {
                AddNavigationEntryMethod?.BeginInvoke(strFileName, nRow, nCol, null, null);
            }
        }



        public event Solnolia.Controls.AvalonEdit.Interfaces.CanShowOnlineValuesDelegate? CanShowOnlineValuesMethod;
        public bool CanShowOnlineValues()
        {
            // The result stays false unless callbacks are on and a handler is subscribed.
            bool bRet = false;
            if (_bCallbacksEnabled && (CanShowOnlineValuesMethod != null))
            {
                bRet = CanShowOnlineValuesMethod();
            }
            return bRet;
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.SourceLineChangedDelegate? SourceLineChangedMethod;
        public void SourceLineChanged(int nLine)
        {
            if (_bCallbacksEnabled)
            {
                SourceLineChangedMethod?.BeginInvoke(nLine, null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.OnCaretChangedDelegate? OnCaretChangedMethod;
        public void OnCaretChanged(int nLine, int nCol)
        {
            if (_bCallbacksEnabled)
            {
                // Only a change of line or column is forwarded. After (12, 4), a second (12, 4) is
                // dropped and (12, 5) goes out. The cache is updated only here, so positions
                // reported while the gate is closed are not remembered.
                if ((_nCaretLine != nLine) || (_nCaretCol != nCol))
                {
                    OnCaretChangedMethod?.BeginInvoke(nLine, nCol, null, null);
                    _nCaretLine = nLine;     // save the last position
                    _nCaretCol = nCol;
                }
            }
        }


        public event Solnolia.Controls.AvalonEdit.Interfaces.OnEditBreakPointsDelegate? OnEditBreakPointsMethod;
        public void OnEditBreakPoints()
        {
            if (_bCallbacksEnabled)
            {
                OnEditBreakPointsMethod?.BeginInvoke(null, null);
            }
        }



        /// <summary>
        /// This toggles forwarding without touching subscriptions, so the handlers attached by
        /// Connect resume as soon as it is set back to true. The caret cache is not reset.
        /// </summary>
        public void SetCallbacksEnabled(bool bEnable)
        {
            _bCallbacksEnabled = bEnable;
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.OnHelpKeywordDelegate? OnHelpKeywordMethod;
        public void OnHelpKeyword(string strKeyword)
        {
            if (_bCallbacksEnabled)
            {
                OnHelpKeywordMethod?.BeginInvoke(strKeyword, null, null);
            }
        }

        public event Solnolia.Controls.AvalonEdit.Interfaces.OnTryOpenFileDelegate? OnTryOpenFileMethod;
        public void OnTryOpenFile(string strFilePath)
        {
            if (_bCallbacksEnabled)
            {
                OnTryOpenFileMethod?.BeginInvoke(strFilePath, null, null);
            }
        }
    }
}
