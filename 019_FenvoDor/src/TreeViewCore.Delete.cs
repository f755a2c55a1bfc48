using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing;
using System.Collections.Immutable;
using System.Security.Cryptography;
using FenvoDor.Interfaces;
using FenvoDor.ViewClasses;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using NewControls;
using Solnolia.Common.Hardware;
using Solnolia.Motion;

namespace FenvoDor
{
    public partial class TreeViewCore
    {
        #region delete tree node
        /// <summary>
        /// delete treenode
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="bDeleteHardwareData"></param>
        /// <param name="bAskDialog"></param>
        /// <param name="bCloseMDIWindow"></param>
        public void DeleteNode(TreeNode treeNode, bool bDeleteHardwareData, bool bAskDialog, bool bCloseMDIWindow)
        {
            if (treeNode == null || treeNode.Tag == null) return;

            string strPrjName;
            string strConfigName;
            var hardwareConfig = FindConfigNode(treeNode, out strPrjName, out strConfigName, true);

            if (hardwareConfig == null
                && treeNode.Parent?.Parent != null
                && treeNode.Parent.Parent.Nodes.Count > 0
                && treeNode.Parent.Parent.Nodes[0].Nodes.Count > 0)
            {
                var testNode = treeNode.Parent.Parent.Nodes[0].Nodes[0];

                if (testNode != null)
                {
                    hardwareConfig = FindConfigNode(testNode, out strPrjName, out strConfigName, false); //Beim EtherCAT-Bus sitzt ein Modul nicht direkt im Controller und wird so herausgefunden.
                }
            }

            var hardwareTree = _hwmClient.GetHardwareTree(strPrjName);
            if (treeNode.Tag.ToString() == "ModConfigData")
            {
                if (treeNode.Parent?.Tag != null)
                {
                    var nodeTag = treeNode.Parent.Tag as NodeTag;
                    if (nodeTag != null)
                    {
                        var hwNode = nodeTag.HardwareNode;
                        if (hwNode != null)
                        {
                            if (bAskDialog)
                            {
                                string str = FenvoDor.Properties.Resources.ConfirmDelete;
                                if (MessageBox.Show(_treeView.Parent, str, _hwmClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            if (bDeleteHardwareData)
                            {
                                hwNode.ListRegisterDefaults.Clear();
                            }
                            if (hardwareConfig != null)
                            {
                                _hwmClient.SetProjectModified(strPrjName, true, false);
                            }
                            treeNode.Parent.Nodes.Remove(treeNode);
                        }
                    }
                }
                return;
            }

            var tag = treeNode.Tag as NodeTag;
            if (tag == null) return;

            if (tag.MDIWindowID == "OPCUAServer")
            {
                DeleteOPCUAServerLabelOnClick(treeNode.ContextMenuStrip.Items[0], new EventArgs());
                return;
            }

            if (tag.MDIWindowID == "OPCUAClient")
            {
                DeleteOPCUAClientLabelOnClick(treeNode.ContextMenuStrip.Items[0], new EventArgs());
                return;
            }

            HardwareNode hwNodeToBeDeleted = null;
            if ((tag.ID == "Controller" && !tag.Fixed) || (tag.ID == "Module" && !tag.Fixed) || tag.ID == "MotionControl")
            {
                hwNodeToBeDeleted = tag.HardwareNode;
            }
            if (tag.ID == "Controller" && !tag.Fixed && tag.MDIWindowID != "BusNode")
            {
                if (bAskDialog)
                {
                    hwNodeToBeDeleted = null;
                }

            }
            
            if (hwNodeToBeDeleted != null)
            {
                bool bConnected = false;
                string strBusNodeId = tag.HardwareNode.BusNodeID;
                List<PubSubCommunication> ctrlPubSubComms = new List<PubSubCommunication>();
                if (tag.MDIWindowID == "BusNode")
                {
                    _hwmClient.PubSubCommunications.FindPubSubCommunications(hardwareTree.ProjectName, hardwareConfig.Name, strBusNodeId, ctrlPubSubComms);
                    if (ctrlPubSubComms.Count > 0 && ctrlPubSubComms[0].BusNodePub.GeneratedPubSub && ctrlPubSubComms[0].CtrlNodeSub.GeneratedPubSub)
                    {
                        bConnected = true;
                    }
                }
                if (bAskDialog)
                {
                    string str = FenvoDor.Properties.Resources.ConfirmDelete;
                    if (bConnected)
                    {
                        str += "\n" + FenvoDor.Properties.Resources.DeleteConnectedPubSubHint;
                    }
                    if (MessageBox.Show(_treeView.Parent, str, _hwmClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                bool isAxisModuleNumberEnumerated = false;
                TreeNode tNodeEnumParent = null;
                if (hardwareConfig == null) // Wenn das Axis im Netzwerk bzw. im EtherCAT-Bus sitzt dann gibt es keinen "echte" Konfigurationsknoten in der GUI.
                {
                    if (treeNode.Parent?.Parent != null && treeNode.Parent.Parent.Nodes.Count > 0)
                    {
                        var testNodeOne = treeNode.Parent.Parent.Nodes[0];

                        if (testNodeOne != null && testNodeOne.Nodes.Count > 0)
                        {
                            var testNodeTwo = testNodeOne.Nodes[0];
                            if (testNodeTwo != null)
                            {
                                hardwareConfig = FindConfigNode(testNodeTwo, out strPrjName, out strConfigName, false); //Beim EtherCAT-Bus sitzt ein Modul nicht direkt im Controller und wird so herausgefunden.
                            }
                        }
                    }
                }

                if (hardwareConfig != null)
                {
                    if (bDeleteHardwareData)
                    {
                        DeleteHardwareData(treeNode, hwNodeToBeDeleted, hardwareConfig, strPrjName, strConfigName, true);
                    }
                    hardwareConfig.DeleteNode(hwNodeToBeDeleted, false);
                    hardwareConfig.DeleteNoHostNode(hwNodeToBeDeleted);
                    if (hardwareConfig.IsNoHostNodesEmpty())
                    {
                        var objAxes = _hwmClient.FindTreeNode(strPrjName, strConfigName, ResAxes, _treeView.Nodes, true, false, false);
                        if (objAxes != null)
                        {
                            _treeView.Nodes.Remove(objAxes);
                        }
                    }
                    hardwareConfig.DeleteMotionControlNode(hwNodeToBeDeleted);
                    hardwareConfig.DeleteAxisGroupNode(hwNodeToBeDeleted);
                    hardwareConfig.DeleteTrashBinNode(hwNodeToBeDeleted);
                    if (hardwareConfig.IsTrashBinEmpty())
                    {
                        var objOldModules = _hwmClient.FindTreeNode(strPrjName, strConfigName, ResOldModules, _treeView.Nodes, true, false, false);
                        if (objOldModules != null)
                        {
                            _treeView.Nodes.Remove(objOldModules);
                        }
                    }

                    //Sortieren und AxisModuleNumber vom Eltern-Knoten übernehmen!
                    SortSystembusAxesParent(treeNode, strPrjName, strConfigName, hardwareConfig);

                    hardwareConfig.ComputeECATPreviousPortStationAddressesFromHardwareNodeUids();

                    isAxisModuleNumberEnumerated = HasAxisModuleNumberEnumeration(treeNode, out tNodeEnumParent);

                    if (Equals(tag.MDIWindowID, "BusNode") || Equals(tag.BusType, Solnolia.Common.Hardware.BusType.ECAT))
                    {
                        _hwmClient.SetTreeNodeErrorState(strPrjName, strConfigName);
                    }

                    hardwareConfig.NotifyNodeDeleted(hwNodeToBeDeleted.UID);
                }

                if (tag.ID == "Controller" && tag.MDIWindowID != "BusNode")
                {
                    string strHardwareName = strPrjName + " " + ResSystem;
                    var objSystem = _hwmClient.FindTreeNode(strHardwareName, _treeView.Nodes, false, false, false);
                    if (objSystem != null)
                    {
                        var objHardware = _hwmClient.FindTreeNode(strConfigName, objSystem.Nodes, false, false, false);
                        if (objHardware != null)
                        {
                            var objAxes = _hwmClient.FindTreeNode(ResAxes, objHardware.Nodes, false, false, false);
                            if (objAxes != null)
                            {
                                if (bDeleteHardwareData)
                                {
                                    DeleteNoHostNodes(objAxes, hardwareConfig, strPrjName, strConfigName);
                                }
                                foreach (TreeNode childTreeNode in objAxes.Nodes)
                                {
                                    var childTag = childTreeNode.Tag as NodeTag;
                                    string strPath = GetTreeNodePath(childTreeNode, false);
                                    _hwmClient.CloseMDIWindow(strPath, false, childTag?.HardwareNode);
                                }
                                objHardware.Nodes.Remove(objAxes);
                            }
                        }
                    }
                }

                if (bCloseMDIWindow && !HardwareManagerMDIView.IsAxisWindow(tag.MDIWindowID)
                                    && tag.MDIWindowID != "MotionControl"
                                    )
                {
                    CloseOpenMDIWindows(treeNode);
                }

                _hwmClient.SetProjectModified(strPrjName, true, false);

                _treeView.Nodes.Remove(treeNode);

                // AxisModuleNumber nach dem Knoten berechnen, der hinter dem gelöschten Knoten zurücksortiert wurde
                if (isAxisModuleNumberEnumerated && tNodeEnumParent != null)
                {
                    SortSystembusAxesParent(tNodeEnumParent, strPrjName, strConfigName, hardwareConfig);
                }

                if (bConnected)
                {
                    _hwmClient.PubSubCommunications.RemovePubSubCommunications(hardwareTree, hardwareConfig, strBusNodeId);
                }
            }
        }
        #endregion

        #region get functions

        public HardwareNode GetPubSubControllerHwNode(TreeNode pubsubNode)
        {
            HardwareNode hwNode = null;
            if (pubsubNode.Parent?.Parent?.Parent?.Tag != null)
            {
                var nodeTag = pubsubNode.Parent.Parent.Parent.Tag as NodeTag;
                if (nodeTag != null)
                {
                    hwNode = nodeTag.HardwareNode;
                }
            }
            return hwNode;
        }
        #region Sortierreihenfolgen automatisch
        public bool HasAutomaticAxisSlaveNumber(TreeNode tNode)
        {
            if (tNode?.Tag != null)
            {
                var tag = tNode.Tag as NodeTag;
                if (tag != null)
                {
                    if (tag.HardwareNode != null)
                    {
                        var data = _hwmClient.GetXMLControllerDataFromID(tag.HardwareNode.ID);
                        if (data != null)
                        {
                            if (data.SystembusAxesSort) return true;
                            if (tNode.Parent != null)
                            {
                                if (HasAutomaticAxisSlaveNumber(tNode.Parent)) return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public bool HasAutomaticAxisModuleNumber(TreeNode tNode, ref int nModuleNumber)
        {
            nModuleNumber = -1;
            if (tNode?.Tag != null)
            {
                var tag = tNode.Tag as NodeTag;
                if (tag != null)
                {
                    if (tag.HardwareNode != null)
                    {
                        var data = _hwmClient.GetXMLControllerDataFromID(tag.HardwareNode.ID);
                        if (data != null)
                        {
                            if (data.AxisModuleNumber != -1)
                            {
                                nModuleNumber = data.AxisModuleNumber;
                                return true;
                            }

                            if (tNode.Parent != null)
                            {
                                if (HasAutomaticAxisModuleNumber(tNode.Parent, ref nModuleNumber)) return true;
                            }
                            else
                            {
                                nModuleNumber = -1;
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    nModuleNumber = -1;
                    return false;
                }
            }
            return false;
        }

        public bool HasAxisModuleNumberEnumeration(TreeNode tNode, out TreeNode tNodeEnumParent)
        {
            if (tNode?.Tag != null)
            {
                var tag = tNode.Tag as NodeTag;
                if (tag != null)
                {
                    if (tag.HardwareNode != null)
                    {
                        var data = _hwmClient.GetXMLControllerDataFromID(tag.HardwareNode.ID);
                        if (data != null)
                        {
                            if (data.EnumerateAxisModuleNumber)
                            {
                                tNodeEnumParent = tNode;
                                return true;
                            }

                            if (tNode.Parent != null)
                            {
                                if (HasAxisModuleNumberEnumeration(tNode.Parent, out tNodeEnumParent))
                                {
                                    tNodeEnumParent = tNode.Parent;
                                    return true;
                                }
                            }
                            else
                            {
                                tNodeEnumParent = null;
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    tNodeEnumParent = null;
                    return false;
                }
            }
            tNodeEnumParent = null;
            return false;
        }

        public bool HasAutomaticAxisBoardNumber(TreeNode tNode, ref int nBoardNumber)
        {
            nBoardNumber = -1;
            if (tNode?.Tag != null)
            {
                var tag = tNode.Tag as NodeTag;
                if (tag != null)
                {
                    if (tag.HardwareNode != null)
                    {
                        var data = _hwmClient.GetXMLControllerDataFromID(tag.HardwareNode.ID);
                        if (data != null)
                        {
                            if (data.AxisBoardNumber != -1)
                            {
                                nBoardNumber = data.AxisBoardNumber;
                                return true;
                            }
                            if (data.BusCarrierNumber != -1)
                            {
                                nBoardNumber = data.BusCarrierNumber;
                                return true;
                            }

                            if (tNode.Parent != null)
                            {
                                if (HasAutomaticAxisBoardNumber(tNode.Parent, ref nBoardNumber)) return true;
                            }
                            else
                            {
                                nBoardNumber = -1;
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    nBoardNumber = -1;
                    return false;
                }
            }
            return false;
        }
        #endregion

        public string GetTreeNodePath(TreeNode treeNode, bool withoutUserName = false)
        {
            string strPath = string.Empty;
            TreeNode currentNode = treeNode;
            while (currentNode != null)
            {
                string nodeText = currentNode.Text;
                // eliminate changed state char
                if (nodeText.Length >= 2 && nodeText.Substring(nodeText.Length - 2) == " *")
                {
                    nodeText = nodeText.Substring(0, nodeText.Length - 2);
                }
                if (strPath != string.Empty)
                {
                    strPath = nodeText + "\\" + strPath;
                }
                else
                {
                    strPath = nodeText;
                }
                currentNode = currentNode.Parent;
            }
            if (withoutUserName)
            {
                int nUserStart = strPath.LastIndexOf('(');
                int nUserEnd = strPath.LastIndexOf(')');
                if (nUserStart != -1 && nUserEnd != -1)
                {
                    strPath = strPath.Substring(0, nUserStart).TrimEnd(null);
                }
            }
            return strPath;
        }

        public string GetTreeNodeUserName(TreeNode treeNode)
        {
            int nStart = treeNode.Text.LastIndexOf('(');
            int nEnd = treeNode.Text.LastIndexOf(')');
            if (nStart != -1 && nEnd != -1)
            {
                return treeNode.Text.Substring(nStart + 1, nEnd - nStart - 1);
            }
            return string.Empty;

        }

        public string GetObjectID(TreeNode treeNode)
        {
            string strID = null;
            if (treeNode?.Tag != null)
            {
                var tag = treeNode.Tag as NodeTag;
                if (tag != null)
                {
                    if (tag.ModuleObject != null)
                    {
                        strID = tag.ModuleObject.ID;
                    }
                    else if (tag.ControllerObject != null)
                    {
                        strID = tag.ControllerObject.ID;
                    }
                }
            }
            return strID;
        }
        #endregion get functions

        public void CloseOpenMDIWindows(TreeNode treeNode)
        {
            var tag = treeNode.Tag as NodeTag;
            var hardwareNode = tag?.HardwareNode;
            string path = GetTreeNodePath(treeNode, false);
            _hwmClient.CloseMDIWindow(path, false, hardwareNode);
            foreach (TreeNode childNode in treeNode.Nodes)
            {
                CloseOpenMDIWindows(childNode);
            }
        }

        public void DeleteHardwareData(TreeNode treeNode, HardwareNode hwNode, HardwareConfiguration hardwareConfig, string strPrjName, string strConfigName, bool bGenerateCode)
        {
            var tag = treeNode.Tag as NodeTag;
            if (tag == null) return;

            string path = GetTreeNodePath(treeNode, false);
            switch (tag.MDIWindowID)
            {

                case "Axis":
                case "ShadowAxis":
                case "ExternalAxis":
                case "ExternalAxisJX2":
                    hardwareConfig.DeleteAxis(hwNode.Key);
                    hardwareConfig.DeleteSafetyAxis(hwNode.Key);
#if !SIM_ONLY
                    _hwmClient.NotifyAxisDeleted(strPrjName, strConfigName, hwNode.Key, path, bGenerateCode);
                    _hwmClient.FireDeleteAxisConfigurationCallback(strPrjName, strConfigName, hwNode.Key, null);

#endif
                    break;

                case "MotionControl":
                    hardwareConfig.DeleteAxisGroup(hwNode.Key);
                    //Delete axis group in VM
#if !SIM_ONLY
                    _hwmClient.NotifyAxisGroupDeleted(strPrjName, strConfigName, path);
                    _hwmClient.FireDeleteAxisConfigurationCallback(strPrjName, strConfigName, null, hwNode.Key);
#endif
                    HardwareConfigurationWrapper hardwareConfiguration = new HardwareConfigurationWrapper(hardwareConfig);
                    //Set default AxisGroup.ObjectNumber (-1) for those AxisGroup who got deleted.
                    foreach (AxisGroupData axisGroup in hardwareConfig.AxesGroupData.Where((grp) => grp.ObjectNumber < 1))
                    {
                        if (axisGroup.IsMCTechno() || axisGroup.IsMCGeo())
                        {
                            axisGroup.ObjectNumber = hardwareConfiguration.FindUnusedAxisGroupObjectNumber(axisGroup.AxisGroupType, axisGroup.Name);
                        }
                    }
                    _hwmClient.SetTreeNodeErrorState(strPrjName, strConfigName);
                    break;

                default:
                    break;
            }
            for (int i = 0; i < treeNode.Nodes.Count; i++)
            {
                var childNode = treeNode.Nodes[i];

                // Nicht die Beschleunigungen der Module des MultipleAxis synchronisieren, sondern erst nach dem letzten Modul
                bool bGenerateChildCode = !(tag.MDIWindowID == "MultipleAxis" && i < treeNode.Nodes.Count - 1);
                var childTag = childNode.Tag as NodeTag;
                if (childTag != null)
                {
                    DeleteHardwareData(childNode, childTag.HardwareNode, hardwareConfig, strPrjName, strConfigName, bGenerateChildCode);
                }
            }
        }

        /// <summary>
        /// Deletes Axis objects from NoHostNodeList
        /// </summary>
        /// <param name="axesNode"></param>
        /// <param name="hardwareConfig"></param>
        /// <param name="strPrjName"></param>
        /// <param name="strConfigName"></param>
        public void DeleteNoHostNodes(TreeNode axesNode, HardwareConfiguration hardwareConfig, string strPrjName, string strConfigName)
        {
            if (hardwareConfig == null || hardwareConfig.ArrNoHostNodes == null) return;

            foreach (TreeNode nodeAxis in axesNode.Nodes)
            {
                if (nodeAxis == null || nodeAxis.Tag == null) continue;
                var tag = nodeAxis.Tag as NodeTag;
                if (tag == null) continue;

                string path = GetTreeNodePath(nodeAxis, false);
                hardwareConfig.DeleteAxis(tag.HardwareNode.Key);
#if !SIM_ONLY
                _hwmClient.NotifyAxisDeleted(strPrjName, strConfigName, tag.HardwareNode.Key, path, true);
                _hwmClient.FireDeleteAxisConfigurationCallback(strPrjName, strConfigName, tag.HardwareNode.Key, null);
#endif
            }
            _hwmClient.SetProjectModified(strPrjName, true, false);
            hardwareConfig.ArrNoHostNodes.Clear();
        }

        public int GetTreeIconIndex(string strIcon)
        {
            if (!string.IsNullOrEmpty(strIcon))
            {
                if (strIcon.EndsWith(".ico"))
                {
                    strIcon = strIcon.Substring(0, strIcon.Length - 4);
                }
            }
            return _listHWIcons.IndexOf(strIcon);
        }

        public string ResSystem => _strResSystem;
        public string ResHardware => _strResHardware;

        public string ResNetwork => _strResNetwork;

        public string ResAxes => _strResAxes;

        public string ResMotionControl => _strResMotionControl;

        public string ResOldModules => _strResOldModules;

        public string ResETHSystembus => _strResETHSystembus;

        public string ResPublisher => _strResPublisher;

        public string ResSubscriber => _strResSubscriber;

        #region Treeview hardware folders
        public void AddMCAndTrashBinNodes(HardwareConfiguration hardwareConfig, HardwareTree hardwareTree, TreeNode newMotionControlNode, TreeNode newConfigNode)
        {
            foreach (var axisGroupData in hardwareConfig.AxesGroupData)
            {
                AddMCNode(newMotionControlNode, axisGroupData, false, -1, hardwareConfig);
            }
            if (hardwareConfig.ArrTrashBinNodes.Count > 0)
            {
                var newModuleFolderNode = newConfigNode.Nodes.Add(_strResOldModules);
                newModuleFolderNode.ImageIndex = 1;
                newModuleFolderNode.SelectedImageIndex = 1;

                var configTag = new ConfigTag() { PrjName = hardwareTree.ProjectName, ConfigName = hardwareConfig.Name };
                newModuleFolderNode.Tag = configTag;
                foreach (var hardwareNode in hardwareConfig.ArrTrashBinNodes)
                {
                    AddTrashBinTreeNode(newModuleFolderNode, hardwareNode);
                }
                _treeView.HideCheckBox(newModuleFolderNode);
            }
        }
        #endregion Treeview hardware folders
        #region dragdrop
        public void CalcInsertionMark(TreeNode targetNode, Point targetPoint, ref Rectangle itemRect, ref DropPosition dropPos)
        {
            // Mark the middle third of the targetNode.
            itemRect = targetNode.Bounds;
            double topThird = (itemRect.Top + (itemRect.Height * 0.3));
            double bottomThird = (itemRect.Bottom - (itemRect.Height * 0.3));

            if (targetPoint.Y < topThird)
                dropPos = DropPosition.Before;
            else if (targetPoint.Y > bottomThird)
                dropPos = DropPosition.After;
            else
                dropPos = DropPosition.Inside;

            itemRect.X -= _treeView.Indent;
            itemRect.Width = _treeView.ClientRectangle.Right - itemRect.Left - 4;
        }

        public void DrawInsertionMark(TreeNode targetTreeNode, Rectangle itemRect, DropPosition dropPos)
        {
            Graphics g = _treeView.CreateGraphics();
            if (dropPos == DropPosition.Inside)
            {
                Pen pen = new Pen(Color.Gray);
                g.DrawRectangle(pen, itemRect);
            }
            else
            {
                Point pt = new Point { X = itemRect.Left };
                switch (dropPos)
                {
                    case DropPosition.Before:
                        pt.Y = itemRect.Top;
                        break;

                    case DropPosition.After:
                        pt.Y = itemRect.Bottom;
                        break;
                }

                Point pt2 = new Point { X = itemRect.Right, Y = pt.Y };

                Pen pen = new Pen(Color.Black);
                g.DrawLine(pen, pt, pt2);
                SolidBrush brush = new SolidBrush(Color.Black);
                Point[] points = new Point[3];
                points[0].X = pt.X + 3;
                points[0].Y = pt.Y;
                points[1].X = pt.X;
                points[1].Y = pt.Y - 3;
                points[2].X = pt.X;
                points[2].Y = pt.Y + 3;

                g.FillPolygon(brush, points);

                points[0].X = pt2.X - 3 + 1;
                points[0].Y = pt2.Y;
                points[1].X = pt2.X + 1;
                points[1].Y = pt2.Y - 3;
                points[2].X = pt2.X + 1;
                points[2].Y = pt2.Y + 3;

                g.FillPolygon(brush, points);
            }
        }

        public Rectangle DropTarget { get; set; }

        public DropPosition PropDropPosition { get; set; }

        public int DropTargetPosition { get; set; }

        /// <summary>
        /// sammelt Namen aller Axis, die Children des Nodes sind
        /// </summary>
        /// <param name="hwNode"></param>
        /// <param name="arrAxesNames"></param>
        /// <param name="arrAxisNodes"></param>
        public void CollectAxesNames(HardwareNode hwNode, List<string> arrAxesNames, List<HardwareNode> arrAxisNodes)
        {
            var data = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);
            if (data != null && FenvoDor.ViewClasses.HardwareManagerMDIView.IsAxisWindow(data.MDIWindowID))
            {
                arrAxesNames.Add(hwNode.Key);
                arrAxisNodes.Add(hwNode);
            }
            foreach (var node in hwNode.ArrChildNodes)
            {
                CollectAxesNames(node, arrAxesNames, arrAxisNodes);
            }
        }

        public int GetMaxInsertPos(TreeNode tNode)
        {
            return tNode.Nodes.Count;
        }
        #endregion dragdrop
        #region MotionControl
        /// <summary>
        /// verschiebt einen MotionControl-Node innerhalb des MC-Ordners
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="nFrom"></param>
        /// <param name="nTo"></param>
        public void MoveMCNode(TreeNode rootNode, int nFrom, int nTo)
        {
            if (rootNode == null || nFrom < 0 || nTo < 0 || nFrom >= rootNode.Nodes.Count || nTo >= rootNode.Nodes.Count || nFrom == nTo)
                return;
            TreeNode node = rootNode.Nodes[nFrom];
            rootNode.Nodes.RemoveAt(nFrom);
            rootNode.Nodes.Insert(nTo, node);
            _treeView.HideCheckBox(node);
        }
        #endregion MotionControl
        #region Expand/Collapse

        public void ExpandTreeNodes(TreeNode treeNode, string strPath)
        {
            if (IsTreeNodeExpanded(strPath))
            {
                treeNode.Expand();
                if (treeNode.Nodes.Count > 0)
                {
                    foreach (TreeNode childTreeNode in treeNode.Nodes)
                    {
                        string strChildNode = strPath + "/" + childTreeNode.Text;
                        ExpandTreeNodes(childTreeNode, strChildNode);
                    }
                }
            }
        }

        public void EvaluateExpandedTreeNodes()
        {
            ExpandedTreeNodes.ListExpandedTreeNodes.Clear();
            FindExpandedTreeNodes(ExpandedTreeNodes.ListExpandedTreeNodes, _treeView.Nodes, string.Empty);
        }

        public void SetExpandedTreeNodes(List<string> listExpandedTreeNodes)
        {
            ExpandedTreeNodes.ListExpandedTreeNodes.Clear();
            ExpandedTreeNodes.ListExpandedTreeNodes = listExpandedTreeNodes;
        }

        public bool IsTreeNodeExpanded(string strPath)
        {
            if (ExpandedTreeNodes != null && ExpandedTreeNodes.ListExpandedTreeNodes != null)
            {
                return ExpandedTreeNodes.ListExpandedTreeNodes.Any(strLocation => String.Compare(strLocation, strPath, StringComparison.OrdinalIgnoreCase) == 0);
            }
            return false;
        }
        public ExpandedTreeNodes ExpandedTreeNodes { get; set; }

        #endregion
        public void AdjustModConfigDataNode(string strPrjName, string strConfigName, HardwareNode hwNode)
        {
            string strHWName = strPrjName + " " + ResSystem;
            var hwNodeHW = _hwmClient.FindTreeNode(strHWName, _treeView.Nodes, false, false, false);
            if (hwNodeHW == null) return;

            var hwNodeConfig = _hwmClient.FindTreeNode(strConfigName, hwNodeHW.Nodes, false, false, false);
            if (hwNodeConfig == null) return;

            var hwNodeHardware = _hwmClient.FindTreeNodeWithHardwareNode(hwNodeConfig.Nodes, true, hwNode);
            if (hwNodeHardware == null) return;

            if (hwNode.ListRegisterDefaults.GetCount() > 0)
            {
                if (hwNodeHardware.Nodes.Count == 0)
                {
                    var newNode = new TreeNode(_strResModuleData)
                    {
                        Tag = "ModConfigData",
                        ImageIndex = 19,
                        SelectedImageIndex = 19,
                        ContextMenuStrip = _contextMenuStripDelete
                    };
                    hwNodeHardware.Nodes.Add(newNode);
                    hwNodeHardware.Expand();
                    _treeView.HideCheckBox(newNode);
                }
            }
            else
            {
#pragma warning disable IDE0046
                if (hwNodeHardware.Nodes.Count > 0 && hwNodeHardware.Nodes[0].Tag != null && hwNodeHardware.Nodes[0].Tag.ToString() == "ModConfigData")
#pragma warning restore IDE0046
                {
                    hwNodeHardware.Nodes.RemoveAt(0);
                }
            }
        }

        public void CheckSimulationAxisIcon(TreeNode tnAxis, IAxisData axisData)
        {
            if (axisData.Simulation)
            {
                if (axisData.Verified)
                {
                    tnAxis.ImageIndex = 23;
                    tnAxis.SelectedImageIndex = 23;
                }
                else
                {
                    tnAxis.ImageIndex = 24;
                    tnAxis.SelectedImageIndex = 24;
                }
            }
            else
            {
                if (axisData.Verified)
                {
                    tnAxis.ImageIndex = 8;
                    tnAxis.SelectedImageIndex = 8;
                }
                else
                {
                    tnAxis.ImageIndex = 9;
                    tnAxis.SelectedImageIndex = 9;

                }
            }
        }

        public static bool HasMotionControlChild(TreeNode treeNode)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (Equals(node.Text, _strResMotionControl))
                {
                    return true;
                }
            }
            return false;
        }

        public void AddDynamicTreeIcon(TreeNode tNode, string strIconId, string strIconData, bool bMakeTransparent)
        {
            if (!string.IsNullOrEmpty(strIconData))
            {
                if (!_listHWIcons.Contains(strIconId))
                {
                    //Icon eintragen
                    _listHWIcons.Add(strIconId);

                    strIconData = strIconData.Trim();
                    //Jedes Byte (8 Bit) wird als HEX-Zeichen kodiert, deshalb muss das Array die halbe Länge des Strings haben
                    byte[] buffer = new byte[strIconData.Length / 2];
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        //Peek two characters from string and convert to byte
                        buffer[i] = Convert.ToByte(strIconData.Substring(i * 2, 2), 16);
                    }

                    using (var stream = new MemoryStream(buffer))
                    {
                        Bitmap bitmap2 = BitmapFromIconData(stream);
                        if (bMakeTransparent)
                        {
                            Color c = bitmap2.GetPixel(1, 1);
                            bitmap2.MakeTransparent(c);
                        }

                        _treeView.ImageList.Images.Add(bitmap2);
                    }

                }
                tNode.ImageIndex = GetTreeIconIndex(strIconId);
                tNode.SelectedImageIndex = GetTreeIconIndex(strIconId);
            }
        }

        // Apart from AddDynamicTreeIcon, so that only a node with icon data needs WPF's imaging (which Mono lacks).
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Bitmap BitmapFromIconData(Stream stream)
        {
            // Dieser nachfolgende Code erlaubt es ein Bitmap von einem Array von byte-Datei beim
            // korrekten alpha-Channel zu laden.
            var bitmapImage = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            return GenericEtherCatSlaveParametersPage.BitmapFromSource(bitmapImage);
        }


        public TreeNode GetEtherCATTreeNode(string prjName, string configName)
        {
            TreeNode tn_rslt = null;
            foreach (TreeNode curNode in _treeView.Nodes)
            {
                var k = FindActiveConfigNode(curNode, prjName, configName);
                if (k != null)
                {
                    if (k != null)
                        tn_rslt = FindEtherCATBusNode(k);
                }
            }

            return tn_rslt;
        }



        /// <summary>
        /// Finds config Node from prjName and cofigName
        /// </summary>
        /// <param name="startnode">Project node</param>
        /// <param name="prjName">Project name</param>
        /// <param name="configName">Config name</param>
        /// <returns>Source node that corresponds to given parameters</returns>
        TreeNode FindActiveConfigNode(TreeNode startnode, string prjName, string configName)
        {

            foreach (TreeNode subNode1 in startnode.Nodes)
            {
                var tag = subNode1.Tag as ConfigTag;
                if (tag != null && tag.PrjName.Equals(prjName))
                {
                    if (tag.ConfigName.Equals(configName))
                    {
                        return (subNode1);
                    }

                }
            }

            foreach (TreeNode subNode in startnode.Nodes)
            {
                var tn = FindActiveConfigNode(subNode, prjName, configName);
                if (tn != null)
                {
                    if (tn != null)
                        return (tn);
                }
            }
            return null;
        }
	}
}
