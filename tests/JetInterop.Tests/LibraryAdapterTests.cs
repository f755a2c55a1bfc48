/*
 * Builds a library package with LibraryAdapter.CreateLibrary, then proves it works by installing
 * it with LibraryManager into a fresh folder and reading back the single installed descriptor. The
 * package is written to ApplicationInfo.LibDir as Name_Version.libpackage. The refusal test checks
 * that no such file appears.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solnolia.Common;
using Solnolia.Common.LibraryManager;
using Solnolia.Interop.Library;
using Xunit;

namespace JetInterop.Tests
{
    public class LibraryAdapterTests
    {
        /// <summary>
        /// Each call makes a new folder with a random name, so the tests share no files.
        /// </summary>
        private static string NewDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        [Fact]
        public void CreateLibrary_WritesAPackageTheLibraryManagerInstalls()
        {
            string project = NewDir(), installed = NewDir();
            Directory.CreateDirectory(Path.Combine(project, "Include"));
            File.WriteAllText(Path.Combine(project, "TestLib.stxp"), "Function TestLib_Add(a: int, b: int): int;");
            File.WriteAllText(Path.Combine(project, "Include", "Consts.stxp"), "Const Max = 1; End_Const;");

            Assert.True(new LibraryAdapter().CreateLibrary(project, "TestLib", "2.1.0.0", true, "motion", "test library",
                "TestLib.stxp|Missing.stxp", "TestLibFolder", "C24,1.0.0.0", "Include", false, true, ""));

            string package = Path.Combine(ApplicationInfo.LibDir.FullName, "TestLib_2.1.0.0.libpackage");
            var libDescFiles = new List<string>();
            Assert.True(new LibraryManager().InstallLibrary(package, installed, ref libDescFiles));
            var desc = LibraryManager.GetInstalledLibraries(installed).Single();
            Assert.Equal(("TestLib", "2.1.0.0", true, "motion"), (desc.Name, desc.Version, desc.BetaStatus, desc.ExclusiveGroup));
            // Include paths are joined with '/' under the library folder name.
            Assert.Equal("TestLibFolder/TestLib.stxp", desc.IncludeFiles.Single().FileName);   // the named file that is not there is not listed
            Assert.Equal("C24", desc.Controllers.Single().ID);
            // The Include folder and its files end up inside the installed library folder.
            Assert.True(File.Exists(Path.Combine(installed, "TestLibFolder", "Include", "Consts.stxp")));
        }

        [Fact]
        public void CreateLibrary_RefusesAMissingProjectFolderAndEncryption()
        {
            var adapter = new LibraryAdapter();
            Assert.False(adapter.CreateLibrary(Path.Combine(NewDir(), "missing"), "NoLib", "1.0.0.0", false, "", "", "", "", "", "", false, true, ""));
            // Asking for encryption with a password makes CreateLibrary return false.
            Assert.False(adapter.CreateLibrary(NewDir(), "SecretLib", "1.0.0.0", false, "", "", "", "", "", "", true, true, "pw"));
            Assert.False(File.Exists(Path.Combine(ApplicationInfo.LibDir.FullName, "NoLib_1.0.0.0.libpackage")));
            Assert.False(File.Exists(Path.Combine(ApplicationInfo.LibDir.FullName, "SecretLib_1.0.0.0.libpackage")));
        }
    }
}
