/*
 * Locates, renames, adds and removes nodes in a WinForms tree that mirrors each project's hardware
 * configuration, and hangs axes, axis groups and motion-control globals into it. Most public entry
 * points first walk from the node "<project> System" to the configuration node, and from there to
 * a hardware, network or motion-control subtree, returning quietly when a step is missing. Each
 * node's identity sits in a NodeTag on TreeNode.Tag, and the Key or UserName of its HardwareNode
 * drives lookups. A systembus axis is placed by searching the hardware model and the XML module
 * descriptions for a free slot, creating intermediate modules on the way if needed, and the
 * systembus axes may be re-sorted afterwards. AddGlobals and RemoveGlobals also set the shared
 * flag _bMCGlobals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;

namespace FenvoDor
{
    /// <summary>
    /// Class TreeViewCore.
    /// </summary>
#pragma warning disable S3881
    public partial class TreeViewCore
    {
        #region methods

        /// <summary>
        /// Find the TreeNode by a key / username
        /// </summary>
        /// <param name="strPrj"></param>
        /// <param name="strConfig"></param>
        /// <param name="strKeyOrUserName"></param>
        /// <param name="bRecursive"></param>
        /// <returns>the TreeNode</returns>
        public TreeNode FindTreeNodeWithKeyOrUserName(string strPrj, string strConfig, string strKeyOrUserName, bool bRecursive)
        {
            // The system node's text is the project name plus " System", so project "Line1" is
            // looked up as "Line1 System"; null is returned if either this node or the
            // configuration node below it is absent.
            var strHardwareSystemPath = strPrj + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);
            if (tnSystem == null)
            {
                return null;
            }

            var tnConfig = _hwmClient.FindTreeNode(strConfig, tnSystem.Nodes);
            if (tnConfig == null)
            {
                return null;
            }

            // The search starts below the configuration node and also matches usernames, because
            // the private overload defaults bConsiderUserName to true.
            return FindTreeNodeWithKeyOrUserName(strKeyOrUserName, tnConfig.Nodes, bRecursive);
        }

        /// <summary>
        /// Find the TreeNode by a key / username
        /// </summary>
        /// <param name="strKeyOrUserName">the key or usernane</param>
        /// <param name="tnColl"></param>
        /// <param name="bRecursive">search recursive (true) or not (false)</param>
        /// <param name="bConsiderUserName">consider also usernames for search (true) or not (false)</param>
        /// <returns>the TreeNode</returns>
        private TreeNode FindTreeNodeWithKeyOrUserName(string strKeyOrUserName, TreeNodeCollection tnColl, bool bRecursive, bool bConsiderUserName = true)
        {
            // A null collection makes the search start at the top level of the whole tree.
            if (tnColl == null)
            {
                tnColl = _treeView.Nodes;
            }
            TreeNode tnRet = null;
            // Search order is depth first and pre-order: each node is tested before its subtree,
            // and the first match wins. Nodes without a NodeTag or without a HardwareNode never
            // match, but their children are still searched when bRecursive is set.
            foreach (TreeNode tnChild in tnColl)
            {
                if (tnChild.Tag is NodeTag tag)
                {
                    if (tag.HardwareNode != null)
                    {
                        // The key is compared with ordinal string equality; the username is only
                        // compared when bConsiderUserName is true.
                        if ((tag.HardwareNode.Key == strKeyOrUserName) || (bConsiderUserName && (tag.HardwareNode.UserName == strKeyOrUserName)))
                        {
                            tnRet = tnChild;
                            break;
                        }
                    }
                }

                // further search in child nodes:
                if (bRecursive && (tnChild.Nodes.Count > 0))
                {
                    // The username flag is passed down unchanged. A null result from a subtree
                    // leaves tnRet null, so the loop goes on with the next sibling.
                    tnRet = FindTreeNodeWithKeyOrUserName(strKeyOrUserName, tnChild.Nodes, true, bConsiderUserName);
                    if (tnRet != null)
                    {
                        return tnRet;
                    }
                }
            }
            return tnRet;
        }

        /// <summary>
        /// Resolves a backslash-separated path one segment per recursion level and consumes the
        /// front of strNodePath through ref. For "A\B\C" this call matches "A" and leaves "B\C" for
        /// the call on the matching node's children. On return, strNodePath holds the part of the
        /// path that was not consumed.
        /// </summary>
        public TreeNode GetTreeNodeByPath(ref string strNodePath, TreeNodeCollection tnColl)
        {
            TreeNode tnRet = null;

            var nNextRootSepIndex = strNodePath.IndexOf("\\", StringComparison.Ordinal);
            string strNodeName;
            // Without a separator this is the last segment, so the whole remaining path becomes
            // the name and the path is emptied.
            if (nNextRootSepIndex == -1)
            {
                strNodeName = strNodePath;
                strNodePath = "";
            }
            else
            {
                strNodeName = strNodePath.Substring(0, nNextRootSepIndex);
                strNodePath = strNodePath.Substring(nNextRootSepIndex + 1);
            }
            // Some device names ends with "[n]" where n is an index number.
            // For the last element of the path such a name is resolved by the index.
            if (string.IsNullOrEmpty(strNodePath))
            {
                // For the last segment, the text between the first "[" and the first "]" selects a
                // node by position rather than by name: "Axis[2]" gives tnColl[2], the third node,
                // whatever its text. Convert.ToInt32 throws a FormatException if that text is not
                // a number.
                var nPos1 = strNodeName.IndexOf("[", System.StringComparison.Ordinal);
                if (nPos1 != -1)
                {
                    var nPos2 = strNodeName.IndexOf("]", System.StringComparison.Ordinal);
                    // The index branch is only taken when a "]" is found after the "["; otherwise
                    // the segment falls through to the name search with its brackets kept.
                    if ((nPos2 != -1) && (nPos2>nPos1))
                    {
                        // try to find by index
                        var i = System.Convert.ToInt32(strNodeName.Substring(nPos1 + 1, nPos2 - nPos1 - 1));
                        tnRet = tnColl[i];
                        return tnRet;
                    }
                }
            }
            // normal search for visible name
            foreach(var treenode in tnColl.Cast<TreeNode>().Where(treenode => treenode.Text == strNodeName|| treenode.Text == strNodeName + " *"))
            {
                // A candidate matches when its text equals the segment or the segment followed by
                // " *". A candidate with children gets the rest of the path tried below it first.
                if (treenode.Nodes.Count > 0)
                {
                    var strRemainingPath = strNodePath;
                    tnRet = GetTreeNodeByPath(ref strNodePath, treenode.Nodes);
                    if (tnRet != null)
                    {
                        return tnRet;
                    }
                    // The recursive call has consumed part of strNodePath through ref, so the
                    // value from before the descent is put back before it is checked.
                    strNodePath = strRemainingPath;
                }

                // A path left over after a failed descent means this candidate is not the target,
                // and the loop ends with tnRet still null, so only the first matching name is ever
                // followed. With nothing left over, the candidate itself is the result.
                if (!string.IsNullOrEmpty(strNodePath))
                {
                    break;
                }
                tnRet = treenode;
                break;
            }

            return tnRet;
        }

        /// <summary>
        /// Collects the paths of expanded nodes, joined with "/" and not with the backslash that
        /// GetTreeNodePath-style lookups use, in pre-order. The descendants of a collapsed node are
        /// skipped even if they are expanded themselves. A trailing " *" is stripped, so an
        /// expanded "Cfg" holding an expanded "Net *" yields "Cfg" and "Cfg/Net".
        /// </summary>
        public void FindExpandedTreeNodes(List<string> listExpandedTreeNodes, TreeNodeCollection tnColl, string strPath)
        {
            foreach (TreeNode tnSource in tnColl)
            {
                // The path restarts from the parent's path for every sibling, so sibling names
                // never pile up in one entry.
                var tnPath = strPath;
                if (tnSource.IsExpanded)
                {
                    if (tnPath != string.Empty)
                    {
                        tnPath += "/";
                    }
                    if ((tnSource.Text.Length >= 2) && (tnSource.Text.Substring(tnSource.Text.Length - 2) == " *"))
                    {
                        tnPath += tnSource.Text.Substring(0, tnSource.Text.Length - 2);
                    }
                    else
                    {
                        tnPath += tnSource.Text;
                    }
                    listExpandedTreeNodes.Add(tnPath);

                    if (tnSource.Nodes.Count > 0)
                    {
                        FindExpandedTreeNodes(listExpandedTreeNodes, tnSource.Nodes, tnPath);
                    }
                }
            }
        }

        /// <summary>
        /// Renames the node found by key alone (usernames are not considered) anywhere under the
        /// configuration node, then updates the tag so that later key lookups find the node under
        /// its new name.
        /// </summary>
        public void AdjustTreeNodeName(string strPrj, string strConfig, string strOldName, string strNewName, bool bMCNode)
        {
            var strHardwareSystemPath = strPrj + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);
            if (tnSystem == null)
            {
                return;
            }

            var tnConfig = _hwmClient.FindTreeNode(strConfig, tnSystem.Nodes);
            if (tnConfig == null)
            {
                return;
            }

            var tnChild = FindTreeNodeWithKey(strOldName, tnConfig.Nodes, true);
            if (tnChild == null)
            {
                return;
            }

            // For a non-MC node only the text after the last "(" is replaced: "Drive (Old)"
            // becomes "Drive (New)". Text without "(" is left as it was, but the tag is still
            // updated.
            if (!bMCNode)
            {
                var nPos = tnChild.Text.LastIndexOf("(", StringComparison.Ordinal);
                if (nPos > -1)
                {
                    tnChild.Text = tnChild.Text.Substring(0, nPos + 1) + strNewName + ")";
                }
            }
            else
            {
                tnChild.Text = strNewName;
            }

            // A node whose Tag is not a NodeTag keeps its new text, but no name or key is updated.
            if (!(tnChild.Tag is NodeTag tag))
            {
                return;
            }

            tag.Name = strNewName;
            tag.HardwareNode.Key = strNewName;
        }

        public void AddGlobals(string strPrjName, string strConfig, IAxisGroup axisGroupData)
        {
            // The flag is set before any lookup, so it is true even if the method returns early.
            _bMCGlobals = true;
            var strHardwareSystemPath = strPrjName + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);

            if (tnSystem == null)
            {
                return;
            }

            var tnConfig = _hwmClient.FindTreeNode(strConfig, tnSystem.Nodes, false, false, false);
            if (tnConfig == null)
            {
                return;
            }

            var tnMCRootNode = _hwmClient.FindTreeNode(_strResMotionControl, tnConfig.Nodes, true);
            if (tnMCRootNode == null)
            {
                return;
            }

            // The query is deferred and picks the NodeTag of each motion-control child whose ID is
            // "MC-Global". Any() runs it, and an existing globals node stops the method, so this
            // method never adds a second one.
            var globalsNode = from TreeNode mcNode in tnMCRootNode.Nodes
                where mcNode.Tag as NodeTag != null
                select mcNode.Tag as NodeTag into nodeTag
                where nodeTag != null && nodeTag.ID == "MC-Global"
            select nodeTag;
            if (globalsNode.Any())
            {
                return;
            }

            var hwCfg = _hwmClient.GetHardwareTree(strPrjName).FindConfiguration(strConfig);

            // The node counts as active only when both the project and the configuration match the
            // client's active ones.
            var bActiveProject = _hwmClient.ActiveProject == strPrjName && _hwmClient.ActiveConfiguration == strConfig;
            AddMCNode(tnMCRootNode, axisGroupData, bActiveProject, -1, hwCfg);
            // The callback fires only after the globals node has been added to the tree.
            _hwmClient.FireAddAxisConfigurationCallback(strPrjName, strConfig, null, axisGroupData);
        }

        public void RemoveGlobals(string strPrjName, string strConfig, IAxisGroup axisGroupData)
        {
            // The flag is cleared before any lookup, so it is false even if the tree has no
            // globals node to remove.
            _bMCGlobals = false;
            var strHardwareSystemPath = strPrjName + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);

            if (tnSystem == null)
            {
                return;
            }

            var tnConfig = _hwmClient.FindTreeNode(strConfig, tnSystem.Nodes, false, false, false);
            if (tnConfig == null)
            {
                return;
            }

            var tnMCRootNode = _hwmClient.FindTreeNode(_strResMotionControl, tnConfig.Nodes, true);
            if (tnMCRootNode == null)
            {
                return;
            }

            var listNodes = from TreeNode mcNode in tnMCRootNode.Nodes
                where mcNode.Tag as NodeTag != null
                select new {mcNode, nodeTag = mcNode.Tag as NodeTag} into a
                where a.nodeTag != null && a.nodeTag.ID == "MC-Global"
                select a.mcNode;

            // Only the first "MC-Global" node is handled. The break also stops enumeration of the
            // deferred query right after the collection it reads has changed.
            foreach (var tnMCGlobals in listNodes)
            {
                // The MDI window is closed through the node's path, which is taken while the node
                // is still in the tree; the delete callback follows the removal.
                var strPath = GetTreeNodePath(tnMCGlobals, false);
                _hwmClient.CloseMDIWindow(strPath, false, null);
                tnMCRootNode.Nodes.Remove(tnMCGlobals);
                _hwmClient.FireDeleteAxisConfigurationCallback(strPrjName, strConfig, null, "MC-Global");
                break;
            }
        }

        /// <summary>
        /// Adds a hardware node and its subtree under rootNode with the delete menu. Only nodes
        /// with an empty Key are added, and because the recursion goes through this method, a keyed
        /// child is skipped together with its whole subtree.
        /// </summary>
        public void AddTrashBinTreeNode(TreeNode rootNode, HardwareNode hwNode)
        {
            if (!string.IsNullOrEmpty(hwNode.Key))
            {
                return;
            }

            var strID = hwNode.ID;
            // The module group ID is "MG" plus the second character of the module ID, so "M42" is
            // looked up in group "MG4". An ID shorter than two characters makes Substring throw.
            var strRootID = "MG" + strID.Substring(1, 1);

            var xmlData = _hwmClient.GetXMLControllerData(null, null, strRootID, strID, out var controller, out var module);

            // The TreeNode is built before the XML lookup is checked; when the lookup fails, the
            // node is dropped, an error is traced and nothing is added.
            var add = new TreeNode(GetTreeDisplayName(hwNode, module))
            {
                ImageIndex = 16,
                SelectedImageIndex = 16,
                ContextMenuStrip = _contextMenuStripDelete
            };

            if (xmlData == null)
            {
                Trace.TraceError("TreeViewCore: Unknown module: {0} - {1}", strRootID, strID);
                return;
            }

            // The username is appended in parentheses, as in "Module (Left)", only for generic
            // devices or modules whose description allows usernames and only when one is set. This
            // is the "(...)" part that AdjustTreeNodeName replaces.
            if ((hwNode.EtherCATConfig.IsGenericDevice || hwNode.EtherCATConfig.IsGenericModule) && xmlData.UserName && !string.IsNullOrEmpty(hwNode.UserName))
            {
                add.Text += " (" + hwNode.UserName + ")";
            }

            var tag = new NodeTag
            {
                ID = "Module",
                Name = hwNode.Name,
                Fixed = false,
                ModuleObject = module,
                HardwareNode = hwNode,
                MDIWindowID = xmlData.MDIWindowID
            };

            add.Tag = tag;
            rootNode.Nodes.Add(add);

            // Children are added below the new node before its checkbox is hidden.
            foreach (var child in hwNode.ArrChildNodes)
            {
                AddTrashBinTreeNode(add, child);
            }
            _treeView.HideCheckBox(add);
        }

        /// <summary>
        /// Places an axis in the tree and in the hardware configuration. An Ethernet axis goes
        /// under the network node; a systembus axis goes under a host module found or created in
        /// the hardware tree. An axis with neither flag, or an axis type with no module or
        /// description, adds nothing.
        /// </summary>
        public void AddAxisToTree(string strPrjName, HardwareConfiguration hwConfig, IAxis axisData)
        {
            var strHardwareSystemPath = strPrjName + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);
            var tnConfig = _hwmClient.FindTreeNode(hwConfig.Name, tnSystem.Nodes);
            var tnHardware = _hwmClient.FindTreeNode(_strResHardware, tnConfig.Nodes);
            var tnNetwork = _hwmClient.FindTreeNode(_strResNetwork, tnHardware.Nodes);

            var moduleData = FindAxisModule(axisData.AxisType, out var strRootID);
            if (moduleData == null)
            {
                return;
            }

            var data = _hwmClient.GetXMLControllerData(null, null, strRootID, moduleData.ID, out var controller, out var module);
            if (data == null)
            {
                return;
            }

            if (axisData.Ethernet)
            {
                // The new hardware node is added at the configuration's top level. Its Key is the
                // axis name, which is what RemoveAxisFromTree later searches for.
                var hwNode = hwConfig.AddNode(data.Name, -1);
                hwNode.ID = data.ID;
                hwNode.Key = axisData.Name;
                var node = AddModuleNode(moduleData, false, tnNetwork, hwNode, data.MDIWindowID, -1, true, true, GetTreeIconIndex(data.IconName));
                node.ContextMenuStrip = _contextMenuStripDelete;
                AddModules(data, node, hwNode, null);
            }
            else if (axisData.Systembus)
            {
                TreeNode tnPathNodeFound = null;
                // An existing hardware node with a free matching slot is tried first. Only if none
                // is found, and the configuration has at least one top-level node, is a chain of
                // modules searched for, starting from the description of the first top-level node.
                var hostXmlData = SearchHostModule(moduleData.ID, hwConfig, null, out var hostHwNode, axisData);
                if (hostXmlData == null && hwConfig.ArrHardwareNodes.Count > 0)
                {
                    var cnt = hwConfig.ArrHardwareNodes[0];
                    var firstProtocolXmlData = _hwmClient.GetXMLControllerDataFromID(cnt.ID);
                    if (firstProtocolXmlData != null)
                    {
                        var arrPath = new List<XmlHardwareData>();
                        var arrPathModule = new List<Module>();
                        SearchAdditionalModule(data, firstProtocolXmlData, arrPath, arrPathModule, axisData, string.Empty);
                        HardwareNode tmpHwNode = null;
                        // arrPath is filled host first, so the loop runs from the top-level entry
                        // (the last one) down to the host (index 0). arrPathModule[i] is the
                        // module of arrPath[i] for every index below the last, which is the range
                        // used here.
                        for (var i = arrPath.Count - 1; i >= 0; i--)
                        {
                            var tmpXmlData = arrPath[i];
                            if (tmpXmlData == null)
                            {
                                continue;
                            }

                            if (i == arrPath.Count - 1)
                            {
                                // The top-level entry maps to the existing hardware node with that
                                // ID; it is never created here.
                                tmpHwNode = hwConfig.FindChild(tmpXmlData.ID);
                            }
                            else
                            {
                                HardwareNode hwNode = null;
                                if (tmpHwNode != null)
                                {
                                    // Each lower level reuses an existing child with the same ID
                                    // or creates a hardware node and a TreeNode for it, so
                                    // repeated calls reuse modules created earlier.
                                    hwNode = tmpHwNode.FindChild(tmpXmlData.ID);
                                    if (hwNode == null)
                                    {
                                        hwNode = tmpHwNode.AddNode(tmpXmlData.Name, -1);
                                        hwNode.ID = tmpXmlData.ID;
                                        // The parent's TreeNode is found by the parent hardware
                                        // node's Name anywhere under the configuration. If it is
                                        // not found, the hardware node is still created but gets
                                        // no TreeNode.
                                        var node = _hwmClient.FindTreeNode(tmpHwNode.Name, tnConfig.Nodes, true);
                                        if (node != null)
                                        {
                                            var module2 = arrPathModule[i];
                                            tnPathNodeFound = AddModuleNode(module2, false, node, hwNode, tmpXmlData.MDIWindowID, -1, true, true, GetTreeIconIndex(tmpXmlData.IconName));
                                            tnPathNodeFound.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDelete;
                                        }
                                    }
                                }

                                tmpHwNode = hwNode;
                                if (i == 0)
                                {
                                    // The lowest entry in the chain becomes the host, just as if
                                    // SearchHostModule had found it.
                                    hostXmlData = tmpXmlData;
                                    hostHwNode = tmpHwNode;
                                }
                            }
                        }
                    }
                }

                // The axis is only added when a host description and a host hardware node were
                // both found; otherwise the method ends without a change.
                if ((hostXmlData != null) && (hostHwNode != null))
                {
                    // Find the TreeNode where the axis should be added
                    // This is either the one found during searching the child module tree or by searching for the tree node of the hostHwNode
                    var tnHost = tnPathNodeFound ?? _hwmClient.FindTreeNodeWithHardwareNode(tnConfig.Nodes, true, hostHwNode);
                    if (tnHost != null)
                    {
                        // The axis hardware node is keyed by the axis name, as in the Ethernet
                        // case.
                        var hwNode = hostHwNode.AddNode(data.Name, -1);
                        hwNode.ID = data.ID;
                        hwNode.Key = axisData.Name;

                        var tn = AddModuleNode(moduleData, false, tnHost, hwNode, data.MDIWindowID, -1, true, true, GetTreeIconIndex(data.IconName));
                        tn.ContextMenuStrip = _contextMenuStripDelete;

                        // Controllers (hostXmlData) may require that systembus axes should be sorted.
                        // If true update the treenodes according to underlying HardwareNode
                        if (hostXmlData.SystembusAxesSort)
                        {
                            SortSystembusAxes(hostHwNode, tnHost);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the axis by the key that AddAxisToTree set to the axis name and deletes it;
        /// nothing happens when no such node exists.
        /// </summary>
        public void RemoveAxisFromTree(string strPrjName, HardwareConfiguration hwConfig, IAxis axisData)
        {
            var strHardwareSystemPath = strPrjName + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);
            if (tnSystem == null)
            {
                return;
            }

            var tnConfig = _hwmClient.FindTreeNode(hwConfig.Name, tnSystem.Nodes);
            if (tnConfig == null)
            {
                return;
            }

            var tnAxis = FindTreeNodeWithKey(axisData.Name, tnConfig.Nodes, true);
            if (tnAxis != null)
            {
                DeleteNode(tnAxis, true, false, true);
            }
        }

        /// <summary>
        /// Unlike AddGlobals, the group node is always added as not active, and no callback is
        /// fired.
        /// </summary>
        public void AddAxisGroupToTree(string strPrjName, HardwareConfiguration hwConfig, IAxisGroup axisGroupData)
        {
            var strHardwareSystemPath = strPrjName + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);
            if (tnSystem == null)
            {
                return;
            }

            var tnConfig = _hwmClient.FindTreeNode(hwConfig.Name, tnSystem.Nodes);
            if (tnConfig == null)
            {
                return;
            }

            var tnMotionControl = _hwmClient.FindTreeNode(_strResMotionControl, tnConfig.Nodes, true);
            if (tnMotionControl == null)
            {
                return;
            }
            AddMCNode(tnMotionControl, axisGroupData, false, -1, hwConfig);
        }

        /// <summary>
        /// Finds the group by its name used as key and deletes it; nothing happens when it is
        /// absent.
        /// </summary>
        public void RemoveAxisGroupFromTree(string strPrjName, HardwareConfiguration hwConfig, IAxisGroup axisGroupData)
        {
            var strHardwareSystemPath = strPrjName + " System";
            var tnSystem = _hwmClient.FindTreeNode(strHardwareSystemPath, _treeView.Nodes);
            if (tnSystem == null)
            {
                return;
            }

            var tnConfig = _hwmClient.FindTreeNode(hwConfig.Name, tnSystem.Nodes);
            if (tnConfig == null)
            {
                return;
            }

            var tnAxisGroup = FindTreeNodeWithKey(axisGroupData.Name, tnConfig.Nodes, true);
            if (tnAxisGroup != null)
            {
                DeleteNode(tnAxisGroup, true, false, true);
            }
        }

        /// <summary>
        /// Searches for a xmlnode for the given module id inside the hardware configuration.
        /// </summary>
        /// <param name="strMID"></param>
        /// <param name="hardwareConfig"></param>
        /// <param name="hardwareNode"></param>
        /// <param name="hostNode"></param>
        /// <param name="axisData">Searching for hosting the axis</param>
        /// <returns></returns>
        public XmlHardwareData SearchHostModule(string strMID, HardwareConfiguration hardwareConfig, HardwareNode hardwareNode, out HardwareNode hostNode, IAxis axisData)
        {
            // Searches depth first for an existing hardware node that can host module strMID,
            // starting at the configuration's top level when hardwareNode is null. IDs starting
            // with "C" are described as controllers, others as modules in group "MG" plus the
            // second character.
            if (hardwareConfig != null)
            {
                var arr = hardwareNode != null ? hardwareNode.ArrChildNodes : hardwareConfig.ArrHardwareNodes;
                foreach (var childNode in arr)
                {
                    var strID = childNode.ID;
                    XmlHardwareData xmlData;
                    if (strID.Substring(0, 1) == "C")
                    {
                        xmlData = _hwmClient.GetXMLControllerData(null, strID, null, null, out _, out _);
                    }
                    else
                    {
                        var strRootID = "MG" + strID.Substring(1, 1);
                        xmlData = _hwmClient.GetXMLControllerData(null, null, strRootID, strID, out _, out _);
                    }

                    if (xmlData != null)
                    {
                        // Each data node is a slot accepting the ID range from ID to IDEnd, or
                        // only ID when IDEnd is empty. The comparison is ordinal and
                        // case-insensitive, so the range M100 to M199 accepts "M150", since
                        // Compare("M150","M100") is above zero and Compare("M150","M199") below
                        // it.
                        foreach (var node in xmlData.ArrDataNodes)
                        {
                            var idend = node.ID;
                            if (!string.IsNullOrEmpty(node.IDEnd))
                            {
                                idend = node.IDEnd;
                            }

                            if ((string.Compare(strMID, node.ID, StringComparison.OrdinalIgnoreCase) >= 0) &&
                                (string.Compare(strMID, idend, StringComparison.OrdinalIgnoreCase) <= 0))
                            {
                                // Fixed slots never host. A module number of -1 in the description
                                // accepts any axis; any other value must equal the axis's
                                // ModuleNumber.
                                if (!node.Fixed)
                                {
                                    if ((xmlData.AxisModuleNumber == -1) || (axisData.ModuleNumber == xmlData.AxisModuleNumber))
                                    {
                                        hostNode = childNode;
                                        return xmlData;
                                    }
                                }
                            }
                        }
                    }
                    // Children with a matching module number are searched deeper; a failed
                    // descent falls through to the next sibling.
                    if ((childNode.ArrChildNodes.Count > 0) && (xmlData != null))
                    {
                        if ((xmlData.AxisModuleNumber == -1) || (xmlData.AxisModuleNumber == axisData.ModuleNumber))
                        {
                            var xmlHostData = SearchHostModule(strMID, hardwareConfig, childNode, out hostNode, axisData);
                            if (xmlHostData != null)
                            {
                                return xmlHostData;
                            }
                        }
                    }
                }
            }
            // Every path that finds nothing sets hostNode to null, so a caller can test either
            // return value.
            hostNode = null;
            return null;
        }

        /// <summary>
        /// Searches for a xml node for the given BoardNumber inside the hardware configuration.
        /// Only xml data node with BusCarrierNumber != -1 will be considered
        /// </summary>
        /// <param name="hardwareConfig"></param>
        /// <param name="hardwareNode"></param>
        /// <param name="hostNode"></param>
        /// <param name="axisData">Searching for hosting the axis</param>
        /// <returns></returns>
        public XmlHardwareData SearchForBoardNumber(HardwareConfiguration hardwareConfig, HardwareNode hardwareNode, out HardwareNode hostNode, AxisData axisData)
        {
            if (hardwareConfig != null)
            {
                var arr = hardwareNode != null ? hardwareNode.ArrChildNodes : hardwareConfig.ArrHardwareNodes;
                foreach (var childNode in arr)
                {
                    var strID = childNode.ID;
                    XmlHardwareData xmlData;
                    if (strID.Substring(0, 1) == "C")
                    {
                        xmlData = _hwmClient.GetXMLControllerData(null, strID, null, null, out _, out _);
                    }
                    else
                    {
                        var strRootID = "MG" + strID.Substring(1, 1);
                        xmlData = _hwmClient.GetXMLControllerData(null, null, strRootID, strID, out _, out _);
                    }
                    // Only descriptions with a bus carrier number other than -1 can match, and the
                    // matching node itself is the host, not one of its slots. Nodes without a
                    // description are still searched below.
                    if ((xmlData != null) && (xmlData.BusCarrierNumber != -1) && (axisData.BoardNumber == xmlData.BusCarrierNumber))
                    {
                        hostNode = childNode;
                        return xmlData;
                    }
                    if (childNode.ArrChildNodes.Count > 0)
                    {
                        // As in the host search, a failed descent here falls through to the next
                        // sibling, so the whole tree is searched depth first.
                        var xmlData2 = SearchForBoardNumber(hardwareConfig, childNode, out hostNode, axisData);
                        if ((xmlData2 != null) && (hostNode != null))
                        {
                            return xmlData2;
                        }
                    }
                }
            }
            hostNode = null;
            return null;
        }

        /// <summary>
        /// Finds out whether module xmlModuleData can be plugged in below description
        /// xmlSearchData, directly or through intermediate modules. On success the lists are filled
        /// deepest first: the direct host comes first in xmlResultDataList and xmlSearchData last,
        /// while resultModuleList holds the module of each entry except the last. Returns false
        /// when no slot leads to a match.
        /// </summary>
        public bool SearchAdditionalModule(XmlHardwareData xmlModuleData, XmlHardwareData xmlSearchData, List<XmlHardwareData> xmlResultDataList,
                                           List<Module> resultModuleList, IAxis axisData, string strMultipleAxesParentNodeId)
        {
            foreach (var node in xmlSearchData.ArrDataNodes)
            {
                var idend = node.ID;
                if (!string.IsNullOrEmpty(node.IDEnd))
                {
                    idend = node.IDEnd;
                }

                if ((string.Compare(xmlModuleData.ID, node.ID, StringComparison.OrdinalIgnoreCase) >= 0) && (string.Compare(xmlModuleData.ID, idend, StringComparison.OrdinalIgnoreCase) <= 0))
                {
                    // Unlike SearchHostModule, an axis module number of -1 also counts as
                    // compatible here.
                    if ((xmlSearchData.AxisModuleNumber == -1) ||
                        (axisData.ModuleNumber == -1) ||
                        (xmlSearchData.AxisModuleNumber == axisData.ModuleNumber))
                    {
                        // if strMultipleAxesParentNodeId is empty return first found node or node that matches strMultipleAxesParentNodeId
                        if (string.IsNullOrEmpty(strMultipleAxesParentNodeId) || (strMultipleAxesParentNodeId == xmlSearchData.ID))
                        {
                            // The direct host is added first and ends the search; callers higher
                            // up then add their own descriptions on top.
                            xmlResultDataList.Add(xmlSearchData);
                            return true;
                        }
                    }
                }

                // search recursive for all additional modules (slots) for slot modules from ID (where module can be connected) to IDEnd
                var strCurrModuleID = node.ID;
                string name;
                do
                {
                    XmlHardwareData data;
                    Module module;
                    // Each candidate ID in the slot's range is looked up in turn, with the same
                    // controller and module-group rule as the host search.
                    if (strCurrModuleID.Substring(0, 1) == "C")
                    {
                        data = _hwmClient.GetXMLControllerData(null, strCurrModuleID, null, null, out _, out module);
                    }
                    else
                    {
                        var strModuleGroupID = "MG" + strCurrModuleID.Substring(1, 1);
                        data = _hwmClient.GetXMLControllerData(null, null, strModuleGroupID, strCurrModuleID, out _, out module);
                    }
                    if (data != null)
                    {
                        // check if module from xmlSearchData has subnodes or is different AxisModuleNumber
                        if (data.ArrDataNodes.Any() ||
                            ((data.AxisModuleNumber != -1) && (axisData.ModuleNumber != -1) && (data.AxisModuleNumber == axisData.ModuleNumber)))
                        {
                            // perform recursive search
                            if (SearchAdditionalModule(xmlModuleData, data, xmlResultDataList, resultModuleList, axisData, strMultipleAxesParentNodeId))
                            {
                                xmlResultDataList.Add(xmlSearchData);
                                resultModuleList.Add(module);
                                return true;
                            }
                        }
                    }

                    // increment ID to check the next slots where the module can be connected
                    var strPrevModuleID = strCurrModuleID;
                    // The numeric part after the first character is incremented, so "M9" becomes
                    // "M10". The loop tests the ID just tried against idend, so idend is the last
                    // ID tried, and a slot with a single ID runs once.
                    var nSlotNumber = Convert.ToInt32(strCurrModuleID.Substring(1));
                    strCurrModuleID = strCurrModuleID.Substring(0, 1) + Convert.ToString(nSlotNumber + 1);
                    name = strPrevModuleID;
                } while (name != idend);
            }
            return false;
        }

        /// <summary>
        /// Sorting starts at the hardware node of the parent of treeNode and walks down from there;
        /// nothing happens if there is no parent or it carries no hardware node.
        /// </summary>
        public void SortSystembusAxesParent(TreeNode treeNode, string strPrjName, string strConfigName, HardwareConfiguration hwConfig)
        {
            var hwNode = (treeNode?.Parent?.Tag as NodeTag)?.HardwareNode;
            if (hwNode != null)
            {
                SortSystembusAxesRecursive(hwNode, strPrjName, strConfigName, hwConfig, treeNode.Parent);
            }
        }

        /// <summary>
        /// Nodes without child hardware nodes are skipped. Project, configuration and hwConfig come
        /// from FindConfigNode for rootNode, and sorting happens only if that configuration is
        /// found.
        /// </summary>
        public void SortSystembusAxes(HardwareNode hwNode, TreeNode rootNode)
        {
            if (hwNode.ArrChildNodes.Count <= 0)
            {
                return;
            }

            var hwConfig = FindConfigNode(rootNode, out var strPrjName, out var strConfigName, false);
            if (hwConfig != null)
            {
                SortSystembusAxes(hwNode, strPrjName, strConfigName, hwConfig, rootNode);
            }
        }

        /// <summary>
        /// Walks the hardware subtree in pre-order and sorts wherever the description asks for
        /// systembus axis sorting or for axis module number enumeration. A node without a
        /// description ends the walk on that branch, so its children are not visited. The same
        /// treeNode is passed at every level.
        /// </summary>
        public void SortSystembusAxesRecursive(HardwareNode hwNode, string strPrjName, string strConfigName, HardwareConfiguration hwConfig, TreeNode treeNode)
        {
            var xmlData = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);
            if (xmlData == null)
            {
                return;
            }

            // Enumerate axismodule number changes axismodulenumbers in connected axes and requires sorting of individual systembus axes
            if (xmlData.SystembusAxesSort || xmlData.EnumerateAxisModuleNumber)
            {
                SortSystembusAxes(hwNode, strPrjName, strConfigName, hwConfig, treeNode);
            }
            foreach (var subHwNode in hwNode.ArrChildNodes)
            {
                SortSystembusAxesRecursive(subHwNode, strPrjName, strConfigName, hwConfig, treeNode);
            }
        }

        [SuppressMessage("ReSharper", "UnusedMember.Local", Justification = "There is no need to remove debug code")]
        [SuppressMessage("ReSharper", "UnusedMethodReturnValue.Local", Justification = "There is no need to remove debug code")]
        private static void DebugHardwareNode(HardwareNode hwNode, string prefix, int slaveIdx, int slaveNo)
        {
            // Does something only when DEBUG_SORTSYSBUSAXES is set: it looks up the node as a
            // controller if its ID starts with "C", and as a module otherwise.
            if (DEBUG_SORTSYSBUSAXES)
            {
                var id = hwNode.ID;
                var module = id.StartsWith("C")
                                 ? (object) ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(hwNode.ID)
                                 : ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(id);
            }
        }

        [SuppressMessage("ReSharper", "SwitchStatementMissingSomeCases", Justification = "Missing cases not relevant.")]
        private static bool IsBusMaster(HardwareNode hwNode)
        {
            // An EtherCAT master always counts as a bus master; otherwise the ID must exactly
            // match one entry of the list, compared case-sensitively.
            if (hwNode.Is.EtherCATMaster) return true;
            var busMasters = new[] {"M113", "M137", "M138", "M202", "M315", "M318", "M701", "C29"};
            return busMasters.Contains(hwNode.ID);
        }

        #endregion
    }
#pragma warning restore S3881
}
