/*
 * Unit tests for the shared hardware library, built on Moq mocks instead of a loaded project.
 * `Config` builds a mocked hardware configuration whose single controller is also its only bus
 * node, with fixed timing and a loopback Ethernet address. Code generation, the MC.ini writer and
 * the hardware check all run against that configuration, with some tests changing individual
 * setups through Mock.Get. The remaining tests cover offset decoding, bit access through a data
 * word, reading a registry string and the .NET type chosen for EtherCAT data types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Win32;
using Moq;
using Solnolia.Common.CodeGen;
using Solnolia.Common.Hardware;
using Solnolia.Common.Hardware.EtherCAT.General.DataType;
using Solnolia.Common.Jet32;
using Solnolia.Common.LibraryManager;
using Solnolia.Common.Services;
using Solnolia.Common.Setup;
using Xunit;
using IJetBitItemInfo = Solnolia.Common.DataTypes.IJetBitItemInfo;
using IJetDataItemInfo = Solnolia.Common.DataTypes.IJetDataItemInfo;

namespace JetCommon.Tests
{
    /// <summary>Code generation, config files and the hardware check on a hardware configuration.</summary>
    public class HardwareJobsTests
    {
        /// <summary>A hardware configuration with a JC-340 at 127.0.0.1 and the given axes and groups.</summary>
        internal static Mock<IHardwareConfiguration> Config(IEnumerable<IAxis> axes = null, IEnumerable<IAxisGroup> groups = null)
        {
            ServiceInitializer.CreateServices();
            // DefaultValue.Empty makes members that are not set up return default values and empty
            // arrays or enumerables, so the code under test meets no null collections and no
            // nested mocks.
            var controller = new Mock<IMainController> { DefaultValue = DefaultValue.Empty };
            // As<> adds the timing interface to the same mock object, so a cast of the controller
            // to IControllerTimingSettings finds cycle time 2000 and multicast number -5. The
            // MC.ini test expects these to appear as 2 and 0.
            var timing = controller.As<IControllerTimingSettings>();
            timing.Setup(t => t.CycleTime).Returns(2000);
            timing.Setup(t => t.MulticastNumber).Returns(-5);
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(24));
            controller.Setup(c => c.Name).Returns("JC-340");
            controller.Setup(c => c.ConnectionParam).Returns(new JetConnectionParam.Ethernet(24, IPAddress.Loopback));
            var hw = new Mock<IHardwareConfiguration> { DefaultValue = DefaultValue.Empty };
            hw.Setup(h => h.Name).Returns("Config1");
            hw.Setup(h => h.ProjectName).Returns("Project1");
            hw.Setup(h => h.MainController).Returns(controller.Object);
            hw.Setup(h => h.Controller).Returns(controller.Object);
            // The main controller doubles as the configuration's only bus node.
            hw.Setup(h => h.BusNodes).Returns(new IBusNode[] { controller.Object });
            // A null argument becomes an empty list. The list is built once, when the setup is
            // made, and every call returns that same list.
            hw.Setup(h => h.GetAxisList()).Returns((axes ?? Enumerable.Empty<IAxis>()).ToList());
            hw.Setup(h => h.GetAxisGroupList()).Returns((groups ?? Enumerable.Empty<IAxisGroup>()).ToList());
            return hw;
        }

        [Fact]
        public void CodeGenerator_RendersTheLibrarysStyleSheetOverTheConfiguration()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            // The stylesheet prints a comment line holding the info.file.id parameter and the
            // Object.Name of every Controller element in the serialized configuration.
            File.WriteAllText(Path.Combine(dir.FullName, "HwConfig.stx.xslt"),
                "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"text\"/>" +
                "<xsl:param name=\"info.file.id\"/><xsl:template match=\"/\">// <xsl:value-of select=\"$info.file.id\"/>: " +
                "<xsl:for-each select=\"//Controller\"><xsl:value-of select=\"Object.Name\"/></xsl:for-each></xsl:template></xsl:stylesheet>");
            // The descriptor's path puts it in the temp folder, so the relative XSLT file name
            // resolves next to it; the .libdesc file itself is never written.
            var lib = new LibraryDescriptor { Name = "ExampleLib", Version = "1.0.0.0", CompletePathName = Path.Combine(dir.FullName, "ExampleLib.libdesc") };
            lib.XslFiles.Add(new XslFileInfo { XmlVersion = "1.0", XslFile = "HwConfig.stx.xslt" });

            var files = new CodeGenerator().GenerateCode(new List<LibraryDescriptor> { lib }, Config().Object, dir);

            // The output name is the XSLT name without ".xslt". As the expected text shows,
            // "HwConfig.stx" becomes the ID "HWCONFIG_STX" and the controller name follows it.
            var file = Path.Combine(dir.FullName, "HwConfig.stx");
            Assert.True(File.Exists(file));
            // Trim removes a byte-order mark the writer may put at the start of the file.
            Assert.Equal("// HWCONFIG_STX: JC-340", File.ReadAllText(file).Trim('\uFEFF'));
        }
    
        [Fact]
        public void ConfigBuilder_WritesMCIniForTheControllersTiming()
        {
            var hw = Config();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            var messages = new List<string>();

            // The callback collects level and message text, but this test asserts only on the
            // written file and the download's remote path.
            var download = ConfigBuilder.Write(dir, hw.Object, hw.Object.MainController, ConfigBuilder.MC_INI, (level, msg) => messages.Add(level + " " + msg));

            var text = File.ReadAllText(Path.Combine(dir.FullName, "MC.ini"));
            Assert.Equal("/Motion/MC.ini", download.RemotePath);
            Assert.Contains("$Timing:        2   (dez)", text);
            Assert.Contains("$MultiCast:        0   (dez)", text); // a negative multicast number is written as 0
        }

        [Fact]
        public void HardwareConfigCheck_ReportsAxesOnAControllerWithoutMotion()
        {
            var axis = new Mock<IAxis> { DefaultValue = DefaultValue.Empty };
            axis.Setup(a => a.Name).Returns("Axis1");
            // An axis of type MC-JM204 on controller type 24 must give exactly one issue, in this
            // exact wording.
            axis.Setup(a => a.Info).Returns(AxisType.GetByName("MC-JM204"));
            var hw = Config(new[] { axis.Object });

            var report = HardwareConfigCheck.Check("Project1", hw.Object);

            Assert.Equal("Axis1: Controller not suitable for motion control", Assert.Single(report.Issues));
        }

        [Fact]
        public void HardwareConfigCheck_NamesTheInvalidAddressOfAController()
        {
            var hw = Config();
            Mock.Get(hw.Object.MainController).Setup(c => c.ConnectionParam)
                .Returns(new JetConnectionParam.Ethernet(24, IPAddress.Any) { SelectedInterface = InterfaceFlagType.Ethernet });

            var report = HardwareConfigCheck.Check("Project1", hw.Object);

            Assert.Contains("JC-340: IP-Address is invalid: 0.0.0.0", report.Issues);
        }

        [Fact]
        public void HardwareConfigCheck_ReportsAnEtherCATAxisDeviceWithoutIdThatIsNoConfiguredAxis()
        {
            var hw = Config();
            var controller = Mock.Get(hw.Object.MainController);
            // Switches the controller to type 27 and gives it one EtherCAT master. The master has
            // one slave at station 1001 holding an "Axis" family device with ID -1. Config() has
            // no axes, so the device matches no configured axis and must be reported by name.
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(27));
            controller.Setup(c => c.Name).Returns("JC-940-MC");
            var device = new Mock<IDevice> { DefaultValue = DefaultValue.Empty };
            device.Setup(d => d.Name).Returns("Axis9");
            device.Setup(d => d.ModuleFamily).Returns("Axis");
            device.Setup(d => d.DeviceID).Returns(-1);
            var slave = new Mock<IEtherCATModule> { DefaultValue = DefaultValue.Empty };
            slave.Setup(s => s.StationAddress).Returns(1001);
            slave.Setup(s => s.Devices).Returns(new[] { device.Object });
            var master = new Mock<IBusMaster> { DefaultValue = DefaultValue.Empty };
            master.Setup(m => m.Type).Returns(BusType.EtherCAT);
            master.Setup(m => m.Slaves).Returns(new IBusSlave[] { slave.Object });
            controller.Setup(c => c.BusMasters).Returns(new[] { master.Object });

            var report = HardwareConfigCheck.Check("Project1", hw.Object);

            Assert.Contains(report.Issues, issue => issue.Contains("Axis9"));
        }

        [Fact]
        public void OffsetToAxisHw_HandsTheDecodedNumbersToTheCaller()
        {
            // the JC-340's formulas decode every number of an offset to 0
            var axisHw = new ControllerType.MotionInfo.FormulaInfo.TagAxisHW { _nOffset = 200013000, _nObject = 9, _nBoard = 9, _nModule = 9, _nSlave = 9 };

            Assert.True(ControllerType.Get(24).Motion.Formula.OffsetToAxisHw(ref axisHw));
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { axisHw._nObject, axisHw._nBoard, axisHw._nModule, axisHw._nSlave });
        }

        /// <summary>Data items of the given infos on a setup context that stays offline.</summary>
        private class DataItems : JetDataItemManager
        {
            private readonly IJetDataItemInfo[] _infos;
            private readonly Mock<ISetupContext> _context = new Mock<ISetupContext> { DefaultValue = DefaultValue.Empty };

            public DataItems(params IJetDataItemInfo[] infos)
            {
                // The constructor only stores the infos and sets up the context. GetDataItem
                // resolves an ID through the manager's own indexer, so a bit item finds its word
                // among the same infos.
                _infos = infos;
                // An empty target info for every item keeps the context offline, so values stay in
                // the manager and never go to a controller.
                _context.Setup(c => c.GetTargetInfo(It.IsAny<IJetDataItemInfo>())).Returns(string.Empty);
                _context.Setup(c => c.GetDataItem(It.IsAny<string>())).Returns((string id) => this[id]);
            }

            public override IEnumerable<IJetDataItemInfo> GetDataItemInfos() => _infos;
            protected override ISetupContext SetupContext => _context.Object;
            public T Get<T>(IJetDataItemInfo info) => GetValue<T>(info, false);
            public void Set<T>(IJetDataItemInfo info, T value) => SetValue(info, value, false);
        }

        [Fact]
        public void JetDataItemManager_ReadsAndWritesABitItemThroughItsWord()
        {
            // Word DR100 is set to 9, binary 1001, so bit 3 reads true. Clearing bit 3 leaves
            // binary 0001, and the word must then read 1.
            var word = new Mock<IJetDataItemInfo> { DefaultValue = DefaultValue.Empty };
            word.Setup(i => i.ID).Returns("DR100");
            word.Setup(i => i.Type).Returns("int");
            var bit = new Mock<IJetBitItemInfo> { DefaultValue = DefaultValue.Empty };
            bit.Setup(i => i.ID).Returns("DR100.3");
            bit.Setup(i => i.Type).Returns("bool");
            bit.Setup(i => i.Bit).Returns(3);
            bit.Setup(i => i.BaseItem).Returns(word.Object);
            var items = new DataItems(word.Object, bit.Object);

            items.Set(word.Object, 9);
            Assert.True(items.Get<bool>(bit.Object));
            items.Set(bit.Object, false);
            Assert.Equal(1, items.Get<int>(word.Object));
        }

        [Fact]
        public void SmartRegKey_GetStringGivesTheStoredValueOverAnEmptyDefault()
        {
            // CreateSubKey opens the key if it already exists, so repeated runs overwrite the same
            // value.
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\JetCommon.Tests\SmartRegKey"))
            {
                key.SetValue("Name", "stored");

                Assert.Equal("stored", new Solnolia.Common.SmartRegKey(key).GetString("Name", ""));
            }
        }

        [Fact]
        public void EtherCatDataTypeHelper_GivesATypeThatHoldsUnsignedAnd64BitValues()
        {
            // the SDO/PDO update reads an object as this type, so the bus value must convert to it
            foreach (var (dataType, value) in new (EtherCatDataType, object)[]
                         { (EtherCatDataType.UDINT, uint.MaxValue), (EtherCatDataType.LINT, long.MinValue), (EtherCatDataType.ULINT, ulong.MaxValue) })
                Assert.Equal(value, Convert.ChangeType(value, EtherCatDataTypeHelper.GetDNetType(dataType)));
        }
    }
}
