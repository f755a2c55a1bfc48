/*
 * Drives an EtherCAT RAS client against a SimulatedMaster on loopback, loaded from a two-slave ENI
 * file. The tests check connect, master and slave state, the slave list and a failed connect.
 * Client builds a fresh client through the factories for each test, and Wait turns the client's
 * callback methods into blocking calls. Each test calls Open before any query and, once connected,
 * calls Exit at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using EcWrapperDotNet;
using RASClient.Contracts.Enums;
using RASClient.Contracts.EthercatRasClient;
using RASClient.Contracts.Model;
using RASClient.Impl.EthercatRasClient.Factories;
using RASClient.Impl.EthercatRasClient.Wrapper;
using RASClient.Impl.EthercatRasClient.Wrapper.Factories;
using RASClient.Impl.Model.Factories;
using Xunit;

namespace RASClient.Impl.Tests
{
    /// <summary>Connect, master state and slave list over RAS, as 019's diagnosis service drives the client.</summary>
    public class RasClientTests
    {
        /// <summary>
        /// The ENI file is read from the test output folder; the assertions below expect it to
        /// describe two slaves, a coupler at station 1001 and a drive at 1002.
        /// </summary>
        static readonly string Eni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TwoSlaves.eni.xml");

        /// <summary>
        /// Each call yields a new client on loopback at the given port; the tests pass the port
        /// that the simulated master reports.
        /// </summary>
        static IEthercatRasClient Client(int port)
            => new EthercatRasClientFactory().Create(new CEcRasClientDotNetWrapperFactory(),
                   new EthercatRasConnectParamFactory().Create(IPAddress.Loopback, (ushort)port, 2000),
                   new ECatSubDeviceViewFactory(), new ECatSubModuleViewFactory(), null);

        /// <summary>
        /// The action receives a callback that stores its argument and sets the event. If the
        /// client does not call back within 5000 ms the Assert fails the test; otherwise the stored
        /// value is returned, e.g. 2 from GetNumberOfConfigSlaves.
        /// </summary>
        static T Wait<T>(Action<Action<T>> call)
        {
            T result = default;
            using (var done = new ManualResetEventSlim())
            {
                call(r => { result = r; done.Set(); });
                Assert.True(done.Wait(5000));
            }
            return result;
        }

        [Fact]
        public void ConnectReadsMasterStateAndSlaveList()
        {
            // Port 0 is handed to the master, and the client connects to whatever master.Port then
            // reports.
            using (var master = new SimulatedMaster(Eni, IPAddress.Loopback, 0))
            {
                var client = Client(master.Port);
                Assert.Equal(ECError.ATEMRAS_NOERROR, client.Open());
                Assert.True(client.IsConnected);
                Assert.Equal(StateOfEtherCat.Operational, Wait<StateOfEtherCat>(client.GetMainDeviceState));
                Assert.Equal(2, Wait<int>(client.GetNumberOfConfigSlaves));

                // GetSubDevicesItems reports a list and a flag; this adapter passes on only the
                // list.
                var items = Wait<IList<IECatSubDeviceView>>(r => client.GetSubDevicesItems((list, ok) => r(list)));
                Assert.Equal(new[] { "Coupler", "Drive 1" }, items.Select(i => i.Name));
                Assert.Equal(new[] { 1001, 1002 }, items.Select(i => i.StationAddress));
                Assert.Equal(new uint[] { 2, 0x99 }, items.Select(i => i.VendorId));
                Assert.All(items, i => Assert.Equal(StateOfEtherCat.Operational, i.State));

                Assert.Equal(ECError.ATEMRAS_NOERROR, Wait<ECError>(client.Exit));
                Assert.False(client.IsConnected);
            }
        }

        [Fact]
        public void MasterAndSubDeviceStatesAreSet()
        {
            using (var master = new SimulatedMaster(Eni, IPAddress.Loopback, 0))
            {
                var client = Client(master.Port);
                Assert.Equal(ECError.ATEMRAS_NOERROR, client.Open());
                Assert.True(Wait<bool>(r => client.SetMainDeviceState(StateOfEtherCat.PreOperational, r)));
                Assert.Equal(StateOfEtherCat.PreOperational, Wait<StateOfEtherCat>(client.GetMainDeviceState));

                var drive = Wait<IECatSubDeviceView>(r => client.GetSubDeviceItem(1002, r));
                Assert.True(Wait<bool>(r => client.SetSubDeviceState(drive, StateOfEtherCat.SafeOperational, r)));
                // States come back in slave order: the coupler follows the master to
                // PreOperational, while the drive holds the SafeOperational it was just given.
                Assert.Equal(new[] { StateOfEtherCat.PreOperational, StateOfEtherCat.SafeOperational },
                             Wait<IList<StateOfEtherCat>>(client.GetSubDevicesItemStates));
                // A request to set a slave to Unknown is answered with false.
                Assert.False(Wait<bool>(r => client.SetSubDeviceState(drive, StateOfEtherCat.Unknown, r)));
                Wait<ECError>(client.Exit);
            }
        }

        [Fact]
        public void OpenWithoutMasterFailsAndReportsOpenFailed()
        {
            // Port 1 on loopback, where the test expects no master to answer.
            var client = Client(1);
            EcRasNotificationArgs error = null;
            client.ErrorNotification += (o, e) => error = e;
            try
            {
                Assert.Equal(ECError.ATEMRASERR_NOT_CONNECTED, client.Open());
                Assert.False(client.IsConnected);
                Assert.True(error.OpenFailed);
                // Even when unconnected, the client answers queries through the callback, here
                // with Unknown, rather than leaving Wait to time out.
                Assert.Equal(StateOfEtherCat.Unknown, Wait<StateOfEtherCat>(client.GetMainDeviceState));
            }
            finally { new CEcRasClientDotNetWrapper().Release(); }
        }
    }
}
