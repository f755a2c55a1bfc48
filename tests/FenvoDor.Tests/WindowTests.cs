/*
 * Drives the hardware window through HardwareManagerClient and its private members. The tests
 * cover loading projects, adding a configuration, generating and saving files, saving workspace
 * expansion and scanning for controllers. They also cover edge cases of the Delete key, pinging
 * and the NTP dialog. Tests that need a window connect with the view shown, then find the
 * HardwareManagerView in Application.OpenForms, and reach private fields and handlers through
 * reflection. Each connection is ended in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>The hardware window as the IDE drives it through HardwareManagerClient (xvfb-run, MONO_IOMAP=all).</summary>
    public class WindowTests
    {
        [Fact]
        public void WindowLoadsProjectAddsConfigurationGeneratesAndSaves()
        {
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorWindow-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(Path.Combine(dir.FullName, "Config1"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Prj019.hardware"), Path.Combine(dir.FullName, "Prj019.hardware"));
            // Kept as a Moq object so the test can verify afterwards which calls reached the
            // callback.
            var sink = new Mock<IHardwareManagerCallback>();
            IHardwareManagerClient client = new HardwareManagerClient();
            client.SetApplicationName("Tests", "1.0");
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(sink.Object), true, IntPtr.Zero, false);
            try
            {
                string invalidConfigs = string.Empty, invalidControllers = string.Empty;
                // A project without its hardware file is refused (-1) without a window of its own.
                Assert.Equal(-1, client.LoadProject("Missing", dir.FullName + "\\Missing.stxp", "main.stxp", false, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));

                string prjFile = dir.FullName + "\\Prj019.stxp";
                // The .hardware copy takes the project's name, so this load finds it and returns
                // 1.
                Assert.Equal(1, client.LoadProject("Prj019", prjFile, "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
                Assert.Equal("JC-360-MC", client.GetMainController("Prj019", "Config1").Name);

                var cData = client.CreateControllerData();
                cData.CtrlType = (int)ControllerID.JC_940_MC;
                cData.Name = "JC-940-MC";
                cData.Ethernet = true;
                cData.EthernetIPAddress = "127.0.0.1";
                // Adds Config2 with the controller data built above; the test then expects
                // controller type 27 and the saved node ID C27.
                client.CreateNewHardwareConfig("Prj019", "Config2", "main.stxp", cData, "Prj019", "Config1", false, false, 1, dir.FullName + "\\");
                // The new configuration's main controller carries the type set in cData.
                Assert.Equal(27, client.GetMainController("Prj019", "Config2").CtrlType);

                Assert.Equal(3, client.GenerateConfigFiles("Prj019", "Config1"));   // ModConfig.da and the JC-360-MC's MC motion files MC.ini and MCSetup.ini
                Assert.True(File.Exists(Path.Combine(dir.FullName, "Config1", "ModConfig.da")));

                Assert.True(client.SaveProject("Prj019", prjFile, "1.0"));
                var saved = new HardwareTree();
                saved.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(dir.FullName, "Prj019.hardware")).DocumentElement);
                // Both configurations must come back from disk, in this order, after the save.
                Assert.Equal(new[] { "Config1", "Config2" }, saved.ArrConfigurations.Select(c => c.Name));
                Assert.Equal("C27", saved.FindConfiguration("Config2").ArrHardwareNodes[0].ID);
                // Verify passes if SetProjectModified("Prj019", true) reached the callback at
                // least once during the steps above.
                sink.Verify(s => s.SetProjectModified("Prj019", true));

                // The user has the project and Config1 open; the IDE saves its workspace.
                var view = System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerView>().Last();
                // The tree view is a private field, read by reflection.
                var tree = (System.Windows.Forms.TreeView)typeof(HardwareManagerView).GetField("HardwareManagerTreeView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                // Expanding the project node and its first child gives the workspace save
                // something to record.
                tree.Nodes[0].Expand();
                tree.Nodes[0].Nodes[0].Expand();
                string workspace = Path.Combine(dir.FullName, "Prj019.workspace.xml");
                // The workspace file already exists with an empty root element before the client
                // writes to it.
                File.WriteAllText(workspace, "<WORKSPACE_OPTIONS />");
                // The three calls follow the save order: started, then data for one file, then
                // completed.
                client.SaveWorkspaceStarted();
                client.SaveWorkspaceData(workspace);
                client.SaveWorkspaceCompleted();
                // Each expanded node is stored as a Location whose text is the node path joined by
                // slashes, for example "Prj019 System/Config1".
                var expanded = System.Xml.Linq.XDocument.Load(workspace).Descendants("Location").Select(l => l.Value).ToList();
                Assert.Contains("Prj019 System", expanded);
                Assert.Contains("Prj019 System/Config1", expanded);
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
            }
        }

        [Fact]
        public void ScanFromTheHardwareNodeFindsTheControllerOnThisMachine()
        {
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorScan-" + Guid.NewGuid().ToString("N")));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Prj019.hardware"), Path.Combine(dir.FullName, "Prj019.hardware"));
            IHardwareManagerClient client = new HardwareManagerClient();
            client.LoadXMLRootData();
            // Scanning is enabled before the view connects.
            client.SetEnableHardwareScan(true);
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), true, IntPtr.Zero, false);
            try
            {
                string invalidConfigs = string.Empty, invalidControllers = string.Empty;
                client.LoadProject("Prj019", dir.FullName + "\\Prj019.stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers);
                client.AddControllers("Prj019", new[] { "JC-340", "JC-360-MC" }, new[] { "JC-340", "JC-360-MC" });
                var cData = client.GetMainController("Prj019", "Config1");
                cData.CanEthernet = true;
                // The main controller is marked Ethernet-capable and written back through
                // SetControllerSpecificData before the scan starts.
                client.SetControllerSpecificData("Prj019", "Config1", cData);

                const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
                var view = System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerView>().Single();
                var tree = (System.Windows.Forms.TreeView)typeof(HardwareManagerView).GetField("HardwareManagerTreeView", Private).GetValue(view);
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];   // "Hardware" of Config1
                var found = new List<string>();
                bool started = false;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                // The tick handler is a small state machine. The first tick that finds the dialog
                // picks IP scan and presses Scan. Later ticks wait until Scan is enabled again,
                // then copy the top-level results and close the dialog.
                timer.Tick += (sender, e) =>
                {
                    var dialog = System.Windows.Forms.Application.OpenForms.OfType<ScanHardwareDialog>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    var scan = (System.Windows.Forms.Button)dialog.Controls.Find("buttonScan", true)[0];
                    if (!started)
                    {
                        ((System.Windows.Forms.RadioButton)dialog.Controls.Find("radioButtonJetIPScan", true)[0]).Checked = true;
                        scan.PerformClick();
                        started = true;
                    }
                    else if (scan.Enabled)
                    {
                        timer.Stop();
                        found.AddRange(((System.Windows.Forms.TreeView)dialog.Controls.Find("treeViewScannedHardware", true)[0]).Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
                        dialog.Close();
                    }
                };
                timer.Start();
                // The private menu handler opens the dialog modally, so this call returns only
                // after the timer closes it.
                typeof(HardwareManagerView).GetMethod("ScanHardwareToolStripMenuItemClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });
                // Exactly one entry is expected: the loopback address.
                Assert.Equal(new[] { "127.0.0.1 (GNN=0)" }, found);
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
            }
        }

        /// <summary>
        /// Connects a client with a shown window but loads no project, returning the newest
        /// HardwareManagerView; the caller ends the connection.
        /// </summary>
        private static HardwareManagerView OpenEmptyWindow(out IHardwareManagerClient client)
        {
            ServiceInitializer.CreateServices();
            client = new HardwareManagerClient();
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), true, IntPtr.Zero, false);
            return System.Windows.Forms.Application.OpenForms.OfType<HardwareManagerView>().Last();
        }

        [Fact]
        public void DeleteKeyWithNoNodeSelectedDoesNothing()
        {
            var view = OpenEmptyWindow(out var client);
            try
            {
                // Passes as long as the handler returns without throwing when no tree node is
                // selected.
                view.HardwareManagerTreeViewKeyDown(view, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Delete));
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        [Fact]
        public void PingOfAnEmptyAddressListReturns()
        {
            var view = OpenEmptyWindow(out var client);
            try
            {
                List<System.Net.IPAddress> pingable = null;
                // Run on a worker thread and given 10 s, so a hang fails the test instead of
                // blocking it.
                var ping = System.Threading.Tasks.Task.Run(() => view.PingIPAdr(new List<string>(), out pingable));
                Assert.True(ping.Wait(10000));
                // Assert.Empty throws on null, so this also requires PingIPAdr to assign a list.
                Assert.Empty(pingable);
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        [Fact]
        public void NtpDialogOkKeepsAStoredOffsetThatTheListLacks()
        {
            // The stored offset of -3 h -30 min is the value that, by the test name, the dialog's
            // list lacks.
            var cData = new ControllerData { NTPServerName = "pool.ntp.org", NTPTimeout = 5, NTPTimeOffsetHours = -3, NTPTimeOffsetMinutes = -30 };
            using (var dialog = new NTPClientConfigurationDialog(cData))
            {
                // The OK handler is private and is invoked directly instead of clicking a button,
                // so no window is shown.
                typeof(NTPClientConfigurationDialog).GetMethod("ButtonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
                // OK must leave both stored offset parts unchanged rather than replacing them from
                // the list.
                Assert.Equal(-3, cData.NTPTimeOffsetHours);
                Assert.Equal(-30, cData.NTPTimeOffsetMinutes);
            }
        }
    }
}
