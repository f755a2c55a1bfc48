/*
 * Keeps the hardware tree's context menus in step with the selected node and adds motion-control
 * axis groups and axes to its configuration. Each menu Opened handler looks up the selected node's
 * configuration or XML hardware data, derives flags from the controller type, sets items by string
 * key, and ends with CloseMFCPopupMenu(true). The add handlers build new data, store it in the
 * HardwareConfiguration, insert and sort tree nodes, then notify _hwmClient. MouseDown records a
 * timestamp that the BeforeExpand and BeforeCollapse handlers read to block expand or collapse on
 * a double-click. ItemDrag filters which nodes may be dragged and with which effects.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Motion;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
	public partial class HardwareManagerView : Form, IProgressHandler
	{
		private void ContextMenuStripAddMotionControlOpened(object sender, EventArgs e)
		{
			// false is the bStartWithParent flag, so the search begins at the selected node itself
			// rather than at its parent.
			HardwareConfiguration hardwareConfiguration = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out _, out _, false);
			// The property pattern needs both the configuration and its CData to be non-null; if
			// either is null, every item keeps the state it had the last time the menu opened.
			if (hardwareConfiguration is { CData: { } })
			{
				_contextMenuStripAddMotionControl.Items["NotifyAxisGroupAdded"].Enabled = hardwareConfiguration.CData.AxisGroups;

				bool hasVirtualAxes = false;
				bool hasShadowAxes = false;
				bool hasExternalAxes = false;
				// The axis types are read only when the controller has no interpreter language;
				// for any other language all three flags stay false, which disables the shadow
				// item and both disables and hides the sender and receiver items.
				if (hardwareConfiguration.Controller.ControllerType.InterpreterLanguage == InterpreterLanguage.NONE)
				{
					ControllerType controllerType = ControllerType.Get(hardwareConfiguration.CData.CtrlType);
					if (controllerType?.Motion != null)
					{
						// An axis type counts here when it supports motion control and is not a
						// system-bus dummy; this flag decides the "AddShadowAxis" item.
						hasVirtualAxes = controllerType.Motion.AxisTypes.Any(axisType => axisType.IsMotionControlSupported && !axisType.IsSystembusDummy);
						hasShadowAxes = controllerType.Motion.AxisTypes.Any(axisType => axisType.IsSenderAxis && !axisType.IsDisabled);
						hasExternalAxes = controllerType.Motion.AxisTypes.Any(axisType => axisType.IsReceiverAxis && !axisType.IsDisabled);
					}

					_contextMenuStripAddMotionControl.Items["AddShadowAxis"].Enabled = hasVirtualAxes;
				}

				_contextMenuStripAddMotionControl.Items["AddShadowAxis"].Enabled = hasVirtualAxes;
				_contextMenuStripAddMotionControl.Items["AddMC-SenderAxis"].Enabled = hasShadowAxes;
				_contextMenuStripAddMotionControl.Items["AddMC-ReceiverAxis"].Enabled = hasExternalAxes;

				// Visible is set as well as Enabled, so the sender and receiver entries disappear
				// rather than grey out when the controller type has none.
				_contextMenuStripAddMotionControl.Items["AddMC-SenderAxis"].Visible = hasShadowAxes;
				_contextMenuStripAddMotionControl.Items["AddMC-ReceiverAxis"].Visible = hasExternalAxes;
			}
			// Runs whether or not a configuration was found.
			_hwmClient.CloseMFCPopupMenu(true);
		}

		private void ContextMenuStripAddMotionControlOpenedEtherCAT(object sender, EventArgs e)
		{
			HardwareConfiguration hardwareConfiguration = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out _, out _, false);

			if (hardwareConfiguration is { CData: not null })
			{
				// With the DXMotionSetup option on, the group item is left untouched here and
				// again below. With it off, this value is overwritten further down by
				// GroupsSupported.
				if (!SpecialOptions.Eval.DXMotionSetup)
				{                    
					_contextMenuStripAddMotionControlEtherCAT.Items["NotifyAxisGroupAdded"].Enabled = hardwareConfiguration.CData.AxisGroups;
				}
				
                bool hasVirtualAxes = false;
				bool hasShadowAxes = false;
				bool hasExternalAxes = false;
				bool hasGroups = false;
                bool hasSender = false;
				bool hasReceiver = false;
                bool isJX2External = false;

				ControllerType controllerType = ControllerType.Get(hardwareConfiguration.CData.CtrlType);
				// Without MC info every flag stays false: the virtual, shadow and external items
				// are disabled, the external item stays visible, and the sender and receiver items
				// are hidden.
				if (controllerType?.Motion?.MC != null)
				{
					ControllerType.MotionInfo.MCInfo mc = controllerType.Motion.MC;
					hasVirtualAxes = mc.AxisTypes.Any(axisType => axisType.IsVirtualAxis);
					hasShadowAxes = mc.AxisTypes.Any(axisType => axisType.IsShadowAxis);
					hasExternalAxes = mc.AxisTypes.Any(axisType => axisType.IsExternalAxis);
					hasGroups = mc.GroupsSupported;
                    // Sender and receiver availability comes from Motion.AxisTypes, not from the
                    // MC axis list used for the three flags above.
                    hasSender = controllerType.Motion.AxisTypes.Any(axisType => axisType.IsSenderAxis && !axisType.IsDisabled);
                    hasReceiver = controllerType.Motion.AxisTypes.Any(axisType => axisType.IsReceiverAxis && !axisType.IsDisabled);
					// Set only when no regular external axis exists. Example: MC axis types
					// holding only a JX2 external type give hasExternalAxes false and
					// isJX2External true, so the external item ends up both disabled and hidden.
					isJX2External = !hasExternalAxes && mc.AxisTypes.Any(axisType => axisType.IsExternalAxisJX2);
                }
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-VirtualAxis"].Enabled = hasVirtualAxes;
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-ShadowAxis"].Enabled = hasShadowAxes;
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-ExternalAxis"].Enabled = hasExternalAxes;
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-ExternalAxis"].Visible = !isJX2External;
                if (!SpecialOptions.Eval.DXMotionSetup)
				{
					_contextMenuStripAddMotionControlEtherCAT.Items["NotifyAxisGroupAdded"].Enabled = hasGroups;
				}
							
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-SenderAxis"].Enabled = hasSender;
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-SenderAxis"].Visible = hasSender;
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-ReceiverAxis"].Enabled = hasReceiver;
				_contextMenuStripAddMotionControlEtherCAT.Items["AddMC-ReceiverAxis"].Visible = hasReceiver;
            }
			_hwmClient.CloseMFCPopupMenu(true);
		}

		private void ControllerContextMenuStripOpened(object sender, EventArgs e)
		{
			TreeNode node = HardwareManagerTreeView.SelectedNode;
			// Adding modules starts allowed and is only turned off once XML data for the node is
			// found; nodes without an ID or XML data keep it enabled.
			bool enableAddModuleMenuItem = true;
			bool showReadConfigurationMenuItem = false;
			bool isBusNode = false;
			string hardwareNodeID = _treeViewCore.GetObjectID(node);
			if (!string.IsNullOrEmpty(hardwareNodeID))
			{
				XmlHardwareData xmlHardware = _hwmClient.FindXMLControllerData(hardwareNodeID);
				if (xmlHardware != null)
				{
					int count = node.Nodes.Count;
					// Adding is blocked when the hardware has no data nodes, allows no additional
					// children, or has reached its child limit, where -1 means unlimited. Example:
					// MaxChildCount 4 with 4 child nodes gives 4 <= 4, so the item is disabled.
					if (!xmlHardware.ArrDataNodes.Any() || !xmlHardware.HasAdditionalChildren
						|| (xmlHardware.MaxChildCount != -1 && xmlHardware.MaxChildCount <= count))
					{
						enableAddModuleMenuItem = false;
					}

					if (xmlHardware.Category == "BusNode")
					{
						isBusNode = true;
					}

					// Reading the configuration is offered only when the hardware defines a
					// non-empty slot base address mask.
					if (xmlHardware.SlotBaseAddressMask!= null && !string.IsNullOrEmpty(xmlHardware.SlotBaseAddressMask.Mask))
					{
						showReadConfigurationMenuItem = true;
					}
					HardwareConfiguration config = _treeViewCore.FindConfigNode(node, out string _, out string _, false);
					// Product ID "P69" suppresses the read item even when a mask exists.
					if (config != null && config.CData.ProductID == "P69")
					{
						showReadConfigurationMenuItem = false;
					}
					// Shown only for XmlControllerData that is an industrial controller of any
					// kind other than I_8xAxis; for nodes without XML data the visibility is left
					// as it was.
					ControllerContextMenuStrip.Items["UpdateOsToolStripMenuItem"].Visible = (xmlHardware is XmlControllerData) && (xmlHardware as XmlControllerData).IsIndustrialController
																	&& (xmlHardware as XmlControllerData).Kind != XmlControllerData.ProductKind.I_8xAxis;
				}
			}

			// A service-only license disables adding modules regardless of the hardware limits.
			ControllerContextMenuStrip.Items["AddModuleMenuItem"].Enabled = enableAddModuleMenuItem && !_license.IsServiceOnly;

			bool switchingEnabled = _hwmClient.CanChangeController(_hwmClient.ActiveProject, _hwmClient.ActiveConfiguration);
			// Deleting needs both a bus-node category and permission from the client to change the
			// controller of the active project and configuration.
			ControllerContextMenuStrip.Items["DeleteMenuItem"].Enabled = switchingEnabled && isBusNode;
			// Instead of only being hidden, the read item is removed from the strip and kept in
			// _toolStripItemReadConfig. Once removed, the key lookup returns null, which is why
			// the else branch re-adds the stored item. Add appends it, so it comes back at the end
			// of the strip.
			if (ControllerContextMenuStrip.Items["ReadConfigurationMenuItem"] != null)
			{
				ControllerContextMenuStrip.Items["ReadConfigurationMenuItem"].Enabled = showReadConfigurationMenuItem;
				if (!showReadConfigurationMenuItem)
				{
					_toolStripItemReadConfig = ControllerContextMenuStrip.Items["ReadConfigurationMenuItem"];
					ControllerContextMenuStrip.Items.RemoveByKey("ReadConfigurationMenuItem");
				}
			}
			else
			{
				if (showReadConfigurationMenuItem && _toolStripItemReadConfig != null)
				{
					ControllerContextMenuStrip.Items.Add(_toolStripItemReadConfig);
					ControllerContextMenuStrip.Items["ReadConfigurationMenuItem"].Enabled = true;
                }
            }

			_hwmClient.CloseMFCPopupMenu(true);
		}

		private void AddAxisGroupLabelClick(object sender, EventArgs e)
		{
			HardwareConfiguration config = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out string projectName, out string configName, false);
			if (config == null)
			{
				return;
			}

			// BeginUpdate comes after the null check, so the early return never leaves the tree
			// with unbalanced update calls.
			HardwareManagerTreeView.BeginUpdate();

			string strAxisGroupType;
			// A favorite of -1 selects a technology group and any other value a geometric one. The
			// same value is stored as Kinematics.
			if (SpecialOptions.Motion.MotionTypeFavorite == -1)
			{
				strAxisGroupType = "MC-Tec";
			}
			else
			{
				strAxisGroupType = "MC-Geo";
			}


			// Exactly one of PathControl and TechnologyControl becomes true, matching the chosen
			// type string.
			AxisGroupData axisGroupData = new AxisGroupData
			{
				Name = config.GenerateDefaultAxisGroupName("Kinematic"),
				AxisGroupType = strAxisGroupType,
				PathControl = (strAxisGroupType == "MC-Geo"),
				TechnologyControl = (strAxisGroupType == "MC-Tec"),
				Kinematics = SpecialOptions.Motion.MotionTypeFavorite
			};

			// The object number is looked up only after the type and name are set, because both
			// are passed to the search for an unused number.
			axisGroupData.ObjectNumber = new HardwareConfigurationWrapper(config).FindUnusedAxisGroupObjectNumber(axisGroupData.AxisGroupType, axisGroupData.Name);

			// Each unit defaults to the first entry of its choice list; an empty list leaves that
			// property at its initial value.
			if (axisGroupData.Info.UnitChoiceEntries.UnitPositionLinear.Any())
			{
				axisGroupData.UnitPosition = axisGroupData.Info.UnitChoiceEntries.UnitPositionLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.UnitSpeedLinear.Any())
			{
				axisGroupData.UnitSpeed = axisGroupData.Info.UnitChoiceEntries.UnitSpeedLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.UnitAccelerationLinear.Any())
			{
				axisGroupData.UnitAcceleration = axisGroupData.Info.UnitChoiceEntries.UnitAccelerationLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.UnitJerkLinear.Any())
			{
				axisGroupData.UnitJerk = axisGroupData.Info.UnitChoiceEntries.UnitJerkLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.SpeedSpec.Any())
			{
				axisGroupData.UnitSpeedSpecifiedIn = axisGroupData.Info.UnitChoiceEntries.SpeedSpec[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.AccelerationSpec.Any())
			{
				axisGroupData.UnitAccelerationSpecifiedIn = axisGroupData.Info.UnitChoiceEntries.AccelerationSpec[0].ID;
			}

			// The data goes into the configuration before the tree node is created and sorted, and
			// the client is notified only after both, ending with a refresh of the error state.
			config.AddAxisGroup(axisGroupData);
			TreeNode newTreeNode = _treeViewCore.AddMCNode(HardwareManagerTreeView.SelectedNode, axisGroupData, bExpand: true, -1, config);
			_treeViewCore.SortMotionControlNodes(HardwareManagerTreeView.SelectedNode, config);
			_hwmClient.NotifyAxisGroupAdded(projectName, configName, axisGroupData);
			_hwmClient.FireAddAxisConfigurationCallback(projectName, configName, null, axisGroupData);
			_hwmClient.SetTreeNodeErrorState(projectName, configName);

			HardwareManagerTreeView.EndUpdate();

			// The editor window for the new node opens only after EndUpdate, once the tree is
			// repainted.
			OpenMDIWindow(newTreeNode, false, false);
		}

		private void AddPathGroupLabelClick(object sender, EventArgs e)
		{
			AddAxisGroupLabelClick("MC-Geo");
		}

		private void AddTechnologyGroupLabelClick(object sender, EventArgs e)
		{
			AddAxisGroupLabelClick("MC-Tec");
		}

		/// <summary>
		/// Unlike the parameterless handler, this one takes the group type from the caller, passes
		/// null as the name base, leaves Kinematics unset, and does not open a window for the new
		/// node.
		/// </summary>
		private void AddAxisGroupLabelClick(string strAxisGroupType)
		{
			HardwareConfiguration config = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out string projectName, out string configName, false);
			if (config == null)
			{
				return;
			}

			HardwareManagerTreeView.BeginUpdate();

			AxisGroupData axisGroupData = new AxisGroupData
			{
				Name = config.GenerateDefaultAxisGroupName(null),
				AxisGroupType = strAxisGroupType,
                PathControl = (strAxisGroupType == "MC-Geo"),
                TechnologyControl = (strAxisGroupType == "MC-Tec")
            };

			axisGroupData.ObjectNumber = new HardwareConfigurationWrapper(config).FindUnusedAxisGroupObjectNumber(axisGroupData.AxisGroupType, axisGroupData.Name);

			if (axisGroupData.Info.UnitChoiceEntries.UnitPositionLinear.Any())
			{
				axisGroupData.UnitPosition = axisGroupData.Info.UnitChoiceEntries.UnitPositionLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.UnitSpeedLinear.Any())
			{
				axisGroupData.UnitSpeed = axisGroupData.Info.UnitChoiceEntries.UnitSpeedLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.UnitAccelerationLinear.Any())
			{
				axisGroupData.UnitAcceleration = axisGroupData.Info.UnitChoiceEntries.UnitAccelerationLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.UnitJerkLinear.Any())
			{
				axisGroupData.UnitJerk = axisGroupData.Info.UnitChoiceEntries.UnitJerkLinear[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.SpeedSpec.Any())
			{
				axisGroupData.UnitSpeedSpecifiedIn = axisGroupData.Info.UnitChoiceEntries.SpeedSpec[0].ID;
			}

			if (axisGroupData.Info.UnitChoiceEntries.AccelerationSpec.Any())
			{
				axisGroupData.UnitAccelerationSpecifiedIn = axisGroupData.Info.UnitChoiceEntries.AccelerationSpec[0].ID;
			}

			config.AddAxisGroup(axisGroupData);
			_treeViewCore.AddMCNode(HardwareManagerTreeView.SelectedNode, axisGroupData, bExpand: true, -1, config);
			_treeViewCore.SortMotionControlNodes(HardwareManagerTreeView.SelectedNode, config);
			_hwmClient.NotifyAxisGroupAdded(projectName, configName, axisGroupData);
			_hwmClient.FireAddAxisConfigurationCallback(projectName, configName, null, axisGroupData);
			_hwmClient.SetTreeNodeErrorState(projectName, configName);

			HardwareManagerTreeView.EndUpdate();
		}

		private void AddVirtualAxisLabelClick(object sender, EventArgs e)
		{
			AddAxis("MC-VirtualAxis");
		}

		private void AddShadowAxisLabelClick(object sender, EventArgs e)
		{
			AddAxis("MC-ShadowAxis");
		}

		private void AddSenderAxisLabelClick(object sender, EventArgs e)
        {
			AddAxis("MC-SenderAxis");
		}

		private void AddReceiverAxisLabelClick(object sender, EventArgs e)
        {
            AddAxis("MC-ReceiverAxis");
        }

        private void AddExternalAxisLabelClick(object sender, EventArgs e)
		{
			AddAxis("MC-ExternalAxis");
		}

		private void AddAxis(string axisType)
		{
			// BeginUpdate precedes the lookup, but the method has no early return, so the
			// EndUpdate at the end always runs.
			HardwareManagerTreeView.BeginUpdate();

			HardwareConfiguration config = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode, out string projectName, out string configName, false);
			if (config != null)
			{
				XmlHardwareData mainControllerData = _hwmClient.GetMainControllerData(projectName, configName);
				if (mainControllerData != null)
				{
					// Goes through the main controller's motion-control nodes and uses the first
					// one whose XML name equals the requested axis type; break stops after one
					// axis is added.
					foreach (Node node in mainControllerData.ArrMotionControlNodes)
					{
						XmlHardwareData xmlControllerData = _hwmClient.GetXMLControllerData(null, null, node.MGID, node.ID, out Controller parentController, out Module motionControlModule);
						if (xmlControllerData != null && xmlControllerData.Name == axisType)
						{
							ModuleGroup moduleGroup = _hwmClient.GetModuleGroup(node.MGID);
							// The module file path is built from the hardware directory, modules
							// subdirectory, module-group subdirectory and module file name. It is
							// cached by module ID, and the first path stored for an ID is kept.
							string value = Path.Combine(ApplicationInfo.HardwareDir.FullName, _hwmClient.GetModulesSubDir(), moduleGroup.ModuleGroupSubDir, motionControlModule.Filename);
							if (!_mapFilenames.ContainsKey(motionControlModule.ID))
							{
								_mapFilenames.Add(motionControlModule.ID, value);
							}

							AddModuleMethod(parentController, motionControlModule, -1, HardwareManagerTreeView.SelectedNode);
							_treeViewCore.SortMotionControlNodes(HardwareManagerTreeView.SelectedNode, config);
							// Reports the last entry of AxesData to the client, which the code
							// treats as the axis AddModuleMethod has just appended.
							_hwmClient.ChangedAxisData(projectName, configName, config.AxesData.Last());
							_hwmClient.CheckAxisOrAxisGroupLater(projectName, configName);
							break;
						}
					}

					// The error state is refreshed even when no node of the requested type was
					// found.
					_hwmClient.SetTreeNodeErrorState(projectName, configName);
				}
			}

			HardwareManagerTreeView.EndUpdate();
		}

		/// <summary>
		/// Each call subscribes all handlers again, so calling it twice would run every handler
		/// twice per event.
		/// </summary>
		private void ConnectEventHandlers()
		{
			HardwareManagerTreeView.MouseClick += HardwareManagerTreeViewMouseClick;
			HardwareManagerTreeView.MouseDoubleClick += HardwareManagerTreeViewMouseDoubleClick;
			HardwareManagerTreeView.KeyDown += HardwareManagerTreeViewKeyDown;
			HardwareManagerTreeView.Paint += HardwareManagerTreeViewPaint;

			HardwareManagerTreeView.ItemDrag += HardwareManagerTreeViewItemDrag;
			HardwareManagerTreeView.DragDrop += HardwareManagerTreeViewDragDrop;
			HardwareManagerTreeView.DragEnter += HardwareManagerTreeViewDragEnter;
			HardwareManagerTreeView.DragOver += HardwareManagerTreeViewDragOver;
			HardwareManagerTreeView.QueryContinueDrag += HardwareManagerTreeViewQueryContinueDrag;
			HardwareManagerTreeView.DragLeave += HardwareManagerTreeViewDragLeave;

			HardwareManagerTreeView.BeforeExpand += HardwareManagerTreeViewBeforeExpand;
			HardwareManagerTreeView.BeforeCollapse += HardwareManagerTreeViewBeforeCollapse;
			HardwareManagerTreeView.MouseDown += HardwareManagerTreeViewMouseDown;
			HardwareManagerTreeView.AfterCollapse += HardwareManagerTreeViewAfterCollapse;
			HardwareManagerTreeView.AfterExpand += HardwareManagerTreeViewAfterExpand;

			HardwareManagerTreeView.LostFocus += HardwareManagerTreeViewLostFocus;
		}

		private void HardwareManagerTreeViewAfterExpand(object sender, TreeViewEventArgs e)
		{
			// Only nodes showing the plain folder icon switch to the expanded icon; nodes with
			// other icons are left as they are.
			if (e.Node.ImageIndex != _treeViewCore.GetTreeIconIndex("Folder"))
			{
				return;
			}

			e.Node.ImageIndex = _treeViewCore.GetTreeIconIndex("FolderExpanded");
			e.Node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("FolderExpanded");
		}

		private void HardwareManagerTreeViewAfterCollapse(object sender, TreeViewEventArgs e)
		{
			if (e.Node.ImageIndex != _treeViewCore.GetTreeIconIndex("FolderExpanded"))
			{
				return;
			}

			e.Node.ImageIndex = _treeViewCore.GetTreeIconIndex("Folder");
			e.Node.SelectedImageIndex = _treeViewCore.GetTreeIconIndex("Folder");
		}

		private void HardwareManagerTreeViewLostFocus(object sender, EventArgs e)
		{
			CloseContextMenuStrip();
		}

		private void HardwareManagerTreeViewMouseDown(object sender, MouseEventArgs e)
		{
			// Ticks are 100 ns, so milliseconds times 10000 converts the system double-click time.
			// Example: 500 ms gives 5,000,000 ticks, so a second press within 0.5 s counts as a
			// double-click. The current time is then stored for the next press.
			_bInDoubleClick = DateTime.Now.Ticks - _nFirstMouseDownTime <= SystemInformation.DoubleClickTime * 10000L;
			_nFirstMouseDownTime = DateTime.Now.Ticks;
		}

		private void HardwareManagerTreeViewBeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			// The checks look at the selected node, not e.Node. They cancel a double-click
			// collapse for a controller with children, multiple-axis nodes, EtherCAT slaves, an
			// EtherCAT master with children, and the "Motion Control" folder.
			if (_bInDoubleClick && e.Action == TreeViewAction.Collapse)
			{
				TreeNode node = HardwareManagerTreeView.SelectedNode;
				if (node is { Tag: not null })
				{
					if (node.Tag is NodeTag { ID: "Controller" })
					{
						if (node.Nodes.Count > 0)
						{
							e.Cancel = true;
						}
					}
					else if (node.Tag is NodeTag { MDIWindowID: "MultipleAxis" })
					{
						e.Cancel = true;
					}
					else if (node.Tag is NodeTag noteTag && (noteTag.MDIWindowID == "GenericEtherCATSlave" || noteTag.MDIWindowID == "EtherCATSlave"))
					{
						e.Cancel = true;
					}
					else if (node.Tag is NodeTag { MDIWindowID: "EtherCATMaster" } && node.Nodes.Count > 0)
					{
						e.Cancel = true;
					}

					// This text check runs after the tag checks, so it also applies to nodes whose
					// tag matched none of them.
					if (node.Text == "Motion Control")
					{
						e.Cancel = true;
					}
				}
			}
			else
			{
				// Resetting the timestamp to zero makes the gap on the next press far larger than
				// the double-click time, so that press cannot count as a double-click.
				_nFirstMouseDownTime = 0L;
			}
		}

		private void HardwareManagerTreeViewBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (_bInDoubleClick && e.Action == TreeViewAction.Expand)
			{
				TreeNode node = HardwareManagerTreeView.SelectedNode;
				if (node is { Tag: not null })
				{
					if (node.Tag is NodeTag { ID: "Controller" })
					{
						if (node.Nodes.Count > 0)
						{
							e.Cancel = true;
						}
					}
					else if (node.Tag is NodeTag { MDIWindowID: "EtherCATMaster" })
					{
						if (node.Nodes.Count > 0)
						{
							e.Cancel = true;
						}
					}

					if (node.Text == "Motion Control")
					{
						e.Cancel = true;
					}
				}
			}
			else
			{
				_nFirstMouseDownTime = 0L;
			}

			// This check uses e.Node and applies to every expansion, double-click or not. An
			// "ETHSystembus" node expands only when advanced configuration is on for its project
			// and configuration.
			TreeNode expandedNode = e.Node;
			if (expandedNode == null || expandedNode.Tag == null || expandedNode.Tag.ToString() != "ETHSystembus" || e.Action != TreeViewAction.Expand)
			{
				return;
			}

			// Here the search for the configuration starts at the node's parent.
			HardwareConfiguration hardwareConfiguration = _treeViewCore.FindConfigNode(expandedNode, out string projectName, out string configName, bStartWithParent: true);
			if (hardwareConfiguration == null)
			{
				return;
			}

			if (!_hwmClient.GetAdvancedConfiguration(projectName, configName))
			{
				e.Cancel = true;
			}
		}

		private void HardwareManagerTreeViewItemDrag(object sender, ItemDragEventArgs e)
		{
			// Only left-button drags of items whose runtime type is exactly TreeNode go on; the
			// GetType comparison rejects subclasses.
			if (e.Button != MouseButtons.Left || e.Item == null || !(e.Item.GetType() == typeof(TreeNode)))
			{
				return;
			}

			TreeNode treeNode = e.Item as TreeNode;
			if (treeNode == null)
			{
				return;
			}

			NodeTag nodeTag = treeNode.Tag as NodeTag;
			if (nodeTag == null)
			{
				return;
			}

			// Children of the motion-control folder cannot be dragged when their controller's XML
			// data has MotionControlAtCPU set.
			if (treeNode.Parent != null && treeNode.Parent.Text == _treeViewCore.ResMotionControl)
			{
				TreeNode controllerNode = _hwmClient.FindControllerNode(treeNode);
				if (controllerNode != null && controllerNode.Tag != null)
				{
					NodeTag controllerNodeTag = controllerNode.Tag as NodeTag;
					if (controllerNodeTag != null && controllerNodeTag.HardwareNode != null)
					{
						XmlControllerData xmlHardwareDataFromId = _hwmClient.GetXMLControllerDataFromID(controllerNodeTag.HardwareNode.ID) as XmlControllerData;
						if (xmlHardwareDataFromId != null && xmlHardwareDataFromId.MotionControlAtCPU)
						{
							return;
						}
					}
				}
			}

			DragDropEffects effect = DragDropEffects.All;
			// Generic EtherCAT modules are never dragged.
			if (nodeTag.MDIWindowID == "GenericEtherCATModule")
			{
				return;
			}

			// Generic slaves under the old-modules folder can still be moved but not copied,
			// because the Copy flag is cleared from the allowed effects.
			if (nodeTag.MDIWindowID == "GenericEtherCATSlave" && treeNode.Parent != null && treeNode.Parent.Text == _treeViewCore.ResOldModules)
			{
				effect &= ~DragDropEffects.Copy;
			}

			// The Ctrl state is reset when a drag starts, so it does not carry over from an
			// earlier drag.
			_bCtrlPressed = false;

			DragNDropNode = treeNode;
			HardwareManagerTreeView.SelectedNode = treeNode;
			// DoDragDrop returns only when the drag ends. DragNDropNode is cleared when some
			// effect was applied and stays set when the drag ended with None.
			if (HardwareManagerTreeView.DoDragDrop(treeNode, effect) != DragDropEffects.None)
			{
				DragNDropNode = null;
			}
		}
	}
}
