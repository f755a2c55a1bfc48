using System;
using System.Runtime.InteropServices;
using System.Threading;
using Controls.OutputWindow.Clients;
using Controls.OutputWindow.Interfaces;
using Solnolia.Controls.AvalonEdit.Clients;
using Solnolia.Controls.OutputWindow.Clients;
using Solnolia.Controls.ProjectWizard;
using Solnolia.Controls.RenamePreview;
using Solnolia.Controls.SnippetsManager;

namespace IdeHost
{
    // Part 010 (JetControls): the COM clients of the source editor and its dialogs (H11, H12).
    // Their windows are WPF, which does not run here; the host's calls that need no window run.
    public partial class CallbackSink : IRenamePreviewCallback, IProjectWizardCallback, IOutputWindowCallback, ISnippetsManagerCallback
    {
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
        /// H12: RenamePreview &lt;file&gt;... — the files a rename touches go to the rename preview;
        /// the host then gets OnOk as when the user confirms the rename in the (WPF) dialog.
        /// </summary>
        public static int RenamePreview(string[] args)
        {
            var client = new RenamePreviewClient();
            client.InitRenamePreview(Marshal.GetIUnknownForObject(new CallbackSink()));
            foreach (var file in args)
                client.AddPreviewFile(file);
            Console.WriteLine("preview files: " + string.Join(", ", client.PreviewFiles));
            client.OnOk();
            Thread.Sleep(200); // the callback is sent asynchronously
            client.EndRenamePreview();
            return 0;
        }

        /// <summary>
        /// H12: ProjectWizard &lt;key=value&gt;... — the host's parameter bag of the project wizard
        /// (numbers as int parameters) read back, and the wizard's request for the new file types.
        /// </summary>
        public static int ProjectWizard(string[] args)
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
            return 0;
        }

        /// <summary>
        /// H11: UndefinedCode &lt;file&gt; &lt;startLine&gt; &lt;endLine&gt; &lt;line&gt;... — the host feeds an inactive
        /// (#ifdef) range of a file; the editor asks for each line whether it lies in it.
        /// </summary>
        public static int UndefinedCode(string[] args)
        {
            var client = new UndefinedCodeMapClient();
            client.AddUndefinedCodeRange(args[0], int.Parse(args[1]), int.Parse(args[2]));
            for (int i = 3; i < args.Length; i++)
            {
                var range = client.FindUndefinedCode(args[0], int.Parse(args[i]));
                Console.WriteLine($"line {args[i]}: " + (range == null ? "defined" : "undefined"));
            }
            client.Clear(args[0]);
            Console.WriteLine("after Clear: line " + args[1] + " " + (client.FindUndefinedCode(args[0], int.Parse(args[1])) == null ? "defined" : "undefined"));
            return 0;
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
    }
}
