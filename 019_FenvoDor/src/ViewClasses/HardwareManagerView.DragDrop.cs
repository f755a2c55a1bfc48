/*
 * Handles a drop onto the hardware manager tree. It resolves the target node, clones the dragged
 * hardware node, gives the clone new device IDs, Enn values, CANopen IDs, axis names and user
 * names where the target needs them, and inserts the clone into both the configuration model and
 * the tree. On a move it then deletes the source from model and tree, repoints or closes open MDI
 * windows and marks both projects modified. Module numbers captured before the move drive a PubSub
 * variable sync at the end, and a separate branch copies or reorders axis groups under the motion
 * control node. The helper methods below serve these steps: window refresh and close, recursive
 * axis renaming in model and tree, and deletion of axes from the source configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Motion;

namespace FenvoDor.ViewClasses
{
  public partial class HardwareManagerView : Form, IProgressHandler
  {
    #region Start further DnD handling.
    /// <summary>
    /// Handles dropping a dragged node onto the hardware tree.
    /// </summary>
    private void HardwareManagerTreeViewDragDrop(object sender, DragEventArgs e)
    {
      // DragEventArgs carries screen coordinates, so they are converted to tree client coordinates
      // first. GetNodeAt returns null over empty space, so a drop there, or on an untagged node,
      // does nothing.
      System.Drawing.Point p = HardwareManagerTreeView.PointToClient(new System.Drawing.Point(e.X, e.Y));
      TreeNode destinationTreeNode = HardwareManagerTreeView.GetNodeAt(p);
      if (destinationTreeNode == null || destinationTreeNode.Tag == null)
        return;

      // A tag is either a NodeTag (hardware element) or a ConfigTag (configuration node). The `as`
      // casts leave the non-matching one null, so at most one of the two is set.
      NodeTag destinationNodeTag = destinationTreeNode.Tag as NodeTag;
      ConfigTag destinationConfigTag = destinationTreeNode.Tag as ConfigTag;

      // A drop above or below a node, rather than inside it, means "insert beside this node", so
      // the parent becomes the real target. This only happens when the parent exists and is
      // tagged; a top-level node stays the target itself.
      if (_treeViewCore.PropDropPosition != TreeViewCore.DropPosition.Inside &&
        destinationTreeNode.Parent != null && destinationTreeNode.Parent.Tag != null)
      {
        destinationNodeTag = destinationTreeNode.Parent.Tag as NodeTag;
        destinationConfigTag = destinationTreeNode.Parent.Tag as ConfigTag;
        destinationTreeNode = destinationTreeNode.Parent;
      }

      // Only hardware elements and configuration nodes flagged as controller hosts accept hardware
      // nodes. Any other target falls through to the motion control check further down.
      if (destinationNodeTag != null || (destinationConfigTag != null && destinationConfigTag.ControllerHostNode))
      {
        // Other drop effects, such as None or Link, leave the tree unchanged.
        if (e.Effect == DragDropEffects.Copy || e.Effect == DragDropEffects.Move)
        {
          // The drag data must hold a TreeNode. Dropping a node onto itself is ignored, so a node
          // can never become its own child.
          TreeNode sourceTreeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
          if (sourceTreeNode != null && sourceTreeNode.Tag != null && sourceTreeNode != destinationTreeNode)
          {
            // The source's parent ConfigTag is kept for the later check whether the node came from
            // an Ethernet configuration node.
            ConfigTag sourceParentConfigTag = null;
            if (sourceTreeNode.Parent != null && sourceTreeNode.Parent.Tag != null)
              sourceParentConfigTag = sourceTreeNode.Parent.Tag as ConfigTag;

            NodeTag sourceNodeTag = sourceTreeNode.Tag as NodeTag;
            // Only sources with a NodeTag are handled. A dragged configuration node passes all
            // checks above but changes nothing.
            if (sourceNodeTag != null)  // Is a Node
            {
              string strSourcePrjName, strSourceConfigName, strDestPrjName, strDestConfigName;
              HardwareConfiguration hardwareConfigSource;
              HardwareConfiguration hardwareConfigDest;

              // Both lookups also return the project and configuration names. These names address
              // the notifications, project-modified flags and callbacks that follow.
              hardwareConfigSource = _treeViewCore.FindConfigNode(sourceTreeNode, out strSourcePrjName, out strSourceConfigName);
              hardwareConfigDest = _treeViewCore.FindConfigNode(destinationTreeNode, out strDestPrjName, out strDestConfigName, false);

              // When no configuration is found for the source and its parent is the old-axes node,
              // the configuration is resolved through the first child of the first child of the
              // grandparent instead. If those children are missing, the source configuration stays
              // null.
              if (hardwareConfigSource == null && sourceTreeNode.Parent != null && sourceTreeNode.Parent.Parent != null && sourceTreeNode.Parent.Text == _strResOldAxes)
              {
                TreeNode nodeConfig = sourceTreeNode.Parent.Parent.Nodes.Count > 0 ? sourceTreeNode.Parent.Parent.Nodes[0] : null;
                TreeNode axesNode = nodeConfig?.Nodes.Count > 0 ? nodeConfig.Nodes[0] : null;
                if (axesNode != null)
                {
                  hardwareConfigSource = _treeViewCore.FindConfigNode(axesNode, out strSourcePrjName, out strSourceConfigName, false);
                }
              }

              // Every change below goes to the clone hwNode. hwSourceNode stays in its
              // configuration until the move branch deletes it, so its values remain available for
              // comparison.
              HardwareNode hwSourceNode = sourceNodeTag.HardwareNode;
              HardwareNode hwNode = new HardwareNode(hwSourceNode);

              // Close open view of source node when moving a MC module to other config (due to an internal
              // configurations backup, references are not going to be updated)
              if (e.Effect == DragDropEffects.Move && destinationNodeTag != null && destinationNodeTag.HardwareNode.ID == "M300")
              {
                // The source path must be read now, while the source tree node still sits at its
                // old place in the tree.
                string strSourceNodePath = _treeViewCore.GetTreeNodePath(sourceTreeNode, false);
                _hwmClient.CloseMDIWindow(strSourceNodePath, false, sourceNodeTag.HardwareNode);
              }

              // When no controller data is found for the clone's ID, the device ID, Enn, CANopen
              // and EtherCAT adjustments are all skipped. The clone then keeps what its copy
              // constructor gave it.
              var hwData = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);
              if (hwData != null)
              {
                // A new device ID is generated when the source had none (-1) or its ID is already
                // taken in the destination configuration. Otherwise the source ID is kept.
                // Example: a node with ID 5 dropped into a configuration already using 5 gets a
                // generated ID.
                if (hwData.RequiresDeviceId(hwData.ID) || !string.IsNullOrEmpty(hwData.DeviceType))
                {
                  if (hwSourceNode.DeviceID == -1 || hardwareConfigDest.IsDeviceIdInUse(hwSourceNode.DeviceID))
                    hwNode.DeviceID = hardwareConfigDest.GenerateDeviceID();
                  else
                    hwNode.DeviceID = hwSourceNode.DeviceID;
                }

                // The Enn is kept only for a move that stays under the same parent node. Every
                // copy, and every move to another parent, asks the destination for a new one. If
                // GenerateEnn returns false, the copied value stays.
                if (hwData.HasEnn)
                {
                  if (e.Effect == DragDropEffects.Move && Equals(destinationTreeNode, sourceTreeNode.Parent))
                  {
                    hwNode.Enn = hwSourceNode.Enn;
                  }
                  else
                  {
                    string enn;
                    if (hardwareConfigDest.GenerateEnn(out enn, hwNode))
                      hwNode.Enn = enn;
                  }
                }
                // The CANopen node ID is regenerated under the same rule as the Enn. It only
                // happens when the destination is a hardware element, because the ID is generated
                // relative to that parent node.
                if (hwSourceNode.CANopenSlaveConfig.HasCANopenConfig)
                {
                  if (e.Effect != DragDropEffects.Move || !Equals(destinationTreeNode, sourceTreeNode.Parent))
                  {
                    if (destinationNodeTag != null)
                      hwNode.CANopenSlaveConfig.NodeID = hardwareConfigDest.GenerateCANopenID(destinationNodeTag.HardwareNode);
                  }
                }
                // For EtherCAT devices, a copy or a change of parent clears the virtual MAC
                // addresses and resets the IP to the default. This keeps two nodes from carrying
                // the same EoE settings. When the node has no EoE configuration, nothing is reset.
                if (hwNode.EtherCATConfig.VendorID > 0)
                {
                  if (e.Effect != DragDropEffects.Move || !Equals(destinationTreeNode, sourceTreeNode.Parent))
                  {
                    var eoeConfig = hwNode.EtherCATConfig._eoeConfig; // No lazy population here!
                    if (eoeConfig != null)
                    {
                      // Remove any existing (duplicate) settings from the source node.
                      eoeConfig.VirtualMacAddress = null; // Generate a new set of MAC addresses!
                      eoeConfig.IpAddress = EtherCATConfiguration.EoEConfiguration.DefaultIpAddress;
                    }
                  }
                }
              }
              // CollectAxesNames fills two parallel lists from the clone's subtree: the axis
              // names, and at the same index the hardware node carrying each name.
              List<string> arrAxesNames = new List<string>();
              List<HardwareNode> arrNewAxesNodes = new List<HardwareNode>();
              _treeViewCore.CollectAxesNames(hwNode, arrAxesNames, arrNewAxesNodes);
              // bDelAxesDone marks that axis data was already copied or reset here. The later
              // AdjustAxesNames step is then skipped, so no axis is copied twice.
              bool bDelAxesDone = false;
              if (arrAxesNames.Count > 0)
              {
                // copy source axes data only if source and dest configs are different or the node is copied
                if (hardwareConfigSource != hardwareConfigDest || e.Effect == DragDropEffects.Copy)
                {
                  // The flag is set before the loop, so it holds even if none of the names has
                  // axis data in the source configuration.
                  bDelAxesDone = true;
                  int nCntAxes = 0;
                  foreach (string strAxisName in arrAxesNames)
                  {
                    // get listed axes data
                    AxisData axisData = hardwareConfigSource.FindAxis(strAxisName);
                    if (axisData != null)
                    {
                      AxisData newAxisData = new AxisData(axisData);
                      // When the name already exists in the destination, a generated name replaces
                      // it. The axis hardware node's key then follows the new name, keeping tree
                      // key and axis data matched.
                      if (!hardwareConfigDest.IsAxisNameUnique(axisData.Name))
                      {
                        newAxisData.Name = hardwareConfigDest.GenerateDefaultAxisName(axisData.Name, true);
                      }
                      // The axis hardware nodes line up with the names by index. The counter moves
                      // on for every name, also one without axis data, so the two lists stay paired.
                      HardwareNode hwAxisNode = arrNewAxesNodes[nCntAxes];
                      hwAxisNode.Key = newAxisData.Name;
                      // The axis node's device ID comes from the destination configuration only
                      // when the hardware service says this ID type needs one. Otherwise it is
                      // cleared to -1.
                      hwAxisNode.DeviceID = Solnolia.Common.Services.ServiceProvider.Get<Solnolia.Common.Services.Interfaces.IHardwareService>().HardwareData.RequiresDeviceId(hwAxisNode.ID)
                        ? hardwareConfigDest.GenerateDeviceID() : -1;

                      // The axis is added to the destination before the wrapper is built. Only
                      // motion control axes get an object number from it; all other axes get -1.
                      hardwareConfigDest.AddAxis(newAxisData);
                      HardwareConfigurationWrapper hardwareConfigWrapper = new HardwareConfigurationWrapper(hardwareConfigDest);
                      newAxisData.ObjectNumber = newAxisData.MotionControl ? hardwareConfigWrapper.FindUnusedAxisObjectNumber(newAxisData.Name) : -1;
                      newAxisData.UpdateModuleCode(hardwareConfigWrapper.Controller.ControllerType);

                      // Listeners are told about each added axis separately, with the destination
                      // project and configuration names.
                      _hwmClient.NotifyAxisAdded(strDestPrjName, strDestConfigName);
                      _hwmClient.FireAddAxisConfigurationCallback(strDestPrjName, strDestConfigName, newAxisData, null);
                    }
                    nCntAxes++;
                  }
                }
              }
              // Reset device IDs of a copied multi axis module, because its axes are new axes of the target
              // config.
              if (arrAxesNames.Count > 0 && sourceNodeTag.MDIWindowID == "MultipleAxis")
              {
                // Same condition as the axis copy above. The clone and its direct children lose
                // their device IDs, overriding any ID set earlier. Setting bDelAxesDone also skips
                // AdjustAxesNames for this module.
                if (hardwareConfigSource != hardwareConfigDest || e.Effect == DragDropEffects.Copy)
                {
                  hwNode.DeviceID = -1;
                  foreach (HardwareNode axisNode in hwNode.ArrChildNodes)
                  {
                    axisNode.DeviceID = -1;
                  }

                  bDelAxesDone = true;
                }
              }

              TreeNode newTreeNode = null;
              // localXmlData describes the clone's hardware type. Its icon name, user name
              // settings and child settings are used below.
              var localXmlData = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);

              // These values capture the source's slot under a BusNode parent before any tree
              // changes. Mod2 is the child index; Mod1 is the module number that CalcModuleNumber
              // derives from index 0 to that index. Both stay -1 unless this is a move out of a
              // BusNode.
              int nSourceInsertMod2 = -1, nSourceInsertMod1 = -1;
              TreeNode oldDestParentTreeNode = null;
              if (e.Effect == DragDropEffects.Move && sourceTreeNode.Parent != null && sourceTreeNode.Parent.Tag != null)
              {
                NodeTag parentTag = sourceTreeNode.Parent.Tag as NodeTag;
                if (parentTag != null && parentTag.MDIWindowID == "BusNode")
                {
                  oldDestParentTreeNode = sourceTreeNode.Parent;
                  nSourceInsertMod2 = sourceTreeNode.Index;
                  nSourceInsertMod1 = CalcModuleNumber(oldDestParentTreeNode, 0, nSourceInsertMod2);
                }
              }

              // The destination slot is the explicit drop position, or the end position from
              // GetMaxInsertPos when there is none (-1). It is only recorded when the target is a
              // BusNode, which is the case the PubSub sync needs.
              int nDestInsertMod2 = -1, nDestInsertMod1 = -1;
              TreeNode destParentTreeNode = null;
              if (_treeViewCore.DropTargetPosition != -1)
              {
                if (destinationNodeTag != null && destinationNodeTag.MDIWindowID == "BusNode")
                {
                  destParentTreeNode = destinationTreeNode;
                  nDestInsertMod2 = _treeViewCore.DropTargetPosition;
                }
              }
              else
              {
                int nPos = _treeViewCore.GetMaxInsertPos(destinationTreeNode);
                if (destinationNodeTag != null && destinationNodeTag.MDIWindowID == "BusNode")
                {
                  destParentTreeNode = destinationTreeNode;
                  nDestInsertMod2 = nPos;
                }
              }

              // The target is a hardware element. The clone goes into its HardwareNode's children,
              // and a module tree node is created under the target tree node.
              if (destinationNodeTag != null)   //is Hardware element
              {
                Solnolia.Common.Hardware.XmlHardwareData destXmlData = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);

                if (_treeViewCore.DropTargetPosition == -1)
                {
                  // The end position is read before AddNode changes the child list, so it matches
                  // the tree before insertion.
                  int maxInsertPosIndex = _treeViewCore.GetMaxInsertPos(destinationTreeNode);

                  destinationNodeTag.HardwareNode.AddNode(hwNode);

                  newTreeNode = _treeViewCore.AddModuleNode(sourceNodeTag.ModuleObject, sourceNodeTag.Fixed,
                                                            destinationTreeNode, hwNode, sourceNodeTag.MDIWindowID,
                                                            maxInsertPosIndex, true, true,
                                                            _treeViewCore.GetTreeIconIndex(localXmlData.IconName));
                }
                else
                {
                  // A drop position up to the child count is an insert; a larger one appends. With
                  // a motion control child in the tree, the hardware index is one below the tree
                  // index. Example: drop position 3 inserts at hardware index 2.
                  if (_treeViewCore.DropTargetPosition <= destinationNodeTag.HardwareNode.ArrChildNodes.Count)
                  {
                    int innerTargetPosition = _treeViewCore.DropTargetPosition;
                    if (TreeViewCore.HasMotionControlChild(destinationTreeNode))
                      innerTargetPosition -= 1;
                    destinationNodeTag.HardwareNode.InsertNode(innerTargetPosition, hwNode);
                  }
                  else
                    destinationNodeTag.HardwareNode.AddNode(hwNode);

                  newTreeNode = _treeViewCore.AddModuleNode(sourceNodeTag.ModuleObject, sourceNodeTag.Fixed,
                                                             destinationTreeNode, hwNode, sourceNodeTag.MDIWindowID,
                                                             _treeViewCore.DropTargetPosition, true, true,
                                                             _treeViewCore.GetTreeIconIndex(localXmlData.IconName));
                }

                // Builds tree nodes for the clone's own child hardware nodes below the new module
                // node.
                _treeViewCore.AddHardwareTreeElement(newTreeNode, hwNode.ArrChildNodes, destXmlData, hardwareConfigDest, false, false);

                // Systembus axes are re-sorted under the target when the node's hardware data asks
                // for it and the node is a systembus slave.
                if (destXmlData?.SystembusAxesSort == true && destXmlData.BusSlave == Solnolia.Common.Hardware.BusType.BT_SYSTEMBUS)
                {
                  _treeViewCore.SortSystembusAxes(destinationNodeTag.HardwareNode, destinationTreeNode.Parent);
                }

                // User names apply only to hardware types that have them. A move keeps the source
                // name unless it clashes in another configuration. A copy gets a default name
                // unless it goes to another configuration with no clash.
                if (localXmlData.UserName)
                {
                  if (e.Effect == DragDropEffects.Move)
                  {
                    if (!string.IsNullOrEmpty(hwSourceNode.UserName))
                    {
                      if (newTreeNode != null)
                      {
                        // CollectUserNames returns names and their nodes in parallel. The clone's
                        // own entry is blanked, so its copied name is not counted as a clash with
                        // itself.
                        List<string> arrUserNames = new List<string>();
                        List<HardwareNode> arrNewNodes = new List<HardwareNode>();
                        hardwareConfigDest.CollectUserNames(arrUserNames, arrNewNodes);

                        int nIndex = arrNewNodes.IndexOf(hwNode);
                        if (nIndex > -1 && nIndex < arrUserNames.Count)
                          arrUserNames[nIndex] = string.Empty; // The copied, i.e. source node must not be considered here.

                        if (hardwareConfigSource == hardwareConfigDest || !arrUserNames.Contains(hwSourceNode.UserName))
                        {
                          hwNode.UserName = hwSourceNode.UserName;
                          newTreeNode.Text = $"{newTreeNode.Text} ({hwSourceNode.UserName})";
                        }
                        else
                        {
                          // On a clash, a fresh default name is built from the type's user-name
                          // prefix. The name is shown in brackets after the node text, e.g.
                          // "Module (Name)".
                          string strDefaultUserName = hardwareConfigDest.GenerateDefaultUserName(localXmlData.UserNamePrefix, "0");
                          hwNode.UserName = strDefaultUserName;
                          newTreeNode.Text = $"{newTreeNode.Text} ({strDefaultUserName})";
                        }
                      }
                    }
                  }
                  else
                  {
                    List<string> arrUserNames = new List<string>();
                    List<HardwareNode> arrNewNodes = new List<HardwareNode>();
                    hardwareConfigDest.CollectUserNames(arrUserNames, arrNewNodes);

                    int nIndex = arrNewNodes.IndexOf(hwNode);
                    if (nIndex > -1 && nIndex < arrUserNames.Count)
                      arrUserNames[nIndex] = string.Empty; // The copied, i.e. source node must not be considered here.

                    // Since there is no source node in this case, the copied node must not be considered when
                    // fixing an automatic username here.
                    if (hardwareConfigSource == hardwareConfigDest || arrUserNames.Contains(hwSourceNode.UserName))
                    {
                      // A copy within the same configuration always gets a new default name,
                      // because keeping the source name would duplicate it there.
                      string strDefaultUserName = hardwareConfigDest.GenerateDefaultUserName(localXmlData.UserNamePrefix, "0");
                      if (newTreeNode != null)
                      {
                        hwNode.UserName = strDefaultUserName;
                        newTreeNode.Text = $"{newTreeNode.Text} ({strDefaultUserName})";
                      }
                    }
                    else
                    {
                      hwNode.UserName = hwSourceNode.UserName;
                      newTreeNode.Text = $"{newTreeNode.Text} ({hwSourceNode.UserName})";
                    }
                  } // else: Copy node
                } // if (localXmlData.UserName)

                // Types with additional children, and generic EtherCAT devices, get the menu that
                // can add further modules. Every other node reuses the source node's menu.
                if ((localXmlData != null && localXmlData.ArrDataNodes.Any() && localXmlData.HasAdditionalChildren) ||
                    hwNode.EtherCATConfig.IsGenericDevice)
                {
                  newTreeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
                } else
                {
                  newTreeNode.ContextMenuStrip = sourceTreeNode.ContextMenuStrip;
                }

                // If the node comes from an EtherCAT or EtherNet/IP node
                if (sourceParentConfigTag != null && sourceParentConfigTag.EthernetNode)
                {
                  // When the node came from an Ethernet configuration node, the axis data with the
                  // clone's key is reported as changed. Listeners then pick up its new place.
                  var axisData = hardwareConfigDest.FindAxis(hwNode.Key);
                  if (axisData != null)
                    _hwmClient.ChangedAxisData(strDestPrjName, strDestConfigName, axisData);
                }
              }
              else if (hardwareConfigDest != null)  // config node
              {
                // Here destinationConfigTag is non-null: destinationNodeTag is null, so the
                // earlier check passed through the controller-host config tag.
                bool bIsCopy = e.Effect == DragDropEffects.Copy;
                // target node with EtherNet/IP or EtherCAT
                if (destinationConfigTag.EthernetNode &&
                    (sourceNodeTag.MDIWindowID == "Axis" || sourceNodeTag.MDIWindowID == "BusNode"))
                {
                  // On Ethernet targets, a BusNode is rebuilt as a controller and an axis as a
                  // module node. Drop position -1 appends in both the model and the tree; any
                  // other value inserts at that index in both.
                  if (_treeViewCore.DropTargetPosition == -1)
                  {
                    hardwareConfigDest.AddNode(hwNode);
                    newTreeNode = sourceNodeTag.MDIWindowID == "BusNode"
                                    ? _treeViewCore.AddControllerImpl(sourceNodeTag.ControllerObject, strDestPrjName,
                                              strDestConfigName, destinationTreeNode, true, -1, hwNode, bIsCopy, null)
                                    : _treeViewCore.AddModuleNode(sourceNodeTag.ModuleObject, sourceNodeTag.Fixed,
                                              destinationTreeNode, hwNode, sourceNodeTag.MDIWindowID, -1, false, bIsCopy,
                                              _treeViewCore.GetTreeIconIndex(localXmlData.IconName));
                  }
                  else
                  {
                    hardwareConfigDest.InsertNode(_treeViewCore.DropTargetPosition, hwNode);
                    newTreeNode = sourceNodeTag.MDIWindowID == "BusNode"
                                  ? _treeViewCore.AddControllerImpl(sourceNodeTag.ControllerObject, strDestPrjName,
                                            strDestConfigName, destinationTreeNode, true, _treeViewCore.DropTargetPosition,
                                            hwNode, bIsCopy, null)
                                  : _treeViewCore.AddModuleNode(sourceNodeTag.ModuleObject, sourceNodeTag.Fixed,
                                            destinationTreeNode, hwNode, sourceNodeTag.MDIWindowID,
                                            _treeViewCore.DropTargetPosition, false, bIsCopy,
                                            _treeViewCore.GetTreeIconIndex(localXmlData.IconName));
                  }

                  // Child tree nodes are built here without hardware type data; the other target
                  // branches pass the node's data.
                  _treeViewCore.AddHardwareTreeElement(newTreeNode, hwNode.ArrChildNodes, null, hardwareConfigDest, false, false);

                  if (localXmlData != null && localXmlData.ArrDataNodes.Any() && localXmlData.HasAdditionalChildren)
                  {
                    newTreeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
                  }
                  else
                  {
                    newTreeNode.ContextMenuStrip = sourceTreeNode.ContextMenuStrip;
                  }

                  if (HardwareManagerMDIView.IsAxisWindow(sourceNodeTag.MDIWindowID))
                  {
                    AxisData axisData = hardwareConfigDest.FindAxis(hwNode.Key);
                    if (axisData != null)
                      _hwmClient.ChangedAxisData(strDestPrjName, strDestConfigName, axisData);
                  }
                }
                else
                {
                  // Every other configuration target takes the node as its controller.
                  TreeNode newControllerTreeNode;
                  if (_treeViewCore.DropTargetPosition == -1)
                  {
                    hardwareConfigDest.AddNode(hwNode);
                    newControllerTreeNode = _treeViewCore.AddControllerNode(sourceNodeTag.ControllerObject, sourceNodeTag.Fixed,
                                                                  destinationTreeNode, hwNode, sourceNodeTag.MDIWindowID,
                                                                  -1, false, null);
                    if (sourceNodeTag.MDIWindowID == "BusNode") // when moved: Add bus ID behind the node name
                    {
                      // A BusNode gets its bus node ID appended to the tree text, e.g. "Name (3)".
                      newControllerTreeNode.Text += " (" + hwNode.BusNodeID + ")";
                    }
                  }
                  else
                  {
                    hardwareConfigDest.InsertNode(_treeViewCore.DropTargetPosition, hwNode);
                    newControllerTreeNode = _treeViewCore.AddControllerNode(sourceNodeTag.ControllerObject, sourceNodeTag.Fixed,
                                                                  destinationTreeNode, hwNode, sourceNodeTag.MDIWindowID,
                                                                  _treeViewCore.DropTargetPosition, false, null);
                    if (sourceNodeTag.MDIWindowID == "BusNode") // when moved: Add bus ID behind the node name
                    {
                      newControllerTreeNode.Text += " (" + hwNode.BusNodeID + ")";
                    }
                  }

                  var xmlData = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);
                  _treeViewCore.AddHardwareTreeElement(newControllerTreeNode, hwNode.ArrChildNodes, xmlData, hardwareConfigDest, false, false);

                  // A controller moved or copied to another configuration brings a copy of the
                  // source configuration's controller data, which is then registered for the
                  // destination.
                  if (hardwareConfigSource != hardwareConfigDest)
                  {
                    hardwareConfigDest.CData = new ControllerData(hardwareConfigSource.CData);
                    _hwmClient.SetController(strDestPrjName, strDestConfigName, hardwareConfigDest.CData);
                  }
                }
              }

              // For axis types, the destination axis data is pointed at the clone through NavNode,
              // whichever target branch was taken.
              if (HardwareManagerMDIView.IsAxisWindow(sourceNodeTag.MDIWindowID))
              {
                AxisData axisData = hardwareConfigDest.FindAxis(hwNode.Key);
                if (axisData != null)
                  axisData.NavNode = hwNode;
              }

              // Drag/drop: Domove = delete source node and refresh the destination node
              if (e.Effect == DragDropEffects.Move)
              {
                // A move removes the source from its configuration and from the trash bin. Once
                // the trash bin is empty, the unassigned-modules tree node and the source's
                // no-host entry are removed too.
                hardwareConfigSource.DeleteNodeDnD(hwSourceNode);
                hardwareConfigSource.DeleteTrashBinNode(hwSourceNode);

                if (hardwareConfigSource.IsTrashBinEmpty())
                {
                  TreeNode UnassignedModulesConfig = _hwmClient.FindTreeNode(strSourcePrjName, strSourceConfigName,
                                         _strResOldModules, HardwareManagerTreeView.Nodes, true, false, false);
                  if (UnassignedModulesConfig != null)
                  {
                    HardwareManagerTreeView.Nodes.Remove(UnassignedModulesConfig);
                  }
                  hardwareConfigSource.ArrNoHostNodes.Remove(hwSourceNode);
                }

                if (destinationConfigTag != null)
                {
                  // The source configuration's controller data is cleared when the node became a
                  // controller elsewhere. This is every config-node target except an Ethernet node
                  // receiving an Axis or BusNode, matching the branch that copied that data.
                  if (!destinationConfigTag.EthernetNode ||
                     (sourceNodeTag.MDIWindowID != "Axis" && sourceNodeTag.MDIWindowID != "BusNode"))
                    hardwareConfigSource.CData = null;
                }
                // EtherCAT and JX4 slave sources have their open window closed by its old path, as
                // long as the type is not an axis window type.
                if (Equals(sourceNodeTag.MDIWindowID, "EtherCATSlave") ||
                  Equals(sourceNodeTag.MDIWindowID, "JX4Slave"))
                {
                  if (!HardwareManagerMDIView.IsAxisWindow(sourceNodeTag.MDIWindowID))
                  {
                    string strSourceNodePath = _treeViewCore.GetTreeNodePath(sourceTreeNode, false);
                    _hwmClient.CloseMDIWindow(strSourceNodePath, false, hwSourceNode);
                  }
                }

                // Configuration changed => adjust axes names if any new and close open MDI windows of all deleted axes
                if (hardwareConfigSource != hardwareConfigDest)
                {
                  // Across configurations: axes not handled earlier are renamed into the target,
                  // the source axes are deleted, and the source window is closed. Its path is
                  // still valid because the source tree node has not been removed yet.
                  if (!bDelAxesDone)
                    AdjustAxesNames(hardwareConfigSource, hardwareConfigDest, hwNode, strDestPrjName, strDestConfigName, newTreeNode);
                  DeleteAxes(hardwareConfigSource, arrAxesNames, strSourcePrjName, strSourceConfigName);

                  string strSourceNodePath = _treeViewCore.GetTreeNodePath(sourceTreeNode, false);
                  _hwmClient.CloseMDIWindow(strSourceNodePath, false, hwSourceNode);
                }
                else
                {
                  // Configuration unchanged
                  bool bCloseMDIWindowsDone = false;
                  // Within one configuration, an axis that changes between a configuration parent
                  // and a hardware-node parent has its axis windows closed. All other cases keep
                  // their windows and only update paths.
                  if (HardwareManagerMDIView.IsAxisWindow(sourceNodeTag.MDIWindowID))
                  {
                    if ((sourceParentConfigTag != null && destinationNodeTag != null) || (sourceParentConfigTag == null && destinationConfigTag != null))
                    {
                      // Close all axes config MDI windows, because of possible changes of failsafe protocol
                      CloseOpenMDIAxisWindows(sourceTreeNode, hwSourceNode, arrAxesNames);
                      bCloseMDIWindowsDone = true;
                    }
                  }
                  if (!bCloseMDIWindowsDone)
                  {
                    RefreshOpenMDIAxisWindows(sourceTreeNode, hwSourceNode, destinationTreeNode, hwNode, arrAxesNames);
                  }

                  // A JX4 slave moved under an EtherCAT slave refreshes device and module IDs on
                  // its old parent and its new parent.
                  if (sourceNodeTag != null && sourceNodeTag.MDIWindowID == "JX4Slave" && destinationNodeTag != null && destinationNodeTag.MDIWindowID == "EtherCATSlave")
                  {
                    var ecConfigTag = sourceTreeNode.Parent.Tag as NodeTag;
                    if (ecConfigTag != null)
                    {
                      HardwareNode ecNode = ecConfigTag.HardwareNode;
                      HardwareNode fromNode = destinationNodeTag.HardwareNode;
                      ecNode.RefreshDeviceIdAndModuleId();
                      fromNode.RefreshDeviceIdAndModuleId();
                    }
                  }

                  // Runs before the source tree node is removed, so the old path can still be read
                  // from it.
                  RefreshOpenMDIWindows(sourceTreeNode, hwSourceNode, newTreeNode, hwNode);
                } // if (hardwareConfigSource != hardwareConfigDest)

                // The new node is selected only for a positioned drop; an append at the end keeps
                // the current selection.
                if (_treeViewCore.DropTargetPosition != -1 && newTreeNode != null)
                {
                  // select the new node
                  HardwareManagerTreeView.SelectedNode = newTreeNode;
                }

                // Both the source and destination parents are re-sorted for systembus axes. The
                // source side runs while sourceTreeNode still exists.
                _treeViewCore.SortSystembusAxesParent(sourceTreeNode, strSourcePrjName, strSourceConfigName, hardwareConfigSource);
                _treeViewCore.SortSystembusAxesParent(destinationTreeNode, strDestPrjName, strDestConfigName, hardwareConfigDest);

                // The source tree node goes last, after every step above that reads its path,
                // parent or index.
                HardwareManagerTreeView.Nodes.Remove(sourceTreeNode);

                // The destination project is always marked modified; the source project only when
                // the configurations differ.
                _hwmClient.SetProjectModified(strDestPrjName, true, false);
                if (hardwareConfigSource != hardwareConfigDest)
                {
                  _hwmClient.SetProjectModified(strSourcePrjName, true, false);
                }
                // Dropped EtherCAT nodes are reported by UID so the destination configuration can
                // update dependent variable collections, and port addresses under the new parent
                // are checked.
                if (hwNode.EtherCATConfig.VendorID > 0)
                {
                  // Notify config about the EtherCAT node dragging, to update the referring VarNodeCollections
                  hardwareConfigDest.NotifyEtherCatNodeDropped(hwNode.UID);
                  // We may have a change in the logical topology
                  destinationNodeTag?.HardwareNode.CheckValidPortAddresses();
                }
                // Nodes with an ID in module group MG3 that starts with "M" are reported as
                // dropped EtherCAT nodes as well.
                if (HWMClient.GetModuleGroup("MG3").GetModuleAt(hwNode.ID) != null && hwNode.ID.StartsWith("M"))
                {
                  // Notify config about the dropped EtherCAT module
                  hardwareConfigDest.NotifyEtherCatNodeDropped(hwNode.UID);
                }
              }
              else  //Docopy
              {
                // A copy leaves the source untouched. Only axis names, the modified flag,
                // systembus sorting and EtherCAT notifications apply to the destination.
                if (!bDelAxesDone)
                  AdjustAxesNames(hardwareConfigSource, hardwareConfigDest, hwNode, strDestPrjName, strDestConfigName, newTreeNode);

                _hwmClient.SetProjectModified(strDestPrjName, true, false);

                _treeViewCore.SortSystembusAxesParent(destinationTreeNode, strDestPrjName, strDestConfigName, hardwareConfigDest);

                if (hwNode.EtherCATConfig.VendorID > 0 ||
                    (HWMClient.GetModuleGroup("MG3").GetModuleAt(hwNode.ID) != null && hwNode.ID.StartsWith("M")))
                {
                  // Notify config about the EtherCAT node being dragged, to update the referring VarNodeCollections
                  hardwareConfigDest.NotifyEtherCatNodeDropped(hwNode.UID);
                  // We may have a change in the logical topology
                  destinationNodeTag?.HardwareNode.CheckValidPortAddresses();
                }
              }

              // When the source slot lies before the target slot, the target index is lowered by
              // one before computing the module number. Example: source index 1 and target index 4
              // give CalcModuleNumber up to index 3.
              nDestInsertMod1 = nSourceInsertMod2 < nDestInsertMod2
                                  ? CalcModuleNumber(destParentTreeNode, 0, nDestInsertMod2 - 1)
                                  : CalcModuleNumber(destParentTreeNode, 0, nDestInsertMod2);

              // Recalc PubSub variable assignments, if any
              if (oldDestParentTreeNode != null && destParentTreeNode != null && oldDestParentTreeNode == destParentTreeNode)
              {
                // Update send variables of source
                if (destParentTreeNode.Parent.Nodes.Count > 0)
                {
                  // The first child of the BusNode's parent serves as the system node, and it must
                  // carry a NodeTag. A move within one BusNode syncs once with both slots;
                  // otherwise the source side gets only its slot and the target side only its own.
                  TreeNode systemNode = destParentTreeNode.Parent.Nodes[0];  // System node
                  if (systemNode.Tag != null && systemNode.Tag is NodeTag)
                    SynchronizePubSubVariables(destParentTreeNode, systemNode, nSourceInsertMod2, nDestInsertMod2, nSourceInsertMod1, nDestInsertMod1);
                }
              }
              else
              {
                // Update send variables of source
                if (oldDestParentTreeNode != null && oldDestParentTreeNode.Parent.Nodes.Count > 0)
                {
                  // Source side of a move between different parents: only the source slot and
                  // module number are passed; the target values are -1.
                  TreeNode systemNode = oldDestParentTreeNode.Parent.Nodes[0];  // System node
                  if (systemNode.Tag != null && systemNode.Tag is NodeTag)
                    SynchronizePubSubVariables(oldDestParentTreeNode, systemNode, nSourceInsertMod2, -1, -1, -1);
                }

                // Update send variables of target
                if (destParentTreeNode != null && destParentTreeNode.Parent.Nodes.Count > 0)
                {
                  // Target side: only the destination index is passed; source values and module
                  // numbers are -1.
                  TreeNode systemNode = destParentTreeNode.Parent.Nodes[0];  // System node
                  if (systemNode.Tag != null && systemNode.Tag is NodeTag)
                    SynchronizePubSubVariables(destParentTreeNode, systemNode, -1, nDestInsertMod2, -1, -1);
                }
              }

              // After an append the whole target subtree is expanded, so the new node is visible.
              if (_treeViewCore.DropTargetPosition == -1)
                destinationTreeNode.ExpandAll();

              // A moved multiple-axis module is expanded to show its axes.
              if(sourceNodeTag.MDIWindowID == "MultipleAxis" && e.Effect == DragDropEffects.Move)
                newTreeNode.ExpandAll();

              // Error markers in the destination configuration are re-evaluated after the change.
              _hwmClient.SetTreeNodeErrorState(strDestPrjName, strDestConfigName);

              // Returns after a handled hardware drop, so the motion control branch never runs for
              // it.
              return;
            }
          }
        }
      }
      else if (destinationTreeNode.Text == _treeViewCore.ResMotionControl)
      {
        // Reached when the target is neither a hardware element nor a controller-host
        // configuration, and its text is the motion control label. The source tree index is used
        // directly as the axis group index.
        TreeNode sourceTreeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
        if (sourceTreeNode != null && sourceTreeNode.Tag != null && sourceTreeNode.Tag is NodeTag)
        {
          string strSourcePrjName, strSourceConfigName, strDestPrjName, strDestConfigName;
          HardwareConfiguration hardwareConfigSource = _treeViewCore.FindConfigNode(sourceTreeNode, out strSourcePrjName, out strSourceConfigName);
          HardwareConfiguration hardwareConfigDest = _treeViewCore.FindConfigNode(destinationTreeNode, out strDestPrjName, out strDestConfigName, false);

          if (e.Effect == DragDropEffects.Copy)
          {
            // A copy needs the index to be within the source's axis groups. The copy gets a
            // default name from the source configuration and is inserted there at the drop
            // position, then shown under the target node.
            if (sourceTreeNode.Index < hardwareConfigSource.AxesGroupData.Count)
            {
              // copy source axis group
              AxisGroupData axisGroupDataSource = hardwareConfigSource.AxesGroupData[sourceTreeNode.Index];
              if (axisGroupDataSource != null)
              {
                AxisGroupData newAxisGroupData = new AxisGroupData(axisGroupDataSource, true)
                {
                  Name = hardwareConfigSource.GenerateDefaultAxisGroupName(null)
                };
                hardwareConfigSource.AxesGroupData.Insert(_treeViewCore.DropTargetPosition, newAxisGroupData);

                _treeViewCore.AddMCNode(destinationTreeNode, newAxisGroupData, false, _treeViewCore.DropTargetPosition, hardwareConfigSource);

                // Listeners are told about the new axis group using the destination project and
                // configuration names.
                _hwmClient.NotifyAxisGroupAdded(strDestPrjName, strDestConfigName, newAxisGroupData);
                _hwmClient.FireAddAxisConfigurationCallback(strDestPrjName, strDestConfigName, null, newAxisGroupData);
              }
            }
          }
          else if (e.Effect == DragDropEffects.Move)
          {
            // move source axis group
            hardwareConfigSource.MoveAxisGroup(sourceTreeNode.Index, _treeViewCore.DropTargetPosition);
            // Change tree
            _treeViewCore.MoveMCNode(destinationTreeNode, sourceTreeNode.Index, _treeViewCore.DropTargetPosition);
          }

          // Both copy and move mark the destination project modified and refresh its error state.
          _hwmClient.SetProjectModified(strDestPrjName, true, false);
          _hwmClient.SetTreeNodeErrorState(strDestPrjName, strDestConfigName);
        }
      }
    }

    /// <summary>
    /// Gets the nearest parent hardware node of a given tree node
    /// </summary>
    private static HardwareNode GetPSRootNode(TreeNode tNode)
    {
      // Walks up the ancestors, starting at the parent, and returns the first HardwareNode found
      // in a NodeTag. tNode itself is never checked, and null is returned when no ancestor has a
      // hardware node.
      bool bFound = false;
      TreeNode tempNode = tNode.Parent;
      HardwareNode previousRootNode = null;
      while (!bFound && tempNode != null)
      {
        NodeTag tag = tempNode.Tag as NodeTag;
        if (tag != null && tag.HardwareNode != null)
        {
          // This prevents taking configuration nodes or portB tree nodes (they have no hardware node) as
          // the wished root node
          previousRootNode = tag.HardwareNode;
          bFound = true;
        }
        else
          tempNode = tempNode.Parent;
      }
      return previousRootNode;
    }

    /// <summary>
    /// Closes all opened MDI windows of axis moved from source parent to other parent
    /// </summary>
    /// <param name="sourceTreeNode">The source tree node moved</param>
    /// <param name="hwSourceNode">The controller node of the source parent</param>
    /// <param name="arrAxisNames">List of axes names of source parent controller to be closed</param>
    private void CloseOpenMDIAxisWindows(TreeNode sourceTreeNode, HardwareNode hwSourceNode, List<string> arrAxisNames)
    {
      // For each axis name, the moved node itself is used when its key is that name; otherwise the
      // name is looked up by key in its subtree. Names with no tree node are skipped.
      foreach (string strAxisName in arrAxisNames)
      {
        TreeNode sourceAxisTreeNode = strAxisName == hwSourceNode.Key
                                    ? sourceTreeNode
                                    : _treeViewCore.FindTreeNodeWithKey(strAxisName, sourceTreeNode.Nodes, true);
        if (sourceAxisTreeNode != null)
        {
          string strOldAxisPath = _treeViewCore.GetTreeNodePath(sourceAxisTreeNode, false);
          _hwmClient.CloseMDIWindow(strOldAxisPath, false, hwSourceNode);
        }
      }
    }

    /// <summary>
    /// Refreshs all opened MDI windows of axis moved from source parent to other parent
    /// </summary>
    /// <param name="sourceTreeNode">The source tree node moved</param>
    /// <param name="hwSourceNode">The controller node of the source parent</param>
    /// <param name="targetTreeNode">The destination tree node</param>
    /// <param name="hwTargetNode">The controller node of the destination parent</param>
    /// <param name="arrAxisNames">List of axes names of source parent controller to be refreshed</param>
    private void RefreshOpenMDIAxisWindows(TreeNode sourceTreeNode, HardwareNode hwSourceNode, TreeNode targetTreeNode, HardwareNode hwTargetNode, List<string> arrAxisNames)
    {
      foreach (string strAxisName in arrAxisNames)
      {
        // The old tree node of each axis is found as in CloseOpenMDIAxisWindows, and the new one
        // by the same rule in the target subtree.
        TreeNode sourceAxisTreeNode = strAxisName == hwSourceNode.Key
                                    ? sourceTreeNode
                                    : _treeViewCore.FindTreeNodeWithKey(strAxisName, sourceTreeNode.Nodes, true);
        if (sourceAxisTreeNode != null)
        {
          string strOldAxisPath;
          string strAxisPath = string.Empty;
          strOldAxisPath = _treeViewCore.GetTreeNodePath(sourceAxisTreeNode, false);
          // strAxisPath keeps the last path segment with its backslash, e.g. "Prj\Cfg\Axis1" gives
          // "\Axis1". With no backslash it stays empty.
          int idx = strOldAxisPath.LastIndexOf('\\');
          if (idx > -1)
          {
            strAxisPath = strOldAxisPath.Substring(idx);
          }

          TreeNode destAxisTreeNode = strAxisName == hwTargetNode.Key
                                    ? targetTreeNode
                                    : _treeViewCore.FindTreeNodeWithKey(strAxisName, targetTreeNode.Nodes, true);
          if (destAxisTreeNode != null)
          {
            // The new path is read from the destination tree node, which already sits under its
            // new parent.
            string strNewAxisPath = _treeViewCore.GetTreeNodePath(destAxisTreeNode, false);

            if (strNewAxisPath.LastIndexOf(strAxisPath, StringComparison.Ordinal) == -1) // Backup paths do not end with axes names!
              strNewAxisPath += strAxisPath;

            // The window title is only adjusted when old and new paths differ, ignoring case.
            bool bHasTitleChanged = String.Compare(strOldAxisPath, strNewAxisPath, StringComparison.OrdinalIgnoreCase) != 0;

            // The open window, if any, is found by exact match of its stored path with the old
            // path.
            var mdiClient = HWMClient.GetMDIClients().FirstOrDefault((m) => Equals(m.MDIPath, strOldAxisPath));
            // A target hardware node with a key becomes the window's node. Otherwise the
            // HardwareNode in the destination axis tree node's NodeTag is used; without such a tag
            // nothing is adjusted.
            if (hwTargetNode.Key != null)
            {
              // Marshal.GetIDispatchForObject gives a COM IDispatch pointer to the managed node,
              // which is the form AdjustMDIWindowTitle takes.
              nint ptrNode = Marshal.GetIDispatchForObject(hwTargetNode);
              if (bHasTitleChanged)
              {
                _hwmClient.AdjustMDIWindowTitle(strOldAxisPath, strNewAxisPath, "Axis", ptrNode);
              }

              if (mdiClient != null)
              {
                mdiClient.AdjustHwNode(hwTargetNode);
              }
            }
            else if (targetTreeNode.Tag != null)
            {
              NodeTag tag = destAxisTreeNode.Tag as NodeTag;
              if (tag != null)
              {
                nint ptrNode = Marshal.GetIDispatchForObject(tag.HardwareNode);
                if (bHasTitleChanged)
                {
                  _hwmClient.AdjustMDIWindowTitle(strOldAxisPath, strNewAxisPath, "Axis", ptrNode);
                }

                if (mdiClient != null)
                {
                  mdiClient.AdjustHwNode(tag.HardwareNode);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Refreshs all opened MDI windows of moved hw node
    /// </summary>
    /// <param name="sourceTreeNode">The source tree node moved</param>
    /// <param name="hwSourceNode">The hardware node moved</param>
    /// <param name="targetTreeNode">The destination tree node</param>
    /// <param name="hwTargetNode">The hardware node of the destination parent</param>
    private void RefreshOpenMDIWindows(TreeNode sourceTreeNode, HardwareNode hwSourceNode, TreeNode targetTreeNode, HardwareNode hwTargetNode)
    {
      // The highlighted node follows the move to the new tree node, and the tree is repainted to
      // show it.
      if ((_nodeHilight != null) && (_nodeHilight.Equals(sourceTreeNode)))
      {
        _nodeHilight = targetTreeNode;
        HardwareManagerTreeView.Invalidate();
      }

      // Both paths are read while the source tree node is still in the tree. The window keyed by
      // the old path is then moved to the new path and the new hardware node.
      string strOldNodePath = _treeViewCore.GetTreeNodePath(sourceTreeNode, false);
      string strNewNodePath = _treeViewCore.GetTreeNodePath(targetTreeNode, false);

      nint ptrSourceNode = Marshal.GetIDispatchForObject(hwSourceNode);
      nint ptrDestNode = Marshal.GetIDispatchForObject(hwTargetNode);
      _hwmClient.AdjustMDIWindowHardwareNode(strOldNodePath, ptrSourceNode, strNewNodePath, ptrDestNode);
    }

    /// <summary>
    /// Adjusts axes names - if new names assigned - due to configuration change
    /// </summary>
    /// <param name="hardwareConfigSource">Source hardware config</param>
    /// <param name="hardwareConfigTarget">Target hardware config</param>
    /// <param name="hwNode">Hardware node being moved</param>
    /// <param name="strPrjNameTarget">Target project name</param>
    /// <param name="strConfigNameTarget">Target config name</param>
    /// <param name="newTreeNode">New hardware node tree being created</param>
    private void AdjustAxesNames(HardwareConfiguration hardwareConfigSource, HardwareConfiguration hardwareConfigTarget, HardwareNode hwNode,
                                 string strPrjNameTarget, string strConfigNameTarget, TreeNode newTreeNode)
    {
      // Only nodes whose hardware type opens an axis window are checked. Each source axis named
      // like the node's key is copied into the target under a generated name; the key and the tree
      // text follow. The same is then done for every child.
      Solnolia.Common.Hardware.XmlHardwareData localXmlData = _hwmClient.GetXMLControllerDataFromID(hwNode.ID);
      if (localXmlData != null && HardwareManagerMDIView.IsAxisWindow(localXmlData.MDIWindowID))
      {
        int nCntAxes = hardwareConfigSource.AxesData.Count;
        for (int i = 0; i < nCntAxes; i++)
        {
          AxisData axisDataSource = hardwareConfigSource.AxesData[i];
          if (hwNode.Key == axisDataSource.Name)
          {
            AxisData axisDataTarget = new AxisData(axisDataSource);
            // The name is always regenerated here. The copy loop in the drop handler renames only
            // when the name is already taken.
            axisDataTarget.Name = hardwareConfigTarget.GenerateDefaultAxisName(axisDataSource.Name, true);
            hwNode.Key = axisDataTarget.Name;
            hardwareConfigTarget.AddAxis(axisDataTarget);

            _hwmClient.NotifyAxisAdded(strPrjNameTarget, strConfigNameTarget);
            _hwmClient.FireAddAxisConfigurationCallback(strPrjNameTarget, strConfigNameTarget, axisDataTarget, null);

            // The search starts at the new tree node and stops at the first node whose bracketed
            // name matches.
            RenameAxisTreeNode(newTreeNode, axisDataSource.Name, axisDataTarget.Name);
          }
        }
      }

      foreach (HardwareNode hwChild in hwNode.ArrChildNodes)
      {
        AdjustAxesNames(hardwareConfigSource, hardwareConfigTarget, hwChild, strPrjNameTarget, strConfigNameTarget, newTreeNode);
      }
    }

    /// <summary>
    /// Updates the subtree name due to a changed axes name
    /// </summary>
    /// <param name="treeNode">Node subtree to be checked for changes</param>
    /// <param name="strOldName">Old subtree name to be chanegd</param>
    /// <param name="strNewName">New subtree name tobe changed</param>
    private void RenameAxisTreeNode(TreeNode treeNode, string strOldName, string strNewName)
    {
      // Only the text between the last "(" and the last ")" is compared. On a match, that text
      // becomes the new name, any text after ")" is dropped, and the children are not visited.
      // Example: "Module (Axis1)" with Axis1 renamed to Axis2 becomes "Module (Axis2)".
      string strNodeTreeName = treeNode.Text;
      int nPosStart = strNodeTreeName.LastIndexOf("(", StringComparison.Ordinal);
      int nPosEnd = strNodeTreeName.LastIndexOf(")", StringComparison.Ordinal);
      if (nPosStart > -1 && nPosEnd > -1)
      {
        if (strNodeTreeName.Substring(nPosStart + 1, nPosEnd - nPosStart - 1) == strOldName)
        {
          strNodeTreeName = strNodeTreeName.Substring(0, nPosStart + 1) + strNewName + ")";
          treeNode.Text = strNodeTreeName;
          return;
        }
      }

      // When this node does not match, each child subtree is searched in turn, and every match
      // found there is renamed.
      foreach (TreeNode treeNodeChild in treeNode.Nodes)
      {
        RenameAxisTreeNode(treeNodeChild, strOldName, strNewName);
      }
    }

    /// <summary>
    /// Deletes all axes found
    /// </summary>
    /// <param name="hardwareConfig">The hardware config which holds the axes</param>
    /// <param name="arrAxesNames">The list of axes names to be deleted</param>
    /// <param name="strPrjName">The project name</param>
    /// <param name="strConfigName">The config name</param>
    private void DeleteAxes(HardwareConfiguration hardwareConfig, List<string> arrAxesNames, string strPrjName, string strConfigName)
    {
      // The loop counts down from the end, so lower indices stay valid if deleting an axis
      // shortens AxesData.
      for (int i = hardwareConfig.AxesData.Count - 1; i >= 0; i--)
      {
        AxisData axisData = hardwareConfig.AxesData[i];
        if (arrAxesNames.Contains(axisData.Name))
        {
          // The system root tree node is found by its text "<project> <system label>", and the
          // configuration node under it by the configuration name. An axis is deleted only when
          // both nodes are found.
          string strSystemRootNodePath = strPrjName + " " + _treeViewCore.ResSystem;
          TreeNode systemRootTreeNode = _hwmClient.FindTreeNode(strSystemRootNodePath,
            HardwareManagerTreeView.Nodes, false, false, false);
          if (systemRootTreeNode != null)
          {
            TreeNode systemConfigTreeNode = _hwmClient.FindTreeNode(hardwareConfig.Name, systemRootTreeNode.Nodes, false, false, false);
            if (systemConfigTreeNode != null)
            {
              string strAxisPath = string.Empty;
              TreeNode axisTreeNode = _treeViewCore.FindTreeNodeWithKey(axisData.Name,
                systemConfigTreeNode.Nodes, true);
              if (axisTreeNode != null)
              {
                // The axis tree path is read before deletion, so the notification can still name
                // the window to close. It stays empty when no tree node carries the axis name.
                strAxisPath = _treeViewCore.GetTreeNodePath(axisTreeNode, false);
              }

              hardwareConfig.DeleteAxis(axisData.Name);

              _hwmClient.NotifyAxisDeleted(strPrjName, strConfigName, axisData.Name, strAxisPath, true);
              _hwmClient.FireDeleteAxisConfigurationCallback(strPrjName, strConfigName, axisData.Name, null);
            }
          }
        }
      }
    }

    /// <summary>
    /// Empty handler: it leaves e.Effect as it is.
    /// </summary>
    private void HardwareManagerTreeViewDragEnter(object sender, DragEventArgs e)
    {
    }

    #endregion
  }
}
