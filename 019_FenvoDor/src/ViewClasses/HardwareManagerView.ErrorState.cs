/*
 * Keeps the hardware manager form's tree view in step with the hardware model that _hwmClient
 * holds and that _treeViewCore draws. CheckConfigurations adds tree branches for the listed
 * configurations and deletes every model configuration that is not listed, together with its node.
 * SetTreeNodeErrorState then walks one configuration's branch and sets icons and tooltips for
 * devices, controllers, axes and axis groups from their error text and verified state, and it
 * calls GetAxisGroupDetails to describe verified groups. FillCData copies controller connection
 * settings, gated by what the destination controller can do. The remaining methods pass window
 * messages, keys and menu commands on to _hwmClient or to the tree control. Project nodes are
 * always found by the text "<project name> <ResSystem>".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections;



using Solnolia.Common;
using Solnolia.Common.Hardware;
using HardwareConfigurationUtilities = Solnolia.Common.Hardware.HardwareConfigurationUtilities;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using Solnolia.Common.Resources;


using Solnolia.Motion;
using Solnolia.Motion.Data;
using Solnolia.Motion.Data.Kinematic;
using KinematicType = Solnolia.Motion.Data.Kinematic.KinematicType;
using Solnolia.Motion.Interfaces;
using Solnolia.Motion.Resources;




namespace FenvoDor.ViewClasses
{
  public partial class HardwareManagerView : Form, IProgressHandler
  {
    #region CheckConfigurations
    /// <summary>
    /// Brings the project's model and tree in line with arrConfigurations. A listed name that the
    /// model lacks is added to the model and gets a new branch. A listed name that is in the model
    /// but has no tree node gets a branch built from its data. Every model configuration that is
    /// not listed is deleted along with its node. The method returns at once when _hwmClient has no
    /// hardware tree for the project.
    /// </summary>
    public void CheckConfigurations(string strPrjName, string[] arrConfigurations)
    {
      HardwareTree hwTree = _hwmClient.GetHardwareTree(strPrjName);

      if (hwTree == null)
      {
        return;
      }

      foreach (string strConfig in arrConfigurations)
      {
        HardwareConfiguration hwConfig = hwTree.FindConfiguration(strConfig);
        // The name is unknown to the model, so the tree branch is built first, then the
        // configuration is added to the model and looked up again so its data can fill the branch.
        if (hwConfig == null)
        {
          string strTree = string.Format("{0} {1}", strPrjName, _treeViewCore.ResSystem);
          // When the project root node is not in the tree, nothing is built and the configuration
          // is not added to the model either.
          TreeNode nodePrj = _hwmClient.FindTreeNode(strTree, HardwareManagerTreeView.Nodes, false, false, false);
          if (nodePrj != null)
          {
            TreeNode nodeConfig = _treeViewCore.AddConfigNode(strConfig, nodePrj);
            TreeNode nodeHardware = _treeViewCore.AddHardwareNode(nodeConfig);
            TreeNode nodeMotion = null;
            // hwConfig is always null in this branch, so this test never passes and no motion
            // control node is created here; it is created once the model entry exists below.
            if ((hwConfig != null) && (hwConfig.CData != null))
            {
              if (hwConfig.CData.ControllerType.Motion.MC.IsSupported == true)
              {
                nodeMotion = _treeViewCore.AddMotionControlNode(strPrjName, strConfig, nodeConfig);
              }
            }

            TreeNode nodeNetwork = _treeViewCore.AddNetworkNode(strPrjName, strConfig, nodeHardware);

            // The model entry is created only after the config, hardware and network nodes exist,
            // and FindConfiguration runs again to get the new object.
            hwTree.AddConfiguration(strConfig);

            hwConfig = hwTree.FindConfiguration(strConfig);
            if (hwConfig != null)
            {
              if ((nodeMotion == null) && (hwConfig.CData != null) &&
                  (hwConfig.CData.ControllerType.Motion.MC.IsSupported == true))
              {
                nodeMotion = _treeViewCore.AddMotionControlNode(strPrjName, strConfig, nodeConfig);
              }

              // Motion control entries go under nodeMotion, which stays null when the controller
              // has no motion support. This branch adds no hardware elements under the network
              // node, unlike the branch for configurations that are already known.
              if (hwConfig.ArrMotionControlNodes.Count > 0)
              {
                _treeViewCore.AddHardwareTreeElement(nodeMotion, hwConfig.ArrMotionControlNodes, null, hwConfig, false, false);
              }

              // Both branches end with the same steps in the same order: move and sort the motion
              // node, set error icons and tooltips through _hwmClient, then create connectivity
              // nodes under the network node.
              _treeViewCore.MoveMotionControlNode(nodeNetwork, nodeMotion);
              _treeViewCore.SortMotionControlNodes(nodeMotion, hwConfig);

              _hwmClient.SetTreeNodeErrorState(strPrjName, strConfig);

              _treeViewCore.CreateConnectivityNodes(nodeNetwork, hwConfig);
            }
          }
        }
        else
        {
          string strTree = string.Format("{0} {1}", strPrjName, _treeViewCore.ResSystem);
          TreeNode nodePrj = _hwmClient.FindTreeNode(strTree, HardwareManagerTreeView.Nodes, false, false, false);
          if (nodePrj != null)
          {
            // A configuration already in the model gets a branch only when the project node has no
            // child with its name. An existing branch is left untouched.
            TreeNode nodeCheck = _hwmClient.FindTreeNode(hwConfig.Name, nodePrj.Nodes, false, false, false);
            if (nodeCheck == null)
            {
              TreeNode nodeConfig = _treeViewCore.AddConfigNode(strConfig, nodePrj);
              TreeNode nodeHardware = _treeViewCore.AddHardwareNode(nodeConfig);
              TreeNode nodeMotion = null;
              if (hwConfig.CData != null)
              {
                if (hwConfig.CData.ControllerType.Motion.MC.IsSupported == true)
                {
                  nodeMotion = _treeViewCore.AddMotionControlNode(strPrjName, strConfig, nodeConfig);
                }
              }

              TreeNode nodeNetwork = _treeViewCore.AddNetworkNode(strPrjName, strConfig, nodeHardware);

              _treeViewCore.AddHardwareTreeElement(nodeNetwork, hwConfig.ArrHardwareNodes, null, hwConfig, true, false);

              // Motion control and trash bin nodes are added before the motion control list is
              // attached under nodeMotion.
              _treeViewCore.AddMCAndTrashBinNodes(hwConfig, hwTree, nodeMotion, nodeConfig);

              if (hwConfig.ArrMotionControlNodes.Count > 0)
              {
                _treeViewCore.AddHardwareTreeElement(nodeMotion, hwConfig.ArrMotionControlNodes, null, hwConfig, false, false);
              }

              _treeViewCore.MoveMotionControlNode(nodeNetwork, nodeMotion);
              _treeViewCore.SortMotionControlNodes(nodeMotion, hwConfig);

              _hwmClient.SetTreeNodeErrorState(strPrjName, strConfig);

              _treeViewCore.CreateConnectivityNodes(nodeNetwork, hwConfig);
            }
          }
        }
      }

      // ToList takes a snapshot before any deletion, so deleting does not change the sequence
      // being looped over. Names match by exact, case-sensitive equality. Example: a model with A,
      // B and C and arrConfigurations {A, C} deletes only B, and an empty array deletes every
      // configuration.
      List<HardwareConfiguration> rgHardwareConfigurationToDelete = hwTree.ArrConfigurations.Where(hardwareConfiguration => arrConfigurations.Contains(hardwareConfiguration.Name) == false).ToList();

      foreach (HardwareConfiguration hardwareConfiguration in rgHardwareConfigurationToDelete)
      {
        // The model entry is removed even when the project root or the configuration node cannot
        // be found in the tree.
        hwTree.DeleteConfiguration(hardwareConfiguration.Name);

        string strTree = string.Format("{0} {1}", strPrjName, _treeViewCore.ResSystem);
        TreeNode rootNode = _hwmClient.FindTreeNode(strTree, HardwareManagerTreeView.Nodes, false, false, false);
        if (rootNode != null)
        {
          TreeNode deleteNode = _hwmClient.FindTreeNode(hardwareConfiguration.Name, rootNode.Nodes, false, false, false);
          if (deleteNode != null)
          {
            rootNode.Nodes.Remove(deleteNode);
          }
        }
      }
    }
    #endregion

    #region WndProc
    /// <summary>
    /// Handles three messages for this form's own window only and always passes each message on to
    /// the base handler. WM_PAINT invalidates the form and all child controls, WM_CONTEXTMENU goes to the
    /// context menu handler, and WM_PARENTNOTIFY closes the popup menu when WParam is WM_LBUTTONDOWN or
    /// WM_RBUTTONDOWN.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      // Checking IsHandleCreated first means Handle is never read before the window exists.
      // Reading Control.Handle on a control that has no handle would create one.
      if (IsHandleCreated == true)
      {
        if (m.HWnd.Equals(Handle) == true)
        {
          switch (m.Msg)
          {
            case WM_PAINT:
              Invalidate(true);
              break;

            case WM_CONTEXTMENU:
              HandleContextMenu(m);
              break;

            case WM_PARENTNOTIFY:
              if ((m.WParam.ToInt64() == WM_LBUTTONDOWN) || (m.WParam.ToInt64() == WM_RBUTTONDOWN))
              {
                _hwmClient.CloseMFCPopupMenu(true);
              }
              break;

            default:
              break;
          }
        }
      }

      base.WndProc(ref m);
    }
    #endregion

    #region FillControllerData
    /// <summary>
    /// Copies version, Autorun and product fields from sourceCData to destCData every time. Each
    /// optional flag or connection group is copied only when destCData reports the matching
    /// capability, so settings the destination cannot use keep their current values. At the end the
    /// method makes sure at least one connection is switched on.
    /// </summary>
    public void FillCData(ControllerData sourceCData, ControllerData destCData)
    {
      destCData.Version = sourceCData.Version;
      // The Can flags are read from destCData, not from the source, so the target's capabilities
      // decide what is copied.
      if (destCData.CanAutoflash == true)
      {
        destCData.Autoflash = sourceCData.Autoflash;
      }

      destCData.Autorun = sourceCData.Autorun;

      if (destCData.CanOldProtocol == true)
      {
        destCData.OldProtocol = sourceCData.OldProtocol;
      }

      if (destCData.CanTCP == true)
      {
        destCData.TryTCP = sourceCData.TryTCP;
      }

      destCData.ProductID = sourceCData.ProductID;
      destCData.ProductName = sourceCData.ProductName;

      if (destCData.CanEthernet == true)
      {
        // The enable flag is copied as one group with its address, port and timeout settings.
        destCData.Ethernet = sourceCData.Ethernet;
        destCData.EthernetIPAddress = sourceCData.EthernetIPAddress;
        destCData.EthernetPortnumber = sourceCData.EthernetPortnumber;
        destCData.EthernetPortnumberPCOM = sourceCData.EthernetPortnumberPCOM;
        destCData.EthernetTimeout = sourceCData.EthernetTimeout;
      }

      if (destCData.CanJetway == true)
      {
        destCData.Jetway = sourceCData.Jetway;
        destCData.JetwayBaudrate = sourceCData.JetwayBaudrate;
        destCData.JetwayNumber = sourceCData.JetwayNumber;
        destCData.JetwayPortnumber = sourceCData.JetwayPortnumber;
        destCData.JetwayTimeout = sourceCData.JetwayTimeout;
      }

      if (destCData.CanPCPPLC == true)
      {
        destCData.PCPPLC = sourceCData.PCPPLC;
        destCData.PCPPLCBaudrate = sourceCData.PCPPLCBaudrate;
        destCData.PCPPLCNumber = sourceCData.PCPPLCNumber;
        destCData.PCPPLCPortnumber = sourceCData.PCPPLCPortnumber;
        destCData.PCPPLCTimeout = sourceCData.PCPPLCTimeout;
      }

      if (destCData.CanSerial == true)
      {
        destCData.Serial = sourceCData.Serial;
        destCData.SerialBaudrate = sourceCData.SerialBaudrate;
        destCData.SerialBaudrateUD = sourceCData.SerialBaudrateUD;
        destCData.SerialCOMPort = sourceCData.SerialCOMPort;
        destCData.SerialPortnumber = sourceCData.SerialPortnumber;
        destCData.SerialTimeout = sourceCData.SerialTimeout;
      }

      if (destCData.CanCAN == true)
      {
        destCData.CAN = sourceCData.CAN;
        destCData.CANNodeId = sourceCData.CANNodeId;
        destCData.CANHardwareId = sourceCData.CANHardwareId;
        destCData.CANBaudrate = sourceCData.CANBaudrate;
        destCData.CANTimeout = sourceCData.CANTimeout;
        destCData.CANIOPort = sourceCData.CANIOPort;
        destCData.CANInterrupt = sourceCData.CANInterrupt;
      }

      // If none of Ethernet, CAN, Jetway, PCPPLC or Serial ended up on, one connection is switched on
      // so the controller always has one. The order tried is Ethernet, then CAN, then Serial, and
      // Serial is the fallback when no capability is set.
      if ((destCData.Ethernet == false) &&
          (destCData.CAN == false) &&
          (destCData.Jetway == false) &&
          (destCData.PCPPLC == false) &&
          (destCData.Serial == false))
      {
        // Example: the source has only Serial on, and the destination has CanSerial false,
        // CanEthernet true and all connection flags off. Serial is not copied, so Ethernet is
        // switched on here. Jetway and PCPPLC are never chosen by this fallback.
        if (destCData.CanEthernet == true)
        {
          destCData.Ethernet = true;
        }
        else if (destCData.CanCAN == true)
        {
          destCData.CAN = true;
        }
        else if (destCData.CanSerial == true)
        {
          destCData.Serial = true;
        }
        else
        {
          destCData.Serial = true;
        }
      }
    }
    #endregion

    /// <summary>
    /// Yields every node in depth-first pre-order: each node, then all of its descendants, before
    /// its next sibling. Example: A with children A1 and A2, followed by sibling B, yields A, A1,
    /// A2, B.
    /// </summary>
    IEnumerable<TreeNode> CollectTreeNodes(TreeNodeCollection nodes)
    {
      // Use Linq-like iterator to collect all nodes.
      foreach (TreeNode node in nodes)
      {
        yield return node;

        // A node's children are enumerated only after the caller has handled that node, so a
        // caller that clears node.Nodes in between simply finds no children to visit.
        foreach (TreeNode childNode in
            CollectTreeNodes(node.Nodes))
        {
          yield return childNode;
        }
      }
    }

    #region SetTreeNodeErrorState
    /// <summary>
    /// Refreshes icons and tooltips in one configuration's branch in four passes: hardware nodes
    /// reached through CollectTreeNodes, controller nodes under the Network node, axis nodes from
    /// AxesData, and axis group nodes from AxesGroupData.
    /// </summary>
    public void SetTreeNodeErrorState(HardwareConfiguration hwConfig, string strErrorMessage)
    {
      // Paired with ResumeLayout(true) at the end, so the tree is laid out once after all the icon
      // and text changes.
      HardwareManagerTreeView.SuspendLayout();

      string strPrjName = hwConfig.ProjectName;
      string strConfigName = hwConfig.Name;

      if (hwConfig != null)
      {
        string strTree = string.Format("{0} {1}", strPrjName, _treeViewCore.ResSystem);
        TreeNode nodePrj = _hwmClient.FindTreeNode(strTree, HardwareManagerTreeView.Nodes, false, false, false);
        if (nodePrj != null)
        {
          // The techno and geo offsets are read once and used later to turn axis group object
          // numbers into the per-type IDs shown in tooltips. An offset of -1 means no ID is shown.
          _hwmClient.GetAxisGroupOffsets(strPrjName, strConfigName, out int iTechnoOffset, out int iTechnoHostOffset, out int iGeoOffset, out int iGeoHostOffset);

          TreeNode nodeConfig = _hwmClient.FindTreeNode(strConfigName, nodePrj.Nodes, false, false, false);
          if (nodeConfig != null)
          {
            foreach (TreeNode node in CollectTreeNodes(nodeConfig.Nodes))
            {

              if (node.Tag != null)
              {
                NodeTag nodeTag = node.Tag as NodeTag;

                // Only nodes whose Tag is a NodeTag with a HardwareNode are updated. All other
                // nodes are skipped.
                if (nodeTag != null && nodeTag.HardwareNode != null)
                {
                  // A node without error text gets its normal look back. A node with error text
                  // gets the ModuleError icon and shows the text as its tooltip.
                  if (string.IsNullOrEmpty(nodeTag.HardwareNode.ErrorText) == true)
                  {
                    // A generic device or module with a vendor logo gets a dynamic icon keyed by
                    // vendor ID plus product code or module ident. The last argument is false only
                    // for VendorID 179.
                    if (nodeTag.HardwareNode.EtherCATConfig.IsGenericDevice &&
                      string.IsNullOrEmpty(nodeTag.HardwareNode.EtherCATConfig.VendorLogo) == false)
                    {
                      string strKey = "Icon_ " + nodeTag.HardwareNode.EtherCATConfig.VendorID.ToString() + "_" + nodeTag.HardwareNode.EtherCATConfig.ProductCode.ToString();
                      _treeViewCore.AddDynamicTreeIcon(node, strKey, nodeTag.HardwareNode.EtherCATConfig.VendorLogo, nodeTag.HardwareNode.EtherCATConfig.VendorID != 179u);
                    }
                    else
                    {
                      if (nodeTag.HardwareNode.EtherCATConfig.IsGenericModule &&
                          string.IsNullOrEmpty(nodeTag.HardwareNode.EtherCATConfig.VendorLogo) == false)
                      {
                        string strKey = "Icon_ " + nodeTag.HardwareNode.EtherCATConfig.VendorID.ToString() + "_" + nodeTag.HardwareNode.EtherCATConfig.ModuleIdent.ToString();
                        _treeViewCore.AddDynamicTreeIcon(node, strKey, nodeTag.HardwareNode.EtherCATConfig.VendorLogo, nodeTag.HardwareNode.EtherCATConfig.VendorID != 179u);
                      }
                      else
                      {
                        // Other nodes go back from ModuleError to Module only when both image
                        // indexes still show the error icon, so an icon set elsewhere is kept.
                        int iAxisErrorIndex = _treeViewCore.GetTreeIconIndex("ModuleError");
                        if ((node.ImageIndex == iAxisErrorIndex) && (node.SelectedImageIndex == iAxisErrorIndex))
                        {
                          node.ImageIndex = _treeViewCore.GetTreeIconIndex("Module");
                          node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("Module");
                        }
                      }
                    }

                    //remove old child nodes
                    if (nodeTag.HardwareNode.EtherCATConfig.IsGenericDevice)
                    {
                      // A generic device whose model has no child nodes loses its tree children.
                      // An MDI window is closed for each child's path first, so no window stays
                      // open for a node that is gone.
                      if ((nodeTag.HardwareNode.ArrChildNodes.Count == 0) && (node.Nodes.Count > 0))
                      {
                        foreach (TreeNode childNode in node.Nodes)
                        {
                          string strTreePath = _treeViewCore.GetTreeNodePath(childNode, false);
                          _hwmClient.CloseMDIWindow(strTreePath, false, null);
                        }

                        node.Nodes.Clear();
                      }

                      // The node text is rebuilt from the hardware node's name plus the text from
                      // the last '(' onward. Example: "Old (3)" with name "New" becomes "New (3)".
                      // Text without a '(' is left as it is.
                      int iIndex = node.Text.LastIndexOf('(');
                      if (iIndex > -1)
                      {
                        string strCurrentTreePath = _treeViewCore.GetTreeNodePath(node, false);

                        node.Text = nodeTag.HardwareNode.Name + " " + node.Text.Substring(iIndex);

                        string strNewTreePath = _treeViewCore.GetTreeNodePath(node, false);
                        // When renaming changes the tree path, the open MDI window is retitled
                        // from the old path to the new one, and the hardware node is passed as an
                        // IDispatch pointer obtained through COM interop.
                        if (string.Compare(strCurrentTreePath, strNewTreePath) != 0)
                        {
                          IntPtr pItem = Marshal.GetIDispatchForObject(nodeTag.HardwareNode as object);
                          _hwmClient.AdjustMDIWindowTitle(strCurrentTreePath, strNewTreePath, "GenericEtherCATSlave", pItem);
                        }
                      }
                    }

                    // On the error-free path the tooltip is cleared. Generic devices then show
                    // their product code in hexadecimal, so 4660 appears as #x1234.
                    node.ToolTipText = string.Empty;
                    if (nodeTag.HardwareNode.EtherCATConfig.IsGenericDevice)
                    {
                      node.ToolTipText = "Product code: " + string.Format(string.Format("#x{0:X}", nodeTag.HardwareNode.EtherCATConfig.ProductCode));
                    }
                  }
                  else
                  {
                    node.ImageIndex = _treeViewCore.GetTreeIconIndex("ModuleError");
                    node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("ModuleError");
                    node.ToolTipText = nodeTag.HardwareNode.ErrorText;
                    if (nodeTag.HardwareNode.EtherCATConfig.IsGenericDevice)
                    {
                      // For a generic device with an error, the product code line comes before the
                      // error text.
                      node.ToolTipText = "Product code: " + string.Format(string.Format("#x{0:X}", nodeTag.HardwareNode.EtherCATConfig.ProductCode)) + "\n" + node.ToolTipText;
                    }
                  }
                }
              }
            }

            // Controller and Axis
            foreach (TreeNode networkNode in _hwmClient.FindTreeNode("Network", nodeConfig.Nodes, true, false, false).Nodes.OfType<TreeNode>())
            {
              // Each direct child of the Network node is handled in its own try block, so an
              // exception for one controller is written to debug output and the loop moves on to
              // the next.
              try
              {
                NodeTag networkNodeTag = networkNode.Tag as NodeTag;
                if (networkNodeTag == null || networkNodeTag.HardwareNode == null)
                {
                  continue;
                }

                // Controller data comes from the node's own hardware node and falls back to the
                // configuration's CData when that is null.
                ControllerData cData = networkNodeTag.HardwareNode.CData;

                if (cData == null)
                {
                  cData = hwConfig.CData;
                }

                if (cData != null)
                {
                  // Two flags pick one of four icons: whether NavNode has error text, and
                  // VirtualSetup. Example: VirtualSetup true with error text gives
                  // ControllerVirtualSetupError.
                  bool bControllerError = !string.IsNullOrEmpty(cData.NavNode?.ErrorText);
                  string strControllerNodeIconKey = bControllerError
                    ? "ControllerError"
                    : "Controller";

                  if (networkNodeTag.HardwareNode.VirtualSetup == true)
                  {
                    strControllerNodeIconKey = bControllerError
                      ? "ControllerVirtualSetupError"
                      : "ControllerVirtualSetup";
                  }

                  // The tooltip is set on every pass, so a controller whose error has cleared
                  // shows no tooltip.
                  networkNode.ToolTipText = (bControllerError && cData.NavNode != null)
                    ? cData.NavNode.ErrorText
                    : string.Empty;

                  networkNode.ImageIndex = _treeViewCore.GetTreeIconIndex(strControllerNodeIconKey);
                  networkNode.SelectedImageIndex = _treeViewCore.GetTreeIconIndex(strControllerNodeIconKey);
                }
              }
              catch (Exception ex)
              {
                string strDebug = string.Concat("HardwareManagerView::SetTreeNodeErrorState() - CAT: Exception: ", ex.Message);
                System.Diagnostics.Debug.WriteLine(strDebug);
              }
            }

            // Axis nodes are found by name anywhere under the configuration node. A verified axis
            // gets the plain or simulation icon only when its tooltip is still empty after the
            // hardware pass. Otherwise it gets the matching error icon.
            foreach (AxisData axisData in hwConfig.AxesData)
            {
              TreeNode node = _treeViewCore.FindTreeNodeWithKey(axisData.Name, nodeConfig.Nodes, true);
              if (node != null)
              {
                if ((axisData.Verified == true) && (string.IsNullOrEmpty(node.ToolTipText) == true))
                {
                  node.ToolTipText = string.Empty;
                  if (axisData.Simulation == true)
                  {
                    node.ImageIndex = _treeViewCore.GetTreeIconIndex("AxisSimulation");
                    node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("AxisSimulation");
                  }
                  else
                  {
                    node.ImageIndex = _treeViewCore.GetTreeIconIndex("Axis");
                    node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("Axis");
                  }
                }
                else
                {
                  if ((axisData.NavNode != null) && (string.IsNullOrEmpty(axisData.NavNode.ErrorText) == false))
                  {
                    // The NavNode error goes before the existing tooltip unless the tooltip
                    // already equals it, ignoring case, in which case the error replaces it.
                    // Example: tooltip "X" and error "E" give "E\nX", while tooltip "e" and error
                    // "E" give "E".
                    if (string.Compare(node.ToolTipText, axisData.NavNode.ErrorText, StringComparison.OrdinalIgnoreCase) != 0)//0 ok
                      node.ToolTipText = axisData.NavNode.ErrorText + "\n" + node.ToolTipText;
                    else node.ToolTipText = axisData.NavNode.ErrorText;
                  }

                  if (axisData.Simulation == true)
                  {
                    node.ImageIndex = _treeViewCore.GetTreeIconIndex("AxisSimulationError");
                    node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("AxisSimulationError");
                  }
                  else
                  {
                    node.ImageIndex = _treeViewCore.GetTreeIconIndex("AxisError");
                    node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("AxisError");
                  }
                }

                // The final tooltip is the name, then " AxisID n" for motion control axes with a
                // positive object number, then the comment on a new line, then a line break and
                // the tooltip built above. Example: a motion control axis "X1" with object number
                // 3, comment "Left" and no error gives "X1 AxisID 3\nLeft".
                string strFinalMessage = axisData.Name;
                if ((axisData.MotionControl == true) && (axisData.ObjectNumber > 0))
                {
                  strFinalMessage += " AxisID " + axisData.ObjectNumber.ToString();
                }

                if (string.IsNullOrEmpty(axisData.Comment) == false)
                {
                  strFinalMessage += "\n" + axisData.Comment;
                }

                if (string.IsNullOrEmpty(node.ToolTipText) == false)
                {
                  strFinalMessage += "\n";
                }

                node.ToolTipText = strFinalMessage + node.ToolTipText;
              }
            }

            // Axis groups follow the same icon and tooltip rules as axes. In addition they get a
            // per-type ID, and verified groups get a member list.
            foreach (AxisGroupData axisGroupData in hwConfig.AxesGroupData)
            {
              TreeNode node = _treeViewCore.FindTreeNodeWithKey(axisGroupData.Name, nodeConfig.Nodes, true);
              if (node != null)
              {
                if ((axisGroupData.Verified == true) && (string.IsNullOrEmpty(node.ToolTipText) == true))
                {
                  node.ToolTipText = string.Empty;
                  node.ImageIndex = _treeViewCore.GetTreeIconIndex("AxisGroup");
                  node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("AxisGroup");
                }
                else
                {
                  if ((axisGroupData.NavNode != null) && (string.IsNullOrEmpty(axisGroupData.NavNode.ErrorText) == false))
                  {
                    if (string.Compare(node.ToolTipText, axisGroupData.NavNode.ErrorText, StringComparison.OrdinalIgnoreCase) != 0)//0 ok
                      node.ToolTipText = axisGroupData.NavNode.ErrorText + "\n" + node.ToolTipText;
                    else node.ToolTipText = axisGroupData.NavNode.ErrorText;
                  }

                  node.ImageIndex = _treeViewCore.GetTreeIconIndex("AxisGroupError");
                  node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("AxisGroupError");
                }

                string strFinalMessage = axisGroupData.Name;

                // The object number is made relative to the group type's offset, counting from 1.
                // Example: ObjectNumber 12 with iGeoOffset 10 gives GeoID 3. Other group types, or
                // an offset of -1, add no ID.
                int iAxisGroupID = Convert.ToInt32(axisGroupData.ObjectNumber);

                switch (axisGroupData.AxisGroupType)
                {
                  case "MC-Geo":
                    if (iGeoOffset != -1)
                    {
                      iAxisGroupID = iAxisGroupID - iGeoOffset + 1;
                      strFinalMessage += " GeoID " + iAxisGroupID.ToString();
                    }
                    break;

                  case "MC-Tec":
                    if (iTechnoOffset != -1)
                    {
                      iAxisGroupID = iAxisGroupID - iTechnoOffset + 1;
                      strFinalMessage += " TechnoID " + iAxisGroupID.ToString();
                    }
                    break;
                }

                if (string.IsNullOrEmpty(axisGroupData.Comment) == false)
                {
                  strFinalMessage += "\n" + axisGroupData.Comment;
                }

                if (string.IsNullOrEmpty(node.ToolTipText) == false)
                {
                  strFinalMessage += "\n";
                }

                // For a verified group, the header plus the member list from GetAxisGroupDetails
                // replaces the tooltip. An unverified group keeps the error text after its header.
                if (axisGroupData.Verified == true)
                {
                  string strAxisGroupDetails = GetAxisGroupDetails(axisGroupData);
                  node.ToolTipText = strFinalMessage + "\n" + strAxisGroupDetails;
                }
                else
                {
                  node.ToolTipText = strFinalMessage + node.ToolTipText;
                }

                if (axisGroupData.Verified == false)
                {
                  #region close tabpage when axisgroup is not supported
                  // For an unverified group whose kinematics the controller's MCX version does not
                  // support, the MDI window for the group's NavNode is closed. An unknown
                  // kinematic ID leaves the window open.
                  IKinematicType rgKinematicType = Solnolia.Motion.Data.Kinematic.KinematicType.GetByID(axisGroupData.Kinematics);
                  if (rgKinematicType != null)
                  {
                    Version version = Solnolia.Common.Hardware.HardwareConfigurationUtilities.GetMcxVersion(hwConfig);
                    if (rgKinematicType.IsSupported(version) == false)
                    {
                      CloseMDIWindow(axisGroupData.NavNode);
                    }
                  }
                  #endregion
                }
              }
            }
          }
        }
      }

      HardwareManagerTreeView.ResumeLayout(true);
    }
    #endregion

    #region GetAxisGroupDetails
    /// <summary>
    /// Builds a multi-line member description of an axis group for its tooltip. Techno groups list
    /// each member with its coupling type, ordered by coupling. Geo groups get a header line for
    /// the detected kinematics and then each member with its role, ordered by coordinate. On an
    /// exception, the message goes to debug output and the text built so far is returned. Other
    /// group types, and geo groups matching no known kinematics, give an empty string.
    /// </summary>
    string GetAxisGroupDetails(IAxisGroup axisGroupData)
    {
      StringBuilder sb = new StringBuilder();

      try
      {
        switch (axisGroupData.AxisGroupType)
        {
          case "MC-Tec":
            foreach (IAxisGroupMemberInfo member in
              axisGroupData.Members.OrderBy(m => m.Coupling).ToList())
            {
              sb.AppendLine(string.Format("{0} - {1}", member.Name, MotionUtilities.ToString((MotionUtilities.TechnoCouplingType)member.Coupling)));
            }
            break;

          case "MC-Geo":
            {
              List<IAxisGroupMemberInfo> arrSortedMemberData = axisGroupData.Members.OrderBy(m => m.Coordinate).ToList();

              // The kinematic checks run in a fixed order, Cartesian, Scara, Delta2D, Delta3D and
              // Serial6Ax, and the first match decides the header and the role lookup.
              if (HardwareConfigurationUtilities.IsCartesian(axisGroupData) == true)
              {
                // Cartesian groups use one header string for fewer than three members and another
                // for three or more.
                sb.AppendLine(MotionResources.Strings.GetString((axisGroupData.Members.Count() < 3) ? 80901 : 80900));

                foreach (IAxisGroupMemberInfo member in arrSortedMemberData)
                {
                  string strRole = McxEnumToString.ToString(KinematicType.GetMemberRole(GeoType.Cartesian, member.Coordinate));
                  sb.AppendLine(string.Format("{0} - {1}", member.Name, strRole));
                }
              }
              else
              {
                if (HardwareConfigurationUtilities.IsScara(axisGroupData) == true)
                {
                  sb.AppendLine(MotionResources.Strings.GetString(80920));

                  foreach (IAxisGroupMemberInfo member in arrSortedMemberData)
                  {
                    string strRole = McxEnumToString.ToString(KinematicType.GetMemberRole(GeoType.Scara, member.Coordinate));
                    sb.AppendLine(string.Format("{0} - {1}", member.Name, strRole));
                  }
                }
                else
                {
                  if (HardwareConfigurationUtilities.IsDelta2D(axisGroupData) == true)
                  {
                    sb.AppendLine(MotionResources.Strings.GetString(80902));

                    foreach (IAxisGroupMemberInfo member in arrSortedMemberData)
                    {
                      string strRole = McxEnumToString.ToString(KinematicType.GetMemberRole(GeoType.Delta2D, member.Coordinate));
                      sb.AppendLine(string.Format("{0} - {1}", member.Name, strRole));
                    }
                  }
                  else
                  {
                    if (HardwareConfigurationUtilities.IsDelta3D(axisGroupData) == true)
                    {
                      sb.AppendLine(MotionResources.Strings.GetString(80903));

                      foreach (IAxisGroupMemberInfo member in arrSortedMemberData)
                      {
                        string strRole = McxEnumToString.ToString(KinematicType.GetMemberRole(GeoType.Delta3D, member.Coordinate));
                        sb.AppendLine(string.Format("{0} - {1}", member.Name, strRole));
                      }
                    }
                    else
                    {
                      if (HardwareConfigurationUtilities.IsSerial6Ax(axisGroupData) == true)
                      {
                        sb.AppendLine(MotionResources.Strings.GetString(80904));

                        foreach (IAxisGroupMemberInfo member in arrSortedMemberData)
                        {
                          string strRole = McxEnumToString.ToString(KinematicType.GetMemberRole(GeoType.Serial6Ax, member.Coordinate));
                          sb.AppendLine(string.Format("{0} - {1}", member.Name, strRole));
                        }
                      }
                    }
                  }
                }
              }
            }
            break;
        }
      }
      catch (Exception ex)
      {
        string strDebug = string.Concat("HardwareManagerView::GetAxisGroupDetails() - Exception: ", ex.Message);
        Debug.WriteLine(strDebug);
      }

      // Trim removes the line break that AppendLine adds after the last member.
      return sb.ToString().Trim();
    }
    #endregion

    /// <summary>
    /// Returns the tree's root collection, or null when the tree is empty, so callers must check
    /// for null rather than for an empty collection.
    /// </summary>
    public TreeNodeCollection GetTreeViewRootCollection()
    {
      if (HardwareManagerTreeView.Nodes.Count > 0)
      {
        return HardwareManagerTreeView.Nodes;
      }

      return null;
    }

    #region OnKeyDown
    /// <summary>
    /// Keys that KeyHelper.HandleKeyDown accepts go to _hwmClient as a numeric key code with the
    /// Alt, Shift and Control states and are marked handled. The base handler runs in every case.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (KeyHelper.HandleKeyDown(e))
      {
        _hwmClient.HandleKeyDown(Convert.ToInt32(e.KeyCode), e.Alt, e.Shift, e.Control);
        e.Handled = true;
      }

      base.OnKeyDown(e);
    }
    #endregion

    /// <summary>
    /// With a project name, the project context is always removed first. The tree and
    /// MapHardwareTree change only when the project node exists. With a configuration name only
    /// that child node is removed. Without one, the whole project node is removed and its symbols
    /// are dropped. Both cases remove the project's whole MapHardwareTree entry.
    /// </summary>
    public void RemovePrjConfig(string strPrjName, string strConfigName)
    {
      if (string.IsNullOrEmpty(strPrjName) == true)
      {
        return;
      }

      ProjectService.RemoveProjectContext(new ProjectConfig(strPrjName, strConfigName));

      string strTree = string.Format("{0} {1}", strPrjName, _treeViewCore.ResSystem);
      TreeNode node = _hwmClient.FindTreeNode(strTree, HardwareManagerTreeView.Nodes, false, false, false);
      if (node == null)
      {
        return;
      }

      if (string.IsNullOrEmpty(strConfigName) == false)
      {
        TreeNode configNode = _hwmClient.FindTreeNode(strConfigName, node.Nodes, false, false, false);
        if (configNode != null)
        {
          node.Nodes.Remove(configNode);
        }
      }
      else
      {
        HardwareManagerTreeView.Nodes.Remove(node);

        // Symbols are removed only when the registered ISymbolService is the concrete
        // SymbolService, because RemoveSymbols is called on that type.
        SymbolService symbolService = ServiceProvider.Get<ISymbolService>() as SymbolService;

        if (symbolService != null)
        {
          symbolService.RemoveSymbols(new ProjectConfig(strPrjName, strConfigName));
        }
      }

      _hwmClient.MapHardwareTree.Remove(strPrjName);
    }

    /// <summary>
    /// Deactivating does nothing. Activating repaints the form and all of its children.
    /// </summary>
    public void ActivateView(bool bActivate)
    {
      if (bActivate == true)
      {
        Invalidate(true);
      }
    }

    #region SetFocus
    public void SetFocus()
    {
      HardwareManagerTreeView.Focus();
    }
    #endregion

    #region SetAsActiveProject
    /// <summary>
    /// Passes the selected node's Name and its index among its siblings to _hwmClient. Nothing
    /// happens when no node is selected.
    /// </summary>
    public void SetAsActiveProject(object sender, EventArgs e)
    {
      TreeNode selectedNode = HardwareManagerTreeView.SelectedNode;
      if (selectedNode == null)
      {
        return;
      }

      string strNodeName = selectedNode.Name;

      _hwmClient.SetActiveProject(strNodeName, selectedNode.Index);
    }
    #endregion

    #region SetAsActiveConfiguration
    public void SetAsActiveConfiguration(object sender, EventArgs e)
    {
      TreeNode selectedNode = HardwareManagerTreeView.SelectedNode;
      // Returns when nothing is selected or when the selection is already the active configuration
      // node.
      if ((selectedNode == null) || (selectedNode == _nodeActiveConfiguration))
      {
        return;
      }

      string strNodeName = selectedNode.Name;

      // A root node has no parent project to name, so it is ignored.
      if (selectedNode.Parent == null)
      {
        return;
      }

      TreeNode parent = selectedNode.Parent;
      string strParentName = parent.Name;

      // The project is identified by the parent node's Name and by its index among its siblings.
      _hwmClient.SetActiveConfiguration(strParentName, strNodeName, parent.Index);
    }
    #endregion

    /// <summary>
    /// A wParam of 1 repaints the form and its children. Any other value is taken as a GDI region
    /// handle, and only that area of the form is invalidated, without its children.
    /// </summary>
    public void InvalidateView(IntPtr wParam)
    {
      if (wParam.ToInt64() == 1)
      {
        Invalidate(true);
      }
      else
      {
        Region region = Region.FromHrgn(wParam);
        Invalidate(region, false);
      }
    }

    /// <summary>
    /// Selects each visible node in turn, depth first, and goes into the children of visible nodes
    /// only. The last visible node visited stays selected.
    /// </summary>
    public void VisitTreeNodes(TreeNodeCollection tnColl)
    {
      foreach (TreeNode treenode in tnColl.Cast<TreeNode>().Where(treenode => treenode.IsVisible))
      {
        HardwareManagerTreeView.SelectedNode = treenode;

        if (treenode.Nodes.Count > 0)
        {
          VisitTreeNodes(treenode.Nodes);
        }
      }
    }

    /// <summary>
    /// Closes the selected node's own context menu, if it has one, and the docking context menu
    /// when it is visible.
    /// </summary>
    public void CloseContextMenuStrip()
    {
      if (HardwareManagerTreeView.SelectedNode != null)
      {
        if (HardwareManagerTreeView.SelectedNode.ContextMenuStrip != null)
        {
          HardwareManagerTreeView.SelectedNode.ContextMenuStrip.Close();
        }
      }

      if (DockingContextMenuStrip.Visible == true)
      {
        DockingContextMenuStrip.Close();
      }
    }
  }
}
