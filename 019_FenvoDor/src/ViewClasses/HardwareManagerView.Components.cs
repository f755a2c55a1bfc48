/*
 * Adds hardware-tree actions to the view: reading the module set from a live controller, finding a
 * node by project, configuration and key, updating a controller's operating system, and reading or
 * writing a node's IP address and bus node number. The menu handlers start from the node selected
 * in HardwareManagerTreeView, read its NodeTag and the HardwareNode behind it, and return quietly
 * when the node or its tag is missing. Configuration data comes from _treeViewCore.FindConfigNode,
 * starting at the selected node. The designer part builds the tree view and context menus and
 * wires the delete, add-module, read-configuration and OS-update items to their handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Controls.OsUpdate.Model;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    public partial class HardwareManagerView : Form, IProgressHandler
    {
        #region On Demand functions

        /// <summary>
        /// Asks the controller which modules it sees and rebuilds the selected node's child modules
        /// from that answer. Children listed as fixed stay; any other child is deleted only after
        /// the user answers Yes, and answering No leaves the tree unchanged and reads nothing. The
        /// modules found are then matched by hardware ID against the allowed module IDs and added
        /// under the selected node.
        /// </summary>
        private void ReadConfigurationMenuItemClick(object sender, EventArgs e)
        {
            TreeNode treeNodeSelected = HardwareManagerTreeView.SelectedNode;
            if (treeNodeSelected == null || treeNodeSelected.Tag == null)
            {
                return;
            }

            NodeTag tag = treeNodeSelected.Tag as NodeTag;
            if (tag == null || tag.HardwareNode == null)
            {
                return;
            }

            XmlHardwareData xmlData = _hwmClient.GetXMLControllerDataFromID(tag.HardwareNode.ID);
            if (xmlData == null)
            {
                return;
            }

            List<string> listModules = new List<string>();
            List<string> listFixedModules = new List<string>();
            List<string> listFixedModulesWithProductID = new List<string>();
            // listModules later supplies the candidate module IDs for matching against the
            // controller's answer; the two fixed lists name children that are never deleted here.
            xmlData.FillAdditionalModules(listModules, listFixedModules, listFixedModulesWithProductID);

            // A child is removable when its ID is in neither fixed list; with only fixed children,
            // or none, the question is skipped and reading goes ahead directly.
            bool bChildModulesPresent = tag.HardwareNode.ArrChildNodes.Any(hwChildNode => !listFixedModules.Contains(hwChildNode.ID) && !listFixedModulesWithProductID.Contains(hwChildNode.ID));

            bool bModulesAllowed = true;
            if (bChildModulesPresent)
            {
                if (MessageBox.Show(this, Resources.OldConfigWillBeDeleted, _hwmClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    bModulesAllowed = false;
                }
                else
                {
                    // Walking from the end keeps the remaining indexes valid if deleting a tree
                    // node also removes the entry from ArrChildNodes.
                    for (int index = tag.HardwareNode.ArrChildNodes.Count - 1; index >= 0; index--)
                    {
                        HardwareNode hwChildNode = tag.HardwareNode.ArrChildNodes[index];
                        // Both fixed lists are checked here, matching the check that triggers the
                        // question above, so fixed children are kept.
                        if (hwChildNode != null && !listFixedModules.Contains(hwChildNode.ID) && !listFixedModulesWithProductID.Contains(hwChildNode.ID))
                        {
                            // Only children that have a tree node below the selected node are
                            // deleted; a child without one is left as it is.
                            TreeNode treeNodeModule = _hwmClient.FindTreeNodeWithHardwareNode(treeNodeSelected.Nodes, true, hwChildNode);
                            if (treeNodeModule != null)
                            {
                                _treeViewCore.DeleteNode(treeNodeModule, true, false, true);
                            }
                        }
                    }
                }
            }

            if (bModulesAllowed)
            {
                string projectName;
                string configName;
                // Without a configuration node no communication test runs and nothing is added,
                // even after children were deleted above.
                HardwareConfiguration hardwareConfig = _treeViewCore.FindConfigNode(treeNodeSelected, out projectName, out configName, false);

                if (hardwareConfig != null)
                {
                    List<KeyValuePair<uint, int>> listModulesFound = new List<KeyValuePair<uint, int>>();
                    string errorMessage;
                    string strDetails;
                    int id;

                    // On success listModulesFound holds one pair per module seen, a uint hardware
                    // ID as key and an int used only for ordering; on failure errorMessage carries
                    // the reason shown below.
                    if (TestCommunication.DoTest(null, hardwareConfig.CData, null, xmlData.OSVersionIPFormat, xmlData.SlotBaseAddressMask, listModulesFound, out errorMessage, out strDetails, out id))
                    {
                        // Found entries are sorted by their int value, each is paired with every
                        // allowed module ID, and a pair is kept when that module's XML HWID equals
                        // the found key. Example: found (5, 2) and (3, 1), allowed A with HWID 3
                        // and B with HWID 5, gives [A, B]. Two found entries with the same ID add
                        // the same module twice.
                        List<Module> listDistinctModules = listModulesFound.OrderBy(x => x.Value).SelectMany(kvp => listModules, (kvp, module) => new { kvp, module }).Select(a => new { a, xmlModuleData = HWMClient.GetXMLControllerDataFromID(a.module)}).Where(a => a.xmlModuleData != null).Where(a => (int)a.a.kvp.Key == a.xmlModuleData.HWID).Select(a => HWMClient.GetModule(a.a.module)).Where(mod => mod != null).ToList();

                        foreach (Module mod in listDistinctModules)
                        {
                            // The group ID is "MG" plus the second character of the module ID, so
                            // "M113" gives "MG1".
                            string moduleGroupID = "MG" + mod.ID.Substring(1, 1);
                            ModuleGroup moduleGroup = HWMClient.GetModuleGroup(moduleGroupID);
                            string strFullFilename = Path.Combine(ApplicationInfo.HardwareDir.FullName, _hwmClient.GetModulesSubDir(), moduleGroup.ModuleGroupSubDir, mod.Filename);
                            // The first path stored for a module ID is kept; skipping duplicates
                            // also stops Dictionary.Add from throwing on a second module of the
                            // same ID.
                            if (!_mapFilenames.ContainsKey(mod.ID))
                            {
                                _mapFilenames.Add(mod.ID, strFullFilename);
                            }

                            AddModuleMethod(null, mod, -1, treeNodeSelected);
                        }
                    }
                    else
                    {
                        // The resource text is put in front of the reason returned by DoTest.
                        errorMessage = Resources.CannotConnectToController + errorMessage;
                        MessageBox.Show(this, errorMessage, HWMClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Walks three levels of the tree: the project's system node, the configuration node below
        /// it, then the node with the given key. Returns null as soon as a level is missing or the
        /// found node's Tag is not a NodeTag; strPath is written only when a hardware node is
        /// returned, otherwise the caller's value stays untouched.
        /// </summary>
        public HardwareNode FindMotionControlHardwareNode(string strPrj, string strConfig, string strKey, ref string strPath)
        {
            // The system node is matched by its full text: project name, one space, then the
            // ResSystem text.
            string strSystemNodeText = strPrj + " " + _treeViewCore.ResSystem;
            TreeNode treeNodeProject = _hwmClient.FindTreeNode(strSystemNodeText, HardwareManagerTreeView.Nodes, false, false, false);
            if (treeNodeProject == null)
            {
                return null;
            }

            TreeNode treeNodeConfig = _hwmClient.FindTreeNode(strConfig, treeNodeProject.Nodes, false, false, false);
            if (treeNodeConfig == null)
            {
                return null;
            }

            TreeNode treeNodeModule = _treeViewCore.FindTreeNodeWithKey(strKey, treeNodeConfig.Nodes, true);
            if (treeNodeModule == null)
            {
                return null;
            }

            if (treeNodeModule.Tag != null)
            {
                NodeTag tag = treeNodeModule.Tag as NodeTag;
                if (tag != null)
                {
                    strPath = _treeViewCore.GetTreeNodePath(treeNodeModule, false);
                    return tag.HardwareNode;
                }
            }

            return null;
        }

        #region (public) SetSetupMode

        /// ***********************************************************************************
        ///  <summary>
        /// 	Setup Mode on /off
        ///  </summary>
        /// ***********************************************************************************
        public void SetSetupMode(bool bSetupMode)
        {
            // Only the flag is stored; nothing is refreshed here, so code reading _bSetupMode sees
            // the new value on its next use.
            _bSetupMode = bSetupMode;
        }
        #endregion

        #region OS update

        private void UpdateOsMenuItemClick(object sender, EventArgs e)
        {
            // In online mode the update is refused with a warning before any node is examined.
            if (_hwmClient.GetOnlineMode())
            {
                MessageBox.Show(this, Resources.OSUpdateNotPossible, _hwmClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            TreeNode treeNodeSelected = HardwareManagerTreeView.SelectedNode;
            if (treeNodeSelected == null || treeNodeSelected.Tag == null)
            {
                return;
            }

            NodeTag tag = treeNodeSelected.Tag as NodeTag;
            if (tag == null)
            {
                return;
            }

            string projectName;
            string configName;
            HardwareConfiguration hardwareConfig = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out projectName, out configName, false);
            if (hardwareConfig == null)
            {
                return;
            }

            OsUpdateModel osUpdateModel = new OsUpdateModel(new Solnolia.Common.OS.OsUpdate(hardwareConfig), hardwareConfig);
            // SelectOs returns the chosen OS file; an empty or null result ends the command
            // without a message.
            string strOsFile = osUpdateModel.SelectOs();
            if (string.IsNullOrEmpty(strOsFile))
            {
                return;
            }

            // GetOsInfo checks the file against the selected node's UID; a null answer means it
            // does not fit and stops before any update.
            if (osUpdateModel.GetOsInfo(strOsFile, tag.HardwareNode.UID) == null)
            {
                MessageBox.Show(string.Format(Resources.OsNotCompatible, strOsFile, tag.HardwareNode.Name), ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The update is run for this single node's UID only.
            List<int> listUIDs = new List<int>();
            listUIDs.Add(tag.HardwareNode.UID);
            osUpdateModel.PerformUpdate(strOsFile, listUIDs);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, and with it the context menu strips created in it,
        /// before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tree view and four context menus, fills their items and applies localized
        /// layout from the resources; only the four controller menu items get Click handlers here.
        /// Layout is suspended while building and resumed at the end so the form lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareManagerView));
            this.HardwareManagerTreeView = new OurTreeViewWithPaint();
            this.ControllerContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddModuleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadConfigurationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateOsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddPublisherSubscriberMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddSubscriberMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddPublisherMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPublicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPublicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HardwareMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.scanHardwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageGnnConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collectiveOsUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ETHSystembusMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DockingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.floatingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dockingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabbedDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ControllerContextMenuStrip.SuspendLayout();
            this.HardwareMenuStrip.SuspendLayout();
            this.DockingContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // HardwareManagerTreeView
            // 
            this.HardwareManagerTreeView.AllowDrop = true;
            this.HardwareManagerTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HardwareManagerTreeView.CheckBoxes = true;
            resources.ApplyResources(this.HardwareManagerTreeView, "HardwareManagerTreeView");
            this.HardwareManagerTreeView.Name = "HardwareManagerTreeView";
            // 
            // ControllerContextMenuStrip
            // 
            this.ControllerContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteMenuItem,
            this.AddModuleMenuItem,
            this.ReadConfigurationMenuItem,
            this.UpdateOsToolStripMenuItem});
            this.ControllerContextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.ControllerContextMenuStrip, "ControllerContextMenuStrip");
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            resources.ApplyResources(this.DeleteMenuItem, "DeleteMenuItem");
            this.DeleteMenuItem.Click += new System.EventHandler(this.DeleteController);
            // 
            // AddModuleMenuItem
            // 
            this.AddModuleMenuItem.Name = "AddModuleMenuItem";
            resources.ApplyResources(this.AddModuleMenuItem, "AddModuleMenuItem");
            this.AddModuleMenuItem.Click += new System.EventHandler(this.AddAdditionalModule);
            // 
            // ReadConfigurationMenuItem
            // 
            this.ReadConfigurationMenuItem.Name = "ReadConfigurationMenuItem";
            resources.ApplyResources(this.ReadConfigurationMenuItem, "ReadConfigurationMenuItem");
            this.ReadConfigurationMenuItem.Click += new System.EventHandler(this.ReadConfigurationMenuItemClick);
            // 
            // UpdateOsToolStripMenuItem
            // 
            this.UpdateOsToolStripMenuItem.Name = "UpdateOsToolStripMenuItem";
            resources.ApplyResources(this.UpdateOsToolStripMenuItem, "UpdateOsToolStripMenuItem");
            this.UpdateOsToolStripMenuItem.Click += new System.EventHandler(this.UpdateOsMenuItemClick);
            // 
            // AddPublisherSubscriberMenuStrip
            // 
            this.AddPublisherSubscriberMenuStrip.Name = "AddPublisherSubscriberMenuStrip";
            resources.ApplyResources(this.AddPublisherSubscriberMenuStrip, "AddPublisherSubscriberMenuStrip");
            // 
            // AddSubscriberMenuItem
            // 
            this.AddSubscriberMenuItem.Name = "AddSubscriberMenuItem";
            resources.ApplyResources(this.AddSubscriberMenuItem, "AddSubscriberMenuItem");
            // 
            // AddPublisherMenuItem
            // 
            this.AddPublisherMenuItem.Name = "AddPublisherMenuItem";
            resources.ApplyResources(this.AddPublisherMenuItem, "AddPublisherMenuItem");
            // 
            // exportPublicationsToolStripMenuItem
            // 
            this.exportPublicationsToolStripMenuItem.Name = "exportPublicationsToolStripMenuItem";
            resources.ApplyResources(this.exportPublicationsToolStripMenuItem, "exportPublicationsToolStripMenuItem");
            // 
            // importPublicationsToolStripMenuItem
            // 
            this.importPublicationsToolStripMenuItem.Name = "importPublicationsToolStripMenuItem";
            resources.ApplyResources(this.importPublicationsToolStripMenuItem, "importPublicationsToolStripMenuItem");
            // 
            // HardwareMenuStrip
            // 
            this.HardwareMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanHardwareToolStripMenuItem,
            this.manageGnnConfigurationToolStripMenuItem,
            this.collectiveOsUpdateToolStripMenuItem});
            this.HardwareMenuStrip.Name = "HardwareMenuStrip";
            resources.ApplyResources(this.HardwareMenuStrip, "HardwareMenuStrip");
            // 
            // scanHardwareToolStripMenuItem
            // 
            this.scanHardwareToolStripMenuItem.Name = "scanHardwareToolStripMenuItem";
            resources.ApplyResources(this.scanHardwareToolStripMenuItem, "scanHardwareToolStripMenuItem");
            // 
            // manageGnnConfigurationToolStripMenuItem
            // 
            this.manageGnnConfigurationToolStripMenuItem.Name = "manageGnnConfigurationToolStripMenuItem";
            resources.ApplyResources(this.manageGnnConfigurationToolStripMenuItem, "manageGnnConfigurationToolStripMenuItem");
            // 
            // collectiveOsUpdateToolStripMenuItem
            // 
            this.collectiveOsUpdateToolStripMenuItem.Name = "collectiveOsUpdateToolStripMenuItem";
            resources.ApplyResources(this.collectiveOsUpdateToolStripMenuItem, "collectiveOsUpdateToolStripMenuItem");
            // 
            // ETHSystembusMenuStrip
            // 
            this.ETHSystembusMenuStrip.Name = "ETHSystembusMenuStrip";
            resources.ApplyResources(this.ETHSystembusMenuStrip, "ETHSystembusMenuStrip");
            // 
            // DockingContextMenuStrip
            // 
            this.DockingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.floatingToolStripMenuItem,
            this.dockingToolStripMenuItem,
            this.tabbedDocumentToolStripMenuItem,
            this.autoHideToolStripMenuItem,
            this.hideToolStripMenuItem});
            this.DockingContextMenuStrip.Name = "DockingContextMenuStrip";
            resources.ApplyResources(this.DockingContextMenuStrip, "DockingContextMenuStrip");
            // 
            // floatingToolStripMenuItem
            // 
            this.floatingToolStripMenuItem.Name = "floatingToolStripMenuItem";
            resources.ApplyResources(this.floatingToolStripMenuItem, "floatingToolStripMenuItem");
            // 
            // dockingToolStripMenuItem
            // 
            this.dockingToolStripMenuItem.Name = "dockingToolStripMenuItem";
            resources.ApplyResources(this.dockingToolStripMenuItem, "dockingToolStripMenuItem");
            // 
            // tabbedDocumentToolStripMenuItem
            // 
            resources.ApplyResources(this.tabbedDocumentToolStripMenuItem, "tabbedDocumentToolStripMenuItem");
            this.tabbedDocumentToolStripMenuItem.Name = "tabbedDocumentToolStripMenuItem";
            // 
            // autoHideToolStripMenuItem
            // 
            this.autoHideToolStripMenuItem.Name = "autoHideToolStripMenuItem";
            resources.ApplyResources(this.autoHideToolStripMenuItem, "autoHideToolStripMenuItem");
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            resources.ApplyResources(this.hideToolStripMenuItem, "hideToolStripMenuItem");
            // 
            // HardwareManagerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HardwareManagerTreeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "HardwareManagerView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ControllerContextMenuStrip.ResumeLayout(false);
            this.HardwareMenuStrip.ResumeLayout(false);
            this.DockingContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region private class specific methods

        /// ***********************************************************************************
        /// <summary>
        ///     Ethernet related high-level helpers.
        /// </summary>
        /// ***********************************************************************************
        private static class AutoIpHelper
        {
            /// <summary>
            ///     Returns the encapsulated data object associated with this tree node.
            /// </summary>
            /// <param name="treeNode">the tree node</param>
            /// <returns>the hardware node or null on failure</returns>
            public static HardwareNode GetHardwareNode(TreeNode treeNode)
            {
                // A Tag that is not a NodeTag gives null through as; the tree node itself must not
                // be null.
                NodeTag tag = treeNode.Tag as NodeTag;

                return tag == null ? null : tag.HardwareNode;
            }

            /// <summary>
            ///     Gets the current IP address of this tree node in an environment tolerant manner.
            /// </summary>
            /// <param name="hardwareConfig">indexable hardware config object</param>
            /// <param name="treeNode">the tree node</param>
            /// <returns>the address or IP_ZERO on failure</returns>
            public static IPAddress GetIP(IHardwareConfiguration hardwareConfig, TreeNode treeNode)
            {
                HardwareNode hardwareNode = GetHardwareNode(treeNode);
                // Stays empty when no source below yields an address, and that empty string then
                // goes through IPHelper.ToIP.
                string ipString = string.Empty;

                if (hardwareNode != null)
                {
                    // A node with CData takes its address from there; only otherwise is the
                    // configuration's axis with the node's key consulted.
                    if (hardwareNode.CData != null)
                    {
                        ipString = hardwareNode.CData.EthernetIPAddress;
                    }
                    else if (hardwareConfig != null)
                    {
                        IAxis axis = hardwareConfig.GetAxisByName(hardwareNode.Key);
                        if (axis != null)
                        {
                            ipString = axis.IPAddress;
                        }
                    }
                }

                // Converts whatever string was found, so a missing or unparseable address ends in
                // the same result.
                return IPHelper.ToIP(ipString);
            }

            /// <summary>
            ///     Sets the current IP address of this tree node in an environment tolerant manner.
            /// </summary>
            /// <param name="hardwareConfig">indexable hardware config object</param>
            /// <param name="treeNode">the tree node</param>
            /// <param name="ip">the ip address to set</param>
            public static void SetIP(IHardwareConfiguration hardwareConfig, TreeNode treeNode, IPAddress ip)
            {
                HardwareNode hardwareNode = GetHardwareNode(treeNode);
                if (hardwareNode == null)
                {
                    return;
                }

                // Mirrors GetIP: CData takes the address when present, and the axis is updated
                // only when there is no CData.
                if (hardwareNode.CData != null)
                {
                    hardwareNode.CData.EthernetIPAddress = ip.ToString();
                    return;
                }

                // Only axes that are AxisData can be changed; any other IAxis is left alone
                // without notice.
                AxisData axisData = hardwareConfig.GetAxisByName(hardwareNode.Key) as AxisData;
                if (axisData != null)
                {
                    axisData.IPAddress = ip.ToString();
                }
            }

            /// <summary>
            ///     Is an IP address valid?
            /// </summary>
            /// <param name="strIP">the address to check</param>
            /// <returns>true if parseable, false otherwise (or if IP_ZERO)</returns>
            public static bool IsValidIP(string strIP)
            {
                // Equals is used because IPAddress does not overload ==, which would compare
                // references; so an address equal to IP_ZERO counts as invalid just like an
                // unparseable one.
                return !Equals(IPHelper.ToIP(strIP), IPHelper.IP_ZERO);
            }

            /// <summary>
            ///     Returns the current GNN for a tree node.
            /// </summary>
            /// <param name="treeNode">the tree node</param>
            /// <returns>the GNN, or 0 on error</returns>
            public static int GetGNN(TreeNode treeNode)
            {
                HardwareNode hn = GetHardwareNode(treeNode);
                int gnnInt = 0;
                int result;

                // BusNodeID "007" gives 7; a null, empty or non-numeric value leaves the result 0.
                if (hn != null && Int32.TryParse(hn.BusNodeID, out result))
                {
                    gnnInt = result;
                }

                return gnnInt;
            }

            /// <summary>
            ///     Sets the current GNN for a tree node.
            /// </summary>
            /// <param name="treeNode">the tree node</param>
            /// <param name="gnn">the GNN to set</param>
            public static void SetGNN(TreeNode treeNode, int gnn)
            {
                // A value outside GnnRange is ignored and the node keeps its old number.
                if (!ConfigBuilder.GnnRange.IsInRange(gnn))
                {
                    return;
                }

                HardwareNode hw = GetHardwareNode(treeNode);
                if (hw != null)
                {
                    // Pads to at least three digits: 7 becomes "007", 42 "042", and 1234 stays
                    // "1234"; GetGNN reads these back unchanged.
                    hw.BusNodeID = String.Format("{0:000}", gnn);
                }
            }
        }
        #endregion
    }
}
