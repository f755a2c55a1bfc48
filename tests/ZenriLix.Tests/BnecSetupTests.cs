/*
 * Builds a mocked BNEC bus node and project through Project, passes them to BnecSetupX, and
 * inspects the topics and the WinForms control tree it creates. Controller type 27 yields a Motion
 * Setup root with a Status page whose controls bind JetIDs. Type 28 yields only the root, with a
 * SetupErrorPage.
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
    /// BNEC setup (WinForms, run under xvfb-run with MONO_IOMAP=all): the setup container the Hardware Manager opens
    /// for a BNEC bus node (module family BNEC) builds its pages from BnecSetup.xml; a controller without EtherCAT
    /// gets the error page.
    /// </summary>
    public class BnecSetupTests
    {
        /// <summary>
        /// The device mock's name, type and family are all BNEC. The controller is named JC and has
        /// the given type and an Ethernet connection param on loopback. The configuration has no
        /// axes or axis groups.
        /// </summary>
        static (IDevice, IProjectContext) Project(int controllerType)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var device = new Mock<IDevice>();
            device.Setup(d => d.Name).Returns("BNEC");
            device.Setup(d => d.ModuleType).Returns("BNEC");
            device.Setup(d => d.ModuleFamily).Returns("BNEC");
            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(controllerType));
            controller.Setup(c => c.Name).Returns("JC");
            // The controller's address points at this machine; the setup stays offline.
            controller.Setup(c => c.ConnectionParam).Returns(new JetConnectionParam.Ethernet(controllerType, IPAddress.Loopback, 52000, 2000, true, false, false));
            var config = new Mock<IHardwareConfiguration>();
            config.Setup(c => c.Name).Returns("Config1");
            config.Setup(c => c.Controller).Returns(controller.Object);
            config.Setup(c => c.MainController).Returns(new Mock<IMainController>().Object);
            config.Setup(c => c.GetAxisList()).Returns(new List<IAxis>());
            config.Setup(c => c.GetAxisGroupList()).Returns(new List<IAxisGroup>());
            // CreateDirectory returns the folder even when it exists, so repeated runs reuse it.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ZenriLixTests", "BnecSetup"));
            return (device.Object, new ProjectContext(ProjectType.JetSym, "Bnec1", dir, config.Object));
        }

        /// <summary>
        /// Flattens a control tree depth-first, each control before its children, so OfType finds
        /// controls at any nesting depth.
        /// </summary>
        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));

        [Fact]
        public void BnecSetupShowsItsStatusPage()
        {
            var (device, project) = Project(27);
            var applied = new List<List<int>>();
            // The constructor takes a callback for lists of ints; this test records them in
            // applied.
            var setup = new BnecSetup.BnecSetupX(applied.Add);
            setup.SetHardware(device, project);

            // Topic IDs are paths, with Status nested under the Motion Setup root.
            Assert.Equal(new[] { @"\Motion Setup", @"\Motion Setup\Status" }, setup.Topics.Select(t => t.ID));
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Status"));
            // The status page binds the bus node's identity objects.
            var ids = All(setup.SetupForm).OfType<ZenriLixGenericControl>().Select(c => c.JetID).ToList();
            Assert.Contains("CO101804", ids);
            Assert.Contains("COF05000", ids);
        }

        [Fact]
        public void BnecOnAControllerWithoutEtherCATGetsTheErrorPage()
        {
            var (device, project) = Project(28);
            var setup = new BnecSetup.BnecSetupX(ids => { });
            setup.SetHardware(device, project);

            Assert.Equal(new[] { SetupContainerBase.MOTION_SETUP_ROOT }, setup.Topics.Select(t => t.ID));
            // Single also asserts that exactly one error page was built.
            var error = All(setup.SetupForm).OfType<SetupErrorPage>().Single();
            // The message names the device and controller by the Name values the mocks return.
            Assert.Equal("'BNEC' is not supported by 'JC'", error.Text);
        }
    }
}
