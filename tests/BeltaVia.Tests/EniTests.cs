/*
 * Builds an EtherCAT master with two slaves entirely from Moq mocks, writes one ESI description
 * for both devices into a temporary folder, and runs ConfigBuilder.Write over them to check the
 * ENI XML it produces. Generate is the shared path: it wires the slaves into a bus master, the
 * master into a main controller and that controller into a hardware configuration, then copies the
 * ESI to Resources/EtherCAT and collects every log line the builder reports into _messages. Tests
 * then read the written file, the ConfigEBI.xml beside it, or the error messages. xUnit creates a
 * new instance for each test, so each test gets its own folder, and Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Moq;
using Solnolia.Common.Hardware;
using Xunit;

namespace BeltaVia.Tests
{
    /// <summary>ConfigENI.xml for an EtherCAT master with two slaves, as the IDE has 021's ConfigBuilder write it.</summary>
    public class EniTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits without dashes, so each instance gets a folder
        /// name no other run shares.
        /// </summary>
        readonly DirectoryInfo _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "beltavia-" + Guid.NewGuid().ToString("N")));
        /// <summary>
        /// Each entry reads "level: text" as formatted by the callback in Generate; tests search it
        /// for errors and pass it as the failure text of assertions.
        /// </summary>
        readonly List<string> _messages = new List<string>();

        /// <summary>
        /// The recursive delete takes the generated ENI, EBI and ESI copies along with the folder.
        /// </summary>
        public void Dispose() => _dir.Delete(true);

        // ESI of both devices: a coupler and a drive with CoE, two PDOs and a DC mode.
        const string Esi = @"<EtherCATInfo><Vendor><Id>#x99</Id><Name>Demo</Name></Vendor><Descriptions><Devices>
  <Device><Type ProductCode='#x1100' RevisionNo='#x00110000'>C1100</Type><Name>Coupler</Name></Device>
  <Device><Type ProductCode='#x20' RevisionNo='#x1'>D20</Type><Name>Drive</Name>
    <RxPdo Sm='2'><Index>#x1600</Index><Name>Outputs</Name><Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Control</Name><DataType>UINT</DataType></Entry></RxPdo>
    <TxPdo Sm='3'><Index>#x1A00</Index><Name>Inputs</Name><Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Status</Name><DataType>UINT</DataType></Entry></TxPdo>
    <Mailbox><CoE /></Mailbox><Dc><OpMode><Name>DC</Name><AssignActivate>#x300</AssignActivate></OpMode></Dc></Device>
</Devices></Descriptions></EtherCATInfo>";

        /// <summary>
        /// The vendor is fixed at 0x99, the ESI's Vendor Id, so only product code and revision
        /// decide which ESI Device a slave matches. The lists are empty rather than null, so the
        /// builder can enumerate them. The user name is "S" plus the address, so 1002 gives
        /// "S1002".
        /// </summary>
        static IEtherCATModule Slave(int address, uint product, uint revision, string name, string previousPort = "")
        {
            var cfg = new Mock<IEtherCATConfiguration>();
            cfg.Setup(c => c.VendorID).Returns(0x99u);
            cfg.Setup(c => c.ProductCode).Returns(product);
            cfg.Setup(c => c.RevisionNo).Returns(revision);
            cfg.Setup(c => c.Description).Returns(name);
            // Left empty by every test; the first test still expects slave 1002 to name 1001 as
            // its previous port.
            cfg.Setup(c => c.PreviousPort).Returns(previousPort);
            cfg.Setup(c => c.ECSubDevices).Returns(new List<IEtherCATSubDevice>());
            cfg.Setup(c => c.RxPdo).Returns(new List<IEtherCATPDO>());
            cfg.Setup(c => c.TxPdo).Returns(new List<IEtherCATPDO>());
            cfg.Setup(c => c.Slots).Returns(new List<IEtherCATSlot>());
            var m = new Mock<IEtherCATModule>();
            m.Setup(s => s.IsPhysicallyConnected).Returns(true);
            m.Setup(s => s.StationAddress).Returns(address);
            m.Setup(s => s.UserName).Returns("S" + address);
            m.Setup(s => s.EtherCATConfig).Returns(cfg.Object);
            m.Setup(s => s.ModuleEtherCATConfigs).Returns(new List<IEtherCATConfiguration>());
            m.Setup(s => s.SafetyAxesConnections).Returns(new List<int>());
            return m.Object;
        }

        // A controller type of the given id (the double needs only its ID).
        static ControllerType Controller(int id)
        {
            // GetUninitializedObject creates the instance without running any constructor, so
            // every field stays at its default and only the ID property is set by reflection.
            var type = (ControllerType)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ControllerType));
            typeof(ControllerType).GetProperty("ID").SetValue(type, id);
            return type;
        }

        /// <summary>
        /// Returns the ENI FileInfo even when the build fails, so callers check Exists and
        /// _messages rather than catching an exception.
        /// </summary>
        FileInfo Generate(params IEtherCATModule[] slaves)
        {
            var master = new Mock<IBusMaster>();
            master.Setup(b => b.Type).Returns(BusType.EtherCAT);
            master.Setup(b => b.Slaves).Returns(slaves);
            var mc = new Mock<IMainController>();
            mc.Setup(c => c.BusMasters).Returns(new[] { master.Object });
            mc.Setup(c => c.OSVersion).Returns(new Version(2, 0));
            mc.Setup(c => c.ControllerType).Returns(Controller(28));
            // As<> adds IControllerTimingSettings to the same mock, so the main controller cast to
            // that interface reports a cycle time of 1000, which the first test reads back as
            // Master/CycleTime.
            var timing = mc.As<IControllerTimingSettings>();
            timing.Setup(t => t.CycleTime).Returns(1000);
            var hw = new Mock<IHardwareConfiguration>();
            hw.Setup(h => h.MainController).Returns(mc.Object);
            // MainController and Controller return the same object, so both routes into the
            // hardware configuration reach one controller.
            hw.Setup(h => h.Controller).Returns(mc.Object);
            hw.Setup(h => h.GetAxisList()).Returns(new List<IAxis>());

            // The ESI goes into Resources/EtherCAT below the folder passed to Write; the slaves in
            // the first test are resolved from this copy alone.
            Directory.CreateDirectory(Path.Combine(_dir.FullName, "Resources", "EtherCAT"));
            File.WriteAllText(Path.Combine(_dir.FullName, "Resources", "EtherCAT", "Demo.xml"), Esi);
            // The log callback receives a level and a text; the missing-ESI test expects a line
            // whose level renders as "Error".
            var file = ConfigBuilder.Write(_dir, hw.Object, mc.Object, ConfigBuilder.CONFIG_ENI_XML, (level, text) => _messages.Add(level + ": " + text)).LocalFile;
            return file;
        }

        [Fact]
        public void WritesEniWithMasterAndBothSlaves()
        {
            // Slave 1001 matches the coupler (product 0x1100, revision 0x110000, the ESI's
            // #x00110000) and slave 1002 matches the drive (product 0x20, revision 1).
            var eni = Generate(Slave(1001, 0x1100, 0x110000, "Coupler"), Slave(1002, 0x20, 1, "Drive"));
            Assert.True(eni.Exists, string.Join("\n", _messages));
            var config = XDocument.Load(eni.FullName).Root.Element("Config");
            Assert.Equal("1000", (string)config.Element("Master").Element("CycleTime"));
            var slaves = config.Elements("Slave").ToList();
            // The station addresses become PhysAddr, in the order the slaves were given.
            Assert.Equal(new[] { "1001", "1002" }, slaves.Select(s => (string)s.Element("Info").Element("PhysAddr")));
            Assert.Equal("1001", (string)slaves[1].Element("Info").Element("PreviousPort").Element("PhysAddr"));
            // The mocked configuration's PDO lists are empty, so the RxPdo and TxPdo and the CoE
            // mailbox are expected to come from the drive's ESI entry.
            Assert.Equal(new[] { "RxPdo", "TxPdo" }, slaves[1].Element("ProcessData").Elements().Select(e => e.Name.LocalName));
            Assert.NotNull(slaves[1].Element("Mailbox").Element("CoE"));
        }

        [Fact]
        public void ModuleSlotsFollowTheModulePositions()
        {
            var drive = Slave(1002, 0x20, 1, "Drive");
            Mock.Get(drive).Setup(s => s.IsMdp).Returns(true);
            // Module idents 5, 0 and 7 sit at positions 1 to 3. Only the non-zero idents are
            // expected to get an Add entry, numbered by their one-based position: 5 gives slot 1
            // and 7 gives slot 3.
            Mock.Get(drive).Setup(s => s.ModuleEtherCATConfigs).Returns(new[] { 5u, 0u, 7u }.Select(ident =>
            {
                var module = new Mock<IEtherCATConfiguration>();
                module.Setup(c => c.ModuleIdent).Returns(ident);
                return module.Object;
            }).ToList());
            var eni = Generate(Slave(1001, 0x1100, 0x110000, "Coupler"), drive);
            // ConfigEBI.xml is expected in the same folder as the ENI.
            var added = XDocument.Load(Path.Combine(eni.DirectoryName, "ConfigEBI.xml")).Descendants("Mdp").Elements("Add");
            Assert.Equal(new[] { "1", "3" }, added.Select(a => a.Elements("Value").Single(v => (string)v.Attribute("Name") == "SlotNr").Value));
        }

        [Fact]
        public void SlaveWithoutEsiFailsWithMessage()
        {
            // Product 0x77 has no Device in the ESI.
            var eni = Generate(Slave(1001, 0x1100, 0x110000, "Coupler"), Slave(1002, 0x77, 1, "Unknown"));
            // The failed build must leave no ENI behind.
            Assert.False(File.Exists(eni.FullName));
            Assert.Contains(_messages, m => m.StartsWith("Error") && m.Contains("no ESI entry"));
        }

        [Fact]
        public void DeviceInfoListsTheEsiDevices()
        {
            Directory.CreateDirectory(Path.Combine(_dir.FullName, "esi"));
            File.WriteAllText(Path.Combine(_dir.FullName, "esi", "Demo.xml"), Esi);
            // Reads the ESI folder directly, with no bus or controller involved.
            var devices = ConfigBuilder.GetDeviceInfo(new DirectoryInfo(Path.Combine(_dir.FullName, "esi")), false).ToList();
            Assert.Equal(new[] { "Coupler", "Drive" }, devices.Select(d => d.Name));
            // The ESI's "#x20" is expected to be parsed as hex, giving 0x20.
            Assert.Equal(0x20u, devices[1].ProductCode);
        }
    }
}
