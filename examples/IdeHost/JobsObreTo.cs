/*
 * Drives the IDE's source-control calls end to end. It builds an in-memory Team Foundation
 * collection holding one team project named after the folder, plus a workspace that maps
 * $/<folder> to that folder. It then opens the project through SCC_TFS_17 and takes one file,
 * main.stx, through check-in, check-out, diff, history, undo of a check-out, get and listing.
 * Every call goes to the same scc object under the context name "ide", so OpenProject has to come
 * first and CloseProject last. Each step prints its result code. The method itself returns 1 only
 * when OpenProject does not give SCC_OK.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorlaTra;
using Microsoft.TeamFoundation.VersionControl.Client;

namespace IdeHost
{
    // Parts 003/020 (ObreTo): the IDE's source-control calls through SCC_TFS_17, against the Team
    // Foundation stand-in's in-memory collection on this machine.
    public static partial class Jobs
    {
        /// <summary>
        /// SourceControl &lt;projectDir&gt; — maps $/&lt;folder name&gt; to projectDir in a workspace of the
        /// stand-in collection, then opens the project, checks a file in, checks it out, diffs, checks
        /// in again, shows the history, undoes a check-out, gets the file back and lists the project.
        /// </summary>
        public static int SourceControl(string[] args)
        {
            string dir = Path.GetFullPath(args[0]);
            // The server path is $/ plus the last folder name, so C:\work\demo gives $/demo. That
            // is the same name AddTeamProject registers and the workspace maps to dir.
            string project = "$/" + Path.GetFileName(dir);
            string file = Path.Combine(dir, "main.stx");
            Directory.CreateDirectory(dir);
            var uri = new Uri("http://localhost:8080/tfs/DefaultCollection");
            var server = InMemoryServer.Create(uri);
            server.AddTeamProject(Path.GetFileName(dir));
            server.CreateWorkspace("IdeHost", InMemoryServer.CurrentIdentity.ToString(), project, dir);

            var scc = new SCC_TFS_17();
            scc.Init("");
            string user = "", aux = uri + "|IdeHost|";
            scc.OpenProject("ide", ref user, project, dir, ref aux, "", 0, out int res);
            Console.WriteLine($"OpenProject({project}) = {res}, user {user}, aux {aux}");
            if (res != SCC_TFS_17.SCC_OK) return 1;

            // QueryInfo is asked about main.stx alone, so st[0] is that file's status word and r
            // is the call's result code.
            void Status(string when)
            {
                scc.QueryInfo("ide", 1, new[] { file }, out int[] st, out int r);
                Console.WriteLine($"QueryInfo {when} = {r}, status {st[0]}");
            }

            // Clears a read-only attribute that an earlier run may have left on the file, so
            // WriteAllText does not fail on it.
            if (File.Exists(file)) File.SetAttributes(file, FileAttributes.Normal);
            File.WriteAllText(file, "PROGRAM main;\nEND_PROGRAM;\n");
            Status("new file");
            scc.Checkin("ide", 1, new[] { file }, "first version", out res);
            Console.WriteLine("Checkin = " + res);
            Status("after check-in");
            scc.Checkout("ide", 1, new[] { file }, "", out res);
            Console.WriteLine("Checkout = " + res);
            Status("after check-out");
            File.WriteAllText(file, "PROGRAM main;\n  x := 1;\nEND_PROGRAM;\n");
            scc.Diff("ide", file, 0, out res);
            Console.WriteLine("Diff = " + res);
            scc.Checkin("ide", 1, new[] { file }, "assign x", out res);
            Console.WriteLine("Checkin = " + res);

            // The timer is started before History so that its Tick, which runs on this thread's
            // message loop, can find the form named DlgHistory while History is in progress. It
            // prints each row's columns, then closes the dialog. Until that form exists, each tick
            // returns without stopping the timer.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (o, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "DlgHistory");
                if (dlg == null) return;
                timer.Stop();
                foreach (ListViewItem row in dlg.Controls.OfType<ListView>().Single().Items)
                    Console.WriteLine("  history: " + string.Join(" | ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
                dlg.Close();
            };
            timer.Start();
            scc.History("ide", 1, new[] { file }, 0, out res);
            Console.WriteLine("History = " + res);

            scc.Checkout("ide", 1, new[] { file }, "", out res);
            File.WriteAllText(file, "scratch\n");
            scc.Uncheckout("ide", 1, new[] { file }, out res);
            // Undoing the check-out should put back the second checked-in version, so the count
            // shows 3 lines rather than the 1 line of "scratch".
            Console.WriteLine($"Uncheckout = {res}, file back to {File.ReadAllLines(file).Length} lines");
            // Deleting the working copy lets the following Get show whether the file comes back
            // from the server.
            File.SetAttributes(file, FileAttributes.Normal);
            File.Delete(file);
            scc.Get("ide", 1, new[] { file }, SCC_TFS_17.SCC_GET_ALL, out res);
            Console.WriteLine($"Get = {res}, file exists {File.Exists(file)}");

            // n goes in as the room the caller offers and comes back as the number of entries
            // filled. files.Take(n) therefore prints only the returned count.
            int n = 16;
            scc.GetProjectControlledFilesList("ide", dir, ref n, out string[] files, out res);
            Console.WriteLine($"GetProjectControlledFilesList = {res}: {string.Join(", ", files.Take(n))}");
            scc.CloseProject("ide", out res);
            Console.WriteLine("CloseProject = " + res);
            return 0;
        }
    }
}
