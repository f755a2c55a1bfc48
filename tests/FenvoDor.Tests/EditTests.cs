/*
 * Exercises editing in the hardware window. Open copies a stored project into a temporary folder,
 * loads it through the client, adds three controllers, and returns the last open
 * HardwareManagerView together with its private tree view, read by reflection. Tests select nodes
 * by their display text with Select and Find, call the view's handlers (private ones through
 * reflection) or the client directly, and check the client's configuration, the tree, or a saved
 * and re-parsed .hardware file. Answer keeps replying to message boxes every 100 ms until it is
 * stopped, and Close ends the view connection and pumps the message loop once. The last few tests
 * build dialogs on their own or call client methods without a loaded project.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using Moq;
using Solnolia.Common.Services;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>Controller, modules, axes and axis groups changed and removed in the hardware window (xvfb-run, MONO_IOMAP=all).</summary>
    public class EditTests
    {
        /// <summary>
        /// Reaches private instance members: the tree view field, the label-click handlers,
        /// AdjustAxisName and the dialog's list box.
        /// </summary>
        private const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        private static (HardwareManagerClient, HardwareManagerView, TreeView, string) Open(string project = "Prj019")
        {
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorEdit-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", project + ".hardware"), Path.Combine(dir, project + ".hardware"));
            var client = new HardwareManagerClient();
            client.LoadXMLRootData();
            // No owner window is passed here, unlike in the load and save tests.
            client.ConnectToHardwareManagerView(Marshal.GetIUnknownForObject(new Mock<IHardwareManagerCallback>().Object), true, IntPtr.Zero, false);
            string invalidConfigs = string.Empty, invalidControllers = string.Empty;
            Assert.Equal(1, client.LoadProject(project, dir + "\\" + project + ".stxp", "main.stxp", true, "Config1", true, 1, ref invalidConfigs, ref invalidControllers));
            // The same three names are passed as both arrays.
            string[] controllers = { "JC-340", "JC-360-MC", "JC-940-MC" };
            client.AddControllers(project, controllers, controllers);
            var view = Application.OpenForms.OfType<HardwareManagerView>().Last();
            // The tree view is a private field of the view, read by reflection so tests can select
            // and search nodes.
            return (client, view, (TreeView)typeof(HardwareManagerView).GetField("HardwareManagerTreeView", Private).GetValue(view), dir);
        }

        /// <summary>
        /// If no node has the text, Find returns null and the selection is cleared.
        /// </summary>
        private static void Select(TreeView tree, string text) =>
            tree.SelectedNode = Find(tree.Nodes, text);

        /// <summary>
        /// Searches depth first in display order: a node is tested before its children, and its
        /// children before its next sibling. Select is lazy, so FirstOrDefault stops at the first
        /// match and the rest of the tree is never visited; null comes back when nothing matches.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text) =>
            nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : Find(n.Nodes, text)).FirstOrDefault(n => n != null);

        /// <summary>Answers the window's confirmations while it runs.</summary>
        private static Timer Answer(DialogResult result)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToList takes a snapshot of the open forms, so answering a box cannot change the
                // collection while it is being enumerated.
                foreach (var box in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.DialogResult = result;
            };
            // Already running when returned, so the caller must Stop it, as the finally blocks do.
            timer.Start();
            return timer;
        }

        private static void Close(HardwareManagerClient client)
        {
            client.EndHardwareManagerViewConnection();
            Application.DoEvents();
        }

        [Fact]
        public void ControllerModuleAxisAndGroupChangedAndRemovedAreSaved()
        {
            var (client, view, tree, dir) = Open();
            // Yes answers every confirmation in this test, including the module and axis
            // deletions.
            var answer = Answer(DialogResult.Yes);
            try
            {
                Select(tree, "JX3-DO16");
                // Deletes the selected module, the one whose node text matches.
                view.DeleteAdditionalModule(null, EventArgs.Empty);
                // Looks up the controller definitions C28 and C27 and changes the configuration's
                // controller from the first to the second; the main controller's type then reads
                // 27.
                client.GetXMLControllerData(null, "C28", null, null, out Controller oldController, out _);
                client.GetXMLControllerData(null, "C27", null, null, out Controller newController, out _);
                client.ChangeControllerTo("Prj019", "Config1", oldController, newController, client.GetHardwareConfiguration("Prj019", "Config1").CData, newController.Name);
                Assert.Equal(27, client.GetMainController("Prj019", "Config1").CtrlType);

                // Two axes of one type, each handed over as an IUnknown pointer, the form
                // AdjustControllerAndAxisData takes.
                var axes = new[] { "Axis1", "Axis2" }.Select(name => { var a = (AxisData)client.CreateAxisData(); a.Name = name; a.AxisType = "MC-JM204"; a.Ethernet = true; return Marshal.GetIUnknownForObject(a); }).ToArray();
                client.AdjustControllerAndAxisData("Prj019", "Config1", null, axes, null);
                Select(tree, "Motion Control");
                // The private path-group handler is invoked with a null sender on the selected
                // motion node and creates the configuration's single group.
                typeof(HardwareManagerView).GetMethod("AddPathGroupLabelClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });
                var group = client.GetAllHardwareConfigAxisGroupData("Prj019", "Config1").Single();
                // The copy carries the new Name and the old name in OldName, so the client finds
                // the stored group under its old name and renames that same object.
                client.SaveAxisGroupData(new AxisGroupData(group, true) { Name = "Gantry", OldName = group.Name }, "Prj019", "Config1");
                Assert.Equal("Gantry", group.Name);   // the stored group, found under its old name

                Select(tree, "MC-JM204 (Axis1)");
                // The Delete key on the selected axis node removes Axis1; DoEvents lets the window
                // finish before the save.
                view.HardwareManagerTreeViewKeyDown(tree, new KeyEventArgs(Keys.Delete));
                Application.DoEvents();
                Assert.True(client.SaveProject("Prj019", dir + "\\Prj019.stxp", "1.0"));
            }
            finally
            {
                answer.Stop();
                Close(client);
            }
            // The file is parsed only after Close, so the checks read what was saved, not the
            // client's objects.
            var saved = new HardwareTree();
            saved.LoadFromXml(HardwareTree.LoadFromFile(Path.Combine(dir, "Prj019.hardware")).DocumentElement);
            var config = saved.FindConfiguration("Config1");
            Assert.Equal(27, config.CData.CtrlType);
            // The top level now holds the new controller C27 and M420.
            Assert.Equal(new[] { "C27", "M420" }, config.ArrHardwareNodes.Select(n => n.ID));
            Assert.Equal(new[] { "JX3-DI16" }, config.ArrTrashBinNodes.Select(n => n.Name));   // the DO16 is gone, the DI16 waits for a slot
            Assert.Equal(new[] { "Axis2" }, config.AxesData.Select(a => a.Name));
            Assert.Equal(new[] { "Gantry" }, config.AxesGroupData.Select(g => g.Name));
        }

        [Fact]
        public void McGroupsAreCheckedAndNewGroupsAreNumberedInTheirRanges()
        {
            // A JC-940-MC with an MC-Tec group (object number 301) and an MC-Geo group (601) of two MC-JM1206 axes.
            var (client, view, tree, _) = Open("McGroups");
            try
            {
                var config = client.GetHardwareConfiguration("McGroups", "Config1");
                // The motion consistency check, written to XML with the invariant culture, must
                // contain no Message element.
                Assert.Empty(Solnolia.Motion.Data.ConsistencyCheck.Check("McGroups", config).ToXmlDocument(System.Globalization.CultureInfo.InvariantCulture).SelectNodes("//Message"));
                // The hardware check's one message is the loopback address the runs give the controller.
                Assert.Equal(new[] { "JC-940-MC: IP-Address is invalid: 127.0.0.1" }, Solnolia.Common.Hardware.HardwareConfigCheck.Check("McGroups", config).Issues);
                Assert.Equal(1, client.GenerateConfigFiles("McGroups", "Config1"));   // the JC-940-MC's MC motion file SysConfig.xml

                // The motion node's "Add technology group" and "Add path group": the next free numbers of Motion.xml's ranges.
                Select(tree, "Motion Control");
                typeof(HardwareManagerView).GetMethod("AddTechnologyGroupLabelClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });
                typeof(HardwareManagerView).GetMethod("AddPathGroupLabelClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });
                // The stored groups 301 and 601 come first; the technology click adds 302 and the
                // path click adds 602, the next free number in each range.
                Assert.Equal(new[] { 301, 601, 302, 602 }, client.GetAllHardwareConfigAxisGroupData("McGroups", "Config1").Select(g => g.ObjectNumber));
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void AddVirtualAxisGivesTheJc940McAVirtualAxisNumberedInRange()
        {
            // The JC-940-MC's motion node: "Add virtual axis" adds an MC-VirtualAxis beside the two MC-JM1206 axes (object numbers 1, 2).
            var (client, view, tree, _) = Open("McGroups");
            try
            {
                Select(tree, "Motion Control");
                typeof(HardwareManagerView).GetMethod("AddVirtualAxisLabelClick", Private).Invoke(view, new object[] { null, EventArgs.Empty });
                var axis = client.GetHardwareConfiguration("McGroups", "Config1").AxesData.Last();
                Assert.Equal("MC-VirtualAxis", axis.AxisType);
                Assert.InRange(axis.ObjectNumber, 3, 99);   // Motion.xml's AxisMinID..AxisMaxID, past the numbers in use
                // Axis nodes show the type followed by the axis name in parentheses.
                Assert.NotNull(Find(tree.Nodes, "MC-VirtualAxis (" + axis.Name + ")"));
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void DeleteNeedsTheConfirmationAndSparesTheMainController()
        {
            var (client, view, tree, _) = Open();
            // No answers every confirmation, so deletions that ask are refused.
            var answer = Answer(DialogResult.No);
            try
            {
                var config = client.GetHardwareConfiguration("Prj019", "Config1");
                Select(tree, "JX3-DO16");
                view.DeleteAdditionalModule(null, EventArgs.Empty);
                // The refused deletion leaves both modules in place.
                Assert.Equal(new[] { "JX3-DI16", "JX3-DO16" }, config.ArrHardwareNodes[0].ArrChildNodes.Select(n => n.Name));

                Select(tree, "JC-360-MC");
                view.DeleteController(null, EventArgs.Empty);   // asks nothing and keeps the configuration's controller
                // Only the main controller C28 remains at the top, still with its two modules.
                Assert.Equal(new[] { "C28" }, config.ArrHardwareNodes.Select(n => n.ID));
                Assert.Equal(2, config.ArrHardwareNodes[0].ArrChildNodes.Count);
            }
            finally
            {
                answer.Stop();
                Close(client);
            }
        }

        [Fact]
        public void RenamedAxisIsRenamedInTheGroupsAndTheWindow()
        {
            var (client, view, tree, _) = Open();
            try
            {
                var axis = (AxisData)client.CreateAxisData();
                axis.Name = "Axis2";
                axis.AxisType = "MC-JM204";
                axis.Ethernet = true;
                var group = (AxisGroupData)client.CreateAxisGroupData();
                group.Name = "Gantry";
                group.AxisGroupType = "MC-Geo";
                group.AddAxis(new AxisCompound { Name = "Axis2" });
                // The group lists Axis2 by name, so renaming the axis later must reach the group
                // too.
                client.AdjustControllerAndAxisData("Prj019", "Config1", null, new[] { Marshal.GetIUnknownForObject(axis) }, new[] { Marshal.GetIUnknownForObject(group) });
                // OldName is set before the new name, recording the name the client still knows.
                axis.OldName = axis.Name;
                axis.Name = "Feed";
                // The private rename is invoked with project, configuration, old name and new
                // name.
                typeof(HardwareManagerClient).GetMethod("AdjustAxisName", Private).Invoke(client, new object[] { "Prj019", "Config1", "Axis2", "Feed" });
                Application.DoEvents();   // the window renames its node on the message loop
                // The single group's axis now carries the new name.
                Assert.Equal(new[] { "Feed" }, client.GetAllHardwareConfigAxisGroupData("Prj019", "Config1").Single().Axes.Select(a => a.Name));
                Assert.NotNull(Find(tree.Nodes, "MC-JM204 (Feed)"));
                Assert.Null(Find(tree.Nodes, "MC-JM204 (Axis2)"));
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void CopiedConfigurationGetsCopiesOfTheAxesAndGroupsAndIsRefreshedAndRemoved()
        {
            var (client, view, tree, dir) = Open();
            try
            {
                var axis = (AxisData)client.CreateAxisData();
                axis.Name = "Axis1";
                axis.AxisType = "MC-JM204";
                axis.Ethernet = true;
                var group = (AxisGroupData)client.CreateAxisGroupData();
                group.Name = "Gantry";
                group.AxisGroupType = "MC-Geo";
                client.AdjustControllerAndAxisData("Prj019", "Config1", null, new[] { Marshal.GetIUnknownForObject(axis) }, new[] { Marshal.GetIUnknownForObject(group) });
                // Copying the configuration alone leaves its axes and groups behind; CopyAxes and
                // CopyAxisGroups bring them over and report true.
                client.CopyConfig("Prj019", "Config1", "Config3", dir + "\\Prj019.stxp", 1);
                Assert.True(client.CopyAxes("Prj019", "Config1", "Prj019", "Config3"));
                Assert.True(client.CopyAxisGroups("Prj019", "Config1", "Prj019", "Config3"));
                Assert.False(client.CopyAxes("Prj019", "Config1", "Prj019", "Config1"));   // not onto itself

                // GetAxes and GetAxisGroups return IUnknown pointers, turned back into managed
                // objects by Marshal.GetObjectForIUnknown.
                var axes = client.GetAxes("Prj019", "Config3").Select(Marshal.GetObjectForIUnknown).Cast<IAxisData>().ToList();
                var groups = client.GetAxisGroups("Prj019", "Config3").Select(Marshal.GetObjectForIUnknown).Cast<IAxisGroupData>().ToList();
                Assert.Equal(new[] { "Axis1" }, axes.Select(a => a.Name));
                Assert.Equal(new[] { "Gantry" }, groups.Select(g => g.Name));
                // The copied axis is a separate object from the source axis.
                Assert.NotSame(client.GetAxis("Prj019", "Config1", "Axis1"), axes[0]);
                // An unknown configuration yields null rather than an empty list.
                Assert.Null(client.GetAxes("Prj019", "Missing"));

                // The project's tree node reads the project name followed by " System".
                var project = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Prj019 System");
                client.RefreshPrjConfig("Prj019", new[] { "Config1", "Config3" });
                // The refresh lists the configurations as children in the order given.
                Assert.Equal(new[] { "Config1", "Config3" }, project.Nodes.Cast<TreeNode>().Select(n => n.Text));
                client.RemovePrjConfig("Prj019", "Config3");
                Assert.Equal(new[] { "Config1" }, project.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void ControllerEntriesOfAnStxProjectAreItsStxControllers()
        {
            var (client, _, _, _) = Open();
            try
            {
                // A ControllerData built from the configuration's CData receives the entries.
                var cData = new ControllerData(client.GetHardwareConfiguration("Prj019", "Config1").CData);
                client.FillControllerEntries(cData, "Prj019", true);
                // OrderBy makes the comparison independent of the order of the entries.
                Assert.Equal(new[] { "C24", "C27", "C28" }, cData.ArrControllerEntries.Select(e => e.ControllerInstance.ID).OrderBy(id => id));
                // Every entry's first symbol index must resolve to a controller type with the STX
                // interpreter.
                Assert.All(cData.ArrControllerEntries, e => Assert.Equal(Solnolia.Common.Hardware.InterpreterLanguage.STX,
                    Solnolia.Common.Hardware.ControllerType.Get(e.ControllerInstance.ArrJetSymIndexes[0]).InterpreterLanguage));
                client.FillControllerEntries(cData, "Prj019", false);
                Assert.Empty(cData.ArrControllerEntries);   // another project lists the ST controllers: the project has none
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void FindReferenceInOpcUaOfAProjectNotLoadedFindsNothing()
        {
            ServiceInitializer.CreateServices();
            // Starts non-empty so the test sees the call clear it for a project that is not
            // loaded.
            string found = "x";
            new HardwareManagerClient().DoRenameInOPCUA("NoSuchProject", "axis", "axis1", true, ref found);
            Assert.Equal(string.Empty, found);
        }

        [Fact]
        public void RenamedMachineKeepsEveryPartOfTheAssignmentsClassNames()
        {
            ServiceInitializer.CreateServices();
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FenvoDorEdit-" + Guid.NewGuid().ToString("N"))).FullName;
            // Only the new .stxp and the machine file are written; the old .stxp path never
            // exists.
            string oldStxp = Path.Combine(dir, "Conveyor.stxp"), newStxp = Path.Combine(dir, "Belt.stxp"), machines = Path.Combine(dir, "JetDefaultMachines.xb");
            File.WriteAllText(newStxp, "Conveyor : class;");   // the IDE has renamed the file already
            File.WriteAllText(machines, "<JetSym-MachineFile><Machines><Machine Name=\"Conveyor\"><Information><Name>Conveyor</Name></Information></Machine></Machines>" +
                "<Assignments><Assignment ClassName=\"Conveyor.Drive.Axis\" /></Assignments></JetSym-MachineFile>");
            // Renaming Conveyor to Belt must replace only the first part of the dotted class name:
            // Conveyor.Drive.Axis becomes Belt.Drive.Axis.
            new HardwareManagerClient().renameMachineInModularAppKit("Prj019", machines, oldStxp, newStxp);
            Assert.Equal("Belt.Drive.Axis", System.Xml.Linq.XDocument.Load(machines).Root.Element("Assignments").Element("Assignment").Attribute("ClassName").Value);
        }

        [Fact]
        public void AddGroupAxesDialogWithCascadingOffersTheOtherGroups()
        {
            // McGroups: the group page opens the dialog on Techno1 and then turns cascading on, as AxisGroupParametersPage does.
            var (client, _, _, _) = Open("McGroups");
            try
            {
                var groups = client.GetAllHardwareConfigAxisGroupData("McGroups", "Config1");
                var axes = client.GetHardwareConfiguration("McGroups", "Config1").AxesData.Cast<Solnolia.Common.Hardware.IAxis>().ToList();
                // Opens on the Techno1 group with the full axis and group lists, then turns
                // cascading on.
                using (var dialog = new AddGroupAxesDialog(null, groups.Single(g => g.Name == "Techno1"), axes, groups) { MotionGroupCascading = true })
                {
                    // The dialog's list of candidate groups is a private field, read by
                    // reflection.
                    var candidates = (ListBox)typeof(AddGroupAxesDialog).GetField("listBoxAxesGroups", Private).GetValue(dialog);
                    // With cascading the other group, Geo1, is offered and the dialog's own group
                    // is not.
                    Assert.Contains("Geo1", candidates.Items.Cast<string>());
                    Assert.DoesNotContain("Techno1", candidates.Items.Cast<string>());
                }
            }
            finally
            {
                Close(client);
            }
        }

        [Fact]
        public void MobileControllerGetsTheMobileProductsRecommended()
        {
            // Prj019's JC-360-MC (C28) is the controller of the mobile product P28 (ProjectTemplates.xml).
            var (client, _, _, _) = Open();
            try
            {
                var cData = new ControllerData(client.GetHardwareConfiguration("Prj019", "Config1").CData);
                client.FillControllerEntries(cData, "Prj019", true);
                // The dialog is built from the filled controller data, as the project's
                // change-controller dialog.
                using (var change = new ChangeControllerDialog(true, cData, false))
                {
                    // The products box is a custom combo box whose drop-down holds a tree of
                    // controllers.
                    var box = (CustomComboBox)change.Controls.Find("comboBoxProducts", true).Single();
                    var products = (TreeView)box.DropDownControl.Controls.Find("treeViewControllers", true).Single();
                    var recommended = products.Nodes.Cast<TreeNode>().Single(n => n.Text == "Recommended controllers");
                    // The recommended branch must hold exactly one product, for C28.
                    Assert.Equal(new[] { "Controller C28" }, recommended.Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
            }
            finally
            {
                Close(client);
            }
        }
    }
}
