/*
 * Switches an installed application between German and English by renaming its German DLLs:
 * appending an underscore hides them for English, and removing it restores them for German. Main
 * checks the single argument, requires administrator rights when an identity is available, refuses
 * while a process named "jetsym" runs, and needs windir to be set. CheckLanguageVersion reads the
 * current state from the starting working directory, so the program must be started in the
 * installation folder. Main then moves the current directory to the De subfolder and then to a
 * Windows system folder, and RenameFile resolves its names against whatever directory is current,
 * so each rename depends on the directory set just before it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

namespace ChangeLanguageFiles
{
    class Program
    {
        /// <summary>
        /// Only these two states exist; any mix of present and hidden files is reported as one of
        /// them by CheckLanguageVersion.
        /// </summary>
        private enum LanguageVersion { German, English };

        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: ChangeLanguageFiles [English|German]");
                Pause();
                return;
            }

            // The ordinal comparison is case-sensitive, so "english" or "GERMAN" fails both tests
            // and gets the usage message.
            bool isEnglish = string.CompareOrdinal(args[0], "English") == 0;
            bool isGerman = string.CompareOrdinal(args[0], "German") == 0;
            if (!isEnglish && !isGerman)
            {
                Console.WriteLine("Usage: ChangeLanguageFiles [English|German]");
                Pause();
                return;
            }

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            // When no identity is returned, the administrator check is skipped and the renames are
            // attempted anyway. Rights are needed mainly for the renames in the Windows system
            // folder.
            if (identity != null)
            {
                Console.WriteLine("Windows Identity: {0}", identity.Name);
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                bool isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
                if (!isAdmin)
                {
                    Console.WriteLine("The Process does not have Administrator rights, the language files can't be renamed.");
                    Pause();
                    return;
                }
            }

            // Captured before any SetCurrentDirectory call, so the De path below is built from the
            // starting folder.
            string currentDiretory = Directory.GetCurrentDirectory();
            if (IsJetSymRunning())
            {
                Console.WriteLine("JetSym is running, close it first before running the script!");
                Pause();
                return;
            }

            // When this variable is missing, the null value never equals "amd64" in the
            // comparisons below, so system32 is chosen.
            string processorArchitecture = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            string windowsPath = Environment.GetEnvironmentVariable("windir");
            if (string.IsNullOrEmpty(windowsPath))
            {
                Console.WriteLine("Environment variable 'windir' is not set. Check your windows installation first.");
                Pause();
                return;
            }

            // Runs while the current directory is still the starting folder, because Main has not
            // changed it yet.
            LanguageVersion languageVersion = CheckLanguageVersion();
            // For example, the argument "German" with both German DLLs present means nothing to
            // do, and the program exits without renaming anything.
            if ((isGerman && (languageVersion == LanguageVersion.German)) ||
                (isEnglish && (languageVersion == LanguageVersion.English)))
            {
                Console.WriteLine("The language version is already {0}.", args[0]);
                Pause();
                return;
            }

            if (isEnglish)
            {
                Console.WriteLine("Changing JetSym language to English"); ;

                // JetSym Folder	
                RenameFile("JetSymDEU.dll", "JetSymDEU.dll_");
                RenameFile("STCompilerDEU.dll", "STCompilerDEU.dll_");

                // From here on, bare file names resolve inside the De subfolder of the starting
                // directory.
                Directory.SetCurrentDirectory(Path.Combine(currentDiretory, @"De"));
                RenameFile("JetCommon.resources.dll", "JetCommon.resources.dll_");
                RenameFile("JetControls.resources.dll", "JetControls.resources.dll_");
                RenameFile("FenvoDor.resources.dll", "FenvoDor.resources.dll_");
                RenameFile("ObreTo.resources.dll", "ObreTo.resources.dll_");
                RenameFile("JetInterop.resources.dll", "JetInterop.resources.dll_");
                RenameFile("ZenriLix.resources.dll", "ZenriLix.resources.dll_");

                // Windows Folder
                if (string.Compare(processorArchitecture, "amd64", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    string syswow64Path = Path.Combine(windowsPath, @"SysWOW64");
                    Directory.SetCurrentDirectory(syswow64Path);
                }
                else
                {
                    string system32Path = Path.Combine(windowsPath, @"system32");
                    Directory.SetCurrentDirectory(system32Path);
                }
                // Windows System Folder: 32 Bit
                RenameFile("Jet32Ex2DEU.dll", "Jet32Ex2DEU.dll_");
                RenameFile("Jet32TransferDEU.dll", "Jet32TransferDEU.dll_");
                RenameFile("Jet32XDEU.dll", "Jet32XDEU.dll_");
                RenameFile("JetCAN32DEU.dll", "JetCAN32DEU.dll_");
                RenameFile("JetCanDeviceScanDEU.dll", "JetCanDeviceScanDEU.dll_");
                RenameFile("JetVcomDEU.dll", "JetVcomDEU.dll_");
            }
            else
            {
                // German
                Console.WriteLine("Changing JetSym language to German"); ;

                // JetSym Folder	
                RenameFile("JetSymDEU.dll_", "JetSymDEU.dll");
                RenameFile("STCompilerDEU.dll_", "STCompilerDEU.dll");

                Directory.SetCurrentDirectory(Path.Combine(currentDiretory, @"De"));
                RenameFile("JetCommon.resources.dll_", "JetCommon.resources.dll");
                RenameFile("JetControls.resources.dll_", "JetControls.resources.dll");
                RenameFile("FenvoDor.resources.dll_", "FenvoDor.resources.dll");
                RenameFile("ObreTo.resources.dll_", "ObreTo.resources.dll");
                RenameFile("JetInterop.resources.dll_", "JetInterop.resources.dll");
                RenameFile("ZenriLix.resources.dll_", "ZenriLix.resources.dll");

                // Windows Folder
                if (string.Compare(processorArchitecture, "amd64", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    string syswow64Path = Path.Combine(windowsPath, @"SysWOW64");
                    Directory.SetCurrentDirectory(syswow64Path);
                }
                else
                {
                    string system32Path = Path.Combine(windowsPath, @"system32");
                    Directory.SetCurrentDirectory(system32Path);
                }
                // Windows System Folder: 32 Bit
                RenameFile("Jet32Ex2DEU.dll_", "Jet32Ex2DEU.dll");
                RenameFile("Jet32TransferDEU.dll_", "Jet32TransferDEU.dll");
                RenameFile("Jet32XDEU.dll_", "Jet32XDEU.dll");
                RenameFile("JetCAN32DEU.dll_", "JetCAN32DEU.dll");
                RenameFile("JetCanDeviceScanDEU.dll_", "JetCanDeviceScanDEU.dll");
                RenameFile("JetVcomDEU.dll_", "JetVcomDEU.dll");
            }
            Console.WriteLine("done...");
            Pause();
        }

        private static bool IsJetSymRunning()
        {
            // An empty array means no match, which lets the renames go ahead.
            Process[] processes = Process.GetProcessesByName("jetsym");
            return processes.Length > 0;
        }

        /// <summary>
        /// Moves sourceName to targetName relative to the current directory. A missing source is only
        /// reported. Any IO error is printed and gives false; callers ignore the result, so the
        /// other files are still processed.
        /// </summary>
        private static bool RenameFile(string sourceName, string targetName)
        {
            // Stays true when the source is missing. Only an exception sets it to false.
            bool result = true;
            try
            {
                if (File.Exists(sourceName))
                {
                    // Remove 2nd file if it was already renamed or copied.
                    if (File.Exists(targetName))
                    {
                        // File.Copy without an overwrite flag throws when the target exists, so a
                        // leftover target from an earlier run is removed first.
                        File.Delete(targetName);
                    }
                    // Copy File
                    File.Copy(sourceName, targetName);
                    File.Delete(sourceName);
                }
                else
                {
                    Console.WriteLine("File '{0}' does not exist. Consider reinstalling JetSym.", sourceName);
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("File IO Error: {0}", exception.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Blocks until a line is entered. Every exit path in Main calls it, so the console output
        /// stays visible.
        /// </summary>
        private static void Pause()
        {
            Console.WriteLine("Press RETURN to continue...");
            Console.ReadLine();
        }

        /// <summary>
        /// Checks the current directory, so the result depends on when it is called. Main calls it
        /// before changing directories.
        /// </summary>
        private static LanguageVersion CheckLanguageVersion()
        {
            LanguageVersion languageVersion = LanguageVersion.English;
            // German needs both files. For example, with only JetSymDEU.dll present, the result is
            // English, and an English request would still try all the renames.
            if (File.Exists("JetSymDEU.dll") && File.Exists("STCompilerDEU.dll"))
            {
                languageVersion = LanguageVersion.German;
            }
            return languageVersion;
        }
    }
}
