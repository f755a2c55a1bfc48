using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.OS;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Xunit;

namespace JetCommon.Tests
{
    /// <summary>Controller OS update: the OS file is matched to the configuration and sent to the controller stand-in.</summary>
    public class OsUpdateTests
    {
        /// <summary>A configuration whose controller (catalogue id C28, uid 1) is reached at 127.0.0.1.</summary>
        private static IHardwareConfiguration Config()
        {
            var hw = HardwareJobsTests.Config();
            var module = new Mock<IModuleEx> { DefaultValue = DefaultValue.Empty };
            module.Setup(m => m.Uid).Returns(1);
            module.Setup(m => m.ProductName).Returns("JC-360-MC");
            hw.Setup(h => h.GetModulesById(It.IsAny<string>(), true, false)).Returns(new List<IModuleEx>());
            hw.Setup(h => h.GetModulesById("C28", true, false)).Returns(new List<IModuleEx> { module.Object });
            var connective = new Mock<IConnectiveModule> { DefaultValue = DefaultValue.Empty };
            connective.Setup(c => c.ConnectionParam).Returns(new JetConnectionParam.Ethernet(28, IPAddress.Loopback));
            connective.Setup(c => c.Module).Returns(module.Object);
            connective.Setup(c => c.ExtensionInfo).Returns((IExtensionInfo)null);
            hw.Setup(h => h.GetConnectiveModuleByUid(1, It.IsAny<bool>())).Returns(connective.Object);
            return hw.Object;
        }

        /// <summary>Header (module id, loader at 18, system after it, id option), loader and system; cut to length if given.</summary>
        private static string OsFile(ushort moduleId, ushort idOpt, int length = int.MaxValue)
        {
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((ushort)0); writer.Write(moduleId); writer.Write((ushort)18); writer.Write((ushort)100);
                writer.Write(118); writer.Write(5000); writer.Write(idOpt);
                writer.Write(new byte[5100]);
            }
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".os");
            File.WriteAllBytes(file, stream.ToArray().Take(length).ToArray());
            return file;
        }

        [Fact]
        public void UpdateOs_SendsAFittingOsFileToTheController()
        {
            var hw = Config();
            var file = OsFile(0x1C, 28);
            var statuses = new List<int>();

            var candidates = OsUpdate.FindCompatibleModules(hw, file);
            new OsUpdate(hw).UpdateOs(file, candidates.Single().Uid, false, (h, status, data, param) => { statuses.Add(status); return 1; });

            Assert.Equal(1, candidates.Single().Uid);
            Assert.Equal(new[] { 152, 155, 156 }, statuses.Distinct());
        }

        [Fact]
        public void AnOsFileFindsTheControllerOfEveryCatalogueEntryByItsConfigId()
        {
            var hw = HardwareJobsTests.Config();
            hw.Setup(h => h.GetModulesById(It.IsAny<string>(), true, false)).Returns(new List<IModuleEx>());
            // 021's controller files (019's JX3-BN-ETH file is not part of this test's installation)
            var controllers = ServiceProvider.Get<IHardwareService>().HardwareData.ControllerData.Where(c => c.ID != null).ToList();
            foreach (var controller in controllers)
            {
                var module = new Mock<IModuleEx> { DefaultValue = DefaultValue.Empty };
                module.Setup(m => m.Uid).Returns(int.Parse(controller.ID.Substring(1)));
                hw.Setup(h => h.GetModulesById(controller.ID, true, false)).Returns(new List<IModuleEx> { module.Object });
            }

            // the id option of an OS file is the controller's id number, e.g. 27 for the JC-940-MC (C27)
            Assert.Contains(controllers, c => c.ID == "C27");
            Assert.All(controllers, c => Assert.Equal(c.ID, "C" + OsUpdate.FindCompatibleModules(hw.Object, OsFile(0x1B, ushort.Parse(c.ID.Substring(1)))).Single().Uid));
        }

        [Fact]
        public void OsFilesForOtherControllersOrCutShortAreRefused()
        {
            var hw = Config();

            Assert.Empty(OsUpdate.FindCompatibleModules(hw, OsFile(0x1B, 27)));   // another controller's OS
            Assert.Empty(OsUpdate.FindCompatibleModules(hw, OsFile(0x1C, 28, 10))); // shorter than its header
            var cut = OsFile(0x1C, 28, 1000);                                       // header fits, system part missing
            Assert.Single(OsUpdate.FindCompatibleModules(hw, cut));
            Assert.Throws<IOException>(() => new OsUpdate(hw).UpdateOs(cut, 1));
        }
    }
}
