/*
 * Checks the MCX configuration that McxConfig builds, first from a mocked hardware configuration
 * and then from a SysConfig XML file, and then checks the techno user API that McxTechnoUserApi
 * exposes over a mocked register interface. The first test turns mocked axes and one geo group
 * into McxConfig's AxisList and GeoList. The second writes three axes to a file and reads them
 * back with ReadLocalSysConfig. The last two build the API in a chain: register mock, then a
 * connection mock, then McxConnection, then McxCommunication, then McxTechnoUserApi.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.McxProxy;
using Xunit;
using AxisMechanism = Solnolia.Motion.Interfaces.AxisMechanism;

namespace ZenriLix.Tests
{
    /// <summary>
    /// The MCX configuration the motion setup of an axis group (AxisGroupSetup) builds its view models from.
    /// </summary>
    public class McxConfigTests
    {
        /// <summary>
        /// Builds a mocked MC-JM204 axis. The optional arguments default to a linear, non-modulo
        /// axis with an empty direction, so a call with only a name and object number gives such an
        /// axis.
        /// </summary>
        static IAxis Axis(string name, int objNo, bool modulo = false, string direction = "", bool linear = true)
        {
            var axis = new Mock<IAxis>();
            axis.Setup(a => a.Name).Returns(name);
            axis.Setup(a => a.ObjectNumber).Returns(objNo);
            axis.Setup(a => a.AxisType).Returns("MC-JM204");
            axis.Setup(a => a.IsModulo).Returns(modulo);
            axis.Setup(a => a.Direction).Returns(direction);
            axis.Setup(a => a.IsLinear).Returns(linear);
            return axis.Object;
        }

        [Fact]
        public void HardwareConfigurationGivesAxesAndTheRolesOfAScaraGroup()
        {
            // Shoulder is a modulo, rotary axis with direction "positive", and the test expects
            // UniDirectionalPos and Rotatory for it; Elbow uses the defaults and is expected to
            // get AxisModuloType.None.
            var axes = new List<IAxis> { Axis("Shoulder", 1, true, "positive", false), Axis("Elbow", 2), Axis("Wrist", 3) };
            // Wrist sits at coordinate 4 instead of 3, and "Missing" takes coordinate 3 but has no
            // axis in the list, so the group's members do not match the axes one to one.
            var members = new[] { ("Shoulder", 1), ("Elbow", 2), ("Wrist", 4), ("Missing", 3) }.Select(m =>
            {
                var info = new Mock<IAxisGroupMemberInfo>();
                info.Setup(i => i.Name).Returns(m.Item1);
                info.Setup(i => i.Coordinate).Returns(m.Item2);
                return info.Object;
            }).ToList();
            var geo = new Mock<IAxisGroup>();
            geo.Setup(g => g.IsGeo).Returns(true);
            geo.Setup(g => g.Name).Returns("Robot");
            geo.Setup(g => g.ObjectNumber).Returns(601);
            geo.Setup(g => g.Kinematics).Returns(4002);
            geo.Setup(g => g.Members).Returns(members);
            var controller = new Mock<IMainController>();
            var config = new Mock<IHardwareConfiguration>();
            config.Setup(c => c.MainController).Returns(controller.Object);
            config.Setup(c => c.GetAxisList()).Returns(axes);
            config.Setup(c => c.GetAxisGroupList()).Returns(new List<IAxisGroup> { geo.Object });

            // Everything McxConfig reads here comes from the mocked MainController, axis list and
            // axis group list; nothing is set up on the controller mock itself.
            var mcx = McxConfig.GetFromHardwareConfig(config.Object);

            var shoulder = mcx.AxisList.First();
            Assert.Equal(AxisModuloType.UniDirectionalPos, shoulder.ModuloType);
            Assert.Equal(AxisMechanism.Rotatory, shoulder.Mechanism);
            Assert.Equal(AxisModuloType.None, mcx.AxisList.ElementAt(1).ModuloType);
            var robot = Assert.Single(mcx.GeoList);
            // The geo's ObjectID is expected to be 1, not the group's ObjectNumber of 601.
            Assert.Equal(1, robot.ObjectID);
            Assert.Equal(GeoType.Scara, robot.GeoType);
            // The member whose axis the configuration lacks is left out; the others get the role of their coordinate.
            Assert.Equal(new[] { GeoMemberRole.ScaraShoulder, GeoMemberRole.ScaraElbow, GeoMemberRole.ScaraWristD },
                robot.Members.Select(m => m.MemberRole).ToArray());
        }

        [Fact]
        public void LocalSysConfigReadsModuloAndMechanismFromTheAxisType()
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var file = Path.Combine(Path.GetTempPath(), "McxSysConfig.xml");
            // The file goes to a fixed path in the temp folder and is overwritten on each run. The
            // expected results, in axis order, are: A1 gives UniDirectionalNeg and Rotatory, A2
            // gives BiDirectional and Linear, and A3 gives None and Linear.
            File.WriteAllText(file, "<SysConfig><MotionControl><Axes>" +
                "<Axis AxisObjNo='1' Name='A1' Type='UniDirectionalRotatoryNegativ' />" +
                "<Axis AxisObjNo='2' Name='A2' Type='BiDirectionalModuloRotatory' />" +
                "<Axis AxisObjNo='3' Name='A3' Type='UniDirectionalLinear' />" +
                "</Axes></MotionControl></SysConfig>");

            var axes = McxConfig.ReadLocalSysConfig(file).AxisList.ToList();

            Assert.Equal(new[] { AxisModuloType.UniDirectionalNeg, AxisModuloType.BiDirectional, AxisModuloType.None }, axes.Select(a => a.ModuloType).ToArray());
            Assert.Equal(new[] { AxisMechanism.Rotatory, AxisMechanism.Linear, AxisMechanism.Linear }, axes.Select(a => a.Mechanism).ToArray());
        }

        /// <summary>The techno user API on a controller reached over registers (no MC RPC).</summary>
        static McxTechnoUserApi TechnoApi(Mock<IJet32Register> register)
        {
            // Only Register and ConnectionParameter are set up on the connection mock, so the API
            // under test can reach the controller only through the register mock.
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var connection = new Mock<IJet32Connection>();
            connection.Setup(c => c.Register).Returns(register.Object);
            connection.Setup(c => c.ConnectionParameter).Returns(new JetConnectionParam.Ethernet(27, IPAddress.Loopback, 52000, 2000, true, false, false));
            return new McxTechnoUserApi(new McxCommunication(new McxConnection(connection.Object)));
        }

        [Fact]
        public void IndexedParameterWriteSendsTheValue()
        {
            var register = new Mock<IJet32Register>();
            TechnoApi(register).WriteIndexedParameter(1, TechnoParameter.DefineTechnoAxis, 2, 5);
            // The address is not checked; the test passes for a WriteValue call with the value 5
            // at any register.
            register.Verify(r => r.WriteValue(It.IsAny<uint>(), 5));
        }

        [Fact]
        public void CamEvaluationReturnsTheControllersReply()
        {
            var register = new Mock<IJet32Register>();
            // Every int read returns 7 and every double read returns 12.5, whatever the address.
            // So the assertions show that segmentNo comes from an int read and followerPosition
            // from a double read.
            register.Setup(r => r.ReadValue<int>(It.IsAny<uint>())).Returns(7);
            register.Setup(r => r.ReadValue<double>(It.IsAny<uint>())).Returns(12.5);
            var cam = TechnoApi(register).EvaluateCam(1, 2, 3, 100.0);
            Assert.Equal(12.5, cam.followerPosition);
            Assert.Equal(7, cam.segmentNo);
        }
    }
}
