/*
 * Checks InteropAdapter, the object the IDE creates first. GetPath maps a DirectoryType onto an
 * ApplicationInfo folder, and CopyRegistryPath copies a key tree below a root handle. Logger gives
 * one logger instance that writes "file(line): Level: text" entries to its log file.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Solnolia.Common;
using Solnolia.Interop;
using Xunit;

namespace JetInterop.Tests
{
    /// <summary>InteropAdapter, the root object the IDE creates, and the services it hands out.</summary>
    public class InteropAdapterTests
    {
        [Fact]
        public void GetPath_GivesTheInstallationFolders()
        {
            var adapter = new InteropAdapter();
            Assert.Equal(ApplicationInfo.InstallationDir.FullName, adapter.GetPath(DirectoryType.Installation));
            Assert.Equal(ApplicationInfo.LibDir.FullName, adapter.GetPath(DirectoryType.Lib));
            Assert.Equal(ApplicationInfo.TemplatesDir.FullName, adapter.GetPath(DirectoryType.Templates));
            // A DirectoryType value with no mapping falls back to the installation folder.
            Assert.Equal(ApplicationInfo.InstallationDir.FullName, adapter.GetPath((DirectoryType)99));
            Assert.DoesNotContain("Microsoft Windows ", adapter.GetWinVersion());
            // Reading Logger twice returns the same instance.
            Assert.Same(adapter.Logger, adapter.Logger);
        }

        [Fact]
        public void CopyRegistryPath_CopiesValuesAndSubKeys()
        {
            // A fresh GUID keeps each run in its own key; the whole tree is deleted at the end.
            string root = @"Software\JetInteropTests\" + Guid.NewGuid().ToString("N");
            using (var source = Registry.CurrentUser.CreateSubKey(root + @"\src"))
            {
                source.SetValue("Name", "x");
                using (var sub = source.CreateSubKey("sub"))
                    sub.SetValue("Count", 3, RegistryValueKind.DWord);
            }
            // The value is larger than int.MaxValue, so it is cast unchecked. The keys were
            // created under Registry.CurrentUser, and this root handle must reach them.
            var hkcu = new IntPtr(unchecked((int)0x80000001));
            var adapter = new InteropAdapter();

            Assert.True(adapter.CopyRegistryPath(hkcu, root + @"\src", root + @"\dst"));
            using (var dest = Registry.CurrentUser.OpenSubKey(root + @"\dst"))
            {
                Assert.Equal("x", dest.GetValue("Name"));
                // The DWORD in the subkey reads back as the int 3, which shows that subkeys are
                // copied along with values.
                Assert.Equal(3, dest.OpenSubKey("sub").GetValue("Count"));
            }
            // A source key that does not exist gives false.
            Assert.False(adapter.CopyRegistryPath(hkcu, root + @"\missing", root + @"\dst2"));
            Registry.CurrentUser.DeleteSubKeyTree(root);
        }

        [Fact]
        public void Logger_WritesLevelFileAndLineToTheLog()
        {
            var logger = new InteropAdapter().Logger;
            logger.Init();
            logger.WriteWarning("main.cpp", 42, "low memory");
            // The log is opened with FileShare.ReadWrite so it can be read while the logger may
            // still hold it open for writing.
            using (var reader = new StreamReader(new FileStream(Solnolia.Interop.Logging.Logger.LogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("main.cpp(42): Warning: low memory", reader.ReadToEnd());
        }
    }
}
