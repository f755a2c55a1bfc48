/*
 * Exercises the interop adapters one at a time through their public calls and checks the values
 * they return and the files they write. Most tests write a small XML or text file to a temporary
 * path, run one adapter over it and read the result back with XDocument or File. Both DA-file
 * tests first pass a symbol file to NotificationsAdapter, calling NotifyInitInstance and then
 * NotifySymbolsChanged. Only after that does DaFilesAdapter.ResolveRegisters run, so it can name
 * dump entries from those symbols by register address. The snippet test rewrites the snippet file
 * between two NotifyReloadSnippets calls to show that each reload reads the file again.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Solnolia.Interop.DaFiles;
using Solnolia.Interop.MayDay;
using Solnolia.Interop.Notifications;
using Solnolia.Interop.ProjectSettings;
using Solnolia.Interop.RegEx;
using Xunit;

namespace JetInterop.Tests
{
    /// <summary>The adapters the IDE calls: regular expressions, project settings, DA files, licensing.</summary>
    public class AdapterTests
    {
        [Fact]
        public void RegExHelper_ChecksMatchesAndReplaces()
        {
            var helper = new RegExHelper();
            // A valid pattern gives true and an empty error text, while "axis(" leaves a group
            // unclosed and gives false with a message.
            Assert.True(helper.CheckExpression(@"axis\d+", out string error));
            Assert.Equal("", error);
            Assert.False(helper.CheckExpression("axis(", out error));
            Assert.NotEmpty(error);

            // Each match is reported as "start|length@". In "Axis1 := axis2;" the match "axis2"
            // starts at index 9. With the last argument true, "Axis1" at index 0 also matches
            // despite its capital A, so the result gets two entries instead of one.
            Assert.Equal("0|5@9|5@", helper.MatchExpression(@"axis\d", "Axis1 := axis2;", true));
            Assert.Equal("9|5@", helper.MatchExpression(@"axis\d", "Axis1 := axis2;", false));
            // The $1 in the replacement takes the captured digit, so "Axis1" becomes "drive1". The
            // returned string still gives the match position and length in the original line.
            Assert.Equal("0|5@", helper.MatchReplaceExpression(@"axis(\d)", "drive$1", "Axis1 := 0;", out string newLine, true));
            Assert.Equal("drive1 := 0;", newLine);
        }

        [Fact]
        public void ProjectSettings_SetAndReadBackThroughTheCurrentConfiguration()
        {
            var settings = new ProjectSettingsAdapter();
            // Clearing first means the reads below see only the settings this test sets.
            settings.ClearProjectSettings();
            // SetCurrentConfig selects the project and configuration that every following set and
            // get call works on.
            settings.SetCurrentConfig("Machine", "Debug");
            settings.SetProjectInfo("Machine", "1.2", "comment", "/prj", true, false, "/lib");
            settings.SetOutputDirectory("out");
            settings.ClearIncludedFiles();
            settings.AddIncludedFile("a.stxp", true);
            settings.AddIncludedFile("b.stxp", false);

            // The second out value is discarded; version, comment and the first flag passed as
            // true come back unchanged.
            settings.GetProjectInfo("Machine", out string version, out string comment, out _, out bool utf8, out _);
            Assert.Equal(("1.2", "comment", true), (version, comment, utf8));
            Assert.Equal("out", settings.GetOutputDirectory());
            // Included files are indexed from zero in the order they were added, so index 1 is
            // b.stxp with its false flag. Index 2 is past the end and returns false.
            Assert.True(settings.GetIncludedFile(1, out string file, out bool include));
            Assert.Equal(("b.stxp", false), (file, include));
            Assert.False(settings.GetIncludedFile(2, out _, out _));

            // another configuration of the project has its own settings
            settings.SetCurrentConfig("Machine", "Release");
            // Release never had an output directory or included files set, so it shows neither of
            // Debug's values.
            Assert.NotEqual("out", settings.GetOutputDirectory());
            Assert.False(settings.GetIncludedFile(0, out _, out _));
        }

        [Fact]
        public void DaFiles_ResolveRegistersNamesTheDumpFromTheCurrentSymbols()
        {
            string csy = Path.GetTempFileName(), da = Path.GetTempFileName();
            // The symbol file binds nSpeed to register 1000 and nPosition to register 1001.
            File.WriteAllBytes(csy, TestFiles.RegisterSymbols(("nSpeed", 1000), ("nPosition", 1001)));
            // The dump holds three unnamed INT entries at addresses 1000, 1001 and 2000; no symbol
            // is given for 2000.
            File.WriteAllText(da, "<JetSymSTX-DataDump Version=\"2.0\"><Project Name=\"M\"><Vars>" +
                "<Var Name=\"\" Type=\"INT\" Addr=\"1000\" Val=\"1\" /><Var Name=\"\" Type=\"INT\" Addr=\"1001\" Val=\"2\" />" +
                "<Var Name=\"\" Type=\"INT\" Addr=\"2000\" Val=\"3\" /></Vars></Project></JetSymSTX-DataDump>");
            var notifications = new NotificationsAdapter();
            notifications.NotifyInitInstance(IntPtr.Zero);
            // The symbols must be announced before ResolveRegisters runs, because the resolve
            // names entries from them.
            notifications.NotifySymbolsChanged("M", "Default", true, csy);

            var adapter = new DaFilesAdapter();
            Assert.True(adapter.ResolveRegisters(da));

            // written back where the next resolve reads it: Project/Vars/Var
            var names = XDocument.Load(da).Root.Element("Project").Element("Vars").Elements("Var").Select(v => (string)v.Attribute("Name")).ToArray();
            // Addresses 1000 and 1001 get their symbol names, and 2000 keeps its empty name.
            Assert.Equal(new[] { "nSpeed", "nPosition", "" }, names);
            // A file that does not exist gives false instead of an exception.
            Assert.False(adapter.ResolveRegisters(da + ".missing"));
            // The space in the name must survive encoding and decoding unchanged.
            Assert.Equal("Axis 1", adapter.DecodeXmlName(adapter.EncodeXmlName("Axis 1")));
        }

        [Fact]
        public void Licensing_TheLicenceServerStandInRefuses()
        {
            var licensing = new LicensingAdapter();
            // Init reports false, every licence query reports false and the expiry text is empty.
            Assert.False(licensing.Init());
            Assert.False(licensing.IsLicenseValid());
            Assert.False(licensing.IsDeveloperEdition());
            Assert.False(licensing.IsServiceOnly());
            Assert.Equal("", licensing.GetLicenseExpiringString());
        }

        [Fact]
        public void DaFiles_ResolveRegistersWritesBackAVarWithoutValue()
        {
            string csy = Path.GetTempFileName(), da = Path.GetTempFileName();
            File.WriteAllBytes(csy, TestFiles.RegisterSymbols(("nSpeed", 1000)));
            // The first entry has no Val attribute, and the second, at 1001, has no matching
            // symbol.
            File.WriteAllText(da, "<JetSymSTX-DataDump Version=\"2.0\"><Project Name=\"M\"><Vars>" +
                "<Var Name=\"\" Type=\"INT\" Addr=\"1000\" /><Var Name=\"\" Type=\"INT\" Addr=\"1001\" Val=\"2\" /></Vars></Project></JetSymSTX-DataDump>");
            var notifications = new NotificationsAdapter();
            notifications.NotifyInitInstance(IntPtr.Zero);
            notifications.NotifySymbolsChanged("M", "Default", true, csy);

            Assert.True(new DaFilesAdapter().ResolveRegisters(da));

            var vars = XDocument.Load(da).Root.Element("Project").Element("Vars").Elements("Var").ToArray();
            Assert.Equal(new[] { "nSpeed", "" }, vars.Select(v => (string)v.Attribute("Name")));
            // Writing the file back does not add a Val to the entry that had none, and it keeps
            // "2" on the unresolved entry.
            Assert.Equal(new[] { null, "2" }, vars.Select(v => (string)v.Attribute("Val")));
        }
    }
}

namespace JetInterop.Tests
{
    public class InstallMissingLibraryTests
    {
        [Fact]
        public void ShowInstallMissingLibraryDialog_UsesANewerInstalledVersionElseInstalls()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The folder holds one descriptor, for Lib at version 1.2.0.0.
            File.WriteAllText(Path.Combine(dir, "Lib.libdesc"), "<LibraryDescriptor version=\"1\"><Name>Lib</Name><Version>1.2.0.0</Version></LibraryDescriptor>");
            var adapter = new Solnolia.Interop.Dialogs.InstallMissingLibraryAdapter();

            Assert.True(adapter.ShowInstallMissingLibraryDialog(0, true, dir, "M", "Lib v1.1.0.0", out bool install, out bool useLatest, out string lib));
            Assert.Equal((false, true, "Lib v1.2.0.0"), (install, useLatest, lib));

            Assert.True(adapter.ShowInstallMissingLibraryDialog(0, true, dir, "M", "Lib v1.3.0.0", out install, out useLatest, out lib));
            Assert.Equal((true, false, "Lib v1.3.0.0"), (install, useLatest, lib));
        }
    }
}

namespace JetInterop.Tests
{
    public class HardwareAdapterTests
    {
        [Fact]
        public void HardwareAdapter_ChecksFileNamesAndGivesTheSector()
        {
            var hardware = new Solnolia.Interop.Hardware.HardwareAdapter();
            Assert.True(hardware.IsValidFileSystemFileName(24, "axis_1.cfg"));
            // A '*' in the name and an empty name are both rejected for the same controller type.
            Assert.False(hardware.IsValidFileSystemFileName(24, "axis*1.cfg"));
            Assert.False(hardware.IsValidFileSystemFileName(24, ""));

            // Starting at -1 makes it visible whether the call wrote the sector.
            int sector = -1;
            hardware.GetBusinessSectorByControllerType(28, ref sector);
            Assert.Equal((int)Solnolia.Common.Hardware.Sector.Mobile, sector);
            // an unknown controller type leaves the sector as it was
            hardware.GetBusinessSectorByControllerType(999, ref sector);
            Assert.Equal((int)Solnolia.Common.Hardware.Sector.Mobile, sector);
        }
    }
}

namespace JetInterop.Tests
{
    public class DeclarationFilesTests
    {
        [Fact]
        public void SaveStxdAsStxp_WritesTheDeclarationsAsStxCode()
        {
            string stxd = Path.GetTempFileName(), stxp = Path.GetTempFileName();
            // The declarations file holds one numeric symbol, nSpeed, with value 1000.
            File.WriteAllText(stxd, "<Declarations><Rows><Symbol><Name>nSpeed</Name><Value>1000</Value><Type>numeric</Type></Symbol></Rows></Declarations>");
            var adapter = new Solnolia.Interop.DeclarationFiles.DeclarationFilesAdapter();

            Assert.True(adapter.SaveStxdAsStxp(stxd, stxp));
            // The symbol is written out as an assignment statement.
            Assert.Contains("nSpeed = 1000;", File.ReadAllText(stxp));
            Assert.False(adapter.SaveStxdAsStxp(stxd + ".missing", stxp));
        }
    }
}

namespace JetInterop.Tests
{
    public class FindReplaceTests
    {
        [Fact]
        public void FindReplace_OnAClosedLiveViewDocument_FindsRenamesAndReplaces()
        {
            string file = Path.GetTempFileName();
            // "axis" occurs in row 1's name and comment and in row 2's name; counter does not
            // contain it.
            File.WriteAllText(file, "<WinSym-SetupFile><Rows><Row><Name>axis</Name><Comment>of axis</Comment></Row><Row><Name>axis.pos</Name></Row>"
                + "<Row><Name>counter</Name></Row></Rows></WinSym-SetupFile>");
            var adapter = new Solnolia.Interop.FindReplace.FindReplaceAdapter();

            // Each hit reads "row<°1>offset<°2>text", with rows counted from 1. In "of axis", for
            // example, the match starts at offset 3.
            Assert.Equal(3, adapter.FindAll(file, 0, "AXIS", false, false, false, out string[] lines));
            Assert.Equal(new[] { "1<°1>0<°2>axis", "1<°1>3<°2>of axis", "2<°1>0<°2>axis.pos" }, lines);
            // With the first flag set, the uppercase search no longer matches the lowercase text.
            Assert.Equal(0, adapter.FindAll(file, 0, "AXIS", true, false, false, out lines));

            // check only: the rows are named, the file stays as it is
            Assert.Equal(2, adapter.RenameIdentifier(file, "axis", "drive", true, true, out lines));
            // The check-only rename left the file untouched, so "drive" is not found.
            Assert.Equal(0, adapter.FindAll(file, 0, "drive", false, false, false, out _));

            // the replacement holds the search text: each place is replaced once and the document saved
            var replace = System.Threading.Tasks.Task.Run(() => adapter.ReplaceAll(file, 0, "axis", "axis1", true, false, false, out lines));
            Assert.True(replace.Wait(10000));
            // Three places were replaced: two names and the comment. The names read back as axis1
            // and axis1.pos.
            Assert.Equal(3, replace.Result);
            Assert.Equal(new[] { "axis1", "axis1.pos", "counter" },
                XDocument.Load(file).Root.Element("Rows").Elements("Row").Select(r => (string)r.Element("Name")).ToArray());
        }
    }
}

namespace JetInterop.Tests
{
    public class ReloadSnippetsTests
    {
        [Fact]
        public void NotifyReloadSnippets_ReadsTheSnippetFileAnew()
        {
            // The snippet file lives in a Snippets folder under the templates folder, which is
            // created if missing.
            var dir = Directory.CreateDirectory(Path.Combine(Solnolia.Common.ApplicationInfo.TemplatesDir.FullName, "Snippets")).FullName;
            void Write(string name) => File.WriteAllText(Path.Combine(dir, "WSSnippets.xml"),
                $"<WSSnippets><WSSnippet><Intellisense>{name}</Intellisense><InsertBlock>For i := 1 To 10 Do</InsertBlock></WSSnippet></WSSnippets>");
            var notifications = new NotificationsAdapter();

            Write("loop1");
            notifications.NotifyReloadSnippets();
            // Each snippet appears as "Intellisense|InsertBlock" in the language info.
            Assert.Contains("loop1|For i := 1 To 10 Do", Solnolia.Common.Languages.STX.LanguageStx.GetLanguageInfo().Snippets);
            Write("loop2");
            notifications.NotifyReloadSnippets();
            // The second reload picks up the rewritten name, so the snippets are not cached from
            // the first read.
            Assert.Contains("loop2|For i := 1 To 10 Do", Solnolia.Common.Languages.STX.LanguageStx.GetLanguageInfo().Snippets);
        }
    }
}
