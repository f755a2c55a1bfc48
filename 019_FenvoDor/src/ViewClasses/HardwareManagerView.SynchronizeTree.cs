using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.OS;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Controls.OsUpdate.Model;
using Solnolia.Controls.OsUpdate.View;
using Solnolia.Controls.OsUpdate.ViewModel;
using FenvoDor.Interfaces;
using FenvoDor.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using IAxis = Solnolia.Common.Hardware.IAxis;

namespace FenvoDor.ViewClasses
{
	public partial class HardwareManagerView : Form, IProgressHandler
	{
		#region Methods

		#region Event methods
		private void CollectiveOsUpdateToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (_hwmClient.GetOnlineMode())
			{
				MessageBox.Show(this, Resources.OSUpdateNotPossible, _hwmClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// The configuration is looked up from the first child of the selected node, so the
			// menu item needs a selected node with at least one child.
			HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(HardwareManagerTreeView.SelectedNode.Nodes[0], out _, out _, false);

			if (hwConfig == null)
				return;

			var hwControllerViewModel = new OsUpdateViewModel(new OsUpdateModel(new Solnolia.Common.OS.OsUpdate(hwConfig), hwConfig));
			var osUpdateDialog = new OsUpdateDialog(hwControllerViewModel);

			// The dialog size is given in unscaled pixels and multiplied by the DPI factor; at 1.5
			// the dialog is 1200 x 585.
			var uiScale = RegistryHelper.GetAppliedDpiFactor();
			osUpdateDialog.ShowDialog(this, new Size {
				Height = (int)(390 * uiScale),
				Width = (int)(800 * uiScale)
			});
		}

		#endregion

		#region SynchronizeTreeView
		/// <summary>
		/// This method synchronizes the Tree nodes of the RESTServiceReference(HardwareTree) member after adding/removing
		/// of HardwareNodes to that member.
		/// </summary>
		/// <param name="rootNode"></param>
		/// <param name="newHwRootNode"></param>
		public void SynchronizeTreeView(TreeNode rootNode, HardwareNode newHwRootNode, List<AxisData> listAxisData)
		{
			// Walks the model under a tree node and adds tree nodes for model children that have
			// none. Returns quietly when the tree node has no NodeTag, the tag has no hardware
			// node, or no XML data exists for its ID.
			if (rootNode == null || rootNode.Tag == null)
				return;

			if (rootNode.Tag is not NodeTag nodeTag)
				return;

			HardwareNode hwRootNode = nodeTag.HardwareNode;
			if (hwRootNode == null)
				return;

			Solnolia.Common.Hardware.XmlHardwareData xmlParentModuleData = _hwmClient.GetXMLControllerDataFromID(hwRootNode.ID);
			if (xmlParentModuleData == null)
				return;

			var bTreeChanged = false;
			var bMCNodeFound = false;
			int nMCNodePos = -1;
			var bConnectivityNodeFound = false;
			int nConnectivityNodePos = -1;
			var nTreeRootPos = 0;
			// Record where the fixed "Connectivity" and "Motion Control" nodes sit; matching is on
			// the display text, so these exact strings must stay in sync with the tree builder.
			foreach (TreeNode tNode in rootNode.Nodes) {
				if (tNode.Text == "Connectivity") {
					bConnectivityNodeFound = true;
					nConnectivityNodePos = nTreeRootPos;
				}
				else if(tNode.Text == "Motion Control") {
					bMCNodeFound = true;
					nMCNodePos = nTreeRootPos;
				}
				++nTreeRootPos;
			}

			// When the new model has more children, only the tail beyond the current count is
			// treated as added. Each new node is copied into the current model before its tree
			// node is built, so the tree tags point at the copy, not at the incoming node.
			if (newHwRootNode.ArrChildNodes.Count > hwRootNode.ArrChildNodes.Count)
			{
				for (var i = hwRootNode.ArrChildNodes.Count; i < newHwRootNode.ArrChildNodes.Count; ++i)
				{
					HardwareNode hwNodeToAddCopy;
					HardwareNode newHwNodeToAdd = newHwRootNode.ArrChildNodes[i];
					if (newHwNodeToAdd != null)
					{
						hwNodeToAddCopy = new HardwareNode(newHwNodeToAdd);
						hwRootNode.ArrChildNodes.Add(hwNodeToAddCopy);

						Solnolia.Common.Hardware.XmlHardwareData xmlChildModuleData = _hwmClient.GetXMLControllerDataFromID(newHwNodeToAdd.ID, out Controller controller, out Module module);
						if (xmlChildModuleData != null)
						{
							int nInsertPos = rootNode.Nodes.Count;

							TreeNode treeNode = AddModuleNode(module, false, rootNode, hwNodeToAddCopy, xmlChildModuleData.MDIWindowID, nInsertPos, false, bCreateNewGNN: true, _treeViewCore.GetTreeIconIndex(xmlChildModuleData.IconName));
							bTreeChanged = true;

							if (HardwareManagerMDIView.IsAxisWindow(xmlChildModuleData.MDIWindowID))
							{
								HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(rootNode, out string strPrj, out string strConfig, false);
								if (hwConfig != null)
								{
									// The stored axis data is matched by name and by whether both
									// module types contain "MC-", so an MC axis and a non-MC axis
									// with the same name are told apart.
									AxisData axisData = listAxisData.FirstOrDefault(oldAxisData => oldAxisData.Name == hwNodeToAddCopy.Key && oldAxisData.ModuleType.Contains("MC-") == hwNodeToAddCopy.Name.Contains("MC-"));
									_treeViewCore.AddAxis(false, hwConfig, false, false, xmlChildModuleData, strPrj, strConfig, treeNode, ref hwNodeToAddCopy, module, rootNode, -1, -1, axisData, true, false, hwNodeToAddCopy.Key, false);
								}
							}

							// The user name is appended only once; a "(" already in the text marks
							// it as present.
							if (xmlChildModuleData.UserName && hwNodeToAddCopy != null && treeNode != null && treeNode.Text.LastIndexOf('(') == -1)
								treeNode.Text = treeNode.Text + " (" + hwNodeToAddCopy.UserName + ")";

							if (treeNode != null)
							{
								if (xmlChildModuleData.ArrDataNodes.Any() && xmlChildModuleData.HasAdditionalChildren)
									treeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
								else
									treeNode.ContextMenuStrip = _contextMenuStripDeleteWithOsUpdate;
							}
						}
					}
				}
			}
			else
			{
				// Otherwise the tree may lag behind the model: the tree children minus the fixed
				// "Connectivity" and "Motion Control" nodes give the count of controller nodes.
				// Model children from that index on have no tree node yet. Example: 5 tree nodes
				// with both fixed nodes give 3, so model children 3 and up are added.
				int nCtrlPos = rootNode.Nodes.Count;
				if (bMCNodeFound)
					--nCtrlPos;

				if (bConnectivityNodeFound)
					--nCtrlPos;

				if (hwRootNode.ArrChildNodes.Count > nCtrlPos)
				{
					HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(rootNode, out string strPrj, out string strConfig, false);
					for (int i = nCtrlPos; i < hwRootNode.ArrChildNodes.Count; ++i)
					{
						HardwareNode hwChildNode = hwRootNode.ArrChildNodes[i];

						Solnolia.Common.Hardware.XmlHardwareData xmlChildModuleData = _hwmClient.GetXMLControllerDataFromID(hwChildNode.ID, out Controller controller, out Module module);
						if (xmlChildModuleData != null)
						{
							int nInsertPos = rootNode.Nodes.Count;

							TreeNode treeNode = AddModuleNode(module, false, rootNode, hwChildNode, xmlChildModuleData.MDIWindowID, nInsertPos, false, bCreateNewGNN: true, _treeViewCore.GetTreeIconIndex(xmlChildModuleData.IconName));
							bTreeChanged = true;

							if (HardwareManagerMDIView.IsAxisWindow(xmlChildModuleData.MDIWindowID))
							{
								if (hwConfig != null)
								{
									// Unlike the branch above, this match is by name only.
									AxisData axisData = listAxisData.FirstOrDefault(oldAxisData => oldAxisData.Name == hwChildNode.Key);
									_treeViewCore.AddAxis(false, hwConfig, false, false, xmlChildModuleData, strPrj, strConfig, treeNode, ref hwChildNode, module, rootNode, -1, -1, axisData, true, false, hwChildNode.Key, false);
								}
							}

							if (xmlChildModuleData.UserName && hwChildNode != null && treeNode != null && treeNode.Text.LastIndexOf('(') == -1)
								treeNode.Text = treeNode.Text + " (" + hwChildNode.UserName + ")";

							if (treeNode != null)
							{
								if (xmlChildModuleData.ArrDataNodes.Any() && xmlChildModuleData.HasAdditionalChildren)
									treeNode.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDeleteAndOsUpdate;
								else
									treeNode.ContextMenuStrip = _contextMenuStripDeleteWithOsUpdate;
							}
						}
					}
				}
			}

			// Sorting happens once after all insertions, and only when something was added and the
			// parent module asks for sorted system bus axes.
			if (bTreeChanged && xmlParentModuleData.SystembusAxesSort)
			{
				_treeViewCore.SortSystembusAxes(hwRootNode, rootNode);
			}

			// Recurse into every new child that has children of its own. The target tree index is
			// shifted past the "Connectivity" or "Motion Control" node when present; if both
			// exist, the Connectivity position wins because it is assigned last. Example:
			// Connectivity at 0 and new child 2 gives tree index 0 + 1 + 2 = 3.
			for (int i = 0; i < newHwRootNode.ArrChildNodes.Count; ++i)
			{ 
				HardwareNode node = newHwRootNode.ArrChildNodes[i];
				if (node != null && node.ArrChildNodes.Count > 0)
				{
					int targetPosition = i;
					if (bMCNodeFound)
						targetPosition = nMCNodePos + 1 + i;

					if (bConnectivityNodeFound)
						targetPosition = nConnectivityNodePos + 1 + i;

					// Clamp to the last tree node so the recursion never indexes past the
					// collection; this can pair a child with the wrong tree node, and an empty
					// collection gives index -1.
					if (targetPosition >= rootNode.Nodes.Count)
						targetPosition = rootNode.Nodes.Count - 1;

					SynchronizeTreeView(rootNode.Nodes[targetPosition], node, listAxisData);
				}
			}
		}

		/// <summary>
		/// This method synchronizes the Tree nodes of the RESTServiceReference(HardwareTree) member after adding/removing
		/// of HardwareNodes to that member.
		/// </summary>
		/// <param name="rootNode"></param>
		/// <param name="newHwRootNode"></param>
		public void SynchronizeTreeViewFromBackup(TreeNode rootNode, HardwareNode newHwRootNode)
		{
			if (rootNode == null || rootNode.Tag == null)
				return;

			if (rootNode.Tag is not NodeTag nodeTag)
				return;

			HardwareNode hwRootNode = nodeTag.HardwareNode;
			if (hwRootNode == null)
				return;

			// see if trece node position must be corrected
			int nCtrlPos = rootNode.Nodes.Count;
			// Only acts when the model has more children than the tree. Nodes are appended at the
			// end; the insert position computed from a mismatching tag is overwritten before use.
			if (hwRootNode.ArrChildNodes.Count > nCtrlPos)
			{
				HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(rootNode, out _, out _, false);
				for (int i = nCtrlPos; i < hwRootNode.ArrChildNodes.Count; ++i)
				{
					HardwareNode hwChildNode = hwRootNode.ArrChildNodes[i];

					int nInsertPos = -1;
					if (i < rootNode.Nodes.Count)
					{
						TreeNode treeNode = rootNode.Nodes[i];
						if (treeNode != null && treeNode.Tag != null)
						{
							if (treeNode.Tag is NodeTag tag && tag.HardwareNode != null && tag.HardwareNode != hwChildNode)
								nInsertPos = i;
						}
					}

					Solnolia.Common.Hardware.XmlHardwareData xmlChildModuleData = _hwmClient.GetXMLControllerDataFromID(hwChildNode.ID, out Controller controller, out Module module);
					if (xmlChildModuleData != null)
					{
						nInsertPos = rootNode.Nodes.Count;
						_ = AddModuleNode(module, false, rootNode, hwChildNode, xmlChildModuleData.MDIWindowID, nInsertPos, false, bCreateNewGNN: true, _treeViewCore.GetTreeIconIndex(xmlChildModuleData.IconName));

						// Stop as soon as tree and model child counts match, so already present
						// nodes are not added twice.
						if (hwRootNode.ArrChildNodes.Count == rootNode.Nodes.Count)
							break;
					}
				}
			}

			// Recursion pairs model child i with tree child i, so it assumes both lists are in the
			// same order and the tree has at least as many children.
			for (int i = 0; i < newHwRootNode.ArrChildNodes.Count; ++i)
			{ 
				HardwareNode node = newHwRootNode.ArrChildNodes[i];
				if (node != null && node.ArrChildNodes.Count > 0)
					SynchronizeTreeViewFromBackup(rootNode.Nodes[i], node);
			}
		}
		#endregion

		/// <summary>
		/// Getter property for the HardwareManagerClient-Object.
		/// </summary>
		public HardwareManagerClient HWMClient => _hwmClient;

		#region CreateNewHardwareConfig
		/// <summary>
		/// Creates a new hardware configuration with a new project node in the tree view
		/// </summary>
		/// <param name="strPrj"></param>
		/// <param name="strConfig"></param>
		/// <param name="strMainProgram"></param>
		public void CreateNewHardwareConfig(string strPrj, string strConfig, string strMainProgram, IControllerData cData, List<AxisData> listAxisData, List<HardwareNode> listNoHostNodesMultipleAxes, List<AxisGroupData> listAxisGroupData, Controller contForce, bool bPreserveSlaveNumber, string dirProject)
		{
			_treeViewCore.CreateNewHardwareConfig(strPrj, strConfig, strMainProgram, cData, listAxisData, listNoHostNodesMultipleAxes, listAxisGroupData, contForce, bPreserveSlaveNumber, false, dirProject);
		}
		#endregion

		#region Loading a tree from ControllerInfo during project activation
		/// <summary>
		/// Parses incoming ControllerInfo Data (XML) into HardwareNodes and adds them to the hardwaretree
		/// </summary>
		/// <param name="hardwareTree"></param>
		/// <param name="bActiveProject"></param>
		/// <param name="strActiveConfig"></param>
		public void BuildHardwareTree(HardwareTree hardwareTree, bool bActiveProject, string strActiveConfig)
		{
			_treeViewCore.BuildHardwareTree(hardwareTree, bActiveProject, strActiveConfig);

			// Adjust treenodes color for Systembus and Ethernet configurations with advanced configurations
			foreach(HardwareConfiguration hwConfiguration in hardwareTree.ArrConfigurations)
			{
				string hwPath = _treeViewCore.ResHardware + @"\" + _treeViewCore.ResNetwork;
				TreeNode treeNode = GetTreeNodeByPath(hardwareTree.ProjectName, hwConfiguration.Name, ref hwPath);
				if (treeNode != null)
				{
					if (HWMClient.GetAdvancedConfiguration(hardwareTree.ProjectName, hwConfiguration.Name))
					{
						ChangeETHSystembusTreeNodeState(treeNode.Nodes, false, false, true, Color.Black);
					}
					else
					{
						ChangeETHSystembusTreeNodeState(treeNode.Nodes, true, false, false, Color.Gray);
					}
				}
			}
		}


		/// <summary>
		/// Adds a TreeNode Element to the Tree.
		/// </summary>
		public void AddHardwareTreeElement(TreeNode rootNode, List<HardwareNode> hardwareNodes, Solnolia.Common.Hardware.XmlHardwareData xmlParentModuleData, HardwareConfiguration hwConfig)
		{
			_treeViewCore.AddHardwareTreeElement(rootNode, hardwareNodes, xmlParentModuleData, hwConfig, false, false);
		}


		/// <summary>
		/// Use AdjustTreeNodeName in preparation for a follow-up SaveHardwareTree(strProject) if you want the renaming to occur without opening the MDI windows
		/// </summary>
		public void AdjustTreeNodeName(string strPrj, string strConfig, string strOldName, string strNewName, bool bMCNode)
		{
			_treeViewCore.AdjustTreeNodeName(strPrj, strConfig, strOldName, strNewName, bMCNode);

			var aClient = _hwmClient.GetMDIClients().FirstOrDefault(c => Equals(c.StrNodeKey, strNewName));
			if (aClient != null)
			{
				aClient.UpdateDebugInfoPanel();
			}
		}
		#endregion

		/// <summary>
		/// Adds the globals of the axis group to the specified hardware configuration.
		/// </summary>
		/// <param name="strPrjName"></param>
		/// <param name="strConfig"></param>
		/// <param name="axisGroupData"></param>
		public void AddGlobals(string strPrjName, string strConfig, IAxisGroup axisGroupData)
		{
			_treeViewCore.AddGlobals(strPrjName, strConfig, axisGroupData);
		}


		/// <summary>
		/// Removes the globals of the axis group from the specified hardware configuration.
		/// </summary>
		/// <param name="strPrjName"></param>
		/// <param name="strConfig"></param>
		/// <param name="axisGroupData"></param>
		public void RemoveGlobals(string strPrjName, string strConfig, IAxisGroup axisGroupData)
		{
			_treeViewCore.RemoveGlobals(strPrjName, strConfig, axisGroupData);
		}


		/// <summary>
		/// Adds a node to the dedicated rootNode
		/// </summary>
		/// <param name="module"></param>
		/// <param name="bFixed"></param>
		/// <param name="rootNode"></param>
		public TreeNode AddModuleNode(Module module, bool bFixed, TreeNode rootNode, HardwareNode hardwareNode, string strMDIWindowID, int nInsertPos, bool bStartWithParent, bool bCreateNewGNN, int nIconIndex)
		{
			return _treeViewCore.AddModuleNode(module, bFixed, rootNode, hardwareNode, strMDIWindowID, nInsertPos, bStartWithParent, bCreateNewGNN, nIconIndex);
		}

		/// <summary>
		/// Adds the axis as a child node to the specified hardware configuration.
		/// </summary>
		/// <param name="strPrjName"></param>
		/// <param name="hwConfig"></param>
		/// <param name="axisData"></param>
		public void AddAxisToTree(string strPrjName, HardwareConfiguration hwConfig, IAxis axisData)
		{
			_treeViewCore.AddAxisToTree(strPrjName, hwConfig, axisData);
		}


		/// <summary>
		/// Removes the axis as a child node to the specified hardware configuration.
		/// </summary>
		/// <param name="strPrjName"></param>
		/// <param name="hwConfig"></param>
		/// <param name="axisData"></param>
		public void RemoveAxisFromTree(string strPrjName, HardwareConfiguration hwConfig, IAxis axisData)
		{
			_treeViewCore.RemoveAxisFromTree(strPrjName, hwConfig, axisData);
		}

		/// <summary>
		/// Adds the axis group as a child node to the specified hardware configuration.
		/// </summary>
		/// <param name="strPrjName"></param>
		/// <param name="hwConfig"></param>
		/// <param name="axisGroupData"></param>
		public void AddAxisGroupToTree(string strPrjName, HardwareConfiguration hwConfig, IAxisGroup axisGroupData)
		{
			_treeViewCore.AddAxisGroupToTree(strPrjName, hwConfig, axisGroupData);
		}

		/// <summary>
		/// Removes the axis group as a child node to the specified hardware configuration.
		/// </summary>
		/// <param name="strPrjName"></param>
		/// <param name="hwConfig"></param>
		/// <param name="axisGroupData"></param>
		public void RemoveAxisGroupFromTree(string strPrjName, HardwareConfiguration hwConfig, IAxisGroup axisGroupData)
		{
			_treeViewCore.RemoveAxisGroupFromTree(strPrjName, hwConfig, axisGroupData);
		}

		/// <summary>
		/// Clears all nodes from the hardware tree and the according client list.
		/// Please call it within Invoke() from those parts in applications where the call origin is not the UI thread.
		/// </summary>
		public void ClearHardwareTree()
		{
			_treeViewCore.ClearHardwareTree();
		}


		/// <summary>
		/// Checks whether any existing configuration of a controller in the tree has to be deleted upon reception.
		/// </summary>
		/// <param name="nodeTarget"></param>
		/// <returns></returns>
		public bool CheckExistingConfiguration(HardwareNode nodeTarget)
		{
			bool result = true;

			// Asks only when the target already has children; a node without children returns true
			// without a prompt.
			if (nodeTarget.ArrChildNodes.Count != 0)
			{
				// Button captions are changed globally for the message box and must be
				// unregistered afterwards, or later message boxes keep these captions.
				MessageBoxManager.OK = Resources.ApplyApply;
				MessageBoxManager.Cancel = Resources.ApplyCancel;
				MessageBoxManager.ButtonWidth = 100;
				MessageBoxManager.Register();

				result = System.Windows.Forms.DialogResult.OK ==
				         MessageBox.Show(GlobalAccess.GetMainWindow(), Resources.ApplyConfigWarning, Resources.ApplyApply, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

				MessageBoxManager.Unregister();
			}

			return result;
		}


		#region Close Window
		/// <summary>
		/// This method closes an opened MDI window.
		/// </summary>
		/// <param name="node">HardwareNode associated with the child window to close</param>
		public void CloseMDIWindow(HardwareNode node)
		{
			if(IsHandleCreated)
			{
				// The root collection is read on the UI thread through Invoke; the search that
				// follows runs on the calling thread.
				TreeNodeCollection rootColl = (TreeNodeCollection) Invoke(new Func<TreeNodeCollection>(() => GetTreeViewRootCollection()));

				if(rootColl != null)
				{
					TreeNode tNode = FindTreeNodeWithHardwareNode(rootColl, true, node);

					if(tNode != null)
					{
						string strPath = GetTreeViewCore().GetTreeNodePath(tNode, false);
						_hwmClient.CloseMDIWindow(strPath, false, node);
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// This method deletes a HardwareNode from the tree.
		/// </summary>
		/// <param name="strPrjName"></param>
		/// <param name="strConfigName"></param>
		/// <param name="hwNode"></param>
		public void DeleteNode(string strPrjName, string strConfigName, HardwareNode hwNode)
		{
			if(IsHandleCreated)
			{
				TreeNodeCollection rootColl = (TreeNodeCollection) Invoke(new Func<TreeNodeCollection>(() => GetTreeViewRootCollection()));

				if(rootColl != null)
				{
					TreeNode treeNode = FindTreeNodeWithHardwareNode(rootColl, true, hwNode);

					if(treeNode != null)
						Invoke(new Action(() => _treeViewCore.DeleteNode(treeNode, true, false, true)));
				}
			}
		}

		/// <summary>
		/// Adds a module child node to the tree node of the given hardware node
		/// </summary>
		/// <param name="nodeTarget"></param>
		/// <param name="moduleCode"></param>
		public void AddModule(HardwareNode nodeTarget, int moduleCode)
		{
			if(IsHandleCreated)
			{
				TreeNodeCollection rootColl = (TreeNodeCollection) Invoke(new Func<TreeNodeCollection>(() => GetTreeViewRootCollection()));

				if(rootColl != null)
				{
					TreeNode treeNode = FindTreeNodeWithHardwareNode(rootColl, true, nodeTarget);

					if(treeNode != null)
					{
						Solnolia.Common.Hardware.XmlHardwareData xmlModuleData = ServiceProvider.Get<IHardwareService>().HardwareData.GetModuleByCode(moduleCode);

						Module module = _hwmClient.SearchModule(string.Empty, xmlModuleData.Name, out string strXMLFile);

						// The file path is recorded only for module IDs not yet in the map, so the
						// first path registered for an ID is kept.
						if(!_mapFilenames.TryGetValue(module.ID, out strXMLFile))
							_mapFilenames.Add(module.ID, xmlModuleData.XmlFilePath);

						Invoke(new Action(() => AddModuleMethod(null, module, -1, treeNode)));
					}
				}
			}
		}

		/// <summary>
		/// Searches through the HardwareManagerTreeView for a TreeNode storing the specified HardwareNode.
		/// </summary>
		/// <param name="hwNode">Target HardwareNode</param>
		/// <returns>Target TreeNode representation of the HardwareNode</returns>
		public TreeNode FindTreeNodeWithHardwareNode(TreeNodeCollection tnColl, bool bRecursive, HardwareNode hwNode)
		{
			TreeNode targetNode = null;

			foreach(TreeNode node in tnColl)
			{
				if(node.Tag != null)
				{
					// Matching is by reference, so an equal but separate HardwareNode instance is
					// not found.
					if(node.Tag is NodeTag nodeTag && ReferenceEquals(nodeTag.HardwareNode, hwNode))
					{
						targetNode = node;
						break;
					}
				}

				// Depth-first search; the first match in document order is returned.
				if(bRecursive && node.Nodes.Count > 0)
				{
					targetNode = FindTreeNodeWithHardwareNode(node.Nodes, true, hwNode);

					if(targetNode != null)
						return targetNode;
				}
			}

			return targetNode;
		}

		/// <summary>
		/// Returns the hardware configuration with the given name of the given project.
		/// </summary>
		public HardwareConfiguration FindConfigNode(string strPrjName, string strConfigName)
		{
			return _treeViewCore.FindConfigNode(strPrjName, strConfigName);
		}

		/// <summary>
		/// Returns true if a slave number should be automatically generated on creation of a new axis node.
		/// </summary>
		/// <param name="tNode"></param>
		/// <returns></returns>
		public bool HasAutomaticAxisSlaveNumber(TreeNode tNode)
		{
			return _treeViewCore.HasAutomaticAxisSlaveNumber(tNode);
		}

		/// <summary>
		/// Returns true if a module number should be automatically generated on creation of a new axis node.
		/// </summary>
		/// <param name="tNode"></param>
		/// <returns></returns>
		public bool HasAutomaticAxisModuleNumber(TreeNode tNode, ref int nModuleNumber)
		{
			return _treeViewCore.HasAutomaticAxisModuleNumber(tNode, ref nModuleNumber);
		}

		public bool HasAutomaticBoardNumber(TreeNode tNode, ref int nBoardNumber)
		{
			return _treeViewCore.HasAutomaticAxisBoardNumber(tNode, ref nBoardNumber);
		}

		/// <summary>
		/// Utility method to get the controller node
		/// </summary>
		/// <returns></returns>
		public TreeNode FindControllerNode(string strPrj, string strConfig)
		{
			TreeNode controllerNode = null;

			string strSystem = strPrj + " " + _treeViewCore.ResSystem;
			TreeNode hardwareNode = _hwmClient.FindTreeNode(strSystem, HardwareManagerTreeView.Nodes, false, false, false);
			if (hardwareNode != null)
			{
				TreeNode configTreeNode = _hwmClient.FindTreeNode(strConfig, hardwareNode.Nodes, false, false, false);
				if (configTreeNode != null)
				{
					TreeNode systemBusNode = _hwmClient.FindTreeNode(_treeViewCore.ResNetwork, configTreeNode.Nodes, true, false, false);
					if (systemBusNode != null && systemBusNode.Nodes.Count > 0)
						controllerNode = systemBusNode.Nodes[0];
				}
			}

			return controllerNode;
		}

		#region IProgressHandler
		public void StartProgressDialog()
		{
			// The calling thread blocks on this event until the progress dialog, which receives
			// the event, signals it, so progress calls that follow can reach a created dialog.
			_delayTrigger = new System.Threading.ManualResetEvent(false);
			_progressBarClientThreadStart = new System.Threading.ThreadStart(RunProgressBarClient);
			_progressBarClientThread = new System.Threading.Thread(_progressBarClientThreadStart) { Name = "ProgressDialog_Thread" };
			// The dialog runs on its own STA thread with its own message loop, as Windows Forms
			// requires.
			_progressBarClientThread.SetApartmentState(System.Threading.ApartmentState.STA);
			_progressBarClientThread.Start();
			_delayTrigger.WaitOne();
		}

		private void RunProgressBarClient()
		{
			_progressDialog = new PubSubProgressDialog(_delayTrigger);
			_progressDialog.ShowDialog(HWMClient.UnmanagedParentWindow);
		}

		public void StopProgressDialog()
		{
			// All progress calls are ignored until the dialog handle exists, and each one is
			// marshalled to the dialog thread with Invoke.
			if (_progressDialog != null)
			{
				if (_progressDialog.IsHandleCreated)
				{
					_progressDialog.Invoke(new Action(StopProgressDialogThread));
				}
			}
		}

		public void StopProgressDialogThread()
		{
			_progressDialog.CheckEndValue();
			_progressDialog.Close();
		}

		public void SetProgressDialogMinMax(int nMinimum, int nMaximum)
		{
			if (_progressDialog != null)
			{
				if (_progressDialog.IsHandleCreated)
				{
					_progressDialog.Invoke(new Action(()=> SetProgressDialogMinMaxThread(nMinimum, nMaximum)));
				}
			}
		}

		public void SetProgressDialogMinMaxThread(int nMinimum, int nMaximum)
		{
			_progressDialog.SetProgressBarMinMax(nMinimum, nMaximum);
		}

		public void IncreaseBar(int nSteps)
		{
			if (_progressDialog != null)
			{
				if (_progressDialog.IsHandleCreated)
				{
					_progressDialog.Invoke(new Action(()=> IncreaseBarThread(nSteps)));
				}
			}
		}

		public void IncreaseBarThread(int nSteps)
		{
			_progressDialog.IncreaseProgressBar(nSteps);
		}

		public void SetProgressBarText(string strText)
		{
			if (_progressDialog != null)
			{
				if (_progressDialog.IsHandleCreated)
				{
					_progressDialog.Invoke(new Action(()=> SetProgressBarTextThread(strText)));
				}
			}
		}

		public void SetProgressBarTextThread(string strText)
		{
			_progressDialog.SetStatusText(strText);
		}

		/// <summary>
		/// Returns false when no dialog is shown.
		/// </summary>
		public bool IsCanceled()
		{
			bool bIsCanceled = false;

			if (_progressDialog != null)
			{
				if (_progressDialog.IsHandleCreated)
				{
					bIsCanceled = (bool)_progressDialog.Invoke(new Func<bool>(IsCanceledThread));
				}
			}

			return bIsCanceled;
		}

		public bool IsCanceledThread()
		{
			return _progressDialog.IsCanceled();
		}

		public void HandleCancelState()
		{
			// Cancellation is reported by exception so long operations can be left from any depth.
			if (IsCanceled())
				throw new ProgressDialogCancelException();
		}
		#endregion

		/// <summary>
		/// Gets the amount of all registered Pubs and Subs in all connected axis-tree-nodes of the config
		/// </summary>
		/// <param name="tNodeColl"></param>
		/// <param name="nPubSubCount"></param>
		public static void GetPubSubCount(TreeNodeCollection tNodeColl, ref int nPubSubCount)
		{
			// Counts nodes whose tag ID is "Pub" or "Sub" at every depth; the count is added to
			// the value passed in, so the caller sets its start.
			foreach (TreeNode tNode in tNodeColl)
			{
				if (tNode.Tag != null)
				{
					var aNodeTag = tNode.Tag as NodeTag;
					if (aNodeTag != null)
					{
						if (aNodeTag.ID == "Pub" || aNodeTag.ID == "Sub")
							++nPubSubCount;
					}
				}
				if (tNode.Nodes.Count > 0)
					GetPubSubCount(tNode.Nodes, ref nPubSubCount);
			}
		}

		/// <summary>
		/// Gets the amount of all registered systembus nodes (other than axes and GMH) in the tree
		/// </summary>
		/// <param name="tNodeColl"></param>
		/// <param name="nBusNodeCount"></param>
		public static void GetBusNodeCount(TreeNodeCollection tNodeColl, ref int nBusNodeCount)
		{
			// Unlike the Pub/Sub count, only the given level is counted, not child nodes; the
			// result is added to the value passed in.
			nBusNodeCount = nBusNodeCount + tNodeColl
				.Cast<TreeNode>()
				.Where(tNode => tNode.Tag != null)
				.Select(tNode => tNode.Tag)
				.OfType<NodeTag>()
				.Count(nodeTag => nodeTag.MDIWindowID != "Axis");
		}

		/// <summary>
		/// Gets the amount of nodes in the collection that are configured as EtherNet/IP adapter
		/// </summary>
		/// <param name="tNodeColl"></param>
		/// <param name="nEthernetIPAdapterCount"></param>
		public void GetEthernetIPAdapterCount(TreeNodeCollection tNodeColl, out int nEthernetIPAdapterCount)
		{
			nEthernetIPAdapterCount = tNodeColl
				.Cast<TreeNode>()
				.Where(tNode => tNode.Tag != null)
				.Select(tNode => tNode.Tag as NodeTag)
				.Where(nodeTag => nodeTag != null && nodeTag.HardwareNode != null)
				.Select(nodeTag => _hwmClient.GetXMLControllerDataFromID(nodeTag.HardwareNode.ID))
				.Count(xmlControllerData => xmlControllerData != null && xmlControllerData.EthernetIPAdapterConfig);
		}

		/// <summary>
		/// Generates the object structure based on the objectnames of connected nodes to the target treenode
		/// </summary>
		/// <param name="tNode"></param>
		public void GenerateObjectStructure(TreeNode tNode, ref VariableObject varObj, bool bAddModuleNumber, string strOmitPrefix)
		{
			if (tNode == null || tNode.Tag == null)
				return;

			if (tNode.Tag is not NodeTag nodeTag || nodeTag.HardwareNode == null)
				return;

			string strObjectName;
			if (!string.IsNullOrEmpty(nodeTag.HardwareNode.BusNodeName))
				strObjectName = nodeTag.HardwareNode.BusNodeName;
			else if(bAddModuleNumber)
			{
				// Example: the node at index 1 gets the name suffix "_03".
				int nModuleNr = tNode.Index + 2; // Index is 0-based and we start module numbering with 2
				strObjectName = nodeTag.HardwareNode.Name + "_" + string.Format("{0:d2}", nModuleNr);
			}
			else
				strObjectName = nodeTag.HardwareNode.Name;
			
			// The prefix is stripped only once, and an empty prefix strips nothing.
			if (strObjectName.StartsWith(strOmitPrefix))
				strObjectName = strObjectName.Substring(strOmitPrefix.Length);
			
			strObjectName = strObjectName.Replace('-', '_');
			// Called from the leaf upwards, so each parent name is added as a parent object and
			// the result reads from root to leaf. Module numbers are added only for the starting
			// node.
			varObj = varObj == null ? new VariableObject(strObjectName) : varObj.AddParentObject(strObjectName);
			if (tNode.Parent != null)
				GenerateObjectStructure(tNode.Parent, ref varObj, false, strOmitPrefix);
		}

		/// <summary>
		/// Saves the expanded tree nodes into the workspace file.
		/// </summary>
		/// <param name="strWorkspaceFile"></param>
		public void SaveWorkspaceData(string strWorkspaceFile)
		{
			_treeViewCore.EvaluateExpandedTreeNodes();
			List<string> listExpandedTreeNodes = _treeViewCore.ExpandedTreeNodes.ListExpandedTreeNodes;

			if (listExpandedTreeNodes != null)
			{
				try
				{
					var xmlDocument = new XmlDocument();
					xmlDocument.Load(strWorkspaceFile);

					XmlElement root = xmlDocument.DocumentElement;
					// An existing entry is removed and rebuilt, so the file holds one list with
					// the current state only.
					XmlNode node = xmlDocument.SelectSingleNode("//WORKSPACE_OPTIONS/ExpandedTreenodesHWM");
					if (node != null)
					{
						node.ParentNode?.RemoveChild(node);
					}

					node = xmlDocument.CreateNode("element", "ExpandedTreenodesHWM", string.Empty);

					foreach (string strLocation in listExpandedTreeNodes)
					{
						XmlNode locationNode = xmlDocument.CreateNode("element", "Location", string.Empty);
						locationNode.InnerText = strLocation;
						node.AppendChild(locationNode);
					}

					// If the file has no root element, nothing is added but the file is still
					// saved.
					root?.AppendChild(node);

					xmlDocument.Save(strWorkspaceFile);
				}
				catch (Exception ex)
				{
					// Errors in reading or writing the file are traced and shown but not thrown
					// on.
					Trace.WriteLine(ex.ToString());
					MessageBox.Show(this, ex.ToString(), _hwmClient.AppName);
				}
			}
		}


		/// <summary>
		/// Loads the expanded tree nodes from the workspace file.
		/// </summary>
		/// <param name="strWorkspaceFile"></param>
		public void LoadWorkspaceData(string strWorkspaceFile)
		{
			try
			{
				var xmlDocument = new XmlDocument();
				xmlDocument.Load(strWorkspaceFile);

				XmlNode node = xmlDocument.SelectSingleNode("//WORKSPACE_OPTIONS/ExpandedTreenodesHWM");
				if (node != null)
				{
					// Every child node's text is taken as a location, whatever its element name.
					var listExpandedTreeNodes = node.ChildNodes.Cast<XmlNode>().Select(locationNode => locationNode.InnerText).ToList();
					_treeViewCore.SetExpandedTreeNodes(listExpandedTreeNodes);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				MessageBox.Show(this, ex.ToString(), _hwmClient.AppName);
			}
		}

		/// <summary>
		/// Returns the locations of the currently expanded tree nodes.
		/// </summary>
		public void GetExpandedTreeNodesHWM(out string[] arrExpandedTreeNodes)
		{
			_treeViewCore.EvaluateExpandedTreeNodes();
			arrExpandedTreeNodes = _treeViewCore.ExpandedTreeNodes.ListExpandedTreeNodes.ToArray();
		}

		/// <summary>
		/// Sets the locations of the tree nodes to be expanded.
		/// </summary>
		/// <param name="listExpandedTreeNodes"></param>
		public void SetExpandedTreeNodes(List<string> listExpandedTreeNodes)
		{
			_treeViewCore.SetExpandedTreeNodes(listExpandedTreeNodes);
		}

		#endregion

	}
}
