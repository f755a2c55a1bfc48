/*
 * Runs the GetProductVersion and ChangeLanguageFiles programs as separate mono processes and
 * checks what they write to disk and to standard output. Run finds a program's file through
 * Assembly.Load, so each program must be loadable by name from the test's references. It returns
 * all standard output once the process has exited. NewFolder gives each test an empty temporary
 * folder to use as the install, Windows or build directory.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace Basics.Tests
{
    /// <summary>GetProductVersion and ChangeLanguageFiles, each run as its program under Mono.</summary>
    public class ProgramTests
    {
        static string Run(string assemblyName, string workDir, string windir, params string[] args)
        {
            var exe = Assembly.Load(assemblyName).Location;
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true,
                WorkingDirectory = workDir ?? Path.GetTempPath()
            };
            // Without a windir argument the variable is inherited from the test process; the
            // rejection test relies on it being unset there.
            if (windir != null)
                info.EnvironmentVariables["windir"] = windir;
            using (var process = Process.Start(info))
            {
                // With standard input closed, any read by the program ends at once instead of
                // waiting for the console.
                process.StandardInput.Close();
                // Reading all output before WaitForExit keeps a full output pipe from blocking the
                // child while the test waits on it.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        static string NewFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void GetProductVersion_WritesVersionOfTheExe()
        {
            var buildDir = NewFolder();
            var exe = typeof(ProgramTests).Assembly.Location;
            // Arguments are the output folder, then the file whose version is written into
            // IS.verinfo in that folder.
            Run("GetProductVersion", null, null, buildDir, exe);
            Assert.Equal("4.5.6-test", File.ReadAllText(Path.Combine(buildDir, "IS.verinfo")));

            var missing = Path.Combine(buildDir, "missing");
            // If the output folder does not exist, the program must not create it.
            Run("GetProductVersion", null, null, missing, exe);
            Assert.False(Directory.Exists(missing));
        }

        // The German files the tool renames, relative to the install folder, and in the Windows system folder.
        static readonly string[] InstallFiles = { "JetSymDEU.dll", "STCompilerDEU.dll", "De/JetCommon.resources.dll", "De/ZenriLix.resources.dll" };
        static readonly string[] SystemFiles = { "Jet32Ex2DEU.dll", "JetVcomDEU.dll" };

        [Fact]
        public void ChangeLanguageFiles_SwitchesToEnglishAndBack()
        {
            var install = NewFolder();
            var windows = NewFolder();
            Directory.CreateDirectory(Path.Combine(install, "De"));
            Directory.CreateDirectory(Path.Combine(windows, "system32"));
            foreach (var f in InstallFiles) File.WriteAllText(Path.Combine(install, f), f);
            foreach (var f in SystemFiles) File.WriteAllText(Path.Combine(windows, "system32", f), f);

            var output = Run("ChangeLanguageFiles", install, windows, "English");
            Assert.Contains("done...", output);
            // Switching to English renames each German file by appending "_", both in the install
            // folder and in the Windows system32 folder, so the plain name is gone afterwards.
            foreach (var f in InstallFiles) Assert.True(File.Exists(Path.Combine(install, f + "_")), f);
            foreach (var f in SystemFiles) Assert.True(File.Exists(Path.Combine(windows, "system32", f + "_")), f);
            Assert.False(File.Exists(Path.Combine(install, "STCompilerDEU.dll")));

            Assert.Contains("already English", Run("ChangeLanguageFiles", install, windows, "English"));

            Run("ChangeLanguageFiles", install, windows, "German");
            // Switching back to German restores the original names, and each file's text, which is
            // its own relative name, shows the content came through unchanged.
            foreach (var f in InstallFiles) Assert.Equal(f, File.ReadAllText(Path.Combine(install, f)));
            foreach (var f in SystemFiles) Assert.True(File.Exists(Path.Combine(windows, "system32", f)), f);
        }

        [Fact]
        public void ChangeLanguageFiles_RejectsOtherArguments()
        {
            // The language argument is case-sensitive, so lowercase "english" gets the usage text.
            Assert.Contains("Usage: ChangeLanguageFiles", Run("ChangeLanguageFiles", null, null, "english"));
            Assert.Contains("'windir' is not set", Run("ChangeLanguageFiles", NewFolder(), null, "English"));
        }
    }
}
