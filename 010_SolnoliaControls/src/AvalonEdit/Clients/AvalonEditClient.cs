/*
 * Exposes a COM-visible editor client that builds a WinForms-hosted AvalonEdit view and passes
 * host requests on to it. ConnectToAvalonEditView has to come first: it connects a new callback
 * object to the host's pointer, builds the view with that callback and the code-map client,
 * creates the view's window handle and returns it. After that, the forwarding methods check that
 * the view exists and has a handle, and most of them marshal the call to the view's thread. Invoke
 * is used where the caller needs a result or completion, and BeginInvoke for layout, redraw, font,
 * option and focus updates. When there is no view, queries return fixed defaults, and Dispose,
 * reached through EndAvalonEditViewConnection, runs its teardown only once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Views;
using Application = System.Windows.Application;

namespace Solnolia.Controls.AvalonEdit.Clients
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach this
    /// object only through the interfaces it implements, here IAvalonEditClient. The Guid attribute
    /// fixes the class ID that COM registration uses.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("3D24297F-E06B-47F3-97AC-14AB106DFEC0")]
    public class AvalonEditClient : IAvalonEditClient
    {
        #region members

        /// <summary>
        /// Bridge to the host's callbacks. It is created in the constructor, replaced on every
        /// connect, switched off by CloseDocument and disposed by Dispose.
        /// </summary>
        private AvalonEditCallback _avalonEditCallback;
        /// <summary>
        /// Null until RunManagedClient constructs it. Every forwarding method also requires
        /// IsHandleCreated, so calls made before the handle exists, or after construction failed,
        /// fall back to the default result.
        /// </summary>
        private AvalonEditView _avalonEditView;
        /// <summary>
        /// Window handle handed back to the host by ConnectToAvalonEditView. It stays IntPtr.Zero
        /// if the view's handle was never created.
        /// </summary>
        private IntPtr _hWnd = IntPtr.Zero;
        /// <summary>
        /// Set from the bShow argument of ConnectToAvalonEditView. It is passed to CreateHwnd, and
        /// when it is false, RunManagedClient calls Show afterwards.
        /// </summary>
        private bool _bShowOnInit = false;
        /// <summary>
        /// Stored before RunManagedClient runs, because the view's constructor takes it as an
        /// argument.
        /// </summary>
        private IUndefinedCodeMapClient _undefinedCodeMapClient;

        /// <summary>
        /// Caption for the error message boxes. It stays null until SetApplicationName is called,
        /// even if errors occur earlier.
        /// </summary>
        private string _strAppName;
        private string _strProductVersion;

        /// <summary>
        /// Guard that makes Dispose idempotent.
        /// </summary>
        private bool _bDisposed = false;

        #endregion

        /// <summary>
        /// This callback exists only until ConnectToAvalonEditView, which replaces it with a
        /// freshly connected one.
        /// </summary>
        public AvalonEditClient()
        {
            _avalonEditCallback = new AvalonEditCallback();
        }

        #region run avalonEdit

        /// <summary>
        /// Creates the view as a non-top-level form that fills its parent, then creates its handle
        /// and fixes the UI culture. Any exception is shown in a message box and traced instead of
        /// being rethrown. In that case _avalonEditView may be null, or may exist without a handle,
        /// so later calls do nothing.
        /// </summary>
        private void RunManagedClient()
        {
            try
            {
                _avalonEditView = new AvalonEditView(_avalonEditCallback, _undefinedCodeMapClient)
                    { TopLevel = false, Dock = DockStyle.Fill };
                // Handle creation comes before the culture check, so the view itself is built
                // under the original culture. The switch below affects only resource lookups made
                // later on this thread.
                _hWnd = _avalonEditView.CreateHwnd(_bShowOnInit);
                if (Thread.CurrentThread.CurrentUICulture != null)
                {
                    CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
                    // The Cancel button resource still reads "Cancel" when the resource set in use
                    // is the English one. That is the signal that no translation was loaded.
                    bool bEnglish = Solnolia.Controls.Properties.Resources.ButtonCancel == "Cancel";
                    // The culture is replaced only when both conditions hold. Example: a German UI
                    // culture (three-letter name DEU) together with the untranslated string
                    // switches to en-US. A German culture whose string is translated keeps its
                    // culture.
                    if (
                        (string.Compare(ci.ThreeLetterWindowsLanguageName, "DEU", StringComparison.OrdinalIgnoreCase) ==
                         0) && (bEnglish))
                    {
                        // try to force switching to english langauge if not localized at all
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    }
                }

                // A view created with bShow true receives that flag in CreateHwnd. Otherwise it is
                // shown here, after its handle exists.
                if (!_bShowOnInit)
                {
                    _avalonEditView.Show();
                }
            }
            catch (Exception exc)
            {
                // The caption can be null if SetApplicationName has not yet been called.
                MessageBox.Show(exc.Message, _strAppName);
                Trace.WriteLine(exc.ToString());
            }
        }

        #endregion

        #region IEditor interface

        /// <summary>
        /// Connection entry point for the host. Dispatcher.CurrentDispatcher belongs to the calling
        /// thread, so this Invoke runs the delegate synchronously on that same thread. The view is
        /// therefore created on the caller's thread, and _hWnd is final by the time it is returned.
        /// </summary>
        public IntPtr ConnectToAvalonEditView(IntPtr unknown, bool bShow, IUndefinedCodeMapClient undefinedCodeMapClient,
            bool bIntellisenseSuggestions)
        {
            Dispatcher.CurrentDispatcher.Invoke(() =>
            {
                // A new callback is created on each connect, and it is connected to the host
                // pointer before the view that uses it is constructed.
                _avalonEditCallback = new AvalonEditCallback();
                _avalonEditCallback.Connect(unknown);
                _undefinedCodeMapClient = undefinedCodeMapClient;
                _bShowOnInit = bShow;
                RunManagedClient();
                // The Intellisense flag is applied only if the view got its handle. It is called
                // directly, with no marshalling, because this delegate runs on the thread that
                // just created the view.
                if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
                {
                    _avalonEditView.SetIntellisenseSuggestions(bIntellisenseSuggestions);
                }
            });
            // This is IntPtr.Zero when creation failed before CreateHwnd on the first connect.
            return _hWnd;
        }

        /// <summary>
        /// Intentionally empty. Teardown happens in EndAvalonEditViewConnection.
        /// </summary>
        public void BeforeEndAvalonEditViewConnection()
        {
        }

        /// <summary>
        /// Runs Dispose synchronously on the calling thread through that thread's dispatcher.
        /// </summary>
        public void EndAvalonEditViewConnection()
        {
            Dispatcher.CurrentDispatcher.Invoke(Dispose);
        }

        /// <summary>
        /// BeginInvoke only queues the resize, so this returns before it runs. The catch sees
        /// exceptions raised while queuing, not those thrown later by the view's SetSizeAndPos on
        /// its own thread.
        /// </summary>
        public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
        {
            try
            {
                if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
                {
                    _avalonEditView.BeginInvoke(new Action((() =>
                        { _avalonEditView.SetSizeAndPos(nWidth, nHeight, nxPos, nyPos); })));
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, _strAppName);
                Trace.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Queued with BeginInvoke like SetSizeAndPos, with the same scope for the catch. The eight
        /// values are passed on in their original order: window left, top, right, bottom, then
        /// monitor left, top, right, bottom.
        /// </summary>
        public void SetWindowAndMonitorRect(int nLeft, int nTop, int nRight, int nBottom, int nMonitorLeft,
            int nMonitorTop, int nMonitorRight, int nMonitorBottom)
        {
            try
            {
                if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
                {
                    _avalonEditView.BeginInvoke(new Action((() =>
                        {
                            _avalonEditView.SetWindowAndMonitorRect(nLeft, nTop, nRight, nBottom, nMonitorLeft,
                                nMonitorTop, nMonitorRight, nMonitorBottom);
                        })));
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, _strAppName);
                Trace.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Synchronous, and it has no try/catch, so an exception thrown by the view is rethrown to
        /// the caller by Control.Invoke.
        /// </summary>
        public void SetProjectAndConfiguration(string strPrj, string strConfig)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action((() =>
                    { _avalonEditView.SetProjectAndConfiguration(strPrj, strConfig); })));
            }
        }

        /// <summary>
        /// A fire-and-forget redraw request. It is ignored when the view has no handle.
        /// </summary>
        public void Redraw()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.BeginInvoke(new Action((() => _avalonEditView.Redraw())));
            }
        }

        /// <summary>
        /// _bDisposed is set before any teardown, so a second call, including one made through
        /// EndAvalonEditViewConnection, returns at once.
        /// </summary>
        public void Dispose()
        {
            if (_bDisposed)
                return;

            _bDisposed = true;

            // The view is disposed only if its handle exists and it is not already disposing. Its
            // disposal is queued on its own thread and finishes after this method returns.
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                if (!_avalonEditView.Disposing)
                {
                    _avalonEditView.BeginInvoke(new Action((() => _avalonEditView.Dispose())));
                }
            }

            // The callback is disposed immediately and unconditionally, even when the view was
            // never created.
            _avalonEditCallback.Dispose();
        }

        /// <summary>
        /// Returns false both when there is no view and when the view's OpenDocument reports
        /// failure. Control.Invoke returns object, so the result is unboxed with the cast.
        /// </summary>
        public bool OpenDocument(string strFileName)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>((() => _avalonEditView.OpenDocument(strFileName))));
            }

            return bResult;
        }

        public bool SaveDocument(string strFileName)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>((() => _avalonEditView.SaveDocument(strFileName))));
            }

            return bResult;
        }

        /// <summary>
        /// Callbacks are disabled before the close is invoked, so host notifications stop ahead of
        /// the close itself. They stay disabled even when the view is missing the handle branch is
        /// skipped. Nothing in this class enables them again; the next connect creates a new
        /// callback object.
        /// </summary>
        public bool CloseDocument()
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditCallback.SetCallbacksEnabled(false);
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>((() => _avalonEditView.CloseDocument())));
            }

            return bResult;
        }

        /// <summary>
        /// Returns 0 when there is no view. Otherwise it returns whatever integer the view's
        /// GetEncoding produces, with no mapping applied here.
        /// </summary>
        public int GetEncoding()
        {
            int nEnc = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nEnc = (int)_avalonEditView.Invoke(new Func<int>((() => _avalonEditView.GetEncoding())));
            }

            return nEnc;
        }

        /// <summary>
        /// Queued with BeginInvoke, so font changes are applied after this returns.
        /// </summary>
        public void SetFontInfo(string strFontName, double dFontSize, bool bBold, bool bItalic)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.BeginInvoke(new Action((() =>
                    { _avalonEditView.SetFontInfo(strFontName, dFontSize, bBold, bItalic); })));
            }
        }

        /// <summary>
        /// The twelve options are queued in one BeginInvoke and passed to the view unchanged, in
        /// the same order as the parameters.
        /// </summary>
        public void ShowOptions(bool bLineNumbers, bool bTooltips, bool bOnlineValues, int nIntellisenseCase,
            bool bShowNavigationBoxes, bool bInsertSpaces, int nTabSize, bool bShowCodeNavigation,
            int selectionScrollSpeed, bool bAdditionalCodeMarkerForBreakpoints, bool bColorizeIfdef,
            bool bAdvancedCodeInsertions)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.BeginInvoke(new Action((() =>
                {
                    _avalonEditView.ShowOptions(bLineNumbers, bTooltips, bOnlineValues, nIntellisenseCase,
                        bShowNavigationBoxes, bInsertSpaces, nTabSize, bShowCodeNavigation, selectionScrollSpeed,
                        bAdditionalCodeMarkerForBreakpoints, bColorizeIfdef, bAdvancedCodeInsertions);
                })));
            }
        }

        /// <summary>
        /// Returns the number of result lines and also hands back the lines themselves. Example: if
        /// the view reports 3 matching lines, the array has length 3 and the return value is 3.
        /// Without a view, the out array is null and the result is 0.
        /// </summary>
        public int FindAll(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx,
            out string[] arrResultLines)
        {
            arrResultLines = null;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                List<string> llResultLines = (List<string>)_avalonEditView.Invoke(
                    new Func<List<string>>((() =>
                        _avalonEditView.FindAll(searchPattern, bMatchCase, bWholeWords, bUseRegEx))));
                // The view's list is copied into an array for the COM caller.
                arrResultLines = llResultLines.ToArray();
            }

            // Null-conditional with 0 covers the no-view case, where the array was never assigned.
            return arrResultLines?.Length ?? 0;
        }

        /// <summary>
        /// Same shape as FindAll. The count and lines are those the view's ReplaceAll returns.
        /// </summary>
        public int ReplaceAll(string searchPattern, string strReplace, bool bMatchCase, bool bWholeWords,
            bool bUseRegEx, out string[] arrResultLines)
        {
            arrResultLines = null;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                List<string> llResultLines = (List<string>)_avalonEditView.Invoke(new Func<List<string>>((() =>
                    _avalonEditView.ReplaceAll(searchPattern, strReplace, bMatchCase, bWholeWords, bUseRegEx))));
                arrResultLines = llResultLines.ToArray();
            }

            return arrResultLines?.Length ?? 0;
        }

        /// <summary>
        /// Success is inferred from the text that comes back. A null or empty line is reported as
        /// false, so a match on an empty line cannot be told apart from no match.
        /// </summary>
        public bool FindNext(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx,
            out string strResultLine)
        {
            strResultLine = null;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                strResultLine = (string)_avalonEditView.Invoke(new Func<string>((() =>
                    _avalonEditView.FindNext(searchPattern, bMatchCase, bWholeWords, bUseRegEx))));
            }

            return !string.IsNullOrEmpty(strResultLine);
        }

        public void ResetStartPos()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action((() => _avalonEditView.ResetStartPos())));
            }
        }

        /// <summary>
        /// The four positions start at -1 and the text at null. They keep those values when there
        /// is no view or when the view returns a null tuple.
        /// </summary>
        public string GetSelectedText(out int nStartLine, out int nStartCol, out int nEndLine, out int nEndCol)
        {
            Tuple<string, int, int, int, int> result = null;
            string strResult = null;
            nStartLine = -1;
            nStartCol = -1;
            nEndLine = -1;
            nEndCol = -1;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                result = (Tuple<string, int, int, int, int>)_avalonEditView.Invoke(
                    new Func<Tuple<string, int, int, int, int>>((() => _avalonEditView.GetSelectedText())));
            }

            // Tuple layout: Item1 is the text, Items 2 and 3 are the start line and column, and
            // Items 4 and 5 are the end line and column.
            if (result != null)
            {
                strResult = result.Item1;
                nStartLine = result.Item2;
                nStartCol = result.Item3;
                nEndLine = result.Item4;
                nEndCol = result.Item5;
            }

            return strResult;
        }

        /// <summary>
        /// Returns false when there is no view. Otherwise it returns the view's own result.
        /// </summary>
        public bool ReplaceSelection(string strReplace)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(
                    new Func<bool>((() => _avalonEditView.ReplaceSelection(strReplace))));
            }

            return bResult;
        }

        /// <summary>
        /// Arguments are passed as replace, find and match case, in that order. The regex work
        /// itself happens in the view.
        /// </summary>
        public bool ReplaceSelectionRegex(string strReplace, string strFind, bool bMatchCase)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>((() =>
                    _avalonEditView.ReplaceSelectionRegex(strReplace, strFind, bMatchCase))));
            }

            return bResult;
        }

        /// <summary>
        /// The position and both texts go to the view unchanged. Whether the old text must match is
        /// up to the view.
        /// </summary>
        public bool ReplaceTextPart(int nLine, int nCol, string strOldText, string strNewText)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>((() =>
                    _avalonEditView.ReplaceTextPart(nLine, nCol, strOldText, strNewText))));
            }

            return bResult;
        }

        /// <summary>
        /// The four ints are packed in the same order GetSelectedText unpacks them: start line,
        /// start column, end line, end column.
        /// </summary>
        public void SetSelection(int nStartLine, int nStartCol, int nEndLine, int nEndCol)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action((() =>
                    { _avalonEditView.SetSelection(new Tuple<int, int, int, int>( nStartLine, nStartCol, nEndLine, nEndCol)); })));
            }
        }

        /// <summary>
        /// Synchronous jump. The result is false when there is no view.
        /// </summary>
        public bool GotoItem(int nLine, int nCol, int nSelStart, int nSelLength)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>((() =>
                    _avalonEditView.GotoItem(nLine, nCol, nSelStart, nSelLength))));
            }

            return bResult;
        }

        /// <summary>
        /// Synchronous, so the panel has been requested before this returns.
        /// </summary>
        public void ShowSearchPanel(bool bReplaceMode)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action((() => _avalonEditView.ShowSearchPanel(bReplaceMode))));
            }
        }

        /// <summary>
        /// Returns false when there is no view. The file name is passed through unchanged.
        /// </summary>
        public bool SaveCopyTo(string strFileName)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>((() => _avalonEditView.SaveCopyTo(strFileName))));
            }

            return bResult;
        }

        /// <summary>
        /// Runs the check synchronously and returns its result to the caller.
        /// </summary>
        public bool IsModified()
        {
            return IsModifiedAsyncStarter();
        }

        /// <summary>
        /// Runs IsModifiedAsyncStarter on a thread-pool thread, where Control.Invoke blocks until
        /// the view's thread handles the request. The view's thread therefore has to keep pumping
        /// messages while this task is awaited.
        /// </summary>
        public async Task<bool> IsModifiedAsync()
        {
            return await Task.Run(IsModifiedAsyncStarter);
        }

        /// <summary>
        /// Shared body of IsModified and IsModifiedAsync. It returns false when there is no view.
        /// </summary>
        public bool IsModifiedAsyncStarter()
        {
            bool bIsModified = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bIsModified = (bool)_avalonEditView.Invoke(new Func<bool>((() => _avalonEditView.IsModified())));
            }

            return bIsModified;
        }

        public void SetApplicationName(string strAppName, string strProductVersion)
        {
            // Both names are stored even when there is no view yet, so later error message boxes
            // can use the application name as their caption.
            _strAppName = strAppName;
            _strProductVersion = strProductVersion;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                // Called directly on the calling thread, without Invoke.
                _avalonEditView.SetApplicationName(strAppName);
            }
        }

        /// <summary>
        /// Called directly without marshalling, unlike most forwarding methods.
        /// </summary>
        public void SelectToken(int nLine, string strToken)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.SelectToken(nLine, strToken);
            }
        }

        /// <summary>
        /// Returns String.Empty when there is no view. Otherwise it returns whatever the view gives
        /// back for that line.
        /// </summary>
        public string GetTextAtLine(int nLine)
        {
            string strResult = String.Empty;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                strResult = (string)_avalonEditView.Invoke(new Func<string>((() => _avalonEditView.GetTextAtLine(nLine))));
            }

            return strResult;
        }

        /// <summary>
        /// Returns 0 when there is no view.
        /// </summary>
        public int GetLastLine()
        {
            int nResult = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nResult = (int)_avalonEditView.Invoke(new Func<int>((() => _avalonEditView.GetLastLine())));
            }

            return nResult;
        }

        /// <summary>
        /// Reads the view's text directly on the calling thread instead of through Invoke. It
        /// returns String.Empty when the view is not ready.
        /// </summary>
        public string GetText()
        {
            string strResult = String.Empty;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                return _avalonEditView.GetText();
            }

            return strResult;
        }

        /// <summary>
        /// All five breakpoint attributes go to the view in one synchronous call.
        /// </summary>
        public void AddBreakpoint(int nLine, bool bEnabled, bool bIsConditional, bool bIsTrace, int nUniqueID)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() =>
                {
                    _avalonEditView.AddBreakpoint(nLine, bEnabled, bIsConditional, bIsTrace, nUniqueID);
                }));
            }
        }

        /// <summary>
        /// Returns 0 when there is no view. Otherwise the line comes from the view's lookup by ID.
        /// </summary>
        public int GetLineForBreakpointWithID(int nUniqueID)
        {
            int nLine = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nLine = (int)(_avalonEditView.Invoke(new Func<int>(() =>
                    _avalonEditView.GetLineForBreakpointWithID(nUniqueID))));
            }

            return nLine;
        }

        /// <summary>
        /// Synchronous, so the colorizer is set up before this returns.
        /// </summary>
        public void InitializeColorizer()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() =>
                {
                    _avalonEditView.InitializeColorizer();
                }));
            }
        }

        public void EnableDisableBreakpoint(int nLine, bool bEnable)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.EnableDisableBreakpoint(nLine, bEnable); }));
            }
        }

        /// <summary>
        /// Returns 0 when there is no view.
        /// </summary>
        public int GetLineCount()
        {
            int nCount = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nCount = (int)(_avalonEditView.Invoke(new Func<int>(() => _avalonEditView.GetLineCount())));
            }

            return nCount;
        }

        /// <summary>
        /// Uses the calling thread's dispatcher instead of the view's Invoke. The delegate runs
        /// synchronously on the calling thread, and the captured local receives the line. The
        /// result is 0 when there is no view.
        /// </summary>
        public int GetCaretLine()
        {
            int nLine = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                Dispatcher.CurrentDispatcher.Invoke(()=> { nLine = _avalonEditView.GetCaretLine(); });
            }

            return nLine;
        }
        /// <summary>
        /// Same pattern as GetCaretLine. The column is read on the calling thread and is 0 when
        /// there is no view.
        /// </summary>
        public int GetCaretCol()
        {
            int nCol = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                Dispatcher.CurrentDispatcher.Invoke(()=> { nCol = _avalonEditView.GetCaretCol(); });
            }

            return nCol;
        }


        /// <summary>
        /// Goes through the view's Invoke, unlike the caret getters above.
        /// </summary>
        public void SetCaret(int nLine, int nCol)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetCaret(nLine, nCol); }));
            }            
        }

        /// <summary>
        /// Returns 0 when there is no view.
        /// </summary>
        public int GetBreakpointID(int nLine)
        {
            int nResult = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nResult = (int)(_avalonEditView.Invoke(new Func<int>(() => _avalonEditView.GetBreakpointID(nLine))));
            }

            return nResult;
        }

        /// <summary>
        /// The line and ID are passed through unchanged. Keeping IDs distinct is left to the caller
        /// and the view.
        /// </summary>
        public void InsertBreakpoint(int nLine, int wBreakpointID)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.InsertBreakpoint(nLine, wBreakpointID); }));
            }
        }

        public void RemoveBreakpoint(int nLine)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.RemoveBreakpoint(nLine); }));
            }
        }

        /// <summary>
        /// Both flags are passed to the view together in one call.
        /// </summary>
        public void SetBreakpointConditional(int nLine, bool bSetConditional, bool bSetTracePoint)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetBreakpointConditional(nLine, bSetConditional, bSetTracePoint); }));
            }
        }

        /// <summary>
        /// Synchronous, so all breakpoints have been cleared before this returns.
        /// </summary>
        public void RemoveAllBreakpoints()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.RemoveAllBreakpoints(); }));
            }
        }

        public void EnableAllBreakpoints(bool bEnable)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.EnableAllBreakpoints(bEnable); }));
            }
        }

        /// <summary>
        /// Moves by ID, not by line. The ID is passed through unchanged.
        /// </summary>
        public void MoveBreakpoint(int nBreakpointID, int nNewLine)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.MoveBreakpoint(nBreakpointID, nNewLine); }));
            }
        }

        /// <summary>
        /// Returns String.Empty when there is no view.
        /// </summary>
        public string GetLastPrimitiveVarName()
        {
            string strResult = String.Empty;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                strResult = (string)_avalonEditView.Invoke(new Func<string>(() => _avalonEditView.GetLastPrimitiveVarName()));
            }

            return strResult;
        }

        /// <summary>
        /// Returns 0 when there is no view, the same default as GetBreakpointID.
        /// </summary>
        public int GetBookmarkID(int nLine)
        {
            int nResult = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nResult = (int)(_avalonEditView.Invoke(new Func<int>(() => _avalonEditView.GetBookmarkID(nLine))));
            }

            return nResult;
        }

        public void InsertBookmark(int nLine, int wBookmarkID)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.InsertBookmark(nLine, wBookmarkID); }));
            }
        }

        public void RemoveBookmark(int nLine)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.RemoveBookmark(nLine); }));
            }
        }

        /// <summary>
        /// Direction is chosen by bForward. The result is false when there is no view, and
        /// otherwise it is what the view reports.
        /// </summary>
        public bool NextBookmark(bool bForward)
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>(() => _avalonEditView.NextBookmark(bForward)));
            }

            return bResult;
        }

        /// <summary>
        /// Returns 0 when there is no view.
        /// </summary>
        public int GetLineForBookmarkWithID(int nUniqueID)
        {
            int nLine = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nLine = (int)(_avalonEditView.Invoke(new Func<int>(() =>
                    _avalonEditView.GetLineForBookmarkWithID(nUniqueID))));
            }

            return nLine;
        }

        /// <summary>
        /// The line is passed through unchanged, with no range check in this class.
        /// </summary>
        public void SetCurrentStatementLine(int nLine)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetCurrentStatementLine(nLine); }));
            }
        }

        public void SetCurrentErrorLine(int nLine)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetCurrentErrorLine(nLine); }));
            }
        }

        /// <summary>
        /// Synchronous trigger. This class adds no checks beyond view readiness.
        /// </summary>
        public void InsertIdentifier()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.InsertIdentifier(); }));
            }
        }

        public void ParameterInfo()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.ParameterInfo(); }));
            }
        }

        public void CompleteWord()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.CompleteWord(); }));
            }
        }

        public void GotoLineCol(int nLine, int nCol)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.GotoLineCol(nLine, nCol); }));
            }
        }

        /// <summary>
        /// Undo and Redo both run synchronously on the view's thread.
        /// </summary>
        public void Undo()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.Undo(); }));
            }
        }

        public void Redo()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.Redo(); }));
            }
        }

        public void CommentOutLines()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.CommentOutLines(); }));
            }
        }

        public void UncommentLines()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.UncommentLines(); }));
            }
        }

        public void IndentRight()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.IndentRight(); }));
            }
        }

        public void IndentLeft()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.IndentLeft(); }));
            }
        }

        /// <summary>
        /// The editing commands from here to Backspace are plain synchronous forwards.
        /// </summary>
        public void Delete()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.Delete(); }));
            }
        }

        public void Backspace()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.Backspace(); }));
            }
        }

        /// <summary>
        /// The focus test runs inside the invoked delegate, on the view's thread. If the view is
        /// not focused when the request arrives, nothing is selected.
        /// </summary>
        public void SelectAll()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() =>
                {
                    if (_avalonEditView.Focused)
                    {
                        _avalonEditView.SelectAll();
                    }
                }));
            }
        }

        /// <summary>
        /// Synchronous forward. GetShowWhitespace below reads the resulting state.
        /// </summary>
        public void ShowWhitespace()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.ShowWhitespace(); }));
            }
        }

        /// <summary>
        /// Returns false when there is no view.
        /// </summary>
        public bool GetShowWhitespace()
        {
            bool bResult = false;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                bResult = (bool)_avalonEditView.Invoke(new Func<bool>(() => _avalonEditView.GetShowWhitespace()));
            }

            return bResult;
        }

        public void DeleteAllBookmarks()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.DeleteAllBookmarks(); }));
            }
        }

        /// <summary>
        /// The interface parameter structure is handed to the view as is.
        /// </summary>
        public void SetInterfaceParam(Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet InterfaceParam)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetInterfaceParam(InterfaceParam); }));
            }
        }

        public void SetMakeFile(string strMakeFile)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetMakeFile(strMakeFile); }));
            }
        }

        /// <summary>
        /// Queued with BeginInvoke, so focus may move only after this returns.
        /// </summary>
        public void SetFocusToEditor()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.BeginInvoke(new Action(() => { _avalonEditView.SetFocusToEditor(); }));
            }
        }

        /// <summary>
        /// Returns String.Empty when there is no view. Otherwise it returns the word the view
        /// selected.
        /// </summary>
        public string SelectWordAtCursorPos()
        {
            string strResult = String.Empty;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                strResult = (string)_avalonEditView.Invoke(new Func<string>(() => _avalonEditView.SelectWordAtCursorPos()));
            }

            return strResult;
        }

        /// <summary>
        /// Synchronous forward to the view.
        /// </summary>
        public void ResetService()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.ResetService(); }));
            }
        }

        /// <summary>
        /// SetTabSize and GetTabSize both go through Invoke. GetTabSize returns 0 when there is no
        /// view.
        /// </summary>
        public void SetTabSize(int nTabSize)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetTabSize(nTabSize); }));
            }
        }

        public int GetTabSize()
        {
            int nTabSize = 0;
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                nTabSize = (int)(_avalonEditView.Invoke(new Func<int>(() => _avalonEditView.GetTabSize())));
            }

            return nTabSize;
        }

        /// <summary>
        /// The text goes to the view unchanged, and the view decides where it is placed.
        /// </summary>
        public void InsertText(string strText)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.InsertText(strText); }));
            }
        }

        /// <summary>
        /// For this and the other navigation methods, bExtendSelection is passed through unchanged.
        /// This class adds no selection logic of its own.
        /// </summary>
        public void DocumentStart(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.DocumentStart(bExtendSelection); }));
            }
        }

        public void DocumentEnd(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.DocumentEnd(bExtendSelection); }));
            }
        }

        /// <summary>
        /// Cut, Copy and Paste run synchronously on the view's thread.
        /// </summary>
        public void Cut()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.Cut(); }));
            }
        }

        public void Copy()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.Copy(); }));
            }
        }

        public void Paste()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.Paste(); }));
            }
        }

        /// <summary>
        /// Each caret-movement method runs synchronously, so the caret has moved before the method
        /// returns.
        /// </summary>
        public void CharLeft(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.CharLeft(bExtendSelection); }));
            }
        }

        public void CharRight(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.CharRight(bExtendSelection); }));
            }
        }

        public void LineUp(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.LineUp(bExtendSelection); }));
            }
        }

        public void LineDown(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.LineDown(bExtendSelection); }));
            }
        }

        public void PageUp(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.PageUp(bExtendSelection); }));
            }
        }

        public void PageDown(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.PageDown(bExtendSelection); }));
            }
        }

        public void WordLeft(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.WordLeft(bExtendSelection); }));
            }
        }

        public void WordRight(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.WordRight(bExtendSelection); }));
            }
        }

        public void EndOfLine(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.EndOfLine(bExtendSelection); }));
            }
        }

        public void StartOfLine(bool bExtendSelection)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.StartOfLine(bExtendSelection); }));
            }
        }

        /// <summary>
        /// bLowerCase true and false select the two directions of the case change. Both are passed
        /// straight to the view.
        /// </summary>
        public void SelectionLowerUpperCase(bool bLowerCase)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SelectionLowerUpperCase(bLowerCase); }));
            }
        }

        public void ClearSelection()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.ClearSelection(); }));
            }
        }

        /// <summary>
        /// The target position is passed unchanged, and the view decides how the selection grows.
        /// </summary>
        public void ExtendSelection(int nLine, int nCol)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.ExtendSelection(nLine, nCol); }));
            }
        }

        public void NewLine()
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.NewLine(); }));
            }
        }

        /// <summary>
        /// Synchronous, so the split view has been toggled before this returns.
        /// </summary>
        public void SetShowSplitView(bool bShow)
        {
            if (_avalonEditView != null && _avalonEditView.IsHandleCreated)
            {
                _avalonEditView.Invoke(new Action(() => { _avalonEditView.SetShowSplitView(bShow); }));
            }
        }
        #endregion
    }
}
