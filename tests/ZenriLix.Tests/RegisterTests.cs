using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Data;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>
    /// Register numbers of a JetMove (JX2/CAN) axis: the motion catalogue's JX2 register base and pattern place each
    /// CAN slave's registers in its own block, the numbers the setup, the oscilloscope wizard and the parameter file use.
    /// </summary>
    public class RegisterTests
    {
        internal static IAxis JetMove(int slave)
        {
            var axis = new Mock<IAxis>();
            axis.Setup(a => a.Name).Returns("Axis" + slave);
            axis.Setup(a => a.AxisType).Returns("JM204");
            axis.Setup(a => a.ModuleType).Returns("JM204");
            axis.Setup(a => a.ModuleFamily).Returns("JM204");
            axis.Setup(a => a.Info).Returns(AxisType.GetByName("JM204"));
            axis.Setup(a => a.SlaveNumber).Returns(slave);
            return axis.Object;
        }

        [Fact]
        public void SecondSlaveGetsItsOwnRegisterBlock()
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var jc340 = ControllerType.Get(24);
            var dr181 = JM2xxRegisterInfo.GetItem("DR181");
            Assert.Equal(200011181u, JM2xxRegisterInfo.GetRegisterNo(jc340, JetMove(1), dr181));
            Assert.Equal(200012181u, JM2xxRegisterInfo.GetRegisterNo(jc340, JetMove(2), dr181));
        }

        [Fact]
        public void McAxisRegistersLieInTheMcBlockOfItsObjectNumber()
        {
            // An MC axis on a JC-360-MC with object number 3: the motion catalogue's MC block (base 50000000, "oooffpp")
            // and axis object numbers 1..99.
            var config = ConverterTests.Config(("Axis1", "MC-JM204"));
            Mock.Get(config.Controller).Setup(c => c.ControllerType).Returns(ControllerType.Get(28));
            var axis = Mock.Get(config.GetAxisList()[0]);
            axis.Setup(a => a.ObjectNumber).Returns(3);
            axis.Setup(a => a.ModuleFamily).Returns(axis.Object.Info.ModuleFamily);

            var variable = Solnolia.Motion.Osci.OsciVariable.UpdateVariable(config, new Solnolia.Motion.Osci.OsciVariable("Axis1", "MC-JM204", "Status", "MC_AX_9003"));
            Assert.Equal("50039003", variable.RegisterNo);
            Assert.Equal(1, new Solnolia.Motion.HardwareConfigurationWrapper(config).FindUnusedAxisObjectNumber("Axis2"));
            var report = Solnolia.Motion.Data.ConsistencyCheck.Check("P", config).ToXmlDocument(System.Globalization.CultureInfo.InvariantCulture);
            Assert.Null(report.SelectSingleNode("//Message[@ID='90016']"));
        }

        [Fact]
        public void MotorOptionIsFoundByItsSymbolicId()
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            Assert.Equal(Motor.ID_EXTERNAL_MOTOR, ZenriLixEnums.Get().GetEnumItem(ZenriLixEnums.ID_ENUM_MOTOR).GetOption("extern").Value);
            // The catalogue's own enumeration lists no built-in entries, so the name finds nothing.
            Assert.Null(Motors.Get().GetOption("extern"));
        }
    }
}
