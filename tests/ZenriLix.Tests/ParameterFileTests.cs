/*
 * Tests MotionParameterFile in both directions. One test writes a local ".ini_" copy for an axis
 * with object number 5. It checks that GetParameterFiles maps this copy to its controller path and
 * reads the object and original file names from its content. The other test configures an
 * MC-JM1206 axis data model and saves it offline, then checks the lines written.
 */
using System.IO;
using System.Linq;
using System.Net;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Motion.Setup.Model;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>Download: the motion parameter files of a configuration, as the hardware manager's file provider asks for them.</summary>
    public class ParameterFileTests
    {
        [Fact]
        public void ListsTheLocalCopyOfEachAxisFileWithItsMetaData()
        {
            var config = ConverterTests.Config(("Axis1", "MC-JM2xx"));
            var axis = Mock.Get(config.GetAxisList()[0]);
            axis.Setup(a => a.Info).Returns(AxisType.GetByName("MC-JM2xx"));
            axis.Setup(a => a.ObjectNumber).Returns(5);
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ZenriLixParamFiles"));
            // The file name carries object number 5 from the mocked axis. Its second line is the
            // project path; only the file name of that path becomes OriginalFile.
            File.WriteAllText(Path.Combine(dir.FullName, "MCAxis_5.ini_"), "Version 1\n/Project/Axis1.ini\n");

            var info = MotionParameterFile.GetParameterFiles(dir, config).Single();

            Assert.Equal("MCAxis_5.ini_", info.LocalFile.Name);
            // The remote name drops the trailing underscore of the local copy and lies under
            // /Motion.
            Assert.Equal("/Motion/MCAxis_5.ini", info.RemotePath);
            Assert.Equal("Axis1", info.MetaInfo.ObjectName);
            Assert.Equal("Axis1.ini", info.MetaInfo.OriginalFile);
        }

        [Fact]
        public void Jm1xxxAxisSavesItsMcAxisParameters()
        {
            // Registers the services before the axis type catalogue and the data model are used.
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var info = AxisType.GetByName("MC-JM1206");
            var axis = new Mock<IAxis>();
            axis.Setup(a => a.Name).Returns("Axis1");
            axis.Setup(a => a.ModuleType).Returns("MC-JM1206");
            axis.Setup(a => a.IsLinear).Returns(true);
            axis.Setup(a => a.Info).Returns(info);
            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(27));
            controller.Setup(c => c.ConnectionParam).Returns(new JetConnectionParam.Ethernet(27, IPAddress.Loopback, 52000, 2000, true, false, false));
            var model = AxisSetupDataModel.CreateAxisDataModel();
            model.Configure(controller.Object, axis.Object);
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), "ZenriLixTests", "Temp_Jm1Axis1.ini_"));

            // The setup's offline save of an MC-JM1xxx axis (its temp parameter file).
            MotionParameterFile.Save(file, model, false);

            var lines = File.ReadAllLines(file.FullName);
            Assert.Contains("Mechanism", lines);
            // The MC-JM1xxx save writes an $AXIS line holding "30-2" and the MC item MC013002.
            Assert.Contains(lines, l => l.StartsWith("$AXIS") && l.Contains("30-2") && l.Contains("MC013002"));
        }
    }
}
