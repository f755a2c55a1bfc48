using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Workspace;
using Solnolia.Controls.Colors;
using Solnolia.Motion.Setup.Controls;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>
    /// Motion setup of an MC axis (WinForms, run under xvfb-run with MONO_IOMAP=all): the axis setup container picks
    /// the MC-JM2xx group of MotionSetup.xml from the axis type's module family, its pages bind the MC catalogue's items,
    /// and leaving the pages writes the MC axis parameter file.
    /// </summary>
    public class McSetupTests
    {
        internal static (IAxis, IProjectContext, DirectoryInfo) Project(string axisType, int controllerType)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var info = AxisType.GetByName(axisType);
            var axis = new Mock<IAxis>();
            axis.Setup(a => a.Name).Returns("McAxis1");
            axis.Setup(a => a.AxisType).Returns(axisType);
            axis.Setup(a => a.ModuleType).Returns(axisType);
            axis.Setup(a => a.ModuleFamily).Returns(info.ModuleFamily);
            axis.Setup(a => a.IsLinear).Returns(true);
            axis.Setup(a => a.Info).Returns(info);
            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(controllerType));
            controller.Setup(c => c.Name).Returns("JC");
            // The controller's address points at this machine; the setup stays offline.
            controller.Setup(c => c.ConnectionParam).Returns(new JetConnectionParam.Ethernet(controllerType, IPAddress.Loopback, 52000, 2000, true, false, false));
            var config = new Mock<IHardwareConfiguration>();
            config.Setup(c => c.Name).Returns("Config1");
            config.Setup(c => c.Controller).Returns(controller.Object);
            config.Setup(c => c.MainController).Returns(new Mock<IMainController>().Object);
            config.Setup(c => c.GetAxisList()).Returns(new List<IAxis> { axis.Object });
            config.Setup(c => c.GetAxisGroupList()).Returns(new List<IAxisGroup>());
            var dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "ZenriLixTests", "McSetup"));
            if (dir.Exists)
                dir.Delete(true);
            dir.Create();
            var project = new ProjectContext(ProjectType.JetSym, "Mc1", dir, config.Object);
            Directory.CreateDirectory(project.ProjectConfigMotionTempDir.FullName);
            return (axis.Object, project, project.ProjectConfigMotionTempDir);
        }

        internal static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));

        [Fact]
        public void McAxisSetupShowsTheMcPagesAndWritesTheMcParameterFile()
        {
            var (axis, project, tempDir) = Project("MC-JM204", 28);
            var setup = MotionSetup.Create(MotionSetup.Category.Axis);
            setup.SetHardware(axis, project);

            var topics = setup.Topics.Select(t => t.ID).ToList();
            Assert.Equal(@"\Motion Setup\Status", topics[1]);
            Assert.Contains(@"\Motion Setup\Units", topics);
            Assert.DoesNotContain(@"\Motion Setup\Amplifier", topics);
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Status"));
            // The MC status page shows the limit and reference switch bits of the MC axis state.
            var ids = All(setup.SetupForm).OfType<ZenriLixGenericControl>().Select(c => c.JetID).ToList();
            Assert.Contains("MC019008.1", ids);
            Assert.Contains("MC019005", ids);
            // The units page binds the unit items that follow the axis mechanism (linear or rotary unit parameter).
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Units"));
            Assert.Equal(@"\Motion Setup\Units", setup.CurrentTopic.ID);
            // The Move PTP page's mini oscilloscope reads the drive's actual current as a double item.
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Manual Operation\Point to Point"));

            // Leaving the pages saves the offline values to the axis's MC parameter file (INI) in the motion temp folder,
            // one section per section of the MC-JM2xx layout.
            Assert.True(setup.ShowTopicById(string.Empty));
            var text = File.ReadAllText(tempDir.GetFiles("Temp_McAxis1.ini_").Single().FullName);
            Assert.Contains("Monitoring", text);
            Assert.Contains("MC014001", text);
        }

        class Header : MotionSetupHeader
        {
            public void Show(JetConnectionState state) => SetConnectionState(state);
        }

        [Fact]
        public void HeaderShowsBrokenConnectionsRedAndClosedOnesAsOffline()
        {
            using (var header = new Header())
            {
                header.Show(JetConnectionState.Online);
                Assert.Equal(JetColors.OnlineBackground, header.BackColor);
                header.Show(JetConnectionState.Broken);
                Assert.Equal(JetColors.DisconnectedBackground, header.BackColor);
                // Disconnected and Offline name the closed connection.
                header.Show(JetConnectionState.Disconnected);
                Assert.Equal(SystemColors.ControlDark, header.BackColor);
            }
        }
    }
}
