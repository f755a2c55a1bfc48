using System;
using System.Collections.Generic;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Conversion;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>Converter: wizard text (WC:Hide) to Motion API ST code.</summary>
    public class ConverterTests
    {
        internal static string Wizard(string func, string axis, string axisType, params (string n, string v)[] ps)
        {
            var p = "<P><N>AxisName</N><V>" + axis + "</V></P>" + (axisType == null ? "" : "<P><N>AxisType</N><V>" + axisType + "</V></P>");
            foreach (var (n, v) in ps) p += "<P><N>" + n + "</N><V>" + v + "</V></P>";
            return "//{{ Wizard generated Code. Do not edit!\n(*<WC:Hide>\n<WC:Ver>1.10</WC:Ver>\n<WC:Type>Motion</WC:Type>\n<WC:Func>" + func +
                   "</WC:Func>\n<WC:Vis>" + func + " ( " + axis + " )</WC:Vis>\n<WC:Tooltip>" + func + " ( " + axis + " )</WC:Tooltip>\n<WC:Pers><Persistence>\n" + p +
                   "</Persistence></WC:Pers>\n</WC:Hide>*)\n//}}";
        }

        internal static IHardwareConfiguration Config(params (string name, string type)[] axes)
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var list = new List<IAxis>();
            foreach (var (name, type) in axes)
            {
                var axis = new Mock<IAxis>();
                axis.Setup(a => a.Name).Returns(name);
                axis.Setup(a => a.AxisType).Returns(type);
                axis.Setup(a => a.ModuleFamily).Returns(type);
                axis.Setup(a => a.Info).Returns(AxisType.GetByName(type));
                list.Add(axis.Object);
            }
            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(24));
            controller.Setup(c => c.Name).Returns("JC-340");
            var config = new Mock<IHardwareConfiguration>();
            config.Setup(c => c.Name).Returns("Config1");
            config.Setup(c => c.Controller).Returns(controller.Object);
            config.Setup(c => c.GetAxisList()).Returns(list);
            config.Setup(c => c.GetAxisGroupList()).Returns(new List<IAxisGroup>());
            return config.Object;
        }

        [Fact]
        public void ConvertsTwoCommandsAndNamesTheLibrary()
        {
            var converter = new MotionCommandConverter();
            var config = Config(("Axis1", "MC-JM2xx"), ("Axis2", "JM-206"));
            Assert.Null(converter.RequiredLibrary);

            var ptp = converter.Convert(config, Wizard("MotionMovePtp", "Axis1", "MC-JM2xx",
                ("Function", "10"), ("PosMode", "-1"), ("TargetPosition", "100.5"), ("Speed", "20"), ("Acceleration", "*"), ("Deceleration", "*"), ("Destination", "*")));
            Assert.Equal("Axis1.MovePtp.Start( , 100.5, 20,  ,  ,  );\n", ptp);

            // The axis type comes from the hardware configuration when the wizard text has none.
            var stop = converter.Convert(config, Wizard("MotionStop", "Axis2", null, ("Function", "0")));
            Assert.Equal("Axis2.State.ForceStop(StateTransitionStopModes.MaxDeceleration);\n", stop);

            // The installation's library folder (empty here): the last known Motion API version is named.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Lib"));
            Assert.Equal("Motion API v" + MotionCommandConverter.LatestMotionApiVersion, converter.RequiredLibrary);
            converter.Reset();
            Assert.Null(converter.RequiredLibrary);
        }

        [Fact]
        public void AxisSlopeWithoutASlopeTypeLeavesItBlank()
        {
            var config = Config(("Axis1", "MC-JM2xx"));
            var slope = Wizard("MotionWriteParameter", "Axis1", null, ("Parameter", "5"), ("Length", "1"), ("LabelNumber_0", "7901"), ("Value_0", "10"));
            Assert.Equal("Axis1.Slope.Configure(10,  ,  ,  );\n", new MotionCommandConverter().Convert(config, slope));
        }

        [Fact]
        public void EnumValuesAreWrittenAsApiCode()
        {
            var power = new MotionCommandConverter().Convert(Config(("Axis2", "JM-206")),
                Wizard("MotionPower", "Axis2", "JM-206", ("Status", "0"), ("Mode", "103")));
            // Mode values above 100 keep their last two digits; an option the catalogue does not name is a conversion.
            Assert.Equal("Axis2.PowerEnable(ControlModes(3));\n", power);
            // An option the catalogue names is written by its name.
            var velocity = new MotionCommandConverter().Convert(Config(("Axis2", "JM-206")),
                Wizard("MotionMoveVelocity", "Axis2", "JM-206", ("Function", "56"), ("SpeedDirection", "1"), ("Speed", "100")));
            Assert.Equal("Axis2.MoveVelocity.Start(Directions.Negative, 100,  );\n", velocity);
        }

        [Fact]
        public void VirtualAxisSlopeWithoutASlopeTypeLeavesItBlank()
        {
            var config = Config(("Virtual1", "MC-VirtualAxis"));
            var slope = Wizard("MotionWriteParameter", "Virtual1", null, ("Parameter", "2"), ("Length", "1"), ("LabelNumber_0", "7901"), ("Value_0", "10"));
            Assert.Equal("Virtual1.Slope.Configure(10,  ,  ,  );\n", new MotionCommandConverter().Convert(config, slope));
        }

        [Fact]
        public void VirtualAxisStopConvertsThroughTheVirtualAxisClass()
        {
            // The wizard text of examples/IdeHost/data/009/Stop.wiz on a virtual axis: its type comes from the configuration.
            var config = Config(("Virtual1", "MC-VirtualAxis"));
            var stop = Wizard("MotionStop", "Virtual1", null, ("Function", "2"), ("Deceleration", "0.5"));
            Assert.Equal("Solnolia.Motion.Programming.Commands43.MC.VirtualAxis.MotionStop",
                new Solnolia.Motion.Programming.Commands.MotionCommandFactory(null).Create(config, stop).GetType().FullName);
            Assert.Equal("Virtual1.Stop( , 0.5);\n", new MotionCommandConverter().Convert(config, stop));
        }

        [Fact]
        public void WizardTextWithAnEmptyTooltipConverts()
        {
            // MotionWizardXXL.SetPersistenceXml writes the wizard text with an empty WC:Tooltip.
            var config = Config(("Virtual1", "MC-VirtualAxis"));
            var stop = Wizard("MotionStop", "Virtual1", null, ("Function", "2"), ("Deceleration", "0.5"))
                .Replace("<WC:Tooltip>MotionStop ( Virtual1 )</WC:Tooltip>", "<WC:Tooltip></WC:Tooltip>");
            Assert.Equal("Virtual1.Stop( , 0.5);\n", new MotionCommandConverter().Convert(config, stop));
        }

        [Fact]
        public void UnknownCommandOrMissingInputIsRefused()
        {
            var converter = new MotionCommandConverter();
            var config = Config(("Axis1", "MC-JM2xx"));
            Assert.Throws<NotSupportedException>(() => converter.Convert(config, Wizard("MotionFly", "Axis1", "MC-JM2xx")));
            Assert.Throws<ArgumentException>(() => converter.Convert(config, ""));
            Assert.Throws<ArgumentNullException>(() => converter.Convert(null, Wizard("MotionStop", "Axis1", "MC-JM2xx")));
        }
    }
}
