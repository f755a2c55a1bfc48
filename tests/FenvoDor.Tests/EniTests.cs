using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>H15: ConfigENI.xml of a project with an EtherCAT master and two devices, written through HardwareConfiguration and BeltaVia.</summary>
    public class EniTests
    {
        private static HardwareConfiguration Load(string file)
        {
            ServiceInitializer.CreateServices();
            var tree = new HardwareTree();
            tree.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file)).DocumentElement);
            return tree.FindConfiguration("Config1");
        }

        [Fact]
        public void EtherCatProjectWritesEniWithBothDevices()
        {
            var config = Load("PrjEc019.hardware");
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorEni-" + Guid.NewGuid().ToString("N")));
            var esiDir = Directory.CreateDirectory(Path.Combine(dir.FullName, "Resources", "EtherCAT"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Demo.xml"), Path.Combine(esiDir.FullName, "Demo.xml"));

            var files = ConfigBuilder.Write(dir, config, config.Controller, ConfigBuilder.MC_CONFIGS, (l, m) => { }).Select(f => f.LocalFile.Name).ToList();

            Assert.Contains("ConfigENI.xml", files);
            Assert.DoesNotContain("MC.ini", files);   // an EtherCAT controller gets no MC files
            var eni = XDocument.Load(Path.Combine(dir.FullName, "ConfigENI.xml")).Root.Element("Config");
            Assert.Equal("1000", (string)eni.Element("Master").Element("CycleTime"));
            Assert.Equal(new[] { "1001", "1002" }, eni.Elements("Slave").Select(s => (string)s.Element("Info").Element("PhysAddr")));
        }

        [Fact]
        public void ControllerWithoutEtherCatGetsNoEni()
        {
            var config = Load("Prj019.hardware");
            Assert.DoesNotContain(config.MainController.BusMasters, bm => bm.Type == BusType.EtherCAT);
            Assert.False(ConfigBuilder.CONFIG_ENI_XML.IsSupportedBy(config.Controller));
        }
    }
}
