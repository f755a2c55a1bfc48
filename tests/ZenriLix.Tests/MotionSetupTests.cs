/*
 * Builds a mocked single-axis configuration and project context, opens the axis setup container on
 * it, and inspects the resulting topic tree and page controls. The Project helper lets each test
 * choose the axis type and the controller type: a JM204 axis on controller type 28 gets the full
 * page tree, while an MC-JM204 axis on type 24 leaves only the root topic and an error page. The
 * helper is internal so other test classes can reuse it.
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
using Solnolia.Motion.Setup.View.WinForms;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>
    /// Motion setup (WinForms, run under xvfb-run with MONO_IOMAP=all): the axis setup container the Hardware
    /// Manager opens for an axis builds its pages from MotionSetup.xml; an axis its controller cannot drive gets
    /// the error page.
    /// </summary>
    public class MotionSetupTests
    {
        /// <summary>
        /// Returns the mock axis and a project named Motion1 whose configuration lists this one
        /// axis and no axis groups.
        /// </summary>
        internal static (IAxis, IProjectContext) Project(string axisType, int controllerType)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var axis = new Mock<IAxis>();
            axis.Setup(a => a.Name).Returns("Axis1");
            axis.Setup(a => a.AxisType).Returns(axisType);
            axis.Setup(a => a.ModuleType).Returns(axisType);
            // The family stays JM204 whatever axisType is passed; only AxisType, ModuleType and
            // Info follow the argument.
            axis.Setup(a => a.ModuleFamily).Returns("JM204");
            axis.Setup(a => a.Info).Returns(AxisType.GetByName(axisType));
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
            // CreateDirectory leaves an existing folder and its files in place, unlike the helpers
            // of the MC and JM1xxx setup tests, which delete and recreate theirs.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ZenriLixTests", "MotionSetup"));
            return (axis.Object, new ProjectContext(ProjectType.JetSym, "Motion1", dir, config.Object));
        }

        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));

        [Fact]
        public void AxisSetupShowsThePagesOfItsSetupGroup()
        {
            var (axis, project) = Project("JM204", 28);
            var setup = MotionSetup.Create(MotionSetup.Category.Axis);
            setup.SetHardware(axis, project);

            // The lists are compared in order, so the topic order of the setup group is checked as
            // well as membership.
            Assert.Equal(new[] { @"\Motion Setup", @"\Motion Setup\Status", @"\Motion Setup\Parameter File", @"\Motion Setup\PCOM-Test", @"\Motion Setup\Mechanism",
                @"\Motion Setup\Drive", @"\Motion Setup\Drive\Feedback", @"\Motion Setup\Drive\Control", @"\Motion Setup\Drive\Control\Current", @"\Motion Setup\Drive\Control\Velocity",
                @"\Motion Setup\Drive\Control\Position", @"\Motion Setup\Drive\Amplifier", @"\Motion Setup\Drive\Motor", @"\Motion Setup\Drive\Brake", @"\Motion Setup\Drive\IO",
                @"\Motion Setup\Manual Operation", @"\Motion Setup\Manual Operation\Commutation", @"\Motion Setup\Manual Operation\Referencing",
                @"\Motion Setup\Manual Operation\Point to Point", @"\Motion Setup\Manual Operation\Reversing", @"\Motion Setup\RPC-Test 2" }, setup.Topics.Select(t => t.ID));
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Parameter File"));
            Assert.Equal(@"\Motion Setup\Parameter File", setup.CurrentTopic.ID);
            // The parameter file page shows one generic control per register of the JM2xx parameter file.
            var rows = All(setup.SetupForm).OfType<ZenriLixGenericControl>().Select(c => c.JetID).ToList();
            Assert.Contains("DR115", rows);
            // Exactly 29 controls, so a register added to or removed from the page changes this
            // count.
            Assert.Equal(29, rows.Count);
            // The Geo category gives no container at all.
            Assert.Null(MotionSetup.Create(MotionSetup.Category.Geo));
        }

        [Fact]
        public void MCAxisOnAControllerWithoutMCGetsTheErrorPage()
        {
            // Controller type 24 combined with an MC axis type.
            var (axis, project) = Project("MC-JM204", 24);
            var setup = MotionSetup.Create(MotionSetup.Category.Axis);
            setup.SetHardware(axis, project);

            Assert.Equal(new[] { SetupContainerBase.MOTION_SETUP_ROOT }, setup.Topics.Select(t => t.ID));
            var error = All(setup.SetupForm).OfType<SetupErrorPage>().Single();
            // The message names the axis and the controller by the mock's names, Axis1 and JC.
            Assert.Equal("'Axis1' is not supported by 'JC'", error.Text);
        }
    }
}
