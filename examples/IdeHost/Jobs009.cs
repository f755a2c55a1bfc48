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
    // Part 009 (ZenriLix), H7: the motion adapters the IDE binds through Solnolia.Interop.Motion.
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
        /// H7 consistency check: MotionCheck &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; [DEU|ENU]
        /// </summary>
        public static int MotionCheck(string[] args)
        {
            IMotionAdapter adapter = new MotionAdapter();
            string report = null;
            bool ok = adapter.CheckConsistency(HardwareManagerClient(), args[1], args[0], args[2], args.Length > 3 ? args[3] : "ENU", ref report);
            Console.WriteLine("CheckConsistency: " + ok);
            Console.WriteLine(string.IsNullOrEmpty(report) ? "(no issues)" : report);
            return ok ? 0 : 1;
        }

        /// <summary>
        /// H7 converter: MotionConvert &lt;projectDir&gt; &lt;project&gt; &lt;config&gt; &lt;wizardFile&gt;... — each file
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
        /// H7 command logger: MotionLog &lt;project&gt; &lt;config&gt; &lt;wizardFile&gt; — logs the command of a project
        /// already loaded in the hardware manager and prints the log file.
        /// </summary>
        public static int MotionLog(string[] args)
        {
            IMotionCommandLoggerAdapter logger = new MotionCommandLoggerAdapter();
            Console.WriteLine("IsEnabled: " + logger.IsEnabled);
            Console.WriteLine("Start: " + logger.Start(HardwareManagerClient(), args[0], args[1], "IdeHost"));
            Console.WriteLine("Log: " + logger.Log("main.st", 1, File.ReadAllText(args[2]), "(* converted code *)"));
            Console.WriteLine("Stop: " + logger.Stop());
            var file = Path.Combine(Path.GetTempPath(), "MotionCommandLog", args[0] + ".log");
            if (File.Exists(file)) Console.WriteLine(File.ReadAllText(file));
            return 0;
        }

        /// <summary>
        /// H7 motion-command wizard (WinForms): MotionWizard &lt;project&gt; &lt;config&gt; &lt;command&gt; [persistenceXmlFile]
        /// — opens the wizard dialog and prints the wizard text it hands back when closed with OK.
        /// </summary>
        public static int MotionWizard(string[] args)
        {
            IMotionWizard wizard = new MotionWizardProxy();
            string newXml = null;
            var pers = args.Length > 3 ? File.ReadAllText(args[3]) : "";
            bool ok = wizard.MotionCommandWizardAvailable && wizard.OpenMotionCommandWizard(Marshal.GetIUnknownForObject(new CallbackSink()),
                HardwareManagerClient(), IntPtr.Zero, args[0], args[1], "", "", "Motion Wizard", args[2], "", "", pers, false, ref newXml);
            Console.WriteLine("OpenMotionCommandWizard: " + ok);
            Console.WriteLine(newXml);
            return ok ? 0 : 1;
        }

        /// <summary>
        /// H7 oscilloscope value wizard (WinForms): MotionOsciWizard &lt;project&gt; &lt;config&gt; [variableXml]
        /// </summary>
        public static int MotionOsciWizard(string[] args)
        {
            IMotionWizard wizard = new MotionWizardProxy();
            string newXml = null;
            bool ok = wizard.OpenMotionOsciWizard(IntPtr.Zero, HardwareManagerClient(), IntPtr.Zero, args[0], args[1],
                args.Length > 2 ? args[2] : "", "", 0, ref newXml);
            Console.WriteLine("OpenMotionOsciWizard: " + ok);
            Console.WriteLine(newXml);
            return ok ? 0 : 1;
        }

        /// <summary>
        /// H8 motion setup (WinForms, the Hardware Manager's axis window): MotionSetup &lt;hardwareFile&gt; &lt;axis&gt; [seconds] [topicIndex]
        /// — loads the project's hardware file as the Hardware Manager does (019 HardwareTree), creates the axis setup
        /// container (MotionSetup.Create), hands it the axis and the project, shows its form, prints its topics, opens
        /// the topic of the given index (default the last) and closes the window after the given seconds (default 5).
        /// </summary>
        public static int MotionSetup(string[] args)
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
            setup.SetSetupMode(false);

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
                var timer = new Timer { Interval = 1000 * (args.Length > 2 ? int.Parse(args[2]) : 5) };
                timer.Tick += (t, a) => { timer.Stop(); form.Close(); };
                timer.Start();
            };
            Application.Run(form);
            return topicShown ? 0 : 1;
        }

        /// <summary>
        /// H8 BNEC setup (WinForms, the Hardware Manager's window of a BNEC bus node, M701): BnecSetup &lt;hardwareFile&gt; [seconds] [topicIndex]
        /// — loads the hardware file as MotionSetup does, creates the BNEC setup container (BnecSetup.BnecSetupX) for the
        /// first BNEC device of the EtherCAT master, shows it, prints its topics, opens the topic of the given index
        /// (default the last) and closes the window after the given seconds (default 5).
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
            setup.SetSetupMode(false);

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
                var timer = new Timer { Interval = 1000 * (args.Length > 1 ? int.Parse(args[1]) : 5) };
                timer.Tick += (t, a) => { timer.Stop(); form.Close(); };
                timer.Start();
            };
            Application.Run(form);
            return topicShown ? 0 : 1;
        }
    }
}
