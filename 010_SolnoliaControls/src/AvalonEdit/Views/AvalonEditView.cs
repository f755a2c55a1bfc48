/*
 * Hosts an AvalonEdit text editor, which is a WPF control, inside a borderless Windows Forms form
 * through an ElementHost. This lets the editor be driven through plain method calls and a native
 * window handle. The constructor builds the form, then creates the view model around the editor
 * control and has it place that control in the host. Nearly every public method passes its
 * arguments unchanged to that one view model and returns its result, so editing, search,
 * breakpoint, bookmark and navigation behaviour all live there. The form itself handles only
 * window creation, sizing, clipboard window messages and closing; on closing it disposes the
 * element host after the view model has closed the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Solnolia.Controls.AvalonEdit.Views
{
    public partial class AvalonEditView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigned once in the constructor and used by every forwarding method; being readonly, it
        /// ties the view to one view model for its whole life.
        /// </summary>
        private readonly global::Solnolia.Controls.AvalonEdit.ViewModels.AvalonEditViewModel _viewModel;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent with no child; the view model puts the editor control
        /// into it, and CloseDocument disposes it.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHostAvalonEdit;
        /// <summary>
        /// Built by the field initializer, which runs before the constructor body, so the control
        /// already exists when it is handed to the view model.
        /// </summary>
        private readonly AvalonEdit.Views.AvalonEditControl _avalonEditControl = new AvalonEdit.Views.AvalonEditControl();
        /// <summary>
        /// Standard Win32 clipboard message IDs, matched in WndProc to route cut, copy and paste
        /// sent to this form's window into the view model.
        /// </summary>
        private const int WM_CUT = 0x0300;
        private const int WM_COPY = 0x0301;
        private const int WM_PASTE = 0x0302;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern void SendMessage(IntPtr wnd, uint msg, IntPtr wParam, IntPtr lParam);

        public AvalonEditView(global::Solnolia.Controls.AvalonEdit.Interfaces.IAvalonEditCallback avalonEditCallback, global::Solnolia.Controls.AvalonEdit.Interfaces.IUndefinedCodeMapClient undefinedCodeMapClient)
        {
            // Must run first because it creates elementHostAvalonEdit, which
            // AddControlToElementHost needs below.
            InitializeComponent();
            _viewModel = new global::Solnolia.Controls.AvalonEdit.ViewModels.AvalonEditViewModel(_avalonEditControl, avalonEditCallback, undefinedCodeMapClient);
            _viewModel.AddControlToElementHost(this.elementHostAvalonEdit);
        }

        /// <summary>
        /// Makes sure the form has a native window and returns its handle. With bShow true, the
        /// form is made visible and CreateControl creates the handle along with the child controls.
        /// With false, the form stays hidden and only its own handle is created. Reading Handle at
        /// the end returns the handle created here.
        /// </summary>
        public IntPtr CreateHwnd(bool bShow)
        {
            if (bShow)
            {
                this.Visible = true;
                this.CreateControl();
            }
            else
            {
                this.Visible = false;
                this.CreateHandle();
            }
            return this.Handle;
        }

        /// <summary>
        /// Releases only the view model's services; it does not dispose the form itself.
        /// </summary>
        public void DisposeServices()
        {
            _viewModel.DisposeServices();
        }

        /// <summary>
        /// Skips all work when position and size already match, so repeated calls with the same
        /// values cause no layout pass. Otherwise SuspendLayout holds layout while both properties
        /// change, and ResumeLayout(true) then runs one pending layout. For example, moving to (10,
        /// 20) and resizing to 800 by 600 happen in one step.
        /// </summary>
        public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
        {
            Point pointLocation = new Point(nxPos, nyPos);
            Size size = new Size(nWidth, nHeight);
            if (Location == pointLocation && Size == size)
            {
                return;
            }
            SuspendLayout();
            Location = pointLocation;
            Size = size;
            ResumeLayout(true);
        }

        public void SetProjectAndConfiguration(string strPrj, string strConfig)
        {
            _viewModel.SetProjectAndConfiguration(strPrj, strConfig);
        }

        public bool OpenDocument(string strFileName)
        {
            return _viewModel.Load(strFileName);
        }

        public bool SaveDocument(string strFileName)
        {
            return _viewModel.Save(strFileName);
        }

        /// <summary>
        /// Closes the document in the view model first and keeps its result, then disposes the
        /// element host that holds the editor control. The value returned is the view model's and
        /// is unaffected by the disposal.
        /// </summary>
        public bool CloseDocument()
        {
            bool bRet = _viewModel.Close();
            this.elementHostAvalonEdit.Dispose();
            return bRet;
        }

        public void SetFontInfo(string strFontName, double dFontSize, bool bBold, bool bItalic)
        {
            _viewModel.SetFontInfo(strFontName, dFontSize, bBold, bItalic);
        }

        /// <summary>
        /// The three search calls pass the pattern and the case, whole-word and regex flags
        /// straight through; matching and the content of the returned strings are decided by the
        /// view model.
        /// </summary>
        public List<string> FindAll(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx) =>
            _viewModel.FindAll(searchPattern, bMatchCase, bWholeWords, bUseRegEx);
        public List<string> ReplaceAll(string searchPattern, string strReplace, bool bMatchCase, bool bWholeWords, bool bUseRegEx) =>
            _viewModel.ReplaceAll(searchPattern, strReplace, bMatchCase, bWholeWords, bUseRegEx);
        public string FindNext(string searchPattern, bool bMatchCase, bool bWholeWords, bool bUseRegEx) =>
            _viewModel.FindNext(searchPattern, bMatchCase, bWholeWords, bUseRegEx);

        /// <summary>
        /// The tuple values are built and interpreted by the view model; this view neither reads
        /// nor changes them.
        /// </summary>
        public Tuple<string, int, int, int, int> GetSelectedText()
        {
            return _viewModel.GetSelectedText();
        }

        public bool ReplaceSelection(string strReplace)
        {
            return _viewModel.ReplaceSelection(strReplace);
        }

        public bool ReplaceSelectionRegex(string strReplace, string strFind, bool bMatchCase)
        {
            return _viewModel.ReplaceSelectionRegex(strReplace, strFind, bMatchCase);
        }

        public bool ReplaceTextPart(int nLine, int nCol, string strOldText, string strNewText)
        {
            return _viewModel.ReplaceTextPart(nLine, nCol, strOldText, strNewText);
        }

        public void SetSelection(Tuple<int, int, int, int> selectionTuple)
        {
            _viewModel.SetSelection(selectionTuple);
        }

        public bool GotoItem(int nLine, int nCol, int nSelStart, int nSelLength)
        {
            return _viewModel.GotoItem(nLine, nCol, nSelStart, nSelLength);
        }

        public void ResetStartPos()
        {
            _viewModel.ResetStartPos();
        }

        public void ShowSearchPanel(bool bReplaceMode)
        {
            _viewModel.ShowSearchPanel(bReplaceMode);
        }

        public bool SaveCopyTo(string strFileName)
        {
            return _viewModel.SaveCopyTo(strFileName);
        }

        public bool IsModified()
        {
            return _viewModel.IsModified();
        }

        public void SelectToken(int nLine, string strToken)
        {
            _viewModel.SelectToken(nLine, strToken);
        }

        public string GetTextAtLine(int nLine)
        {
            return _viewModel.GetTextAtLine(nLine);
        }

        public int GetLastLine()
        {
            return _viewModel.GetLastLine();
        }

        public string GetText()
        {
            return _viewModel.GetText();
        }

        /// <summary>
        /// Breakpoint and bookmark calls are keyed either by line number or by the caller's unique
        /// ID; the view only forwards them, so keeping lines and IDs consistent is the view model's
        /// job.
        /// </summary>
        public void AddBreakpoint(int nLine, bool bEnabled, bool bIsConditional, bool bIsTrace, int nUniqueID)
        {
            _viewModel.AddBreakpoint(nLine, bEnabled, bIsConditional, bIsTrace, nUniqueID);
        }

        public int GetLineForBreakpointWithID(int nUniqueID)
        {
            return _viewModel.GetLineForBreakpointWithID(nUniqueID);
        }

        public void InitializeColorizer()
        {
            _viewModel.InitializeColorizer();
        }

        public void EnableDisableBreakpoint(int nLine, bool bEnable)
        {
            _viewModel.EnableDisableBreakpoint(nLine, bEnable);
        }

        public int GetCaretLine()
        {
            return _viewModel.GetCaretLine();
        }

        public int GetCaretCol()
        {
            return _viewModel.GetCaretCol();
        }

        public void SetCaret(int nLine, int nCol)
        {
            _viewModel.SetCaret(nLine, nCol);
        }

        public int GetBreakpointID(int nLine)
        {
            return _viewModel.GetBreakpointID(nLine);
        }

        public void InsertBreakpoint(int nLine, int wBreakpointID)
        {
            _viewModel.InsertBreakpoint(nLine, wBreakpointID);
        }

        public void RemoveBreakpoint(int nLine)
        {
            _viewModel.RemoveBreakpoint(nLine);
        }

        public void SetBreakpointConditional(int nLine, bool bSetConditional, bool bSetTracePoint)
        {
            _viewModel.SetBreakpointConditional(nLine, bSetConditional, bSetTracePoint);
        }

        public void RemoveAllBreakpoints()
        {
            _viewModel.RemoveAllBreakpoints();
        }

        public void EnableAllBreakpoints(bool bEnable)
        {
            _viewModel.EnableAllBreakpoints(bEnable);
        }

        public void MoveBreakpoint(int nBreakpointID, int nNewLine)
        {
            _viewModel.MoveBreakpoint(nBreakpointID, nNewLine);
        }

        public string GetLastPrimitiveVarName()
        {
            return _viewModel.GetLastPrimitiveVarName();
        }

        public int GetBookmarkID(int nLine)
        {
            return _viewModel.GetBookmarkID(nLine);
        }

        public void InsertBookmark(int nLine, int wBookmarkID)
        {
            _viewModel.InsertBookmark(nLine, wBookmarkID);
        }

        public void RemoveBookmark(int nLine)
        {
            _viewModel.RemoveBookmark(nLine);
        }

        public bool NextBookmark(bool bForward)
        {
            return _viewModel.NextBookmark(bForward);
        }

        public int GetLineForBookmarkWithID(int nUniqueID)
        {
            return _viewModel.GetLineForBookmarkWithID(nUniqueID);
        }

        /// <summary>
        /// All twelve settings are forwarded in the order they are declared, so a change to this
        /// signature has to be matched in the view model's ShowOptions.
        /// </summary>
        public void ShowOptions(bool bLineNumbers, bool bTooltips, bool bOnlineValues,
            int nIntellisenseCase, bool bShowNavigationBoxes, bool bInsertSpaces, int nTabSize, bool bShowCodeNavigation,
            int selectionScrollSpeed, bool bAdditionalCodeMarkerForBreakpoints, bool bColorizeIfdef, bool bAdvancedCodeInsertions)
        {
            _viewModel.ShowOptions(bLineNumbers, bTooltips, bOnlineValues, nIntellisenseCase, bShowNavigationBoxes, bInsertSpaces, nTabSize,
                bShowCodeNavigation, selectionScrollSpeed, bAdditionalCodeMarkerForBreakpoints, bColorizeIfdef, bAdvancedCodeInsertions);
        }

        public void SetCurrentStatementLine(int nLine)
        {
            _viewModel.SetCurrentStatementLine(nLine);
        }

        public void SetCurrentErrorLine(int nLine)
        {
            _viewModel.SetCurrentErrorLine(nLine);
        }

        public void Redraw()
        {
            _viewModel.Redraw();
        }

        /// <summary>
        /// Catches cut, copy and paste messages aimed at this form's window and runs the matching
        /// view model action. A host that sends those messages to the handle from CreateHwnd
        /// therefore gets the editor's clipboard behaviour.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Checked first because reading Handle on a form that has no window yet would create
            // one during message handling.
            if (this.IsHandleCreated)
            {
                // Only messages whose target is this form's own handle are acted on.
                if (m.HWnd.Equals(this.Handle))
                {
                    switch (m.Msg)
                    {
                        case WM_CUT:
                            {
                                _viewModel.Cut();
                            }
                            break;
                        case WM_COPY:
                            {
                                _viewModel.Copy();
                            }
                            break;
                        case WM_PASTE:
                            {
                                _viewModel.Paste();
                            }
                            break;
                    }
                }
            }
            // Every message, including the three handled above, still goes to the base procedure,
            // so default form processing runs after the view model's action.
            base.WndProc(ref m);
        }

        public void InsertIdentifier()
        {
            _viewModel.InsertIdentifier();
        }

        public void ParameterInfo()
        {
            _viewModel.ParameterInfo();
        }

        public void CompleteWord()
        {
            _viewModel.CompleteWord();
        }

        public void SetIntellisenseSuggestions(bool bIntellisenseSuggestions)
        {
            _viewModel.SetIntellisenseSuggestions(bIntellisenseSuggestions);
        }

        public void GotoLineCol(int nLine, int nCol)
        {
            _viewModel.GotoLineCol(nLine, nCol);
        }

        public int GetLineCount()
        {
            return _viewModel.GetLineCount();
        }

        public void Undo()
        {
            _viewModel.Undo();
        }

        public void Redo()
        {
            _viewModel.Redo();
        }

        public void CommentOutLines()
        {
            _viewModel.CommentOutLines();
        }

        public void UncommentLines()
        {
            _viewModel.UncommentLines();
        }

        public void IndentRight()
        {
            _viewModel.IndentRight();
        }

        public void IndentLeft()
        {
            _viewModel.IndentLeft();
        }

        public void Delete()
        {
            _viewModel.Delete();
        }

        public void Backspace()
        {
            _viewModel.Backspace();
        }

        public void SelectAll()
        {
            _viewModel.SelectAll();
        }

        public void ShowWhitespace()
        {
            _viewModel.ShowWhitespace();
        }

        public bool GetShowWhitespace()
        {
            return _viewModel.GetShowWhitespace();
        }

        public void DeleteAllBookmarks()
        {
            _viewModel.DeleteAllBookmarks();
        }

        public void SetInterfaceParam(Jet64DotNet.Jet32.INTERFACEPARAMWDotNet InterfaceParam)
        {
            _viewModel.SetInterfaceParam(InterfaceParam);
        }

        /// <summary>
        /// Exposes the view model directly for callers that need members this view does not
        /// forward.
        /// </summary>
        public global::Solnolia.Controls.AvalonEdit.ViewModels.AvalonEditViewModel ViewModel { get { return _viewModel; } }

        public void SetMakeFile(string strMakeFile)
        {
            _viewModel.SetMakeFile(strMakeFile);
        }

        public void SetFocusToEditor()
        {
            _viewModel.SetFocusToEditor();
        }

        public string SelectWordAtCursorPos()
        {
            return _viewModel.SelectWordAtCursorPos();
        }

        public void ResetService()
        {
            _viewModel.ResetService();
        }

        public void SetTabSize(int nTabSize)
        {
            _viewModel.SetTabSize(nTabSize);
        }

        public int GetTabSize()
        {
            return _viewModel.GetTabSize();
        }

        /// <summary>
        /// The bExtendSelection flags and other arguments pass through unchanged; Cut, Copy and
        /// Paste here reach the same view model actions as the clipboard messages handled in
        /// WndProc.
        /// </summary>
        public void InsertText(string strText) => _viewModel.InsertText(strText);
        public void DocumentStart(bool bExtendSelection) => _viewModel.DocumentStart(bExtendSelection);
        public void Cut() => _viewModel.Cut();
        public void Copy() => _viewModel.Copy();
        public void Paste() => _viewModel.Paste();
        public void DocumentEnd(bool bExtendSelection) => _viewModel.DocumentEnd(bExtendSelection);
        public void CharLeft(bool bExtendSelection) => _viewModel.CharLeft(bExtendSelection);
        public void CharRight(bool bExtendSelection) => _viewModel.CharRight(bExtendSelection);
        public void LineUp(bool bExtendSelection) => _viewModel.LineUp(bExtendSelection);
        public void LineDown(bool bExtendSelection) => _viewModel.LineDown(bExtendSelection);
        public void PageUp(bool bExtendSelection) => _viewModel.PageUp(bExtendSelection);
        public void PageDown(bool bExtendSelection) => _viewModel.PageDown(bExtendSelection);
        public void WordLeft(bool bExtendSelection) => _viewModel.WordLeft(bExtendSelection);
        public void WordRight(bool bExtendSelection) => _viewModel.WordRight(bExtendSelection);
        public void EndOfLine(bool bExtendSelection) => _viewModel.EndOfLine(bExtendSelection);
        public void StartOfLine(bool bExtendSelection) => _viewModel.StartOfLine(bExtendSelection);
        public void SelectionLowerUpperCase(bool bLowerCase) => _viewModel.SelectionLowerUpperCase(bLowerCase);
        public void ClearSelection() =>_viewModel.ClearSelection();
        public void ExtendSelection(int nLine, int nCol) => _viewModel.ExtendSelection(nLine, nCol);
        public void NewLine() => _viewModel.NewLine();
        public void SetApplicationName(string strAppName) => _viewModel.SetApplicationName(strAppName);

        public int GetEncoding() => _viewModel.GetEncoding();

        public void ShowKeywordHelp() => _viewModel.ShowKeywordHelp();

        public void SetShowSplitView(bool bShow) => _viewModel.SetShowSplitView(bShow);
        /// <summary>
        /// Takes two rectangles as separate left, top, right and bottom edges, first for the window
        /// and then for the monitor, and forwards all eight values in that order.
        /// </summary>
        public void SetWindowAndMonitorRect(int nLeft, int nTop, int nRight, int nBottom,
            int nMonitorLeft, int nMonitorTop, int nMonitorRight, int nMonitorBottom) =>
            _viewModel.SetWindowAndMonitorRect(nLeft, nTop, nRight, nBottom, nMonitorLeft, nMonitorTop, nMonitorRight, nMonitorBottom);

        /// <summary>
        /// Disposes the designer component container when one is present, then lets the base form
        /// dispose its child controls, which include the element host.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single child control and sets the form up as a borderless window with no
        /// caption buttons, icon or taskbar entry, so it works as an embedded surface. Remaining
        /// property values come from the form's resources, and the host's Child starts null until
        /// the view model fills it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AvalonEditView));
            this.elementHostAvalonEdit = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostAvalonEdit
            // 
            resources.ApplyResources(this.elementHostAvalonEdit, "elementHostAvalonEdit");
            this.elementHostAvalonEdit.Name = "elementHostAvalonEdit";
            this.elementHostAvalonEdit.Child = null;
            // 
            // AvalonEditView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.elementHostAvalonEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AvalonEditView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
