/*
 * Hosts two AvalonEdit editors that display and edit one shared document, and adds folding, search
 * and replace, opening of dropped files and highlighting of matching begin and end keywords for
 * the embedded STX syntax. The constructor registers the highlighting definition, swaps each
 * editor's folding margin, installs a search panel and a colorizer per editor, and starts a
 * two-second timer that rebuilds the folds. SetViewModel supplies the keyword map and the folding
 * strategies. The timer tick, Load, drops and keyword matching all read what it sets, so it has to
 * run before them. On each caret move, GetBeginEndToken finds the keyword under the caret and
 * FindCorrespondingBeginEndToken searches for its partner by counting nesting; both read text
 * through the GetNextToken tokenizer, and the colorizer then gets the two ranges to paint. Close
 * unhooks the timer and document handlers, uninstalls the add-ons and drops the editor references.
 */
namespace Solnolia.Controls.AvalonEdit.Views
{
    #region

    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.Xml;
    using ICSharpCode.AvalonEdit;
    using ICSharpCode.AvalonEdit.Document;
    using ICSharpCode.AvalonEdit.Editing;
    using ICSharpCode.AvalonEdit.Folding;
    using ICSharpCode.AvalonEdit.Highlighting;
    using ICSharpCode.AvalonEdit.Highlighting.Xshd;
    using ICSharpCode.AvalonEdit.Rendering;
    using Solnolia.Common.Options.Interfaces;
    using Solnolia.Common.Services;
    using Solnolia.Common.Services.Interfaces;
    using Solnolia.Controls.AvalonEdit.ViewModels;

    #endregion

    public partial class AvalonEditControl : System.Windows.Controls.UserControl
    {

        #region Fields

        // folding manager
        private readonly FoldingManager _foldingManager;

        /// <summary>
        /// Separate manager for the second editor: both editors hold the same TextDocument, but
        /// each manager keeps its own folds for its own view.
        /// </summary>
        private readonly FoldingManager _foldingManager2;

        // folding strategy
        private AbstractFoldingStrategy _foldingStrategy;
        /// <summary>
        /// Null until SetViewModel builds it, which is why the timer tick calls it through a
        /// null-conditional operator.
        /// </summary>
        private AbstractFoldingStrategy _foldingStrategy2;

        // view model behind it
        private AvalonEditViewModel _viewModel;

        // begin-end highlighter
        private readonly BeginEndColorizer _beginEndColorizer;
        /// <summary>
        /// Readonly and assigned only when both editors exist after InitializeComponent, so it can
        /// stay null; AdjustBeginEndColor uses null-conditional calls for that reason.
        /// </summary>
        private readonly BeginEndColorizer _beginEndColorizer2;

        // timer for folding update
        private readonly DispatcherTimer _foldingUpdateTimer;

        // search and replace panel
        private SearchReplacePanel _searchReplacePanel;
        /// <summary>
        /// Has its own focus handlers, so its message tooltip is switched independently of the
        /// first panel's.
        /// </summary>
        private SearchReplacePanel _searchReplacePanel2;

        #endregion

        #region Construction

        /// <summary>
        /// Registers the highlighting definition first. Then, only if both XAML editors exist, it
        /// shares the document and attaches folding, search, colorizing and event wiring to each
        /// editor in turn.
        /// </summary>
        public AvalonEditControl()
        {
            // load stx highlighting
            IHighlightingDefinition highlightingDefinition = null;

            // A missing resource throws here, so the control can't be constructed at all, whereas
            // a malformed definition is only traced below.
            using (var stream = typeof(AvalonEditControl).Assembly.GetManifestResourceStream("Solnolia.Controls.AvalonEdit.Views.STX-Mode.xshd"))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("Could not find embedded resource");
                }

                using (XmlReader reader = new XmlTextReader(stream))
                {
                    try
                    {
                        // Passing the global manager lets the definition resolve rule sets it
                        // imports by name from other registered definitions.
                        highlightingDefinition = HighlightingLoader.Load(reader, HighlightingManager.Instance);
                    }
                    catch (Exception ex)
                    {
                        // A parse failure leaves highlightingDefinition null, so nothing is
                        // registered, and later lookups of "STX" find no definition unless one is
                        // registered elsewhere.
                        Trace.WriteLine(ex.Message);
                    }
                }
            }

            if (highlightingDefinition != null)
            {
                // Registers under the name "STX" and the extension ".stxp" on the process-wide
                // manager, so all instances share this entry and SetViewModel later fetches it by
                // that name.
                HighlightingManager.Instance.RegisterHighlighting("STX", new[] { ".stxp" }, highlightingDefinition);
            }

            // Initialize(); must be called to connect the innerTextEditor defined in XAML with the C# code part:
            try
            {
                // Failures are only written to the console; the null check below then skips the
                // remaining setup if the editors weren't created.
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            // When either editor is missing, none of the readonly fields below are assigned,
            // leaving the folding managers, panels, colorizers and timer null.
            if (this.AvalonTextEditor != null && this.AvalonTextEditor2 != null)
            {
                // Giving the second editor the first editor's document makes both views show and
                // edit the same text, so one Load fills both.
                this.AvalonTextEditor2.Document = this.AvalonTextEditor.Document;
                // Folding extensions
                this._foldingManager = FoldingManager.Install(this.AvalonTextEditor.TextArea);
                // FoldingManager.Install also adds AvalonEdit's standard FoldingMargin to the text
                // area; the loops below find that margin so it can be swapped.
                this._foldingManager2 = FoldingManager.Install(this.AvalonTextEditor2.TextArea);

                // Custom folding margin
                var isFoldExtensions = false;
                // Position of the standard margin. Example: margins [line numbers, dotted line,
                // folding] give index 2, and the replacement goes back to position 2. If no
                // FoldingMargin is found, the index ends equal to the count and Insert appends at
                // the end.
                var foldExtIndex = 0;
                foreach (var c in this.AvalonTextEditor.TextArea.LeftMargins)
                {
                    if (c is FoldingMargin)
                    {
                        isFoldExtensions = true;
                        break;
                    }

                    foldExtIndex++;
                }

                var isFold2Extensions = false;
                var foldExt2Index = 0;
                foreach (var c in this.AvalonTextEditor2.TextArea.LeftMargins)
                {
                    if (c is FoldingMargin)
                    {
                        isFold2Extensions = true;
                        break;
                    }

                    foldExt2Index++;
                }

                // The standard margin is removed first, so the editor doesn't show two folding
                // margins side by side.
                if (isFoldExtensions)
                {
                    this.AvalonTextEditor.TextArea.LeftMargins.RemoveAt(foldExtIndex);
                }

                // Bound to the first editor's manager, so each margin matches the folds of its own
                // view.
                var foldingMargin = new BackgroundFoldingMargin { FoldingManager = this._foldingManager };
                this.AvalonTextEditor.TextArea.LeftMargins.Insert(foldExtIndex, foldingMargin);

                if (isFold2Extensions)
                {
                    this.AvalonTextEditor2.TextArea.LeftMargins.RemoveAt(foldExt2Index);
                }

                var foldingMargin2 = new BackgroundFoldingMargin { FoldingManager = this._foldingManager2 };
                this.AvalonTextEditor2.TextArea.LeftMargins.Insert(foldExt2Index, foldingMargin2);

                // Folds are rebuilt by polling every two seconds, not on each edit, so fold
                // markers can lag typing by up to that interval; Load rebuilds them at once.
                this._foldingUpdateTimer = new DispatcherTimer();
                this._foldingUpdateTimer.Interval = TimeSpan.FromSeconds(2);
                this._foldingUpdateTimer.Tick += this.FoldingUpdateTimerTick;
                this._foldingUpdateTimer.Start();

                // search / replace panel
                this._searchReplacePanel = SearchReplacePanel.Install(this.AvalonTextEditor);
                this._searchReplacePanel.LostKeyboardFocus += this.SearchReplacePanel_LostKeyBoardFocus;
                this._searchReplacePanel.GotKeyboardFocus += this.SearchReplacePanel_GotKeyBoardFocus;
                this._searchReplacePanel2 = SearchReplacePanel.Install(this.AvalonTextEditor2);
                this._searchReplacePanel2.LostKeyboardFocus += this.SearchReplacePanel2_LostKeyBoardFocus;
                this._searchReplacePanel2.GotKeyboardFocus += this.SearchReplacePanel2_GotKeyBoardFocus;

                // begin-end marker
                this._beginEndColorizer = new BeginEndColorizer(this.AvalonTextEditor.TextArea);
                // As a line transformer, the colorizer is applied whenever lines are rendered,
                // which is why the marking code calls Redraw after updating it.
                this.AvalonTextEditor.TextArea.TextView.LineTransformers.Add(this._beginEndColorizer);
                // Every caret move reruns begin/end matching for the first editor.
                this.AvalonTextEditor.TextArea.Caret.PositionChanged += this.CaretOnPositionChanged;
                this.AvalonTextEditor.TextArea.Document.Changed += this.DocumentChanged;
                // Lets the Insert key switch between insert and overstrike typing.
                this.AvalonTextEditor.Options.AllowToggleOverstrikeMode = true;
                // Mid gray (128, 128, 128) brush for visible whitespace and other non-printing
                // characters.
                this.AvalonTextEditor.TextArea.TextView.NonPrintableCharacterBrush = new SolidColorBrush(Color.FromRgb(128, 128, 128));
                // Both editors share these drag handlers, so a file dropped on either is opened
                // through the view model.
                this.AvalonTextEditor.TextArea.DragOver += this.TextArea_DragOver;
                this.AvalonTextEditor.TextArea.Drop += this.TextArea_Drop;

                this._beginEndColorizer2 = new BeginEndColorizer(this.AvalonTextEditor2.TextArea);
                this.AvalonTextEditor2.TextArea.TextView.LineTransformers.Add(this._beginEndColorizer2);
                // The second editor gets its own caret handler and colorizer, so each view marks
                // the pair under its own caret.
                this.AvalonTextEditor2.TextArea.Caret.PositionChanged += this.CaretOnPositionChanged2;
                // Both Changed subscriptions land on the one shared document, so DocumentChanged
                // and DocumentChanged2 both fire for any edit.
                this.AvalonTextEditor2.TextArea.Document.Changed += this.DocumentChanged2;
                this.AvalonTextEditor2.Options.AllowToggleOverstrikeMode = true;
                this.AvalonTextEditor2.TextArea.TextView.NonPrintableCharacterBrush = new SolidColorBrush(Color.FromRgb(128, 128, 128));
                this.AvalonTextEditor2.TextArea.DragOver += this.TextArea_DragOver;
                this.AvalonTextEditor2.TextArea.Drop += this.TextArea_Drop;
            }
        }

        #endregion
        #region Eventhandlers
        /// <summary>
        /// Dragged data of another kind, such as plain text, has no file list, so GetData yields
        /// null and nothing happens.
        /// </summary>
        private void TextArea_Drop(object sender, System.Windows.DragEventArgs e)
        {
            object fileNames = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            if (fileNames != null)
            {
                // File drops arrive as a string array. A string[] matches object[] through array
                // covariance, so the pattern succeeds and the foreach casts each item back to
                // string.
                if (fileNames is object[] files)
                {
                    foreach (string fileName in files)
                    {
                        if (fileName != null)
                        {
                            // _viewModel must already have been set by SetViewModel here.
                            this._viewModel.TryOpenFile(fileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts every drag over the text area with a Move effect; marking it handled stops the
        /// event from routing further.
        /// </summary>
        private void TextArea_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        /// <summary>
        /// Adds AvalonTextEditorCN's text view to the first folding manager so that view renders
        /// the same folds; the manager is null if the constructor skipped setup.
        /// </summary>
        public void AddCodeNavigationViewToFoldingManager()
        {
            this._foldingManager.AddTextView(this.AvalonTextEditorCN.TextArea.TextView);
        }

        /// <summary>
        /// Same as above for AvalonTextEditorCN2 and the second manager.
        /// </summary>
        public void AddCodeNavigationViewToFoldingManager2()
        {
            this._foldingManager2.AddTextView(this.AvalonTextEditorCN2.TextArea.TextView);
        }
        /// <summary>
        /// Called when search replace view has lost the focus
        /// so we stop the internal timer for message tooltips
        /// </summary>
        private void SearchReplacePanel_LostKeyBoardFocus(object sender, RoutedEventArgs e)
        {
            this._searchReplacePanel.EnableMessageToolTip(false);
        }

        /// <summary>
        /// Called when the search/replace panel got the focus
        /// </summary>
        private void SearchReplacePanel_GotKeyBoardFocus(object sender, RoutedEventArgs e)
        {
            this._searchReplacePanel.EnableMessageToolTip(true);
        }
        /// <summary>
        /// Called when search replace view has lost the focus
        /// so we stop the internal timer for message tooltips
        /// </summary>
        private void SearchReplacePanel2_LostKeyBoardFocus(object sender, RoutedEventArgs e)
        {
            this._searchReplacePanel2.EnableMessageToolTip(false);
        }

        /// <summary>
        /// Called when the search/replace panel got the focus
        /// </summary>
        private void SearchReplacePanel2_GotKeyBoardFocus(object sender, RoutedEventArgs e)
        {
            this._searchReplacePanel2.EnableMessageToolTip(true);
        }

        /// <summary>
        /// Null when the constructor skipped setup, and still returned after Close has uninstalled
        /// the panel.
        /// </summary>
        public SearchReplacePanel SearchReplacePanel
        {
            get { return this._searchReplacePanel; }
        }

        public SearchReplacePanel SearchReplacePanel2
        {
            get { return this._searchReplacePanel2; }
        }

        /// <summary>
        /// Call once after construction and before loading a file. It builds both folding
        /// strategies and hands the registered definition to the view model, and that definition is
        /// null if loading it failed.
        /// </summary>
        public void SetViewModel(AvalonEditViewModel viewModel)
        {
            this._viewModel = viewModel;
            // Both strategies use the same BeginEndKeywords map that the keyword matching below
            // reads.
            this._foldingStrategy = new FoldingStrategy(this._viewModel.BeginEndKeywords);
            this._foldingStrategy2 = new FoldingStrategy(this._viewModel.BeginEndKeywords);

            var highlightingDefinition = HighlightingManager.Instance.GetDefinition("STX");

            this._viewModel.AdjustColors(highlightingDefinition);
        }

        #endregion

        /// <summary>
        /// Skipped while the view model reports the view as hidden, so hidden instances don't
        /// rebuild folds every two seconds.
        /// </summary>
        private void FoldingUpdateTimerTick(object sender, EventArgs e)
        {
            if (!this._viewModel.IsHidden())
            {
                // Both strategies work on the same shared document, and each fills its own
                // manager.
                this._foldingStrategy?.UpdateFoldings(this._foldingManager, this.AvalonTextEditor.Document);
                this._foldingStrategy2?.UpdateFoldings(this._foldingManager2, this.AvalonTextEditor2.Document);
            }
        }

        /// <summary>
        /// Returns false instead of throwing for any failure, such as a missing file or strategies
        /// not yet built by SetViewModel.
        /// </summary>
        public bool Load(string strFileName)
        {
            try
            {
                // TextEditor.Load fills the shared document, so the second editor shows the file
                // too.
                this.AvalonTextEditor.Load(strFileName);
                // The name is stored only after a successful load; a failure leaves the previous
                // name in place.
                this.AvalonTextEditor.Document.FileName = strFileName;

                // create initial folds
                this._foldingStrategy.UpdateFoldings(this._foldingManager, this.AvalonTextEditor.Document);
                // The second manager is filled from the same document right away, not at the next
                // timer tick.
                this._foldingStrategy2.UpdateFoldings(this._foldingManager2, this.AvalonTextEditor2.Document);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike Load, Save lets I/O exceptions reach the caller.
        /// </summary>
        public void Save(string strFileName)
        {
            // UTF-8 with a byte order mark is used on every save, whatever encoding the file was
            // read with.
            this.AvalonTextEditor.Encoding = new UTF8Encoding(true);
            this.AvalonTextEditor.Save(strFileName);
            this.AvalonTextEditor.Document.FileName = strFileName;
        }

        public bool Close()
        {
            // The tick handler is detached first, so a tick can't rebuild folds in managers that
            // are being uninstalled.
            this._foldingUpdateTimer.Tick -= this.FoldingUpdateTimerTick;
            FoldingManager.Uninstall(this._foldingManager);
            FoldingManager.Uninstall(this._foldingManager2);
            this._searchReplacePanel.Uninstall();
            this._searchReplacePanel2.Uninstall();

            // Each editor is removed from the logical tree and its field set to null, after its
            // document handler is detached. Methods that touch the editors can't be used after
            // Close.
            this.RemoveLogicalChild(this.AvalonTextEditorCN);
            this.AvalonTextEditorCN = null;
            this.AvalonTextEditor.Document.Changed -= this.DocumentChanged;
            this.RemoveLogicalChild(this.AvalonTextEditor);
            this.AvalonTextEditor = null;
            this.RemoveLogicalChild(this.AvalonTextEditorCN2);
            this.AvalonTextEditorCN2 = null;
            this.AvalonTextEditor2.Document.Changed -= this.DocumentChanged2;
            this.RemoveLogicalChild(this.AvalonTextEditor2);
            this.AvalonTextEditor2 = null;

            return true;
        }

        /// <summary>
        /// Forwards the selection change to the view model unchanged.
        /// </summary>
        private void TypeNameSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this._viewModel.TypeNameSelectionChanged(sender, e);
        }

        /// <summary>
        /// Forwards the selection change to the view model unchanged.
        /// </summary>
        private void FunctionNameSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this._viewModel.FunctionNameSelectionChanged(sender, e);
        }

        /// <summary>
        /// Unfolds every section in both managers. The sections stay registered, so
        /// CollapseToDefinitions can fold them again.
        /// </summary>
        public void StopOutlining()
        {
            foreach (var foldingSection in this._foldingManager.AllFoldings)
            {
                foldingSection.IsFolded = false;
            }

            foreach (var foldingSection in this._foldingManager2.AllFoldings)
            {
                foldingSection.IsFolded = false;
            }
        }

        /// <summary>
        /// True when no section in either manager is folded, which includes the case of no folds at
        /// all.
        /// </summary>
        public bool AllOutlined()
        {
            return !this._foldingManager.AllFoldings.Any(f => f.IsFolded) && !this._foldingManager2.AllFoldings.Any(f => f.IsFolded);
        }

        /// <summary>
        /// Folds only outermost sections, relying on AllFoldings yielding sections in start-offset
        /// order. Example: A [10, 200], B [50, 100], C [250, 300]. A is folded; B is skipped
        /// because 50 &gt; 10 and 100 &lt; 200; C is folded because 300 is not below 200. Skipped
        /// sections keep whatever folded state they had.
        /// </summary>
        public void CollapseToDefinitions()
        {
            // marker and nextMarker hold the span of the last folded section. Starting both at 0
            // means the first section never satisfies EndOffset < 0, so it is always folded.
            var marker = 0;
            var nextMarker = 0;

            foreach (var foldingSection in this._foldingManager.AllFoldings)
            {
                // The comparisons are strict, so a nested section that starts at its parent's
                // offset is not skipped; it is folded and becomes the new reference span.
                if (foldingSection.StartOffset > marker && foldingSection.EndOffset < nextMarker)
                {
                    continue;
                }

                foldingSection.IsFolded = true;
                marker = foldingSection.StartOffset;
                nextMarker = foldingSection.EndOffset;
            }

            // Reset because the second manager holds its own sections for the same text.
            marker = 0;
            nextMarker = 0;

            foreach (var foldingSection in this._foldingManager2.AllFoldings)
            {
                if (foldingSection.StartOffset > marker && foldingSection.EndOffset < nextMarker)
                {
                    continue;
                }

                foldingSection.IsFolded = true;
                marker = foldingSection.StartOffset;
                nextMarker = foldingSection.EndOffset;
            }
        }

        /// <summary>
        /// True when every section in both managers is folded, or when there are none. After
        /// CollapseToDefinitions it stays false if any nested section was left unfolded.
        /// </summary>
        public bool AllCollapsed()
        {
            return !this._foldingManager.AllFoldings.Any(f => !f.IsFolded) && !this._foldingManager2.AllFoldings.Any(f => !f.IsFolded);
        }

        private void CaretOnPositionChanged(object sender, EventArgs e)
        {
            this.MarkBeginEnd();
        }

        private void CaretOnPositionChanged2(object sender, EventArgs e)
        {
            this.MarkBeginEnd2();
        }

        /// <summary>
        /// Caret Line and Column are 1-based. GetBeginEndToken turns them into the token text, its
        /// 0-based start and end columns in the line, and whether the token opens or closes a
        /// block.
        /// </summary>
        private void MarkBeginEnd()
        {
            // we are positioned onto a word?
            var line = this.AvalonTextEditor.TextArea.Caret.Line;
            var col = this.AvalonTextEditor.TextArea.Caret.Column;

            // something is found
            if (!this.GetBeginEndToken(this.AvalonTextEditor.TextArea.Document, line, col, out var token, out var startCol, out var endCol, out var beginToken))
            {
                // No keyword under the caret, so the colorizer gets no lines and zero ranges, and
                // Redraw reruns the line transformers so the screen reflects that.
                this._beginEndColorizer.ForceColorizeLine(null, null, 0, 0, 0, 0);
                this.AvalonTextEditor.TextArea.TextView.Redraw();
                return;
            }

            // ok, we have a begin or end token to match with its counterpart,
            // now we need to search the counterpart and mark this line
            var searchOffset = beginToken ? endCol : startCol;
            // searchOffset is endCol for a begin token, so the forward search starts after it, and
            // startCol for an end token, so the backward search only counts text before it. Lines
            // is 0-based, hence Line - 1.
            var currentLine = this.AvalonTextEditor.Document.Lines[this.AvalonTextEditor.TextArea.Caret.Line - 1];
            // beginToken is passed as findEndToken: an opening keyword searches forward for its
            // end, a closing one searches backward for its opening. On success, searchOffset and
            // endOffset come back as columns within correspondingLine.
            var correspondingToken = this.FindCorrespondingBeginEndToken(this.AvalonTextEditor.TextArea, token, beginToken, currentLine, ref searchOffset, out var endOffset, out var correspondingLine);

            if (!correspondingToken)
            {
                this._beginEndColorizer.ForceColorizeLine(null, null, 0, 0, 0, 0);
                this.AvalonTextEditor.TextArea.TextView.Redraw();
                return;
            }

            // mark current line
            this._beginEndColorizer.ForceColorizeLine(currentLine, correspondingLine, startCol, endCol, searchOffset, endOffset);
            this.AvalonTextEditor.TextArea.TextView.Redraw();
        }

        /// <summary>
        /// Same steps as MarkBeginEnd, using the second editor's caret and colorizer, so the two
        /// views can mark different pairs.
        /// </summary>
        private void MarkBeginEnd2()
        {
            // we are positioned onto a word?
            var line = this.AvalonTextEditor2.TextArea.Caret.Line;
            var col = this.AvalonTextEditor2.TextArea.Caret.Column;

            // something is found
            if (!this.GetBeginEndToken(this.AvalonTextEditor2.TextArea.Document, line, col, out var token, out var startCol, out var endCol, out var beginToken))
            {
                this._beginEndColorizer2.ForceColorizeLine(null, null, 0, 0, 0, 0);
                this.AvalonTextEditor2.TextArea.TextView.Redraw();
                return;
            }

            // ok, we have a begin or end token to match with its counterpart,
            // now we need to search the counterpart and mark this line
            var searchOffset = beginToken ? endCol : startCol;
            var currentLine = this.AvalonTextEditor2.Document.Lines[this.AvalonTextEditor2.TextArea.Caret.Line - 1];

            var correspondingToken = this.FindCorrespondingBeginEndToken(this.AvalonTextEditor2.TextArea, token, beginToken, currentLine, ref searchOffset, out var endOffset, out var correspondingLine);

            if (!correspondingToken)
            {
                this._beginEndColorizer2.ForceColorizeLine(null, null, 0, 0, 0, 0);
                this.AvalonTextEditor2.TextArea.TextView.Redraw();
                return;
            }

            // mark current line
            this._beginEndColorizer2.ForceColorizeLine(currentLine, correspondingLine, startCol, endCol, searchOffset, endOffset);
            this.AvalonTextEditor2.TextArea.TextView.Redraw();
        }

        // returns the next word from offset within the document; the offset is updated to the next position after
        public string GetNextToken(ITextSource document, ref int startOffset, out int endOffset, ref int currentLine, bool reverse = false, bool justFirstRow = false)
        {
#pragma warning disable IDE0018 // Variable Deklaration inlinen
            // Reads one token from startOffset: a run of letters, digits and underscores, or a
            // single other character. Whitespace is skipped and also moves startOffset, so on
            // return startOffset is usually where the token begins and endOffset is one past its
            // end. Example: from offset 0 in "  BEGIN x", startOffset moves to 2, BEGIN is
            // gathered, the space stops it, endOffset becomes 7 and "begin" is returned.
            var offset = startOffset;
#pragma warning restore IDE0018 // Variable Deklaration inlinen
            // In reverse or first-row mode, the scan is bounded by the end of line currentLine, a
            // 0-based index into the first editor's line list. Otherwise, or if the index is past
            // the last line, the whole text is scanned. Example: currentLine 3 stops at the end of
            // the fourth line, before its line break.
            var length = (reverse || justFirstRow) && currentLine < this.AvalonTextEditor.TextArea.Document.Lines.Count
                ? this.AvalonTextEditor.TextArea.Document.Lines[currentLine].EndOffset
                : document.TextLength;

            var builder = new StringBuilder(255);
            while (offset < length)
            {
#pragma warning disable IDE0018 // Variable Deklaration inlinen
                char c;
#pragma warning restore IDE0018 // Variable Deklaration inlinen

                // this funktion is case-sensitive, so we make everything lower case
                if (char.IsLetterOrDigit(c = document.GetCharAt(offset)) || c == '_')
                {
                    builder.Append(c);
                    offset++;
                }
                else
                {
                    // && binds tighter than ||. The scan stops when a word is already gathered,
                    // or, in first-row mode, at a line break even with nothing gathered.
                    if (justFirstRow && (c == '\r' || c == '\n') || builder.ToString().Length != 0)
                    {
                        break;
                    }

                    // checks current backward token is close block comment (*)
                    if (reverse && c == '*')
                    {
                        // Reading the character after '*' advances offset by one whether or not
                        // that character is ')'.
                        c = document.GetCharAt(offset += 1);
                        if (c == ')')
                        {
                            // reverse search block comment - find and skip the open token comment (*
                            var resultFind = false;
                            // initLine records whether the opening '(*' lies on the same line as
                            // the closing one. If it does, currentLine steps back one more line;
                            // otherwise currentLine stays on the line where '(*' was found, and
                            // the caller sees this through the ref parameter.
                            var initLine = currentLine;
                            while (currentLine >= 0 && !resultFind)
                            {
                                offset = this.AvalonTextEditor.TextArea.Document.Lines[currentLine].Offset;
                                for (; offset < length; offset++)
                                {
                                    c = document.GetCharAt(offset);
                                    if (c == '(')
                                    {
                                        c = document.GetCharAt(offset += 1);
                                        if (c == '*')
                                        {
                                            // yes, current token is open block comment (*
                                            offset = this.AvalonTextEditor.TextArea.Document.Lines[currentLine].Offset; // reset begin row position
                                            resultFind = true; // find open block comment token
                                            if (currentLine != initLine)
                                            {
                                                break;
                                            }

                                            // process main patch - the close block comment token is located in the current row and the open block comment token is located in previous or out of the scope of search
                                            currentLine -= 1;
                                            break;
                                        }
                                    }
                                }

                                if (!resultFind)
                                {
                                    currentLine -= 1;
                                    if (currentLine < 0)
                                    {
                                        break;
                                    }

                                    offset = this.AvalonTextEditor.TextArea.Document.Lines[currentLine].Offset;
                                    length = this.AvalonTextEditor.TextArea.Document.Lines[currentLine].EndOffset;
                                }
                            }
                        }
                    }

                    // A '/' at the scan limit is stepped over and ends the call. A '/' followed by
                    // another character is stepped over, and that next character goes through the
                    // checks below.
                    if (c == '/')
                    {
                        if (offset + 1 >= length)
                        {
                            offset += 1;
                            break;
                        }

                        c = document.GetCharAt(offset + 1);
                        // '//' starts a line comment. Going forward, scanning resumes at the start
                        // of the next line, or stops one past the first '/' on the last line. In
                        // reverse mode, offset jumps to the line's end and the call stops.
                        if (c == '/')
                        {
                            if (reverse)
                            {
                                offset = this.AvalonTextEditor.TextArea.Document.GetLineByOffset(offset).EndOffset;
                                break;
                            }

                            if (this.AvalonTextEditor.TextArea.Document.GetLineByOffset(offset).NextLine != null)
                            {
                                offset = this.AvalonTextEditor.TextArea.Document.GetLineByOffset(offset).NextLine.Offset;
                                continue;
                            }

                            offset++;
                            break;
                        }
                        offset++;
                    }

                    // A '(' at the scan limit is stepped over and ends the call.
                    if (c == '(')
                    {
                        if (offset + 1 >= length)
                        {
                            offset += 1;
                            break;
                        }

                        c = document.GetCharAt(offset += 1);
                        // '(*' opens a block comment. Going forward, characters are consumed up to
                        // a '*' followed by ')' or up to the scan limit. In reverse mode, an empty
                        // token is returned with endOffset at the end of the current line, so a
                        // backward caller moves past that line.
                        if (c == '*')
                        {
                            if (reverse)
                            {
                                endOffset = this.AvalonTextEditor.TextArea.Document.Lines[currentLine].EndOffset;
                                return string.Empty;
                            }

                            while (offset + 1 < length)
                            {
                                c = document.GetCharAt(offset += 1);
                                if (c != '*')
                                {
                                    continue;
                                }

                                if (offset + 1 >= length)
                                {
                                    break;
                                }

                                c = document.GetCharAt(offset += 1);
                                if (c != ')')
                                {
                                    continue;
                                }

                                offset++;
                                break;
                            }
                        }
                        else
                        {
                            // A '(' not followed by '*' is not a comment; offset moves past the
                            // character after it.
                            offset++;
                        }
                    }

                    // Whitespace is skipped and startOffset follows it. Any other character
                    // becomes a one-character token, such as ';', and ends the call.
                    if (c == ' ' || c == '\t' || c == '\n' || c == '\r')
                    {
                        offset++;
                        startOffset = offset; // skip empty char
                    }
                    else
                    {
                        offset++;
                        builder.Append(c);
                        break;
                    }
                }
            }

            endOffset = offset;
            // endOffset is exclusive. Lower-casing lets callers compare tokens with lower-case
            // literals such as "then" or "when".
            return builder.ToString().ToLower();
        }

        // find begin/end token; in:caret line,column; out: found token string, start and end of the token (as column offset), flag if it is a begin token
        public bool GetBeginEndToken(TextDocument document, int line, int col, out string token, out int startCol, out int endCol, out bool isBeginToken,
            bool findAny = false)
        {
            // In caret mode, a token is chosen when the caret's document offset (col plus the line
            // offset) lies after the token's start and at most one past its end, so a caret
            // touching either edge counts. Example: on a line at offset 100, a token spanning 100
            // to 105 is selected for columns 1 to 6 (offsets 101 to 106), and column 7 moves on to
            // the next token.
            endCol = -1;
            isBeginToken = true;
            var currentLine = document.GetLineByNumber(line);
            // In caret mode, lineNumber 0 and justFirstRow false let GetNextToken read to the end
            // of the text; findAny passes the line's number and stops at line breaks.
            var lineNumber = findAny ? currentLine.LineNumber : 0;
            startCol = currentLine.Offset;
            token = string.Empty;
            var findAtCarretLine = false;
            // An empty line never enters the loop, so endCol stays -1 and the method returns
            // false.
            while (startCol < currentLine.EndOffset)
            {
#pragma warning disable IDE0079 // Remove unnecessary suppression
#pragma warning disable IDE0059 // Unnecessary Zuweisung eines Werts/ Zusatzcode prüfen
                token = this.GetNextToken(document, ref startCol, out endCol, ref lineNumber, false, findAny);
#pragma warning restore IDE0079 // Remove unnecessary suppression
#pragma warning restore IDE0059 // Unnecessary Zuweisung eines Werts/ Zusatzcode prüfen
                if (!findAny)
                {
                    if (col + currentLine.Offset <= startCol || col + currentLine.Offset > endCol + 1)
                    {
                        startCol = endCol;
                        continue;
                    }
                    findAtCarretLine = true;
                    break;
                }

                // findAny returns the first keyword on the line: a map key, "then" or "else"
                // counts as opening, and a map value as closing. These returns skip the column
                // conversion below, so startCol and endCol stay document offsets.
                if (this._viewModel.BeginEndKeywords.ContainsKey(token) || token == "then" || token == "else")
                {
                    isBeginToken = true;
                    return true;
                }

                if (this._viewModel.BeginEndKeywords.ContainsValue(token))
                {
                    isBeginToken = false;
                    return true;
                }

                startCol = endCol;
            }

            // Turns document offsets into 0-based columns of the line, the form MarkBeginEnd hands
            // to FindCorrespondingBeginEndToken.
            startCol = startCol - currentLine.Offset;
            endCol = endCol - currentLine.Offset;
            if (!findAtCarretLine)
            {
                return false;
            }

            // In caret mode only map keys and values qualify, so "then" or "else" under the caret
            // is not matched.
            if (this._viewModel.BeginEndKeywords.ContainsKey(token))
            {
                isBeginToken = true;
                return true;
            }

            if (this._viewModel.BeginEndKeywords.ContainsValue(token))
            {
                isBeginToken = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when the span lies entirely inside one highlighted section whose color is named
        /// "Character". Example: a section at offset 40 with length 10 covers 40 to 50, so a token
        /// from 42 to 47 counts. Without a highlighter the result is false.
        /// </summary>
        private bool IsInStringLiteral(IHighlighter highlighter, int nLineNumber, int nStartOffset, int nEndOffset)
        {
            var isInStringLiteral = false;
            var highlightedLine = highlighter?.HighlightLine(nLineNumber);
            if (highlightedLine != null)
            {
                foreach (var section in highlightedLine.Sections)
                {
                    if (section.Color.Name != "Character" || nStartOffset < section.Offset || nEndOffset > section.Offset + section.Length)
                    {
                        continue;
                    }
                    isInStringLiteral = true;
                    break;
                }
            }
            return isInStringLiteral;
        }

        // tries to find end token, if caretToken is a begin token or
        // finds the begin token, if caretToken is a end token
        // returns if a corresponding token is found.
        private bool FindCorrespondingBeginEndToken(TextArea textArea, string caretToken, bool findEndToken, DocumentLine startLine,
            ref int startOffset, out int endOffset, out DocumentLine correspondingLine)
        {
            var document = textArea.Document;
            // The as-cast yields null when the text view has no highlighter service, and
            // IsInStringLiteral then treats nothing as quoted.
            var highlighter = textArea.TextView.Services.GetService(typeof(IHighlighter)) as IHighlighter;
            string token;
            endOffset = 0;
            correspondingLine = null;
            var found = false;
            if (findEndToken)
            {
                // Forward search: nestCount starts at 1 for the caret's token, rises for each
                // further copy of the opening keyword and falls for each closing one, and zero
                // means the partner is found. A "when" can also be closed by "continue". Example:
                // with the caret on the outer B in "B … B … E … E", the inner B makes 2, the first
                // E makes 1 and the second E makes 0.
                var isWhen = caretToken == "when";
                // A key with no mapped closing keyword leaves token null, so nothing is searched.
                this._viewModel.BeginEndKeywords.TryGetValue(caretToken, out token);
                if (string.IsNullOrEmpty(token))
                {
                    return false;
                }

                var lineNumber = 0;

                var nestCount = 1;
                // startOffset arrives as a line column and becomes a document offset here.
                startOffset += startLine.Offset;
                while (startOffset + 1 < document.TextLength)
                {
                    var nextToken = this.GetNextToken(document, ref startOffset, out endOffset, ref lineNumber);
                    if (nextToken == caretToken)
                    {
                        nestCount++;
                        correspondingLine = document.GetLineByOffset(endOffset);
                        // A copy of the keyword inside a "Character" section doesn't count, so the
                        // increment is undone.
                        if (IsInStringLiteral(highlighter, correspondingLine.LineNumber, startOffset, endOffset))
                        {
                            nestCount--;
                        }
                    }
                    else if (nextToken == token || (isWhen && nextToken == "continue"))
                    {
                        nestCount--;
                        correspondingLine = document.GetLineByOffset(endOffset);
                        var isInStringLiteral = IsInStringLiteral(highlighter, correspondingLine.LineNumber, startOffset, endOffset);
                        if (nestCount == 0)
                        {
                            correspondingLine = document.GetLineByOffset(endOffset);
                            if (!isInStringLiteral)
                            {
                                found = true;
                                break;
                            }
                        }

                        // A closing keyword inside such a section is given back as well, so the
                        // search carries on even when the count had reached zero.
                        if (isInStringLiteral)
                        {
                            nestCount++;
                        }
                    }
                    startOffset = endOffset + 1;
                }

                if (found)
                {
                    // Offsets go back to columns within the matching line.
                    startOffset -= correspondingLine.Offset;
                    endOffset -= correspondingLine.Offset;
                }
            }
            else
            {
                // Backward search: the opening keyword is the key whose value is the caret token,
                // and "when" also opens a "continue". FirstOrDefault on the pairs gives a default
                // pair with a null key when nothing matches.
                var isContinue = caretToken == "continue";
                var beginEndPair = this._viewModel.BeginEndKeywords.FirstOrDefault(s => s.Value == caretToken);
                token = beginEndPair.Key;
                if (string.IsNullOrEmpty(token))
                {
                    return false;
                }

                var nestCount = 1;
                // Starts on the 0-based caret line and scans each line forward from its start.
                // Only tokens ending at or before endLineOffset count, which on the caret line is
                // the start of the caret token.
                var lineNumber = textArea.Caret.Line - 1;

                var startOff = startOffset;
                startOffset = document.Lines[lineNumber].Offset;
                var endLineOffset = document.Lines[lineNumber].Offset + startOff;
                // A caret token at column 0 has nothing before it, so scanning starts with the
                // whole previous line; on the first line there is nothing to search.
                if (endLineOffset - startOffset == 0)
                {
                    if (lineNumber <= 0)
                    {
                        return false;
                    }

                    lineNumber--;
                    startOffset = document.Lines[lineNumber].Offset;
                    endLineOffset = document.Lines[lineNumber].EndOffset;
                }

                while (lineNumber >= 0)
                {
                    // reverse keeps GetNextToken inside one line, and it may move lineNumber
                    // itself when it crosses a block comment.
                    var nextToken = this.GetNextToken(document, ref startOffset, out endOffset, ref lineNumber, true);
                    if (endOffset <= endLineOffset)
                    {
                        if (nextToken == caretToken)
                        {
                            nestCount++;
                            correspondingLine = document.GetLineByOffset(endOffset);
                            if (IsInStringLiteral(highlighter, correspondingLine.LineNumber, startOffset, endOffset))
                            {
                                nestCount--;
                            }
                        }
                        else if (nextToken == token || (isContinue && nextToken == "when"))
                        {
                            // The nesting rule is the forward one with roles swapped: further
                            // closing keywords raise the count and opening ones lower it. Here the
                            // offsets become columns of the matching line right away.
                            nestCount--;
                            correspondingLine = document.GetLineByOffset(endOffset);
                            var isInStringLiteral = IsInStringLiteral(highlighter, correspondingLine.LineNumber, startOffset, endOffset);
                            if (nestCount == 0 && !isInStringLiteral)
                            {
                                found = true;
                                startOffset -= correspondingLine.Offset;
                                endOffset -= correspondingLine.Offset;
                                break;
                            }

                            if (isInStringLiteral)
                            {
                                nestCount++;
                            }
                        }
                        startOffset = endOffset + 1;
                    }
                    else
                    {
                        lineNumber--;
                        if (lineNumber >= 0)
                        {
                            startOffset = document.Lines[lineNumber].Offset;
                        }
                    }

                    if (lineNumber >= 0)
                    {
                        endLineOffset = document.Lines[lineNumber].EndOffset;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Re-indents the line holding the given editor's caret, using that text area's indentation
        /// strategy.
        /// </summary>
        public void HandleIndentation(TextEditor avalonTextEditor)
        {
            avalonTextEditor.TextArea.IndentationStrategy.IndentLine(avalonTextEditor.TextArea.Document, avalonTextEditor.Document.GetLineByOffset(avalonTextEditor.CaretOffset));
        }

        #region [R] Event handlers
        public void DocumentChanged(object sender, TextChangeEventArgs e)
        {
        }
        public void DocumentChanged2(object sender, TextChangeEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the drop-down opening to the view model unchanged.
        /// </summary>
        private void FunctionComboBoxOnDropDownOpened(object sender, EventArgs e)
        {
            this._viewModel.FunctionComboBoxOnDropDownOpened(sender, e);
        }

        private void TypeComboBoxOnDropDownOpened(object sender, EventArgs e)
        {
            this._viewModel.TypeComboBoxOnDropDownOpened(sender, e);
        }

        #endregion

        /// <summary>
        /// Returns the first editor's manager, or null when the constructor skipped setup.
        /// </summary>
        public FoldingManager GetFoldingManager
        {
            get { return this._foldingManager; }
        }

        public FoldingManager GetFoldingManager2
        {
            get { return this._foldingManager2; }
        }

        /// <summary>
        /// Adjust begin-end color in editing window
        /// </summary>
        public void AdjustBeginEndColor()
        {
            // Needs an IOptionsService registered with ServiceProvider.
            var optionsService = ServiceProvider.Get<IOptionsService>();
            var formatOptions = optionsService.Options.FormatOptions;
            // The automatic flags select the default colors; otherwise the user's chosen colors
            // are used.
            var colorGroup = formatOptions.GetColorGroup("Mark Begin and End Tokens");
            // ConvertColorInfo yields three bytes, used as red, green and blue.
            var backgroundColors = AvalonEditViewModel.ConvertColorInfo(colorGroup.BackgroundAutomatic ? colorGroup.BackGroundDefault : colorGroup.BackGround);
            var foregroundColors = AvalonEditViewModel.ConvertColorInfo(colorGroup.ForegroundAutomatic ? colorGroup.ForeGroundDefault : colorGroup.ForeGround);
            this._beginEndColorizer?.ChangeBeginEndBrush(
                new SolidColorBrush(Color.FromRgb(backgroundColors.Item1, backgroundColors.Item2, backgroundColors.Item3)),
                new SolidColorBrush(Color.FromRgb(foregroundColors.Item1, foregroundColors.Item2, foregroundColors.Item3)));
            // Both views get brushes with the same colors, and the null-conditional calls cover a
            // constructor that skipped setup.
            this._beginEndColorizer2?.ChangeBeginEndBrush(
                new SolidColorBrush(Color.FromRgb(backgroundColors.Item1, backgroundColors.Item2, backgroundColors.Item3)),
                new SolidColorBrush(Color.FromRgb(foregroundColors.Item1, foregroundColors.Item2, foregroundColors.Item3)));
        }
    }
}
