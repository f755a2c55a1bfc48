using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using FenvoDor.Interfaces;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>H8: the hardware window as the IDE drives it through HardwareManagerClient (xvfb-run, MONO_IOMAP=all).</summary>
    public class WindowTests
    {
        [Fact]
        public void WindowLoadsProjectAddsConfigurationGeneratesAndSaves()
        {
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorWindow-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(Path.Combine(dir.FullName, "Config1"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Prj019.hardware"), Path.Combine(dir.FullName, "Prj019.hardware"));
            var sink = new Mock<IHardwareManagerCallback>();
            IHardwareManagerClient client = new HardwareManagerClient();
            client.SetApplicationName("Tests", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(sink.Object), true, IntPtr.Zero, false);
            try
            {
                string invalidConfigs = string.Empty, invalidControllers = string.Empty;
                // A project without its hardware file is refused (-1) without a window of its own.
                Assert.Equal(-1, client.LoadProject("Missing", dir.FullName + "\\Missing.stxp", "main.stxp", false, "Config1", true, 0, ref invalidConfigs, ref invalidControllers));

                string prjFile = dir.FullName + "\\Prj019.stxp";
                Assert.Equal(1, client.LoadProject("Prj019", prjFile, "main.stxp", true, "Config1", true, 0, ref invalidConfigs, ref invalidControllers));
                Assert.Equal("JC-360-MC", client.GetMainController("Prj019", "Config1").Name);

                var cData = client.CreateControllerData();
                cData.CtrlType = (int)ControllerID.JC_940_MC;
                cData.Name = "JC-940-MC";
                cData.Ethernet = true;
                cData.EthernetIPAddress = "127.0.0.1";
                client.CreateNewHardwareConfig("Prj019", "Config2", "main.stxp", cData, "Prj019", "Config1", false, false, 0, dir.FullName + "\\");
                Assert.Equal(27, client.GetMainController("Prj019", "Config2").CtrlType);

                Assert.Equal(1, client.GenerateConfigFiles("Prj019", "Config1"));
                Assert.True(File.Exists(Path.Combine(dir.FullName, "Config1", "ModConfig.da")));

                Assert.True(client.SaveProject("Prj019", prjFile, "1.0"));
                var saved = new HardwareTree();
                saved.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(dir.FullName, "Prj019.hardware")).DocumentElement);
                Assert.Equal(new[] { "Config1", "Config2" }, saved.ArrConfigurations.Select(c => c.Name));
                Assert.Equal("C27", saved.FindConfiguration("Config2").ArrHardwareNodes[0].ID);
                sink.Verify(s => s.SetProjectModified("Prj019", true));
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
            }
        }
    }
}
