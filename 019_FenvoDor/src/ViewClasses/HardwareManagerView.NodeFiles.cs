/*
 * Removes configuration files from controllers and keeps publisher/subscriber links and the
 * hardware tree in step with bus node changes. The delete methods build a remote path and pass it
 * to DeleteFile, which connects, tries a library delete with an FTP fallback, and reports the
 * outcome to the caller's message list. Tree lookups find a project node by project name plus the
 * system resource text, then a configuration node under it. DeleteConfigEntry saves the removed
 * node's position and image for AddUnavailableConfigEntry, so those two are called in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Controls.Jet32;
using FenvoDor.ViewClasses.WPF.PublisherSubscriber;
using static Solnolia.Jet64DotNet.Jet32;

namespace FenvoDor.ViewClasses
{
	public partial class HardwareManagerView : Form, IProgressHandler
	{
		/// <summary>
		/// Walks the tree depth-first and deletes the publisher or subscriber file under
		/// /SysConfig/JetSync/ for each node whose tag is a PublisherSubscriberTag and whose
		/// grandparent carries a NodeTag with a hardware node. Each deletion advances the progress
		/// bar by one and is ANDed into bDeletionSuccessful, so one failure leaves it false for the
		/// caller.
		/// </summary>
		public void DeleteAllNodeFiles(TreeNode rootNode, HardwareConfiguration hwConfig,
				string strPrjName, string strConfigName, ref bool bDeletionSuccessful,
				List<ResultDialogItem> listMessages)
		{
			if (rootNode.Tag != null)
			{
				PublisherSubscriberTag tagPubSub = rootNode.Tag as PublisherSubscriberTag;

				if (tagPubSub != null)
				{
					// The grandparent's NodeTag supplies the HardwareNode whose controller data is
					// used to reach the file.
					if ((rootNode.Parent != null) && (rootNode.Parent.Parent != null))
					{
						if (rootNode.Parent.Parent.Tag != null)
						{
							NodeTag tag2 = rootNode.Parent.Parent.Tag as NodeTag;

							if (tag2 != null)
							{
								string strFileName = @"/SysConfig/JetSync/";

								if (tagPubSub.Publisher)
								{
									strFileName += HardwareConfigFiles.CreateFileName("Publisher{0}.pub", string.Empty);
									SetProgressBarText(
										FenvoDor.Properties.Resources.DeletePub + " " + strFileName);
								}
								else if (tagPubSub.Subscriber)
								{
									strFileName += HardwareConfigFiles.CreateFileName("Subscriber{0}.sub", string.Empty);
									SetProgressBarText(
										FenvoDor.Properties.Resources.DeleteSub + " " + strFileName);
								}

								HardwareNode hardwareNode = tag2.HardwareNode;

								if (hardwareNode != null)
								{
									// The node's own controller data takes precedence over the
									// configuration's; if both are null, the file is skipped and
									// the bar does not move.
									ControllerData cdataNode = hardwareNode.CData ?? hwConfig.CData;

									if (cdataNode != null)
									{
										// &= on bool does not short-circuit, so DeleteFile still
										// runs after an earlier failure and every remaining file
										// is attempted and reported.
										bDeletionSuccessful &= DeleteFile(strFileName, cdataNode, listMessages);
										IncreaseBar(1);
									}
								}
							}
						}
					}
				}
			}

			// Children are visited whether or not this node matched, so pub/sub nodes at any depth
			// below rootNode are reached.
			foreach (TreeNode childNode in rootNode.Nodes)
			{
				DeleteAllNodeFiles(childNode, hwConfig, strPrjName, strConfigName, ref bDeletionSuccessful, listMessages);
			}
		}

		/// <summary>
		/// Deletes a file under /SysConfig/ named after the last segment of strFileName; for
		/// example "C:\Data\Mod.da" becomes "/SysConfig/Mod.da". Nodes without a NodeTag or
		/// hardware node, and those whose MDIWindowID is "Axis", are skipped. The outcome reaches
		/// the caller through listMessages.
		/// </summary>
		public void DeleteModConfigDAFile(TreeNode treeControllerNode, string strFileName,
				HardwareConfiguration hwConfig, ref bool bDownloadSuccessful, List<ResultDialogItem> listMessages)
		{
			if ((treeControllerNode == null) || (treeControllerNode.Tag == null))
			{
				return;
			}

			NodeTag tag = treeControllerNode.Tag as NodeTag;

			if ((tag == null) || (tag.HardwareNode == null) || (tag.MDIWindowID == "Axis"))
			{
				return;
			}

			ControllerData cdataNode = tag.HardwareNode.CData ?? hwConfig.CData;
			string targetPath = string.Empty;
			string fileName = Path.GetFileName(strFileName);

			if (fileName != null)
			{
				targetPath = Path.Combine("/SysConfig/", fileName);
			}

			DeleteFile(targetPath, cdataNode, listMessages);
		}

		/// <summary>
		/// Deletes /SysConfig/NetConsistency.xml with the configuration's controller data, not the
		/// node's. For a bus node, the first child of its parent stands in for it; if that node has
		/// no tag or is also a bus node, nothing is deleted.
		/// </summary>
		public void DeleteNetConsistencyXML(TreeNode contNode, HardwareConfiguration hwConfig,
				string strPrjName, string strConfigName, ref bool bDeletionSuccessful,
				List<ResultDialogItem> listMessages)
		{
			if ((contNode != null) && (contNode.Tag != null))
			{
				NodeTag tag = contNode.Tag as NodeTag;

				if ((tag != null) && (tag.HardwareNode != null))
				{
					if (tag.MDIWindowID == "BusNode")
					{
						TreeNode ctrlNode = contNode.Parent.Nodes[0];

						if ((ctrlNode != null) && (ctrlNode.Tag != null))
						{
							contNode = ctrlNode;
							tag = contNode.Tag as NodeTag;
						}
					}

					if ((tag != null) && (tag.MDIWindowID != "BusNode"))
					{
						var cdataNode = hwConfig.CData;

						if (cdataNode != null)
						{
							bDeletionSuccessful &= DeleteFile("/SysConfig/NetConsistency.xml", cdataNode, listMessages);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike the other delete methods, this one has no fallback to the configuration's
		/// controller data: a node without its own CData deletes nothing and leaves
		/// bDeletionSuccessful unchanged.
		/// </summary>
		public void DeleteEthernetIPAdapterConfig(TreeNode contNode, string strPrjName, string strConfigName,
				ref bool bDeletionSuccessful, List<ResultDialogItem> listMessages)
		{
			if ((contNode != null) && (contNode.Tag != null))
			{
				NodeTag tag = contNode.Tag as NodeTag;

				if ((tag != null) && (tag.HardwareNode != null))
				{
					string targetPath = HardwareConfigFiles.CreateRemotePath("/SysConfig/EtherNetIp",
						"EtherNetIpAdapter{0}.xml");
					ControllerData cdataNode = tag.HardwareNode.CData;

					if (cdataNode != null)
					{
						bDeletionSuccessful &= DeleteFile(targetPath, cdataNode, listMessages);
					}
				}
			}
		}

		/// <summary>
		/// Returns true only when the connection succeeds and either the library delete or the FTP
		/// fallback succeeds. Success adds an Info entry; a failed delete, a failed connection or a
		/// caught exception adds a Warning with the controller's name and IP address and returns
		/// false.
		/// </summary>
		public bool DeleteFile(string strRemoteFileName, ControllerData contData, List<ResultDialogItem> listMessages)
		{
			bool bOK = true;
			const int INTERFACE_COUNTER = 0;

			INTERFACEPARAMWDotNet interfaceSettings;
			CONNECTINFODotNet connInfo;
			// This call sits outside the try, so exceptions from it reach the caller instead of
			// listMessages.
			ConnectionHelper.FillInterfaceParam(contData, false, out interfaceSettings, out connInfo);

			Solnolia.Common.Services.Interfaces.IConnectionService connectionService = Solnolia.Common.Services.ServiceProvider.Get<Solnolia.Common.Services.Interfaces.IConnectionService>();
			try
			{
				var conn = new Solnolia.Common.Jet32.ConnectionJet32(interfaceSettings);
				if (connectionService.Connect(conn) != 0)
				{
					// A 0 from the library delete is treated as failure; only then is FTP tried,
					// and its bool result is mapped back to 1 or 0 so one check below covers both.
					int ret = Jet32DeleteFTPFileW(INTERFACE_COUNTER, strRemoteFileName, 1, 4u);

					if (ret == 0)
					{
						// The as cast gives null for non-Ethernet connection parameters, so
						// DeleteFileFTP returns false and ret stays 0.
						bool ok = DeleteFileFTP(contData.ConnectionParam as Solnolia.Common.Jet32.JetConnectionParam.Ethernet, strRemoteFileName);
						ret = ok ? 1 : 0;
					}

					if (ret == 0)
					{
						listMessages.Add(new ResultDialogItem(ResultDialogItem.EnumIconLevel.Warning,
							strRemoteFileName + ": " + FenvoDor.Properties.Resources.DeleteErrorPS,
							contData.Name, contData.EthernetIPAddress));
						bOK = false;
					}
					else
					{
						listMessages.Add(new ResultDialogItem(ResultDialogItem.EnumIconLevel.Info,
							strRemoteFileName + ": " + FenvoDor.Properties.Resources.DeleteOK,
							contData.Name, contData.EthernetIPAddress));
					}
					connectionService.Disconnect(conn);
				}
				else
				{
					string error = FenvoDor.Properties.Resources.ConnectionErrorPS;

					// Controllers with ControllerID 32 get a different connection error text.
					if (contData.ControllerID == 32)
					{
						error = FenvoDor.Properties.Resources.ConnectionErrorPS_JX3COM;
					}

					listMessages.Add(new ResultDialogItem(ResultDialogItem.EnumIconLevel.Warning, error,
						contData.Name, contData.EthernetIPAddress));
					bOK = false;
				}
			}
			catch (Exception e)
			{
				listMessages.Add(new ResultDialogItem(ResultDialogItem.EnumIconLevel.Warning, e.Message,
					contData.Name, contData.EthernetIPAddress));
				bOK = false;
			}

			return bOK;
		}

		private bool DeleteFileFTP(Solnolia.Common.Jet32.JetConnectionParam.Ethernet ethConn, string strRemoteFileName)
		{
			bool ok = false;

			if (ethConn != null)
			{
				ok = Solnolia.Common.Jet32.Jet32Adapter.FtpDeleteFile(ethConn.IP, strRemoteFileName);
			}

			return ok;
		}

		public void AdjustModConfigDataNode(string strPrjName, string strConfigName, HardwareNode hwNode)
		{
			_treeViewCore.AdjustModConfigDataNode(strPrjName, strConfigName, hwNode);
		}

		/// <summary>
		/// Returns the XML controller data for the node's hardware ID, or null when the node, its
		/// NodeTag or its hardware node is missing.
		/// </summary>
		public Solnolia.Common.Hardware.XmlHardwareData GetModuleData(TreeNode tNode)
		{
			Solnolia.Common.Hardware.XmlHardwareData xmlData = null;

			if ((tNode != null) && (tNode.Tag != null))
			{
				NodeTag tag = tNode.Tag as NodeTag;

				if ((tag != null) && (tag.HardwareNode != null))
				{
					xmlData = _hwmClient.GetXMLControllerDataFromID(tag.HardwareNode.ID);
				}
			}

			return xmlData;
		}

		/// <summary>
		/// Each lookup that fails ends the call silently: the configuration must exist in the tree
		/// core, the project node is found among the roots by project name plus ResSystem, the
		/// configuration node under it, and the CPU node three FirstNode levels below, where the
		/// null-conditional chain gives null instead of throwing.
		/// </summary>
		public void OpenCPUWindowForSTXVM(string strPrjName, string strConfigName)
		{
			if (_treeViewCore.FindConfigNode(strPrjName, strConfigName) == null)
			{
				return;
			}

			string systemNodeName = strPrjName + " " + _treeViewCore.ResSystem;

			TreeNode projectNode = _hwmClient.FindTreeNode(systemNodeName, this.HardwareManagerTreeView.Nodes, false, false, false);

			if (projectNode == null)
			{
				return;
			}

			TreeNode configNode;
			configNode = _hwmClient.FindTreeNode(strConfigName, projectNode.Nodes, false, false, false);

			if (configNode == null)
			{
				return;
			}

			TreeNode cpuNode = configNode.FirstNode?.FirstNode?.FirstNode;

			if (cpuNode == null)
			{
				return;
			}

			OpenMDIWindow(cpuNode, true, false);
		}

		/// <summary>
		/// Moves pub/sub communications from bus node ID strOldID to hwBusNode.BusNodeID. An
		/// eight-character endpoint ID whose characters 2 to 4 equal strOldID is rebuilt as "10" +
		/// new ID + its tail from index 5; for example "10012345" with old "012" and new "034"
		/// becomes "10034345". Afterwards names and IDs are refreshed once and the project is
		/// marked modified.
		/// </summary>
		public void AdjustPubSubVariablesID(string strPrj, string strConfig, HardwareNode hwBusNode, string strOldID)
		{
			HardwareConfiguration hwConfig = _hwmClient.GetHardwareConfiguration(strPrj, strConfig);

			if ((hwConfig == null) || (hwConfig.ArrHardwareNodes.Count == 0))
			{
				return;
			}

			HardwareNode ctrlNode = hwConfig.ArrHardwareNodes[0];
			// The address layout comes from the first hardware node's XML data and is applied to
			// both subscriber and publisher variable addresses below.
			Solnolia.Common.Hardware.XmlHardwareData xmlData = _hwmClient.GetXMLControllerDataFromID(ctrlNode.ID);

			List<PubSubCommunication> listPubSub = new List<PubSubCommunication>();
			_hwmClient.PubSubCommunications.FindPubSubCommunications(strPrj, strConfig, strOldID, listPubSub);

			foreach (PubSubCommunication item in listPubSub)
			{
				if ((item.BusNodePub.ID.Length == 8) && (item.BusNodePub.ID.Substring(2, 3) == strOldID))
				{
					item.BusNodePub.ID = "10" + hwBusNode.BusNodeID + item.BusNodePub.ID.Substring(5);
					item.BusNodePub.HostID = hwBusNode.BusNodeID;
					// Only the bus-node endpoints raise PubSubIDChanged, true for the publisher
					// and false for the subscriber.
					PubSubIDChanged(strPrj, strConfig, strOldID, hwBusNode.BusNodeID, hwBusNode, true);
				}

				if ((item.CtrlNodeSub.ID.Length == 8) && (item.CtrlNodeSub.ID.Substring(2, 3) == strOldID))
				{
					item.CtrlNodeSub.ID = "10" + hwBusNode.BusNodeID + item.CtrlNodeSub.ID.Substring(5);
				}

				foreach (SubscriberVariable sv in item.CtrlNodeSub.GetVariables())
				{
					// Addresses are matched as invariant decimal digits. With a nine-digit mask,
					// BusNodeNumberPos 2, BusNodeNumberLength 3 and ModuleNumberPos 5, address
					// 100123456 with old "012" and new "034" becomes 100343456.
					string strVarID = sv.Address.ToString(
						System.Globalization.CultureInfo.InvariantCulture);

					if ((strVarID.Length == xmlData.SubscriberMask.Mask.Length) &&
						(strVarID.Substring(xmlData.SubscriberMask.BusNodeNumberPos,
							xmlData.SubscriberMask.BusNodeNumberLength) == strOldID))
					{
						strVarID = strVarID.Substring(0, xmlData.SubscriberMask.BusNodeNumberPos) + hwBusNode.BusNodeID +
							strVarID.Substring(xmlData.SubscriberMask.ModuleNumberPos);
						// Convert.ToInt32 throws on non-digit or oversized text, and nothing in
						// this method catches it.
						sv.Address = System.Convert.ToInt32(strVarID);
					}
				}

				if ((item.CtrlNodePub.ID.Length == 8) && (item.CtrlNodePub.ID.Substring(2, 3) == strOldID))
				{
					item.CtrlNodePub.ID = "10" + hwBusNode.BusNodeID + item.CtrlNodePub.ID.Substring(5);
				}

				foreach (PublisherVariable pv in item.CtrlNodePub.GetVariables())
				{
					string strVarID = pv.Address.ToString(
						System.Globalization.CultureInfo.InvariantCulture);

					if ((strVarID.Length == xmlData.SubscriberMask.Mask.Length) &&
						(strVarID.Substring(xmlData.SubscriberMask.BusNodeNumberPos,
							xmlData.SubscriberMask.BusNodeNumberLength) == strOldID))
					{
						strVarID = strVarID.Substring(0, xmlData.SubscriberMask.BusNodeNumberPos) + hwBusNode.BusNodeID +
							strVarID.Substring(xmlData.SubscriberMask.ModuleNumberPos);
						pv.Address = System.Convert.ToInt32(strVarID);
					}
				}

				if ((item.BusNodeSub.ID.Length == 8) && (item.BusNodeSub.ID.Substring(2, 3) == strOldID))
				{
					item.BusNodeSub.ID = "10" + hwBusNode.BusNodeID + item.BusNodeSub.ID.Substring(5);
					item.BusNodeSub.HostID = hwBusNode.BusNodeID;
					PubSubIDChanged(strPrj, strConfig, strOldID, hwBusNode.BusNodeID, hwBusNode, false);
				}
			}

			_hwmClient.RefreshPubSubNameID(strPrj, strConfig);
			_hwmClient.SetProjectModified(strPrj, true, false);
		}

		/// <summary>
		/// Renames pub/sub endpoints and variables after the bus node's name changes from
		/// strOldName to hwBusNode.BusNodeName, finding communications by the node's current ID. An
		/// endpoint name of prefix plus old name, optionally with a trailing "a", gets the new
		/// name; for example "PubFromAxis1a" becomes "PubFromDrive2a" when Axis1 is renamed Drive2.
		/// Variable names starting with the old name have that part replaced.
		/// </summary>
		public void AdjustPubSubVariablesName(string strPrj, string strConfig, HardwareNode hwBusNode,
				string strOldName)
		{
			HardwareConfiguration hwConfig = _hwmClient.GetHardwareConfiguration(strPrj, strConfig);

			if ((hwConfig == null) || (hwConfig.ArrHardwareNodes.Count == 0))
			{
				return;
			}

			HardwareNode ctrlNode = hwConfig.ArrHardwareNodes[0];

			List<PubSubCommunication> listPubSub = new List<PubSubCommunication>();
			_hwmClient.PubSubCommunications.FindPubSubCommunications(strPrj, strConfig, hwBusNode.BusNodeID, listPubSub);

			foreach (PubSubCommunication item in listPubSub)
			{
				if (item.BusNodePub.Name.StartsWith("PubFrom"))
				{
					// A trailing "a" marks the reverse-order link; it is kept across the rename.
					bool bReverseOrder = item.BusNodePub.Name.EndsWith(strOldName + "a");

					// accept a if it was reverse order
					string strName = item.BusNodePub.Name.Substring(7);

					// Substring(7) cannot run short after the StartsWith check; a remainder
					// matching neither form leaves the name unchanged and raises no event.
					if ((strName == strOldName) || (strName == strOldName + "a"))
					{
						string oldName = item.BusNodePub.Name;
						item.BusNodePub.Name = "PubFrom" + hwBusNode.BusNodeName + (bReverseOrder ? "a" : string.Empty);
						// oldName is kept so the event gets both names; bus-node endpoints report
						// hwBusNode and controller endpoints report ctrlNode, the first hardware
						// node.
						PubSubNameChanged(strPrj, strConfig, oldName, item.BusNodePub.Name, hwBusNode, true);
					}
				}

				foreach (PublisherVariable pv in item.BusNodePub.GetVariables())
				{
					if (pv.Name.StartsWith(strOldName))
					{
						pv.Name = hwBusNode.BusNodeName + pv.Name.Substring(strOldName.Length);
					}
				}

				if (item.CtrlNodeSub.Name.StartsWith("SubFrom"))
				{
					// The reverse-order flag for the controller's subscriber is read from the bus
					// node's publisher name, already renamed above, so the two stay paired.
					bool bReverseOrder = item.BusNodePub.Name.EndsWith(hwBusNode.BusNodeName + "a");

					// accept a if it was reverse order
					string strName = item.CtrlNodeSub.Name.Substring(7);

					if ((strName == strOldName) || (strName == strOldName + "a"))
					{
						string oldName = item.CtrlNodeSub.Name;
						item.CtrlNodeSub.Name = "SubFrom" + hwBusNode.BusNodeName + (bReverseOrder ? "a" : string.Empty);
						PubSubNameChanged(strPrj, strConfig, oldName, item.CtrlNodeSub.Name, ctrlNode, false);
					}
				}

				foreach (SubscriberVariable sv in item.CtrlNodeSub.GetVariables())
				{
					// Subscriber variable names carry "Sub_" before the node name, so
					// "Sub_Axis1_Pos" becomes "Sub_Drive2_Pos"; other names are left alone.
					if (sv.Name.StartsWith("Sub_"))
					{
						string strSubName = sv.Name.Substring(4);

						if (strSubName.StartsWith(strOldName))
						{
							sv.Name = "Sub_" + hwBusNode.BusNodeName + strSubName.Substring(strOldName.Length);
						}
					}
				}

				// PubTo reads its flag from its own old name and is renamed before SubTo, whose
				// flag depends on the renamed PubTo name.
				if (item.CtrlNodePub.Name.StartsWith("PubTo"))
				{
					bool bReverseOrder = item.CtrlNodePub.Name.EndsWith(strOldName + "a");

					// accept a if it was reverse order
					string strName = item.CtrlNodePub.Name.Substring(5);

					if ((strName == strOldName) || (strName == strOldName + "a"))
					{
						string oldName = item.CtrlNodePub.Name;
						item.CtrlNodePub.Name = "PubTo" + hwBusNode.BusNodeName + (bReverseOrder ? "a" : string.Empty);
						PubSubNameChanged(strPrj, strConfig, oldName, item.CtrlNodePub.Name, ctrlNode, true);
					}
				}

				foreach (PublisherVariable pv in item.CtrlNodePub.GetVariables())
				{
					if (pv.Name.StartsWith(strOldName))
					{
						pv.Name = hwBusNode.BusNodeName + pv.Name.Substring(strOldName.Length);
					}
				}

				if (item.BusNodeSub.Name.StartsWith("SubTo"))
				{
					// As for SubFrom above, the flag comes from the controller's PubTo name, already
					// renamed, rather than from this subscriber's own name.
					bool bReverseOrder = item.CtrlNodePub.Name.EndsWith(hwBusNode.BusNodeName + "a");

					// accept a if it was reverse order
					string strName = item.BusNodeSub.Name.Substring(5);

					if ((strName == strOldName) || (strName == strOldName + "a"))
					{
						string oldName = item.BusNodeSub.Name;
						item.BusNodeSub.Name = "SubTo" + hwBusNode.BusNodeName + (bReverseOrder ? "a" : string.Empty);
						PubSubNameChanged(strPrj, strConfig, oldName, item.BusNodeSub.Name, hwBusNode, false);
					}
				}

				foreach (SubscriberVariable sv in item.BusNodeSub.GetVariables())
				{
					if (sv.Name.StartsWith("Sub_"))
					{
						string strSubName = sv.Name.Substring(4);

						if (strSubName.StartsWith(strOldName))
						{
							sv.Name = "Sub_" + hwBusNode.BusNodeName + strSubName.Substring(strOldName.Length);
						}
					}
				}
			}

			_hwmClient.RefreshPubSubNameID(strPrj, strConfig);
			_hwmClient.SetProjectModified(strPrj, true, false);
		}

		/// <summary>
		/// Re-sorts the axes under a bus node's parent when the parent's XML data has
		/// SystembusAxesSort set. The highlighted node is used if there is one; otherwise the node
		/// is searched by strAxisName under the configuration. A missing node or tag ends the call.
		/// </summary>
		public void ResortSystembusAxes(string strPrj, string strConfig, string strAxisName)
		{
			TreeNode busNodeSelected = _nodeHilight;

			if (busNodeSelected == null)
			{
				string systemNodeName = strPrj + " " + _treeViewCore.ResSystem;
				TreeNode projectNode = _hwmClient.FindTreeNode(systemNodeName,
					this.HardwareManagerTreeView.Nodes, false, false, false);

				if (projectNode != null)
				{
					TreeNode configNode;
					configNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);

					if (configNode != null)
					{
						busNodeSelected = _treeViewCore.FindTreeNodeWithKey(strAxisName, configNode.Nodes, true);
					}
				}
			}

			if ((busNodeSelected == null) || (busNodeSelected.Tag == null))
			{
				return;
			}

			NodeTag tag = busNodeSelected.Tag as NodeTag;

			if ((tag == null) || (tag.HardwareNode == null))
			{
				return;
			}

			if ((busNodeSelected.Parent == null) || (busNodeSelected.Parent.Tag == null))
			{
				return;
			}

			TreeNode pNode = busNodeSelected.Parent;

			if (pNode.Tag != null)
			{
				NodeTag pTag = pNode.Tag as NodeTag;

				if (pTag != null)
				{
					HardwareNode hN = pTag.HardwareNode;
					Solnolia.Common.Hardware.XmlHardwareData xmlData = _hwmClient.GetXMLControllerDataFromID(hN.ID);

					if ((xmlData != null) && xmlData.SystembusAxesSort)
					{
						_treeViewCore.SortSystembusAxes(hN, pNode);
					}
				}
			}
		}

		/// <summary>
		/// Unlike ResortSystembusAxes, the axis node is always searched by strAxisName, and the
		/// client's axis data is handed to the tree core with it.
		/// </summary>
		public void CheckSimulationAxisIcon(string strPrj, string strConfig, string strAxisName, bool bSimulation)
		{
			TreeNode busNodeSelected = null;

			string systemNodeName = strPrj + " " + _treeViewCore.ResSystem;
			TreeNode projectNode = _hwmClient.FindTreeNode(systemNodeName,
				this.HardwareManagerTreeView.Nodes, false, false, false);

			if (projectNode != null)
			{
				TreeNode configNode;
				configNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);

				if (configNode != null)
				{
					busNodeSelected = _treeViewCore.FindTreeNodeWithKey(strAxisName, configNode.Nodes, true);
				}
			}

			if ((busNodeSelected == null) || (busNodeSelected.Tag == null))
			{
				return;
			}

			FenvoDor.Interfaces.IAxisData axisData = _hwmClient.GetAxis(strPrj, strConfig, strAxisName);

			_treeViewCore.CheckSimulationAxisIcon(busNodeSelected, axisData);
		}

		public bool ActiveNodesSet()
		{
			return _bActiveNodesSet;
		}

		public string GetNewControllerPath()
		{
			return _strNewControllerPath;
		}

		/// <summary>
		/// Returns an empty string when the project, configuration or axis node cannot be found.
		/// </summary>
		public string GetTreeNodePath(string strAxisName, string strPrj, string strConfig)
		{
			string axisPath = string.Empty;

			string systemNodeName = strPrj + " " + _treeViewCore.ResSystem;
			TreeNode projectNode = _hwmClient.FindTreeNode(systemNodeName,
				this.HardwareManagerTreeView.Nodes, false, false, false);

			if (projectNode != null)
			{
				TreeNode configNode;
				configNode = _hwmClient.FindTreeNode(strConfig, projectNode.Nodes, false, false, false);

				if (configNode != null)
				{
					TreeNode treeAxisNode = _treeViewCore.FindTreeNodeWithKey(strAxisName, configNode.Nodes, true);

					if (treeAxisNode != null)
					{
						axisPath = _treeViewCore.GetTreeNodePath(treeAxisNode, false);
					}
				}
			}

			return axisPath;
		}

		private void OnStopPublisherSubscriber(object sender, EventArgs e)
		{
			SendPubSubCommand(SystemCommand.StopPubSub, 121856);
		}

		private void OnRestartPublisherSubscriber(object sender, EventArgs e)
		{
			SendPubSubCommand(SystemCommand.RestartPubSub, 121857);
		}

		/// <summary>
		/// The configuration node is the grandparent of the selected node and the project name
		/// comes from its parent; a selection too shallow for that chain throws and is caught
		/// below. Supported controllers get their pub/sub bus nodes sent through a modal progress
		/// dialog; others get an information box.
		/// </summary>
		private void SendPubSubCommand(SystemCommand cmd, int helpId)
		{
			StringBuilder strErrorMessage = new StringBuilder();

			try
			{
				TreeNode treeConfig = this.HardwareManagerTreeView.SelectedNode.Parent.Parent;
				string strPrjName = treeConfig.Parent.Name;
				string strConfigName = treeConfig.Name;
				HardwareConfiguration hwConfig = _treeViewCore.FindConfigNode(strPrjName, strConfigName);

				if (((IBusNode)hwConfig.Controller).ControllerType.IsSupported(ControllerFeature.PublisherSubscriber))
				{
					var busNodes = HardwareConfigurationUtilities.FilterPubSubNodes(hwConfig.BusNodes);
					SystemCommandProgress progressDialog = new SystemCommandProgress();
					progressDialog.ShowDialog(this, cmd, busNodes, helpId);
				}
				else
				{
					MessageBox.Show(this, FenvoDor.Properties.Resources.PubSubNotSupported,
						_hwmClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				strErrorMessage.Append(" " + ex.Message);
			}
		}

		/// <summary>
		/// The root entry uses the bare project name and has its checkbox hidden.
		/// </summary>
		public void AddUnavailableProjectEntry(string strPrjName)
		{
			TreeNode newNode = this.HardwareManagerTreeView.Nodes.Add(strPrjName);
			this.HardwareManagerTreeView.HideCheckBox(newNode);
		}

		public void DeleteProjectEntry(string strPrjName)
		{
			string systemNodeName = strPrjName + " " + _treeViewCore.ResSystem;
			TreeNode projectNode = _hwmClient.FindTreeNode(systemNodeName,
				this.HardwareManagerTreeView.Nodes, false, false, false);

			if (projectNode != null)
			{
				this.HardwareManagerTreeView.Nodes.Remove(projectNode);
			}
		}

		/// <summary>
		/// Inserts a placeholder configuration node at the index and with the image saved by the
		/// last DeleteConfigEntry, so it takes the removed node's place.
		/// </summary>
		public void AddUnavailableConfigEntry(string strPrjName, string strConfigName)
		{
			string strSystemNode = strPrjName + " " + _treeViewCore.ResSystem;
			TreeNode systemNode = _hwmClient.FindTreeNode(strSystemNode, this.HardwareManagerTreeView.Nodes, false, false, false);

			if (systemNode != null)
			{
				TreeNode configNodeNode = systemNode.Nodes.Insert(_deleteConfigEntryPos, strConfigName);
				configNodeNode.ImageIndex = _configNodeImageIndex;
				configNodeNode.SelectedImageIndex = _configNodeImageIndex;
				this.HardwareManagerTreeView.HideCheckBox(configNodeNode);
			}
		}

		/// <summary>
		/// Index and image index are saved before removal, and each call overwrites the values
		/// saved by the previous one.
		/// </summary>
		public void DeleteConfigEntry(string strPrjName, string strConfigName)
		{
			string strSystemNode = strPrjName + " " + _treeViewCore.ResSystem;
			TreeNode systemNode = _hwmClient.FindTreeNode(strSystemNode, this.HardwareManagerTreeView.Nodes, false, false, false);

			if (systemNode != null)
			{
				TreeNode configNode = _hwmClient.FindTreeNode(strConfigName, systemNode.Nodes, false, false, false);
				if (configNode != null)
				{
					_deleteConfigEntryPos = configNode.Index;
					_configNodeImageIndex = configNode.ImageIndex;
					systemNode.Nodes.Remove(configNode);
				}
			}
		}
	}
}
