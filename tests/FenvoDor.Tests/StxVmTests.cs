using System.IO;
using System.Net;
using System.Threading;
using FenvoDor;
using Microsoft.Win32;
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>H8: start and stop the STX VM of a configuration (in process, through the VM stand-in).</summary>
    public class StxVmTests
    {
        [Fact]
        public void StartSetInputStop()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(RegistryHelper.RegistryRootProduct.Substring(@"HKEY_CURRENT_USER\".Length) + @"\STXVM"))
                key.SetValue("OutOfProcess", "no");
            string dir = Path.Combine(Path.GetTempPath(), "FenvoDorStxVm");
            var vm = STXVM.Instance;
            var conn = new JetConnectionParam.Ethernet((int)Solnolia.Common.Hardware.ControllerID.JetSTX_VM, IPAddress.Loopback, 52000, 2000);

            vm.InitSolnoliaVM(dir, "Prj", "Config1", conn, false, true, false);
            Assert.True(vm.IsInitialized());
            Assert.True(vm.InterpreterRunning());
            Assert.Equal(@"Prj\Config1", vm.ID);
            Assert.True(Directory.Exists(Path.Combine(dir, "STX-VM")));

            vm.SetInput(1, true);
            for (int i = 0; i < 40 && !vm.GetOutputs()[1]; i++)
                Thread.Sleep(50);
            Assert.True(vm.GetOutputs()[1]);

            vm.CloseSolnoliaVM(false);
            Assert.False(vm.IsInitialized());
            vm.Dispose();
        }
    }
}
