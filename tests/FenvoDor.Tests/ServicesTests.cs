/*
 * Integration tests that drive the hardware manager and its setup pane through their client
 * classes, as the IDE does. Each test creates a fresh temporary project with `NewProject` and
 * opens it with `Open`. It then works on the configuration through the client or through the
 * window that `Open` left in `Application.OpenForms`, and checks the resulting nodes, files or
 * return codes. Because tests look up that window with `Last()`, every test ends the view
 * connection in `finally` and pumps the message loop so that the window is gone before the next
 * test opens its own.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using Moq;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Xunit;

// The windows of these tests and WindowTests share Mono's drawing library, which is not safe across threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenvoDor.Tests
{
    /// <summary>Publisher/subscriber, OPC UA settings, licence checks and the setup pane through the COM clients (xvfb-run, MONO_IOMAP=all).</summary>
    public class ServicesTests
    {
        /// <summary>
        /// Builds a unique project folder under the temp path from the name plus a 32-digit GUID
        /// (format "N" has no dashes), so runs never share files. The folder holds empty Config1
        /// and Config2 folders and a copy of Prj019.hardware from the test output's data folder.
        /// The returned path has no trailing separator, so callers append "\\" themselves.
        /// </summary>
        private static string NewProject(string name)
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(Path.Combine(dir.FullName, "Config1"));
            Directory.CreateDirectory(Path.Combine(dir.FullName, "Config2"));
            // File.Copy throws if the data file was not copied to the build output, which fails
            // the test before any window opens.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Prj019.hardware"), Path.Combine(dir.FullName, "Prj019.hardware"));
            return dir.FullName;
        }

        /// <summary>
        /// The order matters: services must exist and the registry address must be written before
        /// the client loads its XML data and creates bus nodes. The publisher/subscriber switch is
        /// set before the view connects and the project loads.
        /// </summary>
        private static HardwareManagerClient Open(string dir, bool pubSub)
        {
            ServiceInitializer.CreateServices();
            RegistryHelper.SetValue("Controller\\Interfaces\\Ethernet", "IPAddress", "127.0.0.1");   // new bus nodes' default address
            var client = new HardwareManagerClient();
            client.LoadXMLRootData();
            client.SetEnablePubSub(pubSub);
            // The callback is a loose Moq mock wrapped as a COM IUnknown pointer, so every call
            // the window makes back to the IDE returns default values.
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), true, IntPtr.Zero, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            // LoadProject must return 1 here. The two ref strings receive the names of invalid
            // configurations and controllers, which these tests do not inspect.
            Assert.Equal(1, client.LoadProject("Prj019", dir + "\\Prj019.stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            return client;
        }

        [Fact]
        public void AddedBusNodesGetPublisherSubscriberPairsWithOwnIds()
        {
            // Adding the same bus node twice must give two publisher/subscriber pairs. Within each
            // pair the IDs match, and the two pairs use different IDs.
            string dir = NewProject("FenvoDorPubSub");
            var client = Open(dir, true);
            try
            {
                // Last() picks the window opened by this test's Open, since earlier tests disposed
                // theirs in their finally blocks.
                var view = System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerView>().Last();
                // Looks up the controller description with ID "C23" to use as the new bus node;
                // the second out value is not needed.
                client.GetXMLControllerData(null, "C23", null, null, out Controller busNode, out _);
                // The same node is added twice, with 1 and then 2 as the third argument, under the
                // parent of Config1's controller node in the tree.
                view.AddEthernetModuleMethod(busNode, null, 1, view.FindControllerNode("Prj019", "Config1").Parent);
                view.AddEthernetModuleMethod(busNode, null, 2, view.FindControllerNode("Prj019", "Config1").Parent);
                var pscs = client.PubSubCommunications.ToList();
                Assert.Equal(2, pscs.Count);
                Assert.All(pscs, psc => Assert.Equal(psc.BusNodePub.ID, psc.CtrlNodeSub.ID));
                Assert.Equal(2, pscs.Select(psc => psc.BusNodePub.ID).Distinct().Count());
                Assert.True(client.IsPubSubUsed("Prj019", "Config1"));

                // Saved into the nodes, the pairs come back when the IDE rebuilds them.
                Assert.True(client.SaveProject("Prj019", dir + "\\Prj019.stxp", "1.0"));
                // An empty string is the expected result of rebuilding. The count check below
                // shows the rebuild restored both pairs and did not add duplicates.
                Assert.Equal(string.Empty, client.CreatePubSubCommunications());
                Assert.Equal(2, client.PubSubCommunications.Count());

                // The IDE's stop and start of publisher/subscriber reach the controller (the stand-in on 127.0.0.1).
                string info = string.Empty;
                Assert.True(client.StopPubSub("Prj019", "Config1", ref info));
                Assert.Contains("'JC-360-MC' (State_OK)", info);
                // Reset so that the next assertion sees only the restart's report and not the
                // stop's text still in the string.
                info = string.Empty;
                Assert.True(client.RestartPubSub("Prj019", "Config1", ref info));
                Assert.Contains("'JC-360-MC' (State_OK)", info);
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                // Without this pump the window would stay in OpenForms, and the next test's Last()
                // could find it.
                System.Windows.Forms.Application.DoEvents();   // the client disposes its window through the message loop
            }
        }

        [Fact]
        public void AddedBusNodeGetsItsOwnControllerDataAndItsConfigurationFilesAreWritten()
        {
            // Adds one C23 bus node and checks that it keeps its own controller type, 23, while
            // the configuration's controller stays at type 28. Generating files must return 5 and
            // write exactly one ModConfig_BN_*.da file.
            string dir = NewProject("FenvoDorBusNode");
            var client = Open(dir, true);
            try
            {
                var view = System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerView>().Last();
                client.GetXMLControllerData(null, "C23", null, null, out Controller busNode, out _);
                view.AddEthernetModuleMethod(busNode, null, 1, view.FindControllerNode("Prj019", "Config1").Parent);
                var config = client.GetHardwareConfiguration("Prj019", "Config1");
                Assert.Equal(23, config.ArrHardwareNodes.Single(n => n.ID == "C23").CData.CtrlType);
                Assert.Equal(28, config.CData.CtrlType);
                // Generation writes into the project's Config1 folder, which is why the file check
                // below looks there.
                Assert.Equal(5, client.GenerateConfigFiles("Prj019", "Config1"));
                Assert.Single(Directory.GetFiles(Path.Combine(dir, "Config1"), "ModConfig_BN_*.da"));
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        [Fact]
        public void OpcUaServerSettingsAreWrittenAndDownloadedAndLicencesAreRefused()
        {
            string dir = NewProject("FenvoDorOpcUa");
            // Publisher/subscriber is off for this project. Config2 is created from a new
            // controller data object with Ethernet on loopback.
            var client = Open(dir, false);
            try
            {
                var cData = client.CreateControllerData();
                cData.CtrlType = (int)ControllerID.JC_940_MC;
                cData.Name = "JC-940-MC";
                cData.Ethernet = true;
                cData.EthernetIPAddress = "127.0.0.1";
                client.CreateNewHardwareConfig("Prj019", "Config2", "main.stxp", cData, "Prj019", "Config1", false, false, 1, dir + "\\");
                // The assertions after the rename read this same object, so the test relies on it
                // being the configuration's live OPC UA data rather than a snapshot.
                var opcua = client.GetHardwareConfiguration("Prj019", "Config2").OPCUAServerData;
                opcua.IsInUseServer = true;
                opcua.ServerName = "Line1";
                opcua.UserName = "operator";
                opcua.UserPassword = "Line1-operator";
                opcua.Symbols.Add(new OPCUASymbol { SymbolName = "nCounter", DataType = "INT", Publish = true });
                Assert.True(client.HasOPCUAServerData("Prj019", "Config2"));
                // The new main program name feeds the server URN: server "Line1" and program
                // "Machine.stxp" must appear as "urn:Line1:STXOPCUAServer:Machine" in
                // settings.ini.
                client.NotifyMainProgramNameChanged("Prj019", "Machine.stxp");
                string found = null;
                // Renames the symbol nCounter to nPieces across the OPC UA data; the published
                // symbol list must then hold only the new name.
                client.DoRenameInOPCUA("Prj019", "nCounter", "nPieces", false, ref found);
                Assert.Equal("nPieces", opcua.Symbols.Single().SymbolName);

                string msg = string.Empty;
                // Downloading the OPC UA settings must return 3 and write settings.ini into the
                // Config2 folder.
                Assert.Equal(3, client.DownloadFiles("Prj019", "Config2", (int)DownloadFileType.downloadFileTypeOPCUASettings, 0, ref msg));
                Assert.Contains("urn:Line1:STXOPCUAServer:Machine", File.ReadAllText(Path.Combine(dir, "Config2", "settings.ini")));
                Assert.Equal(0, client.DownloadFiles("Prj019", "Config2", 7, 0, ref msg));   // an unknown file type downloads nothing

                // Licences stay in force: the controller holds no OPC UA server licence, the licence server refuses.
                Assert.False(client.CheckLicenseManager("Prj019", "Config1"));
                Assert.True(client.CheckLicenseManager("Prj019", "Config2"));
                Assert.False(client.CheckHardwareLicenses("Prj019", "Config2"));
                Assert.NotEqual(Solnolia.Common.SoftwareLicensing.LicenseErrorCodes.Success,
                    Solnolia.Common.SoftwareLicensing.Licensing.Instance.ActivateLicense("TESTS-KEY").ErrorCode);
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();   // the client disposes its window through the message loop
            }
        }

        [Fact]
        public void SetupPaneListsAddsAndRenamesTheProjectsFiles()
        {
            string dir = NewProject("FenvoDorSetup");
            // The setup pane gets the hardware client through SetHardwareManagerClient before
            // loading, so it can see the project that Open loaded.
            var client = Open(dir, false);
            IHardwareManagerSetupClient setup = new HardwareManagerSetupClient();
            setup.ConnectToHardwareManagerSetupView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerSetupCallback>().Object), true);
            try
            {
                setup.SetHardwareManagerClient(client);
                // Each file entry is "path|folder". The load must return 1 with Watch1 under
                // folder Setup and Trace1 under folder Osci.
                Assert.Equal(1, setup.LoadProject("Prj019", new[] { "Config1" }, "Config1", new[] { dir + "\\Setup\\Watch1.jsw|Setup" }, new[] { dir + "\\Osci\\Trace1.jos|Osci" }));
                setup.AddNewSetupFile(dir + "\\Setup\\Watch2.jsw", "Setup", "Prj019", false);
                setup.AddNewSetupFile(dir + "\\Watch3.jsw", string.Empty, "Prj019", false);   // no folder: listed under the Watchlist root
                // After both renames the watch list must read Axis, Watch1, Watch4: Watch2 became
                // Axis and Watch3 became Watch4.
                setup.RenameFile(dir + "\\Setup\\Watch2.jsw", dir + "\\Setup\\Axis.jsw", "Setup", "Prj019", false);
                setup.RenameFile(dir + "\\Watch3.jsw", dir + "\\Watch4.jsw", string.Empty, "Prj019", false);
                var view = System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerSetupView>().Last();
                // A non-recursive Find takes only the project's direct child keyed "Setup". The
                // assertion expects files from the folder and from the root as its direct
                // children.
                var watchlist = view.FindProjectNode("Prj019").Nodes.Find("Setup", false).Single();
                Assert.Equal(new[] { "Axis.jsw", "Watch1.jsw", "Watch4.jsw" }, watchlist.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text).OrderBy(t => t));
                setup.AddNewOsciFile(dir + "\\Osci\\Trace2.jos", "Osci", "Prj019", false, false);
                setup.AddNewOsciFile(dir + "\\Trace3.jos", string.Empty, "Prj019", false, false);   // no folder: listed under the Oscilloscope root
                // A recursive Find can match nested nodes named "Osci". Children of every match
                // are gathered and filtered to .jos, and Distinct collapses a name found under
                // more than one match.
                var osciFiles = view.FindProjectNode("Prj019").Nodes.Find("Osci", true).SelectMany(n => n.Nodes.Cast<System.Windows.Forms.TreeNode>()).Select(n => n.Text).Where(t => t.EndsWith(".jos"));
                Assert.Equal(new[] { "Trace1.jos", "Trace2.jos", "Trace3.jos" }, osciFiles.Distinct().OrderBy(t => t));
                setup.DeleteProjectEntry("Prj019");   // the IDE closes the project
                // After the project entry is deleted, looking up the project returns null, so its
                // tree node is gone.
                Assert.Null(view.FindProjectNode("Prj019"));
            }
            finally
            {
                // The setup pane is closed before the hardware client it was handed.
                setup.EndHardwareManagerSetupViewConnection();
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();   // the client disposes its window through the message loop
            }
        }

        [Fact]
        public void SetupPaneRefreshListsAConfigurationThatHasNoHardwareDataYet()
        {
            string dir = NewProject("FenvoDorSetupRefresh");
            var client = Open(dir, false);
            IHardwareManagerSetupClient setup = new HardwareManagerSetupClient();
            setup.ConnectToHardwareManagerSetupView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerSetupCallback>().Object), true);
            try
            {
                setup.SetHardwareManagerClient(client);
                // Loads with no setup or oscilloscope files, so only the configuration nodes are
                // present.
                setup.LoadProject("Prj019", new[] { "Config1" }, "Config1", new string[0], new string[0]);
                // The IDE has just created Config2; the hardware window has no data for it yet.
                setup.RefreshPrjConfig("Prj019", new[] { "Config1", "Config2" });
                var view = System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerSetupView>().Last();
                // Config2 must show up as a direct child of the project node even though the
                // hardware client holds no configuration for it.
                Assert.Contains("Config2", view.FindProjectNode("Prj019").Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
            }
            finally
            {
                setup.EndHardwareManagerSetupViewConnection();
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        [Fact]
        public void RenamedBusNodeRenamesItsPublisherSubscriberLinks()
        {
            string dir = NewProject("FenvoDorRename");
            var client = Open(dir, true);
            try
            {
                var view = System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerView>().Last();
                client.GetXMLControllerData(null, "C23", null, null, out Controller busNode, out _);
                view.AddEthernetModuleMethod(busNode, null, 1, view.FindControllerNode("Prj019", "Config1").Parent);
                // Single() holds because exactly one bus node was added, giving one pair.
                var psc = client.PubSubCommunications.Single();
                var hwBusNode = client.GetHardwareConfiguration("Prj019", "Config1").ArrHardwareNodes.Single(node => node.ID == "C23");
                // The user renames the bus node on its page twice; the second old name ends with an "a".
                foreach (string name in new[] { "Linea", "Lineb" })
                {
                    // The old name is read before it is overwritten, because
                    // AdjustPubSubVariablesName matches variables by that old name.
                    string oldName = hwBusNode.BusNodeName;
                    hwBusNode.BusNodeName = name;
                    view.AdjustPubSubVariablesName("Prj019", "Config1", hwBusNode, oldName);
                    // Expected mapping: the bus node publisher and the controller subscriber get
                    // PubFrom/SubFrom, and the controller publisher and the bus node subscriber
                    // get PubTo/SubTo. For example, the second pass turns "PubFromLinea" into
                    // "PubFromLineb".
                    Assert.Equal(new[] { "PubFrom" + name, "SubFrom" + name, "PubTo" + name, "SubTo" + name },
                        new[] { psc.BusNodePub.Name, psc.CtrlNodeSub.Name, psc.CtrlNodePub.Name, psc.BusNodeSub.Name });
                }
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        [Fact]
        public void RenamedMachineKeepsLongerNamesThatStartWithTheOldName()
        {
            // Needs no project or window, only the services; the JetDefaultMachines.xb file passed
            // below is not created here.
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorMachine-" + Guid.NewGuid().ToString("N"))).FullName;
            string oldStxp = Path.Combine(dir, "Axis.stxp"), newStxp = Path.Combine(dir, "Axis2.stxp");
            File.WriteAllText(newStxp, "Axis : class; AxisGroup : class;");   // the IDE has renamed the file already
            new HardwareManagerClient().renameMachineInModularAppKit("Prj019", Path.Combine(dir, "JetDefaultMachines.xb"), oldStxp, newStxp);
            // Only the whole name "Axis" is replaced. "AxisGroup" begins with the same letters and
            // must stay unchanged.
            Assert.Equal("Axis2 : class; AxisGroup : class;", File.ReadAllText(newStxp));
        }
    }
}
