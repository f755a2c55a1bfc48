using System;
using System.IO;
using Microsoft.Win32;
using Solnolia.Interop;
using Solnolia.Interop.MayDay;
using Solnolia.Interop.ProjectSettings;
using Solnolia.Interop.RegEx;
using Solnolia.Interop.VersionChecker;

namespace IdeHost
{
    // Part 022 (JetInterop): the COM adapters the IDE calls.
    public static partial class Jobs
    {
        /// <summary>
        /// H1: Interop [helpTopic] — InteropAdapter: GetPath for every DirectoryType, GetWinVersion,
        /// the help viewer, the log (Logger.Init/Write*; prints the log file).
        /// </summary>
        public static int Interop(string[] args)
        {
            var adapter = new InteropAdapter();
            foreach (DirectoryType type in Enum.GetValues(typeof(DirectoryType)))
                Console.WriteLine($"GetPath({type}) = {adapter.GetPath(type)}");
            Console.WriteLine("GetWinVersion() = " + adapter.GetWinVersion());

            adapter.HtmlHelp.ShowHelp(args.Length > 0 ? int.Parse(args[0]) : 1000);
            Console.WriteLine("HtmlHelp.ShowHelp done");

            adapter.Logger.Init();
            adapter.Logger.WriteError("main.cpp", 10, "an error");
            adapter.Logger.WriteWarning("main.cpp", 11, "a warning");
            adapter.Logger.WriteInfo("main.cpp", 12, "an info");
            adapter.Logger.WriteDetails("main.cpp", 13, "details");
            adapter.Logger.WriteDebug("main.cpp", 14, "debug");
            Console.WriteLine("log file " + Solnolia.Interop.Logging.Logger.LogFilePath + ":");
            using (var reader = new StreamReader(new FileStream(Solnolia.Interop.Logging.Logger.LogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Console.Write(reader.ReadToEnd());
            return 0;
        }

        /// <summary>
        /// H1: CopyRegistryPath &lt;sourceKey&gt; &lt;destKey&gt; — writes two values and a sub key below
        /// HKEY_CURRENT_USER\sourceKey, copies them with InteropAdapter.CopyRegistryPath and lists destKey.
        /// </summary>
        public static int CopyRegistryPath(string[] args)
        {
            using (var source = Registry.CurrentUser.CreateSubKey(args[0]))
            {
                source.SetValue("Name", "LiveView");
                source.SetValue("Count", 3, RegistryValueKind.DWord);
                using (var sub = source.CreateSubKey("Editor"))
                    sub.SetValue("ChangeContentWithDlg", "true");
            }
            var hkcu = new IntPtr(unchecked((int)0x80000001));   // HKEY_CURRENT_USER as the native host passes it
            bool ok = new InteropAdapter().CopyRegistryPath(hkcu, args[0], args[1]);
            Console.WriteLine("CopyRegistryPath = " + ok);
            PrintKey(Registry.CurrentUser.OpenSubKey(args[1]), args[1]);
            return ok ? 0 : 1;
        }

        private static void PrintKey(RegistryKey key, string path)
        {
            if (key == null) { Console.WriteLine(path + " missing"); return; }
            foreach (var name in key.GetValueNames())
                Console.WriteLine($"  {path}\\{name} = {key.GetValue(name)} ({key.GetValueKind(name)})");
            foreach (var sub in key.GetSubKeyNames())
                PrintKey(key.OpenSubKey(sub), path + "\\" + sub);
        }

        /// <summary>
        /// H1: DaFile &lt;symbols.csy&gt; &lt;dump.da&gt; — the IDE's notifications (init, symbols changed for the
        /// current project), then DaFilesAdapter.ResolveRegisters names the dumped registers; prints the file.
        /// </summary>
        public static int DaFile(string[] args)
        {
            var adapter = new InteropAdapter();
            adapter.NotificationsAdapter.NotifyInitInstance(IntPtr.Zero);
            adapter.NotificationsAdapter.NotifySymbolsChanged("Machine", "Default", true, Path.GetFullPath(args[0]));
            adapter.NotificationsAdapter.NotifyReloadSnippets();
            bool ok = adapter.DaFilesAdapter.ResolveRegisters(args[1]);
            Console.WriteLine("ResolveRegisters = " + ok);
            Console.WriteLine(File.ReadAllText(args[1]));
            Console.WriteLine("EncodeXmlName(\"Axis 1/Pos\") = " + adapter.DaFilesAdapter.EncodeXmlName("Axis 1/Pos"));
            Console.WriteLine("DecodeXmlName = " + adapter.DaFilesAdapter.DecodeXmlName(adapter.DaFilesAdapter.EncodeXmlName("Axis 1/Pos")));
            return ok ? 0 : 1;
        }

        /// <summary>
        /// H2: RegEx &lt;pattern&gt; &lt;text&gt; [replacement] — RegExHelper: check, match ("index|length@..."), replace.
        /// </summary>
        public static int RegEx(string[] args)
        {
            var helper = new RegExHelper();
            bool valid = helper.CheckExpression(args[0], out string error);
            Console.WriteLine($"CheckExpression = {valid} {error}");
            if (!valid)
                return 1;
            Console.WriteLine("MatchExpression = " + helper.MatchExpression(args[0], args[1], true));
            if (args.Length > 2)
            {
                string matches = helper.MatchReplaceExpression(args[0], args[2], args[1], out string newLine, true);
                Console.WriteLine($"MatchReplaceExpression = {matches} -> \"{newLine}\"");
            }
            return 0;
        }

        /// <summary>
        /// H3: VersionCheck &lt;file.wsw|file.wsp&gt; &lt;currentWorkspaceFileVersion&gt; — VersionCheckerAdapter on a
        /// workspace or project (the dialog answers itself: bInvisible).
        /// </summary>
        public static int VersionCheck(string[] args)
        {
            var checker = new VersionCheckerAdapter();
            checker.ShowCheckVersionDlg(args[0], out bool confirmed, out bool different, int.Parse(args[1]), true);
            Console.WriteLine($"confirmed={confirmed} different={different}");
            checker.CheckVersion(args[0], out var records);
            foreach (var r in records)
                Console.WriteLine($"  {r.Name}: {r.VersionDetermined} (installed {r.VersionInstalled}) older={r.Older} major={r.MajorChanged} minor={r.MinorChanged}");
            return 0;
        }

        /// <summary>
        /// H4: ProjectSettings &lt;project&gt; &lt;config&gt; &lt;includeFile&gt;... — sets project and configuration settings
        /// through ProjectSettingsAdapter, adds the include files and reads everything back.
        /// </summary>
        public static int ProjectSettings(string[] args)
        {
            var settings = new ProjectSettingsAdapter();
            settings.ClearProjectSettings();
            settings.SetCurrentConfig(args[0], args[1]);
            settings.SetProjectInfo(args[0], "1.2.0", "the machine", "/projects/" + args[0], true, false, "/lib");
            settings.SetOutputDirectory("out");
            settings.SetTempDirectory("tmp");
            settings.SetSignature("SIG-42");
            settings.SetOsVersionCheck(true);
            settings.ClearIncludedFiles();
            for (int i = 2; i < args.Length; i++)
                settings.AddIncludedFile(args[i], i % 2 == 0);

            settings.GetProjectInfo(args[0], out string version, out string comment, out bool modified, out bool utf8, out bool libFolder);
            Console.WriteLine($"project {args[0]}: version={version} comment={comment} modified={modified} utf8={utf8} libFolder={libFolder}");
            Console.WriteLine($"config {args[1]}: output={settings.GetOutputDirectory()} temp={settings.GetTempDirectory()} signature={settings.GetSignature()} osCheck={settings.GetOsVersionCheck()}");
            for (int i = 0; settings.GetIncludedFile(i, out string file, out bool include); i++)
                Console.WriteLine($"  include[{i}] {file} include={include}");
            return 0;
        }

        /// <summary>
        /// H5: Licensing — the licensing adapter's answers (the licence server stand-in refuses).
        /// </summary>
        public static int Licensing(string[] args)
        {
            var licensing = new LicensingAdapter();
            Console.WriteLine("Init = " + licensing.Init());
            Console.WriteLine("IsLicenseValid = " + licensing.IsLicenseValid());
            Console.WriteLine("IsLicenseExpiring = " + licensing.IsLicenseExpiring() + " \"" + licensing.GetLicenseExpiringString() + "\"");
            Console.WriteLine("IsDeveloperEdition = " + licensing.IsDeveloperEdition());
            Console.WriteLine("IsServiceOnly = " + licensing.IsServiceOnly());
            return 0;
        }
    }
}
