/*
 * Drives HardwareManagerClient end to end on Windows Forms. Each test copies a stored .hardware
 * project into a fresh temporary folder, optionally rewriting its XML text first, loads it through
 * the client with its view connected, and ends the connection in a finally block. One shown Form
 * serves as the IDE's main window and is registered once with GlobalAccess, so message boxes
 * raised during edits can be checked for their owner. Tests that trigger confirmations start a 100
 * ms WinForms timer that answers any open MessageBoxForm while the client call waits on the modal
 * box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using Moq;
using Solnolia.Common;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>What a project keeps and shows when the IDE loads and saves it through HardwareManagerClient, whose
    /// dialogs are owned by the IDE's main window (xvfb-run, MONO_IOMAP=all).</summary>
    public class ClientPathTests
    {
        /// <summary>
        /// Static, so every test in the process shares one window; it is created on first use and
        /// never closed, so each view connects to the same owner.
        /// </summary>
        private static Form _mainWindow;

        /// <summary>The IDE's main window, handed in at start as NotifyInitInstance does.</summary>
        private static IntPtr MainWindow()
        {
            // Only the first call creates, shows and registers the window; later calls return the
            // handle of the same form.
            if (_mainWindow == null)
            {
                _mainWindow = new Form { Text = "IDE" };
                _mainWindow.Show();
                // Show runs before the handle is read, so the form has a window that the message
                // boxes can be owned by.
                GlobalAccess.SetMainWindow(_mainWindow.Handle);
            }
            return _mainWindow.Handle;
        }

        /// <summary>
        /// Returns the client together with the project folder. When edit is given it receives the
        /// file's full text and returns the text to store, so tests patch the XML by plain string
        /// replacement before anything is loaded.
        /// </summary>
        private static (HardwareManagerClient, string) Open(string file, string project, Func<string, string> edit = null)
        {
            // Services are created before the client exists, in every test.
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorClient-" + Guid.NewGuid().ToString("N"))).FullName;
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file));
            // The copy is named after the project, not the source file, so "BnecSetup.hardware" is
            // stored as "BnecSetup1.hardware".
            File.WriteAllText(Path.Combine(dir, project + ".hardware"), edit == null ? text : edit(text));
            var client = new HardwareManagerClient();
            client.LoadXMLRootData();
            // The callback is a Moq mock passed as the IUnknown pointer that
            // Marshal.GetIUnknownForObject creates; the registered main window's handle is passed
            // as well.
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), true, MainWindow(), false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            // Loading must return 1; the .stxp path is built with a backslash, the separator the
            // client is given here.
            Assert.Equal(1, client.LoadProject(project, dir + "\\" + project + ".stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            return (client, dir);
        }

        private static void Close(HardwareManagerClient client)
        {
            client.EndHardwareManagerViewConnection();
            Application.DoEvents();   // the client disposes its window through the message loop
        }

        /// <summary>
        /// The cycle time must survive load, save and a fresh parse of the saved file: 2000 for one
        /// project and 1000 for the other.
        /// </summary>
        [Theory]
        [InlineData("Prj019.hardware", "Prj019", 2000)]
        [InlineData("BnecSetup.hardware", "BnecSetup1", 1000)]
        public void CycleTimeIsKeptThroughLoadAndSave(string file, string project, int cycleTime)
        {
            var (client, dir) = Open(file, project);
            try
            {
                Assert.Equal(cycleTime, ((ControllerData)client.GetMainController(project, "Config1")).CycleTime);
                Assert.True(client.SaveProject(project, dir + "\\" + project + ".stxp", "1.0"));
                var saved = new HardwareTree();
                // A new HardwareTree parses the file from disk, so the check does not depend on
                // the client's in-memory data.
                saved.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(dir, project + ".hardware")).DocumentElement);
                Assert.Equal(cycleTime, saved.FindConfiguration("Config1").CData.CycleTime);
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void LoadedModuleShowsItsUserNameInTheTree()
        {
            // Inserts a UserName after the first module's Name. That module's tree text is
            // expected to be its name with the user name in parentheses, while the second module,
            // which has none, shows its name alone.
            var (client, _) = Open("Prj019.hardware", "Prj019", text => text.Replace("<Name>JX3-DI16</Name>", "<Name>JX3-DI16</Name><UserName>Sensors</UserName>"));
            try
            {
                // Every Open adds a view to Application.OpenForms, so the last one is this test's
                // view.
                var view = Application.OpenForms.OfType<HardwareManagerView>().Last();
                var modules = client.GetHardwareConfiguration("Prj019", "Config1").ArrHardwareNodes[0].ArrChildNodes;
                Assert.Equal("JX3-DI16 (Sensors)", view.FindTreeNodeWithHardwareNode(view.GetTreeViewRootCollection(), true, modules[0]).Text);
                Assert.Equal("JX3-DO16", view.FindTreeNodeWithHardwareNode(view.GetTreeViewRootCollection(), true, modules[1]).Text);
            }
            finally
            {
                Close(client);
            }
        }

        [Theory]
        [InlineData(DialogResult.OK, new[] { "M3016", "M3017" })]
        [InlineData(DialogResult.Cancel, new[] { "M3017" })]
        public void ApplyingModulesToABusNodeThatHoldsModulesAsksInTheMainWindow(DialogResult answer, string[] modules)
        {
            // Adds an existing module M3017 under the node that holds SlaveModuleNr 2, so applying
            // modules 16 and 17 there meets a node that already holds modules and must ask.
            var (client, _) = Open("BnecSetup.hardware", "BnecSetup1",
                text => text.Replace("<SlaveModuleNr>2</SlaveModuleNr>", "<SlaveModuleNr>2</SlaveModuleNr><HwNode><ID>M3017</ID><Name>JX3-DO16</Name></HwNode>"));
            var owners = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Records the owner's caption; "IDE" shows the box belongs to the window
                    // registered in MainWindow.
                    owners.Add(box.Owner?.Text);
                    // Setting DialogResult on a modal form closes it and returns that value to the
                    // code that showed it.
                    box.DialogResult = answer;
                }
            };
            try
            {
                // The bus node: first child of the first child of the configuration's first
                // hardware node.
                var bnec = client.GetHardwareConfiguration("BnecSetup1", "Config1").ArrHardwareNodes[0].ArrChildNodes[0].ArrChildNodes[0];
                timer.Start();
                client.ApplyJx3Config("BnecSetup1", "Config1", new List<int> { 16, 17 }, bnec);
                timer.Stop();
                // Exactly one question is asked, and it is owned by the main window.
                Assert.Equal(new[] { "IDE" }, owners);
                // With OK the node ends with M3016 followed by M3017; with Cancel it keeps only
                // the M3017 it held.
                Assert.Equal(modules, bnec.ArrChildNodes.Select(n => n.ID));
            }
            finally
            {
                timer.Dispose();
                Close(client);
            }
        }

        [Fact]
        public void PathWhoseLastElementIsMissingFindsNoNode()
        {
            var (client, _) = Open("Prj019.hardware", "Prj019");
            try
            {
                var view = Application.OpenForms.OfType<HardwareManagerView>().Last();
                // The path is passed by ref; its last element names no node, so no node must be
                // returned.
                string path = "Hardware\\Missing";
                Assert.Null(view.GetTreeNodeByPath("Prj019", "Config1", ref path));
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void ConfigurationCopiedWithAnAxisOfATypeWithoutModuleIsBuiltWithoutError()
        {
            // Adds an axis whose type is unknown, so copying the configuration meets an axis type
            // that has no module.
            var (client, dir) = Open("Prj019.hardware", "Prj019", text => text.Replace("</ControllerData>",
                "</ControllerData><AxisData><Name>Axis9</Name><AxisType>XX-Unknown</AxisType></AxisData>"));
            var boxes = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    boxes.Add(box.Text);
                    box.DialogResult = DialogResult.OK;
                }
            };
            try
            {
                var cData = client.CreateControllerData();
                // Controller type 27 for the new configuration, reached over Ethernet at the
                // loopback address.
                cData.CtrlType = 27;
                cData.Name = "JC-940-MC";
                cData.Ethernet = true;
                cData.EthernetIPAddress = "127.0.0.1";
                timer.Start();
                // Builds Config2 as a copy of Config1; no message box may appear, and the
                // unknown-type axis must be carried over.
                client.CreateNewHardwareConfig("Prj019", "Config2", "main.stxp", cData, "Prj019", "Config1", true, false, 1, dir + "\\");
                timer.Stop();
                Assert.Empty(boxes);
                Assert.Equal(new[] { "Axis9" }, client.GetHardwareConfiguration("Prj019", "Config2").AxesData.Select(a => a.Name));
            }
            finally
            {
                timer.Dispose();
                Close(client);
            }
        }
    }
}
