/*
 * Runs VersionCheckerAdapter over workspace (.wsw), project (.wsp) and hardware files that it
 * writes to a fresh temporary folder, comparing them with the installed version 6.1.1. Project
 * writes a project file, with a ProductVersion attribute only when one is given, and optionally a
 * hardware file next to it. Workspace writes a workspace with a given FileVersion that lists
 * project paths relative to itself. CheckVersion returns true only when everything matches and
 * otherwise gives one record per project, in workspace order.
 */
using System.IO;
using Solnolia.Interop.VersionChecker;
using Xunit;

namespace JetInterop.Tests
{
    /// <summary>The version checker on workspaces, projects and hardware files (installed version 6.1.1).</summary>
    public class VersionCheckerTests
    {
        private static string Dir()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Project(string dir, string name, string productVersion, string hardwareVersion = null)
        {
            string path = Path.Combine(dir, name + ".wsp");
            // Leaving the version out makes the checker fall back to the hardware file.
            File.WriteAllText(path, productVersion == null ? "<WinSym-ProjectFile />" : $"<WinSym-ProjectFile ProductVersion=\"{productVersion}\" />");
            if (hardwareVersion != null)
                File.WriteAllText(Path.ChangeExtension(path, ".hardware"), $"<HardwareTreeEx><ProductVersion>{hardwareVersion}</ProductVersion></HardwareTreeEx>");
            return path;
        }

        private static string Workspace(string dir, int fileVersion, params string[] projects)
        {
            string path = Path.Combine(dir, "Machine.wsw");
            // Each given path becomes the Location of one Project element.
            string locations = string.Concat(System.Array.ConvertAll(projects, p => $"<Project><Location>{p}</Location></Project>"));
            File.WriteAllText(path, $"<WinSym-WorkspaceFile FileVersion=\"{fileVersion}\"><Projects>{locations}</Projects></WinSym-WorkspaceFile>");
            return path;
        }

        [Fact]
        public void ShowCheckVersionDlg_ReportsOlderAndNewerProjectsOfAWorkspace()
        {
            string dir = Dir();
            Project(dir, "Older", "6.0.4.1200");
            Project(dir, "Newer", "6.2.0.100");
            string wsw = Workspace(dir, 3, "Older.wsp", "Newer.wsp");
            var checker = new VersionCheckerAdapter();

            // The expected file version 3 matches the workspace, but the project versions differ,
            // so both out flags come back true.
            Assert.True(checker.ShowCheckVersionDlg(wsw, out bool confirmed, out bool different, 3, true));
            Assert.True(confirmed);
            Assert.True(different);

            // Only three parts of a version are kept: 6.0.4.1200 becomes 6.0.4, which is older
            // than 6.1.1. 6.2.0 is newer and has a changed minor part.
            Assert.False(checker.CheckVersion(wsw, out var records));
            Assert.Collection(records,
                r => Assert.Equal(("Older", "6.0.4", true, false), (r.Name, r.VersionDetermined, r.Older, r.MinorChanged)),
                r => Assert.Equal(("Newer", "6.2.0", false, true), (r.Name, r.VersionDetermined, r.Older, r.MinorChanged)));
        }

        [Fact]
        public void ShowCheckVersionDlg_ReportsAProjectOfTheLastMajorVersionInAnOlderWorkspace()
        {
            string dir = Dir();
            Project(dir, "Old5", "5.9.2.300");
            Project(dir, "Newer", "6.2.0.100");
            var checker = new VersionCheckerAdapter();

            // the workspace's file version and the project versions differ: every report text is filled in
            Assert.True(checker.ShowCheckVersionDlg(Workspace(dir, 3, "Old5.wsp", "Newer.wsp"), out bool confirmed, out bool different, 4, true));
            Assert.True(confirmed && different);
        }

        [Fact]
        public void CheckVersion_ProjectWithoutVersionUsesItsHardwareFile()
        {
            string dir = Dir();
            var checker = new VersionCheckerAdapter();
            // 6.1.1.11993 matches the installed 6.1.1 in its first three parts, so the check
            // passes.
            Assert.True(checker.CheckVersion(Project(dir, "Same", null, "6.1.1.11993"), out _));
            // Major version 5 is below 6, so the record is both MajorChanged and Older.
            Assert.False(checker.CheckVersion(Project(dir, "Old", null, "5.3.0.1"), out var records));
            Assert.True(records[0].MajorChanged && records[0].Older);
            // a missing project counts as matching, a file that is no project or workspace does not
            Assert.True(checker.CheckVersion(Path.Combine(dir, "Missing.wsp"), out _));
            Assert.False(checker.CheckVersion(Path.Combine(dir, "notes.txt"), out _));
        }

        [Fact]
        public void CheckWorkspaceFileVersion_TellsOlderFromNewer()
        {
            string dir = Dir();
            var checker = new VersionCheckerAdapter();
            string wsw = Workspace(dir, 3);

            Assert.True(checker.CheckWorkspaceFileVersion(wsw, 3, out int version, out _));
            Assert.Equal(3, version);
            // The expected version 4 is above the file's 3, so the file counts as older and the
            // check fails.
            Assert.False(checker.CheckWorkspaceFileVersion(wsw, 4, out _, out bool older));
            Assert.True(older);
            // The expected version 2 is below the file's 3, so the check fails but the file is not
            // older.
            Assert.False(checker.CheckWorkspaceFileVersion(wsw, 2, out _, out older));
            Assert.False(older);
            // not a workspace: nothing to compare
            Assert.True(checker.CheckWorkspaceFileVersion(Project(dir, "P", "6.1.1.1"), 3, out version, out _));
            // For a file that is not a workspace, the version comes back as -1.
            Assert.Equal(-1, version);
        }
    }
}
