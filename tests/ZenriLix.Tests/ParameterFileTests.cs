using System.IO;
using System.Linq;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Setup.Model;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>H8 download: the motion parameter files of a configuration, as the hardware manager's file provider asks for them.</summary>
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
            File.WriteAllText(Path.Combine(dir.FullName, "MCAxis_5.ini_"), "Version 1\n/Project/Axis1.ini\n");

            var info = MotionParameterFile.GetParameterFiles(dir, config).Single();

            Assert.Equal("MCAxis_5.ini_", info.LocalFile.Name);
            Assert.Equal("/Motion/MCAxis_5.ini", info.RemotePath);
            Assert.Equal("Axis1", info.MetaInfo.ObjectName);
            Assert.Equal("Axis1.ini", info.MetaInfo.OriginalFile);
        }
    }
}
