/*
 * Handles drag-and-drop checks, mouse and key input, node deletion, opening of setup windows and
 * active-project highlighting for the hardware tree of a form. During a drag, DragOver asks
 * _treeViewCore to compute an insertion mark and stores the rectangle and drop position back on
 * it. It then calls CanDropOnTarget, which reads that position and also writes
 * _treeViewCore.DropTargetPosition, the child index a drop would use, or -1. QueryContinueDrag
 * records the Ctrl state that DragOver reads to choose between Copy and Move. Double-click, Return
 * and OpenHwSetupPage all end in OpenMDIWindow. SetActiveProjectAndConfiguration fills
 * _listActiveConfigNodes, which the paint handler underlines.
 */
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common.Workspace;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Motion.Data.Kinematic;
using KinematicType = Solnolia.Motion.Data.Kinematic.KinematicType;
using System.Runtime.Versioning;
using System.Reflection;
using FenvoDor.Interfaces;
using System.Collections.Immutable;
using IHardwareService = Solnolia.Common.Services.Interfaces.IHardwareService;

namespace FenvoDor.ViewClasses
{
	public partial class HardwareManagerView : Form, IProgressHandler
	{
    private void HardwareManagerTreeViewDragOver(object sender, DragEventArgs e)
    {
      // The starting effect comes from the Ctrl state stored by QueryContinueDrag; the checks
      // below may lower it to None or raise it to Copy.
      e.Effect = _bCtrlPressed ? DragDropEffects.Copy : DragDropEffects.Move;
      // GetData yields null when the dragged data holds no TreeNode, and the drag is then refused.
      var draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
      if (draggedNode == null)
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      // Only nodes tagged with a NodeTag can be dragged; a node with any other tag, or none, is
      // refused here.
      var sourceNodeTag = draggedNode.Tag as NodeTag;
      if (sourceNodeTag == null)
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      // Convert the mouse coordinates from screen to client coordinates.
      var destPos = HardwareManagerTreeView.PointToClient(new Point(e.X, e.Y));

      // Retrieve the node that is on the point denoted by the client coordinates.
      var targetNode = HardwareManagerTreeView.GetNodeAt(destPos);
      // The pointer can be over blank tree area with no node under it, which refuses the drop.
      if (targetNode == null)
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      // CalcInsertionMark fills rect and pos from where the pointer sits on the target node; pos
      // starts as Inside.
      var rect = Rectangle.Empty;
      var pos = TreeViewCore.DropPosition.Inside;
      _treeViewCore.CalcInsertionMark(targetNode, destPos, ref rect, ref pos);
      // The old mark is erased only when the rectangle or position changed. Inflate(4, 4) grows it
      // by 4 pixels on each side, so a 100x6 rectangle at (10,20) is invalidated as 108x14 at
      // (6,16).
      if(rect != _treeViewCore.DropTarget || _treeViewCore.PropDropPosition != pos)
      {
        if(!_treeViewCore.DropTarget.IsEmpty)
        {
          var rectOld = _treeViewCore.DropTarget;
          rectOld.Inflate(4, 4);
          HardwareManagerTreeView.Invalidate(rectOld);
        }
        _treeViewCore.DropTarget = rect;
        _treeViewCore.PropDropPosition = pos;
      }
      // The mark is drawn on every DragOver event, even when nothing changed.
      _treeViewCore.DrawInsertionMark(targetNode, rect, pos);

      var nodeTag = targetNode.Tag as NodeTag;

      // Configuration nodes accept only two kinds of drop. Those two keep the effect set at the
      // start, and everything else falls through to None.
      var configTag = targetNode.Tag as ConfigTag;
      if (configTag != null)
      {
        if (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.Inside)
        {
          //Source: Controller - Target: Ethernet Bus (Parent Node - MC Config)
          if (configTag.ControllerHostNode && sourceNodeTag.ID == "Controller")
          {
            // An empty result from SearchController accepts the controller drop; any other result
            // falls through to None below.
            if ("" == SearchController(targetNode))
              return;
          }
          //Source: Ethernet Axes - Target: Ethernet Bus
          else if (configTag.EthernetNode && sourceNodeTag.MDIWindowID == "Axis")
          {
            // The main controller's EthernetAxes flag selects which Ethernet module list is
            // fetched; without a controller it is false.
            var module = _hwmClient.GetMainController(configTag.PrjName, configTag.ConfigName);
            var isEthernetConfig = false;

            if (module != null)
              isEthernetConfig = module.EthernetAxes;

            var hwData = _hwmClient.GetEthernetModules(isEthernetConfig);
            // An axis is accepted only when its name matches an Ethernet module in that list;
            // position -1 means it goes inside the bus node.
            if (hwData != null && hwData.OfType<Module>().Any(axisModule => sourceNodeTag.Name == axisModule.Name && axisModule.EthernetModule))
            {
              _treeViewCore.DropTargetPosition = -1;
              return;
            }
          }
        }
        e.Effect = DragDropEffects.None;
        return;
      }

      var hardwareNode = sourceNodeTag.HardwareNode;
      // A target without a NodeTag gives a null hardware node, which CanDropOnTarget treats as a
      // possible publisher/subscriber target.
      var hardwareTargetNode = nodeTag != null ? nodeTag.HardwareNode : null;
      // Fixed source nodes are never movable, whatever the target.
      if (sourceNodeTag.Fixed || !CanDropOnTarget(hardwareNode, draggedNode, sourceNodeTag, hardwareTargetNode, targetNode, nodeTag))
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      // Dropping any other node onto a Pub or Sub container forces Copy, whether or not Ctrl is
      // held.
      if (nodeTag != null && sourceNodeTag.ID != "Pub" && sourceNodeTag.ID != "Sub")
      {
        if ((nodeTag.ID == "Pub" && nodeTag.MDIWindowID == "Pub") || (nodeTag != null && nodeTag.ID == "Sub" && nodeTag.MDIWindowID == "Sub"))
          e.Effect = DragDropEffects.Copy;
      }
    }

    /// <summary>
    /// Returns whether the drop is allowed and, as a side effect, leaves
    /// _treeViewCore.DropTargetPosition at the insertion index in the target's parent, or -1.
    /// Hardware targets are checked against XML controller data from _hwmClient; targets without
    /// hardware go to the publisher/subscriber rules. It relies on PropDropPosition having been set
    /// by DragOver first.
    /// </summary>
    private bool CanDropOnTarget(HardwareNode hwSourceNode, TreeNode sourceTreeNode, NodeTag sourceNodeTag, HardwareNode hwTargetNode, TreeNode targetTreeNode, NodeTag targetNodeTag)
    {
      if (hwTargetNode != null)
      {
        // The index is reset first, so a refused before/after drop leaves no old index behind.
        _treeViewCore.DropTargetPosition = -1;

        if (_treeViewCore.PropDropPosition != TreeViewCore.DropPosition.Inside)
        {
          if (targetTreeNode.Parent != null)
          {
            var parentNode = targetTreeNode.Parent;

            if (parentNode.Tag != null)
            {
              var nodeTag = parentNode.Tag as NodeTag;
              if (nodeTag != null && nodeTag.HardwareNode != null)
              {
                // Before inserts at the target's index and After at the next one: a target at
                // index 2 gives 2 for Before and 3 for After.
                _treeViewCore.DropTargetPosition = targetTreeNode.Parent.Nodes.IndexOf(targetTreeNode);

                if (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.After)
                  _treeViewCore.DropTargetPosition += 1;

                var parentNodeTag = nodeTag;
                var parentHardwareNodeID = parentNodeTag.HardwareNode.ID;
                // For before/after drops the parent's XML data decides. The source must be an
                // allowed child, not excluded at the target's slot, and under the child limit, and
                // the slot must not be fixed.
                var hardwareNode = _hwmClient.GetXMLControllerDataFromID(parentHardwareNodeID);
                if (hardwareNode != null)
                {
                  var bExcluded = false;
                  // The parent's entry for the target's ID lists the source IDs that are excluded
                  // at that position.
                  var hardwareNodePositionMap = hardwareNode.ArrDataNodes.FirstOrDefault(dn => hwTargetNode.ID == dn.ID);
                  if (hardwareNodePositionMap != null)
                    bExcluded = hardwareNodePositionMap.IsExcluded(hwSourceNode.ID);

                  // MaxChildCount -1 means no limit. With a limit of 4, a parent with 3 children
                  // still accepts the drop and one with 4 refuses it.
                  if (hardwareNode.HasChildNode(hwSourceNode.ID))
                    if (!bExcluded)
                      if ((hardwareNode.MaxChildCount == -1) || (parentNode.Nodes.Count < hardwareNode.MaxChildCount))
                      {
                        // An index at or past the end of ArrDataNodes has no fixed entry and is
                        // allowed. With 3 entries, position 3 passes, while position 1 passes only
                        // if entry 1 is not Fixed.
                        if ((_treeViewCore.DropTargetPosition >= hardwareNode.ArrDataNodes.Count()) || (!hardwareNode.ArrDataNodes[_treeViewCore.DropTargetPosition].Fixed))
                          return true;
                      }
                  return false;
                }
              }
              else if (parentNode.Text == _treeViewCore.ResMotionControl)
              {
                // Under the motion control node only MotionControl nodes can be reordered, and
                // MC-Global itself never moves.
                if (sourceNodeTag.ID != "MotionControl")
                  return false;
                else if (sourceNodeTag.Name == "MC-Global")
                  return false;

                bool bOk = true;
                // A drop after MC-Global is refused, but the index is still computed below.
                if ((targetNodeTag.Name == "MC-Global") && (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.After))
                  bOk = false;

                _treeViewCore.DropTargetPosition = parentNode.Nodes.IndexOf(targetTreeNode);

                if (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.After)
                  _treeViewCore.DropTargetPosition += 1;

                return bOk;
              }
              else if (parentNode.Tag is ConfigTag)
              {
                // Under a configuration node, the source must be a direct child of a configuration
                // node and not a BusNode, and it must not be the first child. The target must not
                // be the first child either, unless the drop goes after it. For example, the first
                // target with Before is refused, and with After it gives position 1.
                if (sourceTreeNode.Parent != null)
                {
                  if (sourceTreeNode.Parent.Tag != null)
                  {
                    if (sourceTreeNode.Parent.Tag is ConfigTag)
                    {
                      if (sourceNodeTag.MDIWindowID != "BusNode")
                      {
                        if (sourceTreeNode.Index > 0 // nicht in der MC Busknoten und Global
                            && (targetTreeNode.Index > 0 || (targetTreeNode.Index == 0 && _treeViewCore.PropDropPosition == TreeViewCore.DropPosition.After))) // nicht unter dem eigentlichen Bus Knoten ablegen
                        {
                          _treeViewCore.DropTargetPosition = targetTreeNode.Parent.Nodes.IndexOf(targetTreeNode);

                          if (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.After)
                            _treeViewCore.DropTargetPosition += 1;

                          return true;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        else
        {
          // For inside drops the target's own XML data defines the allowed children. The exclusion
          // check still uses the parent's entry for the target.
          var hardwareTargetNodeID = hwTargetNode.ID;
          var hardwareNode = _hwmClient.GetXMLControllerDataFromID(hardwareTargetNodeID);
          if (hardwareNode != null)
          {
            var bExcluded = false;

            if (targetTreeNode.Parent != null)
            {
              var parentNode = targetTreeNode.Parent;

              if (parentNode.Tag != null)
              {
                var nodeTag = parentNode.Tag as NodeTag;
                if (nodeTag != null && nodeTag.HardwareNode != null)
                {
                  _treeViewCore.DropTargetPosition = targetTreeNode.Parent.Nodes.IndexOf(targetTreeNode);

                  if (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.After)
                    _treeViewCore.DropTargetPosition += 1;

                  var parentNodeTag = nodeTag;
                  var parentHardwareNodeID = parentNodeTag.HardwareNode.ID;
                  var hardwareNodeParent = _hwmClient.GetXMLControllerDataFromID(parentHardwareNodeID);
                  if (hardwareNodeParent != null)
                  {
                    var hardwareNodePositionMap = hardwareNodeParent.ArrDataNodes.FirstOrDefault(dn => hardwareTargetNodeID == dn.ID);
                    if (hardwareNodePositionMap != null)
                      bExcluded = hardwareNodePositionMap.IsExcluded(hwSourceNode.ID);
                  }
                }
              }
            }

            // Inside drops do not use an insertion index, so the index computed above is replaced
            // by -1 before the final checks.
            _treeViewCore.DropTargetPosition = -1;

            // The child limit is compared against the target's own children, not its siblings.
            if (hardwareNode.HasChildNode(hwSourceNode.ID) && !bExcluded)
              if ((hardwareNode.MaxChildCount == -1) || (targetTreeNode.Nodes.Count < hardwareNode.MaxChildCount))
              {
                return true;
              }
          }
        }
      }
      else
      {
        // This branch has no hardware target: publisher/subscriber moves, or modules dropped onto
        // Pub/Sub containers.
        if (sourceNodeTag != null)
        {
          // A Pub or Sub source must match the kind of its destination. For an inside drop that is
          // the target's PublisherSubscriberTag; for before/after it is the parent's tag.
          if (sourceNodeTag.ID == "Pub" || sourceNodeTag.ID == "Sub")
          {
            switch (_treeViewCore.PropDropPosition)
            {
              case TreeViewCore.DropPosition.Inside:
                if (targetTreeNode != null)
                {
                  if (targetTreeNode.Tag != null)
                  {
                    var targetTreeNodeTag = targetTreeNode.Tag as PublisherSubscriberTag;
                    if ( targetTreeNodeTag != null)
                    {
                      if ((targetTreeNodeTag.Publisher && sourceNodeTag.ID == "Pub") || (targetTreeNodeTag.Subscriber && sourceNodeTag.ID == "Sub"))
                      {
                        return true;
                      }
                    }
                  }
                }
                break;
              case TreeViewCore.DropPosition.Before:
              case TreeViewCore.DropPosition.After:
                // A root-level target has no parent list to insert into, so it is refused.
                if (targetTreeNode.Parent == null)
                  break;
                // The index follows the same rule as above: target index 0 gives 0 for Before and
                // 1 for After.
                _treeViewCore.DropTargetPosition = targetTreeNode.Parent.Nodes.IndexOf(targetTreeNode);

                if (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.After)
                  _treeViewCore.DropTargetPosition += 1;

                if (targetTreeNode.Parent != null)
                {
                  if (targetTreeNode.Parent.Tag != null)
                  {
                    var parentPublisherSubscriberTag = targetTreeNode.Parent.Tag as PublisherSubscriberTag;
                    if (parentPublisherSubscriberTag != null)
                    {
                      if ((parentPublisherSubscriberTag.Publisher && sourceNodeTag.ID == "Pub") || (parentPublisherSubscriberTag.Subscriber && sourceNodeTag.ID == "Sub"))
                      {
                        return true;
                      }
                    }
                  }
                }
                break;
            }
            // Publisher and subscriber sources never reach the module rules below.
            return false;
          }
        }
        // A module dropped inside a Pub container needs bus-node pub-var elements in its setup
        // data, and one dropped into a Sub container needs controller elements.
        if (_treeViewCore.PropDropPosition == TreeViewCore.DropPosition.Inside)
        {
          if (sourceNodeTag != null && sourceNodeTag.ModuleObject != null)
          {
            var hwData = _hwmClient.GetXMLControllerDataFromID(sourceNodeTag.ModuleObject.ID);
            if (hwData != null && hwData.SetupData != null)
            {
              if (targetNodeTag != null && targetNodeTag.ID == "Pub" && targetNodeTag.MDIWindowID == "Pub")
              {
                if (hwData.SetupData.HasPubVarBusNodeElements)
                  return true;
              }
              else if (targetNodeTag != null && targetNodeTag.ID == "Sub" && targetNodeTag.MDIWindowID == "Sub")
              {
                if (hwData.SetupData.HasPubVarControllerElements)
                  return true;
              }
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// KeyState 0 means no mouse button or modifier is held any more, so releasing the button
    /// drops. Bit 8 of KeyState is the Ctrl flag, and it is stored for the next DragOver.
    /// </summary>
    private void HardwareManagerTreeViewQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
    {
      if (e.KeyState == 0)
        e.Action = DragAction.Drop; // Dragged data is dropped
      else if (e.EscapePressed)
        e.Action = DragAction.Cancel; // Drag-and-drop operation is canceled
      else
      {
        _bCtrlPressed = (e.KeyState & 8) == 8;
        e.Action = DragAction.Continue; // The drag-and-drop operation continues
      }
    }

    /// <summary>
    /// Erases the last insertion mark, using the same 4-pixel margin as DragOver, when the drag
    /// leaves the tree.
    /// </summary>
    private void HardwareManagerTreeViewDragLeave(object sender, EventArgs e)
    {
      if(_treeViewCore.DropTarget.IsEmpty)
        return;
      var rectOld = _treeViewCore.DropTarget;
      rectOld.Inflate(4, 4);
      HardwareManagerTreeView.Invalidate(rectOld);
    }

    /// <summary>
    /// The visible path creates and shows the control, while the hidden path only creates the
    /// native handle. Either way the form's window handle is returned.
    /// </summary>
    public IntPtr CreateHwnd(bool bShow)
		{
			if (bShow)
			{
				Visible = true;
				CreateControl();
			}
			else
			{
				Visible = false;
				CreateHandle();
			}
			return Handle;
		}

		/// <summary>
		/// An unchanged size and position skip the layout pass. Otherwise both are applied inside
		/// one suspended layout and laid out once on resume.
		/// </summary>
		public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
		{
			var newLocation = new Point(nxPos, nyPos);
			var newSize = new Size(nWidth, nHeight);

			if (Location == newLocation && Size == newSize)
				return;

			SuspendLayout();
			Location = newLocation;
			Size = newSize;
			ResumeLayout(true);
		}

		/// <summary>
		/// A right-click selects the node under the pointer, so later context actions act on it. A
		/// left-click asks the client to close its popup menu.
		/// </summary>
		private void HardwareManagerTreeViewMouseClick(object sender, MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Right:
					var node = HardwareManagerTreeView.GetNodeAt(e.X, e.Y);
					if (node != null)
						HardwareManagerTreeView.SelectedNode = node;
					break;
				case MouseButtons.Left:
						_hwmClient.CloseMFCPopupMenu(true);
					break;
			}
		}

		private void HardwareManagerTreeViewMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				OpenMDIWindow(HardwareManagerTreeView.SelectedNode, false);
		}

		/// <summary>
		/// Return opens the selected node's window like a double-click. Delete removes the selected
		/// node, and root nodes without a parent are never deleted by key.
		/// </summary>
		public void HardwareManagerTreeViewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					OpenMDIWindow(HardwareManagerTreeView.SelectedNode, false);
					break;
				case Keys.Delete:
					var selectedNode = HardwareManagerTreeView.SelectedNode;

          //Checking the type of module selected
          var parentNodeSelectedNode = selectedNode?.Parent;
          if (parentNodeSelectedNode == null)
          {
            break;
          }

          // The index, module data and child count are captured before deletion, because the node
          // is gone afterwards.
          var indexSelectedNode = selectedNode.Index;
          var hardwareDataSelectedNode = GetModuleData(selectedNode);
          var iCount = parentNodeSelectedNode.Nodes.Count;
          var oldPrjName = string.Empty;
          var oldConfigName = string.Empty;
          // The project and configuration names are looked up before deletion, so the error state
          // of that configuration can be refreshed afterwards.
          _treeViewCore.FindConfigNode(selectedNode, out oldPrjName, out oldConfigName, false);
          try
          {
            // An exception from DeleteNode ends the key handling without refreshing or syncing.
            _treeViewCore.DeleteNode(selectedNode, true, true, true);
          }
          catch (Exception)
          {
            break;
          }
          if (!string.IsNullOrEmpty(oldPrjName) && !string.IsNullOrEmpty(oldConfigName))
            _hwmClient.SetTreeNodeErrorState(oldPrjName, oldConfigName);
          if(parentNodeSelectedNode.Tag != null && null != hardwareDataSelectedNode && !hardwareDataSelectedNode.NoModuleCount)
          {
            // A changed child count shows the node was really removed. Only counted modules under
            // a BusNode then have their pub/sub variables re-synced against the first child of the
            // bus node's parent, using the old index.
            if (iCount != parentNodeSelectedNode.Nodes.Count)
            {
              var tag = parentNodeSelectedNode.Tag as NodeTag;
              if (tag != null && tag.MDIWindowID == "BusNode")
              {
                if (parentNodeSelectedNode.Parent != null && parentNodeSelectedNode.Parent.Nodes.Count > 0)
                {
                  var mcNode = parentNodeSelectedNode.Parent.Nodes[0];
                  if (mcNode.Tag != null && mcNode.Tag is NodeTag)
                  {
                    SynchronizePubSubVariables(parentNodeSelectedNode, mcNode, indexSelectedNode, -1, -1, -1);
                  }
                }
              }
            }
          }

					break;
			}
		}

    /// <summary>
    /// Deletes the selected node with no error-state refresh or pub/sub sync.
    /// </summary>
    public void DeleteController(object sender, EventArgs e)
    {
      var activeTreeNode = HardwareManagerTreeView.SelectedNode;
      _treeViewCore.DeleteNode(activeTreeNode, true, true, true);
    }

    /// <summary>
    /// Follows the Delete key path, but passes true to FindConfigNode, catches no exception and
    /// always refreshes the error state.
    /// </summary>
    public void DeleteAdditionalModule(object sender, EventArgs e)
    {
      var activeTreeNode = HardwareManagerTreeView.SelectedNode;
      var parentNodeActiveTreeNode = activeTreeNode.Parent;
      var indexActiveTreeNode = activeTreeNode.Index;
      var hardwareDataActiveTreeNode = GetModuleData(activeTreeNode);
      var iCount = parentNodeActiveTreeNode.Nodes.Count;
      var oldPrjName = string.Empty;
      var oldConfigName = string.Empty;
      _treeViewCore.FindConfigNode(activeTreeNode, out oldPrjName, out oldConfigName, true);
      _treeViewCore.DeleteNode(activeTreeNode, true, true, true);
      _hwmClient.SetTreeNodeErrorState(oldPrjName, oldConfigName);
      if (parentNodeActiveTreeNode.Tag != null && null != hardwareDataActiveTreeNode && !hardwareDataActiveTreeNode.NoModuleCount)
      {
        if (iCount != parentNodeActiveTreeNode.Nodes.Count)
        {
          var tag = parentNodeActiveTreeNode.Tag as NodeTag;
          if (tag != null && tag.MDIWindowID == "BusNode")
          {
            if (parentNodeActiveTreeNode.Parent != null && parentNodeActiveTreeNode.Parent.Nodes.Count > 0)
            {
              var mcNode = parentNodeActiveTreeNode.Parent.Nodes[0];
              if (mcNode.Tag != null && mcNode.Tag is NodeTag)
              {
                SynchronizePubSubVariables(parentNodeActiveTreeNode, mcNode, indexActiveTreeNode, -1, -1, -1);
              }
            }
          }
        }
      }
    }

    public void UpdateOs(object sender, EventArgs e)
    {
      UpdateOsMenuItemClick(sender, e);
    }

    /// <summary>
    /// BeginInvoke runs the lookup on the UI thread and returns at once. A setupName of
    /// "MotionSetup", in any letter case, opens the motion setup variant.
    /// </summary>
    public void OpenHwSetupPage(ProjectConfig projectConfig, string userName, string setupName)
    {
      BeginInvoke(new Action(() =>
      {
        var rootCollection = GetTreeViewRootCollection();
        var foundNode = _hwmClient.FindTreeNode(projectConfig.Project, projectConfig.Config, userName, rootCollection, true, false, true);
        if (null == foundNode)
          return;

        OpenMDIWindow(foundNode, false, setupName.Equals("MotionSetup", StringComparison.CurrentCultureIgnoreCase));
      }));
    }

    /// <summary>
    /// Works out a window ID, a path key, a COM parameter and extra information for the node, then
    /// asks the client to create the MDI window. Several node kinds return early without opening
    /// anything.
    /// </summary>
    public void OpenMDIWindow(TreeNode tNode, bool bSTXVM, bool bMotionSetup = false)
		{
			var strAdditionalInfo = string.Empty;
			var hasPubVarElements = false;
			var tActiveTreeNode = tNode;
			if (tActiveTreeNode == null || tActiveTreeNode.Tag == null)
				return;

			// A node whose tag reads "ModConfigData" opens its parent's window instead.
			if (tActiveTreeNode.Tag.ToString() == "ModConfigData")
				tActiveTreeNode = tActiveTreeNode.Parent;

			var strConfigName = String.Empty;
			var nodeTag = tActiveTreeNode.Tag as NodeTag;
			if (nodeTag != null)
			{
				// A controller without a window ID defaults to CPU, and this value is written into
				// the tag, so it stays set.
				if (nodeTag.ID == "Controller")
				{
					if (nodeTag.MDIWindowID == null)
						nodeTag.MDIWindowID = "CPU";
				}
				else if (nodeTag.MDIWindowID == "Axis")
				{
					// An axis under a BusNode controller passes that controller's name as
					// additional information.
					var nodeController = _hwmClient.FindControllerNode(tActiveTreeNode);
					if(nodeController != null && nodeController.Tag != null )
					{
						var controllerTag = nodeController.Tag as NodeTag;
						if ( controllerTag != null && controllerTag.MDIWindowID == "BusNode")
						{
							strAdditionalInfo = controllerTag.Name;
						}
					}
				}
				else if (nodeTag.HardwareNode != null)
				{
					var hwNode = nodeTag.HardwareNode;
					if(hwNode != null && !string.IsNullOrEmpty(hwNode.ID))
					{
						// The module's bus master type replaces the window ID for EtherCAT and CAN
						// masters; other types leave it unchanged.
						var module = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByID(hwNode.ID);
            if (module != null)
						{
							switch (((XmlHardwareData)module).BusMaster)
							{
								case BusType.EtherCAT:
									nodeTag.MDIWindowID = "EtherCATMaster";
									break;
								case BusType.CAN:
									nodeTag.MDIWindowID = "CANopenMaster";
									break;
							}
						}
					}
				}
			}
      else
      {
        // A motion control configuration node gets a temporary NodeTag with the MotionControl
        // window, and MC-Global as the configuration name.
        var configTag = tActiveTreeNode.Tag as ConfigTag;
        if (configTag != null && configTag.IsMcNode) 
        {
          nodeTag = new NodeTag
          {
            MDIWindowID = "MotionControl"
          };
          strConfigName = "MC-Global";
        }
      }

      //Kein MDIWindowID zugehörig
      if(nodeTag == null || nodeTag.MDIWindowID == null)
      {
        // Without a window ID, only EtherCAT master hardware nodes go on.
        if (nodeTag == null || nodeTag.HardwareNode == null || !nodeTag.HardwareNode.Is.EtherCATMaster)
          return;
      }

			// The key joins the ancestor texts with backslashes and drops a trailing " *" from
			// ancestors only. Axis1 under "Cfg *" under Prj gives Prj\Cfg\Axis1.
			var strKey = tActiveTreeNode.Text;
			for (var parentNode = tActiveTreeNode.Parent; parentNode != null; parentNode = parentNode.Parent)
      {
        var parentNodeText = parentNode.Text;
        if (parentNodeText.Length >= 2 && parentNodeText.Substring(parentNodeText.Length - 2) == " *")
          parentNodeText = parentNodeText.Substring(0, parentNodeText.Length - 2);
        strKey = parentNodeText + "\\" + strKey;
      }
			
      var hardwareNodeID = string.Empty;
			if (nodeTag.HardwareNode != null)
			{
				hardwareNodeID = nodeTag.HardwareNode.ID;
				if (hardwareNodeID == null)
					hardwareNodeID = string.Empty;
			}

			//Check whether setup page should be opened
			if (!string.IsNullOrEmpty(nodeTag.MDIWindowID))
			{
				if (nodeTag.MDIWindowID.Length >= 2)
				{
					// Window IDs that begin with one of these two-letter prefixes open only if
					// setup pages are enabled. They also need setup data whenever XML hardware
					// data is found for the node.
					switch (nodeTag.MDIWindowID.Substring(0, 2))
					{
						case "DI":
						case "DO":
						case "AI":
						case "AO":
						case "AD":
						case "DA":
							if (nodeTag.HardwareNode != null)
							{
								if (!string.IsNullOrEmpty(nodeTag.HardwareNode.ID))
								{
									var hardwareData = _hwmClient.GetXMLControllerDataFromID(nodeTag.HardwareNode.ID);
									if (hardwareData != null && hardwareData.SetupData == null)
										return;
								}
							}

							if (!_hwmClient.GetEnableSetupPages())
								return;
							break;
					}
				}
			}


			//IDispatch *
			var pFirstParam = IntPtr.Zero;

			//Setup page has hardware node as parameter
			if (nodeTag.HardwareNode != null)
      {
        //Hardware components
        //All setup pages have the hardware node as parameter
				pFirstParam = Marshal.GetIDispatchForObject(nodeTag.HardwareNode);
				// The hardware node is passed as a COM IDispatch pointer, and its Key becomes the
				// configuration name.
				strConfigName = nodeTag.HardwareNode.Key;
			}
      else
      {
        // Publisher and subscriber nodes pass their controller's hardware node and use the tag
        // name as the configuration name.
        if (nodeTag.ID == "Pub" || nodeTag.ID == "Sub")
        {
          var hwNode = _treeViewCore.GetPubSubControllerHwNode(tActiveTreeNode);
          if (hwNode != null)
          {
            pFirstParam = Marshal.GetIDispatchForObject(hwNode);
            strConfigName = nodeTag.Name;
          }
        }
      }
      //Fill Param has variables
      if (nodeTag.MDIWindowID == "BusNode" && nodeTag.HardwareNode != null)
      {
        // Bus node windows are told whether the module publishes or subscribes variables.
        var hardwareData = _hwmClient.GetXMLControllerDataFromID(nodeTag.HardwareNode.ID);
        if(null != hardwareData)
        {
          hasPubVarElements = hardwareData.Publisher || hardwareData.Subscriber;
        }
      }

      //OCPUA spezial setup
      if (nodeTag.MDIWindowID == "OPCUAClient")
      {
        // OPCUAClient nodes never open a window here.
        return;
      }

      //Motion Control spezial setup
      if (nodeTag.MDIWindowID == "MotionControl")
      {
        // A geometric axis group opens only if its kinematics are supported by the configuration's
        // MCX version. An unknown kinematics ID counts as unsupported and shows the error box.
        string strTemp, strTemp2;
        var hardwareConfig = _treeViewCore.FindConfigNode(tActiveTreeNode, out strTemp, out strTemp2, true);
        var axisgroup = hardwareConfig?.GetAxisGroupByName(strConfigName);
        if (null != axisgroup && axisgroup.IsGeo)
        {
          var supportedVersion = hardwareConfig.GetMcxVersion();
          var kinematicType = KinematicType.GetByID(axisgroup.Kinematics);
          if(!(kinematicType?.IsSupported(supportedVersion) == true))
          {
            MessageBox.Show(this, Properties.Resources.ErrorCannotOpenConfigPageForUnsupportedKinematics, _hwmClient.AppName);
            return;
          }
        }
      }
      _hwmClient.CreateNewMDIWindow(strKey, pFirstParam, nodeTag.MDIWindowID, strConfigName, false, hardwareNodeID, strAdditionalInfo, hasPubVarElements,bSTXVM, bMotionSetup);
		}

    /// <summary>
    /// Draws a dashed frame 1 pixel inside the highlighted node and a dashed underline under each
    /// stored active configuration node. Bounds (10,20,80,16) give a 77x13 frame at (11,21) and an
    /// underline at y 34 from x 11 to 90.
    /// </summary>
    public void HardwareManagerTreeViewPaint(object sender, PaintEventArgs e)
		{
			var g = e.Graphics;
      using (var myPen = new Pen(Color.Black))
			{
        myPen.DashStyle = DashStyle.Dash;
        if (_nodeHilight != null && _nodeHilight.IsVisible)
        {
          g.DrawRectangle(myPen, _nodeHilight.Bounds.X + 1, _nodeHilight.Bounds.Y + 1,
              _nodeHilight.Bounds.Width - 3, _nodeHilight.Bounds.Height - 3);
        }

        foreach (var tNode in _listActiveConfigNodes)
        {
          if (!tNode.Bounds.IsEmpty)
          {
            g.DrawLine(myPen, tNode.Bounds.X + 1, tNode.Bounds.Y + 1 + tNode.Bounds.Height - 3,
              tNode.Bounds.X + 1 + tNode.Bounds.Width - 1, tNode.Bounds.Y + 1 + tNode.Bounds.Height - 3);
          }
        }
      }
		}

		/// <summary>
		/// Resets the highlight and the active-node flag together with the tree's nodes.
		/// </summary>
		public void ClearProjectTree()
		{
			HardwareManagerTreeView.Nodes.Clear();
      _nodeHilight = null;
      _bActiveNodesSet = false;
		}

		/// <summary>
		/// Nothing happens before the tree's handle exists. The previous active project and
		/// configuration lose their bold font before new ones are chosen.
		/// </summary>
		public void SetActiveProjectAndConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace)
		{
			if (!HardwareManagerTreeView.IsHandleCreated)
				return;

			if (_nodeActiveProject != null)
			{
				_nodeActiveProject.NodeFont = null;
				_nodeActiveProject.Text = _nodeActiveProject.Text + string.Empty;
			}
			if (_nodeActiveConfiguration != null)
			{
				_nodeActiveConfiguration.NodeFont = null;
				_nodeActiveConfiguration.Text = _nodeActiveConfiguration.Text + string.Empty;
			}

			// IndexOfKey finds the first node with that key. A valid workspace position overrides
			// it, so a key found at index 0 with nPrjPosInWorkspace 2 uses node 2.
			var nPossiblyMultipleProject = HardwareManagerTreeView.Nodes.IndexOfKey(strPrj);
			if(nPossiblyMultipleProject <= -1)
				return;

			if(nPrjPosInWorkspace != -1 && nPossiblyMultipleProject != nPrjPosInWorkspace)
				nPossiblyMultipleProject = nPrjPosInWorkspace;

			_nodeActiveProject = HardwareManagerTreeView.Nodes[nPossiblyMultipleProject];
			_nodeActiveProject.NodeFont = new Font(HardwareManagerTreeView.Font, FontStyle.Bold);
			_nodeActiveProject.Text = _nodeActiveProject.Text + string.Empty;

			var index = _nodeActiveProject.Nodes.IndexOfKey(strConfig);
			// An unknown configuration key returns after the project is already bolded, leaving
			// the underline list and flag unchanged.
			if (index <= -1)
				return;

			_nodeActiveConfiguration = _nodeActiveProject.Nodes[index];
			_nodeActiveConfiguration.NodeFont = new Font(HardwareManagerTreeView.Font, FontStyle.Bold);
			_nodeActiveConfiguration.Text = _nodeActiveConfiguration.Text + string.Empty;

			// The list is rebuilt from every other project that has a tree node and a non-empty
			// active configuration present among its children; the paint handler underlines these
			// nodes.
			_listActiveConfigNodes.Clear();

			foreach (var tn in _hwmClient.GetProjectNames().Where(strPrjName => strPrjName != strPrj).
				Select(strPrjName => new {strPrjName, nPrjInd = HardwareManagerTreeView.Nodes.IndexOfKey(strPrjName)}).Where(a => a.nPrjInd > -1).
				Select(a => new {a, prjNode = HardwareManagerTreeView.Nodes[a.nPrjInd]}).
				Select(a => new {a, strActiveConfig = _hwmClient.GetActiveConfiguration(a.a.strPrjName)}).
				Where(a => !string.IsNullOrEmpty(a.strActiveConfig)).
				Select(a => new {a, nConfInd = a.a.prjNode.Nodes.IndexOfKey(a.strActiveConfig)}).
				Where(a => a.nConfInd > -1).
				Select(a => a.a.a.prjNode.Nodes[a.nConfInd]))
				_listActiveConfigNodes.Add(tn);
			// The flag is set only when the whole update completed; the early returns above leave
			// it as it was.
			_bActiveNodesSet = true;
		}
	}
}
