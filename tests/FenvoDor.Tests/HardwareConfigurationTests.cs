/*
 * Tests that load a project's hardware file from an XML template into a HardwareTree and check
 * what comes out of it: the controller and node tree, the MC.ini written by ConfigBuilder, and XML
 * save/reload round trips of the tree, EtherCAT settings and subscriber variables. Other tests
 * cover PDO mapping checks, the EtherCAT info text read through a mocked Jet32 register, the
 * diagnosis of a SimulatedMaster, and moving an axis group. Load creates the services and then
 * builds the tree. The two SaveAndReload overloads write an object inside a wrapper element and
 * read it back into a new instance. Files go to fresh GUID-named folders under the temp path.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using EcWrapperDotNet;
using FenvoDor.EtherCat.Diagnosis.Model.Factories;
using FenvoDor.EtherCat.Diagnosis.Services.Factories;
using FenvoDor.EtherCat.Diagnosis.ViewModel;
using FenvoDor.EtherCat.Diagnosis.ViewModel.Factories;
using RASClient.Contracts.Enums;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>A project's hardware file loaded into HardwareConfiguration, its files and its EtherCAT diagnosis.</summary>
    public class HardwareConfigurationTests
    {
        private const string HardwareFile = @"<HardwareTreeEx><VersionNr>37</VersionNr><ProjectName>Prj</ProjectName><Config><Name>Config1</Name>
  <HwNode><ID>C28</ID><Name>JC-360-MC</Name><HwNode><ID>M3016</ID><Name>JX3-DI16</Name></HwNode></HwNode>
  <ControllerData><Type>28</Type><Name>JC-360-MC</Name><Ethernet>true</Ethernet><EthernetIPAddress>127.0.0.1</EthernetIPAddress>{0}</ControllerData>
</Config></HardwareTreeEx>";

        private static HardwareTree Load(string controllerExtra)
        {
            // The services are created before the tree is built, so each load runs with them in
            // place.
            ServiceInitializer.CreateServices();
            var doc = new XmlDocument();
            doc.LoadXml(string.Format(HardwareFile, controllerExtra));
            var tree = new HardwareTree();
            tree.LoadFromXml(doc.DocumentElement);
            return tree;
        }

        [Fact]
        public void LoadSaveAndWriteConfigurationFiles()
        {
            var tree = Load("<CycleTime>2000</CycleTime>");
            var config = tree.FindConfiguration("Config1");
            Assert.Equal("JC-360-MC", config.MainController.Name);
            // Flattens one level: each top node is followed by its direct children, giving C28
            // then M3016.
            Assert.Equal(new[] { "C28", "M3016" }, config.ArrHardwareNodes.SelectMany(n => new[] { n }.Concat(n.ArrChildNodes)).Select(n => n.ID));

            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorTests-" + Guid.NewGuid().ToString("N")));
            // Only MC.ini is requested and the log callback is ignored; ToList runs the whole
            // enumeration, so the files exist before the checks.
            var files = ConfigBuilder.Write(dir, config, config.Controller, new[] { ConfigBuilder.MC_INI }, (l, m) => { }).ToList();
            // The cycle time 2000 from the template appears as 2 in the Timing line.
            Assert.Contains("$Timing:        2", File.ReadAllText(Path.Combine(dir.FullName, "MC.ini")));
            Assert.Single(files);

            // The tree is saved under the project name from the template, then read back through
            // LoadFromFile and LoadFromXml, as a saved project would be.
            string saved = Path.Combine(dir.FullName, "Prj.hardware");
            tree.SaveToXML(saved);
            var reloaded = new HardwareTree();
            reloaded.LoadFromXml(HardwareTree.LoadFromFile(saved).DocumentElement);
            var again = reloaded.FindConfiguration("Config1");
            Assert.Equal("127.0.0.1", again.CData.EthernetIPAddress);
            Assert.Equal(2000, again.CData.CycleTime);
            Assert.Equal("M3016", again.ArrHardwareNodes[0].ArrChildNodes.Single().ID);
        }

        [Fact]
        public void StoredCanHardwareIdIsLoaded()
        {
            // A CANHardwareId element in ControllerData is read into CData, here the value 3.
            Assert.Equal(3, Load("<CANHardwareId>3</CANHardwareId>").FindConfiguration("Config1").CData.CANHardwareId);
        }

        /// <summary>
        /// LoadXml needs a single root, so the saved content is wrapped in an EtherCATConfig
        /// element, which the reload then gets as its DocumentElement.
        /// </summary>
        private static EtherCATConfiguration SaveAndReload(EtherCATConfiguration config)
        {
            var text = new StringWriter();
            using (var writer = new XmlTextWriter(text))
            {
                writer.WriteStartElement("EtherCATConfig");
                config.SaveToXml(writer, new UnknownNodesHandler());
                writer.WriteEndElement();
            }
            var doc = new XmlDocument();
            doc.LoadXml(text.ToString());
            var reloaded = new EtherCATConfiguration();
            reloaded.LoadFromXml(doc.DocumentElement, new UnknownNodesHandler());
            return reloaded;
        }

        [Fact]
        public void DisabledEoEAndActivePdoEntriesSurviveSaveAndReload()
        {
            var config = new EtherCATConfiguration { VendorID = 0xB3, ProductCode = 0x6 };
            ((EtherCATConfiguration.EoEConfiguration)config.EoE).Enable = false;
            // One active PDO entry with the address 0x7000:1, which has to come back unchanged
            // after the reload.
            config.AddActivePdoEntry("Outputs", 0x1600, "Out1", "0x7000:1");
            var reloaded = SaveAndReload(config);
            Assert.False(reloaded.EoE.Enable);
            Assert.Equal("0x7000:1", reloaded.ActivePdoEntries.Single().Address);
        }

        [Fact]
        public void CopiedEtherCATConfigurationKeepsTheSettingsAndLeavesTheSourceAlone()
        {
            var source = new EtherCATConfiguration { VendorID = 2, SyncMode = false };
            source.IOMappings.IOMappings.Add(new IOMapping { STXVariable = "x", PDOEntry = "Out1" });
            source.AddActivePdoEntry("Outputs", 0x1600, "Out1", "0x7000:1");
            // The copy constructor; resetting the copy to defaults below must leave the source's
            // single active PDO entry in place, so the two do not share that list.
            var copy = new EtherCATConfiguration(source);
            Assert.False(copy.SyncMode);
            Assert.Equal("x", copy.IOMappings.IOMappings.Single().STXVariable);
            copy.ResetToDefaults();
            Assert.Single(source.ActivePdoEntries);
        }

        [Fact]
        public void CheckingOnePdoMappingKeepsTheOtherActiveMappingsOfBothDirections()
        {
            var config = Load("").FindConfiguration("Config1");
            // Registers the configuration under the project name "PdoPrj", the same project name
            // the view model below receives.
            ProjectService.AddProjectContext(new Solnolia.Common.Workspace.ProjectContext(Solnolia.Common.Workspace.ProjectType.SmartX, "PdoPrj", new DirectoryInfo(Path.GetTempPath()), config));
            var hwNode = new HardwareNode { UserName = "Slave1" };
            var in1 = new PDO { PDOType = EtherCATPDOTypeEnum.TxPdo, Index = 0x1a00, Active = true };
            var in2 = new PDO { PDOType = EtherCATPDOTypeEnum.TxPdo, Index = 0x1a01, Active = true };
            var out1 = new PDO { PDOType = EtherCATPDOTypeEnum.RxPdo, Index = 0x1600, Active = true };
            // Two active input mappings (Tx 0x1a00, 0x1a01) and one active output mapping (Rx
            // 0x1600).
            hwNode.EtherCATConfig.TxPdo.AddRange(new[] { in1, in2 });
            hwNode.EtherCATConfig.RxPdo.Add(out1);
            var viewModel = new FenvoDor.ViewClasses.WPF.GenericEtherCAT.ViewModel.PDOMappingViewModel("PdoPrj", "Config1", true, null, hwNode, new Solnolia.Controls.WPF.ActionCommand(_ => { }), null);
            in2.Active = false;   // the user unchecks the second input mapping
            viewModel.CheckCommand.Execute(in2);
            // Only the unchecked 0x1a01 drops out: 0x1a00 stays active on the Tx side and 0x1600
            // on the Rx side.
            Assert.Equal(new uint[] { 0x1a00 }, hwNode.EtherCATConfig.ActiveTxPDOs);
            Assert.Equal(new uint[] { 0x1600 }, hwNode.EtherCATConfig.ActiveRxPDOs);
        }

        /// <summary>
        /// Same wrap-write-reload pattern as the EtherCAT overload, with a PSVariable root element.
        /// </summary>
        private static FenvoDor.ViewClasses.WPF.PublisherSubscriber.SubscriberVariable SaveAndReload(FenvoDor.ViewClasses.WPF.PublisherSubscriber.SubscriberVariable variable)
        {
            var text = new StringWriter();
            using (var writer = new XmlTextWriter(text))
            {
                writer.WriteStartElement("PSVariable");
                variable.SaveToXml(writer, new UnknownNodesHandler());
                writer.WriteEndElement();
            }
            var doc = new XmlDocument();
            doc.LoadXml(text.ToString());
            var reloaded = new FenvoDor.ViewClasses.WPF.PublisherSubscriber.SubscriberVariable();
            reloaded.LoadFromXml(doc.DocumentElement, new UnknownNodesHandler());
            return reloaded;
        }

        [Fact]
        public void SubscriberValueOnErrorMaskOfZeroSurvivesSaveAndReload()
        {
            var variable = new FenvoDor.ViewClasses.WPF.PublisherSubscriber.SubscriberVariable { Name = "nIn", DataType = "regINT", ValueOnErrorMask = 0 };
            // A zero mask has to come back as zero after the reload.
            Assert.Equal(0u, SaveAndReload(variable).ValueOnErrorMask);
        }

        [Fact]
        public void SubscriberSetValueOnErrorTurnedOffSurvivesSaveAndReload()
        {
            var variable = new FenvoDor.ViewClasses.WPF.PublisherSubscriber.SubscriberVariable { Name = "nIn", DataType = "regINT", SetValueOnError = false };
            Assert.False(SaveAndReload(variable).SetValueOnError);
        }

        /// <summary>
        /// Packs ASCII text into a 64-int block, 4 bytes per int in BitConverter's byte order. The
        /// text is padded with spaces to a multiple of 4, and the ints after it stay zero. Example:
        /// "three" (5 chars) is padded to 8 bytes, which fill block[0] and block[1]. Text longer
        /// than 256 characters does not fit the block.
        /// </summary>
        private static int[] Block(string text)
        {
            var block = new int[64];
            var bytes = System.Text.Encoding.ASCII.GetBytes(text.PadRight(4 * ((text.Length + 3) / 4), ' '));
            for (int i = 0; i < bytes.Length / 4; i++)
                block[i] = BitConverter.ToInt32(bytes, 4 * i);
            return block;
        }

        [Fact]
        public void EtherCATInfoOfAShorterHistoryHoldsNoTextOfTheEarlierRead()
        {
            // Each ReadValues call takes the next block from the queue. The first read gets one,
            // two, three and an all-zero block; the second gets four and an all-zero block, a
            // shorter history than the first.
            var blocks = new System.Collections.Generic.Queue<int[]>(new[] { Block("one"), Block("two"), Block("three"), new int[64], Block("four"), new int[64] });
            var register = new Moq.Mock<Solnolia.Common.Jet32.IJet32Register>();
            register.Setup(r => r.ReadValues<int>(Moq.It.IsAny<uint>(), 64, Moq.It.IsAny<Solnolia.Common.Jet32.Jet32BlockMode>())).Returns(() => blocks.Dequeue());
            var adapter = new Moq.Mock<Solnolia.Common.Jet32.IJet32Adapter>();
            // The connection state is reported as Connected.
            adapter.Setup(a => a.ConnectionState).Returns(Solnolia.Common.Jet32.JetConnectionState.Connected);
            adapter.Setup(a => a.Register).Returns(register.Object);
            var service = new FenvoDor.EtherCat.Diagnosis.Services.EtherCATInfoService(adapter.Object);
            Assert.Contains("three", service.GetContent());
            string second = service.GetContent();
            Assert.Contains("four", second);
            // The second content shows the new text and none of the first read's text.
            Assert.DoesNotContain("three", second);
        }

        [Fact]
        public void ZeroCycleTimeIsReportedAndNoMCIniWritten()
        {
            var config = Load("<CycleTime>0</CycleTime>").FindConfiguration("Config1");
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorTests-" + Guid.NewGuid().ToString("N")));
            var messages = new System.Collections.Generic.List<string>();
            // Each message is stored as level plus text, so the check can look for a line starting
            // with "Error" that mentions Timing.
            ConfigBuilder.Write(dir, config, config.Controller, new[] { ConfigBuilder.MC_INI }, (l, m) => messages.Add(l + " " + m)).ToList();
            Assert.Contains(messages, m => m.StartsWith("Error") && m.Contains("Timing"));
        }

        [Fact]
        public void DiagnosisShowsTheSlavesOfTheMasterInSetupMode()
        {
            var config = Load("").FindConfiguration("Config1");
            string eni = Path.Combine(Path.GetTempPath(), "FenvoDorTests-" + Guid.NewGuid().ToString("N") + ".xml");
            // ENI with a master and two slaves, S1 and S2, at addresses 1001 and 1002, which the
            // simulated master serves.
            File.WriteAllText(eni, "<EtherCATConfig><Config><Master><Info><Name>M</Name></Info></Master>" +
                "<Slave><Info><Name>S1</Name><PhysAddr>1001</PhysAddr><VendorId>2</VendorId><ProductCode>17</ProductCode><RevisionNo>1</RevisionNo></Info></Slave>" +
                "<Slave><Info><Name>S2</Name><PhysAddr>1002</PhysAddr><VendorId>2</VendorId><ProductCode>18</ProductCode><RevisionNo>1</RevisionNo></Info></Slave>" +
                "</Config></EtherCATConfig>");
            // Listens on loopback at the default RAS port; the template's controller address is
            // also 127.0.0.1.
            using (new SimulatedMaster(eni, IPAddress.Loopback, RASClient.Contracts.Constants.PortRasMaster))
            {
                var model = new EtherCatDiagnosisModelFactory().Create();
                var service = new EtherCatDiagnosisDataServiceFactory().Create(model, new Jet32AdapterFactory(), config, null, new EtherCATInfoServiceFactory(),
                    new Solnolia.Common.Wrapper.Implementation.Factories.SystemWrapperFactory(), new RASClient.Impl.Model.Factories.ECatSubDeviceViewFactory(),
                    new RASClient.Impl.Model.Factories.ECatSubModuleViewFactory(), new ECatSubModuleViewComparerFactory(), new ThreadSleepServiceFactory());
                var viewModel = (EtherCatDiagnosisViewModel)new EtherCatDiagnosisViewModelFactory().Create(model, service);
                // Retries setup mode up to 50 times, 100 ms apart (about 5 s), until the
                // configuration's RAS client is connected; a null client counts as not connected.
                for (int i = 0; i < 50 && !(config.EtherCATRasClient?.IsConnected ?? false); i++)
                {
                    service.SetSetupMode(true);
                    System.Threading.Thread.Sleep(100);
                }
                // Then allows up to 30 more tries (about 3 s) until both slave views are there.
                for (int i = 0; i < 30 && model.SubDeviceViews.Count < 2; i++)
                {
                    service.SetSetupMode(true);
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Equal(new[] { "S1", "S2" }, model.SubDeviceViews.Select(v => v.Name));
                // The main device must be Operational and both slaves must be counted.
                Assert.Equal(StateOfEtherCat.Operational, viewModel.SelectedMainDeviceStatus);
                Assert.Equal(2, viewModel.NumberOfSubDevicesCurrentlyConnected);

                // Leaving setup mode empties the view again.
                service.SetSetupMode(false);
                Assert.Empty(model.SubDeviceViews);
                // Ends the diagnosis service while the simulated master is still running.
                service.Exit();
            }
        }

        [Fact]
        public void AxisGroupMovedDownReachesTheLastPlace()
        {
            var config = Load("").FindConfiguration("Config1");
            config.AxesGroupData = new[] { "G1", "G2", "G3" }.Select(n => new AxisGroupData { Name = n }).ToList();
            // Moving index 0 to index 2 takes G1 from the front to the end, so G2 and G3 move up
            // one place.
            config.MoveAxisGroup(0, 2);
            Assert.Equal(new[] { "G2", "G3", "G1" }, config.AxesGroupData.Select(g => g.Name));
        }
    }
}
