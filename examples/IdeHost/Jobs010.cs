using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Search;
using Controls.OutputWindow.Clients;
using Controls.OutputWindow.Interfaces;
using Solnolia.Controls.AvalonEdit.Clients;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.AvalonEdit.Models;
using Solnolia.Controls.AvalonEdit.Models.STXLanguage;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.OutputWindow.Clients;
using Solnolia.Controls.ProjectWizard;
using Solnolia.Controls.RenamePreview;
using Solnolia.Controls.SnippetsManager;

namespace IdeHost
{
    // Part 010 (JetControls): the COM clients of the source editor and its dialogs (H11, H12).
    // Their windows are WPF, which does not run here; the host's calls that need no window run.
    public partial class CallbackSink : IRenamePreviewCallback, IProjectWizardCallback, IOutputWindowCallback, ISnippetsManagerCallback, IAvalonEditCallback
    {
        // The source editor's calls to the host (IAvalonEditCallback); the debugger is in Break (1).
        void IAvalonEditCallback.HandleKeyDown(int nKeyCode, bool bAlt, bool bShift, bool bControl) => Print("Editor.HandleKeyDown", nKeyCode, bAlt, bShift, bControl);
        void IAvalonEditCallback.EnableCopyInMenu(bool bEnable) => Print("Editor.EnableCopyInMenu", bEnable);
        void IAvalonEditCallback.EnableCutInMenu(bool bEnable) => Print("Editor.EnableCutInMenu", bEnable);
        void IAvalonEditCallback.EnablePasteInMenu(bool bEnable) => Print("Editor.EnablePasteInMenu", bEnable);
        void IAvalonEditCallback.SetModified(bool bModified) => Print("Editor.SetModified", bModified);
        void IAvalonEditCallback.CloseMFCPopupMenu() => Print("Editor.CloseMFCPopupMenu");
        bool IAvalonEditCallback.IsValidFindSymbol(string strSymbol) { Print("Editor.IsValidFindSymbol", strSymbol); return true; }
        void IAvalonEditCallback.FindReferences(string strSymbol) => Print("Editor.FindReferences", strSymbol);
        void IAvalonEditCallback.RenameIdentifier(string strSymbol, bool bIsTask) => Print("Editor.RenameIdentifier", strSymbol, bIsTask);
        bool IAvalonEditCallback.IsIncludeFile(string strFileName, ref string strCompleteFileName) { Print("Editor.IsIncludeFile", strFileName); return false; }
        void IAvalonEditCallback.OpenDocument(string strFileName) => Print("Editor.OpenDocument", strFileName);
        void IAvalonEditCallback.OpenDocumentGotoLine(string strFileName, int nLine, string strSelect) => Print("Editor.OpenDocumentGotoLine", strFileName, nLine, strSelect);
        bool IAvalonEditCallback.CanRefreshIntellisense(string strPrj) { Print("Editor.CanRefreshIntellisense", strPrj); return true; }
        void IAvalonEditCallback.RefreshIntellisense(string strPrj, bool bForceUpdate, bool bUpdateDefinesOnly, int nCurrentLine, bool bManualUpdate) =>
            Print("Editor.RefreshIntellisense", strPrj, bForceUpdate, bUpdateDefinesOnly, nCurrentLine, bManualUpdate);
        void IAvalonEditCallback.ToggleBreakpoint() => Print("Editor.ToggleBreakpoint");
        void IAvalonEditCallback.InsertTracepoint() => Print("Editor.InsertTracepoint");
        void IAvalonEditCallback.EnableBreakpoint() => Print("Editor.EnableBreakpoint");
        void IAvalonEditCallback.BreakpointSettings() => Print("Editor.BreakpointSettings");
        void IAvalonEditCallback.MoveBreakpointDebug(int nFromLine, int nToLine) => Print("Editor.MoveBreakpointDebug", nFromLine, nToLine);
        bool IAvalonEditCallback.IsMenuItemEnabled(int nMenuItem, int nCaretLine, int nBreakpointID) { Print("Editor.IsMenuItemEnabled", nMenuItem, nCaretLine, nBreakpointID); return true; }
        void IAvalonEditCallback.StepInto() => Print("Editor.StepInto");
        void IAvalonEditCallback.StepOver() => Print("Editor.StepOver");
        void IAvalonEditCallback.StepOut() => Print("Editor.StepOut");
        void IAvalonEditCallback.RunToCursor() => Print("Editor.RunToCursor");
        void IAvalonEditCallback.Properties() => Print("Editor.Properties");
        int IAvalonEditCallback.GetDebuggerState() { Print("Editor.GetDebuggerState"); return 1; }
        void IAvalonEditCallback.AddNavigationEntry(string strFileName, int nRow, int nCol) => Print("Editor.AddNavigationEntry", strFileName, nRow, nCol);
        bool IAvalonEditCallback.CanShowOnlineValues() { Print("Editor.CanShowOnlineValues"); return false; }
        void IAvalonEditCallback.SourceLineChanged(int nLine) => Print("Editor.SourceLineChanged", nLine);
        void IAvalonEditCallback.OnCaretChanged(int nLine, int nCol) => Print("Editor.OnCaretChanged", nLine, nCol);
        void IAvalonEditCallback.OnHelpKeyword(string strKeyword) => Print("Editor.OnHelpKeyword", strKeyword);
        void IAvalonEditCallback.OnEditBreakPoints() => Print("Editor.OnEditBreakPoints");
        void IAvalonEditCallback.OnTryOpenFile(string filename) => Print("Editor.OnTryOpenFile", filename);

        void ISnippetsManagerCallback.OnOk(bool bModified) => Print("SnippetsManager.OnOk", bModified);
        void IOutputWindowCallback.CloseMFCPopupMenu() => Print("OutputWindow.CloseMFCPopupMenu");
        void IRenamePreviewCallback.OnOk() => Print("RenamePreview.OnOk");
        void IRenamePreviewCallback.OnCancel() => Print("RenamePreview.OnCancel");
        void IRenamePreviewCallback.CloseFeedbackDialog() => Print("RenamePreview.CloseFeedbackDialog");
        void IProjectWizardCallback.OnOk() => Print("ProjectWizard.OnOk");
        void IProjectWizardCallback.OnCancel() => Print("ProjectWizard.OnCancel");

        void IProjectWizardCallback.GetNewFileTypes(string strPrjName, bool bOtherFiles, out string strDocName, out string strDocTypes, out string strDocExt,
            out string strDocHasExt, out string strDocClsIds, out string strDocIsStx)
        {
            Print("ProjectWizard.GetNewFileTypes", strPrjName, bOtherFiles);
            strDocName = "Program|Setup";
            strDocTypes = "STX program|Setup file";
            strDocExt = "stxp|stxs";
            strDocHasExt = "1|1";
            strDocClsIds = "{0}|{1}";
            strDocIsStx = "1|0";
        }
    }

    public static partial class Jobs
    {
        /// <summary>
        /// H12: RenamePreview &lt;old&gt; &lt;new&gt; &lt;scope&gt; &lt;file|text|line|offset&gt;... — the host's entries of a rename
        /// go to the rename preview; the host then gets OnOk as when the user confirms the rename in the (WPF) dialog.
        /// </summary>
        public static int RenamePreview(string[] args)
        {
            try
            {
                RenamePreviewClientRun(args);
            }
            catch (TypeLoadException ex)
            {
                // The client keeps its dialog (RenamePreviewClient._renamePreviewDialog, a WPF RenamePreviewDialog), and the
                // list of changes is built by that dialog itself (RenamePreviewDialog.FillItems/SplitItem): nothing of it loads here.
                Console.WriteLine("rename preview not available here (WPF): " + ex.Message);
            }
            return 0;
        }

        private static void RenamePreviewClientRun(string[] args)
        {
            var client = new RenamePreviewClient();
            client.InitRenamePreview(Marshal.GetIUnknownForObject(new CallbackSink()));
            foreach (var entry in args)
                client.AddPreviewFile(entry);
            Console.WriteLine("preview entries: " + string.Join(", ", client.PreviewFiles));
            client.OnOk();
            Thread.Sleep(200); // the callback is sent asynchronously
            client.EndRenamePreview();
        }

        /// <summary>
        /// H12: ProjectWizard [key=value]... — the wizard's project page as the (WPF) dialog fills it: the tree of project
        /// types from the installation's Hardware/ProjectTemplates.xml, and for each leaf its controller products (with the
        /// CPU) and libraries. Where the client loads, the host's parameter bag (numbers as int parameters) is read back too.
        /// </summary>
        public static int ProjectWizard(string[] args)
        {
            try
            {
                ProjectWizardParameters(args);
            }
            catch (TypeLoadException ex)
            {
                // ProjectWizardClient keeps its dialog (_projectWizardDialog, a WPF ProjectWizardDialog).
                Console.WriteLine("project wizard client not available here (WPF): " + ex.Message);
            }
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            foreach (var type in new Solnolia.Common.Hardware.ProjectTemplates().ProjectTypes)
            {
                Console.WriteLine(type.NameEN);
                PrintSubTypes(type.SubTypes, "  ");
            }
            return 0;
        }

        private static void PrintSubTypes(System.Collections.Generic.List<Solnolia.Common.Hardware.SubType> subTypes, string indent)
        {
            foreach (var sub in subTypes)
            {
                Console.WriteLine($"{indent}{sub.NameEN} (sector {sub.Sector}, project type {sub.PrjType})");
                PrintSubTypes(sub.SubTypes, indent + "  ");
                // The CPU list of a leaf: its products whose controller it offers.
                foreach (var prod in sub.ListProducts)
                {
                    var controller = sub.ListControllers.FirstOrDefault(c => c.ID == prod.ControllerID);
                    if (controller != null)
                    {
                        var item = new ControllerComboboxItem { ProductID = prod.ID, ProductName = prod.Name, ID = controller.ID, PcomHardwareId = controller.PcomHardwareId };
                        Console.WriteLine($"{indent}  product {item.ProductID} {item.ProductName}: controller {item.ID}, CPU {item.CPU}" + (prod.ID == sub.DefaultProduct ? " (default)" : ""));
                    }
                }
                foreach (var lib in sub.Libraries)
                    Console.WriteLine($"{indent}  library {lib.Name}" + (lib.Required ? " (required)" : ""));
            }
        }

        private static void ProjectWizardParameters(string[] args)
        {
            var client = new ProjectWizardClient();
            try
            {
                client.InitProjectWizard(Marshal.GetIUnknownForObject(new CallbackSink()));
            }
            catch (Exception ex) when (ex is TypeLoadException || ex is System.IO.FileNotFoundException)
            {
                Console.WriteLine("wizard window not available here (WPF): " + ex.GetType().Name);
            }
            foreach (var arg in args)
            {
                var pair = arg.Split(new[] { '=' }, 2);
                if (int.TryParse(pair[1], out int number))
                    client.AddIntParameter(pair[0], number);
                else
                    client.AddStringParameter(pair[0], pair[1]);
            }
            foreach (var arg in args)
            {
                var key = arg.Split('=')[0];
                Console.WriteLine($"{key}: string \"{client.GetStringParameter(key)}\", int {client.GetIntParameter(key)}");
            }
            client.GetNewFileTypes("Conveyor", true, out var names, out var types, out var extensions, out _, out _, out var isStx);
            Console.WriteLine($"new file types: {names} / {types} / {extensions} / stx {isStx}");
            client.EndProjectWizard();
        }

        /// <summary>
        /// H11: UndefinedCode &lt;file&gt; &lt;startLine&gt; &lt;endLine&gt; [&lt;startLine&gt; &lt;endLine&gt;]... — the host feeds the
        /// inactive (#ifdef) ranges of a file; the editor's colorizer asks for each line whether it lies in one ("off").
        /// </summary>
        public static int UndefinedCode(string[] args)
        {
            var file = args[0];
            var ranges = Enumerable.Range(0, (args.Length - 1) / 2).Select(i => new[] { int.Parse(args[1 + 2 * i]), int.Parse(args[2 + 2 * i]) }).ToList();
            Func<int, SourceRange> find;
            try
            {
                find = UndefinedCodeClientRanges(file, ranges);
            }
            catch (TypeLoadException ex)
            {
                // The map (UndefinedCodeMap) keeps the WPF brushes of the grey-out colouring (Foreground/Background,
                // PresentationCore), so neither it nor the client loads. Its ranges of a file are one SourceRange, the first
                // range given, with the others chained to it; the look-up runs on that.
                Console.WriteLine("undefined-code map not available here (WPF): " + ex.Message);
                var head = new SourceRange(ranges[0][0], ranges[0][1]);
                foreach (var range in ranges.Skip(1))
                    head.AddNext(range[0], range[1]);
                find = line => head.FindLine(line);
            }
            var lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i++)
            {
                var range = find(i + 1);
                Console.WriteLine($"{i + 1,3} {(range == null ? "   " : "off")} {lines[i]}" + (range == null ? "" : $"   [{range.GetStartLine()}-{range.GetEndLine()}]"));
            }
            return 0;
        }

        private static Func<int, SourceRange> UndefinedCodeClientRanges(string file, System.Collections.Generic.List<int[]> ranges)
        {
            var client = new UndefinedCodeMapClient();
            foreach (var range in ranges)
                client.AddUndefinedCodeRange(file, range[0], range[1]);
            return line => client.FindUndefinedCode(file, line);
        }

        /// <summary>
        /// H12: OutputWindow — the host docks the output pane (its window is WPF, shown where WPF runs),
        /// then the pane's callback asks the host to close its popup menu; after SetCallbacksEnabled(false)
        /// the request is dropped.
        /// </summary>
        public static int OutputWindow(string[] args)
        {
            var sink = Marshal.GetIUnknownForObject(new CallbackSink());
            var client = new OutputWindowClient();
            try
            {
                Console.WriteLine("output window handle: " + client.ConnectToOutputWindowHostView(sink, false));
                client.SetSizeAndPos(400, 200, 0, 0);
                Console.WriteLine("CloseWindow: " + client.CloseWindow());
            }
            catch (Exception ex) when (ex is TypeLoadException || ex is System.IO.FileNotFoundException)
            {
                Console.WriteLine("output window not available here (WPF): " + ex.GetType().Name);
            }
            client.EndOutputWindowHostViewConnection();

            var callback = new OutputWindowCallback();
            callback.Connect(sink);
            callback.CloseMFCPopupMenu();
            Thread.Sleep(200); // the callback is sent asynchronously
            callback.SetCallbacksEnabled(false);
            callback.CloseMFCPopupMenu();
            Thread.Sleep(200);
            callback.Dispose();
            return 0;
        }

        /// <summary>
        /// H12: Snippets &lt;intellisense&gt; &lt;insertBlock&gt; — what the (WPF) snippets manager dialog does with
        /// the snippet files: load the built-in and the user snippets, add a user snippet as its New button
        /// does, save the user file on Close (delete it when no user snippet is left), then OnOk to the host.
        /// Without arguments the user snippets are listed and removed.
        /// </summary>
        public static int Snippets(string[] args)
        {
            // The installation provides the shared folder of the user snippets.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JetSym"));
            var manager = new SnippetsManager(0);
            Console.WriteLine("loaded: " + manager.LoadAllSnippets(false) + ", snippets " + manager.GetSnippetsCount());
            if (args.Length >= 2)
            {
                var snippet = new Snippet();
                snippet.SetName("Autotext" + manager.GetSnippetsCount());
                snippet.SetIntellisenseEntry(args[0]);
                snippet.SetInsertBlock(args[1]);
                snippet.SetLanguageID(4);
                snippet.SetUserSnippet(true);
                manager.AddSnippet(snippet);
            }
            foreach (var s in manager.GetSnippetsList().FindAll(s => s.GetUserSnippet()))
                Console.WriteLine($"user snippet {s.GetName()}: {s.GetIntellisenseEntry()} -> {s.GetInsertBlock()}");
            if (args.Length >= 2)
                Console.WriteLine("saved: " + manager.SaveUserSnippets() + " " + manager.GetUserSnippetsPathName());
            else
            {
                manager.DeleteUserSnippets();
                Console.WriteLine("deleted " + manager.GetUserSnippetsPathName());
            }
            try
            {
                SnippetsClientOnOk(args.Length >= 2);
            }
            catch (TypeLoadException ex)
            {
                Console.WriteLine("snippets manager client not available here (WPF): " + ex.GetType().Name);
            }
            return 0;
        }

        /// <summary>The client's OnOk, as the dialog sends it when it closes.</summary>
        private static void SnippetsClientOnOk(bool modified)
        {
            var client = new SnippetsManagerClient();
            client.InitSnippetsManager(Marshal.GetIUnknownForObject(new CallbackSink()));
            client.OnOk(modified);
            Thread.Sleep(200); // the callback is sent asynchronously
            client.EndSnippetsManager();
        }

        /// <summary>
        /// H11: Editor &lt;file&gt; [word] — the host connects the source editor window, opens the file, searches the word,
        /// sets a breakpoint, edits and reads the text back. Where WPF does not run (Mono has no PresentationFramework),
        /// the window cannot be made; then the editor's own non-view logic runs on the document: text, find, folding,
        /// keyword list, breakpoints following an edit, and its callbacks to the host.
        /// </summary>
        public static int Editor(string[] args)
        {
            var file = Path.GetFullPath(args[0]);
            var word = args.Length > 1 ? args[1] : "nSpeed";
            var sink = Marshal.GetIUnknownForObject(new CallbackSink());
            try
            {
                EditorWindow(sink, file, word);
                return 0;
            }
            catch (Exception ex) when (ex is TypeLoadException || ex is FileNotFoundException || ex is MissingMethodException)
            {
                // Mono has no PresentationCore/PresentationFramework/WindowsFormsIntegration (and its WindowsBase lacks
                // Dispatcher.Invoke(Action)), so the editor's WPF view, its undefined-code brushes and its view model do not load.
                Console.WriteLine("editor window not available here (WPF): " + ex.GetType().Name + ": " + ex.Message);
            }

            // The document as the editor holds it (its view model works on the same TextDocument).
            var document = new TextDocument(File.ReadAllText(file));
            Console.WriteLine($"lines {document.LineCount}, line 1: {document.GetText(document.GetLineByNumber(1))}");

            // Find all, in the form AvalonEditViewModel.FindAll hands to the host (line<°1>column<°2>text<°3>length);
            // case-insensitive, not whole words (the word-border test needs WPF's LogicalDirection).
            var search = MySearchStrategyFactory.Create(word, true, false, SearchMode.Normal);
            foreach (var result in search.FindAll(document, 0, document.TextLength))
            {
                var line = document.GetLineByOffset(result.Offset);
                Console.WriteLine($"found {line.LineNumber}<°1>{result.Offset - line.Offset}<°2>{document.GetText(line).Trim()}<°3>{result.Length}");
            }

            // Folding of the begin/end blocks, as the editor's folding margin shows them.
            var foldingManager = new FoldingManager(document);
            new FoldingStrategy(BeginEndBlocks.BeginEndKeywords).UpdateFoldings(foldingManager, document);
            foreach (var folding in foldingManager.AllFoldings)
                Console.WriteLine($"fold lines {document.GetLineByOffset(folding.StartOffset).LineNumber}-{document.GetLineByOffset(folding.EndOffset).LineNumber}");

            // The IntelliSense keyword entries for a typed prefix (the editor's keyword list of the language).
            var prefix = "end_";
            var keywords = Solnolia.Common.Languages.LanguageManager.LanguageInfo(Solnolia.Common.Languages.Language.eScript).Keywords;
            Console.WriteLine($"keywords '{prefix}': " + string.Join(" ", keywords.Where(k => k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))));

            // Breakpoints as the host adds them (line, id); they keep to their code when lines are inserted above.
            var breakpoints = new[] { 9, 17 }.Select((line, i) => new Breakpoint { Location = new TextLocation(line, 1), UniqueID = 100 + i, Enabled = true, Document = document }).ToList();
            document.Insert(0, "#include \"belt.stxp\"\r\n");
            foreach (var bp in breakpoints)
                Console.WriteLine($"breakpoint {bp.UniqueID}: line {bp.Location.Line} ({document.GetText(document.GetLineByNumber(bp.Location.Line)).Trim()})");

            // Text set and read back.
            var firstLine = document.GetLineByNumber(2);
            document.Replace(firstLine.Offset, firstLine.Length, "// Conveyor belt, edited by the host");
            Console.WriteLine("line 2 now: " + document.GetText(document.GetLineByNumber(2)));

            // The editor's calls to the host while the user works with breakpoints and the debugger.
            var callback = new AvalonEditCallback();
            callback.Connect(sink);
            callback.ToggleBreakpoint();
            callback.MoveBreakpointDebug(breakpoints[0].Location.Line, breakpoints[0].Location.Line + 1);
            Console.WriteLine("debugger state: " + callback.GetDebuggerState());
            callback.SetModified(true);
            Thread.Sleep(200); // some callbacks are sent asynchronously
            callback.Dispose();
            return 0;
        }

        /// <summary>The host's calls on the editor window (where WPF runs).</summary>
        private static void EditorWindow(IntPtr sink, string file, string word)
        {
            var client = new AvalonEditClient();
            var hWnd = client.ConnectToAvalonEditView(sink, true, new UndefinedCodeMapClient(), true);
            Console.WriteLine("editor window handle: " + hWnd);
            client.SetSizeAndPos(800, 600, 0, 0);
            Console.WriteLine("OpenDocument: " + client.OpenDocument(file) + ", lines " + client.GetLineCount());
            Console.WriteLine("FindAll: " + client.FindAll(word, false, true, false, out var lines) + " " + string.Join(" | ", lines ?? new string[0]));
            client.AddBreakpoint(9, true, false, false, 100);
            Console.WriteLine("breakpoint 100: line " + client.GetLineForBreakpointWithID(100));
            Console.WriteLine("ReplaceTextPart: " + client.ReplaceTextPart(1, 1, "//", "(*") + ", line 1: " + client.GetTextAtLine(1) + ", modified " + client.IsModified());
            var shot = Environment.GetEnvironmentVariable("EDITOR_SCREENSHOT_WAIT");
            if (shot != null)
                Thread.Sleep(int.Parse(shot));
            client.CloseDocument();
            client.EndAvalonEditViewConnection();
        }
    }
}
