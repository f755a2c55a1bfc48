using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Solnolia.Common;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Services;

namespace IdeHost
{
    // Part 021 (JetCommon): the jobs the IDE starts in the base library.
    public partial class CallbackSink : ILibraryManagerCallback
    {
        public void UseLibraryPackage(string strLibDescFileName) => Print(nameof(UseLibraryPackage), strLibDescFileName);
    }

    public static partial class Jobs
    {
        /// <summary>
        /// Symbol loading: Symbols &lt;file.csy&gt; [name] — reads an STX symbol file as the current
        /// symbols, lists them and shows one symbol as JSON.
        /// </summary>
        public static int Symbols(string[] args)
        {
            var symbols = new Solnolia.Common.Symbols.Symbols();
            int count = symbols.Read(args[0]);
            Console.WriteLine($"{count} symbol(s) in {symbols.GetFileCount()} file(s): {symbols.GetFile(0)}");
            foreach (var symbol in symbols)
                Console.WriteLine($"  {symbol.Class,-10} {symbol.GetQualifiedName(),-12} {symbol.Type?.Name.GetIdent()}");
            if (args.Length > 1)
            {
                var found = symbols.Find.Symbol(args[1]);
                Console.WriteLine(found == null ? $"{args[1]}: not found" : $"{args[1]}: {found.ToJson()}");
            }
            return 0;
        }

        /// <summary>
        /// Controller OS update: OsUpdate &lt;hardwareFile&gt; &lt;osFile&gt; [wrongOsFile] — loads the project's hardware
        /// configuration (the controller's address is the one in the file), and does what the OS update dialog does
        /// (OsUpdateModel over Solnolia.Common.OS.OsUpdate): lists the modules that fit the OS file, reads their OS version
        /// online, transfers the file to each of them and reads the version again. A wrongOsFile is checked the way the
        /// Hardware Manager's "Update OS" checks one, and refused. Needs a display (xvfb-run): the model sets the wait cursor.
        /// </summary>
        public static int OsUpdate(string[] args)
        {
            ServiceInitializer.CreateServices();
            var tree = new FenvoDor.HardwareTree();
            tree.LoadFromXml(FenvoDor.HardwareTree.LoadFromFile(args[0]).DocumentElement);
            var hwConfig = tree.ArrConfigurations[0];
            Console.WriteLine($"configuration {hwConfig.Name}: controller {hwConfig.CData?.Name} at {hwConfig.CData?.EthernetIPAddress}");
            var model = new Solnolia.Controls.OsUpdate.Model.OsUpdateModel(new Solnolia.Common.OS.OsUpdate(hwConfig), hwConfig);

            var modules = model.GetCompatibleModules(args[1]);
            model.DetermineOses(modules);
            Console.WriteLine($"{Path.GetFileName(args[1])}: {modules.Count} compatible module(s)");
            foreach (var module in modules)
                Console.WriteLine($"  uid {module.Uid} {module.ModuleDescription} OS {module.CurrentOs}");

            int failed = 0;
            foreach (var module in modules)
            {
                try
                {
                    model.PerformUpdate(args[1], module.Uid, (h, status, data, param) =>
                    {
                        CallbackSink.Print("OsDownload", status, data == IntPtr.Zero ? 0 : Marshal.ReadInt32(data));
                        return 1;
                    });
                    Console.WriteLine($"  uid {module.Uid}: updated, OS now {new Solnolia.Common.OS.OsUpdate(hwConfig).DetermineOsVersionOnline(module.Uid, false)}");
                }
                catch (IOException e)
                {
                    failed++;
                    Console.WriteLine($"  uid {module.Uid}: update failed: {e.Message}");
                }
            }
            if (args.Length > 2)
            {
                var uid = modules.Count > 0 ? modules[0].Uid : -1;
                var info = model.GetOsInfo(args[2], uid);
                Console.WriteLine($"{Path.GetFileName(args[2])} for uid {uid}: {(info == null ? "not compatible, refused" : "compatible")}");
            }
            return modules.Count > 0 && failed == 0 ? 0 : 1;
        }

        /// <summary>
        /// OS update as the dialog runs it: OsUpdateDialog &lt;hardwareFile&gt; &lt;osFile&gt; [restart] — the dialog's view model
        /// (its WPF view cannot load under Mono) picks the OS file in the file dialog, lists the compatible modules with their
        /// OS version and updates the ticked ones behind the progress dialog; the host answers each window as the user would
        /// (the file name, then "Restart now" if restart is given, else "Restart later"). xvfb-run is needed.
        /// </summary>
        public static int OsUpdateDialog(string[] args)
        {
            InitInstance();   // the IDE's main window, handed in through NotificationsAdapter.NotifyInitInstance (which creates the services)
            var tree = new FenvoDor.HardwareTree();
            tree.LoadFromXml(FenvoDor.HardwareTree.LoadFromFile(args[0]).DocumentElement);
            var hwConfig = tree.ArrConfigurations[0];
            var viewModel = new Solnolia.Controls.OsUpdate.ViewModel.OsUpdateViewModel(
                new Solnolia.Controls.OsUpdate.Model.OsUpdateModel(new Solnolia.Common.OS.OsUpdate(hwConfig), hwConfig));
            string osFile = Path.GetFullPath(args[1]);
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            var seen = new System.Collections.Generic.HashSet<System.Windows.Forms.Form>();
            timer.Tick += (sender, e) =>
            {
                foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(seen.Add).ToList())
                {
                    var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form);   // Mono's message box text
                    Console.WriteLine($"window \"{form.Text}\" ({form.GetType().Name}) {text}".TrimEnd());
                    var buttons = form.Controls.OfType<System.Windows.Forms.Button>().ToList();
                    var open = buttons.FirstOrDefault(b => b.Text == "Open");
                    if (open != null)   // the file dialog: the user types the OS file's name and opens it
                    {
                        form.Controls.OfType<System.Windows.Forms.ComboBox>().First(c => c.Text == string.Empty).Text = osFile;
                        open.PerformClick();
                    }
                    else if (buttons.Any(b => b.Text == "Cancel") && buttons.Any(b => b.Text == "OK"))   // "OS updated, restart now?"
                        buttons.First(b => b.Text == (args.Length > 2 ? "OK" : "Cancel")).PerformClick();
                    else
                        buttons.FirstOrDefault(b => b.Text == "OK")?.PerformClick();   // the list of modules that failed
                }
            };
            timer.Start();
            viewModel.OnSelectOs();
            Console.WriteLine($"selected {viewModel.SelectedOsFile}: {viewModel.SelectionMessage}");
            foreach (var record in viewModel.OsTable)
                Console.WriteLine($"  [{(record.Update ? "x" : " ")}] uid {record.Uid} {record.ModuleDescription} OS {record.CurrentOs}");
            viewModel.OnPerformUpdate();
            timer.Stop();
            return viewModel.IsOsSelected ? 0 : 1;
        }

        /// <summary>
        /// Logger &lt;ip&gt; &lt;port&gt; [seconds] — connects the logger client to the controller's
        /// logger at ip:port and prints every message it receives for some seconds.
        /// </summary>
        public static int Logger(string[] args)
        {
            ServiceInitializer.CreateServices();
            using (var logger = new Solnolia.Common.LoggerClient.LoggerClient())
            {
                logger.LoggerMessage += (sender, e) =>
                    Console.WriteLine($"logger [{e.Channel}] {e.Message.Level} {e.Message.Source}: {e.Message.Message}");
                logger.Configure(Solnolia.Common.Hardware.ControllerType.Get(24), System.Net.IPAddress.Parse(args[0]), int.Parse(args[1]), 2000);
                logger.TraceEnabled = true;
                logger.SetOnline(true);
                Console.WriteLine("connected: " + logger.IsConnected);
                System.Threading.Thread.Sleep(1000 * (args.Length > 2 ? int.Parse(args[2]) : 2));
                logger.SetOnline(false);
            }
            return 0;
        }

        /// <summary>
        /// Network scan: JetIpScan &lt;localIp&gt; [timeoutMs] — sends the scan telegram from localIp
        /// to the scan target (setting HWScan\JetIpScanAddress, default the multicast group) and
        /// lists the controllers that answered.
        /// </summary>
        public static int JetIpScan(string[] args)
        {
            var scanner = new Solnolia.Common.Hardware.BusNodeScanner.BusNodeScanner();
            int timeout = args.Length > 1 ? int.Parse(args[1]) : 1000;
            bool ok = scanner.ScanNetworkJetIp(System.Net.IPAddress.Parse(args[0]), timeout);
            Console.WriteLine($"scan {(ok ? "done" : "failed")}: {scanner.IpList.Count} node(s)");
            foreach (var node in scanner.IpList)
                Console.WriteLine($"  {node.IpAddress} GNN={node.GNN} MAC={node.MAC} name={node.NodeName} id={node.Id} {node.Participant}");
            return ok ? 0 : 1;
        }

        /// <summary>
        /// LibraryManager &lt;packagesDir&gt; &lt;installDir&gt; [libId controllerId] — installs every
        /// *.libpackage of packagesDir/lib into installDir, lists the installed libraries and
        /// checks a required library for a controller.
        /// </summary>
        public static int LibraryManager(string[] args)
        {
            ServiceInitializer.CreateServices();
            var client = new LibraryManagerClient();
            client.AddParameter("ApplicationPath", args[0]);
            client.AddParameter(LibraryManagerClient.PARAM_LIB_PACKAGES_DIR, args[1]);
            var sink = new CallbackSink();
            client.InitLibraryManager(Marshal.GetIUnknownForObject(sink));

            client.InstallAllLibraries();
            client.FindInstalledLibraries(args[1]);
            Console.WriteLine("installed libraries: " + client.GetLibDescCount());
            for (int i = 0; i < client.GetLibDescCount(); i++)
            {
                var desc = client.GetLibDescAt(i);
                Console.WriteLine("  " + desc.ID + " -> " + desc.CompletePathName);
            }
            if (args.Length >= 4)
            {
                bool found = client.CheckRequiredLib(args[2], args[3], false, out string libDescFile);
                Console.WriteLine($"CheckRequiredLib({args[2]}, {args[3]}) = {found} {libDescFile}");
                if (found)
                {
                    int pcomId = ((Solnolia.Common.Services.Interfaces.IHardwareService)ServiceProvider.Get<Solnolia.Common.Services.Interfaces.IHardwareService>())
                        .HardwareData.GetControllerByID(args[3]).PcomHardwareID;
                    bool compatible = client.CheckLibControllerCompatibility(libDescFile, pcomId, out string libName, out string ctrlName);
                    Console.WriteLine($"CheckLibControllerCompatibility({libName}, {ctrlName}) = {compatible}");
                    client.UseLibraryPackage(libDescFile);
                }
                bool known = client.GetLibDescFileName(args[2] + " v1.0.0.0", true, out string defaultLibDesc);
                Console.WriteLine($"GetLibDescFileName({args[2]} v1.0.0.0) = {known} {defaultLibDesc}");
            }
            client.EndLibraryManager();
            return 0;
        }

        /// <summary>
        /// Library Manager dialog: LibraryManagerDialog &lt;packagesDir&gt; &lt;installDir&gt; [mode] [seconds] — shows the
        /// Library Manager dialog (0 = install, 1 = use libraries) non-modal for some seconds (X display needed).
        /// </summary>
        public static int LibraryManagerDialog(string[] args)
        {
            ServiceInitializer.CreateServices();
            var client = new LibraryManagerClient();
            client.AddParameter("ApplicationPath", args[0]);
            client.AddParameter(LibraryManagerClient.PARAM_LIB_PACKAGES_DIR, args[1]);
            client.InitLibraryManager(Marshal.GetIUnknownForObject(new CallbackSink()));
            client.ShowLibraryManagerDialog(IntPtr.Zero, args.Length > 2 ? int.Parse(args[2]) : 1, 10, 10, false, "Library Manager");
            System.Threading.Thread.Sleep(1000 * (args.Length > 3 ? int.Parse(args[3]) : 3));
            Console.WriteLine("dialog shown");
            return 0;
        }
    }
}
