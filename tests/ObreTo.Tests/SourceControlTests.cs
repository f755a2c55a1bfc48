/*
 * Runs SCC_TFS_17 through the calls the IDE makes, against an InMemoryServer collection and a real
 * temporary folder. The constructor creates the folder, a collection at a unique URI, the team
 * project Proj and a workspace WS that maps $/Proj onto the folder. Every call passes the same
 * session name, "s", so a test must first call Open, whose auxiliary path has the form
 * "uri|workspace|". Status wraps QueryInfo for a single file and fails the test unless the call
 * itself returns SCC_OK. Dispose resets file attributes before deleting, because Directory.Delete
 * refuses read-only files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorlaTra;
using Microsoft.TeamFoundation.VersionControl.Client;
using Xunit;

namespace ObreTo.Tests
{
    /// <summary>SCC_TFS_17 as the IDE calls it, against an in-memory collection and a real local folder.</summary>
    public class SourceControlTests : IDisposable
    {
        // The local project folder carries the server folder's name, as GetProjectControlledFilesList expects.
        readonly string _root = Path.Combine(Path.GetTempPath(), "obreto-" + Guid.NewGuid().ToString("N"));
        string _dir => Path.Combine(_root, "Proj");
        /// <summary>
        /// A fresh GUID in the URI gives each test instance its own collection.
        /// </summary>
        readonly Uri _uri = new Uri("http://localhost:8080/tfs/Coll" + Guid.NewGuid().ToString("N"));
        readonly InMemoryServer _server;
        readonly TeamProject _project;
        /// <summary>
        /// The current identity owns workspace WS; a second user appears only in the lock test.
        /// </summary>
        readonly string _user = InMemoryServer.CurrentIdentity.ToString();
        readonly SCC_TFS_17 _scc = new SCC_TFS_17();

        public SourceControlTests()
        {
            Directory.CreateDirectory(_dir);
            _server = InMemoryServer.Create(_uri);
            _project = _server.AddTeamProject("Proj");
            _server.CreateWorkspace("WS", _user, "$/Proj", _dir);
        }

        public void Dispose()
        {
            foreach (var f in Directory.GetFiles(_root, "*", SearchOption.AllDirectories)) File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(_root, true);
        }

        string F(string name) => Path.Combine(_dir, name);

        int Open(string aux = null)
        {
            string user = "", auxPath = aux ?? _uri + "|WS|";
            // The user and auxiliary path are passed by ref, and the outcome comes back in res.
            _scc.OpenProject("s", ref user, "$/Proj", _dir, ref auxPath, "", 0, out int res);
            return res;
        }

        int Status(string file)
        {
            _scc.QueryInfo("s", 1, new[] { file }, out int[] st, out int res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            return st[0];
        }

        [Fact]
        public void OpenCheckinCheckoutDiffUndoGetAndList()
        {
            Assert.Equal(SCC_TFS_17.SCC_OK, Open());
            File.WriteAllText(F("main.stx"), "var\nend_var\n");
            // A file that has not been checked in yet is not controlled.
            Assert.Equal(SCC_TFS_17.SCC_STATUS_NOTCONTROLLED, Status(F("main.stx")));

            // Checking in a file that is not yet controlled adds it to the server.
            _scc.Checkin("s", 1, new[] { F("main.stx") }, "first", out int res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            Assert.Equal(SCC_TFS_17.SCC_STATUS_CONTROLLED, Status(F("main.stx")));

            _scc.Checkout("s", 1, new[] { F("main.stx") }, "", out res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            Assert.Equal(SCC_TFS_17.SCC_STATUS_CHECKEDOUT, Status(F("main.stx")));
            File.WriteAllText(F("main.stx"), "var\n x : int;\nend_var\n");

            var diff = new StringWriter();
            var stdout = Console.Out;
            // Diff writes to the console, so output is captured in a StringWriter. The finally
            // block restores the console even when Diff throws.
            Console.SetOut(diff);
            try { _scc.Diff("s", F("main.stx"), 0, out res); } finally { Console.SetOut(stdout); }
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            // The added line appears with a "+ " prefix.
            Assert.Contains("+  x : int;", diff.ToString());

            _scc.Uncheckout("s", 1, new[] { F("main.stx") }, out res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            // Undoing the checkout restores the checked-in content and leaves the file controlled.
            Assert.Equal("var\nend_var\n", File.ReadAllText(F("main.stx")));
            Assert.Equal(SCC_TFS_17.SCC_STATUS_CONTROLLED, Status(F("main.stx")));

            // The file is set back to Normal first, because File.Delete fails on a read-only file.
            File.SetAttributes(F("main.stx"), FileAttributes.Normal);
            File.Delete(F("main.stx"));
            _scc.Get("s", 1, new[] { F("main.stx") }, SCC_TFS_17.SCC_GET_ALL, out res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            Assert.Equal("var\nend_var\n", File.ReadAllText(F("main.stx")));

            // n goes in as the room in the list and comes back as the number of entries filled, so
            // only the first n entries are compared.
            int n = 10;
            _scc.GetProjectControlledFilesList("s", _dir, ref n, out string[] files, out res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            Assert.Equal(new[] { _dir + "\\main.stx" }, files.Take(n));
        }

        [Fact]
        public void HistoryListsTheChangesetsOfTheFile()
        {
            Assert.Equal(SCC_TFS_17.SCC_OK, Open());
            File.WriteAllText(F("a.stx"), "1\n");
            _scc.Checkin("s", 1, new[] { F("a.stx") }, "add", out int res);
            _scc.Checkout("s", 1, new[] { F("a.stx") }, "", out res);
            File.WriteAllText(F("a.stx"), "2\n");
            _scc.Checkin("s", 1, new[] { F("a.stx") }, "edit", out res);

            string[] rows = null;
            // History shows a dialog and returns only once it closes. A WinForms timer on the same
            // thread therefore polls every 200 ms for the form named DlgHistory, reads column 5 of
            // each row and closes the form.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "DlgHistory");
                if (dlg == null) return;
                timer.Stop();
                rows = dlg.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text).ToArray();
                dlg.Close();
            };
            timer.Start();
            _scc.History("s", 1, new[] { F("a.stx") }, 0, out res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            // Column 5 holds the changeset comments, newest first.
            Assert.Equal(new[] { "edit", "add" }, rows);
        }

        [Fact]
        public void HistoryOpensForAChangesetWithoutComment()
        {
            Assert.Equal(SCC_TFS_17.SCC_OK, Open());
            File.WriteAllText(F("a.stx"), "1\n");
            // The checkin passes null as its comment.
            _scc.Checkin("s", 1, new[] { F("a.stx") }, null, out int res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);

            string[] rows = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                // the history dialog, or the message box that reports its failure
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                // Rows are read only from the history dialog. A failure message box leaves rows
                // null, so the final assert fails.
                if (dlg.Name == "DlgHistory")
                    rows = dlg.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text).ToArray();
                dlg.Close();
            };
            timer.Start();
            _scc.History("s", 1, new[] { F("a.stx") }, 0, out res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            // The changeset without a comment shows up as one row with empty text.
            Assert.Equal(new[] { "" }, rows);
        }

        [Fact]
        public void ControlledFilesListWithNoRoomReturnsNone()
        {
            Assert.Equal(SCC_TFS_17.SCC_OK, Open());
            File.WriteAllText(F("a.stx"), "1\n");
            _scc.Checkin("s", 1, new[] { F("a.stx") }, "add", out int res);
            // With no room in the list, the call still succeeds and reports zero entries.
            int n = 0;
            _scc.GetProjectControlledFilesList("s", _dir, ref n, out string[] files, out res);
            Assert.Equal(SCC_TFS_17.SCC_OK, res);
            Assert.Equal(0, n);
        }

        [Fact]
        public void FileLockedByAnotherUserIsOutOtherAndCannotBeCheckedOut()
        {
            // Exclusive checkout lets a pending edit by one user lock the file for everyone else.
            _project.ExclusiveCheckout = true;
            Assert.Equal(SCC_TFS_17.SCC_OK, Open());
            File.WriteAllText(F("a.stx"), "1\n");
            _scc.Checkin("s", 1, new[] { F("a.stx") }, "add", out int res);

            string other = Path.Combine(_root, "other");
            // A second workspace owned by another user gets the file and pends an edit on it,
            // which takes the lock.
            var ws = _server.CreateWorkspace("WS2", "OTHER\\bob", "$/Proj", other);
            ws.Get(new[] { "$/Proj" }, VersionSpec.Latest, RecursionType.Full, GetOptions.None);
            ws.PendEdit(new[] { Path.Combine(other, "a.stx") });

            Assert.Equal(SCC_TFS_17.SCC_STATUS_OUTOTHER, Status(F("a.stx")));
            _scc.Checkout("s", 1, new[] { F("a.stx") }, "", out res);
            // The locked file cannot be checked out, and its status reads as checked out by
            // another user.
            Assert.Equal(SCC_TFS_17.SCC_E_NOTCHECKEDOUT, res);
        }

        [Fact]
        public void OpenRejectsBadPathsAndCallsNeedAnOpenProject()
        {
            // Without the trailing "|" the auxiliary path is a syntax error. A server that cannot
            // be reached gives NOTAUTHORIZED, and session "none" was never opened, so it has no
            // workspace.
            Assert.Equal(SCC_TFS_17.SCC_E_PROJSYNTAXERR, Open(_uri + "|WS"));
            Assert.Equal(SCC_TFS_17.SCC_E_NOTAUTHORIZED, Open("http://localhost:1/tfs/None|WS|"));
            _scc.Checkout("none", 1, new[] { F("a.stx") }, "", out int res);
            Assert.Equal(SCC_TFS_17.SCC_TFS_E_NOWORKSPACE, res);
        }
    }
}
