/*
 * Starts, feeds and stops the STX VM through HardwareManagerClient. A registry value selects
 * in-process mode, and a configuration with a VM controller is created in an empty project folder.
 * That configuration is made active, started, given an input and stopped, with STXVM.Instance
 * checked after each step.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using FenvoDor;
using FenvoDor.Interfaces;
using Microsoft.Win32;
using Moq;
using Solnolia.Common;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>The IDE starts and stops the STX VM of a configuration through HardwareManagerClient (in process, through the VM stand-in).</summary>
    public class StxVmTests
    {
        [Fact]
        public void StartSetInputStop()
        {
            // RegistryRootProduct begins with the HKEY_CURRENT_USER\ hive name, which is cut off
            // because CreateSubKey on Registry.CurrentUser takes a relative path.
            using (var key = Registry.CurrentUser.CreateSubKey(RegistryHelper.RegistryRootProduct.Substring(@"HKEY_CURRENT_USER\".Length) + @"\STXVM"))
                key.SetValue("OutOfProcess", "no");
            ServiceInitializer.CreateServices();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorStxVm-" + Guid.NewGuid().ToString("N"))).FullName;
            Directory.CreateDirectory(Path.Combine(dir, "Config1"));
            IHardwareManagerClient client = new HardwareManagerClient();
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), true, IntPtr.Zero, false);
            var answer = new System.Windows.Forms.Timer { Interval = 100 };   // the catalogue has no STX VM description: its message box is answered
            answer.Tick += (sender, e) =>
            {
                // Message boxes are matched by type name and closed by setting DialogResult, which
                // ends their modal loop.
                foreach (var box in System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            try
            {
                string invalidConfigs = string.Empty, invalidControllers = string.Empty;
                // No .hardware file exists, so the load returns -1, yet the client still accepts a
                // new configuration for the project.
                Assert.Equal(-1, client.LoadProject("Prj", dir + "\\Prj.stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
                var cData = client.CreateControllerData();
                cData.CtrlType = (int)Solnolia.Common.Hardware.ControllerID.JetSTX_VM;
                cData.Name = "STX-VM";
                cData.Ethernet = true;
                cData.EthernetIPAddress = "127.0.0.1";
                answer.Start();
                client.CreateNewHardwareConfig("Prj", "Config1", "main.stxp", cData, "Prj", "Config1", false, false, 1, dir + "\\");
                answer.Stop();
                // StartSTXVM refuses until the project and configuration are made active.
                Assert.False(client.StartSTXVM("Prj", "Config1", false, true, false));   // not the active configuration
                client.SetActiveProjectAndConfiguration("Prj", "Config1", 0);

                Assert.True(client.StartSTXVM("Prj", "Config1", false, true, false));
                var vm = STXVM.Instance;
                Assert.True(vm.InterpreterRunning());
                // The VM ID joins the project and configuration names with a backslash.
                Assert.Equal(@"Prj\Config1", vm.ID);
                vm.SetInput(1, true);
                // Waits at most 40 times 50 ms, about 2 s, for output 1 to follow input 1.
                for (int i = 0; i < 40 && !vm.GetOutputs()[1]; i++)
                    Thread.Sleep(50);
                Assert.True(vm.GetOutputs()[1]);

                Assert.True(client.StopSTXVM(false));
                // After a successful stop, the singleton reports itself uninitialized.
                Assert.False(vm.IsInitialized());
            }
            finally
            {
                answer.Dispose();
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}
