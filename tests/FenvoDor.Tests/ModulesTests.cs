/*
 * Drives module editing through a live HardwareManagerClient. Each test copies a data project into
 * a GUID temp folder and loads it with Open. It then works on the hardware nodes, the add-module
 * view model, the select-module dialog or the IO pages, and ends the view connection in finally
 * with a DoEvents pass. Modal dialogs are inspected from a WinForms timer whose ticks run inside
 * the dialog's own message loop. Saved results are checked by reading the .hardware file back into
 * a new HardwareTree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.IO;
using FenvoDor.ViewClasses.WPF.AddModuleDialog.ViewModel;
using Moq;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>Modules added in the hardware window, the IDE's select-module dialog, and the IO pages of a module node (xvfb-run, MONO_IOMAP=all).</summary>
    public class ModulesTests
    {
        /// <summary>
        /// Returns the client and its folder after asserting a successful load (1); show decides
        /// whether the view window opens, and the caller must end the connection.
        /// </summary>
        private static (HardwareManagerClient, string) Open(string file, string project, bool show)
        {
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorModules-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file), Path.Combine(dir, project + ".hardware"));
            var client = new HardwareManagerClient();
            client.LoadXMLRootData();
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), show, IntPtr.Zero, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Assert.Equal(1, client.LoadProject(project, dir + "\\" + project + ".stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            return (client, dir);
        }

        [Fact]
        public void Jx3ModulesAreAppliedToTheBusNodeAndAddedAtTheChosenPosition()
        {
            var (client, dir) = Open("BnecSetup.hardware", "BnecSetup1", true);
            try
            {
                // Application.OpenForms lists forms in the order they opened, so Last takes the
                // window this test just created.
                var view = Application.OpenForms.OfType<HardwareManagerView>().Last();
                var bnec = client.GetHardwareConfiguration("BnecSetup1", "Config1").ArrHardwareNodes[0].ArrChildNodes[0].ArrChildNodes[0];
                // As the next assertion shows, the numbers 16 and 17 become child modules M3016
                // and M3017 under the bus node, in list order.
                client.ApplyJx3Config("BnecSetup1", "Config1", new List<int> { 16, 17 }, bnec);
                Assert.Equal(new[] { "M3016", "M3017" }, bnec.ArrChildNodes.Select(n => n.ID));

                var node = view.FindTreeNodeWithHardwareNode(view.GetTreeViewRootCollection(), true, bnec);
                node.TreeView.SelectedNode = node;
                var positions = new List<ComboboxEntry>();
                view.FillPositionComboboxEntries(positions, node);
                var dialog = new AddModuleViewModel();
                dialog.AddModules(new ArrayList { client.SearchModule(string.Empty, "JX3-DO16", out _) }, positions, string.Empty, true, "BnecSetup1", "Config1", client);
                // These two delegates route the dialog's add and refresh through the view, so the
                // node tree and the position list change together.
                dialog.SetAddItemCall(view.AddModuleMethodNew);
                dialog.SetRefreshComboboxEntriesCall(view.RefreshPositionComboboxEntries);
                // Index 0 is the entry before the first existing module, so the new module goes in
                // front; the saved order M3017, M3016, M3017 shows it landing ahead of the two
                // applied modules.
                dialog.SelectedPositionIndex = 0;
                dialog.AddSelectedModule();
                Assert.Equal("JX3-DI16 (Mod001)", dialog.Positions[dialog.SelectedPositionIndex].Value);   // the selection stays before the same module (named by its default user name)

                Assert.True(client.SaveProject("BnecSetup1", dir + "\\BnecSetup1.stxp", "1.0"));
                // Reading the saved file into a fresh tree checks what SaveProject wrote, not the
                // client's in-memory nodes.
                var saved = new HardwareTree();
                saved.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(dir, "BnecSetup1.hardware")).DocumentElement);
                Assert.Equal(new[] { "M3017", "M3016", "M3017" },
                    saved.FindConfiguration("Config1").ArrHardwareNodes[0].ArrChildNodes[0].ArrChildNodes[0].ArrChildNodes.Select(n => n.ID));
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                Application.DoEvents();   // the client disposes its window through the message loop
            }
        }

        [Fact]
        public void SelectModuleDialogShowsTheModulesWithItsButtonsLabelledAndClearOfTheTree()
        {
            var (client, _) = Open("Prj019.hardware", "Prj019", true);
            var nodes = new List<string>();
            var buttons = new List<(string, bool)>();
            // ShowSelectModuleDialog is modal and blocks this thread, so a 100 ms timer inspects
            // the dialog from within its message loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<SelectModuleDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopping first keeps later ticks from reading the dialog again while it closes.
                timer.Stop();
                var tree = dialog.Controls.OfType<TreeView>().Single();
                // NextVisibleNode walks nodes in display order and skips the children of collapsed
                // nodes, so only what the user sees is collected.
                for (var node = tree.Nodes[0]; node != null; node = node.NextVisibleNode)
                    nodes.Add(node.Text);
                // Each button is recorded with its caption and whether its bounds overlap the
                // tree's; both overlaps must be false.
                buttons.AddRange(dialog.Controls.OfType<Button>().Select(b => (b.Text, b.Bounds.IntersectsWith(tree.Bounds))));
                ((Button)dialog.CancelButton).PerformClick();   // the user closes the dialog
            };
            try
            {
                // The ref results are never checked; the dialog is cancelled, and only its
                // contents are asserted.
                string userName = string.Empty, module = string.Empty, moduleType = string.Empty, ipAddress = string.Empty;
                int slot = -1, subModule = -1, moduleNo = -1, controllerId = -1;
                bool ethernet = false, onBnEc = false;
                timer.Start();
                ((IHardwareManagerClient)client).ShowSelectModuleDialog(0, "Prj019", "Config1", ref userName, ref module, ref moduleType,
                    ref slot, ref subModule, ref moduleNo, ref ipAddress, ref controllerId, ref ethernet, ref onBnEc);
                Assert.Equal(new[] { "JC-360-MC", "JX3-DI16", "JX3-DO16" }, nodes);
                Assert.Equal(new[] { ("OK", false), ("Cancel", false) }, buttons);
            }
            finally
            {
                timer.Dispose();
                client.EndHardwareManagerViewConnection();
                Application.DoEvents();
            }
        }

        [Fact]
        public void IoPagesOfTheModuleNodesShowTheirChannels()
        {
            // No window is needed here because the IO pages are built directly.
            var (client, _) = Open("Prj019.hardware", "Prj019", false);
            try
            {
                var mdiClient = new HardwareManagerMDIClient();
                mdiClient.SetProjectConfig("Prj019", "Config1", true);
                var config = client.GetHardwareConfiguration("Prj019", "Config1");
                var modules = config.ArrHardwareNodes[0].ArrChildNodes;
                IControllerData cData = null;
                string contId = string.Empty;
                // Fills cData and contId for the module's controller; both are passed to the page
                // constructors.
                Assert.True(client.FindControllerDataWithHardwareNode("Prj019", "Config1", modules[1], ref cData, ref contId));
                Assert.Equal("Output16", client.GetXMLControllerDataFromID(modules[1].ID).LEDPage);
                // modules[1] is the output module and modules[0] the input module;
                // mdiClient.GetIOs is handed to each page, and using disposes both pages even when
                // an assertion fails.
                using (var outputs = new DO16OutputPage(modules[1], contId, config, cData, mdiClient.GetIOs))
                using (var inputs = new DI16InputPage(modules[0], contId, config, cData, mdiClient.GetIOs))
                {
                    Assert.Equal(16, outputs.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<CheckBox>().Count());
                    // The input page has no check boxes, yet its table still lays out 16 rows.
                    Assert.Empty(inputs.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<CheckBox>());
                    Assert.Equal(16, inputs.Controls.OfType<TableLayoutPanel>().Single().RowCount);
                }
            }
            finally
            {
                client.EndHardwareManagerViewConnection();
                Application.DoEvents();
            }
        }
    }
}
