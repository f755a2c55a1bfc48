/*
 * Tests the library manager against packages built on the fly. MakePackage zips given entries into
 * ExampleLib.libpackage, and NewClient points a LibraryManagerClient at a temp root and an install
 * folder. The tests then install, look up and check libraries. Two further tests show that
 * ProjectContext rereads a .wsp file written after its first read. One shows that a second
 * InitLibraryManager does not double the host callbacks.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Solnolia.Common;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Services;
using Xunit;

namespace JetCommon.Tests
{
    /// <summary>The Library Manager installs a library package and finds a required library.</summary>
    public class LibraryManagerTests
    {
        /// <summary>
        /// A minimal descriptor naming ExampleLib with a four-part version; one test swaps the
        /// version for a two-part one.
        /// </summary>
        private const string LibDesc = "<?xml version=\"1.0\" encoding=\"utf-8\"?><LibraryDescriptor version=\"1\"><Name>ExampleLib</Name><Version>1.0.0.0</Version></LibraryDescriptor>";

        /// <summary>
        /// Entry names are stored unchanged, including ones that climb with ../, and the package
        /// path is returned.
        /// </summary>
        internal static string MakePackage(string dir, params (string name, string text)[] entries)
        {
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, "ExampleLib.libpackage");
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
                foreach (var (name, text) in entries)
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open()))
                        w.Write(text);
            return file;
        }

        private static LibraryManagerClient NewClient(string root)
        {
            ServiceInitializer.CreateServices();
            Directory.CreateDirectory(ApplicationInfo.LibDir.FullName); // the installation's own packages (none here)
            var client = new LibraryManagerClient();
            // The package sits under root/lib, which is where InstallAllLibraries finds it given
            // this application path.
            client.AddParameter("ApplicationPath", root);
            // Installed libraries go to root/installed, which is created here so it exists before
            // any install.
            client.AddParameter(LibraryManagerClient.PARAM_LIB_PACKAGES_DIR, Path.Combine(root, "installed"));
            Directory.CreateDirectory(Path.Combine(root, "installed"));
            return client;
        }

        [Fact]
        public void InstallAllLibraries_ThenRequiredLibIsFoundAndCompatible()
        {
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            MakePackage(Path.Combine(root, "lib"), ("ExampleLib.libdesc", LibDesc), ("ExampleLib/ExampleLib.stxp", "// lib"));
            var client = NewClient(root);

            client.InstallAllLibraries();

            // The package's folder entry is extracted under the install folder, while the
            // descriptor lands beside it.
            Assert.True(File.Exists(Path.Combine(root, "installed", "ExampleLib", "ExampleLib.stxp")));
            // The controller is passed as a C-prefixed type ID, and the found descriptor's path
            // comes back through the out parameter.
            Assert.True(client.CheckRequiredLib("ExampleLib", "C24", false, out var libDescFile));
            Assert.Equal(Path.Combine(root, "installed", "ExampleLib.libdesc"), libDescFile);
            Assert.True(client.CheckLibControllerCompatibility(libDescFile, 24, out var libName, out var ctrlName));
            Assert.Equal("JC-340", ctrlName);
            // An unknown library gives false and an empty path, not null.
            Assert.False(client.CheckRequiredLib("OtherLib", "C24", false, out var missing));
            Assert.Equal(string.Empty, missing);
        }

        public class Sink : ILibraryManagerCallback
        {
            /// <summary>
            /// Records each forwarded descriptor name in call order.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public void UseLibraryPackage(string strLibDescFileName) => Calls.Add(strLibDescFileName);
        }

        [Fact]
        public void InitLibraryManager_TwiceStillCallsTheHostOnce()
        {
            var client = new LibraryManagerClient();
            var sink = new Sink();
            var unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(sink);
            client.InitLibraryManager(unknown);
            // The same IUnknown is registered twice; the single recorded call shows the host is
            // not called once per init.
            client.InitLibraryManager(unknown);

            client.UseLibraryPackage("lib.libdesc");

            Assert.Equal(new[] { "lib.libdesc" }, sink.Calls);
        }

        [Fact]
        public void InstallLibrary_EntryOutsideTheInstallFolderIsNotWritten()
        {
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The escaping entry comes first, so installation must go on past it to reach the
            // descriptor.
            var package = MakePackage(Path.Combine(root, "lib"), ("../escaped.txt", "x"), ("ExampleLib.libdesc", LibDesc));
            var client = NewClient(root);
            var libDescFiles = new List<string>();

            // The install still reports success and lists only the descriptor it wrote.
            Assert.True(client.InstallLibrary(package, Path.Combine(root, "installed"), ref libDescFiles));

            // root is the parent of the install folder, where ../escaped.txt would resolve.
            Assert.False(File.Exists(Path.Combine(root, "escaped.txt")));
            Assert.Equal(new[] { Path.Combine(root, "installed", "ExampleLib.libdesc") }, libDescFiles);
        }

        [Fact]
        public void ProjectContext_LoadsTheLibrariesOfAWspFileSavedAfterTheFirstRead()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            var libDesc = Path.Combine(dir.FullName, "ExampleLib.libdesc");
            File.WriteAllText(libDesc, LibDesc);
            var config = new Moq.Mock<Solnolia.Common.DataTypes.IHardwareConfiguration>();
            config.Setup(c => c.Name).Returns("Config1");
            var context = new Solnolia.Common.DataTypes.ProjectContext(Solnolia.Common.DataTypes.ProjectType.STX, "Machine", dir, config.Object);
            // No Machine.wsp exists yet, so the first read yields no libraries.
            Assert.Empty(context.Libraries);

            // The Library group lists descriptor paths as File names; writing it after the first
            // read checks that Libraries is not cached.
            File.WriteAllText(Path.Combine(dir.FullName, "Machine.wsp"),
                $"<Workspace><File IsGroup=\"1\"><Name>Library</Name><Files><File><Name>{libDesc}</Name></File></Files></File></Workspace>");

            Assert.Equal("ExampleLib", Assert.Single(context.Libraries).Name);
        }

        [Fact]
        public void InstallAllLibraries_LibraryWithATwoPartVersionIsFound()
        {
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            MakePackage(Path.Combine(root, "lib"), ("ExampleLib.libdesc", LibDesc.Replace("1.0.0.0", "1.2")), ("ExampleLib/ExampleLib.stxp", "// lib"));
            var client = NewClient(root);

            client.InstallAllLibraries();

            Assert.True(client.CheckRequiredLib("ExampleLib", "C24", false, out var libDescFile));
            Assert.Equal(Path.Combine(root, "installed", "ExampleLib.libdesc"), libDescFile);
        }

        [Fact]
        public void ProjectContext_ReadsTheMainProgramOfAWspFileSavedAfterTheFirstRead()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            var config = new Moq.Mock<Solnolia.Common.Hardware.IHardwareConfiguration>();
            config.Setup(c => c.Name).Returns("Config1");
            // This ProjectContext comes from the Workspace namespace, unlike the one above from
            // DataTypes.
            var context = new Solnolia.Common.Workspace.ProjectContext(Solnolia.Common.Workspace.ProjectType.STX, "Machine", dir, config.Object);
            Assert.Equal(string.Empty, context.GetMainProgram());

            File.WriteAllText(Path.Combine(dir.FullName, "Machine.wsp"),
                "<Workspace><General><MainProgramFile>src/Main.stxp</MainProgramFile></General></Workspace>");

            // The main program is the file name without folder or extension: src/Main.stxp gives
            // Main.
            Assert.Equal("Main", context.GetMainProgram());
        }
    }
}
