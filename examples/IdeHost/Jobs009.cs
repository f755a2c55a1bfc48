using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Common.Workspace;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Interop;

namespace IdeHost
{
    // Part 009 (ZenriLix): the motion adapters the IDE binds through Solnolia.Interop.Motion.
    // The IDE hands every call its hardware manager client (019's FenvoDor.HardwareManagerClient) as
    // an IUnknown; the adapters load the configuration <projectDir>/<project>.hardware through it.
    public static partial class Jobs
    {
        /// <summary>The hardware manager client the IDE would pass (019), as an IUnknown; zero while 019 has none.</summary>
        static IntPtr HardwareManagerClient()
        {
            var type = Type.GetType("FenvoDor.HardwareManagerClient, FenvoDor", false);
            if (type == null)
            {
                Console.WriteLine("FenvoDor (019) has no HardwareManagerClient yet: no hardware manager client to hand in.");
                return IntPtr.Zero;
            }
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            return Marshal.GetIUnknownForObject(Activator.CreateInstance(type));
        }

        /// <summary>
        /// Consistency check: MotionCheck &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; [DEU|ENU] [axis] — prints the report,
        /// the language texts of the report's message 90032 and of controller error 1, runs CheckMcxMode and, with an
        /// axis, deletes the axis's setup temp files (Temp_&lt;axis&gt;.da_/.ini_) in the project copy the other motion
        /// jobs use (&lt;temp&gt;/IdeHost009/&lt;project&gt;/&lt;config&gt;/Temp).
        /// </summary>
        public static int MotionCheck(string[] args)
        {
            IMotionAdapter adapter = new MotionAdapter();
            string report = null, language = args.Length > 3 ? args[3] : "ENU";
            bool ok = adapter.CheckConsistency(HardwareManagerClient(), args[1], args[0], args[2], language, ref report);
            Console.WriteLine("CheckConsistency: " + ok);
            Console.WriteLine(string.IsNullOrEmpty(report) ? "(no issues)" : report);
            Console.WriteLine("GetLanguageString(90032): " + adapter.GetLanguageString(90032, language));
            Console.WriteLine("GetLanguageErrorString(1): " + adapter.GetLanguageErrorString(1, language));
            adapter.CheckMcxMode();
            Console.WriteLine("CheckMcxMode: returned");
            if (args.Length > 4)
            {
                var projectCopy = Path.Combine(Path.GetTempPath(), "IdeHost009", args[1]);
                var temp = Path.Combine(projectCopy, args[2], "Temp");
                Func<string> tempFiles = () => Directory.Exists(temp) ? string.Join(" ", Directory.GetFiles(temp).Select(Path.GetFileName)) : "";
                Console.WriteLine($"{temp} before: {tempFiles()}");
                Console.WriteLine($"DeleteTempFile({args[4]}): " + adapter.DeleteTempFile(projectCopy, args[2], args[4]));
                Console.WriteLine($"{temp} after: {tempFiles()}");
            }
            return ok ? 0 : 1;
        }

        /// <summary>
        /// Converter: MotionConvert &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; &lt;wizardFile&gt;... — each file
        /// holds one wizard text (the //{{ ... //}} block of the source); prints its ST code and the library.
        /// </summary>
        public static int MotionConvert(string[] args)
        {
            IMotionCommandConverterAdapter converter = new MotionAdapter().CreateMotionCommandConverterAdapter();
            Console.WriteLine("Configure: " + converter.Configure(HardwareManagerClient(), args[1], args[0], args[2]));
            int failed = 0;
            for (int i = 3; i < args.Length; i++)
            {
                string code = null;
                bool ok = converter.Convert(File.ReadAllText(args[i]), ref code);
                Console.WriteLine($"{Path.GetFileName(args[i])}: {(ok ? "" : "FAILED ")}{code?.TrimEnd()}");
                failed += ok ? 0 : 1;
            }
            Console.WriteLine("RequiredLibrary: " + converter.RequiredLibrary);
            return failed;
        }

        /// <summary>
        /// The hardware manager client as the IDE hands it to the wizards and the logger: 019's client with the hardware
        /// window open and the project loaded (as Hw019Window does; MONO_IOMAP=all). The project's hardware file
        /// &lt;projectDir&gt;/&lt;project&gt;.hardware is copied to a temp folder first, since the client writes into the project folder.
        /// </summary>
        static IntPtr LoadedHardwareManagerClient(string projectDir, string project, string config)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "IdeHost009", project)).FullName;
            File.Copy(Path.Combine(projectDir, project + ".hardware"), Path.Combine(dir, project + ".hardware"), true);
            Directory.CreateDirectory(Path.Combine(dir, config));
            FenvoDor.Interfaces.IHardwareManagerClient client = new FenvoDor.HardwareManagerClient();
            client.SetApplicationName("IdeHost", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new CallbackSink()), true, IntPtr.Zero, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            // The IDE hands in the project file's path in Windows form.
            int loaded = client.LoadProject(project, dir + "\\" + project + ".stxp", "main.stxp", true, config, true, 1, ref invalidConfigs, ref invalidControllers);
            Console.WriteLine($"LoadProject = {loaded}, invalid configurations '{invalidConfigs}', invalid controllers '{invalidControllers}'");
            client.SetActiveProjectAndConfiguration(project, config, 0);
            return Marshal.GetIUnknownForObject(client);
        }

        /// <summary>Closes the first open form of the given type (that matches) with OK (its AcceptButton) after some seconds; false if none shows up.</summary>
        static bool CloseWithOk<T>(int seconds, Action<T> before = null, Func<T, bool> match = null) where T : Form
        {
            for (int i = 0; i < 300; i++)
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => match == null || match(f));
                if (form != null && form.IsHandleCreated && form.Visible)
                {
                    System.Threading.Thread.Sleep(1000 * seconds);
                    form.Invoke((Action)(() => { Console.WriteLine("window: " + form.Text); before?.Invoke(form); form.AcceptButton.PerformClick(); }));
                    return true;
                }
                System.Threading.Thread.Sleep(100);
            }
            Console.WriteLine("no window of " + typeof(T).Name);
            return false;
        }

        /// <summary>
        /// Command logger: MotionLog &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; &lt;wizardFile&gt; — loads the project in the
        /// hardware manager, logs the command converted from the wizard text and prints the log file.
        /// </summary>
        public static int MotionLog(string[] args)
        {
            var client = LoadedHardwareManagerClient(args[0], args[1], args[2]);
            IMotionCommandConverterAdapter converter = new MotionAdapter().CreateMotionCommandConverterAdapter();
            string wizardText = File.ReadAllText(args[3]), code = null;
            Console.WriteLine("Configure: " + converter.Configure(client, args[1], "", args[2]) + ", Convert: " + converter.Convert(wizardText, ref code));
            IMotionCommandLoggerAdapter logger = new MotionCommandLoggerAdapter();
            Console.WriteLine("IsEnabled: " + logger.IsEnabled);
            bool started = logger.Start(client, args[1], args[2], "IdeHost");
            Console.WriteLine("Start: " + started);
            Console.WriteLine("Log: " + logger.Log("main.st", 1, wizardText, code));
            Console.WriteLine("Stop: " + logger.Stop());
            var file = Path.Combine(Path.GetTempPath(), "MotionCommandLog", args[1] + ".log");
            Console.WriteLine("log file " + file + ":");
            if (File.Exists(file)) Console.WriteLine(File.ReadAllText(file));
            return started ? 0 : 1;
        }

        /// <summary>
        /// Motion-command wizard (WinForms, xvfb-run): MotionWizard &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; &lt;command&gt;
        /// [wizardFile] [seconds] — loads the project in the hardware manager, opens the wizard dialog with the persistence
        /// of the wizard text (the &lt;Persistence&gt; element of the file), closes it with OK after the seconds (default 3)
        /// and prints the wizard text it hands back.
        /// </summary>
        public static int MotionWizard(string[] args)
        {
            var client = LoadedHardwareManagerClient(args[0], args[1], args[2]);
            IMotionWizard wizard = new MotionWizardProxy();
            string newXml = null;
            var pers = args.Length > 4 ? System.Text.RegularExpressions.Regex.Match(File.ReadAllText(args[4]), "<Persistence>.*</Persistence>",
                System.Text.RegularExpressions.RegexOptions.Singleline).Value : "";
            var closer = new System.Threading.Thread(() => CloseWithOk<Solnolia.Motion.Programming.WizardXXL.ViewClasses.MotionWizardForm>(args.Length > 5 ? int.Parse(args[5]) : 3));
            closer.Start();
            bool ok = wizard.MotionCommandWizardAvailable && wizard.OpenMotionCommandWizard(Marshal.GetIUnknownForObject(new CallbackSink()),
                client, InitInstance(), args[1], args[2], "", "", "Motion Wizard", args[3], "", "", pers, false, ref newXml);
            closer.Join();
            Console.WriteLine("OpenMotionCommandWizard: " + ok);
            Console.WriteLine(newXml);
            return ok ? 0 : 1;
        }

        /// <summary>
        /// Oscilloscope value wizard (WinForms, xvfb-run): MotionOsciWizard &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; [seconds]
        /// [variableXml] — loads the project in the hardware manager, opens the value wizard, prints the modules it lists,
        /// picks the second entry (with no variable given, the first axis after "No module"), closes it with OK after the seconds (default 3) and prints the variable it hands back;
        /// then determines the scope value of that module's register number (DetermineScopeValue, address type 1) and
        /// updates the variable against the configuration (UpdateMotionVariable), and prints both.
        /// </summary>
        public static int MotionOsciWizard(string[] args)
        {
            var client = LoadedHardwareManagerClient(args[0], args[1], args[2]);
            IMotionWizard wizard = new MotionWizardProxy();
            string newXml = null;
            var closer = new System.Threading.Thread(() => CloseWithOk<Form>(args.Length > 3 ? int.Parse(args[3]) : 3, form =>
            {
                var modules = (ComboBox)form.Controls.Find("comboBoxModule", true).First();
                Console.WriteLine("modules listed: " + modules.Items.Count);
                foreach (var module in modules.Items)
                    Console.WriteLine("module " + modules.GetItemText(module));
                if (modules.Items.Count > 1 && args.Length < 5)
                    modules.SelectedIndex = 1;
            }, form => form.Controls.Find("comboBoxModule", true).Length > 0));
            closer.Start();
            bool ok = wizard.OpenMotionOsciWizard(Marshal.GetIUnknownForObject(new CallbackSink()), client, InitInstance(), args[1], args[2],
                args.Length > 4 ? args[4] : "", "", 0, ref newXml);
            closer.Join();
            Console.WriteLine("OpenMotionOsciWizard: " + ok);
            Console.WriteLine(newXml);
            if (!ok)
                return 1;
            var chosen = System.Xml.Linq.XElement.Parse(newXml);
            string scopeXml = null, updatedXml = null, error = null;
            bool found = wizard.DetermineScopeValue(Marshal.GetIUnknownForObject(new CallbackSink()), client, args[1], args[2],
                (string)chosen.Attribute("ObjName"), (string)chosen.Attribute("RegisterNo"), "0", 1, ref scopeXml);
            Console.WriteLine($"DetermineScopeValue({(string)chosen.Attribute("ObjName")}, register {(string)chosen.Attribute("RegisterNo")}): {found}");
            Console.WriteLine(scopeXml);
            bool updated = wizard.UpdateMotionVariable(client, args[1], args[2], newXml, false, false, ref updatedXml, ref error);
            Console.WriteLine($"UpdateMotionVariable: {updated} {error}");
            Console.WriteLine(updatedXml);
            return found && updated ? 0 : 1;
        }

        /// <summary>
        /// Motion setup (WinForms, the Hardware Manager's axis window): MotionSetup &lt;hardwareFile&gt; &lt;axis&gt; [seconds] [topicIndex]
        /// — loads the project's hardware file as the Hardware Manager does (019 HardwareTree), creates the axis setup
        /// container (MotionSetup.Create), hands it the axis and the project, shows its form online (SetSetupMode(true),
        /// as the IDE does when connected: the controller stand-in at the file's loopback address), prints its topics,
        /// opens the topic of the given index (default the last) and after the given seconds (default 5) goes offline
        /// and closes the window.
        /// The axis type picks the page group: data/009/MotionSetup.hardware (JM204, JM2xx) or data/009/McSetup.hardware
        /// (MC-JM204, the MC axis setup of the MC-JM2xx group) or data/009/McJm1xxx.hardware (MC-JM1206, the MC-JM1xxx group).
        /// </summary>
        public static int MotionSetup(string[] args) => MotionSetup(args, null);

        /// <summary>The axis setup as MotionSetup opens it; <paramref name="online"/> (if given) runs once the shown
        /// topic has had eight seconds online, with the setup, the axis and the configuration.</summary>
        static int MotionSetup(string[] args, Action<Solnolia.Motion.Setup.View.WinForms.ISetupContainer, Solnolia.Common.Hardware.IAxis, Solnolia.Common.Hardware.IHardwareConfiguration> online)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var tree = new FenvoDor.HardwareTree();
            tree.LoadFromXml(FenvoDor.HardwareTree.LoadFromFile(args[0]).DocumentElement);
            var config = tree.ArrConfigurations[0];
            var axis = config.GetAxisList().First(a => a.Name == args[1]);
            var projectDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "IdeHost009", tree.ProjectName));
            var project = new ProjectContext(ProjectType.JetSym, tree.ProjectName, projectDir, config);
            Directory.CreateDirectory(project.ProjectConfigMotionTempDir.FullName);

            var setup = Solnolia.Motion.Setup.Controls.MotionSetup.Create(Solnolia.Motion.Setup.Controls.MotionSetup.Category.Axis);
            setup.SetupTopicChanged += (s, e) => CallbackSink.Print("SetupTopicChanged", setup.CurrentTopic?.ID);
            setup.SetHardware(axis, project);
            setup.SetupForm.TopLevel = false;
            setup.SetupForm.Dock = DockStyle.Fill;
            setup.SetSetupMode(true);

            var form = new Form { Text = "Motion Setup - " + axis.Name, Width = 1000, Height = 650, StartPosition = FormStartPosition.Manual };
            form.Controls.Add(setup.SetupForm);
            setup.SetupForm.Show();
            bool topicShown = false;
            form.Shown += (s, e) =>
            {
                foreach (var topic in setup.Topics)
                    Console.WriteLine($"topic {topic.ID}");
                var last = setup.Topics.Skip(args.Length > 3 ? int.Parse(args[3]) : setup.Topics.Count - 1).FirstOrDefault();
                if (last != null)
                {
                    topicShown = setup.ShowTopicById(last.ID);
                    Console.WriteLine($"ShowTopicById({last.ID}): {topicShown}");
                }
                if (online != null)
                {
                    var onlineTimer = new Timer { Interval = 8000 };
                    onlineTimer.Tick += (t, a) => { onlineTimer.Stop(); online(setup, axis, config); };
                    onlineTimer.Start();
                }
                CloseOffline(form, setup, args.Length > 2 ? int.Parse(args[2]) : 5);
            };
            Application.Run(form);
            return topicShown ? 0 : 1;
        }

        /// <summary>After the seconds the setup goes offline (as when the IDE disconnects) and the window closes three seconds later.</summary>
        static void CloseOffline(Form form, Solnolia.Motion.Setup.View.WinForms.ISetupContainer setup, int seconds)
        {
            var timer = new Timer { Interval = 1000 * seconds };
            timer.Tick += (t, a) =>
            {
                timer.Stop();
                setup.SetSetupMode(false);
                var close = new Timer { Interval = 3000 };
                close.Tick += (c, e) => { close.Stop(); form.Close(); };
                close.Start();
            };
            timer.Start();
        }

        /// <summary>
        /// BNEC setup (WinForms, the Hardware Manager's window of a BNEC bus node, M701): BnecSetup &lt;hardwareFile&gt; [seconds] [topicIndex]
        /// — loads the hardware file as MotionSetup does, creates the BNEC setup container (BnecSetup.BnecSetupX) for the
        /// first BNEC device of the EtherCAT master, shows it online (the controller stand-in at the file's loopback
        /// address), prints its topics, opens the topic of the given index (default the last), prints the shown items'
        /// texts and the module list's rows after four seconds online, and after the given seconds (default 5) goes
        /// offline and closes the window.
        /// </summary>
        public static int BnecSetup(string[] args)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var tree = new FenvoDor.HardwareTree();
            tree.LoadFromXml(FenvoDor.HardwareTree.LoadFromFile(args[0]).DocumentElement);
            var config = tree.ArrConfigurations[0];
            var device = config.MainController.BusMasters.SelectMany(m => m.Slaves).SelectMany(s => s.Devices)
                .First(d => d.ModuleFamily == "BNEC");
            var projectDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "IdeHost009", tree.ProjectName));
            var project = new ProjectContext(ProjectType.JetSym, tree.ProjectName, projectDir, config);

            var setup = new Solnolia.Motion.Setup.Controls.BnecSetup.BnecSetupX(ids => CallbackSink.Print("ApplyJx3Config", string.Join(",", ids)));
            setup.SetupTopicChanged += (s, e) => CallbackSink.Print("SetupTopicChanged", setup.CurrentTopic?.ID);
            setup.SetHardware(device, project);
            setup.SetupForm.TopLevel = false;
            setup.SetupForm.Dock = DockStyle.Fill;
            setup.SetSetupMode(true);

            var form = new Form { Text = "BNEC Setup - " + device.Name, Width = 1000, Height = 650, StartPosition = FormStartPosition.Manual };
            form.Controls.Add(setup.SetupForm);
            setup.SetupForm.Show();
            bool topicShown = false;
            form.Shown += (s, e) =>
            {
                foreach (var topic in setup.Topics)
                    Console.WriteLine($"topic {topic.ID}");
                var last = setup.Topics.Skip(args.Length > 2 ? int.Parse(args[2]) : setup.Topics.Count - 1).FirstOrDefault();
                if (last != null)
                {
                    topicShown = setup.ShowTopicById(last.ID);
                    Console.WriteLine($"ShowTopicById({last.ID}): {topicShown}");
                }
                var online = new Timer { Interval = 4000 };
                online.Tick += (t, a) =>
                {
                    online.Stop();
                    foreach (var item in AllControls(setup.SetupForm).OfType<Solnolia.Motion.Setup.View.WinForms.ItemControls.JetDataItemControl>()
                        .Where(c => c.Visible && !string.IsNullOrEmpty(c.JetID) && !(c.Parent is Solnolia.Motion.Setup.View.WinForms.ItemControls.JetDataItemControl)))
                        Console.WriteLine($"item {item.JetID}: \"{string.Join(" ", AllControls(item).Skip(1).Select(c => c.Text).Where(x => !string.IsNullOrEmpty(x)))}\"");
                    foreach (var list in AllControls(setup.SetupForm).OfType<ListView>())
                        Console.WriteLine($"{list.Parent?.Name} rows: {list.Items.Count}");
                };
                online.Start();
                CloseOffline(form, setup, args.Length > 1 ? int.Parse(args[1]) : 5);
            };
            Application.Run(form);
            return topicShown ? 0 : 1;
        }
    }
}
