/*
 * Static commands for the hardware tree view. One turns simulation on or off for the axes of a
 * configuration, and the other refreshes a configuration's error state. Both find the "Network"
 * node starting from the clicked node, ask TreeViewCore for the project and configuration that own
 * it, and show any exception in an error message box.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;

namespace FenvoDor.ViewClasses {
    class Commands {

        const string _strResHardware = "Hardware";
        const string _strResNetwork = "Network";

        public static void SetAllSimulation(HardwareManagerClient hwmClient, TreeViewCore treeViewCore, TreeNode treeNode, bool on) {
            try {
                var cmd = new CmdSetSimulationMode(hwmClient, treeViewCore);
                cmd.Execute(treeNode, on);
            } catch (Exception e) {
                MessageBox.Show(e.ToString(), "Error", MessageBoxButtons.OK);
            }
        }

        class CmdSetSimulationMode {

            private readonly HardwareManagerClient _hwmClient;
            private readonly TreeViewCore _treeViewCore;

            public CmdSetSimulationMode(HardwareManagerClient hwmClient, TreeViewCore treeViewCore) {
                _hwmClient = hwmClient;
                _treeViewCore = treeViewCore;
            }

            public void Execute(TreeNode node, bool on) {
                // Ancestors are searched first, then descendants. A node that is not found gives
                // null, and the resulting exception ends up in the message box.
                var networkNode = FindNode(node, _strResNetwork);

                string strProjectName;
                string strConfigName;
                HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(networkNode, out strProjectName, out strConfigName, false);

                // The first child of the Network node is treated as the multi-axis root. An empty
                // Nodes collection throws ArgumentOutOfRangeException here.
                var multiAxisNode = networkNode.Nodes[0];
                if (multiAxisNode?.Tag != null) {
                    NodeTag tag = multiAxisNode.Tag as NodeTag;
                    ProcessMultiAxis(strProjectName, hwConfig, tag.HardwareNode, on);
                }

                foreach (var axis in hwConfig.GetAxisList().OfType<AxisData>()) {
                    // Only MC axes are switched. Shadow, virtual, external and JX2 external axes
                    // keep their simulation state.
                    if (!axis.Info.IsMC || axis.Info.IsShadowAxis || axis.Info.IsVirtualAxis || axis.Info.IsExternalAxis || axis.Info.IsExternalAxisJX2)
                        continue;

                    axis.Simulation = on;
                    _hwmClient.ResortSystembusAxes(strProjectName, strConfigName, axis.Name, false);
                }

                // The error state is refreshed once, after every axis has been updated.
                _hwmClient.SetTreeNodeErrorState(strProjectName, strConfigName);
            }

            /// <summary>
            /// Searches depth-first. The first node that has multiple-axis parameters gets the new
            /// simulation value, its child axes are synced to it, and the search ends for that
            /// subtree. Any other node passes the search on to each of its children.
            /// </summary>
            private void ProcessMultiAxis(string strPrjName, IHardwareConfiguration hwConfig, HardwareNode hwNode, bool on) {
                if (hwNode == null) return;

                if (hwNode.MultipleAxisParameters.HasValues()) {
                    Trace.WriteLine($"{hwNode.Key} - UID: {hwNode.UID}");
                    hwNode.MultipleAxisParameters.Simulation = on;

                    // Children with an empty Name are skipped. Axes are looked up by Key, and
                    // lookups that do not give AxisData are dropped.
                    var axisData =
                        hwNode.ArrChildNodes
                        .Where(a => !string.IsNullOrEmpty(a.Name))
                        .Select(a => hwConfig.GetAxisByName(a.Key))
                        .OfType<AxisData>()
                        .ToArray();

                    foreach (var axis in axisData) {
                        axis.Simulation = hwNode.MultipleAxisParameters.Simulation;
                        axis.SlaveConnected = hwNode.MultipleAxisParameters.SlaveConnected;

                        _hwmClient.CheckSimulationAxisIcon(strPrjName, hwConfig.Name, axis.Name,
                            axis.Simulation, true);
                    }

                    // The resort runs once for the group, using the first collected axis's name.
                    _hwmClient.ResortSystembusAxes(strPrjName, hwConfig.Name, axisData[0].Name, false);
                    _hwmClient.UpdateMultipleAxisWindows(axisData.Cast<Solnolia.Common.Hardware.IAxis>().ToList(), strPrjName, hwConfig.Name);
                    return;
                }

                foreach (HardwareNode childNode in hwNode.ArrChildNodes) {
                    ProcessMultiAxis(strPrjName, hwConfig, childNode, on);
                }
            }
        }

        /// <summary>
        /// Refreshes the error state of the configuration that contains the given tree node.
        /// </summary>
        public static void CheckHardwareTree(HardwareManagerClient hwmClient, TreeViewCore treeViewCore, TreeNode treeNode) {
            try {

                var network = FindNode(treeNode, _strResNetwork);

                treeViewCore.FindConfigNode(network, out var project, out var config, false);
                hwmClient.SetTreeNodeErrorState(project, config);
            } catch (Exception e) {
                MessageBox.Show(e.ToString(), "Error", MessageBoxButtons.OK);
            }
        }

        private static TreeNode FindNode(TreeNode node, string text) {
            // The walk starts at the node itself and climbs through its parents. Text is compared
            // with string equality, so the match is exact and case-sensitive.
            for (var tn = node; tn != null; tn = tn.Parent) {
                if (Equals(tn.Text, text))
                    return tn;
            }

            return FindNode(node.Nodes, text);
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string text) {
            // Each level's direct children are checked before the search goes into any child's
            // subtree. The result is null if no node matches.
            var first = nodes.OfType<TreeNode>().FirstOrDefault(x => Equals(x.Text, text));
            if (first != null)
                return first;

            foreach (TreeNode tn in nodes) {
                var child = FindNode(tn.Nodes, text);
                if (child != null)
                    return child;
            }

            return null;
        }
    }
}
