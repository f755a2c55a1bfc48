/*
 * Exercises the EtherCAT output of the hardware client. One test copies a project and an ESI
 * device description into a fresh temp folder, loads it through HardwareManagerClient, and checks
 * the generated ENI file, the device symbol file and the file counts. The other test parses a
 * project without an EtherCAT bus master straight into a HardwareTree and checks that the ENI file
 * is not offered for its controller. The client test connects the view before loading and ends the
 * connection in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using FenvoDor.Interfaces;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>The configuration files and ConfigENI.xml of a project with an EtherCAT master and two devices, written through HardwareManagerClient and BeltaVia.</summary>
    public class EniTests
    {
        /// <summary>
        /// Creates the services before parsing, reads the file from the test output's data folder
        /// and returns its Config1 configuration, with no client or window involved.
        /// </summary>
        private static HardwareConfiguration Load(string file)
        {
            ServiceInitializer.CreateServices();
            var tree = new HardwareTree();
            tree.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file)).DocumentElement);
            return tree.FindConfiguration("Config1");
        }

        [Fact]
        public void ClientWritesTheConfigurationFilesAndTheEniWithBothDevices()
        {
            ServiceInitializer.CreateServices();
            // A GUID-named folder keeps runs apart, and the .hardware copy takes the project's
            // name so that it sits beside the .stxp path later given to LoadProject.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorEni-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "PrjEc019.hardware"), Path.Combine(dir, "PrjEc019.hardware"));
            var esiDir = Directory.CreateDirectory(Path.Combine(dir, "Config1", "Resources", "EtherCAT"));   // where the user puts the ESI files
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Demo.xml"), Path.Combine(esiDir.FullName, "Demo.xml"));
            IHardwareManagerClient client = new HardwareManagerClient();
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), false, IntPtr.Zero, true);
            try
            {
                string invalidConfigs = string.Empty, invalidControllers = string.Empty;
                Assert.Equal(1, client.LoadProject("PrjEc019", dir + "\\PrjEc019.stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
                Assert.Equal(2, client.GenerateConfigFiles("PrjEc019", "Config1"));   // the JC-940-MC's MC motion files ConfigENI.xml and SysConfig.xml, no ModConfig

                string eniMsg = string.Empty, configDir = dir + "\\Config1\\";
                // Starting at -1 means the later assertion of 0 proves that the method wrote the
                // error count.
                int eniErrors = -1;
                Assert.True(client.GenerateDeviceModulePDOInfoFiles("PrjEc019", "Config1", configDir + "EtherCATPDO.stxp", configDir + "EtherCATDevices.stxp",
                    configDir + "HardwareTree.stxp", dir + "\\", ref eniMsg, ref eniErrors));
                Assert.Equal(0, eniErrors);
                var eni = XDocument.Load(Path.Combine(dir, "Config1", "ConfigENI.xml")).Root.Element("Config");
                Assert.Equal("1000", (string)eni.Element("Master").Element("CycleTime"));
                // Slaves are compared in document order, so the two devices must keep physical
                // addresses 1001 and 1002 in that sequence.
                Assert.Equal(new[] { "1001", "1002" }, eni.Elements("Slave").Select(s => (string)s.Element("Info").Element("PhysAddr")));
                Assert.Contains("SPDOAddr_SubDevice1002_Inputs_Status", File.ReadAllText(Path.Combine(dir, "Config1", "EtherCATDevices.stxp")));
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        [Fact]
        public void ControllerWithoutEtherCatGetsNoEni()
        {
            var config = Load("Prj019.hardware");
            // With no bus master of EtherCAT type, the ENI file type must report itself
            // unsupported for the controller.
            Assert.DoesNotContain(config.MainController.BusMasters, bm => bm.Type == BusType.EtherCAT);
            Assert.False(ConfigBuilder.CONFIG_ENI_XML.IsSupportedBy(config.Controller));
        }
    }
}
