using System;
using System.IO;
using System.Net;
using FenvoDor;
using Microsoft.Win32;
using Solnolia.Common;
using Solnolia.Common.Jet32;

namespace IdeHost
{
    // Part 019 (FenvoDor): the Hardware Manager. Its COM clients (HardwareManagerClient, ...MDIClient, ...SetupClient)
    // are not in the build yet (see FenvoDor.csproj, NotYetBuilt); the STX VM the client starts runs through STXVM.
    public static partial class Jobs
    {
        /// <summary>
        /// H8 (start/stop the STX VM): Stx019VM &lt;projectDir&gt; — inits the STX virtual machine of project "Prj",
        /// configuration "Config1" in the process (IDE setting STXVM\OutOfProcess = no), starts the interpreter,
        /// sets input 1, prints the VM's events and outputs, then stops it.
        /// </summary>
        public static int Stx019VM(string[] args)
        {
            string dir = Path.GetFullPath(args.Length > 0 ? args[0] : "Stx019VM");
            Directory.CreateDirectory(dir);
            using (var key = Registry.CurrentUser.CreateSubKey(RegistryHelper.RegistryRootProduct.Substring(@"HKEY_CURRENT_USER\".Length) + @"\STXVM"))
                key.SetValue("OutOfProcess", "no");

            STXVM.StateChanged += (sender, id, e) => CallbackSink.Print("STXVM.StateChanged", id, e.GetType().Name, e.ToString());
            var vm = STXVM.Instance;
            var conn = new JetConnectionParam.Ethernet((int)Solnolia.Common.Hardware.ControllerID.JetSTX_VM, IPAddress.Loopback, 52000, 2000);
            vm.InitSolnoliaVM(dir, "Prj", "Config1", conn, false, true, false);
            Console.WriteLine($"initialized={vm.IsInitialized()} id={vm.ID} running={vm.InterpreterRunning()}");
            vm.SetInput(1, true);
            for (int i = 0; i < 20 && !vm.GetOutputs()[1]; i++)
                System.Threading.Thread.Sleep(50);   // the VM's program answers with an IO event
            Console.WriteLine("outputs: " + string.Join("", vm.GetOutputs().ConvertAll(b => b ? "1" : "0")) + " error LED: " + vm.GetErrorLedStatus());
            vm.CloseSolnoliaVM(false);
            Console.WriteLine($"after stop: initialized={vm.IsInitialized()}");
            vm.Dispose();
            return vm.IsInitialized() ? 1 : 0;
        }
    }
}
