using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Solnolia.Interop;
using Solnolia.Interop.Connect;
using Solnolia.Interop.Dialogs;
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
        /// Interop [helpTopic] — InteropAdapter: GetPath for every DirectoryType, GetWinVersion,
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

            new StandardDialogAdapter().ShowFolderBrowserDialog(0, adapter.GetPath(DirectoryType.Samples), "Samples", true, out string folder, true);
            Console.WriteLine("StandardDialogAdapter.ShowFolderBrowserDialog (invisible) = " + folder);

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
        /// CopyRegistryPath &lt;sourceKey&gt; &lt;destKey&gt; — writes two values and a sub key below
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
        /// DaFile &lt;symbols.csy&gt; &lt;dump.da&gt; — the IDE's notifications (init, symbols changed for the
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
        /// RegEx &lt;pattern&gt; &lt;text&gt; [replacement] — RegExHelper: check, match ("index|length@..."), replace.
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
        /// VersionCheck &lt;file.wsw|file.wsp&gt; &lt;currentWorkspaceFileVersion&gt; [show] — VersionCheckerAdapter on a
        /// workspace or project (the dialog answers itself: bInvisible; with show it is shown, the host prints its text
        /// and answers [Yes] as the user would; xvfb-run needed).
        /// </summary>
        public static int VersionCheck(string[] args)
        {
            var checker = new VersionCheckerAdapter();
            bool show = args.Length > 2 && args[2] == "show";
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<VersionCheckerDialog>().Where(d => d.Visible).ToList())
                {
                    Console.WriteLine($"dialog \"{dialog.Text}\":\n{dialog.Controls["MessageTextBox"].Text}");
                    dialog.AcceptButton.PerformClick();
                }
            };
            timer.Enabled = show;
            checker.ShowCheckVersionDlg(args[0], out bool confirmed, out bool different, int.Parse(args[1]), !show);
            timer.Stop();
            Console.WriteLine($"confirmed={confirmed} different={different}");
            checker.CheckVersion(args[0], out var records);
            foreach (var r in records)
                Console.WriteLine($"  {r.Name}: {r.VersionDetermined} (installed {r.VersionInstalled}) older={r.Older} major={r.MajorChanged} minor={r.MinorChanged}");
            return 0;
        }

        /// <summary>
        /// ProjectSettings &lt;project&gt; &lt;config&gt; &lt;includeFile&gt;... — sets project and configuration settings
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
        /// MissingLibrary &lt;installedLibsDir&gt; &lt;"Name vX.Y.Z.W"&gt; — what the missing-library dialog
        /// decides (answered Yes without showing: bInVisible).
        /// </summary>
        public static int MissingLibrary(string[] args)
        {
            bool answered = new InstallMissingLibraryAdapter().ShowInstallMissingLibraryDialog(0, true, args[0], "Machine", args[1],
                out bool install, out bool useLatest, out string libToUse);
            Console.WriteLine($"answered={answered} install={install} useLatest={useLatest} libToUse={libToUse}");
            return 0;
        }

        /// <summary>
        /// ConnectService &lt;controllerIp&gt; — ConnectService opens a controller connection from the host's
        /// INTERFACEPARAMW (JetIP, controller type 24), prints the CONNECTINFO and disconnects.
        /// </summary>
        public static int ConnectService(string[] args)
        {
            var param = new Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet
            {
                jet32Interface = Solnolia.Jet64DotNet.Jet32.JET32INTERFACEDotNet.eJet32JetIP,
                nControllerType = 24,
                ulIPAddress = BitConverter.ToUInt32(IPAddress.Parse(args[0]).GetAddressBytes(), 0),
                wSendPortNo = 50000
            };
            param.dwStructSize = (uint)Marshal.SizeOf(param);
            IntPtr lpParam = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            IntPtr lpResult = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Solnolia.Jet64DotNet.Jet32.CONNECTINFODotNet)));
            Marshal.StructureToPtr(param, lpParam, false);

            var service = new Solnolia.Interop.Connect.ConnectService();
            int result = service.Connect(lpParam, out int handle, lpResult);
            Console.WriteLine($"Connect = {result} handle={handle}");
            if (result == 0)
                return 1;
            var info = Marshal.PtrToStructure<Solnolia.Jet64DotNet.Jet32.CONNECTINFODotNet>(lpResult);
            Console.WriteLine($"  controller={info.idController} version={info.wControllerVersion} protocol={info.nProtocolType}.{info.nProtocolVersion}");
            Console.WriteLine("Disconnect = " + service.Disconnect(handle));
            return 0;
        }

        /// <summary>
        /// HardwareAdapter &lt;pcomId&gt; &lt;fileName&gt; — HardwareAdapter: file name check for the controller's file
        /// system, business sector of the controller type, hardware configuration changed.
        /// </summary>
        public static int HardwareAdapter(string[] args)
        {
            var hardware = new Solnolia.Interop.Hardware.HardwareAdapter();
            int pcomId = int.Parse(args[0]);
            Console.WriteLine($"IsValidFileSystemFileName({args[1]}) = {hardware.IsValidFileSystemFileName(pcomId, args[1])}");
            int sector = -1;
            hardware.GetBusinessSectorByControllerType(pcomId, ref sector);
            Console.WriteLine($"GetBusinessSectorByControllerType({pcomId}) = {sector} ({(Solnolia.Common.Hardware.Sector)sector})");
            hardware.OnHwConfigChanged("Machine", "Default");
            Console.WriteLine("OnHwConfigChanged done");
            return 0;
        }

        /// <summary>
        /// Declarations &lt;file.stxd&gt; &lt;file.stxp&gt; — DeclarationFilesAdapter saves a declaration file as STX code; prints it.
        /// </summary>
        public static int Declarations(string[] args)
        {
            bool ok = new Solnolia.Interop.DeclarationFiles.DeclarationFilesAdapter().SaveStxdAsStxp(args[0], args[1]);
            Console.WriteLine("SaveStxdAsStxp = " + ok);
            if (ok)
                Console.WriteLine(File.ReadAllText(args[1]));
            return ok ? 0 : 1;
        }

        /// <summary>
        /// FindReplace &lt;watch.xml&gt; &lt;what&gt; &lt;by&gt; — FindReplaceAdapter on a LiveView document that no window
        /// holds: find, where a rename would apply (check only), replace (the document is saved); prints the file.
        /// </summary>
        public static int FindReplace(string[] args)
        {
            var adapter = new Solnolia.Interop.FindReplace.FindReplaceAdapter();
            Console.WriteLine($"FindAll({args[1]}) = {adapter.FindAll(args[0], 0, args[1], false, false, false, out string[] lines)}");
            Array.ForEach(lines, l => Console.WriteLine("  " + l));
            Console.WriteLine($"RenameIdentifier({args[1]}, check only) = {adapter.RenameIdentifier(args[0], args[1], args[2], true, true, out lines)}");
            Array.ForEach(lines, l => Console.WriteLine("  " + l));
            Console.WriteLine($"ReplaceAll({args[1]} -> {args[2]}) = {adapter.ReplaceAll(args[0], 0, args[1], args[2], false, false, false, out lines)}");
            Array.ForEach(lines, l => Console.WriteLine("  " + l));
            Console.WriteLine(File.ReadAllText(args[0]));
            return lines.Length > 0 ? 0 : 1;
        }

        /// <summary>
        /// HwConfig &lt;projectDir&gt; &lt;project&gt; — a HardwareManagerClient (019) loads the project's hardware file
        /// (its window under Xvfb; MONO_IOMAP=all), then LiveViewHwConfig and AvalonEditHwConfig take the IDE's pointers
        /// to that client and to a LiveView / editor client and hand Config1's controller connection to the client
        /// (which keeps it for its view: WPF, not shown here).
        /// </summary>
        public static int HwConfig(string[] args)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            string project = args[1], prjFile = Path.GetFullPath(args[0]) + "\\" + project + ".stxp";
            var hwm = new FenvoDor.HardwareManagerClient();
            hwm.SetApplicationName("IdeHost", "1.0");
            hwm.LoadXMLRootData();
            hwm.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new CallbackSink()), false, IntPtr.Zero, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Console.WriteLine("LoadProject = " + hwm.LoadProject(project, prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            IntPtr pHwm = Marshal.GetIUnknownForObject(hwm);
            new Solnolia.Interop.AvalonEdit.AvalonEditHwConfig().SetHwConfig(project, "Config1", Marshal.GetIUnknownForObject(new object()), pHwm);
            Console.WriteLine("AvalonEditHwConfig.SetHwConfig done (no editor client behind the pointer: nothing handed on)");
            int result = 0;
            try
            {
                var liveView = new Solnolia.JetLiveView.Clients.LiveViewClient();
                new Solnolia.Interop.LiveView.LiveViewHwConfig().SetHwConfig(project, "Config1", Marshal.GetIUnknownForObject(liveView), pHwm);
                Console.WriteLine("LiveViewHwConfig.SetHwConfig done");
            }
            catch (TypeLoadException e)
            {
                // The connection reached the LiveView client, whose host view (an ElementHost) Mono cannot load.
                Console.WriteLine("LiveViewHwConfig reached LiveViewClient.SetInterfaceParam; its WPF host view cannot load here: " + e.Message);
                result = 2;
            }
            hwm.EndHardwareManagerViewConnection();
            return result;
        }

        /// <summary>
        /// CreateLibrary &lt;projectDir&gt; &lt;name&gt; &lt;version&gt; [includeFiles] [versionInfos] [relativePaths] —
        /// LibraryAdapter packs every file of projectDir into &lt;name&gt;_&lt;version&gt;.libpackage in the installation's
        /// Lib folder (lists separated by '|'); the LibraryManager job then installs it.
        /// </summary>
        public static int CreateLibrary(string[] args)
        {
            string Arg(int i) => args.Length > i ? args[i] : string.Empty;
            bool ok = new Solnolia.Interop.Library.LibraryAdapter().CreateLibrary(args[0], args[1], args[2], false, string.Empty,
                "made by the CreateLibrary job", Arg(3), args[1], Arg(4), Arg(5), false, true, string.Empty);
            var package = new FileInfo(Path.Combine(Solnolia.Common.ApplicationInfo.LibDir.FullName, args[1] + "_" + args[2] + ".libpackage"));
            Console.WriteLine($"CreateLibrary = {ok}: {package.FullName} ({(package.Exists ? package.Length : 0)} bytes)");
            return ok ? 0 : 1;
        }

        /// <summary>
        /// LicensingAdapter — the licensing adapter's answers (the licence server stand-in refuses).
        /// </summary>
        public static int LicensingAdapter(string[] args)
        {
            var licensing = new Solnolia.Interop.MayDay.LicensingAdapter();
            Console.WriteLine("Init = " + licensing.Init());
            Console.WriteLine("IsLicenseValid = " + licensing.IsLicenseValid());
            Console.WriteLine("IsLicenseExpiring = " + licensing.IsLicenseExpiring() + " \"" + licensing.GetLicenseExpiringString() + "\"");
            Console.WriteLine("IsDeveloperEdition = " + licensing.IsDeveloperEdition());
            Console.WriteLine("IsServiceOnly = " + licensing.IsServiceOnly());
            return 0;
        }
    }
}
