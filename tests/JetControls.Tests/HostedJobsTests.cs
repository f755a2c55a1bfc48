/*
 * Exercises the non-view logic behind several hosted dialogs: a COM output-window callback that
 * forwards to a host sink, user snippets saved to and reread from the shared user file, a licence
 * view model that splits a pasted key, the project wizard's template tree, an in-place sort of an
 * observable collection, and chained source ranges that locate a line. Each test builds its own
 * objects, and the snippets test restores the user file afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Controls.OutputWindow.Clients;
using Controls.OutputWindow.Interfaces;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Controls.AvalonEdit.Views;
using Solnolia.Controls.ProjectWizard;
using Solnolia.Controls.SnippetsManager;
using Solnolia.Controls.SoftwareLicensing;
using Xunit;

namespace JetControls.Tests
{
    /// <summary>
    /// The non-view logic of the hosted dialogs (licensing, undefined-code map, output window,
    /// snippets manager and project wizard); their windows are WPF and do not run here.
    /// </summary>
    public class HostedJobsTests
    {
        /// <summary>
        /// ComVisible lets the sink be handed to the callback as a raw IUnknown pointer; Calls
        /// counts how often the host method was reached.
        /// </summary>
        [ComVisible(true)]
        public class OutputSink : IOutputWindowCallback
        {
            public int Calls;
            /// <summary>
            /// The test waits for the count with SpinWait, so the call may arrive later and on
            /// another thread; the increment is atomic for that reason.
            /// </summary>
            public void CloseMFCPopupMenu() => Interlocked.Increment(ref Calls);
        }

        [Fact]
        public void OutputWindowCallbackReachesTheHostOnlyWhileEnabled()
        {
            var sink = new OutputSink();
            var callback = new OutputWindowCallback();
            callback.Connect(Marshal.GetIUnknownForObject(sink));
            callback.CloseMFCPopupMenu();
            // Waits up to two seconds for the first call before disabling, so the final assertion
            // tests the disabling and not a slow delivery.
            SpinWait.SpinUntil(() => sink.Calls == 1, 2000);
            callback.SetCallbacksEnabled(false);
            callback.CloseMFCPopupMenu();
            // A fixed pause gives a wrongly forwarded second call time to arrive; the count must
            // still be 1.
            Thread.Sleep(200);
            Assert.Equal(1, sink.Calls);
        }

        /// <summary>Needs MONO_IOMAP=all under Mono (the user file's path is written with a backslash).</summary>
        [Fact]
        public void UserSnippetsAreSavedAndReadBack()
        {
            // The installation provides the shared folder of the user snippets.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JetSym"));
            var manager = new SnippetsManager(0);
            var userFile = manager.GetUserSnippetsPathName();
            // An existing user file is kept in memory so that the finally block can put it back;
            // if there was none, the file is deleted instead.
            var before = File.Exists(userFile) ? File.ReadAllBytes(userFile) : null;
            try
            {
                var snippet = new Snippet();
                snippet.SetName("Loop");
                snippet.SetIntellisenseEntry("loop");
                snippet.SetInsertBlock("For i := 1 To 10 Do\r\nEnd_For;");
                snippet.SetLanguageID(4);
                snippet.SetUserSnippet(true);
                manager.AddSnippet(snippet);
                // An unflagged snippet is added as well, so that a single reread snippet shows
                // that only user snippets are saved.
                manager.AddSnippet(new Snippet()); // a built-in one is not written to the user file
                Assert.True(manager.SaveUserSnippets());

                var reread = new SnippetsManager(0);
                Assert.True(reread.LoadSnippets(userFile));
                var loaded = Assert.Single(reread.GetSnippetsList());
                // Line endings are normalised before comparing, since the insert block may come
                // back with either form.
                Assert.Equal(new[] { "Loop", "loop", "For i := 1 To 10 Do\nEnd_For;" },
                    new[] { loaded.GetName(), loaded.GetIntellisenseEntry(), loaded.GetInsertBlock().Replace("\r\n", "\n") });
                Assert.Equal(4, loaded.GetLanguageID());
                var found = new System.Collections.Generic.List<Snippet>();
                // The language filter acts as a bit mask: 4|1 matches the snippet of language 4,
                // while 1 alone matches nothing. The same list is reused, so the empty result
                // shows that the method clears it before filling it.
                reread.FindLanguageSnippets(4 | 1, found);
                Assert.Same(loaded, Assert.Single(found));
                reread.FindLanguageSnippets(1, found);
                Assert.Empty(found);
            }
            finally
            {
                if (before != null) File.WriteAllBytes(userFile, before); else manager.DeleteUserSnippets();
            }
        }

        [Fact]
        public void APastedLicenceKeyFillsTheFourPartsAndTheLicenceServerRefusesIt()
        {
            var vm = new LicensingViewModel();
            // The pasted key is split at its dashes into the four parts, each cut to four
            // characters, so the trailing Q is dropped.
            vm.LicenseKey1 = "ABCD-EFGH-IJKL-MNOPQ";
            Assert.Equal(new[] { "ABCD", "EFGH", "IJKL", "MNOP" }, new[] { vm.LicenseKey1, vm.LicenseKey2, vm.LicenseKey3, vm.LicenseKey4 });
            Assert.True(vm.CmdActivateLicense.CanExecute(null));
            // The refusal is shown in a WPF message box, which cannot open here.
            Record.Exception(() => vm.CmdActivateLicense.Execute(null));
            Assert.False(vm.ActiveLicense);
        }

        [Fact]
        public void TheWizardsProjectTreeOffersTheProductsOfItsControllers()
        {
            // As the project wizard fills its tree from the installation's Hardware/ProjectTemplates.xml.
            ServiceInitializer.CreateServices();
            // The installation's templates must give exactly one type, one subtype and one leaf;
            // each Single fails if that changes.
            var leaf = new ProjectTemplates().ProjectTypes.Single().SubTypes.Single().SubTypes.Single();
            Assert.Equal("Industrial", leaf.Sector);
            Assert.Equal(new[] { "P24", "P28" }, leaf.ListProducts.Select(p => p.ID));
            Assert.Equal(new[] { "C24", "C28" }, leaf.ListControllers.Select(c => c.ID));
            // The CPU text is derived only from the PCOM hardware id, here that of the first
            // controller, C24.
            Assert.Equal("JC-340", new ControllerComboboxItem { PcomHardwareId = leaf.ListControllers[0].PcomHardwareId }.CPU);
            Assert.True(leaf.Libraries.Single().Required);
        }

        [Fact]
        public void SortingInPlaceOrdersEqualItemsToo()
        {
            var list = new Solnolia.Controls.WPF.ObservableCollectionEx<string>(new[] { "b", "a", "b", "a" });
            // Equal items must end up next to each other in order, which catches a sort that skips
            // or misplaces duplicates.
            list.Sort(s => s);
            Assert.Equal(new[] { "a", "a", "b", "b" }, list);
        }

        [Fact]
        public void AnInactiveLineIsFoundInTheRangeOfItsFileThatHoldsIt()
        {
            // The undefined-code map keeps a file's ranges as one SourceRange with the others chained to it.
            var head = new SourceRange(8, 10);
            head.AddNext(17, 17);
            head.AddNext(3, 3, 2, 6);
            Assert.Same(head, head.FindLine(8));
            Assert.Equal(17, head.FindLine(17).GetStartLine());
            Assert.Null(head.FindLine(11));
            Assert.Equal(3, head.FindLine(3, 4).GetStartLine());
            Assert.Null(head.FindLine(3, 7));
        }
    }
}
