using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Controls;
using Solnolia.Motion.Setup.Controls.JM.JM2xx;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>
    /// Motion setup, the JM2xx drive pages (run under xvfb-run with MONO_IOMAP=all): the start page's links open the
    /// drive pages of the group, and the header's parameter file commands (AxisCommand, found through the setup
    /// context's command lookup) save and load the axis parameters offline.
    /// </summary>
    public class Jm2xxPagesTests
    {
        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));

        static ISetupContainer Open(string topic)
        {
            var (axis, project) = MotionSetupTests.Project("JM204", 28);
            // A linear axis of normal direction (the axis definition a parameter file is checked against).
            Moq.Mock.Get(axis).Setup(a => a.IsLinear).Returns(true);
            Moq.Mock.Get(axis).Setup(a => a.IsNormal).Returns(true);
            var setup = MotionSetup.Create(MotionSetup.Category.Axis);
            setup.SetHardware(axis, project);
            Assert.True(setup.ShowTopicById(topic));
            return setup;
        }

        /// <summary>The context the container handed to its pages.</summary>
        static ISetupControlContext Context(ISetupContainer setup) =>
            (ISetupControlContext)typeof(MotionSetupPage).GetField("_setupContext", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(All(setup.SetupForm).OfType<MotionSetupPage>().First());

        static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null)
                .Invoke(target, args);

        /// <summary>Runs the action and answers each message box it shows (on its own UI thread) with the given button; gives the texts.</summary>
        static List<string> Answering(string button, Action action)
        {
            var messages = new List<string>();
            var answered = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            bool done = false;
            var answerer = new System.Threading.Thread(() =>
            {
                while (!done)
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.IsHandleCreated && !answered.Contains(f));
                    if (box != null)
                    {
                        answered.Add(box);
                        System.Threading.Thread.Sleep(200);
                        box.Invoke((Action)(() =>
                        {
                            messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                            // A box without that button is answered with its first one, so the test fails instead of waiting.
                            (box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button) ?? box.Controls.OfType<Button>().First()).PerformClick();
                        }));
                    }
                    System.Threading.Thread.Sleep(50);
                }
            });
            answerer.Start();
            try { action(); }
            finally { done = true; answerer.Join(); }
            return messages;
        }

        [Fact]
        public void StartPageLinksOpenTheDrivePagesOfTheGroup()
        {
            var setup = Open(@"\Motion Setup");
            var main = All(setup.SetupForm).OfType<AxisSetupMain>().Single();
            var links = All(main).OfType<LinkLabel>().ToDictionary(l => (string)l.Tag);

            Assert.Equal(new[] { @"\Motion Setup\Drive", @"\Motion Setup\Manual Operation", @"\Motion Setup\Mechanism", @"\Motion Setup\Status" }, links.Keys.OrderBy(k => k));
            Call(links[@"\Motion Setup\Drive"], "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Application.DoEvents();
            Assert.Equal(@"\Motion Setup\Drive", setup.CurrentTopic.ID);

            // The drive page's links open the drive's pages.
            var drive = All(setup.SetupForm).OfType<AxisSetupDrive>().Single();
            Call(All(drive).OfType<LinkLabel>().Single(l => (string)l.Tag == @"\Motion Setup\Drive\Feedback"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Application.DoEvents();
            Assert.Equal(@"\Motion Setup\Drive\Feedback", setup.CurrentTopic.ID);

            // The motor page holds the motor's info icon, hidden while the axis has no motor.
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Drive\Motor"));
            Assert.False(All(setup.SetupForm).OfType<JetMotorInfoIcon>().Single().Controls.Cast<Control>().Single().Visible);
            Assert.True(setup.ShowTopicById(@"\Motion Setup\RPC-Test 2"));
        }

        [Fact]
        public void RpcTestPageKeepsWorkingAfterAnInvalidAddressAndAControllerChange()
        {
            var setup = Open(@"\Motion Setup\RPC-Test 2");
            var page = All(setup.SetupForm).OfType<Solnolia.Motion.Setup.Controls.MC.JM2xx.AxisSetupTestRPC2>().Single();
            var ip = All(page).OfType<TextBox>().Single(c => c.Name == "tbIP");
            var controllers = All(page).OfType<ComboBox>().Single(c => c.Name == "cbController");
            var address = ip.Text;
            var index = controllers.SelectedIndex;

            ip.Text = "192.168.10.";
            controllers.SelectedIndex = index == 0 ? 1 : 0;
            // The controller change stores the settings; the unfinished address is not taken, the last valid one stays.
            Assert.Equal(address, Solnolia.Common.RegistryHelper.GetTypedValue<string>("Motion\\Eval", "RpcControllerIP", null));
            // Back to the settings as they were.
            ip.Text = address;
            controllers.SelectedIndex = index;
        }

        [Fact]
        public void HeaderCommandsSaveAndLoadTheParameterFileOffline()
        {
            var setup = Open(@"\Motion Setup");
            var context = Context(setup);
            var save = context.GetCommand(AxisCommand.CmdSaveParameterFile);
            var load = context.GetCommand(AxisCommand.CmdLoadParameterFile);
            Assert.IsType<AxisCommand.SaveParameterFileCommand>(save);
            Assert.Same(save, context.GetCommand(AxisCommand.CmdSaveParameterFile));
            Assert.True(save.CanExecute && load.CanExecute);
            Assert.True(context.GetCommand(AxisCommand.CmdEditSettings).CanExecute);

            var file = Path.Combine(Path.GetTempPath(), "ZenriLixTests", "Jm2xxAxis1.da");
            File.Delete(file);
            // Offline the saved file is offered for download; the answer is no.
            var asked = Answering("No", () => Call(save, "SaveParameterFile", file));
            Assert.Single(asked);
            var lines = File.ReadAllLines(file);
            // DR115 is written as its register 200010115 ("QS 200010115 <value>").
            var dr115 = Array.FindIndex(lines, l => l.StartsWith("QS 200010115 "));
            Assert.True(dr115 >= 0);

            var old = context.DataSource.GetValue<double>("DR115");
            lines[dr115] = "QS 200010115 " + (old + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The file's axis definition (DR191 mechanism, DR192 mode) is that of the configured axis: linear, normal.
            File.WriteAllLines(file, lines.Select(l => l.StartsWith("RS 200010191 ") ? "RS 200010191 1" : l));
            Assert.Empty(Answering("OK", () => Call(load, "LoadParameterFile", file)));
            Assert.Equal(old + 1, context.DataSource.GetValue<double>("DR115"));

            // A file of another axis kind (rotary) is loaded only when the user agrees to the warning.
            File.WriteAllLines(file, lines.Select(l => l.StartsWith("RS 200010191 ") ? "RS 200010191 2" : l.StartsWith("QS 200010115 ") ? "QS 200010115 " + (old + 5) : l));
            Assert.Single(Answering("No", () => Call(load, "LoadParameterFile", file)));
            Assert.Equal(old + 1, context.DataSource.GetValue<double>("DR115"));
        }

        [Fact]
        public void LoadRefusesAFileThatIsNoParameterFile()
        {
            var setup = Open(@"\Motion Setup");
            var context = Context(setup);
            var load = context.GetCommand(AxisCommand.CmdLoadParameterFile);
            var file = Path.Combine(Path.GetTempPath(), "ZenriLixTests", "NoParameters.txt");
            File.WriteAllText(file, "just text\n");
            var old = context.DataSource.GetValue<double>("DR115");

            var messages = Answering("OK", () => Call(load, "LoadParameterFile", file));

            Assert.Contains(file, Assert.Single(messages));
            Assert.Equal(old, context.DataSource.GetValue<double>("DR115"));
        }
    }
}
