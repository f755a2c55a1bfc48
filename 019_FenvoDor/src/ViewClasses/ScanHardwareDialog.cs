/*
 * Runs a modal dialog that finds controllers on the network, reads the modules attached to each
 * one over a Jet32 connection, and lets the user copy scanned controllers, bus nodes and axes into
 * a working copy of the project's current hardware configuration. A scan starts either by pinging
 * the 254 hosts of a subnet or by a synchronous Jet IP scan from a chosen local address, and both
 * paths fill _listIPAddresses. AllPingsCompleted then starts one worker thread per address; each
 * worker connects, builds a HardwareNode tree through RetrieveControllerInfo and ScanModules, and
 * adds it to _listHwRootNodes. The last worker to finish posts ScanModulesCompleted to the UI
 * thread, which sorts the roots and fills the scanned tree. The user then moves nodes into the
 * current tree with the buttons or by drag and drop and edits it through context menus; Apply
 * copies its top-level nodes into arrays that the caller reads back with GetAppliedControllerData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

using IPAddressControlLib;
using NewControls;

using Solnolia.Common;
using Solnolia.Common.DataTypes.Serialization;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Jet64DotNet;

namespace FenvoDor.ViewClasses
{
	/// <summary>
	/// The ScanHardwareDialog is used to scan hardware and replace partial hardware definitions in current config by scanned hardware
	/// </summary>
	public partial class ScanHardwareDialog : Form
	{
		/// <summary>
		/// Addresses that answered a ping or the Jet IP scan, each with its GNN and a sequence ID.
		/// The list is cleared at every scan start and filled by ping callbacks under a Monitor
		/// lock. It is then sorted and handed out one entry per worker thread.
		/// </summary>
		readonly List<IPAddressContainer> _listIPAddresses;
		/// <summary>
		/// Counts completed ping callbacks; the callback that raises it to 254 schedules
		/// AllPingsCompleted. It also supplies the ID of each address found by ping, so those IDs
		/// follow the order in which replies completed.
		/// </summary>
		int _nPingCounter;
		/// <summary>
		/// Counts finished CheckControllerIP workers; the worker that brings it up to the number of
		/// addresses schedules ScanModulesCompleted.
		/// </summary>
		int _nScanModulesCounter;

		/// <summary>
		/// Main controller address as passed in; only its part before the last dot is used, to
		/// prefill the subnet field.
		/// </summary>
		readonly string _strMainControllerIPAddress;
		readonly HardwareManagerView _hwmView;
		readonly List<Controller> _listControllers;
		/// <summary>
		/// Cache of module-code XML documents keyed by upper-cased file path. ReadModuleXML fills
		/// it lazily, so each file is loaded at most once per dialog.
		/// </summary>
		readonly Dictionary<string, XmlDocument> _moduleXmlDocs;

		/// <summary>
		/// Helpers that render HardwareNode lists into the two tree views; the current-hardware
		/// helper also holds the drop position and insertion-mark state used during drag and drop.
		/// </summary>
		readonly TreeViewCore _treeViewCoreScannedHardware;
		readonly TreeViewCore _treeViewCoreCurrentHardware;
		/// <summary>
		/// Root nodes built during scanning, added under a Monitor lock; ScanModulesCompleted sorts
		/// and displays them once every worker has finished.
		/// </summary>
		readonly List<HardwareNode> _listHwRootNodes;
		/// <summary>
		/// Snapshot of the current tree taken by Apply, indexed like the tree's top-level nodes.
		/// These arrays stay null until Apply runs with at least one node, and they are only read
		/// back through GetAppliedControllerData.
		/// </summary>
		HardwareNode[] _appliedRootNodes;
		Controller[] _appliedControllers;
		Module[] _appliedModules;
		/// <summary>
		/// Maps an axis product name to its hardware ID, recorded for scanned controllers that
		/// carry an Ethernet axis; the first ID seen for a name is kept.
		/// </summary>
		readonly Dictionary<string, string> _dictAxisIDs;
		readonly string _strPrj;
		readonly string _strConfig;
		/// <summary>
		/// Context menus built by BuildContextMenus and handed to the current tree helper. The
		/// Opened handlers enable items by index, so the order of items inside each strip must not
		/// change.
		/// </summary>
		private ContextMenuStrip _contextMenuStripAddAdditionalModule;
		private ContextMenuStrip _contextMenuStripAddAdditionalModuleWithDelete;
		private ContextMenuStrip _contextMenuStripDelete;
		private ContextMenuStrip _contextMenuStripChangeController;
		/// <summary>
		/// Maps a module ID to its definition file path; AddAdditionalModule rebuilds it each time
		/// the add dialog opens, and AddModuleMethod reads it when the dialog adds an entry.
		/// </summary>
		readonly Dictionary<string, string> _mapFilenames;
		/// <summary>
		/// Copied from the selected parent's XML data in AddAdditionalModule; when true,
		/// AddModuleMethod re-sorts the system bus axes after each insert.
		/// </summary>
		bool _bControllerSystembusAxesSort;
		private readonly bool _bSTX;
		/// <summary>
		/// Default timeouts in milliseconds, used when the registry holds no stored value and when
		/// a timeout text box does not parse as a number.
		/// </summary>
		private const int PingTimeout = 1000;
		private const int JetIPScanTimeout = 1000;
		private const int ConnectTimeout = 2000;
		private const int JetIPScanConnectTimeout = 2000;

		/// <summary>
		/// The Product name of the Main Controller
		/// </summary>
		public string ProdName { get; private set; }
		/// <summary>
		/// The product ID of the Main Controller
		/// </summary>
		public string ProductId { get; private set; }

		/// <summary>
		/// Keys are control names; FocusHelper looks them up when F1 or the context help cursor
		/// targets a control.
		/// </summary>
		readonly Dictionary<string, uint> _mapHelpIDs; // mapping of control to context help id
		private const int WM_HELP = 0x0053; // user pressed F1
		private const int WM_CONTEXTMENU = 0x007B;

		/// <summary>
		/// The Dialog constructor
		/// </summary>
		public ScanHardwareDialog(HardwareManagerView hwmView, string strMainControllerIPAddress, List<Controller> listControllers, string strPrj, string strConfig)
		{
			// The designer-created controls must exist before any of the setup below touches them.
			InitializeComponent();

			StartPosition = FormStartPosition.CenterParent;

			labelScanning.Text = string.Empty;
			labelScanning.Invalidate();

			treeViewScannedHardware.HideSelection = false;

			_treeViewCoreScannedHardware = new TreeViewCore(hwmView.HWMClient, treeViewScannedHardware, false, false);
			_treeViewCoreScannedHardware.ShowPubSub(false);

			treeViewCurrentHardware.HideSelection = false;
			_treeViewCoreCurrentHardware = new TreeViewCore(hwmView.HWMClient, treeViewCurrentHardware, true, false);
			_treeViewCoreCurrentHardware.ShowPubSub(false);
			
			_hwmView = hwmView;
			_listControllers = listControllers;

			_listIPAddresses = new List<IPAddressContainer>();

			_moduleXmlDocs = new Dictionary<string, XmlDocument>();

			_listHwRootNodes = new List<HardwareNode>();

			_dictAxisIDs = new Dictionary<string, string>();

			_strPrj = strPrj;
			_strConfig = strConfig;

			// _bSTX is passed on to ChangeControllerDialog and FillControllerEntries whenever the
			// controller or product is changed.
			int nPrjType = _hwmView.HWMClient.GetProjectType(_strPrj);
			_bSTX = nPrjType == 3 || nPrjType == 4; // 3: STX, 4: SensyReadyPlus

			// fill controller and product
			_strMainControllerIPAddress = strMainControllerIPAddress;

			// Prefills the subnet field with everything before the last dot, so a.b.c.d becomes
			// a.b.c. An address without a dot is shown unchanged, and a missing address leaves the
			// field empty.
			if (!string.IsNullOrEmpty(_strMainControllerIPAddress))
			{
				string ipAdr = _strMainControllerIPAddress;
				int nIndex = _strMainControllerIPAddress.LastIndexOf(".", StringComparison.Ordinal);

				if (nIndex > -1)
				{
					ipAdr = ipAdr.Substring(0, nIndex);
				}

				IPAddressMask.Text = ipAdr;
			}

			// The handler is attached before Checked is set, so turning the radio button on runs
			// it once, which enables the subnet controls and disables the Jet IP scan controls.
			radioButtonIPAddressMask.CheckedChanged += RadioButtonIPAddressMaskCheckedChanged;
			radioButtonIPAddressMask.Checked = true;

			// Timeouts come from the HWScan registry section, with the constants as defaults. The
			// scan code writes back the values it actually uses, so the last ones used appear the
			// next time the dialog opens.
			textBoxPingTimeout.Text = RegistryHelper.GetTypedValue("HWScan", "PingTimeout", PingTimeout).ToString(CultureInfo.InvariantCulture);
			textBoxConnectTimeout.Text = RegistryHelper.GetTypedValue("HWScan", "ConnectTimeout", ConnectTimeout).ToString(CultureInfo.InvariantCulture);
			textBoxIPScanTimeout.Text = RegistryHelper.GetTypedValue("HWScan", "IPScanTimeout", JetIPScanTimeout).ToString(CultureInfo.InvariantCulture);
			textBoxIPScanConnectTimeout.Text = RegistryHelper.GetTypedValue("HWScan", "IPScanConnectTimeout", JetIPScanConnectTimeout).ToString(CultureInfo.InvariantCulture);

			// Scan and Apply start disabled. CheckIPAddress enables Scan once an address parses,
			// and Apply is enabled only after the current tree has been changed.
			buttonScan.Click += ButtonScanClick;
			buttonScan.Enabled = false;

			buttonApply.Click += ButtonApplyClick;
			buttonApply.Enabled = false;

			IPAddressMask.FieldChangedEvent += IPAddressSubnetMaskFieldChangedEvent;
			treeViewScannedHardware.MouseClick += TreeViewScannedHardwareMouseClick;

			treeViewCurrentHardware.MouseClick += TreeViewCurrentHardwareMouseClick;

			treeViewScannedHardware.AfterSelect += TreeViewScannedHardwareAfterSelect;

			treeViewScannedHardware.ItemDrag += TreeViewScannedHardwareItemDrag;

			treeViewCurrentHardware.DragDrop += TreeViewCurrentHardwareDragDrop;
			treeViewCurrentHardware.DragOver += TreeViewCurrentHardwareDragOver;
			treeViewCurrentHardware.QueryContinueDrag += TreeViewCurrentHardwareQueryContinueDrag;
			treeViewCurrentHardware.DragLeave += TreeViewCurrentHardwareDragLeave;

			treeViewCurrentHardware.KeyDown += TreeViewCurrentHardwareKeyDown;

			SizeChanged += ScanHardwareDialogSizeChanged;

			// CheckIPAddress runs before the local addresses are loaded; at this point the subnet
			// radio button is checked, so the combo box count is not consulted.
			CheckIPAddress();
			FillLocalIPAddresses();

			// Builds the context menus and fills the current tree, so it must run after both tree
			// helpers exist.
			AddCurrentHardwareNodes();

			_mapHelpIDs = new Dictionary<string, uint> {
				{ "IPAddressMask", 196752u },
				{ "buttonScan", 196753u },
				{ "buttonApply", 196754u },
				{ "textBoxPingTimeout", 196755u },
				{ "textBoxConnectTimeout", 196756u },
				{ "textBoxIPScanTimeout", 196757u },
				{ "textBoxIPScanConnectTimeout", 196758u },
				{ "radioButtonIPAddressMask", 196759u },
				{ "comboBoxJetIPScanLocal", 196760u },
				{ "treeViewScannedHardware", 196761u },
				{ "treeViewCurrentHardware", 196762u },
				{ "buttonReplaceMainController", 196763u },
				{ "buttonAddBusNode", 196764u }
			};

			toolTipReplaceMainController.SetToolTip(buttonReplaceMainController, Properties.Resources.ToolTipReplaceMainController);
			toolTipAddBusNode.SetToolTip(buttonAddBusNode, Properties.Resources.ToolTipAddBusNode);

			// The arrow buttons stay disabled until a scanned node is selected and
			// UpdateArrowButtonsAndMessage allows an operation for it.
			buttonReplaceMainController.Enabled = false;
			buttonAddBusNode.Enabled = false;

			_mapFilenames = new Dictionary<string, string>();
		}

		#region AddCurrentHardwareNodes
		/// <summary>
		/// Adds a hardware nodes hierarchy for the current hardware config
		/// </summary>
		private void AddCurrentHardwareNodes()
		{
			// Does nothing when the project has no configuration, leaving the current tree and the
			// context menus as they were.
			HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
			if (hwConfig != null)
			{
				treeViewCurrentHardware.Nodes.Clear();

				// The menus are built and registered with the tree helper before any nodes are
				// added to the tree.
				BuildContextMenus();

				// make deep copy of data,so we can change node attaching on _appliedRootNodes !
				List<HardwareNode> hardwareNodesClone = hwConfig.ArrHardwareNodes
					.Select(hwSrcNode => new HardwareNode(hwSrcNode)).ToList();

				// Each clone's Key is set to an IP address. A node with its own controller data
				// uses that data's address. A node without controller data and without a key falls
				// back to the configuration's address. A node without controller data that already
				// has a key keeps that key.
				foreach (var hardwareNode in hardwareNodesClone)
				{
					if (hardwareNode.CData == null)
					{
						if (String.IsNullOrEmpty(hardwareNode.Key))
						{
							if (hwConfig.CData != null)
							{
								hardwareNode.Key = hwConfig.CData.EthernetIPAddress;
							}
						}
					}
					else
					{
						hardwareNode.Key = hardwareNode.CData.EthernetIPAddress;
					}
				}

				// Adds all cloned roots as top-level nodes of the current tree.
				_treeViewCoreCurrentHardware.AddHardwareTreeElement(null, 
					hardwareNodesClone, 
					null, hwConfig, false, false);

				// This second pass appends a resolved address to each top-level node's text, so a
				// node labelled X with address a.b.c.d becomes X (a.b.c.d). For a non-controller
				// node with a key, the key is treated as an axis name: that axis's address is used
				// and its data is attached to the module object. A Controller node, or a node with
				// an empty key, takes the configuration's product name (when set) and its address.
				foreach (TreeNode tn in treeViewCurrentHardware.Nodes)
				{
					if (tn.Tag != null)
					{
						NodeTag nodeTag = tn.Tag as NodeTag;
						if (nodeTag != null)
						{
							string strIPAdress = string.Empty;
							if (nodeTag.HardwareNode.CData == null)
							{
								if (nodeTag.ID != "Controller" && !string.IsNullOrEmpty(nodeTag.HardwareNode.Key))
								{
									IAxis axis = hwConfig.GetAxisByName(nodeTag.HardwareNode.Key);
									if (axis != null)
									{
										strIPAdress = axis.IPAddress;

										if (nodeTag.ModuleObject != null)
										{
											nodeTag.ModuleObject.AxisData = axis;
										}
									}
								}
								else if (hwConfig.CData != null)
								{
									if (!string.IsNullOrEmpty(hwConfig.CData.ProductName))
									{
										tn.Text = hwConfig.CData.ProductName;
									}

									strIPAdress = hwConfig.CData.EthernetIPAddress;
								}
							}
							else
							{
								strIPAdress = nodeTag.HardwareNode.CData.EthernetIPAddress;
							}

							if (!String.IsNullOrEmpty(strIPAdress))
							{
								string strTreeNodeText = tn.Text + " (" + strIPAdress + ")";
								tn.Text = strTreeNodeText;
							}
						}
					}
				}

				treeViewCurrentHardware.ExpandAll();
			}
		}
		#endregion

		#region TreeViewCurrentHardwareKeyDown
		/// <summary>
		/// Event handler for current Hardware TreeView's KeyDown event
		/// </summary>
		private void TreeViewCurrentHardwareKeyDown(object sender, KeyEventArgs e)
		{
			// Delete asks for confirmation and removes the selected node. Apply is enabled even
			// when the deletion is declined or refused, and the arrow buttons are refreshed only
			// when a scanned node is selected.
			if (e.KeyCode == Keys.Delete)
			{
				DeleteAdditionalModule(sender, e);
				buttonApply.Enabled = true;
				if (treeViewScannedHardware.SelectedNode != null)
				{
					UpdateArrowButtonsAndMessage();
				}
			}
		}
		#endregion

		#region ProcessCmdKey
		/// <summary>
		/// Process special key commands (Escape)
		/// </summary>
		/// <param name="msg">The windows message</param>
		/// <param name="keyData">The key pressed</param>
		/// <returns>Indicator if Key handled</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Check the key pressed
			if (keyData == Keys.Escape)
			{
				// Escape goes through Close, so while a scan is running the Closing handler
				// cancels it and the dialog stays open.
				Close();
				return true; // Indicate the Escape key has been handled and to suppress further processing
			}
			// move on to the base default method if escape key not pressed
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region FillLocalIPAddresses
		/// <summary>
		/// Adds local IP Addresses into the ComboBox "comboBoxJetIPScanLocal"
		/// </summary>
		private void FillLocalIPAddresses()
		{
			// Addresses come back from the Jet32 library as 32-bit values and are converted to
			// text one by one. A failed list query leaves the combo box empty, and a failed
			// conversion skips just that entry.
			var dwords = new List<uint>();
			if (!Jet32.Jet32GetLocalIPAddressesDotNet(ref dwords))
			{
				return;
			}

			foreach(uint uintAddress in dwords)
			{
				// A 50-character buffer, passed with the same size to the conversion call.
				StringBuilder strIPAddress = new StringBuilder(50);
				var converted = Jet32.Jet32ConvertIPAddressToStrW(uintAddress, strIPAddress, 50);
				if (Convert.ToBoolean(converted))
				{
					comboBoxJetIPScanLocal.Items.Add(strIPAddress.ToString());
				}
			}

			// Preselecting the first address means SelectedItem is set whenever the box has items,
			// which ButtonScanClick relies on in Jet IP scan mode.
			if (comboBoxJetIPScanLocal.Items.Count > 0)
			{
				comboBoxJetIPScanLocal.SelectedIndex = 0;
			}
		}
		#endregion

		#region RadioButtonCheckedChanged
		/// <summary>
		/// The RadioButtonIPAddressMask.CheckedChanged event handler
		/// </summary>
		private void RadioButtonIPAddressMaskCheckedChanged(object sender, EventArgs e)
		{
			// Only radioButtonIPAddressMask is wired to this handler. Checking the other radio
			// button unchecks this one, which fires it too. Each group of controls then follows
			// its own radio button.
			IPAddressMask.Enabled = radioButtonIPAddressMask.Checked;
			labelTimeouts.Enabled = radioButtonIPAddressMask.Checked;
			labelMS.Enabled = radioButtonIPAddressMask.Checked;
			textBoxPingTimeout.Enabled = radioButtonIPAddressMask.Checked;
			textBoxConnectTimeout.Enabled = radioButtonIPAddressMask.Checked;

			comboBoxJetIPScanLocal.Enabled = radioButtonJetIPScan.Checked;
			labelTimeoutsJetIPScan.Enabled = radioButtonJetIPScan.Checked;
			labelIPScanMS.Enabled = radioButtonJetIPScan.Checked;
			textBoxIPScanTimeout.Enabled = radioButtonJetIPScan.Checked;
			textBoxIPScanConnectTimeout.Enabled = radioButtonJetIPScan.Checked;

			// Whether Scan is available depends on the mode, so it is re-evaluated after each
			// switch.
			CheckIPAddress();
		}
		#endregion

		#region ScanHardwareDialogSizeChanged
		/// <summary>
		/// The ScanHardwareDialog.SizeChanged event handler
		/// </summary>
		void ScanHardwareDialogSizeChanged(object sender, EventArgs e)
		{
			// labelCurrentHardware.Location stays at the same position
			Point labelLocation = labelCurrentHardware.Location;
			labelCurrentHardware.Location = labelLocation;
		}
		#endregion

		#region TreeViewCurrentHardwareMouseClick

		/// <summary>
		/// The Current Treeview Mouse Click event handler
		/// </summary>
		private void TreeViewCurrentHardwareMouseClick(object sender, MouseEventArgs e)
		{
			// Only right clicks matter here. Selecting the node under the cursor makes the context
			// menu handlers, which read SelectedNode, act on the node that was clicked.
			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			TreeNode node = treeViewCurrentHardware.GetNodeAt(e.X, e.Y);
			if (node != null)
			{
				treeViewCurrentHardware.SelectedNode = node;

				// A node without its own strip gets an empty one, so right-clicking it shows no
				// menu items.
				if (node.ContextMenuStrip == null)
				{
					node.ContextMenuStrip = new ContextMenuStrip();
				}
			}
		}
		#endregion

		#region IsControllerTypeInCurrentHardware

		/// <summary>
		/// Check, if scanned controller data is already available in current hardware
		/// </summary>
		/// <param name="nodeTag">The node tag</param>
		/// <returns>true if the scanned controller data is already available in current hardware, false otherwise</returns>
		private bool IsControllerTypeInCurrentHardware(NodeTag nodeTag)
		{
			// Returns false when the tag or its hardware node is missing, and when the project has
			// no configuration.
			if (nodeTag == null || nodeTag.HardwareNode == null)
			{
				return false;
			}

			HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
			if (hwConfig == null)
			{
				return false;
			}


			var controllerToCheck = nodeTag.HardwareNode;



			// Only top-level nodes are checked. A match is a main controller node whose hardware
			// ID equals the scanned node's ID, whatever its address.
			foreach (var item in treeViewCurrentHardware.Nodes)
			{
				var node = item as TreeNode;

				if (node == null || (node.Tag as NodeTag)?.IsMainController() != true)
				{
					continue;
				}

				var currentController = (node.Tag as NodeTag)?.HardwareNode;
				if (currentController == null)
				{
					continue;
				}

				if (currentController.ID == controllerToCheck.ID)
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region IsBusNodeInCurrentHardware

		/// <summary>
		/// Check, if scanned controller data is already available in current hardware
		/// </summary>
		/// <param name="nodeTag">The node tag</param>
		/// <returns>true if the scanned controller data is already available in current hardware, false otherwise</returns>
		private bool IsBusNodeInCurrentHardware(NodeTag nodeTag)
		{
			if (nodeTag == null || nodeTag.HardwareNode == null)
			{
				return false;
			}

			HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
			if (hwConfig == null)
			{
				return false;
			}

			// Scanned keys have the form address|GNN|ID, built in RetrieveControllerInfo. strName
			// receives the address part and gnnValue the GNN, which stays 0 when it does not
			// parse.
			string strName;
			int gnnValue;

			// initiazlie strName and nGNNValue with values to find
			var tempA = nodeTag.HardwareNode.Key.Split(new char[] { '|' });
			if (tempA.Count() != 0)
			{
				strName = tempA[0];
				int.TryParse(tempA[1], out gnnValue);
			}
			else
			{
				return false; // can not initialize with values to test
			}

			// Only top-level bus nodes of the current tree are compared.
			foreach (var obj in treeViewCurrentHardware.Nodes)
			{
				var tn = obj as TreeNode;

				if (tn == null || (tn.Tag as NodeTag)?.IsBusNode() != true)
				{
					continue;
				}


				var hardwareNode = (tn.Tag as NodeTag)?.HardwareNode;
				if (hardwareNode == null)
				{
					continue;
				}
				int gnn;
				// A bus node whose BusNodeID does not parse gets gnn 0.
				int.TryParse(hardwareNode.BusNodeID, out gnn);

				if (gnn <= 0 && tn.Tag != null && !(tn.Tag as NodeTag).IsBusNode()) // only bus nodes have "official" GNNs
				{
					continue;
				}

				string strKeyOrIP = "";
				{
					var strVals = hardwareNode.Key.Split(new char[] { '|' });
					if (!strVals.Any())
					{
						continue;
					}

					// For an axis node, the key starts with the axis name. If the key's second
					// part equals the scanned address, the node counts as present. Otherwise the
					// address is taken from the configuration's axis of that name, or failing that
					// from the key's second part.
					if ((tn.Tag as NodeTag).IsAxis())
					{
						string tempAxisName = strVals[0];

						// test if supplied GNN (modules) and Axisname (axis) are identical
						// if same as selected node -> it is o.k.
						if (strVals.Count()>1  && strName == strVals[1])
						{
							// module specifies already existing name? -> OK
							return true;
						}
						AxisData axis = hwConfig.FindAxis(tempAxisName);
						if (axis != null)
						{
							strKeyOrIP = axis.IPAddress; // IP Address of element to check
						}
						else if (strVals.Count() > 1)
						{
							// use GNN from axis
							strKeyOrIP = strVals[1];
						}
					}
					else
					{
						strKeyOrIP = strVals[0]; // IP Address of element to check
					}


					// check only GNN and IP... Name -> GNN is sufficent. 
					if (gnn != gnnValue && gnnValue != 65535 && gnnValue!=0)
					{
						continue; // GNN of element to check is not identical to Element to check with!
					}

						// The address must then match exactly as text.
						if (strKeyOrIP != strName)
						{
							continue; // IP Address of element to check is not identical to Element to check with!
						}

					// every value found -> element already exiting.
					return true;
				}
			}

			return false; // element not existing, yet
		}
		#endregion

		#region UpdateArrowButtonsAndMessage

		/// <summary>
		/// Tests if an operation is possible and updates the current arrow up and down buttons for Current Config and Scanned Hardware
		/// </summary>
		/// <returns>An Indicator of arrow button state (enabled/disabled)</returns>
		private bool UpdateArrowButtonsAndMessage()
		{
			// First runs the general replace/add check with drawing off and no target point; if
			// that check fails, both buttons are disabled whatever the node type.
			if (!this.TreeViewCurrentHardwareReplaceOrAddAllowed(treeViewScannedHardware.SelectedNode, 
																 treeViewCurrentHardware.SelectedNode, 
																 default(Point), false))
			{
				buttonReplaceMainController.Enabled = false;
				buttonAddBusNode.Enabled = false;
				textBoxMessage.Text = Properties.Resources.NoOperationPossible;
				return false;
			}
			NodeTag nodeTagScanned = null;

			if (treeViewScannedHardware.SelectedNode != null)
			{
				nodeTagScanned = treeViewScannedHardware.SelectedNode.Tag as NodeTag;
			}

			// For an allowed scanned node, a main controller enables only Replace and a bus node
			// enables only Add. A bus node already present in the current tree enables neither and
			// shows a message. Only the enabling branch returns true, which CheckCanReplaceOrAdd
			// passes on to its callers.
			if (nodeTagScanned != null)
			{
				buttonReplaceMainController.Enabled = false;
				buttonAddBusNode.Enabled = false;

				if(nodeTagScanned.IsMainController() || nodeTagScanned.IsBusNode())
				{
					if (!nodeTagScanned.IsMainController() && IsBusNodeInCurrentHardware(nodeTagScanned))
					{
						buttonReplaceMainController.Enabled = false;
						buttonAddBusNode.Enabled = false;
						textBoxMessage.Text = Properties.Resources.ABusNodeAlreadyExists;
					}
					else
					{
						buttonReplaceMainController.Enabled = nodeTagScanned.IsMainController();
						buttonAddBusNode.Enabled = nodeTagScanned.IsBusNode();
						textBoxMessage.Text = "";
						return true;
					}
				}
				else
				{
					buttonReplaceMainController.Enabled = false;
					buttonAddBusNode.Enabled = false;
					textBoxMessage.Text = Properties.Resources.NoOperationPossible;
				}
			}
			else
			{
				buttonReplaceMainController.Enabled = false;
				buttonAddBusNode.Enabled = false;
				textBoxMessage.Text = Properties.Resources.NoOperationPossible;
			}
			return false;
		}
		#endregion

		#region TreeViewScannedHardwareAfterSelect

		/// <summary>
		/// The Scanned Treeview AfterSelect event handler
		/// </summary>
		private void TreeViewScannedHardwareAfterSelect(object sender, TreeViewEventArgs e)
		{
			// Selecting a scanned node, including the selection made in code after a scan,
			// refreshes the button state and the message.
			UpdateArrowButtonsAndMessage();
		}
		#endregion

		#region TreeViewScannedHardwareMouseClick

		/// <summary>
		/// The Scanned Treeview Mouse Click event handler
		/// </summary>
		private void TreeViewScannedHardwareMouseClick(object sender, MouseEventArgs e)
		{
			// A right click selects the node under the cursor, which raises AfterSelect and so
			// refreshes the buttons.
			if (e.Button != MouseButtons.Right)
			{
				return;
			}


			TreeNode node = treeViewScannedHardware.GetNodeAt(e.X, e.Y);
			if (node != null)
			{
				treeViewScannedHardware.SelectedNode = node;
			}
		}

		#endregion

		#region IPAddressSubnetMaskFieldChangedEvent
		/// <summary>
		/// The IPAddressMask.FieldChangedEvent event handler
		/// </summary>
		private void IPAddressSubnetMaskFieldChangedEvent(object sender, FieldChangedEventArgs e)
		{
			CheckIPAddress();
		}
		#endregion

		#region CheckIPAddress
		/// <summary>
		/// Check if the IP address is valid for the Ping
		/// </summary>
		public void CheckIPAddress()
		{
			// In subnet mode, Scan is enabled when the field text parses as an IP address. In Jet
			// IP scan mode, it needs at least one local address in the combo box.
			if (radioButtonIPAddressMask.Checked)
			{
				string strIPAddress = IPAddressMask.Text;
				// A trailing dot, as in a partly typed a.b.c., gets a 1 appended so the text can
				// still parse.
				if (!string.IsNullOrEmpty(strIPAddress) && strIPAddress[strIPAddress.Length - 1] == '.')
				{
					strIPAddress += "1";
				}

				if (strIPAddress == null)
				{
					return;
				}

				IPAddress address;
				if (IPAddress.TryParse(strIPAddress, out address))
				{
					bool addressValid = address.GetAddressBytes().Length >= 3;
					buttonScan.Enabled = addressValid;
					return;
				}

				buttonScan.Enabled = false;
			}
			else if (radioButtonJetIPScan.Checked)
			{
				buttonScan.Enabled = comboBoxJetIPScanLocal.Items.Count > 0;
			}
		}
		#endregion

		#region ButtonScanClick
		/// <summary>
		/// The ButtonScan.Click event handler
		/// </summary>
		private void ButtonScanClick(object sender, EventArgs e)
		{
			// disable user input
			buttonScan.Enabled = false;
			// The wait cursor, the hidden control box and the Closing handler lock the dialog for
			// the scan. Every path that ends a scan restores the cursor and control box, removes
			// the handler and re-enables Scan.
			labelScanning.Text = Properties.Resources.HardwareScanStarted;
			labelScanning.Invalidate();
			Cursor = Cursors.WaitCursor;
			ControlBox = false;
			Closing += ScanHardwareDialogClosing;

			// Results of any previous scan are discarded before new ones arrive.
			treeViewScannedHardware.Nodes.Clear();
			_listIPAddresses.Clear();
			_listHwRootNodes.Clear();
			_dictAxisIDs.Clear();

			// Forces a synchronous repaint so the cleared tree and the status text are visible
			// before the blocking work below.
			Invalidate();
			Update();

			// "delay" for ui update until above updated items are drawn.
			// If omitted, labelScanning update comes too late.
			Thread.Sleep(5);

			if (radioButtonIPAddressMask.Checked)
			{
				// The last of these bytes is overwritten in the loop, so only the first three
				// fields of the subnet entry matter.
				byte[] addressBytes = IPAddressMask.GetAddressBytes();

				_nPingCounter = 0;

				labelScanning.Text = Properties.Resources.PingNetwork;
				labelScanning.Invalidate();

                // Unparsable text falls back to the default, and the value actually used is stored
                // for next time.
                int pingTimeout;
                if (!Int32.TryParse(textBoxPingTimeout.Text, out pingTimeout))
                {
                    pingTimeout = PingTimeout;
                }

				RegistryHelper.SetValue("HWScan", "PingTimeout", pingTimeout);

				try
				{
					// Sends 254 asynchronous pings for host numbers 1 to 254, each with its own
					// Ping object and with the address as user state. Completion counting in
					// IPPingCompleted expects exactly 254 sends. The 5 ms sleep spaces the sends
					// apart.
					for (int i = 1; i <= 254; i++)
					{
						addressBytes[3] = Convert.ToByte(i);

						IPAddress ipAddress = new IPAddress(addressBytes);

						Ping ping = new Ping();

						ping.PingCompleted += IPPingCompleted;

						ping.SendAsync(ipAddress, pingTimeout, ipAddress);

						Thread.Sleep(5);
					}
				}
				catch (Exception ex)
				{
					// On failure the message is shown and the dialog is unlocked so another scan
					// can be started.
					string message = ex.Message;

					if (ex.InnerException != null)
					{
						message = ex.InnerException.Message;
					}

					MessageBox.Show(this, message, _hwmView.HWMClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

					labelScanning.Text = Properties.Resources.ScanCompleted;
					labelScanning.Invalidate();

					Cursor = Cursors.Default; // = default position
					ControlBox = true;
					Closing -= ScanHardwareDialogClosing;
					buttonScan.Enabled = true;
				}
			}
			else
			{
				// Jet IP scan mode. The status is painted first because the scan call below blocks
				// the UI thread until it returns.
				labelScanning.Text = Properties.Resources.ScanController;
				labelScanning.Invalidate();

				labelScanning.Update();

				Thread.Sleep(5);

				string strIPAddress = comboBoxJetIPScanLocal.SelectedItem.ToString();
				UInt32 uiIPAddress = 0;

				// Converts the selected local address to its 32-bit form; the method returns at
				// once if the conversion fails.
				var converted = Jet32.Jet32ConvertIPAddressW(strIPAddress, ref uiIPAddress);
				if (!Convert.ToBoolean(converted))
				{
					return;
				}

                uint ipScanTimeout;
                if (!UInt32.TryParse(textBoxIPScanTimeout.Text, out ipScanTimeout))
                {
                    ipScanTimeout = JetIPScanTimeout;
                }

				RegistryHelper.SetValue("HWScan", "IPScanTimeout", ipScanTimeout);

				List<Jet32.JET32IPSCANINFODotNet> listIPScanInfo = new List<Jet32.JET32IPSCANINFODotNet>();
				// The Jet IP scan returns every responder together with its GNN. IDs are numbered
				// from 1 in result order, and AllPingsCompleted is called directly because no ping
				// callbacks are involved.
				if (Jet32.Jet32JetIPScanSyncDotNet(uiIPAddress, ipScanTimeout, ref listIPScanInfo))
				{
					int nIPCounter = 1;
					foreach (Jet32.JET32IPSCANINFODotNet jetIPScanInfo in listIPScanInfo)
					{
						IPAddress ipAddress = new IPAddress(jetIPScanInfo.ulIPAddress);

						IPAddressContainer ipAdrContainer = new IPAddressContainer{ IPAddress = ipAddress, GNN = jetIPScanInfo.wGlobalNetworkNumber, ID = nIPCounter };

						_listIPAddresses.Add(ipAdrContainer);

						nIPCounter++;
					}

					AllPingsCompleted();
				}
				else
				{
					// A failed scan unlocks the dialog with nothing found.
					labelScanning.Text = Properties.Resources.ScanCompleted;
					labelScanning.Invalidate();

					Cursor = Cursors.Default;
					ControlBox = true;
					Closing -= ScanHardwareDialogClosing;
					buttonScan.Enabled = true;
				}
			}
		}
		#endregion

		#region ScanHardwareDialogClosing
		/// <summary>
		/// The ScanHardwareDialog.Closing event handler
		/// </summary>
		private static void ScanHardwareDialogClosing(object sender, CancelEventArgs e)
		{
			// while scanning cancel closing of dialog to avoid crash
			e.Cancel = true;
		}
		#endregion

		#region IPPingCompleted
		/// <summary>
		/// Is called when pinging of every IP address has been completed
		/// </summary>
		private void IPPingCompleted(object sender, PingCompletedEventArgs e)
		{
			// Only successful replies are recorded. Each one gets GNN 65535 and the current
			// completion count as its ID, which later breaks ties when sorting.
			if (e.Reply != null && (int)e.Reply.Status == 0) // 0 -> Success
			{
				// lock access to list of controllers
				Monitor.Enter(_listIPAddresses);

				IPAddressContainer ipAdrContainer = new IPAddressContainer{ IPAddress = e.Reply.Address, GNN = 65535, ID = _nPingCounter };

				_listIPAddresses.Add(ipAdrContainer);

				Monitor.Exit(_listIPAddresses);
			}

			// Every callback is counted, whether or not it succeeded. The 254th completion posts
			// AllPingsCompleted to the UI thread with BeginInvoke, so it runs after this callback
			// returns.
			if (Interlocked.Increment(ref _nPingCounter) < 254)
			{
				return;
			}

			MethodInvoker methodInvoker = AllPingsCompleted;
			BeginInvoke(methodInvoker);
		}
		#endregion

		#region IPAddressComparer
		/// <summary>
		/// Helper function for comparing IP addresses
		/// </summary>
		private static int IPAddressComparer(IPAddressContainer ip1, IPAddressContainer ip2)
		{
			// Return -1, if the address of object ip1 is smaller than the address of object ip2,
			// return 1, if the address of object ip1 is greater than the address of object ip2,
			// return 0, if the address of object ip1 is exactly equal to the address of object ip2.
			int nCompareValue = 0;
			// Compares the four address bytes in order, so host byte 9 sorts before host byte 10
			// even though a text comparison would put 10 first. Equal addresses fall back to ID
			// order, and equal IDs give 1.
			byte[] binIP1 = ip1.IPAddress.GetAddressBytes();
			byte[] binIP2 = ip2.IPAddress.GetAddressBytes();
			for (int i = 0; i < 4; i++)
			{
				if (binIP1[i] < binIP2[i])
				{
					nCompareValue = -1;
					break;
				}

				if (binIP1[i] > binIP2[i])
				{
					nCompareValue = 1;
					break;
				}
			}

			if (nCompareValue == 0)
			{
				nCompareValue = ip1.ID < ip2.ID ? -1 : 1;
			}

			return nCompareValue;
		}
		#endregion

		#region AllPingCompleted
		/// <summary>
		/// Is Called when pinging of every IP address has been completed
		/// Sorts the ips in an ascending order
		/// </summary>
		public void AllPingsCompleted()
		{
			// sort list to have IP addresses in ascending order
			_listIPAddresses.Sort(IPAddressComparer);

			// start a thread to check for a valid IP Address
			_nScanModulesCounter = 0;

			// The status switches from pinging to controller scanning before the workers start.
			labelScanning.Text = Properties.Resources.ScanController;
			labelScanning.Invalidate();

			// Starts one thread per found address, each given its container and the total count.
			// The counter reset above must happen before any thread starts: threads increment the
			// counter as they finish, and the one reaching the total schedules
			// ScanModulesCompleted.
			foreach (var ipAdrContainer in _listIPAddresses)
			{
				ParameterizedThreadStart callScanIPsParam = CheckControllerIP;

				Thread newThread = new Thread(callScanIPsParam) { Name = "ScanHardware_CheckControllerIP_Thread" };

				object[] paramArray = new object[] { ipAdrContainer, _listIPAddresses.Count };

				newThread.Start(paramArray);
			}

			// With no addresses, no thread runs, so the dialog is unlocked here instead of in
			// ScanModulesCompleted.
			if (_listIPAddresses.Count == 0)
			{
				labelScanning.Text = Properties.Resources.ScanCompleted;
				labelScanning.Invalidate();

				Cursor = Cursors.Default;
				ControlBox = true;
				Closing -= ScanHardwareDialogClosing;
				buttonScan.Enabled = true;
			}
		}
		#endregion

		#region CheckControllerIP
		/// <summary>
		/// Checks, if the TCP/IP connection to an IP address is OK.
		/// If so, the connection service tries to open a Jet ethernet interface to the controller.
		/// If this connection is established, the RetrieveControllerInfo function reads the Controller-ID and the Controller-Option.
		/// If the product data is supported, the ScanModules function scans the modules that are attached to the controller.
		/// </summary>
		public void CheckControllerIP(object paramObject)
		{
			// Runs on a worker thread. paramObject is the array built in AllPingsCompleted: the
			// address container followed by the total number of addresses.
			object[] parray = (object[])paramObject;

			// The connect timeout comes from the text box of the active mode. It falls back to
			// that mode's default when it does not parse, and it is saved to the registry.
			int nEthernetTimeout = ConnectTimeout;

			if (radioButtonIPAddressMask.Checked)
			{
                if (!Int32.TryParse(textBoxConnectTimeout.Text, out nEthernetTimeout))
                {
                    nEthernetTimeout = ConnectTimeout;
                }
                RegistryHelper.SetValue("HWScan", "ConnectTimeout", nEthernetTimeout);
            }
			else if (radioButtonJetIPScan.Checked)
			{
				if (!Int32.TryParse(textBoxIPScanConnectTimeout.Text, out nEthernetTimeout))
                {
                    nEthernetTimeout = JetIPScanConnectTimeout;
                }
				RegistryHelper.SetValue("HWScan", "IPScanConnectTimeout", nEthernetTimeout);
			}

			var ipAdrContainer = (IPAddressContainer)parray[0];

			Jet32.INTERFACEPARAMWDotNet interfaceParam;
			Jet32.CONNECTINFODotNet connectInfo;
			// Builds Jet32 interface parameters for an Ethernet connection to this address with
			// default ports; the connection info output is not used further here.
			ConnectionHelper.FillInterfaceParam(new ControllerData {Ethernet = true, CtrlType = 254, 
                EthernetIPAddress = ipAdrContainer.IPAddress.ToString(), EthernetTimeout = nEthernetTimeout, 
                EthernetPortnumber = "default", EthernetPortnumberPCOM = "default"}, false, out interfaceParam, out connectInfo);

			// JetConnect
			IConnectionService connService = ServiceProvider.Get<IConnectionService>();
			var connection = new ConnectionJet32(interfaceParam);
			int nReturnValue = connService.Connect(connection);
			// A nonzero Connect result leads to the module scan. RetrieveControllerInfo runs on
			// the UI thread through the synchronous Invoke, so it has finished using the handle
			// before Disconnect closes the connection.
			if (nReturnValue != 0)
            {
                Invoke(new System.Action(() => 
                    RetrieveControllerInfo(ipAdrContainer, connection.ConnectionInfo.ControllerId, (ushort)connection.ConnectionInfo.ControllerOption,connection.Jet32Handle)));
                connService.Disconnect(connection);
			}

			// check if all IP's done
			if (Interlocked.Increment(ref _nScanModulesCounter) < (int)parray[1])
			{
				return;
			}

			MethodInvoker methodInvoker = ScanModulesCompleted;
			BeginInvoke(methodInvoker);
			// Reset so the next scan starts counting from zero.
			_nScanModulesCounter = 0;
		}
		#endregion

		#region RetrieveControllerInfo
		/// <summary>
		/// Retrieves the controller info
		/// </summary>
		/// <param name="ipAdrContainer">The IP Address container</param>
		/// <param name="nControllerID">The controller ID</param>
		/// <param name="wControllerOption">The controller option</param>
		/// <param name="nJet32Handle">The jet32 handle</param>
		private void RetrieveControllerInfo(IPAddressContainer ipAdrContainer, int nControllerID, ushort wControllerOption,int nJet32Handle)
		{
			// A result is produced only when the controller ID maps both to a known Controller and
			// to XML controller data; anything else found at the address is dropped.
			Controller controller = GetControllerWithID(nControllerID);
			if (controller == null)
			{
				return;
			}

			XmlHardwareData xmlControllerData = _hwmView.HWMClient.GetXMLControllerDataFromID(controller.ID);
			if (xmlControllerData == null)
			{
				return;
			}

			HardwareNode hwRootNode = new HardwareNode();
			HardwareNode hwAxisNode = null;

			// Builds the whole module tree under hwRootNode by reading registers through the
			// handle. hwAxisNode comes back set when a fixed module has been diverted as an
			// Ethernet axis.
			ScanModules(xmlControllerData, hwRootNode, ref hwAxisNode, xmlControllerData.ID, nJet32Handle, string.Empty);

			bool bControllerAxis = false;
			// When there is an axis node and EthernetAxisMode is nonzero, the controller name is
			// appended to the axis name. If bit 0 of the mode is clear, the axis node replaces the
			// controller as the only root. If it is set, both are kept as separate roots with the
			// same key, which later groups them under one tree node.
			if (hwAxisNode != null && xmlControllerData.EthernetAxisMode != 0)
			{
				bControllerAxis = true;

				hwAxisNode.Name = hwAxisNode.Name + " " + xmlControllerData.Name;

				if ((xmlControllerData.EthernetAxisMode & 1) == 0)
				{
					bControllerAxis = false;
					hwRootNode = hwAxisNode;
				}
				else
				{
					hwAxisNode.Key = ipAdrContainer.IPAddress + "|" + ipAdrContainer.GNN + "|" + ipAdrContainer.ID;
				}

				// save list of axis IDs and list of product IDs
				string strName = xmlControllerData.Name;
				string strID = xmlControllerData.ID;

				if (!_dictAxisIDs.ContainsKey(strName))
				{
					_dictAxisIDs.Add(strName, strID);
				}
			}

			// This address|GNN|ID key format is parsed again by HardwareNodeComparer,
			// ScanModulesCompleted, IsBusNodeInCurrentHardware and ExtractGnn.
			hwRootNode.Key = ipAdrContainer.IPAddress  + "|" + ipAdrContainer.GNN + "|" + ipAdrContainer.ID;

			string prodID = null;
			string prodName = null;
			// Product ID and name are set only when the product can be determined online;
			// otherwise they stay unset on the node.
			if (ProductUtilities.DetermineProductOnline(nJet32Handle, string.Empty, nControllerID, out prodID, out prodName, null))
			{
				hwRootNode.ProductId = prodID;
				hwRootNode.ProductName = prodName;
			}

			// lock access to list of controllers
			Monitor.Enter(_listHwRootNodes);
			// The controller root and, when it is kept separately, its axis root are added
			// together while the lock is held.
			_listHwRootNodes.Add(hwRootNode);

			// controller axis, fill also axis list (list of roots !)
			if (bControllerAxis)
			{
				_listHwRootNodes.Add(hwAxisNode);
			}

			Monitor.Exit(_listHwRootNodes);
		}
		#endregion

		#region ScanModules
		/// <summary>
		/// Scans all modules of a Solnolia jetSym controller
		/// </summary>
		/// <param name="xmlControllerData">Controller data</param>
		/// <param name="hwRootNode">The hardware root node</param>
		/// <param name="hwAxisNode">The hardware axis node</param>
		/// <param name="strID">ID</param>
		/// <param name="nJet32Handle">The jet32 handle</param>
		/// <param name="strModuleNumber">The module number</param>
		public void ScanModules(XmlHardwareData xmlControllerData, HardwareNode hwRootNode, ref HardwareNode hwAxisNode, string strID, int nJet32Handle, string strModuleNumber)
		{
			// Recursive. It fills hwRootNode with the ID and name for strID, then adds fixed sub
			// nodes and any modules read from the controller. An unknown ID falls back to the data
			// for M523, and the method does nothing if that is missing too.
			XmlHardwareData xmlModuleData = _hwmView.HWMClient.GetXMLControllerDataFromID(strID);
			if (xmlModuleData == null)
			{
				xmlModuleData = _hwmView.HWMClient.GetXMLControllerDataFromID("M523");
				if (xmlModuleData == null)
				{
					return;
				}
			}

			hwRootNode.ID = xmlModuleData.ID;
			hwRootNode.Name = xmlModuleData.Name;

			// Fixed data nodes without a product ID are expanded over the range from ID to IDEnd,
			// so M10 to M12 yields M10, M11 and M12, each scanned recursively. Each step keeps the
			// first letter and adds one to the number after it, so the loop stops only on an ID
			// that this stepping reaches.
			foreach (Node dataNode in xmlModuleData.ArrDataNodes)
			{
				if (dataNode.Fixed)
				{
					if (string.IsNullOrEmpty(dataNode.ProductID))
					{
						// scan all fixed modules of dataNode
						string strID1 = dataNode.ID;

						string strEnd = dataNode.ID;
						if (!string.IsNullOrEmpty(dataNode.IDEnd))
						{
							strEnd = dataNode.IDEnd;
						}

						string strOldID;
						do
						{
							HardwareNode hwSubNode = new HardwareNode();

							ScanModules(xmlControllerData, hwSubNode, ref hwAxisNode, strID1, nJet32Handle, strModuleNumber);

							bool bReallyAddSubNode = true;

							// A data node whose RegKey has the form root\sub is added only when
							// that registry value reads yes, with no as the default. A RegKey
							// without a backslash does not restrict it.
							if (!string.IsNullOrEmpty(dataNode.RegKey))
							{
								int nKeyIndex = dataNode.RegKey.IndexOf("\\", StringComparison.Ordinal);
								if (nKeyIndex > -1)
								{
									string strRoot = dataNode.RegKey.Substring(0, nKeyIndex);
									string strSub = dataNode.RegKey.Substring(nKeyIndex + 1);
									bReallyAddSubNode = RegistryHelper.GetValue(strRoot, strSub, "no").Equals("yes");
								}
							}

							if (bReallyAddSubNode)
							{
								hwRootNode.AddNode(hwSubNode);
							}

							strOldID = strID1;

							int nNumberPart = Convert.ToInt32(strID1.Substring(1));
							strID1 = strID1.Substring(0, 1) + Convert.ToString(nNumberPart + 1);
						}
						while (strOldID != strEnd);
					}
				}
			}

			// Nodes without HWInfo for this ID have no attached modules to read, so the scan of
			// this node ends here.
			HWInfoNode hwInfoNode = xmlModuleData.FindHWInfo(strID);

			if (hwInfoNode == null)
			{
				return;
			}

			string strModuleIndex = hwInfoNode.ModuleIndex;
			string strModuleArray = hwInfoNode.ModuleArray;

			// Replaces the m placeholders in the register numbers with the module number passed
			// down from the parent.
			PrepareModules(ref strModuleIndex, ref strModuleArray, strModuleNumber);

			switch (hwInfoNode.Mode)
			{
				// ModuleArray mode: the array register first reports how many modules are
				// attached, then, after an index is written to the index register, the code of
				// that module.
				case "ModuleArray":
					// A Spinne sets the systemBus register to zero after power-up -> Module scan delayed
					if (!string.IsNullOrEmpty(hwInfoNode.InitRegister) &&
						!string.IsNullOrEmpty(hwInfoNode.InitCommand))
					{
						// When InitRegister and InitCommand are set, the scan continues only if
						// InitReady is absent or its bit is currently set; otherwise the node
						// keeps just its fixed children.
						bool bSpinne = true;

						if (!string.IsNullOrEmpty(hwInfoNode.InitReady))
						{
							bSpinne = CheckFlag(nJet32Handle, hwInfoNode.InitReady, false);
						}

						if (!bSpinne)
						{
							return;
						}
					}

					// A connected Klemme sets the systemBus register to zero -> Module scan delayed
					if (!string.IsNullOrEmpty(strModuleIndex))
					{
						Jet32.Jet32SetRegister(nJet32Handle, Convert.ToUInt32(strModuleIndex), 0);
						Thread.Sleep(50);
					}

					int nModules = 0;
					int nModuleCode = 0;


					// Reads the module count through the array register; a count above 100 stops
					// the scan of this node.
					Jet32.Jet32GetRegister(nJet32Handle, Convert.ToUInt32(strModuleArray), ref nModules);

					if (nModules > 100)
					{
						// only 100 modules at once possible
						return;
					}

					// For each slot from 1 to the count, the index is written, 50 ms are allowed,
					// and the module code is read. The code is mapped to an ID through the module
					// XML with slot + 1 passed as the module number, so slot 1 uses number 2.
					for (int i = 1; i <= nModules; i++)
					{
						// The index must be updated before obtaining the module code
						Jet32.Jet32SetRegister(nJet32Handle, Convert.ToUInt32(strModuleIndex), i);
						// A Klemme module requires 35 msec for the update
						Thread.Sleep(50);

						Jet32.Jet32GetRegister(nJet32Handle, Convert.ToUInt32(strModuleArray), ref nModuleCode);

						string strModuleArrayFileName = Path.Combine(ApplicationInfo.HardwareDir.FullName, hwInfoNode.ModuleArrayFileName);
						int nSlave = i + 1;
						string strID1 = GetIDFromModuleCode(strModuleArrayFileName, nModuleCode.ToString(CultureInfo.InvariantCulture),
							hwInfoNode.SlaveRegisterMask, hwInfoNode.SlaveModuleOffset,
							nSlave.ToString(CultureInfo.InvariantCulture), nJet32Handle);

						if (String.IsNullOrEmpty(strID1))
						{
							// empty / unknown slot -> cannot assosiate hardware type or unkown hardware type -> add empty line in scanHardware
							strID1 = "M523";
						}

						// IDs without XML data are skipped, so that slot gets no node.
						XmlHardwareData xmlSubModuleData = _hwmView.HWMClient.GetXMLControllerDataFromID(strID1);

						if (xmlSubModuleData == null)
						{
							// retrieving module data failed -> cannot assosiate hardware type -> add empty line in scanHardware
							continue;
						}

						HardwareNode hwSubNode = new HardwareNode();

						// Children inherit the module number passed down to this node when there
						// is one; otherwise the HWInfo's own module number is used.
						string strSlaveModuleNumber = hwInfoNode.ModuleNumber;
						if (!string.IsNullOrEmpty(strModuleNumber))
						{
							strSlaveModuleNumber = strModuleNumber;
						}
						ScanModules(xmlControllerData, hwSubNode, ref hwAxisNode, xmlSubModuleData.ID, nJet32Handle, strSlaveModuleNumber);

						hwRootNode.AddNode(hwSubNode);
					}
					break;

				// ModuleCode mode: a single register holds the code of the one attached module,
				// which is mapped to an ID using the current module number.
				case "ModuleCode":
					int nModuleCode1 = 0;
					Jet32.Jet32GetRegister(nJet32Handle, Convert.ToUInt32(strModuleArray), ref nModuleCode1);

					string strModuleArrayFileName1 = Path.Combine(ApplicationInfo.HardwareDir.FullName, hwInfoNode.ModuleArrayFileName);
					string strID2 = GetIDFromModuleCode(strModuleArrayFileName1, nModuleCode1.ToString(CultureInfo.InvariantCulture),
						hwInfoNode.SlaveRegisterMask, hwInfoNode.SlaveModuleOffset, strModuleNumber, nJet32Handle);
					if (string.IsNullOrEmpty(strID2))
					{
						break;
					}

					XmlHardwareData xmlSubModuleData1 = _hwmView.HWMClient.GetXMLControllerDataFromID(strID2);

					if (xmlSubModuleData1 == null)
					{
						break;
					}

					HardwareNode hwSubNode1 = new HardwareNode();
                    // A Spinne sets the systemBus register to zero after power-up -> Module scan delayed
                    if (!string.IsNullOrEmpty(hwInfoNode.InitRegister) &&
                        !string.IsNullOrEmpty(hwInfoNode.InitCommand))
                    {
                        bool bSpinne = true;

                        if (!string.IsNullOrEmpty(hwInfoNode.InitReady))
                        {
                            bSpinne = CheckFlag(nJet32Handle, hwInfoNode.InitReady, false);
                        }

                        if (!bSpinne)
                        {
                            return;
                        }
                    }

					string strSlaveModuleNumber1 = hwInfoNode.ModuleNumber;
					if (!String.IsNullOrEmpty(strModuleNumber))
					{
						strSlaveModuleNumber1 = strModuleNumber;
					}

					ScanModules(xmlControllerData, hwSubNode1, ref hwAxisNode, xmlSubModuleData1.ID, nJet32Handle, strSlaveModuleNumber1);
					hwRootNode.AddNode(hwSubNode1);
					break;

				// FixedModule mode: the code comes from the XML rather than from a register, so it
				// is looked up without reading the hardware.
				case "FixedModule":

					int nModuleCode2 = Convert.ToInt32(hwInfoNode.FixedModuleCode);

					string strModuleArrayFileName2 = Path.Combine(ApplicationInfo.HardwareDir.FullName, hwInfoNode.ModuleArrayFileName);
					string strID3 = GetIDFromModuleCode(strModuleArrayFileName2, nModuleCode2.ToString(CultureInfo.InvariantCulture),
						hwInfoNode.SlaveRegisterMask, hwInfoNode.SlaveModuleOffset, hwInfoNode.ModuleNumber, nJet32Handle);

					if (string.IsNullOrEmpty(strID3))
					{
						break;
					}

					XmlHardwareData xmlSubModuleData2 = _hwmView.HWMClient.GetXMLControllerDataFromID(strID3);

					if (xmlSubModuleData2 == null)
					{
						break;
					}

					HardwareNode hwSubNode2 = new HardwareNode();

				    // A Spinne sets the systemBus register to zero after power-up -> Module scan delayed
				    if (!string.IsNullOrEmpty(hwInfoNode.InitRegister) &&
				        !string.IsNullOrEmpty(hwInfoNode.InitCommand))
				    {
				        bool bSpinne = true;

				        if (!string.IsNullOrEmpty(hwInfoNode.InitReady))
				        {
				            bSpinne = CheckFlag(nJet32Handle, hwInfoNode.InitReady, false);
				        }

				        if (!bSpinne)
				        {
				            return;
				        }
				    }

					string strSlaveModuleNumber2 = hwInfoNode.ModuleNumber;
					if (!string.IsNullOrEmpty(strModuleNumber))
					{
						strSlaveModuleNumber2 = strModuleNumber;
					}
					ScanModules(xmlControllerData, hwSubNode2, ref hwAxisNode, xmlSubModuleData2.ID, nJet32Handle, strSlaveModuleNumber2);

					// ethernet axes mounted directly on the controller
					if (xmlControllerData.EthernetAxisMode != 0)
					{
						// The module found here becomes the axis node returned through the ref
						// parameter and is not added under the root; RetrieveControllerInfo
						// decides where it goes.
						hwAxisNode = hwSubNode2;
						return;
					}
					hwRootNode.AddNode(hwSubNode2);
					break;

				default:
					break;
			}
		}
		#endregion

		#region WaitForFlags
		/// <summary>
		/// Waits for a flag to be set or cleared
		/// </summary>
		/// <param name="hInterface">The interface</param>
		/// <param name="strFlag">The flag</param>
		/// <param name="bCleared">Cleared</param>
		public void WaitForFlag(int hInterface, string strFlag, bool bCleared)
		{
			// A flag is written as register.bit, so 1000.3 means register 1000 with mask 1 << 3 =
			// 8. Text without a dot leaves the sentinel values in place, and the method returns at
			// once.
			uint uiRegister = uint.MaxValue;
			int nBit = -1;

			int nPointIndex = strFlag.IndexOf(".", StringComparison.Ordinal);
			if (nPointIndex != -1)
			{
				uiRegister = Convert.ToUInt32(strFlag.Substring(0, nPointIndex));
				nBit = Convert.ToInt32(strFlag.Substring(nPointIndex + 1));
			}

			if (uiRegister == uint.MaxValue || nBit == -1)
			{
				return;
			}

			int nValue = -1;
			bool bContinue = true;
			int nReturnValue = 1;

			nBit = 1 << nBit;

			// Polls every 50 ms. The loop ends when a read returns 0, or when a successful read
			// shows the bit cleared (bCleared true) or set (bCleared false).
			while (bContinue && nReturnValue != 0)
			{
				Thread.Sleep(50);

				nReturnValue = Jet32.Jet32GetRegister(hInterface, uiRegister, ref nValue);

				if (nReturnValue != 0 && nBit != -1)
				{
					if (bCleared)
					{
						if ((nValue & nBit) == 0)
						{
							bContinue = false;
						}
					}
					else
					{
						if ((nValue & nBit) != 0)
						{
							bContinue = false;
						}
					}
				}

			}
		}
		#endregion

		#region CheckFlags
		/// <summary>
		/// Check for a flag to be set or cleared
		/// </summary>
		/// <param name="hInterface">The interface</param>
		/// <param name="strFlag">The flag</param>
		/// <param name="bCleared">Cleared</param>
		public bool CheckFlag(int hInterface, string strFlag, bool bCleared)
		{
		    // Uses the same register.bit parsing as WaitForFlag but makes a single read after a 50
		    // ms wait. It returns true only when the read returns nonzero and the bit is in the
		    // requested state; a malformed flag or a failed read returns false.
		    bool bContinue = false;

			uint uiRegister = uint.MaxValue;
			int nBit = -1;

			int nPointIndex = strFlag.IndexOf(".", StringComparison.Ordinal);
			if (nPointIndex != -1)
			{
				uiRegister = Convert.ToUInt32(strFlag.Substring(0, nPointIndex));
				nBit = Convert.ToInt32(strFlag.Substring(nPointIndex + 1));
			}

			if (uiRegister == uint.MaxValue || nBit == -1)
            {
		        return bContinue;
            }

            int nValue = -1;

			nBit = 1 << nBit;
			
            Thread.Sleep(50);

			int nReturnValue = Jet32.Jet32GetRegister(hInterface, uiRegister, ref nValue);
			if (nReturnValue != 0 && nBit != -1)
			{
				if (bCleared)
				{
					if ((nValue & nBit) == 0)
					{
						bContinue = true;
					}
				}
				else
				{
					if ((nValue & nBit) != 0)
					{
						bContinue = true;
					}
				}
			}
            return bContinue;
		}
        #endregion

		#region PrepareModules
		/// <summary>
		/// Fills the module index and module array string with an modile number
		/// </summary>
		/// <param name="strModuleIndex">Module index</param>
		/// <param name="strModuleArray">Module array</param>
		/// <param name="strModuleNumber">Module number</param>
		public void PrepareModules(ref string strModuleIndex, ref string strModuleArray, string strModuleNumber)
		{
			// Each m in the register strings becomes the first character of the module number, so
			// index 1m02 with module number 3 becomes 1302. Without a module number, both strings
			// stay as they are.
			if (string.IsNullOrEmpty(strModuleNumber))
			{
				return;
			}

			if (!string.IsNullOrEmpty(strModuleIndex))
			{
				strModuleIndex = strModuleIndex.Replace('m', strModuleNumber[0]);
			}

			if (!string.IsNullOrEmpty(strModuleArray))
			{
				strModuleArray = strModuleArray.Replace('m', strModuleNumber[0]);
			}
		}
		#endregion

		#region ReadModuleXML
		/// <summary>
		/// Reads the module xml
		/// </summary>
		/// <param name="strFileName">Filename</param>
		public void ReadModuleXML(string strFileName)
		{
			// Upper-casing the path makes names that differ only in letter case share one cache
			// entry. The document is stored exactly as LoadXmlWithoutComments returns it.
			string strRealFileName = strFileName.ToUpper();
			if (_moduleXmlDocs.ContainsKey(strRealFileName))
			{
				return;
			}

			XmlDocument xmlDoc = XmlUtilities.LoadXmlWithoutComments(strFileName);

			_moduleXmlDocs.Add(strRealFileName, xmlDoc);
		}
		#endregion

		#region GetIDFromModuleCode
		/// <summary>
		/// Gets the ID from a module code
		/// </summary>
		/// <param name="strFileName">Filename</param>
		/// <param name="strModuleCode">Module code</param>
		/// <param name="strSlaveRegisterMask">Slave register mask</param>
		/// <param name="strSlaveModuleOffset">Slave module offset</param>
		/// <param name="strModuleNumber">Module number</param>
		/// <param name="nJet32Handle">The jet32 handle</param>
		/// <returns>The id</returns>
		public string GetIDFromModuleCode(string strFileName, string strModuleCode, string strSlaveRegisterMask, string strSlaveModuleOffset, string strModuleNumber, int nJet32Handle)
		{
			string strID = string.Empty;

			// Loads and caches the file on first use, then looks up the Module element whose Code
			// attribute equals the code; that element's ID attribute is the result.
			string strRealFileName = strFileName.ToUpper();
			if (!_moduleXmlDocs.ContainsKey(strRealFileName))
			{
				ReadModuleXML(strFileName);
			}

			XmlDocument xmlDoc;
			if (_moduleXmlDocs.TryGetValue(strRealFileName, out xmlDoc) && xmlDoc != null)
			{
				string strPath = @"/JetWeb-Hardware/HardwareInfo/Modules/Module[@Code='" + strModuleCode + "']";

				XmlNode xmlNode = xmlDoc.SelectSingleNode(strPath);
				if (xmlNode != null && xmlNode.Attributes != null)
				{
					if (xmlNode.Attributes.GetNamedItem("ID") != null)
					{
						strID = xmlNode.Attributes.GetNamedItem("ID").Value;
						// An empty ID means the code is resolved through a second register, whose
						// number is built from SlaveRegisterMask.
						if (string.IsNullOrEmpty(strID))
						{
							if (xmlNode.Attributes.GetNamedItem("SlaveRegister") != null)
							{
								string strModuleCodeFilter = xmlNode.Attributes.GetNamedItem("SlaveRegister").Value;

								// Each m in the mask takes the next digit of module number +
								// offset, and each z takes the next digit of the SlaveRegister
								// attribute; both are left-padded with zeros, and other characters
								// are copied. For example, mask 10mmzz with module number 2,
								// offset 1 and SlaveRegister 7 gives 03 and 07, so register 100307
								// is read.
								int nValues = Convert.ToInt32(strModuleNumber) + Convert.ToInt32(strSlaveModuleOffset);
								string strValues = nValues.ToString(CultureInfo.InvariantCulture);
								int nModuleMasks = 0;
								int nModuleCodeFilters = 0;
								int nMaskCharacters = 0;
								int nCodeCharacters = 0;

								if (!string.IsNullOrEmpty(strSlaveRegisterMask))
								{
									foreach (char ch in strSlaveRegisterMask)
									{
										if (ch == 'm')
										{
											nMaskCharacters++;
										}
										else if (ch == 'z')
										{
											nCodeCharacters++;
										}
									}
								}

								strValues = strValues.PadLeft(nMaskCharacters, '0');
								strModuleCodeFilter = strModuleCodeFilter.PadLeft(nCodeCharacters, '0');

								StringBuilder builder = new StringBuilder();

								if (!string.IsNullOrEmpty(strSlaveRegisterMask))
								{
									foreach (char ch in strSlaveRegisterMask)
									{
										switch (ch)
										{
											case 'm':
												builder.Append(strValues[nModuleMasks]);
												nModuleMasks++;
												break;

											case 'z':
												builder.Append(strModuleCodeFilter[nModuleCodeFilters]);
												nModuleCodeFilters++;
												break;

											default:
												builder.Append(ch);
												break;
										}
									}
								}

								string strSlaveRegister = builder.ToString();
								int nModuleCode = 0;

								// If that register can be read, the nested Module whose Code
								// equals the value read supplies the ID; otherwise the result
								// stays empty.
								if (Jet32.Jet32GetRegister(nJet32Handle, Convert.ToUInt32(strSlaveRegister), ref nModuleCode) != 0 && xmlNode.ChildNodes.Count > 0)
								{
									strPath = @"/JetWeb-Hardware/HardwareInfo/Modules/Module[@Code='" + strModuleCode + "']/Module[@Code='" + nModuleCode + "']";

									XmlNode xmlNode1 = xmlDoc.SelectSingleNode(strPath);
									if (xmlNode1 != null && xmlNode1.Attributes != null)
									{
										XmlNode xmlIDPath = xmlNode1.Attributes.GetNamedItem("ID");
										if (xmlIDPath != null)
										{
											strID = xmlIDPath.Value;
										}
									}
								}
							}
						}
					}
				}
			}

			return strID;
		}
		#endregion

		#region GetControllerWithID
		/// <summary>
		/// Gets the controller with a specific ID
		/// </summary>
		/// <param name="nControllerID">The controller ID</param>
		/// <returns></returns>
		private Controller GetControllerWithID(int nControllerID)
		{
			// Returns the first controller whose JetSym index list contains the ID. For
			// controllers flagged as Ethernet modules, only indexes 23, 32 and 45 count. The
			// result is null when nothing matches or the list is null.
			Controller controllerFound = null;

			if (_listControllers != null)
			{
				foreach (var controller in _listControllers)
				{
					if (controller.ArrJetSymIndexes.Count <= 0)
					{
						continue;
					}
					foreach (int jetSymIndex in controller.ArrJetSymIndexes.Where(jetSymIndex => jetSymIndex == nControllerID).Where(jetSymIndex => !controller.EthernetModule || jetSymIndex == 23 || jetSymIndex == 32 || jetSymIndex == 45))
					{
						controllerFound = controller;
						break;
					}

					if (controllerFound != null)
					{
						break;
					}
				}
			}

			return controllerFound;
		}
		#endregion

		#region HardwareNodeComparer
		/// <summary>
		/// Orders scan roots by their address|GNN|ID key: first the dotted address, compared
		/// numerically field by field, then the third key part, and for fully equal keys a
		/// C-prefixed ID before an M-prefixed one. A controller root and its axis root share a key,
		/// so the controller sorts first and the axis then joins its tree node.
		/// </summary>
		private static int HardwareNodeComparer(HardwareNode hwNode1, HardwareNode hwNode2)
		{
			// Return -1, if the address of object hwNode1 is smaller than the address of object hwNode2,
			// return 1, if the address of object hwNode1 is greater than the address of object hwNode2,
			// return 0, if the address of object hwNode1 is exactly equal to the address of object hwNode2.
			int nCompareValue = 0;

			string[] key1 = hwNode1.Key.Split(new[] { '|' });
			string[] key2 = hwNode2.Key.Split(new[] { '|' });

			if (!string.IsNullOrEmpty(key1[0]) && !string.IsNullOrEmpty(key2[0]))
			{
				string[] ip1 = key1[0].Split(new[] { '.' });
				string[] ip2 = key2[0].Split(new[] { '.' });

				for (int i = 0; i < ip1.Length; i++)
				{
					int n1 = Convert.ToInt32(ip1[i]);
					int n2 = Convert.ToInt32(ip2[i]);

					if (n1 < n2)
					{
						nCompareValue = -1;
						break;
					}

					if (n1 > n2)
					{
						nCompareValue = 1;
						break;
					}
				}

				if (nCompareValue == 0 && key1.Length >= 3 && key2.Length >= 3)
				{
					int n1 = Convert.ToInt32(key1[2]);
					int n2 = Convert.ToInt32(key2[2]);

					if (n1 != n2)
					{
						nCompareValue = n1 < n2 ? -1 : 1;
					}
				}
			}

			if (nCompareValue == 0)
			{
				// Compare IDs
				if (hwNode1.ID[0] == 'C' && hwNode2.ID[0] == 'M')
				{
					// Controller precedes Module
					nCompareValue = -1;
				}
				else if (hwNode1.ID[0] == 'M' && hwNode2.ID[0] == 'C')
				{
					// Module precedes Controller
					nCompareValue = 1;
				}
			}

			return nCompareValue;
		}
		#endregion

		#region ScanModulesCompleted
		/// <summary>
		/// Function is called when all modules are scanned
		/// </summary>
		public void ScanModulesCompleted()
		{
			// Sort HardwareNodes in ascending NetworkId order (IP address, Global Network Number)
			_listHwRootNodes.Sort(HardwareNodeComparer);

			// The current configuration is used to highlight scanned controllers that match it.
			HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);

			foreach (HardwareNode hwRootNode in _listHwRootNodes)
			{
				// Check for controller
				TreeNode newTn = null;
				string[] strArrIPAD = hwRootNode.Key.Split(new char[] { '|' });

				// Only the last top-level node is compared. A match means this root shares an
				// address with the previous one; the last word of its name (the controller name
				// appended in RetrieveControllerInfo) then replaces the address for the highlight
				// test below.
				if (treeViewScannedHardware.Nodes.Count > 0)
				{
					// is node already there?
					TreeNode tn = treeViewScannedHardware.Nodes[treeViewScannedHardware.Nodes.Count - 1];
					// In Jet IP scan mode the GNN is part of the compared text, matching the
					// labels of new nodes whose GNN is not 65535.
					string toCompareNetwork = strArrIPAD[0] +(radioButtonJetIPScan.Checked ? (" (GNN=" + strArrIPAD[1] + ")") : string.Empty);
					if (tn.Text == toCompareNetwork)
					{
						newTn = tn;

						int nIndex = hwRootNode.Name.LastIndexOf(" ", StringComparison.Ordinal);
						if (nIndex > -1)
						{
							strArrIPAD[0] = hwRootNode.Name.Substring(nIndex + 1);
						}
						else
						{
							strArrIPAD[0] = string.Empty;
						}
					}
				}

				bool bController = false;

				// A new top-level node is labelled with the address, plus (GNN=n) unless the GNN
				// is 65535. Its tag is the plain string RootNode, not a NodeTag.
				if (newTn == null)
				{
					string strTreeNodeText = strArrIPAD[0];
					if (Convert.ToUInt16(strArrIPAD[1]) != 65535)
					{
						strTreeNodeText = strTreeNodeText + " (GNN=" + strArrIPAD[1] + ")";
					}
					newTn = new TreeNode {Text = strTreeNodeText, Tag = "RootNode"};

					treeViewScannedHardware.Nodes.Add(newTn);
					bController = true;
				}

				// An M-prefixed root that opened its own top-level node is an axis shown in place
				// of a controller; the last word of its name replaces the address for the
				// highlight test.
				if (hwRootNode.ID[0] == 'M' & bController)
				{
					// Axes are module, but "controllers"
					int nIndex = hwRootNode.Name.LastIndexOf(" ", StringComparison.Ordinal);
					if (nIndex > -1)
					{
						strArrIPAD[0] = hwRootNode.Name.Substring(nIndex + 1);
					}
				}

				List<HardwareNode> hardwareNodes = new List<HardwareNode> { hwRootNode };

				var scannedController = _hwmView.HWMClient.GetController(hwRootNode.ID);
				var currentController = hwConfig.CData != null ? _hwmView.HWMClient.GetControllerByName(hwConfig.CData.Name) : null;
				// The current controller is looked up by the configuration's controller name, and
				// compatibility is decided by the hardware manager view.
				bool bMatchingController = scannedController != null && currentController != null && _hwmView.ControllersCompatible(scannedController, currentController);

				TreeViewCore.DisplayAttribute attribute = TreeViewCore.DisplayAttribute.Default;
				// The node is bold when the compared text equals the configured controller
				// address, Colored1 when the names match, and Colored2 when the controller is only
				// compatible. The condition groups as (controller data present and names equal) or
				// compatible.
				if (hwConfig.CData != null && (hwRootNode.Name == hwConfig.CData.Name) || bMatchingController)
				{
					if (strArrIPAD[0] == hwConfig.CData.EthernetIPAddress)
					{
						attribute = TreeViewCore.DisplayAttribute.Bold;
					}
					else if (hwConfig.CData != null && hwRootNode.Name == hwConfig.CData.Name)
					{
						attribute = TreeViewCore.DisplayAttribute.Colored1;
					}
					else
					{
						// scanned product supports features in current config but is not the same (e.g. PLC + Visu, Motion)
						attribute = TreeViewCore.DisplayAttribute.Colored2;
					}
				}

				// Module roots are displayed with an empty key and get their key back afterwards,
				// so the scan key is still there for later drags and checks.
				string backupKey = hwRootNode.Key;

				if (hwRootNode.ID[0] == 'M')
					hwRootNode.Key = string.Empty;

				// Only C-prefixed IDs are displayed as main controllers.
				bool isMainController = hwRootNode.ID[0] == 'C';
				_treeViewCoreScannedHardware.AddHardwareTreeElement(newTn, 
					hardwareNodes, 
					null, attribute, hwConfig, isMainController, false);

				if (!string.IsNullOrEmpty(backupKey))
					hwRootNode.Key = backupKey;

				newTn.Expand();
			}

			// Selecting the first top-level node raises AfterSelect and so sets the arrow buttons
			// for it.
			if (treeViewScannedHardware.GetNodeCount(false) != 0)
			{
				treeViewScannedHardware.SelectedNode = treeViewScannedHardware.Nodes[0];
			}

			// Ends the scan by unlocking the dialog, as the other end paths do.
			labelScanning.Text = Properties.Resources.ScanCompleted;
			labelScanning.Invalidate();

			ControlBox = true;
			Closing -= ScanHardwareDialogClosing;
			Cursor = Cursors.Default;
			buttonScan.Enabled = true;
		}
		#endregion

		#region BuildContextMenus
		/// <summary>
		/// Creates four strips and registers them with the current tree helper. Item order matters:
		/// ContextMenuOpenedChangeController uses Items[0] for Change and Items[1] for Add, and
		/// ContextMenuOpenedAddAdditionalModuleWithDelete uses Items[1] for Add, after Delete. Each
		/// call creates new strips.
		/// </summary>
		private void BuildContextMenus()
		{
			_contextMenuStripChangeController = new ContextMenuStrip();

	        var menuItem7 = new ToolStripMenuItem {Text = Properties.Resources.ChangeController};
	        _contextMenuStripChangeController.Items.Add(menuItem7);
			menuItem7.Click += ChangeController;

	        var menuItem8 = new ToolStripMenuItem {Text = Properties.Resources.AddNewModule};
	        _contextMenuStripChangeController.Items.Add(menuItem8);
			menuItem8.Click += AddAdditionalModule;

			_contextMenuStripChangeController.Opened += ContextMenuOpenedChangeController;


			_contextMenuStripAddAdditionalModule = new ContextMenuStrip();

	        var menuItem1 = new ToolStripMenuItem {Text = Properties.Resources.AddNewModule};
	        _contextMenuStripAddAdditionalModule.Items.Add(menuItem1);
			menuItem1.Click += AddAdditionalModule;
			_contextMenuStripAddAdditionalModule.Opened += ContextMenuOpenedAddAdditionalModule;

			_contextMenuStripAddAdditionalModuleWithDelete = new ContextMenuStrip();
			
	        var menuItem11 = new ToolStripMenuItem {Text = Properties.Resources.Delete};
	        menuItem11.Click += DeleteAdditionalModule;
			_contextMenuStripAddAdditionalModuleWithDelete.Items.Add(menuItem11);
			_contextMenuStripAddAdditionalModuleWithDelete.Opened += ContextMenuOpenedAddAdditionalModuleWithDelete;
			
	        var menuItem2 = new ToolStripMenuItem {Text = Properties.Resources.AddNewModule};
	        _contextMenuStripAddAdditionalModuleWithDelete.Items.Add(menuItem2);
			menuItem2.Click += AddAdditionalModule;

			_contextMenuStripDelete = new ContextMenuStrip();
			
	        var menuItem12 = new ToolStripMenuItem {Text = Properties.Resources.Delete};
	        menuItem12.Click += DeleteAdditionalModule;
			_contextMenuStripDelete.Items.Add(menuItem12);

			_treeViewCoreCurrentHardware.SetContextMenues(_contextMenuStripAddAdditionalModule, _contextMenuStripDelete, _contextMenuStripAddAdditionalModuleWithDelete, 
				null, null, null, null, null, _contextMenuStripChangeController, null, null, null);
		}
		#endregion

		#region ButtonApplyClick
		/// <summary>
		/// The Apply button Click event handler
		/// </summary>
		private void ButtonApplyClick(object sender, EventArgs e)
		{
			// Copies each top-level node into three parallel arrays sized to the tree. Every slot
			// gets the hardware node, and a controller or module object goes to its own array,
			// leaving the slot in the other array null. With an empty tree the arrays keep their
			// earlier values, which are null if Apply never ran.
			if (treeViewCurrentHardware.Nodes.Count > 0)
			{
				_appliedRootNodes = new HardwareNode[treeViewCurrentHardware.Nodes.Count];
				_appliedControllers = new Controller[treeViewCurrentHardware.Nodes.Count];
		        _appliedModules = new Module[treeViewCurrentHardware.Nodes.Count];

				for (int i = 0; i < treeViewCurrentHardware.Nodes.Count; i++)
				{
					var tn = treeViewCurrentHardware.Nodes[i];
					if (tn != null)
					{
						if (tn.Tag != null)
						{
							NodeTag nodeTag = tn.Tag as NodeTag;
							if (nodeTag != null)
							{
								// Axis roots after the first node get the text inside their last
								// parentheses appended to the key with a bar, so key AX2 with text
								// Axis (x) becomes AX2|x.
								if (i >= 1)
								{
									if (nodeTag.HardwareNode.CData == null && nodeTag.MDIWindowID != null && nodeTag.MDIWindowID == "Axis")
									{
										// Axis
										int nIndex = tn.Text.LastIndexOf("(", StringComparison.Ordinal);
										int nIndex1 = tn.Text.LastIndexOf(")", StringComparison.Ordinal);

										if (nIndex > -1 && nIndex1 > -1 && nIndex1 > nIndex)
										{
											string strGNN = tn.Text.Substring(nIndex + 1, nIndex1 - nIndex - 1);

											nodeTag.HardwareNode.Key = nodeTag.HardwareNode.Key + "|" + strGNN;
										}
									}
								}

								_appliedRootNodes.SetValue(nodeTag.HardwareNode, i);	
								if (nodeTag.ControllerObject != null)
		                            _appliedControllers.SetValue(nodeTag.ControllerObject, i);
		                        else if (nodeTag.ModuleObject != null)
		                            _appliedModules.SetValue(nodeTag.ModuleObject, i);
							}
						}
					}
				}
			}
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}
		#endregion

		#region GetAppliedControllerData

		/// <summary>
		/// Retrieves the data of the applied controllers
		/// </summary>
		/// <param name="hwRootNodes">The list of hardware root nodes</param>
		/// <param name="controllers">The list of controllers</param>
        /// <param name="modules"></param>
		/// <param name="dictAxisIDs">The axis ids</param>
		public void GetAppliedControllerData(out HardwareNode[] hwRootNodes, out Controller[] controllers, out Module[] modules, out Dictionary<string, string> dictAxisIDs)
		{
			// Returns the arrays filled by Apply as they are; they are null if Apply has not run
			// with nodes. The axis ID dictionary is the one filled during scanning.
			hwRootNodes = _appliedRootNodes;
			controllers = _appliedControllers;
		    modules = _appliedModules;
			dictAxisIDs = _dictAxisIDs;
		}
		#endregion

		#region TreeViewCurrentHardwareItemDrag

		/// <summary>
		/// The Current Treeview ItemDrag event handler
		/// </summary>
		public void TreeViewCurrentHardwareItemDrag(object sender, ItemDragEventArgs e)
		{
			// A drag starts only for a left-button drag of a node with a NodeTag; the node is
			// selected first and dragged as a copy.
			if (e.Button != MouseButtons.Left || e.Item == null || e.Item.GetType() != typeof(TreeNode))
				return;

			var treeNode = e.Item as TreeNode;
			if (treeNode == null) return;
			var nodeTag = treeNode.Tag as NodeTag;
			if(nodeTag == null) return;


			treeViewCurrentHardware.SelectedNode = treeNode;
			treeViewCurrentHardware.DoDragDrop(treeNode, DragDropEffects.Copy | DragDropEffects.Scroll);
		}
		#endregion

		#region TreeViewScannedHardwareItemDrag
		/// <summary>
		/// The Scanned Treeview ItemDrag event handler
		/// </summary>
		public void TreeViewScannedHardwareItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button != MouseButtons.Left || e.Item == null || e.Item.GetType() != typeof(TreeNode))
				return;

			var treeNode = e.Item as TreeNode;
			if (treeNode == null) return;

			treeViewScannedHardware.SelectedNode = treeNode;

			var nodeTag = treeNode.Tag as NodeTag;
			// Only bus nodes and main controllers can be dragged, and only when
			// UpdateArrowButtonsAndMessage allows the operation for the selected node.
			if (nodeTag == null || !nodeTag.IsBusNode() && !nodeTag.IsMainController()) return;
			if (!CheckCanReplaceOrAdd()) return;

			// Product data is taken from the dragged node before the drop, because
			// TreeNodeToCurrentConfig passes ProdName on when it adds a controller.
			ProdName = nodeTag.HardwareNode.ProductName;
			ProductId = nodeTag.HardwareNode.ProductId;

			treeViewScannedHardware.DoDragDrop(treeNode, DragDropEffects.Copy | DragDropEffects.Scroll);
		}
		#endregion

		#region TreeViewCurrentHardwareDragDrop

		/// <summary>
		/// The Current Treeview DragDrop even handler
		/// </summary>
		public void TreeViewCurrentHardwareDragDrop(object sender, DragEventArgs e)
		{
			// Determine the tree node that should parent the node being dropped.
			// The TreeView control has no built-in functionality for this determination.
			Point targetPoint = treeViewCurrentHardware.PointToClient(new Point(e.X, e.Y));
		    // The drop point arrives in screen coordinates and is converted to the tree's client
		    // coordinates to find the target node.
		    var targetNode = treeViewCurrentHardware.GetNodeAt(targetPoint);
		    var sourceNode = (TreeNode) e.Data.GetData(typeof(TreeNode));

		    // The effect set by DragOver tells this method whether the drop was allowed; Apply is
		    // enabled after any drop.
		    TreeNodeToCurrentConfig(sourceNode, targetNode, e.Effect == DragDropEffects.Copy);
			buttonApply.Enabled = true;
		}
		#endregion

		#region TreeNodeToCurrentConfig
		/// <summary>
		/// Extract the GNN from the node tag
		/// </summary>
		/// <param name="nodeTag">The node tag</param>
		/// <returns>The GNN</returns>
		private static int ExtractGnn(NodeTag nodeTag)
		{
			// Returns -1 when the key has no second part or that part is not an integer; the parse
			// error is traced as a warning.
			int result = -1;
			try
			{
				result = Int32.Parse(nodeTag.HardwareNode.Key.Split(new[] {'|'})[1]);
			}
			catch (Exception e)
			{
				Trace.TraceWarning("No GNN found. " + e);
			}
			return result;
		}

		/// <summary>
		/// The source treenode is moved to the current configuration
		/// </summary>
		/// <param name="sourceTreeNode">A source tree node</param>
		/// <param name="targetTreeNode">A target tree node</param>
		/// <param name="dropEffectCopy">The drop effect</param>
		public void TreeNodeToCurrentConfig(TreeNode sourceTreeNode, TreeNode targetTreeNode, bool dropEffectCopy)
		{
			// Scanned sources are copied into the current tree; sources from the current tree are
			// inserted at the target or inside it.
			if (sourceTreeNode == null) return;
			var sourceNodeTag = sourceTreeNode.Tag as NodeTag;
			if (sourceNodeTag == null) return;

            if (sourceTreeNode.TreeView == treeViewScannedHardware)
            {
                XmlHardwareData controllerData = null;
                // Works on a copy, so the scanned tree's node and key stay unchanged.
                HardwareNode hardwareNode = new HardwareNode(sourceNodeTag.HardwareNode);
                TreeNode newTn = null;
                // Controller branch. A Controller node without an MDIWindowID is the main
                // controller and replaces top-level node 0. Any other controller node, such as a
                // bus node, is appended with insert position -1.
                if (sourceNodeTag.ControllerObject != null)
                {
                    int nInsertPos = -1;

                    // replace main controller
                    if (sourceNodeTag.ID == "Controller" && String.IsNullOrEmpty(sourceNodeTag.MDIWindowID))
                    {
                        treeViewCurrentHardware.Nodes.RemoveAt(0);
                        nInsertPos = 0;
                    }

                    HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);

                    // check GNN from scanned hardware entry
                    var gnn = ExtractGnn(sourceNodeTag);
                    // The GNN from the scanned key is kept when it is in range and formatted with
                    // three digits, so 7 becomes 007. Otherwise the lowest free GNN in the current
                    // tree is generated.
                    if (Solnolia.Common.Hardware.ConfigBuilder.GnnRange.IsInRange(gnn))
                    {
                        // take GNN from hardware.
                        hardwareNode.BusNodeID = string.Format("{0:000}", gnn);
                    }
                    else if (hwConfig != null)
                    {
                        // generate a new, unoccupied GNN. Let user solve conflicts later.
                        hardwareNode.BusNodeID = GenerateNewGnn(hwConfig);
                    }

                    // remove GNN and IP from key of controller
                    var sKey = hardwareNode.Key.Split(new[] { '|' });
                    // A three-part scan key is cut down to its address, so the added controller's
                    // key holds only the address.
                    if (sKey.Length == 3)
                    {
                        hardwareNode.Key = sKey[0];
                    }

                    // Axis-type bus slaves under the second child get fresh names (AX1, AX2 and so
                    // on) that do not clash with axes in the current tree or the configuration's
                    // motion control nodes. Each new name is added to the list, so sibling axes
                    // also get different names.
                    if (hardwareNode.ArrChildNodes.Count > 1)
                    {
                        List<HardwareNode> arrChildNodes = null;
                        if (hardwareNode.ArrChildNodes.Count > 1)
                            arrChildNodes = hardwareNode.ArrChildNodes[1].ArrChildNodes;

                        if (arrChildNodes != null)
                        {
                            List<string> axisNames = new List<String>();
                            GetAllAxisNames(treeViewCurrentHardware.Nodes, axisNames);

                            if (hwConfig != null)
                            {
                                axisNames.AddRange(hwConfig.ArrMotionControlNodes.Select(mcNode => mcNode.Key).ToList());
                            }

                            foreach (HardwareNode hNode in arrChildNodes)
                            {
                                XmlHardwareData subData = _hwmView.HWMClient.GetXMLControllerDataFromID(hNode.ID);

                                if (subData != null && subData.BusSlave == BusType.BusSlave
                                    && subData.DeviceType == "Axis")
                                {
                                    hNode.Key = GenerateNewAxisName(ref axisNames);
                                    axisNames.Add(hNode.Key);
                                }
                            }
                        }
                    }

                    // Adds the controller at the chosen insert position, with ProdName as its
                    // product name.
                    newTn = _treeViewCoreCurrentHardware.AddControllerNode(sourceNodeTag.ControllerObject, sourceNodeTag.Fixed, null, 
                        hardwareNode, sourceNodeTag.MDIWindowID, nInsertPos, true, ProdName);

                    // if normal controller and (Ether)CCONE: fill the GNN
                    controllerData = _hwmView.HWMClient.GetXMLControllerDataFromID(hardwareNode.ID);

                    // When the key held an address, Ethernet modules get the GNN appended to their
                    // text, and then the address is appended, giving Name (007) (a.b.c.d). If
                    // BusNodeID is 65535, FillBusNodeData assigns the bus node data instead; any
                    // other value also sets BusNodeName to BN_ plus the three-digit GNN.
                    if (!String.IsNullOrEmpty(sKey[0]))
                    {
                        ushort temp = Convert.ToUInt16(hardwareNode.BusNodeID);
                        if (temp != 65535)
                        {
                            hardwareNode.BusNodeID = string.Format("{0:d3}", temp);

                            if (temp >= 0)
                            {
                                if (sourceNodeTag.ControllerObject.EthernetModule)
                                    newTn.Text = newTn.Text + " (" + hardwareNode.BusNodeID + ")";
                            }
                            hardwareNode.BusNodeName = "BN_" + hardwareNode.BusNodeID;
                        }
                        else if(controllerData != null && hwConfig!=null)
                        {
                            _hwmView.HWMClient.FillBusNodeData(controllerData, hwConfig, hardwareNode, false);
                            if (hardwareNode.BusNodeID != null && Convert.ToUInt16(hardwareNode.BusNodeID) >= 0)
                            {
                                if (sourceNodeTag.ControllerObject.EthernetModule)
                                    newTn.Text = newTn.Text + " (" + hardwareNode.BusNodeID + ")";
                            }
                        }

                        newTn.Text = newTn.Text + " (" + sKey[0] + ")";
                    }
                }
                else if (sourceNodeTag.ModuleObject != null)
                {
                    // Module branch, used for scanned axes: the key becomes a new axis name, and
                    // BusNodeID takes the key's GNN part.
                    controllerData = _hwmView.HWMClient.GetXMLControllerDataFromID(hardwareNode.ID);

                    var oldKey = hardwareNode.Key;
                    var key = hardwareNode.Key.Split(new[] { '|' });
                    HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
                    if (hwConfig != null)
                    {
                        hardwareNode.Key = GenerateNewAxisName(hwConfig);
                        hardwareNode.BusNodeID = key[1];
                    }

                    // An Ethernet module gets AxisData whose EthernetType is the PcomHardwareID
                    // from the neighbouring scanned node's controller data, or -1 when that data
                    // is not controller data. A node without neighbours uses its own data.
                    if (sourceNodeTag.ModuleObject.EthernetModule)
                    {
                        var prevTn = sourceTreeNode.PrevNode ?? sourceTreeNode.NextNode;
                        NodeTag prevNodeTag = null;
                        if (prevTn != null)
                        {
                            prevNodeTag = prevTn.Tag as NodeTag;
                        }
                        else
                        {
                            prevNodeTag = sourceNodeTag;
                        }
                        if (prevNodeTag != null && prevNodeTag.HardwareNode != null)
                        {
                            var eco = _hwmView.HWMClient.GetXMLControllerDataFromID(prevNodeTag.HardwareNode.ID) as XmlControllerData;

                            sourceNodeTag.ModuleObject.AxisData = new AxisData() { EthernetType = eco?.PcomHardwareID ?? -1 };
                        }
                    }

                    newTn = _treeViewCoreCurrentHardware.AddModuleNode(sourceNodeTag.ModuleObject, sourceNodeTag.Fixed, null, hardwareNode,
                        sourceNodeTag.MDIWindowID, -1, false, true, _treeViewCoreCurrentHardware.GetTreeIconIndex(controllerData.IconName));

                    // The scanned address is kept as the key's second part and shown in the node
                    // text, so key AX3 becomes AX3|a.b.c.d.
                    if (!String.IsNullOrEmpty(oldKey))
                    {
                        hardwareNode.Key = hardwareNode.Key + "|" + key[0];
                        newTn.Text = newTn.Text + " (" + key[0] + ")";
                    }
                }

                // Nodes whose XML allows additional children get an add menu (the add/delete
                // variant for nodes with an MDIWindowID); all others get only Delete. The copied
                // node's children are then added, and the node is expanded.
                if (newTn != null)
                {
                    if (controllerData != null && 
                        (controllerData.ArrDataNodes.Any() && controllerData.HasAdditionalChildren))
                    {
                        if (String.IsNullOrEmpty(sourceNodeTag.MDIWindowID))
                        {
                            _treeViewCoreCurrentHardware.AddContextMenuStrip(newTn, true);
                        }
                        else
                        {
                            _treeViewCoreCurrentHardware.AddContextMenuStripAddAdditionalModuleDelete(newTn);
                        }
                    }
                    else
                    {
                        newTn.ContextMenuStrip = _contextMenuStripDelete;
                    }

                    HardwareConfiguration hardwareConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
                    
                    _treeViewCoreCurrentHardware.AddHardwareTreeElement(newTn, 
                        hardwareNode.ArrChildNodes, 
                        controllerData, hardwareConfig, false, false);

                    newTn.ExpandAll();
                }
            }
            else if (targetTreeNode != null && targetTreeNode.Tag != null)
            {
                // Drops that come from within the current tree. For a Before or After drop on a
                // child node, the parent becomes the real target.
                var targetNodeTag = targetTreeNode.Tag as NodeTag;
                ConfigTag configTag = targetTreeNode.Tag as ConfigTag;

                // Drop on treenode descending from allowed target (insert between)
                if (_treeViewCoreCurrentHardware.PropDropPosition != TreeViewCore.DropPosition.Inside &&
                    targetTreeNode.Parent != null && targetTreeNode.Parent.Tag != null)
                {
                    targetNodeTag = targetTreeNode.Parent.Tag as NodeTag;
                    configTag = targetTreeNode.Parent.Tag as ConfigTag;

                    targetTreeNode = targetTreeNode.Parent;
                }

                if (targetNodeTag != null || (configTag != null && configTag.ControllerHostNode))
                {
                    // Requires a copy effect and a target different from the source. The source
                    // hardware node is copied into the target's hardware node, appended when
                    // DropTargetPosition is -1 and inserted at that index otherwise.
                    if (dropEffectCopy && sourceTreeNode.Tag != null && sourceTreeNode != targetTreeNode)
                    {
                        HardwareNode hardwareNode = new HardwareNode(sourceNodeTag.HardwareNode);

                        // possible targetnodes in Jetsym: ControllerNode, ModuleNodes (ModuleNode or HW.infoNode), 
                        if (targetNodeTag != null)
                        {
                            XmlHardwareData xmlHWData = _hwmView.HWMClient.GetXMLControllerDataFromID(hardwareNode.ID);

                            TreeNode newTn;
                            if (_treeViewCoreCurrentHardware.DropTargetPosition == -1)
                            {
                                int nInsertPos = _treeViewCoreCurrentHardware.GetMaxInsertPos(targetTreeNode);
                                targetNodeTag.HardwareNode.AddNode(hardwareNode);
                                newTn = _treeViewCoreCurrentHardware.AddModuleNode(sourceNodeTag.ModuleObject, sourceNodeTag.Fixed,
                                    targetTreeNode, hardwareNode, sourceNodeTag.MDIWindowID, nInsertPos, true, true,
                                    _treeViewCoreCurrentHardware.GetTreeIconIndex(xmlHWData.IconName));
                            }
                            else
                            {
                                // save old position to reinsert node without child nodes later
                                targetNodeTag.HardwareNode.InsertNode(_treeViewCoreCurrentHardware.DropTargetPosition, hardwareNode);

                                newTn = _treeViewCoreCurrentHardware.AddModuleNode(sourceNodeTag.ModuleObject, sourceNodeTag.Fixed,
                                    targetTreeNode, hardwareNode, sourceNodeTag.MDIWindowID,
                                    _treeViewCoreCurrentHardware.DropTargetPosition, true, true,
                                    _treeViewCoreCurrentHardware.GetTreeIconIndex(xmlHWData.IconName));
                            }

                            _treeViewCoreCurrentHardware.AddHardwareTreeElement(newTn, hardwareNode.ArrChildNodes, null, null, false, false);
                        }
                        // The target is expanded only after an append; an insert at a position
                        // leaves the expansion as it was.
                        if (_treeViewCoreCurrentHardware.DropTargetPosition == -1)
                        {
                            targetTreeNode.ExpandAll();
                        }
                    }
                }
            }
        }
		#endregion

		#region GenerateNewAxisName
		/// <summary>
		/// Generates a new Axis name
		/// </summary>
		/// <param name="hwConfig">Hardware configuration</param>
		/// <returns>The new axis name</returns>
		public string GenerateNewAxisName(HardwareConfiguration hwConfig)
		{
			// Collects the names of Axis nodes in the current tree (the key part before any bar)
			// plus the configuration's motion control keys, then picks the first name not among
			// them.
			List<string> axisNames = new List<string>();
			GetAllAxisNames(treeViewCurrentHardware.Nodes, axisNames);
			axisNames.AddRange(hwConfig.ArrMotionControlNodes.Select(mcNode => mcNode.Key).ToList());
			return GenerateNewAxisName(ref axisNames);
		}

		/// <summary>
		/// Generates a new Axis name
		/// </summary>
		/// <param name="axisNames">the list of axis names</param>
		/// <returns>The new axis name</returns>
		public string GenerateNewAxisName(ref List<string> axisNames)
		{
			// Generate new axis name
			int axisID = 1;
			// Tries AX1, AX2 and so on in order and returns the first one not in the list, so with
			// AX1, AX2 and AX4 taken it returns AX3. The list itself is not changed here.
			string strNewAxisName = "AX" + axisID;
			bool nextName = false;
			while (!nextName)
			{
				if (!axisNames.Contains(strNewAxisName))
				{
					nextName = true;
				}
				else
				{
					axisID++;
					strNewAxisName = "AX" + axisID;
				}
			}
			return strNewAxisName;
		}
		#endregion

		#region GenerateNewGnn
		/// <summary>
		/// Generates a new GNN
		/// </summary>
		/// <param name="hwConfig">Hardware configuration</param>
		/// <returns>The new GNN</returns>
		public string GenerateNewGnn(HardwareConfiguration hwConfig)
		{
			// Collects the bus node GNNs from the current tree and the configuration's motion
			// control nodes, then returns the smallest positive integer not among them. Entries
			// are compared as numbers, so 002 equals 2; with 001, 002 and 005 taken the result is
			// 3, without leading zeros.
			List<string> existingGnns = new List<string>();
			GetAllGnns(treeViewCurrentHardware.Nodes, existingGnns);
			existingGnns.AddRange(hwConfig.ArrMotionControlNodes.Select(mcNode => mcNode.BusNodeID).ToList());
			int gnn = 1;
			bool nextGnn = false;
			while (!nextGnn)
			{
                if (existingGnns.FirstOrDefault(g=>
				{
					int tmpGnn = 0;
					Int32.TryParse(g, out tmpGnn);
					return tmpGnn == gnn;
				}) == null)
				{
					nextGnn = true;
				}
				else
				{
					gnn++;
				}
			}
			return gnn.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region GetAllGnns

		/// <summary>
		/// Get all global network numbers
		/// </summary>
		/// <param name="tnColl">A collection of tree nodes</param>
		/// <param name="gnns">The list were the gnns should be stored in</param>
		public void GetAllGnns(TreeNodeCollection tnColl, List<string> gnns)
		{
			// Walks all levels depth first, adding the BusNodeID of every bus node, even when it
			// is null or empty.
			foreach (TreeNode tn in tnColl)
			{
				if (tn.Tag != null)
				{
					NodeTag nodeTag = tn.Tag as NodeTag;
					if (nodeTag != null)
                    {
                        if (nodeTag.HardwareNode != null && nodeTag.IsBusNode())
                        {
                            gnns.Add(nodeTag.HardwareNode.BusNodeID);
                        }
                    }
				}
				if (tn.Nodes.Count > 0)
				{
					GetAllGnns(tn.Nodes, gnns);
				}
			}
		}
		#endregion

		#region GetAllAxisNames

		/// <summary>
		/// Gets all axis names
		/// </summary>
		/// <param name="tnColl">A collection of tree nodes</param>
		/// <param name="axisNames">The list were the axis names should be stored in</param>
		public void GetAllAxisNames(TreeNodeCollection tnColl, List<string> axisNames)
		{
			// Walks all levels depth first, recording the key part before the first bar for every
			// node whose MDIWindowID is Axis, so AX2|x gives AX2.
			foreach (TreeNode tn in tnColl)
			{
				if (tn.Tag != null)
				{
					NodeTag nodeTag = tn.Tag as NodeTag;
					if (nodeTag != null && nodeTag.HardwareNode != null && nodeTag.MDIWindowID == "Axis" && !string.IsNullOrEmpty(nodeTag.HardwareNode.Key))
					{
						var nIndex = nodeTag.HardwareNode.Key.IndexOf('|');
						var strAxis = nIndex != -1 ? nodeTag.HardwareNode.Key.Substring(0, nIndex) : nodeTag.HardwareNode.Key;
						axisNames.Add(strAxis);
					}
				}
				if (tn.Nodes.Count > 0)
				{
					GetAllAxisNames(tn.Nodes, axisNames);
				}
			}
		}
		#endregion

		#region TreeViewCurrentHardwareReplaceOrAddAllowed
		/// <summary>
		/// Tests if selection can be replaced or added.
		/// </summary>
		/// <param name="sourceTreeNode">The source treenode</param>
		/// <param name="targetTreeNode">The target treenode</param>
		/// <returns></returns>
		public bool TreeViewCurrentHardwareReplaceOrAddAllowed(TreeNode sourceTreeNode, TreeNode targetTreeNode, Point targetPoint, bool dnd = true)
		{
			// Bus node can added to every controller and will be replacede for the main controller
			// Expansion module can be added only to the main controller or if it can be added before or after controller with module spook.
			if (sourceTreeNode != null)
			{
				// Scanned sources are judged by what kind of node they are; sources from the
				// current tree are judged by where they would be dropped.
				var sourceNodeTag = sourceTreeNode.Tag as NodeTag;
				if (sourceNodeTag != null)
				{
					if (sourceTreeNode.TreeView == treeViewScannedHardware)
					{
						// A scanned bus node is allowed when one of the client's Ethernet modules
						// matches it by name and the project accepts that module as controller
						// data. For a module with a model, the name compared is the display name
						// of its first JetSym index.
						if (sourceNodeTag.MDIWindowID == "BusNode" && treeViewCurrentHardware.Nodes.Count > 0)
						{
							// Bus node can be added to every controller and will be replaced for the main controller
							XmlHardwareData newHardwareData = _hwmView.HWMClient.GetXMLControllerDataFromID(sourceNodeTag.HardwareNode.ID);
							if (newHardwareData != null)
							{
								foreach (var ctrl in _hwmView.HWMClient.GetEthernetModules(false))
								{
									Controller ethernetModule = ctrl as Controller;
									if (ethernetModule != null)
									{
										string strEthernetModuleName = newHardwareData.Name;
										if (ethernetModule.JetSymModel != -1 && ethernetModule.ArrJetSymIndexes.Any())
										{
											strEthernetModuleName = ControllerType.Get(ethernetModule.ArrJetSymIndexes[0]).DisplayName;
										}

										if (string.Compare(ethernetModule.Name, strEthernetModuleName, StringComparison.OrdinalIgnoreCase) == 0)
										{
											ControllerData cd = new ControllerData();

											// check, if controller is allowed to replace main controller
											if (_hwmView.HWMClient.GetPossibleControllerData(_strPrj, _strConfig, strEthernetModuleName, cd, false))
											{
												return true;
											}
										}
									}
								}
							}
						}
						else if (sourceNodeTag.ID == "Controller")
						{
							// Only master controllers are allowed
							TreeNode tn = treeViewCurrentHardware.Nodes[0];
							// A scanned controller may replace node 0 only if both controller
							// types support Logic, or both support Visualization.
							if (tn.Tag != null)
							{
								NodeTag nodetab = tn.Tag as NodeTag;
								if (nodetab != null && nodetab.HardwareNode != null)
								{
									XmlControllerData mcOld = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(nodetab.HardwareNode.ID);
									if (mcOld != null)
									{
										ControllerType mcTypeOld = ControllerType.Get(mcOld.PcomHardwareID);
										if (mcTypeOld != null)
										{
											XmlControllerData mcNew = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(sourceNodeTag.HardwareNode.ID);
											if (mcNew != null)
											{
												ControllerType mcTypeNew = ControllerType.Get(mcNew.PcomHardwareID);
												if (mcTypeNew != null)
												{
													// Only replace main controller for controllers supporting the same feature
													if ((mcTypeOld.IsSupported(ControllerFeature.Logic) && mcTypeNew.IsSupported(ControllerFeature.Logic)) ||
														(mcTypeOld.IsSupported(ControllerFeature.Visualization) && mcTypeNew.IsSupported(ControllerFeature.Visualization)))
													{
														return true;
													}
												}
											}
										}
									}
								}
							}
						}

						// Axes can be added when Main Controller allows Axes
						if (sourceNodeTag.MDIWindowID == "Axis" && treeViewCurrentHardware.Nodes.Count > 0)
						{
							// Scanned axes are allowed when the type of the current main
							// controller offers Ethernet axes.
							var tn = treeViewCurrentHardware.Nodes[0];
							if (tn.Tag != null)
							{
								NodeTag nodetab = tn.Tag as NodeTag;
								if (nodetab != null && nodetab.HardwareNode != null)
								{
									XmlControllerData mcOld = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(nodetab.HardwareNode.ID);
									if (mcOld != null)
									{
										ControllerType mcTypeOld = ControllerType.Get(mcOld.PcomHardwareID);
										if (mcTypeOld != null && mcTypeOld.EthernetAxisAvailable)
										{
											return true;
										}
									}
								}
							}
						}
					}
					else if (targetTreeNode != null)
					{
					    // During drag and drop the insertion mark is recalculated. The old mark's
					    // area, inflated by 4 pixels, is repainted only when the target or the
					    // position has changed.
					    if (dnd)
					    {
					        // Calculate the insertion mark
					        Rectangle newDropTarget = Rectangle.Empty;
					        var newDropPosition = TreeViewCore.DropPosition.Inside;
					        _treeViewCoreCurrentHardware.CalcInsertionMark(targetTreeNode, targetPoint, ref newDropTarget, ref newDropPosition);

					        if (newDropTarget != _treeViewCoreCurrentHardware.DropTarget ||
					            _treeViewCoreCurrentHardware.PropDropPosition != newDropPosition)
					        {
					            // Erase the old insertion mark
					            if (!_treeViewCoreCurrentHardware.DropTarget.IsEmpty)
					            {
					                var rectInvalidate = _treeViewCoreCurrentHardware.DropTarget;
					                rectInvalidate.Inflate(4, 4);
					                treeViewCurrentHardware.Invalidate(rectInvalidate);
					            }

					            // Save the new insertion mark
					            _treeViewCoreCurrentHardware.DropTarget = newDropTarget;
					            _treeViewCoreCurrentHardware.PropDropPosition = newDropPosition;
					        }

					        // Draw the insertion mark
					        _treeViewCoreCurrentHardware.DrawInsertionMark(targetTreeNode, newDropTarget, newDropPosition);
					    }

					    // Check if target node can be added
					    var targetNodeTag = targetTreeNode.Tag as NodeTag;
						// A source from the current tree that is not fixed may be dropped where
						// CanDropOnTarget allows; that call also sets the DropTargetPosition used
						// by the drop.
						if (targetNodeTag != null)
						{
							HardwareNode sourceHardwareNode = sourceNodeTag.HardwareNode;
							HardwareNode targetHardwareNode = targetNodeTag.HardwareNode;
							if (!sourceNodeTag.Fixed && CanDropOnTarget(sourceHardwareNode, sourceTreeNode, sourceNodeTag, targetHardwareNode, targetTreeNode, targetNodeTag))
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The Current Treeview DragOver event handler
		/// </summary>
		public void TreeViewCurrentHardwareDragOver(object sender, DragEventArgs e)
		{
			// get data to drag
			var sourceNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

			// Runs repeatedly during a drag; the effect chosen here is what DragDrop later reads.
			Point targetPoint = treeViewCurrentHardware.PointToClient(new Point(e.X, e.Y));
			var targetNode = treeViewCurrentHardware.GetNodeAt(targetPoint);

			if (TreeViewCurrentHardwareReplaceOrAddAllowed(sourceNode, targetNode, targetPoint, true))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		#endregion

		#region CanDropOnSourceTarget
		/// <summary>
		/// Checks, if the source node can be dropped onto the target node
		/// </summary>
		/// <param name="hwSourceNode">Source node</param>
		/// <param name="sourceTreeNode">Source treenode</param>
		/// <param name="sourceNodeTag">Source node tag</param>
		/// <param name="hwTargetNode">Target node</param>
		/// <param name="targetTreeNode">Target treenode</param>
		/// <param name="targetNodeTag">Target node tag</param>
		/// <returns>true/false</returns>
		public bool CanDropOnTarget(HardwareNode hwSourceNode, TreeNode sourceTreeNode, NodeTag sourceNodeTag, HardwareNode hwTargetNode, TreeNode targetTreeNode, NodeTag targetNodeTag)
		{
			if (hwTargetNode != null)
			{
				// DropTargetPosition is reset to -1, which means append, and is set to an index
				// only for Before or After drops.
				_treeViewCoreCurrentHardware.DropTargetPosition = -1;

				if (_treeViewCoreCurrentHardware.PropDropPosition != TreeViewCore.DropPosition.Inside)
				{
					if (targetTreeNode.Parent != null)
					{
						var parent = targetTreeNode.Parent;

						if (parent.Tag != null)
						{
							NodeTag parentNodeTag = parent.Tag as NodeTag;
							if (parentNodeTag != null && parentNodeTag.HardwareNode != null)
							{
								// target in the hardware node is the controller
								_treeViewCoreCurrentHardware.DropTargetPosition = targetTreeNode.Parent.Nodes.IndexOf(targetTreeNode);

								// The position is the target's index among its siblings, plus one
								// for After, so dropping after the third child (index 2) gives 3.
								if (_treeViewCoreCurrentHardware.PropDropPosition == TreeViewCore.DropPosition.After)
								{
									_treeViewCoreCurrentHardware.DropTargetPosition = _treeViewCoreCurrentHardware.DropTargetPosition + 1;
								}

								XmlHardwareData pData = _hwmView.HWMClient.GetXMLControllerDataFromID(parentNodeTag.HardwareNode.ID);

								if (pData != null)
								{
									// The drop is allowed when the parent's XML accepts the source
									// ID as a child and the parent has room (a MaxChildCount of -1
									// means unlimited). The position must also not exceed the
									// parent's data node count, and the data node at that position
									// must not be fixed.
									if (pData.HasChildNode(hwSourceNode.ID) && (pData.MaxChildCount == -1 || parent.Nodes.Count < pData.MaxChildCount))
									{
										bool bAllowed = false;

										if (_treeViewCoreCurrentHardware.DropTargetPosition <= pData.ArrDataNodes.Count())
										{
											bAllowed = true;

											// not before or after fixed modules
											if (_treeViewCoreCurrentHardware.DropTargetPosition < pData.ArrDataNodes.Count() && pData.ArrDataNodes[_treeViewCoreCurrentHardware.DropTargetPosition].Fixed)
											{
												bAllowed = false;
											}
										}
										return bAllowed;
									}
								}

							}
						}
					}
				}
				else
				{
					// Inside drop: the target's own XML must accept the source ID and have room
					// for one more child.
					XmlHardwareData xmlData = _hwmView.HWMClient.GetXMLControllerDataFromID(hwTargetNode.ID);
					if (xmlData != null)
					{
						if (xmlData.HasChildNode(hwSourceNode.ID) && (xmlData.MaxChildCount == -1 || targetTreeNode.Nodes.Count < xmlData.MaxChildCount))
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region TreeViewCurrentHardwareQueryContinueDrag
		/// <summary>
		/// The Current Treeview QueryContinueDrag event handler
		/// </summary>
		public void TreeViewCurrentHardwareQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			// A KeyState of 0 means no mouse button or modifier key is held down, so the drag ends
			// with a drop.
			if (e.KeyState == 0)
			{
				// check if mouse has been released
				e.Action = DragAction.Drop;
			}
			else if (e.EscapePressed)
			{
				// check if escape has been pressed
				e.Action = DragAction.Cancel;
			}
			else
			{
				e.Action = DragAction.Continue;
			}
		}
		#endregion

		#region TreeViewCurrentHardwareDragLeave
		/// <summary>
		/// The Current Treeview DragLeave event handler
		/// </summary>
		public void TreeViewCurrentHardwareDragLeave(object sender, EventArgs e)
		{
			// Erase the old insertion mark
			if (!_treeViewCoreCurrentHardware.DropTarget.IsEmpty)
			{
				// Repaints the mark's area, inflated by 4 pixels, so the mark disappears.
				var rectInvalidate = _treeViewCoreCurrentHardware.DropTarget;
				rectInvalidate.Inflate(4, 4);
				treeViewCurrentHardware.Invalidate(rectInvalidate);
			}
		}
		#endregion

		#region WndProc
		/// <summary>
		/// Window Message callback
		/// (used for Message-Processing only)
		/// </summary>
		/// <param name="m">The message</param>
		protected override void WndProc(ref Message m)
		{
			// Only messages for the form's own window are handled here; messages for child
			// controls, and all other messages, go to the base class.
			if (IsHandleCreated)
			{
				if (m.HWnd.Equals(Handle))
				{
					switch (m.Msg)
					{
						case WM_HELP: // user pressed F1 OR clicked on [?] Button
							FocusHelper.HandleHelp(this, Controls, _hwmView.HWMClient.GetHelpFileName(), _mapHelpIDs);
							return;

						case WM_CONTEXTMENU: // user right clicked
							// LParam holds screen coordinates: x in the low 16 bits and y in the
							// next 16.
							int screenX = m.LParam.ToInt32() & 0xFFFF;
							int screenY = (m.LParam.ToInt32() >> 16) & 0xFFFF;
							FocusHelper.HandleContextHelp(this, new Point(screenX, screenY), _hwmView.HWMClient.GetHelpFileName(), _mapHelpIDs);
							return;
					}
				}
			}

			base.WndProc(ref m);
		}

		#endregion

		#region AddAdditionalModule

		/// <summary>
		/// The AddAdditionalModule event handler
		/// </summary>
		public void AddAdditionalModule(object sender, EventArgs e)
		{
			// Acts on the selected node, which the right-click handler has already selected. A
			// node whose tag is the string Axes uses the object ID of the first node under its
			// parent.
			TreeNode selectedNode = treeViewCurrentHardware.SelectedNode;
			string strObjectID = _treeViewCoreCurrentHardware.GetObjectID(selectedNode);

			bool bAxes = false;

			if (selectedNode.Tag != null && (selectedNode.Tag.GetType().Name == "String"))
			{
				bAxes = (((string)selectedNode.Tag) == "Axes");
			}

			if (string.IsNullOrEmpty(strObjectID) && !bAxes)
			{
				return;
			}

			if (bAxes && selectedNode.Parent.Nodes.Count > 0)
			{
				TreeNode tnController = selectedNode.Parent.Nodes[0];
				strObjectID = _treeViewCoreCurrentHardware.GetObjectID(tnController);
				if (string.IsNullOrEmpty(strObjectID))
				{
					return;
				}
			}

			// The main controller's data and type are used to filter the module list below.
			XmlHardwareData mainControllerData = _hwmView.HWMClient.GetMainControllerData(_strPrj, _strConfig);

			Controller mainController = null;
			if (mainControllerData != null)
			{
				mainController = _hwmView.HWMClient.GetController(mainControllerData.ID);
			}

			XmlHardwareData xmlData = _hwmView.HWMClient.FindXMLControllerData(strObjectID);
			if (xmlData == null)
			{
				return;
			}

			// create list of additional modules
			ArrayList modules = new ArrayList();
			// The file map is rebuilt on each call, so AddModuleMethod can only add modules
			// offered by the latest list.
			_mapFilenames.Clear();
			_bControllerSystembusAxesSort = xmlData.SystembusAxesSort;

			// Non-fixed data nodes name module groups. Each ID in the range from ID to IDEnd that
			// the group contains is offered when three conditions hold: the main controller does
			// not exclude it, it passes the MG4 check (its name must be among the controller's
			// motion axis types), and the hardware data supports it.
			foreach (Node dataNode in xmlData.ArrDataNodes)
			{
				if (!dataNode.Fixed)
				{
					ModuleGroup module = _hwmView.HWMClient.GetModuleGroup(dataNode.MGID);
					if (module != null)
					{
						string strID = dataNode.ID;

						string strEnd = dataNode.ID;
						if (!string.IsNullOrEmpty(dataNode.IDEnd))
						{
							strEnd = dataNode.IDEnd;
						}

						string strOldID;
						do
						{
							Module entry = module.GetModuleAt(strID);
							if (entry != null)
							{
								bool bOk = (mainControllerData == null) || (!mainControllerData.IsNodeExcluded(strID));

								// special processing for stepper axes (EM Mode 6)
								if (bOk && mainController != null && mainController.ArrJetSymIndexes.Any())
								{
									ControllerType ct = ControllerType.Get(mainController.ArrJetSymIndexes[0]);
									if (ct != null)
									{
										if (module.ID == "MG4" && ct.Motion.AxisTypes.FirstOrDefault(axis => axis.Name == entry.Name) == null)
										{
											bOk = false;
										}
									}
								}

								if (bOk)
								{
									if (ServiceProvider.Get<IHardwareService>().HardwareData.IsHardwareSupported(entry.ID))
									{
										modules.Add(entry);

										string strModuleFile = Path.Combine(ApplicationInfo.HardwareDir.FullName, _hwmView.HWMClient.GetModulesSubDir(), module.ModuleGroupSubDir, entry.Filename);
										_mapFilenames.Add(entry.ID, strModuleFile);
									}
								}
							}
							strOldID = strID;

							int nNumberPart = Convert.ToInt32(strID.Substring(1));
							strID = strID.Substring(0, 1) + Convert.ToString(nNumberPart + 1);
						}
						while (strOldID != strEnd);

					}
				}
			}

			// add a suitable module
			var dlg = new AddModuleDialog(_hwmView.HWMClient, selectedNode, _strPrj, _strConfig);
			dlg.AddModules(modules, selectedNode, string.Empty , true);
			dlg.SetAddItemCall(AddModuleMethod);

			// Places the add dialog to the right of this dialog, centred vertically on it. For
			// example, top 100, bottom 500 and dialog height 200 give y = 300 - 100 = 200.
			Rectangle rect = RectangleToScreen(ClientRectangle);
			int top = rect.Top;
			int right = rect.Right;
			int bottom = rect.Bottom;

			dlg.Location = new Point(right, (bottom + top) / 2 - dlg.Height / 2);	// default size

			dlg.StartPosition = FormStartPosition.Manual;
			// Shown modally; the add dialog calls AddModuleMethod for each addition, and Apply is
			// enabled if anything was added.
			dlg.ShowDialog(new Solnolia.Common.LibraryManager.WindowWrapper(Handle));
			if (dlg.AddedSomething)
			{
				buttonApply.Enabled = true;
			}
		}
		#endregion

		#region AddModuleMethod
		/// <summary>
		/// Adds an module
		/// </summary>
		/// <param name="selectedController">Selected controller</param>
		/// <param name="selectedModule">Selected module</param>
		/// <param name="nInsertPos">Insert Position</param>
		/// <param name="selectedNode">Selected node</param>
		public void AddModuleMethod(Controller selectedController, Module selectedModule, int nInsertPos, TreeNode selectedNode)
		{
			// Does nothing when there is no module or no selected node.
			if (selectedModule == null || selectedNode == null)
			{
				return;
			}

			NodeTag nodeTag = null;
			HardwareNode hwRootNode = null;
			HardwareNode newHardwareNode = null;

			bool bAxes = false;
			if (selectedNode.Tag != null)
			{
				bAxes = (selectedNode.Tag.ToString() == "Axes");
			}

			// Under an Axes node no hardware node is created here. Otherwise a node with the
			// module's name and ID is inserted at nInsertPos in the selected node's hardware node.
			if (!bAxes)
			{
				if (selectedNode.Tag != null)
				{
					nodeTag = selectedNode.Tag as NodeTag;
				}

				if (nodeTag != null)
				{
					hwRootNode = nodeTag.HardwareNode;
				}

				if (hwRootNode != null)
				{
					newHardwareNode = hwRootNode.AddNode(selectedModule.Name, nInsertPos);
					newHardwareNode.ID = selectedModule.ID;
				}
			}

			// get filename
			string strModuleFile;
			// Only modules listed by the latest AddAdditionalModule call have a file path; missing
			// XML data is reported and stops the addition.
			if (_mapFilenames.TryGetValue(selectedModule.ID, out strModuleFile))
			{
				Controller controller;
				Module module;
				XmlHardwareData xmlDataNodeData = _hwmView.HWMClient.GetXMLControllerData(strModuleFile, null, null, null, out controller, out module);
				if (xmlDataNodeData == null)
				{
					string strError = string.Format(Properties.Resources.ModuleDataNotFound, selectedModule.Name);
					MessageBox.Show(this, strError, _hwmView.HWMClient.AppName);
					return;
				}

				TreeNode newTn = null;
				if (!bAxes)
				{ 
					newTn = _treeViewCoreCurrentHardware.AddModuleNode(selectedModule, false,
					selectedNode, newHardwareNode, xmlDataNodeData.MDIWindowID, nInsertPos, true, true, _treeViewCoreCurrentHardware.GetTreeIconIndex(xmlDataNodeData.IconName));
				}

                HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);

				// - generate Axis Name for EM axes
				if(xmlDataNodeData.MDIWindowID == "Axis")
				{
					// Axis modules get the first free AX name and are set up by AddAxis, which
					// receives the hardware node by reference.
					string strAxis = GenerateNewAxisName(hwConfig);
					
					_treeViewCoreCurrentHardware.AddAxis(false, hwConfig, bAxes, false, xmlDataNodeData, 
						_strPrj, _strConfig, newTn, ref newHardwareNode, 
						selectedModule, selectedNode, nInsertPos, -1, null, false, true, strAxis, false);
				}

				// New tree nodes whose XML allows additional children get the add/delete menu, and
				// all others only Delete; their own sub modules are then added.
				if (newTn != null)
				{
					if (xmlDataNodeData.ArrDataNodes.Any() && xmlDataNodeData.HasAdditionalChildren)
					{
						newTn.ContextMenuStrip = _contextMenuStripAddAdditionalModuleWithDelete;
					}
					else
					{
						newTn.ContextMenuStrip = _contextMenuStripDelete;
					}

					_treeViewCoreCurrentHardware.AddModules(xmlDataNodeData, newTn, newHardwareNode, null); 
					newTn.Expand();
					newTn.EnsureVisible();
				}

				// Parents flagged for system bus axis sorting have their axes re-sorted after
				// every insert.
				if (_bControllerSystembusAxesSort)
				{
					_treeViewCoreCurrentHardware.SortSystembusAxes(hwRootNode, selectedNode);
				}
			}

			// The parent is expanded so the new node is visible.
			if (!selectedNode.IsExpanded)
				selectedNode.Expand();
		}
		#endregion

		#region ContextMenuOpenedAddAdditionalModule

		/// <summary>
		/// The ContextMenuOpenedAddAdditionalModule event handler
		/// </summary>
		public void ContextMenuOpenedAddAdditionalModule(object sender, EventArgs e)
		{
			// Add stays enabled unless the selected node's XML data has no data nodes, allows no
			// additional children, or has reached MaxChildCount; for example, MaxChildCount 4 with
			// 4 children disables it. An unknown ID leaves it enabled.
			TreeNode selectedNode = treeViewCurrentHardware.SelectedNode;

			bool bEnabled = true;

			string strObjectID = _treeViewCoreCurrentHardware.GetObjectID(selectedNode);
			if (!string.IsNullOrEmpty(strObjectID))
			{
				XmlHardwareData xmlDataNodeData = _hwmView.HWMClient.FindXMLControllerData(strObjectID);
				if (xmlDataNodeData != null)
				{
					if (!xmlDataNodeData.ArrDataNodes.Any() || 
						!xmlDataNodeData.HasAdditionalChildren ||
						(xmlDataNodeData.MaxChildCount != -1 && xmlDataNodeData.MaxChildCount <= selectedNode.Nodes.Count))
					{
						bEnabled = false;
					}
				}
			}
			_contextMenuStripAddAdditionalModule.Items[0].Enabled = bEnabled;
		}
		#endregion

		#region ContextMenuOpenedChangeController

		/// <summary>
		/// The ChangeController Context Menu Opened event handler
		/// </summary>
		public void ContextMenuOpenedChangeController(object sender, EventArgs e)
		{
			// Change is enabled only when the selected node's data is not a bus node and the main
			// controller (node 0) is ambiguous; Add follows the same rules as in the add-only
			// menu.
			TreeNode selectedNode = treeViewCurrentHardware.SelectedNode;

			bool bAddEnabled = true;
			bool bChangeEnabled = true;

			string strObjectID = _treeViewCoreCurrentHardware.GetObjectID(selectedNode);
			if (!string.IsNullOrEmpty(strObjectID))
			{
				XmlHardwareData mcHardwareData = _hwmView.HWMClient.FindXMLControllerData(strObjectID);
				if (mcHardwareData != null)
				{
					if (!mcHardwareData.ArrDataNodes.Any() || 
						!mcHardwareData.HasAdditionalChildren ||
						(mcHardwareData.MaxChildCount != -1 && mcHardwareData.MaxChildCount <= selectedNode.Nodes.Count))
					{
						bAddEnabled = false;
					}

					if (mcHardwareData.MDIWindowID == "BusNode")
					{
						bChangeEnabled = false;
					}
				}
			}

			_contextMenuStripChangeController.Items[0].Enabled = ((bChangeEnabled) && IsAmbiguousController(treeViewCurrentHardware.Nodes[0]));
			_contextMenuStripChangeController.Items[1].Enabled = bAddEnabled;
		}
		#endregion

		#region DeleteAdditionalModule
		/// <summary>
		/// The DeleteAdditionalModule event handler
		/// </summary>
		public void DeleteAdditionalModule(object sender, EventArgs e)
		{
			// Used both by the Delete menu items and by the Delete key.
			TreeNode selectedNode = treeViewCurrentHardware.SelectedNode;
			if (selectedNode != null && selectedNode.Tag != null)
			{
				NodeTag nodeTag = selectedNode.Tag as NodeTag;
				if (nodeTag != null)
				{
					HardwareNode hwChildNode = nodeTag.HardwareNode;
					TreeNode parentNode = selectedNode.Parent;

					if (selectedNode.Index == 0 && selectedNode.Parent == null && String.IsNullOrEmpty(nodeTag.MDIWindowID))
                    {
						return; // main controller nodes can not be deleted. Use [Change Controller] to replace them by other masters
                    }

					// Fixed nodes are never removed. Other nodes are removed, after confirmation,
					// both from the parent's hardware children and from the tree.
					if (!nodeTag.Fixed)
					{
						string strConfirm = Properties.Resources.ConfirmDelete;
						if (MessageBox.Show(treeViewCurrentHardware.Parent, strConfirm, _hwmView.HWMClient.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}

                        if (parentNode != null && parentNode.Tag != null)
						{
							NodeTag parentNodeTag = parentNode.Tag as NodeTag;
							if (parentNodeTag != null)
							{
								parentNodeTag.HardwareNode.ArrChildNodes.Remove(hwChildNode);
							}
						}

						if (parentNode != null)
						{
							parentNode.Nodes.Remove(selectedNode);
						}
						else
						{
						    treeViewCurrentHardware.Nodes.Remove(selectedNode);
						}

						buttonApply.Enabled = true;
					}
				}
			    // Runs even when nothing was deleted, refreshing the arrow buttons.
			    CheckCanReplaceOrAdd();
			}
		}
		#endregion

		#region ContextMenuOpenedAddAdditionalModuleWithDelete
		/// <summary>
		/// The ContextMenuOpenedAddAdditionalModuleWithDelete event handler
		/// </summary>
		public void ContextMenuOpenedAddAdditionalModuleWithDelete(object sender, EventArgs e)
		{
			// Same rule as the add-only menu; here Add is item 1 because Delete comes first.
			TreeNode selectedNode = treeViewCurrentHardware.SelectedNode;

			bool bEnabled = true;

			string strObjectID = _treeViewCoreCurrentHardware.GetObjectID(selectedNode);
			if (!string.IsNullOrEmpty(strObjectID))
			{
				XmlHardwareData xmlDataNodeData = _hwmView.HWMClient.FindXMLControllerData(strObjectID);
				if (xmlDataNodeData != null)
				{
                    if (!xmlDataNodeData.ArrDataNodes.Any() ||
                        !xmlDataNodeData.HasAdditionalChildren ||
						(xmlDataNodeData.MaxChildCount != -1 && xmlDataNodeData.MaxChildCount <= selectedNode.Nodes.Count))
					{
						bEnabled = false;
					}
				}
			}
			_contextMenuStripAddAdditionalModuleWithDelete.Items[1].Enabled = bEnabled;
		}
		#endregion

		#region ChangeController
		/// <summary>
		/// The ChangeController event handler
		/// </summary>
		public void ChangeController(object sender, EventArgs e)
		{
			// Always works on node 0, the main controller, whatever node is selected.
			if (treeViewCurrentHardware.Nodes.Count == 0)
			{
				return;
			}

			TreeNode selectedNode = treeViewCurrentHardware.Nodes[0];
			if (selectedNode != null && selectedNode.Tag != null)
			{
				NodeTag nodeTag = selectedNode.Tag as NodeTag;
				if (nodeTag != null && nodeTag.HardwareNode != null)
				{
					string oldControllerID = nodeTag.HardwareNode.ID;

					HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
					// The dialog receives a copy of the configuration's controller data with the
					// current node's type and name, and the product last chosen in this dialog, or
					// the configured product if none was chosen.
					ControllerData controllerData = new ControllerData(hwConfig.CData);
					_hwmView.HWMClient.FillControllerEntries(controllerData, _strPrj, _bSTX, false);
					XmlControllerData xmlControllerData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(nodeTag.HardwareNode.ID);
					if (xmlControllerData != null)
					{
						controllerData.CtrlType = xmlControllerData.PcomHardwareID;
					}
					controllerData.Name = nodeTag.HardwareNode.Name;
					controllerData.ProductName = (!string.IsNullOrEmpty(ProdName)) ? ProdName : hwConfig.CData.ProductName;
					controllerData.ProductID = (!string.IsNullOrEmpty(ProductId)) ? ProductId : hwConfig.CData.ProductID;

					string backupProductId = controllerData.ProductID;

					ChangeControllerDialog dlg = new ChangeControllerDialog(_bSTX, controllerData, _hwmView.HWMClient.OnlineInfo != 0, true) { StartPosition = FormStartPosition.CenterParent };

					// The chosen product is stored even when the controller stays the same. The
					// tree is rebuilt only when a controller is selected and the product ID
					// differs from the one offered.
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						Controller selectedController = dlg.SelectedController;
						ProductComboboxEntry selectedProduct = dlg.SelectedProduct;
						if (selectedProduct != null)
						{
							ProductId = selectedProduct.Id;
							ProdName = selectedProduct.ToString();
						}

						if (selectedController != null && selectedProduct != null && selectedProduct.Id != backupProductId)
						{

							// Update Current Configuration
							// Change Controller Node
							HardwareNode hwRootNode = new HardwareNode();

							// The new root gets the fixed modules of the selected controller,
							// taken from XML only.
							AddFixedModules(hwRootNode, selectedController.ID);

							if (selectedController.ID == "C55")
							{
								// Set/convert IP address in standalone mode to default IP Address
								nodeTag.HardwareNode.Key = "127.0.0.1";
							}
							else
							{
								if (oldControllerID == "C55" && hwConfig != null)
								{
									// Set/convert from  of standalone mode to configured IP Address
									nodeTag.HardwareNode.Key = hwConfig.CData.EthernetIPAddress;
								}
							}

							// The address is read after the conversion above, so the rebuilt node
							// gets it back.
							string ipAdr = nodeTag.HardwareNode.Key;

							// Backup additional modules
							List<TreeNode> additionalModules = new List<TreeNode>(treeViewCurrentHardware.Nodes.Count);
							// Top-level nodes after the first are detached and re-added after the
							// new main controller, keeping their order.
							for (int i = 1; i < treeViewCurrentHardware.Nodes.Count; i++)
							{
								additionalModules.Add(treeViewCurrentHardware.Nodes[i]);
							}

							treeViewCurrentHardware.Nodes.Clear();

							// Add root node with the sub nodes that are need to define a controller
							List<HardwareNode> hardwareNodes = new List<HardwareNode> {hwRootNode};
							_treeViewCoreCurrentHardware.AddHardwareTreeElement(null, 
								hardwareNodes,
								null, null,  false, false);

							// Restore additional modules
							for (int i = 0; i < additionalModules.Count; i++)
							{
								treeViewCurrentHardware.Nodes.Add(additionalModules[i]);
							}

							UpdateMainControllerNode(treeViewCurrentHardware, selectedProduct.ToString(), ipAdr);
							treeViewCurrentHardware.ExpandAll();
						}
					}
				}
			}
		}
		#endregion

		#region UpdateMainControllerNode
		private void UpdateMainControllerNode(TreeViewWithPaint treeView, string productName, string ipAddress)
		{
			// Sets node 0's text to the product name plus the address in parentheses. A given
			// address also becomes the node's key; with none, the existing key is shown, and an
			// empty key leaves just the name.
			if (treeView.Nodes.Count <= 0)
			{
				return;
			}

			var tn = treeView.Nodes[0];

			if (tn == null)
			{
				return;
			}

			string strIPAd = ipAddress;

			if (tn.Tag != null)
			{
				NodeTag nodeTag = tn.Tag as NodeTag;
				if (nodeTag != null && nodeTag.HardwareNode != null)
				{
					if (!string.IsNullOrEmpty(ipAddress))
					{
						nodeTag.HardwareNode.Key = ipAddress;
					}
					else
					{
						strIPAd = nodeTag.HardwareNode.Key;
					}
				}
			}

			string strTreeViewNode = productName + (!string.IsNullOrEmpty(strIPAd) ? (" (" + strIPAd + ")") : string.Empty);
			tn.Text = strTreeViewNode;
		}
		#endregion

		#region AddFixedModules
		private void AddFixedModules(HardwareNode hwRootNode, string strID)
		{
			// Mirrors the fixed part of ScanModules without reading the hardware: the same
			// ID-range stepping and registry check, recursing into each fixed child.
			XmlHardwareData xmlModuleData = _hwmView.HWMClient.GetXMLControllerDataFromID(strID);
			if (xmlModuleData == null)
			{
				return;
			}

			hwRootNode.ID = xmlModuleData.ID;
			hwRootNode.Name = xmlModuleData.Name;

			foreach (Node dataNode in xmlModuleData.ArrDataNodes)
			{
				if (dataNode.Fixed)
				{
					string strID1 = dataNode.ID;

					string strEnd = dataNode.ID;
					if (!string.IsNullOrEmpty(dataNode.IDEnd))
					{
						strEnd = dataNode.IDEnd;
					}

					string strOldID;
					do
					{
						HardwareNode hwSubNode = new HardwareNode();

						AddFixedModules(hwSubNode, strID1);

						bool bAddNode = true;

						if (!string.IsNullOrEmpty(dataNode.RegKey))
						{
							int nIndex = dataNode.RegKey.IndexOf("\\", StringComparison.Ordinal);

							if (nIndex > -1)
							{
								string strRootReg = dataNode.RegKey.Substring(0, nIndex);
								string strSub = dataNode.RegKey.Substring(nIndex + 1);

								bAddNode = RegistryHelper.GetValue(strRootReg, strSub, "no").Equals("yes");
							}
						}

						if (bAddNode)
						{
							hwRootNode.AddNode(hwSubNode);
						}

						strOldID = strID1;

						int nID = Convert.ToInt32(strID1.Substring(1));
						strID1 = strID1.Substring(0, 1) + Convert.ToString(nID + 1); // next ID
					}
					while (strOldID != strEnd);
				}
			}
		}
		#endregion

		#region DoReplaceOrAddSelectedItem
		private void DoReplaceOrAddSelectedItem()
		{
			// Bus nodes and main controllers both go through TreeNodeToCurrentConfig, whose path
			// for scanned sources decides between replace and add by itself and does not consult
			// the node 0 target. Other node kinds do nothing.
			if (treeViewScannedHardware.SelectedNode != null)
			{
				NodeTag nodeTag = treeViewScannedHardware.SelectedNode.Tag as NodeTag;
				if (nodeTag != null)
				{
					if (nodeTag.IsBusNode()) // bus node
					{
						TreeNodeToCurrentConfig(treeViewScannedHardware.SelectedNode, treeViewCurrentHardware.Nodes[0], false);
					}
					else if (nodeTag.IsMainController()) // main controller
					{
						TreeNodeToCurrentConfig(treeViewScannedHardware.SelectedNode, treeViewCurrentHardware.Nodes[0], false);
					}
				}
			}
		}
		#endregion

		#region IsAmbiguousController
		private bool IsAmbiguousController(TreeNode treeNode)
		{
			// A controller counts as ambiguous when more than one project template product uses
			// its hardware ID and the node's product is not marked valid.
			var nodeTag = treeNode.Tag as NodeTag;
			if (nodeTag == null) return false;

			var templates = new Solnolia.Common.Hardware.ProjectTemplates();
			var projects = templates.Products.Where(p => p.ControllerID == nodeTag.HardwareNode.ID).ToList();

			if (projects.Count > 1 && !nodeTag.HardwareNode.ProductValid)
			{
				return true;
			}

			return false;
		}
		#endregion

		#region CheckCanReplaceOrAdd
		private bool CheckCanReplaceOrAdd()
		{
			// Without a scanned selection this returns false and leaves the buttons as they are;
			// otherwise it refreshes them and returns whether an operation is possible.
			if (treeViewScannedHardware.SelectedNode == null)
				return false;
			return UpdateArrowButtonsAndMessage();
		}
		#endregion

		#region ButtonAddBusNodeClick
		/// <summary>
		/// The ButtonAddBusNodeClick event handler
		/// </summary>
		private void ButtonAddBusNodeClick(object sender, EventArgs e)
		{
			// The operation runs only when the check for the current selection succeeds, and only
			// then is Apply enabled.
			if (CheckCanReplaceOrAdd())
			{
				DoReplaceOrAddSelectedItem();
				buttonApply.Enabled = true;
			}
			treeViewScannedHardware.Focus(); // Need this assignment to avoid losing the coloured selection highlight
		}
		#endregion

		#region ButtonReplaceMainControllerClick
		/// <summary>
		/// The ButtonReplaceMainControllerClick event handler
		/// </summary>
		private void ButtonReplaceMainControllerClick(object sender, EventArgs e)
		{
			if (treeViewScannedHardware.SelectedNode == null)
				return;
			NodeTag nodeTag = null;
			if ( treeViewScannedHardware.SelectedNode != null)
			{
				nodeTag = treeViewScannedHardware.SelectedNode.Tag as NodeTag;
			}

			// For an ambiguous scanned controller the user picks a product first, and cancelling
			// stops here. Otherwise the scanned node's product is taken when it is valid.
			if (IsAmbiguousController(treeViewScannedHardware.SelectedNode))
			{
				HardwareConfiguration hwConfig = _hwmView.HWMClient.GetHardwareConfiguration(_strPrj, _strConfig);
				if (hwConfig != null && nodeTag!=null)
				{
					ControllerData controllerData = new ControllerData(hwConfig.CData);
					_hwmView.HWMClient.FillControllerEntries(controllerData, _strPrj, _bSTX, false);
					XmlControllerData xmlControllerData = ServiceProvider.Get<IHardwareService>().HardwareData.GetControllerByID(nodeTag.HardwareNode.ID);
					if (xmlControllerData != null)
					{
						controllerData.CtrlType = xmlControllerData.PcomHardwareID;
					}
					controllerData.Name = nodeTag.HardwareNode.Name;
					controllerData.ProductName = string.Empty;
					controllerData.ProductID = string.Empty;

					ChangeControllerDialog dlg = new ChangeControllerDialog(_bSTX, controllerData, false, true) { StartPosition = FormStartPosition.CenterParent };

					if (dlg.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}

					ProdName = dlg.SelectedProduct != null ? dlg.SelectedProduct.ToString() : string.Empty;
					ProductId = dlg.SelectedProduct != null ? dlg.SelectedProduct.Id : string.Empty;
				}
			}
			else
			{
				nodeTag = treeViewScannedHardware.SelectedNode.Tag as NodeTag;
				if (nodeTag != null && nodeTag.HardwareNode != null && nodeTag.HardwareNode.ProductValid)
				{
					ProductId = nodeTag.HardwareNode.ProductId;
					ProdName = nodeTag.HardwareNode.ProductName;
				}
			}

			// If a controller with the same ID is already at top level, an information message is
			// shown, after which the replacement still goes ahead when allowed.
			if (IsControllerTypeInCurrentHardware(nodeTag))
			{
				MessageBox.Show(this,
					Properties.Resources.ThisModuleAlreadyExists,
					_hwmView.HWMClient.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			if (CheckCanReplaceOrAdd())
			{
				DoReplaceOrAddSelectedItem();
				buttonApply.Enabled = true;
			}
			treeViewScannedHardware.Focus(); // Need this assignment to avoid losing the coloured selection highlight
		}
		#endregion

		#region btnCancel_Click
		/// <summary>
		/// Also triggered by Enter, because it is the form's AcceptButton; it closes with OK just
		/// like Apply, but without filling the applied arrays.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// most dialogs return "OK"
			DialogResult = DialogResult.OK;
		}

		#endregion

        /// <summary>
        /// Disposes the designer container, which owns the two tooltips, and then the form and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
