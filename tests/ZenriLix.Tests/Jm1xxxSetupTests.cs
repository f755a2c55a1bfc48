/*
 * Builds a mocked single-axis configuration with an MC-JM1206 axis on controller type 27, wraps it
 * in a project context rooted in a fresh temp folder, and opens the axis setup container on it.
 * The test then checks the setup group the axis maps to, the item IDs bound on the amplifier page,
 * and the texts beside the drive error and MC state items on the status page. The All helper walks
 * the whole control tree, because the bound controls sit at varying depths inside the setup form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Setup.Controls;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>
    /// Motion setup of an MC-JM1xxx axis (WinForms, run under xvfb-run with MONO_IOMAP=all): the catalogue's MC-JM1206
    /// axis type names the MC-JM1xxx setup group, which the setup container and the motion format file (MotionFormatFile) look up.
    /// </summary>
    public class Jm1xxxSetupTests
    {
        /// <summary>
        /// Depth-first with each parent before its children, and the root itself comes first.
        /// </summary>
        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));

        [Fact]
        public void Jm1206AxisOpensTheJm1xxxSetupPages()
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            // The module family on the next lines is taken from this catalogue entry, so the mock
            // reports the same family the real type has.
            var info = AxisType.GetByName("MC-JM1206");
            var axis = new Mock<IAxis>();
            axis.Setup(a => a.Name).Returns("Jm1Axis1");
            axis.Setup(a => a.AxisType).Returns("MC-JM1206");
            axis.Setup(a => a.ModuleType).Returns("MC-JM1206");
            axis.Setup(a => a.ModuleFamily).Returns(info.ModuleFamily);
            axis.Setup(a => a.IsLinear).Returns(true);
            axis.Setup(a => a.Info).Returns(info);
            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(27));
            controller.Setup(c => c.Name).Returns("JC");
            controller.Setup(c => c.ConnectionParam).Returns(new JetConnectionParam.Ethernet(27, IPAddress.Loopback, 52000, 2000, true, false, false));
            var config = new Mock<IHardwareConfiguration>();
            config.Setup(c => c.Name).Returns("Config1");
            config.Setup(c => c.Controller).Returns(controller.Object);
            config.Setup(c => c.MainController).Returns(new Mock<IMainController>().Object);
            config.Setup(c => c.GetAxisList()).Returns(new List<IAxis> { axis.Object });
            config.Setup(c => c.GetAxisGroupList()).Returns(new List<IAxisGroup>());
            // Deleting and recreating the folder keeps files from an earlier run from affecting
            // the setup.
            var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "ZenriLixTests", "Jm1xxxSetup"));
            if (dir.Exists)
                dir.Delete(true);
            dir.Create();
            var project = new ProjectContext(ProjectType.JetSym, "Jm1", dir, config.Object);
            // Makes sure the project's motion temp folder exists before the setup is opened.
            Directory.CreateDirectory(project.ProjectConfigMotionTempDir.FullName);

            // The group name differs from the type name: MC-JM1206 falls into MC-JM1xxx.
            Assert.Equal("MC-JM1xxx", HardwareConfigurationUtilities.GetSetupGroup(axis.Object));

            var setup = MotionSetup.Create(MotionSetup.Category.Axis);
            setup.SetHardware(axis.Object, project);
            Assert.Contains(@"\Motion Setup\Drive\Amplifier", setup.Topics.Select(t => t.ID));
            // The amplifier page binds the device manager's amplifier items.
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Drive\Amplifier"));
            // Gathers the item IDs of every JetGenericControl on the page currently shown.
            var ids = All(setup.SetupForm).OfType<Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl>().Select(c => c.JetID).ToList();
            Assert.Contains("DM040101", ids);
            // The status page binds the drive's error state (device property bit DM041204.0) beside the MC axis state.
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Status"));
            // Maps each control's item ID to the texts of its descendants joined by spaces;
            // Skip(1) drops the control itself, which All yields first. ToDictionary throws if two
            // controls share an ID.
            var status = All(setup.SetupForm).OfType<ZenriLixGenericControl>().ToDictionary(c => c.JetID, c => string.Join(" ", All(c).Skip(1).Select(x => x.Text)));
            Assert.Contains("Drive error pending", status["DM041204.0"]);
            Assert.Contains("MC019008.2", status.Keys);
        }
    }
}
