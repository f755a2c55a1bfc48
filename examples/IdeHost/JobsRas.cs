using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using EcWrapperDotNet;
using RASClient.Contracts;
using RASClient.Contracts.Enums;
using RASClient.Contracts.Model;
using RASClient.Impl.EthercatRasClient.Factories;
using RASClient.Impl.EthercatRasClient.Wrapper.Factories;
using RASClient.Impl.Model.Factories;

namespace IdeHost
{
    // Parts 005/017 (RASClient): EtherCAT remote-access diagnosis against the EC-Master stand-in's
    // simulated master on this machine (127.0.0.1 instead of the controller's address).
    public static partial class Jobs
    {
        /// <summary>
        /// RasDiagnosis &lt;eniFile&gt; [port] — starts the simulated master with the slaves of the
        /// ENI file on 127.0.0.1:port (default the RAS port), connects the RAS client, prints the
        /// master state and the slave list, switches the master to PREOP and disconnects.
        /// </summary>
        public static int RasDiagnosis(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : Constants.PortRasMaster;
            using (var master = new SimulatedMaster(args[0], IPAddress.Loopback, port))
            {
                var client = new EthercatRasClientFactory().Create(new CEcRasClientDotNetWrapperFactory(),
                    new EthercatRasConnectParamFactory().Create(IPAddress.Loopback, (ushort)master.Port, 2000),
                    new ECatSubDeviceViewFactory(), new ECatSubModuleViewFactory(), null);
                client.ErrorNotification += (o, e) => Console.WriteLine($"notification {e.Type} {e.Code} {e.Error} {e.Message}");
                Console.WriteLine($"Open(127.0.0.1:{master.Port}) = {client.Open()}");
                if (!client.IsConnected) return 1;

                T Wait<T>(Action<Action<T>> call)
                {
                    T result = default;
                    using (var done = new ManualResetEventSlim())
                    {
                        call(r => { result = r; done.Set(); });
                        done.Wait(5000);
                    }
                    return result;
                }

                Console.WriteLine("main device state: " + Wait<StateOfEtherCat>(client.GetMainDeviceState));
                Console.WriteLine("configured sub devices: " + Wait<int>(client.GetNumberOfConfigSlaves));
                foreach (var item in Wait<IList<IECatSubDeviceView>>(r => client.GetSubDevicesItems((list, ok) => r(list))))
                    Console.WriteLine($"  {item.StationAddress} {item.Name} vendor 0x{item.VendorId:X} product 0x{item.ProductCode:X} rev 0x{item.RevisionNo:X} {item.State}");
                Console.WriteLine("SetMainDeviceState(PreOperational) = " + Wait<bool>(r => client.SetMainDeviceState(StateOfEtherCat.PreOperational, r)));
                Console.WriteLine("sub device states: " + string.Join(", ", Wait<IList<StateOfEtherCat>>(client.GetSubDevicesItemStates)));
                Console.WriteLine("Exit = " + Wait<ECError>(client.Exit));
            }
            return 0;
        }
    }
}
