using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Solnolia.Controls.OutputWindow.Clients;
using Controls.OutputWindow.Interfaces;
using Solnolia.Controls.AvalonEdit.Clients;
using Solnolia.Controls.AvalonEdit.Interfaces;
using Solnolia.Controls.ProjectWizard;
using Solnolia.Controls.RenamePreview;
using Solnolia.Controls.SnippetsManager;

namespace IdeHost
{
    // Part 010 (JetControls): the COM clients of the source editor and its dialogs, called as the IDE calls them.
    // Their windows are WPF; where it does not load (Mono has no PresentationCore/PresentationFramework) a job says so and
    // ends with exit code 2.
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
        /// <summary>A client that holds a WPF view cannot load here: say so; the job ends with exit code 2.</summary>
        private static int NotLoaded(string what, Exception ex)
        {
            Console.WriteLine(what + " cannot load here (WPF): " + ex.GetType().Name + ": " + ex.Message);
            return 2;
        }

        /// <summary>
        /// Whether the exception is Mono's failure to load WPF (no PresentationCore/PresentationFramework/
        /// WindowsFormsIntegration/System.Xaml, or a type built on them); any other missing file is reported as such.
        /// </summary>
        private static bool IsWpfLoadFailure(Exception ex) =>
            (ex is TypeLoadException || ex is MissingMethodException || ex is FileNotFoundException) &&
            System.Text.RegularExpressions.Regex.IsMatch(ex.Message, "Presentation|WindowsFormsIntegration|System\\.Xaml|WindowsBase|Dispatcher");

        /// <summary>The seconds a job leaves a dialog open for the user: the last argument when it is a number, else 5.</summary>
        private static int DialogSeconds(ref string[] args)
        {
            if (args.Length == 0 || !int.TryParse(args[args.Length - 1], out int seconds))
                return 5;
            Array.Resize(ref args, args.Length - 1);
            return seconds;
        }

        /// <summary>
        /// RenamePreview &lt;old&gt; &lt;new&gt; &lt;scope&gt; &lt;file|text|line|offset&gt;... [seconds] — the host hands the
        /// entries of a rename to the rename preview and opens its dialog over the main window; the user confirms (OnOk)
        /// or cancels (OnCancel) there.
        /// </summary>
        public static int RenamePreview(string[] args)
        {
            var mainWindow = InitInstance();
            int seconds = DialogSeconds(ref args);
            try
            {
                RenamePreviewClientRun(mainWindow, args, seconds);
                return 0;
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                // The client keeps its dialog (RenamePreviewClient._renamePreviewDialog, a WPF RenamePreviewDialog).
                return NotLoaded("rename preview", ex);
            }
        }

        private static void RenamePreviewClientRun(IntPtr mainWindow, string[] args, int seconds)
        {
            var client = new RenamePreviewClient();
            client.InitRenamePreview(Marshal.GetIUnknownForObject(new CallbackSink()));
            foreach (var entry in args)
                client.AddPreviewFile(entry);
            client.ShowRenamePreviewDialog(mainWindow, -1, -1, 0);
            Thread.Sleep(seconds * 1000);
            client.EndRenamePreview();
        }

        /// <summary>
        /// ProjectWizard [key=value]... [seconds] — the host hands its parameters to the project wizard (numbers as int
        /// parameters), opens the wizard over the main window and reads the parameters back when it is closed.
        /// </summary>
        public static int ProjectWizard(string[] args)
        {
            var mainWindow = InitInstance();
            int seconds = DialogSeconds(ref args);
            try
            {
                ProjectWizardClientRun(mainWindow, args, seconds);
                return 0;
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                // ProjectWizardClient keeps its dialog (_projectWizardDialog, a WPF ProjectWizardDialog).
                return NotLoaded("project wizard", ex);
            }
        }

        private static void ProjectWizardClientRun(IntPtr mainWindow, string[] args, int seconds)
        {
            var client = new ProjectWizardClient();
            client.InitProjectWizard(Marshal.GetIUnknownForObject(new CallbackSink()));
            foreach (var arg in args)
            {
                var pair = arg.Split(new[] { '=' }, 2);
                if (int.TryParse(pair[1], out int number))
                    client.AddIntParameter(pair[0], number);
                else
                    client.AddStringParameter(pair[0], pair[1]);
            }
            client.ShowProjectWizardDialog(mainWindow, 0, -1, -1);
            Thread.Sleep(seconds * 1000);
            foreach (var arg in args)
            {
                var key = arg.Split('=')[0];
                Console.WriteLine($"{key}: string \"{client.GetStringParameter(key)}\", int {client.GetIntParameter(key)}");
            }
            client.EndProjectWizard();
        }

        /// <summary>
        /// UndefinedCode &lt;file&gt; &lt;startLine&gt; &lt;endLine&gt; [&lt;startLine&gt; &lt;endLine&gt;]... — the host feeds the
        /// inactive (#ifdef) ranges of a file to the undefined-code map (IUndefinedCodeMapClient) and hands the map to the
        /// source editor, which opens the file and greys out each line that the map finds in a range.
        /// </summary>
        public static int UndefinedCode(string[] args)
        {
            var file = Path.GetFullPath(args[0]);
            try
            {
                IUndefinedCodeMapClient map = new UndefinedCodeMapClient();
                for (int i = 1; i + 1 < args.Length; i += 2)
                    map.AddUndefinedCodeRange(file, int.Parse(args[i]), int.Parse(args[i + 1]));
                EditorWindow(Marshal.GetIUnknownForObject(new CallbackSink()), file, null, map);
                return 0;
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                // The map (UndefinedCodeMap) keeps the WPF brushes of the grey-out colouring, the editor its WPF view.
                return NotLoaded("undefined-code map and editor", ex);
            }
        }

        /// <summary>
        /// OutputWindow — the host docks the output pane (its window is WPF), sizes it and closes it; the pane calls the
        /// host back (CloseMFCPopupMenu) when the user opens its context menu.
        /// </summary>
        public static int OutputWindow(string[] args)
        {
            var sink = Marshal.GetIUnknownForObject(new CallbackSink());
            var client = new OutputWindowClient();
            int result = 0;
            try
            {
                Console.WriteLine("output window handle: " + client.ConnectToOutputWindowHostView(sink, false));
                client.SetSizeAndPos(400, 200, 0, 0);
                Console.WriteLine("CloseWindow: " + client.CloseWindow());
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                result = NotLoaded("output window", ex);
            }
            client.EndOutputWindowHostViewConnection();
            return result;
        }

        /// <summary>
        /// Snippets [seconds] — the host opens the snippets manager (autotext editor) over the main window; the user
        /// edits the snippets there, and the dialog sends OnOk with whether they changed.
        /// </summary>
        public static int Snippets(string[] args)
        {
            var mainWindow = InitInstance();
            int seconds = DialogSeconds(ref args);
            try
            {
                SnippetsClientRun(mainWindow, seconds);
                return 0;
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                // SnippetsManagerClient keeps its dialog (_snippetsManagerDialog, a WPF SnippetsManagerDialog).
                return NotLoaded("snippets manager", ex);
            }
        }

        private static void SnippetsClientRun(IntPtr mainWindow, int seconds)
        {
            var client = new SnippetsManagerClient();
            client.InitSnippetsManager(Marshal.GetIUnknownForObject(new CallbackSink()));
            client.ShowSnippetsManagerDialog(mainWindow, 0, -1, -1);
            Thread.Sleep(seconds * 1000);
            Console.WriteLine("modified: " + client.GetModified());
            client.EndSnippetsManager();
        }

        /// <summary>
        /// Editor &lt;file&gt; [word] — the host connects the source editor window, opens the file, searches the word,
        /// sets a breakpoint, edits and reads the text back.
        /// </summary>
        public static int Editor(string[] args)
        {
            var file = Path.GetFullPath(args[0]);
            var word = args.Length > 1 ? args[1] : "nSpeed";
            try
            {
                EditorWindow(Marshal.GetIUnknownForObject(new CallbackSink()), file, word, new UndefinedCodeMapClient());
                return 0;
            }
            catch (Exception ex) when (IsWpfLoadFailure(ex))
            {
                // Mono has no PresentationCore/PresentationFramework/WindowsFormsIntegration (and its WindowsBase lacks
                // Dispatcher.Invoke(Action)), so the editor's WPF view, its undefined-code brushes and its view model do not load.
                return NotLoaded("editor window", ex);
            }
        }

        /// <summary>The host's calls on the editor window (where WPF runs); without a word it only opens the file.</summary>
        private static void EditorWindow(IntPtr sink, string file, string word, IUndefinedCodeMapClient map)
        {
            var client = new AvalonEditClient();
            var hWnd = client.ConnectToAvalonEditView(sink, true, map, true);
            Console.WriteLine("editor window handle: " + hWnd);
            client.SetSizeAndPos(800, 600, 0, 0);
            Console.WriteLine("OpenDocument: " + client.OpenDocument(file) + ", lines " + client.GetLineCount());
            if (word != null)
            {
                Console.WriteLine("FindAll: " + client.FindAll(word, false, true, false, out var lines) + " " + string.Join(" | ", lines ?? new string[0]));
                client.AddBreakpoint(9, true, false, false, 100);
                Console.WriteLine("breakpoint 100: line " + client.GetLineForBreakpointWithID(100));
                Console.WriteLine("ReplaceTextPart: " + client.ReplaceTextPart(1, 1, "//", "(*") + ", line 1: " + client.GetTextAtLine(1) + ", modified " + client.IsModified());
            }
            var shot = Environment.GetEnvironmentVariable("EDITOR_SCREENSHOT_WAIT");
            if (shot != null)
                Thread.Sleep(int.Parse(shot));
            client.CloseDocument();
            client.EndAvalonEditViewConnection();
        }
    }
}
