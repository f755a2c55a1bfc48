/*
 * Builds and maintains a WinForms tree of projects: each project node holds configuration nodes
 * (with a Hardware folder of axis and axis-group module nodes), a branch named Setup for watchlist
 * files and a branch named Osci for oscilloscope files. The host fills and updates the tree
 * through public methods such as LoadSetupData, the file add/delete/rename methods and the axis
 * callbacks, and SetActiveProjectAndConfiguration marks the active pair in bold. Node Name values
 * act as lookup keys while Text is only display, and a NodeTag on file and module nodes carries
 * the path or module name and the window kind to open. User actions go back to
 * HardwareManagerSetupClient, which does the work and may call back into this view. WndProc turns
 * context-menu messages on empty space into a docking menu.
 */
namespace FenvoDor.ViewClasses
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Solnolia.Common;
    using Solnolia.Common.Hardware;
    using Solnolia.Common.Services;
    using Solnolia.Common.Services.Interfaces;
    using Solnolia.Common.Workspace;
    using Properties;

    /// <exclude />
    public partial class HardwareManagerSetupView : Form
    {
        #region enumerations

        /// <summary>
        /// Indexes into the tree's ImageList. The order must match the order of Images.Add in
        /// BuildTreeImageList exactly, because nodes store these values as plain ints; inserting a
        /// member here without adding an image at the same position shifts every later icon.
        /// </summary>
        private enum HwIcons
        {
            Project,
            Folder,
            FolderExpanded,
            Leaf,
            OptionalLeaf,
            Setup,
            Oscilloscope,
            Axis,
            AxisGroup,
            OscilloscopeEx
        }

        #endregion

        /// <summary>
        /// Source of all data and the target of every user action; each menu handler and callback
        /// goes through it or through its GetHardwareManagerClient().
        /// </summary>
        private readonly HardwareManagerSetupClient _hwmSetupClient;
        /// <summary>
        /// Project node currently drawn in bold; SetActiveProjectAndConfiguration resets its font
        /// before choosing a new one.
        /// </summary>
        private TreeNode _nodeActiveProject;
        /// <summary>
        /// Configuration node currently drawn in bold, reset together with the active project.
        /// </summary>
        private TreeNode _nodeActiveConfiguration;
        private ContextMenuStrip _contextMenuStripProject;
        private ContextMenuStrip _contextMenuStripConfiguration;
        private ContextMenuStrip _contextMenuStripAddFile;
        private ContextMenuStrip _contextMenuFile;

        /// <summary>
        /// An axis group reported by AddAxisConfigurationCallback before its project node existed;
        /// LoadSetupData replays it once and clears these three fields. Only one pending group is
        /// kept, so a second early report replaces the first.
        /// </summary>
        private AxisGroupData _axisGroupAddLater;
		private string _strPrjAddLater;
		private string _strConfigAddLater;
     
        /// <summary>
        /// Setup branch node of each project, keyed by project Name; AddSetupNodes replaces the
        /// entry when a project is loaded again.
        /// </summary>
        private readonly Dictionary<string, TreeNode> _nodesSetupRoot;
		/// <summary>
		/// Cursor shared by AddSetupNodes, AddSetupNode and AddNewSetupFile; AddSetupNode walks it
		/// down the folder chain and leaves it on the last folder, so callers set it before each
		/// insertion.
		/// </summary>
		private TreeNode _nodeCurrentSetupRoot;

        /// <summary>
        /// Osci branch node of each project, keyed by project Name, maintained like the Setup map.
        /// </summary>
        private readonly Dictionary<string, TreeNode> _nodesOsciRoot;
		/// <summary>
		/// Cursor for oscilloscope insertion; AddOsciNode reassigns it from the map on every call,
		/// to null when the project is not registered.
		/// </summary>
		private TreeNode _nodeCurrentOsciRoot;

        /// <summary>
        /// Set once the docking menu font has been fetched from the client, so HandleContextMenu
        /// creates that font only on the first menu.
        /// </summary>
        private bool _bContextFontSet;
        
		#region WM_Messages

		/// <summary>
		/// Standard Win32 message codes used by WndProc; WM_LBUTTONDOWN and WM_RBUTTONDOWN are only
		/// compared against the wParam of WM_PARENTNOTIFY.
		/// </summary>
		private const int WM_PAINT = 0x000F;
		private const int WM_CONTEXTMENU = 0x007B;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_PARENTNOTIFY = 0x0210;

		#endregion

		//***************************************************************************
		#region Dll imports

		[DllImport("shell32.dll", EntryPoint = "ILCreateFromPathW", ExactSpelling = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr ILCreateFromPathW(string pszPath);

		/// <summary>
		/// Called only with cidl 0, where pidlFolder names one item that the shell shows selected
		/// in its parent folder.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "SHOpenFolderAndSelectItems")]
		private static extern int SHOpenFolderAndSelectItems_([In] IntPtr pidlFolder, uint cidl, [In, Optional, MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, int dwFlags);

        #endregion

		//***************************************************************************
		#region constructor

		public HardwareManagerSetupView(HardwareManagerSetupClient hwmSetupClient)
        {
            // InitializeComponent must run before the three setup calls below, since they hook and
            // fill the designer-created tree view and docking menu items.
            _hwmSetupClient = hwmSetupClient;
            _nodesSetupRoot = new Dictionary<string, TreeNode>();
			_nodesOsciRoot = new Dictionary<string, TreeNode>();
			_bContextFontSet = false;
			InitializeComponent();
            ConnectEventHandlers();
            BuildTreeImageList();
            BuildContextMenus();
			// Tooltips set by AddNodeSorted show only with this switched on.
			HardwareManagerSetupTreeView.ShowNodeToolTips = true;
			}

		#endregion

		//***************************************************************************
		#region Methods

		public IntPtr CreateHwnd(bool bShow)
		{
			// Visible is set before the handle exists so the created window starts in the wanted
			// state; either way Handle is returned for the host to embed or keep.
			if (bShow)
			{
				Visible = true;
				CreateControl();
			}
			else
			{
				Visible = false;
				// CreateHandle makes the native window without the CreateControl path that shows
				// child controls.
				CreateHandle();
			}
			return Handle;
		}

		//********************
		#region Event Handling

		public void ConnectEventHandlers()
        {
            // Left clicks close the host popup menu and right clicks select the node under the
            // cursor, so the node context menus act on that node.
            HardwareManagerSetupTreeView.MouseClick += HardwareManagerSetupTreeViewMouseClick;
            HardwareManagerSetupTreeView.MouseDoubleClick += HardwareManagerSetupTreeViewMouseDoubleClick;
            HardwareManagerSetupTreeView.KeyDown += HardwareManagerSetupTreeViewKeyDown;
            HardwareManagerSetupTreeView.LostFocus += HardwareManagerSetupTreeViewLostFocus;

			// swap the folder icon on expand and collapse
			HardwareManagerSetupTreeView.AfterCollapse += HardwareManagerSetupTreeViewAfterCollapse;
			HardwareManagerSetupTreeView.AfterExpand += HardwareManagerSetupTreeViewAfterExpand;
		}

		//**********************************************************************************
		private static void HardwareManagerSetupTreeViewAfterExpand(object sender, TreeViewEventArgs e)
		{
			// Only nodes showing the plain folder icon switch; file, module and project nodes keep
			// their icons when expanded.
			if (e.Node.ImageIndex == (int)HwIcons.Folder)
			{
				e.Node.ImageIndex = (int)HwIcons.FolderExpanded;
				e.Node.SelectedImageIndex = (int)HwIcons.FolderExpanded;
			}
		}

		//**********************************************************************************
		private static void HardwareManagerSetupTreeViewAfterCollapse(object sender, TreeViewEventArgs e)
		{
			// Mirror of the expand handler: only the expanded-folder icon goes back to the closed
			// folder.
			if (e.Node.ImageIndex == (int)HwIcons.FolderExpanded)
			{
				e.Node.ImageIndex = (int)HwIcons.Folder;
				e.Node.SelectedImageIndex = (int)HwIcons.Folder;
			}
		}

		//**********************************************************************************
		private void HardwareManagerSetupTreeViewLostFocus(object sender, EventArgs e)
		{
			// Closes the selected node's menu and the docking menu when the tree loses focus.
			CloseContextMenuStrip();
		}

		#endregion

		//********************
		#region Initialization

		public void BuildTreeImageList()
		{
			// 24-bit depth keeps the resource icons' colours; each Add below is one HwIcons slot,
			// in order.
			ImageList imageList = new ImageList{ColorDepth = ColorDepth.Depth24Bit};
			imageList.Images.Add(Resources.HardwareManagerProjectIcon);
			imageList.Images.Add(Resources.HardwareManagerFolderIcon);
			imageList.Images.Add(Resources.HardwareManagerFolderIconExpanded);
			imageList.Images.Add(Resources.HardwareManagerLeafIcon);
			imageList.Images.Add(Resources.HardwareManagerOptionalLeafIcon);
			imageList.Images.Add(Resources.HardwareManagerSetupIcon);
			imageList.Images.Add(Resources.HardwareManagerOscilloscopeIcon);
			imageList.Images.Add(Resources.AxisIcon);
			imageList.Images.Add(Resources.AxisGroupIcon);
			imageList.Images.Add(Resources.HardwareManagerOscilloscopeExIcon);

			HardwareManagerSetupTreeView.ImageList = imageList;
			// Tree-level default index: nodes that never set ImageIndex, such as project nodes,
			// show the project icon.
			HardwareManagerSetupTreeView.ImageIndex = (int)HwIcons.Project;
			HardwareManagerSetupTreeView.SelectedImageIndex = (int)HwIcons.Project;
		}

		//**********************************************************************************
		public void BuildContextMenus()
		{
			// Project
			_contextMenuStripProject = new ContextMenuStrip();
			// Each node kind gets its own strip; AddProjectNode, AddConfigNode,
			// AddSetupNodes/AddOsciNodes and the file insert methods attach these to their nodes.
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem{ Text = Resources.SetAsActiveProject };
			_contextMenuStripProject.Items.Add(toolStripMenuItem);
			toolStripMenuItem.Click += SetAsActiveProject;

			// Every Opened handler below asks the hardware manager client to close its own popup
			// menu, so that menu and this strip are not open together.
			_contextMenuStripProject.Opened += ContextMenuStripProjectOpened;

			//-------------------------------------
			// Configuration
			_contextMenuStripConfiguration = new ContextMenuStrip();
			ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem{ Text = Resources.SetAsActiveConfiguration };
			_contextMenuStripConfiguration.Items.Add(toolStripMenuItem2);
			toolStripMenuItem2.Click += SetAsActiveConfiguration;

			_contextMenuStripConfiguration.Opened += ContextMenuStripConfigurationOpened;

			//-------------------------------------
			// AddFile
			_contextMenuStripAddFile = new ContextMenuStrip();
			ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem{ Text = Resources.NewFile };
			_contextMenuStripAddFile.Items.Add(toolStripMenuItem4);
			toolStripMenuItem4.Click += AddFileLabelClick;

			_contextMenuStripAddFile.Opened += ContextMenuStripAddFileOpened;

			//-------------------------------------
			// File
			_contextMenuFile = new ContextMenuStrip();
			// File menu: Delete, a separator and Show in Explorer, all acting on the tree's
			// SelectedNode.
			ToolStripMenuItem tsmiDelete = new ToolStripMenuItem { Text = Resources.Delete };
			_contextMenuFile.Items.Add(tsmiDelete);
			tsmiDelete.Click += DeleteLabelClick;

		    _contextMenuFile.Items.Add(new ToolStripSeparator());

		    ToolStripMenuItem tsmiShowExplorer = new ToolStripMenuItem { Text = Resources.ShowInExplorer };
		    _contextMenuFile.Items.Add(tsmiShowExplorer);
		    tsmiShowExplorer.Click += ShowInExplorerClick;

		    _contextMenuFile.Opened += ContextMenuStripDeleteOpened;

            //-------------------------------------
            // Button
            floatingToolStripMenuItem.Click += DockingMenuItemClick;
            // All five docking items share one handler that tells them apart by the designer Name.
            dockingToolStripMenuItem.Click += DockingMenuItemClick;
            tabbedDocumentToolStripMenuItem.Click += DockingMenuItemClick;
            autoHideToolStripMenuItem.Click += DockingMenuItemClick;
            hideToolStripMenuItem.Click += DockingMenuItemClick;
        }

		//********************
		#region ContextMenuStripOpened

		//**********************************************************************************
		private void ContextMenuStripDeleteOpened(object sender, EventArgs e)
		{
			// CloseMFCPopupMenu(true) is the same call in all four Opened handlers; only the strip
			// that fires differs.
			_hwmSetupClient.GetHardwareManagerClient().CloseMFCPopupMenu(true);
		}

		//**********************************************************************************
		private void ContextMenuStripAddFileOpened(object sender, EventArgs e)
		{
			_hwmSetupClient.GetHardwareManagerClient().CloseMFCPopupMenu(true);
		}

		//**********************************************************************************
		private void ContextMenuStripConfigurationOpened(object sender, EventArgs e)
		{
			_hwmSetupClient.GetHardwareManagerClient().CloseMFCPopupMenu(true);
		}

		//**********************************************************************************
		private void ContextMenuStripProjectOpened(object sender, EventArgs e)
		{
			_hwmSetupClient.GetHardwareManagerClient().CloseMFCPopupMenu(true);
		}

		#endregion

		//********************
		#region Add/Delete Menu Item Click

		//**********************************************************************************
		private void DeleteLabelClick(object sender, EventArgs e)
		{
			// Same action as the Delete key in HardwareManagerSetupTreeViewKeyDown.
			DeleteFile();
		}

		//**********************************************************************************
		private void AddFileLabelClick(object sender, EventArgs e)
		{
			// Right clicks set SelectedNode before the node's menu opens, so this is the node that
			// was clicked.
			TreeNode tnSelected = HardwareManagerSetupTreeView.SelectedNode;
		    if (tnSelected == null) return;
			
            // find the scope node; its parent is the project
			string strScopeReversed = string.Empty;
            // Collects the dotted folder path below the scope node. Example: selecting folder B
            // inside folder A of a Setup branch gives "A.B"; selecting the branch node itself
            // gives an empty string.
            TreeNode tnScope = GetScope(tnSelected, ref strScopeReversed);
		    if (tnScope == null) return;

		    bool bIsWatchlist = tnScope.Name == "Setup";
		    bool bIsOscilloscope = tnScope.Name == "Osci";
		    if (!bIsWatchlist && !bIsOscilloscope)
		    {
		        return;
		    }

		    // Scope nodes are direct children of the project node, whose Name is the project key.
		    string strProject = tnScope.Parent.Name;
		    // Only asks the client for a new file; the tree node appears when the client calls
		    // AddNewSetupFile or AddNewOsciFile.
		    _hwmSetupClient.NewFile(strProject, strScopeReversed, bIsWatchlist, bIsOscilloscope);
		}

        #endregion

		//***************************************************************************

		//********************
		#region Show in Explorer
		//********************
		private void ShowInExplorerClick(object sender, EventArgs e)
		{
			// SelectedNode is used because right clicks select the node before the menu opens.
			TreeNode tnSelected = HardwareManagerSetupTreeView.SelectedNode;
			if (tnSelected == null)
			{
				return;
			}
			// Only nodes carrying a NodeTag have a path; folder nodes have no tag and are ignored.
			NodeTag nodeTag = tnSelected.Tag as NodeTag;
			if (nodeTag == null)
			{
				return;
			}
			// Setup and Osci file tags hold the file path in Name, which becomes a shell item list
			// that Explorer opens with the file selected.
			SHOpenFolderAndSelectItems_(ILCreateFromPathW(nodeTag.Name), 0, null, 0);
		}
		//********************
		#endregion
		//********************

		//***************************************************************************
		#region GetScope

		//**********************************************************************************
		private static TreeNode GetScope(TreeNode tNode, ref string strScope)
		{
			// Matches on Name, not Text, so the Watchlist branch is found by its key "Setup" and
			// the oscilloscope branch by "Osci".
			if (tNode.Name == "Setup" || tNode.Name == "Osci")
			{
				return tNode;
			}
			if (tNode.Parent != null)
			{
				// Names are prepended while climbing, building the path from the scope downwards.
				// File leaves have an empty Name, so they add nothing: for file f in A\B the
				// result is "A.B".
				if (strScope == string.Empty)
				{
					strScope = tNode.Name;
				}
				else
				{
					strScope = tNode.Name + "." + strScope;
				}

				// Recursion ends at a scope node or, returning null, at a root (project) node
				// reached without passing a scope.
				return GetScope(tNode.Parent, ref strScope);
			}
			// Reached for module and configuration nodes, whose ancestry never passes through
			// Setup or Osci.
			return null;
		}

        #endregion
        //********************

        //********************
        #region Setup Loading

        //**********************************************************************************
        public void ClearProjectTree()
        {
            // Removes all projects, but the Setup/Osci maps and active-node fields still refer to
            // the removed nodes until the next load replaces them.
            HardwareManagerSetupTreeView.Nodes.Clear();
        }

		//**********************************************************************************
		public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
		{
			Point point = new Point(nxPos, nyPos);
			Size size = new Size(nWidth, nHeight);
			// Skipping unchanged bounds avoids a layout pass when the host repeats the same size
			// and position.
			if (Location == point && Size == size)
			{
				return;
			}

			SuspendLayout();
			Location = point;
			Size = size;
			ResumeLayout(true);
		}

        //**********************************************************************************
        private void HardwareManagerSetupTreeViewMouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a left double-click opens a window.
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
			{ return; }

            OpenMDIWindow();
		}

		//**********************************************************************************
		private void HardwareManagerSetupTreeViewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Enter opens the selected node's window and Delete asks for deletion of the
				// selected file, the same actions as double-click and the file menu.
				case Keys.Return:
                    OpenMDIWindow();
					break;
				case Keys.Delete:
					DeleteFile();
					break;
			}
		}

		//**********************************************************************************
		public void LoadSetupData(string strPrjName, string[] arrConfigs, string strActiveConfig, string[] arrSetupFiles, string[] arrOsciFiles)
		{
			// Builds a project in tree order: configuration nodes first, then the Setup branch,
			// then the Osci branch. CheckConfigurations relies on Setup and Osci being the last
			// two children.
			TreeNode prjNode = AddProjectNode(strPrjName);

			//******************
			if (arrConfigs != null)
			{
				foreach (string strConfig in arrConfigs)
				{
					// Configurations the client returns null for are skipped and get no node at
					// all.
					HardwareConfiguration hwConfig = _hwmSetupClient.GetHardwareConfiguration(strPrjName, strConfig);
					if (hwConfig != null)
					{
						string strConfigDisplayed = strConfig;
						if (hwConfig.IsUnavailable)
						{
							// Unavailable configurations get the resource prefix in both Text and
							// Name, since AddConfigNode uses the same string for both.
							strConfigDisplayed = Resources.ConfigUnavailable + " " + strConfigDisplayed;
						}
						TreeNode configNode = AddConfigNode(strConfigDisplayed, prjNode, -1);
						if (hwConfig.IsUnavailable)
						{
							// no HardwareManager data: No hardware configuration, no context menu
							configNode.ContextMenuStrip = null;
						}
						else
						{
							// Each axis becomes a module node whose window kind reflects its type;
							// AddModuleNode skips names already present under this Hardware node.
							TreeNode hardwareNode = AddHardwareNode(configNode);

							// axis configuration
							foreach (IAxis axis in hwConfig.GetAxisList())
							{
								string type;
								if (axis.Info.IsShadowAxis)
								{
									type = "ShadowAxis";
								}
								else if (axis.Info.IsExternalAxis)
								{
									type = "ExternalAxis";
								}
								else
								{
									type = "Axis";
								}
								AddModuleNode(axis.Name, hardwareNode, type);
							}

							// axis groups
							foreach (IAxisGroup axisGroup in hwConfig.GetAxisGroupList())
							{
								// Axis groups all use the "MotionControl" window kind and the
								// axis-group icon.
								AddModuleNode(axisGroup.Name, hardwareNode, "MotionControl");
							}
						}
					}
				}
			}

			AddSetupNodes(prjNode, arrSetupFiles);
			AddOsciNodes(prjNode, arrOsciFiles);

			// ExpandAll also triggers AfterExpand, which swaps every folder to the expanded icon.
			prjNode.ExpandAll();
			prjNode.EnsureVisible();

		    // Replays an axis group reported before this project node existed. The fields are
		    // cleared even if the replay again finds no project, so it is tried only once.
		    if (_axisGroupAddLater != null)
		    {
                AddAxisConfigurationCallback(_strPrjAddLater, _strConfigAddLater, null, _axisGroupAddLater);
                _axisGroupAddLater = null;
		        _strPrjAddLater = null;
		        _strConfigAddLater = null;
		    }
		}

		//********************
		#region Root Nodes

		public TreeNode AddProjectNode(string strPrjName)
		{
			// Name is the bare project name used by FindProjectNode and IndexOfKey; Text adds the
			// TreeSystem resource suffix.
			TreeNode prjNode = new TreeNode(strPrjName + " " + Resources.TreeSystem)
			{
			    Name = strPrjName,
                ContextMenuStrip = _contextMenuStripProject
			};

			HardwareManagerSetupTreeView.Nodes.Add(prjNode);

			// Reassigning Text after the node is in the tree makes the native control refresh the
			// label.
			prjNode.Text += string.Empty;

			return prjNode;
		}

		//**********************************************************************************
		public TreeNode FindProjectNode(string strPrjName)
		{
			// Looks only at top-level nodes and compares Name with ==, so it is exact and
			// case-sensitive.
			return HardwareManagerSetupTreeView.Nodes.Cast<TreeNode>().FirstOrDefault(treeNode => treeNode.Name == strPrjName);
		}

        #endregion

        //********************
		#region Setup Data

		//**********************************************************************************
		public TreeNode AddConfigNode(string strConfig, TreeNode parentNode, int nInsertPos)
		{
            // -1 appends; other values insert at that child index, as CheckConfigurations does to
            // keep new configurations ahead of the Setup and Osci branches.
            TreeNode configNode = nInsertPos == -1 ? parentNode.Nodes.Add(strConfig) : parentNode.Nodes.Insert(nInsertPos, strConfig);
			configNode.ContextMenuStrip = _contextMenuStripConfiguration;
			// Name equals the shown string, so FindConfigNode and SetActiveProjectAndConfiguration
			// must get the same string.
			configNode.Name = strConfig;
			configNode.ImageIndex = (int)HwIcons.Folder;
			configNode.SelectedImageIndex = (int)HwIcons.Folder;
			return configNode;
		}

        //**********************************************************************************
        public TreeNode FindConfigNode(TreeNode parentNode, string strConfig)
        {
            return parentNode.Nodes.Cast<TreeNode>().FirstOrDefault(treeNode => treeNode.Name == strConfig);
        }

        //**********************************************************************************
        public TreeNode AddHardwareNode(TreeNode parentNode)
		{
			// Text comes from resources but the key is always "Hardware", which FindHardwareNode
			// and AddAxisConfigurationCallback search for.
			TreeNode hardwareNode = parentNode.Nodes.Add(Resources.Hardware);
			hardwareNode.Name = "Hardware";
			hardwareNode.ImageIndex = (int)HwIcons.Folder;
			hardwareNode.SelectedImageIndex = (int)HwIcons.Folder;
			return hardwareNode;
		}

        //**********************************************************************************
        public TreeNode FindHardwareNode(TreeNode parentNode, string strName)
        {
            TreeNode[] hardwareNodes = parentNode.Nodes.Find("Hardware", false);
            if (hardwareNodes.Length == 0)
            {
                return null;
            }
            // Searches only the first Hardware child, matching module nodes by NodeTag.Name, not
            // by Text, with exact case.
            return hardwareNodes[0].Nodes.Cast<TreeNode>().Where(treeNode => treeNode.Tag != null).Select(treeNode => new { treeNode, nodeTag = treeNode.Tag as NodeTag }).Where(a => a.nodeTag != null).Where(a => a.nodeTag.Name == strName).Select(a => a.treeNode).FirstOrDefault();
        }

        //**********************************************************************************
        public TreeNode AddSetupNodes(TreeNode parentNode, string[] arrSetupFiles)
        {
            // The shown text and the key differ: GetScope, FindSetupNode and AddNewSetupFile use
            // the key "Setup".
            TreeNode setupNode = parentNode.Nodes.Add("Watchlist");
			setupNode.Name = "Setup";
			setupNode.ContextMenuStrip = _contextMenuStripAddFile;
			setupNode.ImageIndex = (int)HwIcons.Folder;
			setupNode.SelectedImageIndex = (int)HwIcons.Folder;

			// A reload of the same project replaces its map entry rather than failing on Add.
			if (_nodesSetupRoot.ContainsKey(parentNode.Name))
            {
                _nodesSetupRoot.Remove(parentNode.Name);
            }

            _nodesSetupRoot.Add(parentNode.Name, setupNode);
			_nodeCurrentSetupRoot = setupNode;

			if (arrSetupFiles != null)
			{
				foreach (string strSetupFile in arrSetupFiles)
				{
					// Each entry is either "path" or "path|folder"; the last '|' splits them, so a
					// path containing '|' keeps its earlier part.
					int index = strSetupFile.LastIndexOf("|", StringComparison.Ordinal);
					if (index != -1)
					{
						string strPath = strSetupFile.Substring(0, index);
						string strFolder = strSetupFile.Substring(index + 1);
						AddSetupNode(strPath, strFolder, parentNode.Name);
					}
					else
					{
						AddSetupNode(strSetupFile, null, parentNode.Name);
					}
				}
			}

			return setupNode;
        }

		//**********************************************************************************
		public void AddSetupNode(string strSetupFile, string strFolder, string strPrjName)
		{
			// The backslash tells a file path from a folder-only entry: without one, nothing below
			// adds a file node.
			int backslashIndex = strSetupFile.LastIndexOf("\\", StringComparison.Ordinal);

			// An entry with no folder and no backslash has neither a folder to create nor a file
			// to add, so it is dropped.
			if (string.IsNullOrEmpty(strFolder) && backslashIndex == -1)
			{
				return;
			}

			if (backslashIndex == -1)
			{
				// A folder-only entry uses its own text as the dotted folder path. Example:
				// "Setup.A.B" with no backslash creates folders A and then B and adds no file.
				strFolder = strSetupFile;
			}

			// If the project has no registered Setup root, the folder walk is skipped and
			// _nodeCurrentSetupRoot keeps whatever node it last held.
			if (_nodesSetupRoot.TryGetValue(strPrjName, out TreeNode setupRoot))
			{
				_nodeCurrentSetupRoot = setupRoot;
				// The folder is a dotted path. "Setup" segments are skipped because the root node
				// already stands for them, so "Setup.A.B" walks to A and then B. A file without a
				// folder walks none and goes directly under the root.
				foreach (string strPartFolder in string.IsNullOrEmpty(strFolder) ? new string[0] : strFolder.Split(new[] { "." }, StringSplitOptions.None))
				{
				    if (strPartFolder == "Setup")
				    {
				        continue;
				    }

                    // Folder nodes carry their segment as Name, so Find locates an existing folder
                    // at this level only.
                    TreeNode[] tnMatches = _nodeCurrentSetupRoot.Nodes.Find(strPartFolder, false);
					if (tnMatches.Length == 0)
					{
						// New folders are sorted among sibling folders and ahead of all files;
						// their tooltip text is "name ()" because the tooltip argument is empty.
						_nodeCurrentSetupRoot = AddNodeSorted(_nodeCurrentSetupRoot.Nodes, strPartFolder, string.Empty, true);

						_nodeCurrentSetupRoot.ImageIndex = (int)HwIcons.Folder;
						_nodeCurrentSetupRoot.SelectedImageIndex = (int)HwIcons.Folder;
						_nodeCurrentSetupRoot.Name = strPartFolder;
						_nodeCurrentSetupRoot.ContextMenuStrip = _contextMenuStripAddFile;
                        // Expanding the parent lets a newly created folder appear without a manual
                        // expand.
                        _nodeCurrentSetupRoot.Parent.Expand();
                    }
					else
					{
						_nodeCurrentSetupRoot = tnMatches[0];
					}
				}
			}

			if (backslashIndex == -1)
			{
				return;
			}

			// The node text is the file name after the last backslash; the full path goes into the
			// tooltip and into NodeTag.Name.
			string strText = strSetupFile.Substring(backslashIndex + 1);

			// Files are placed after all folders, in case-insensitive order among the other files.
			TreeNode hardwareNode = AddNodeSorted(_nodeCurrentSetupRoot.Nodes, strText, strSetupFile, false);
			hardwareNode.ContextMenuStrip = _contextMenuFile;
			hardwareNode.ImageIndex = (int)HwIcons.Setup;
			hardwareNode.SelectedImageIndex = (int)HwIcons.Setup;

			// ID and MDIWindowID "Setup" make OpenMDIWindow hand the file to
			// OpenMDIWindowInJetSym.
			NodeTag nodeTag = new NodeTag
			{
				ID = "Setup", 
				Name = strSetupFile, 
				MDIWindowID = "Setup"
			};
			hardwareNode.Tag = nodeTag;

            hardwareNode.Parent.Expand();
		}

        //**********************************************************************************
        public TreeNode AddNodeSorted(TreeNodeCollection tnColl, string strText, string strToolTipText, bool bIsFolder)
        {
            // Folders (untagged nodes) sort before files (NodeTag nodes). Example: children
            // [Alpha/, Gamma/, a.txt, c.txt]: folder "Beta" goes at index 1 (Gamma is greater);
            // file "b.txt" skips folders and goes at index 3 before c.txt; -1 means append.
            int nInsertPos = -1;
            for (int i = 0; i < tnColl.Count; i++)
            {
                bool bIsFolderSortMode = true;
                TreeNode tnActualNode = tnColl[i];
                // Any node without a NodeTag counts as a folder here.
                if (tnActualNode.Tag != null && tnActualNode.Tag is NodeTag)
                {
                    bIsFolderSortMode = false;
                }

                if (bIsFolder)
                {
                    if (bIsFolderSortMode)
                    {
                        // Equal names do not stop the scan, so a new folder goes after an existing
                        // one with the same text.
                        if (string.Compare(tnActualNode.Text, strText, StringComparison.OrdinalIgnoreCase) <= 0)
                        {
                            continue;
                        }
                        nInsertPos = i;
                        break;
                    }

                    // leaf reached, insert new directory here
                    nInsertPos = i;
                    break;
                }
                // Files are compared only with files; folders are stepped over.
                if (!bIsFolderSortMode && string.Compare(tnActualNode.Text, strText, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    nInsertPos = i;
                    break;
                }
            }

            TreeNode tn = nInsertPos == -1 ? tnColl.Add(strText) : tnColl.Insert(nInsertPos, strText);

            // Example: inserting "b.txt" with path "C:\x\b.txt" gives the tooltip "b.txt
            // (C:\x\b.txt)".
            tn.ToolTipText = strText + " (" + strToolTipText + ")";
            return tn;
        }

		//**********************************************************************************
		public TreeNode FindSetupNode(TreeNode rootNode, string strFolder, string strSetupFile, bool bIsFolder)
		{
			// A file without a folder is searched directly under the root.
			if (!string.IsNullOrEmpty(strFolder) || !bIsFolder)
			{
				// rootNode is the project node; the search starts at its Setup branch.
				TreeNode[] setupNodes = rootNode.Nodes.Find("Setup", false);
				if (setupNodes.Length != 0)
				{
					TreeNode folderTreeNode = setupNodes[0];
					// Each segment moves down one matching folder, compared case-insensitively by
					// Text; a segment with no match leaves the search at the current level rather
					// than failing.
					foreach (string strPartFolder in (strFolder ?? string.Empty).Split(new[] { "." }, StringSplitOptions.None).Where(strPartFolder => strPartFolder != "Setup"))
					{
						string folder = strPartFolder;
						foreach (TreeNode tnFolder in folderTreeNode.Nodes.Cast<TreeNode>().Where(node => string.Compare(node.Text, folder, StringComparison.OrdinalIgnoreCase) == 0))
						{
							folderTreeNode = tnFolder;
							break;
						}
					}

				    // Tagged children match by full path in NodeTag.Name, case-insensitively.
				    foreach (TreeNode tn in folderTreeNode.Nodes)
					{
					    if (tn.Tag != null)
					    {
					        if (!(tn.Tag is NodeTag nodeTag) || string.Compare(nodeTag.Name, strSetupFile, StringComparison.OrdinalIgnoreCase) != 0)
					        {
					            continue;
					        }

					        return tn;
					    }
                        if (bIsFolder)
                        {
                            // For folder searches, strSetupFile is a dotted path and its last
                            // segment is compared with the node text exactly; with no dot,
                            // dotIndex is -1 and the whole string is used.
                            int dotIndex = strSetupFile.LastIndexOf('.');
                            if (strSetupFile.Substring(dotIndex + 1) == tn.Text)
                            {
                                return tn;
                            }
                        }

					}
				}
			}
			return null;
		}

		#endregion

		//********************
		#region Oscilloscope

		//**********************************************************************************
		public TreeNode AddOsciNodes(TreeNode parentNode, string[] arrOsciFiles)
		{
			// Display text comes from resources, while the key "Osci" is what GetScope,
			// FindOsciNode and AddNewOsciFile use.
			TreeNode osciNode = parentNode.Nodes.Add(Resources.Oscilloscope);
			osciNode.Name = "Osci";
			osciNode.ContextMenuStrip = _contextMenuStripAddFile;
			osciNode.ImageIndex = (int)HwIcons.Folder;
			osciNode.SelectedImageIndex = (int)HwIcons.Folder;

			// A reload of the same project replaces its map entry.
			if (_nodesOsciRoot.ContainsKey(parentNode.Name))
			{
				_nodesOsciRoot.Remove(parentNode.Name);
			}

			_nodesOsciRoot.Add(parentNode.Name, osciNode);
			_nodeCurrentOsciRoot = osciNode;

			if (arrOsciFiles != null)
			{
				foreach (string strOsciFile in arrOsciFiles)
				{
					// Entries are "path", "path|folder" or "x|path|folder". The last '|' splits
					// off the folder; a further '|' in the remainder marks an extended
					// oscilloscope, and only the text after the first '|' is kept as the path.
					int index = strOsciFile.LastIndexOf("|", StringComparison.Ordinal);
					if (index != -1)
					{
						string strPath = strOsciFile.Substring(0, index);
						string strFolder = strOsciFile.Substring(index + 1);
						bool bIsExtended = false;
						int indexExtended = strPath.IndexOf('|');
						if (indexExtended > -1)
						{
							strPath = strPath.Substring(indexExtended + 1);
							bIsExtended = true;
						}
						AddOsciNode(strPath, strFolder, bIsExtended, parentNode.Name);
					}
					else
					{
						AddOsciNode(strOsciFile, null, false, parentNode.Name);
					}
				}
			}
			return osciNode;
		}

		//**********************************************************************************
		public void AddOsciNode(string strOsciFile, string strFolder, bool bIsExtendedOsci, string strPrjName)
		{
			// Same rules as AddSetupNode: no folder and no backslash drops the entry, and a path
			// without a backslash only defines a dotted folder chain.
			int backslashIndex = strOsciFile.LastIndexOf("\\", StringComparison.Ordinal);

			if (string.IsNullOrEmpty(strFolder) && backslashIndex == -1)
			{
				return;
			}

			if (backslashIndex == -1)
			{
				strFolder = strOsciFile;
			}

		    // The out argument writes the field directly, so a missing project leaves
		    // _nodeCurrentOsciRoot null and the entry is dropped.
		    if (!_nodesOsciRoot.TryGetValue(strPrjName, out _nodeCurrentOsciRoot))
		    {
		        return;
		    }

		    // A file without a folder walks none and goes directly under the root.
		    foreach (string strPartFolder in string.IsNullOrEmpty(strFolder) ? new string[0] : strFolder.Split(new[] { "." }, StringSplitOptions.None))
		    {
		        // "Oscilloscope" segments stand for the Osci branch itself and add no folder.
		        if (strPartFolder == "Oscilloscope")
		        {
		            continue;
		        }

		        // Folder nodes carry their segment as Name, so Find locates an existing folder at
		        // this level only.
		        TreeNode[] tnMatches = _nodeCurrentOsciRoot.Nodes.Find(strPartFolder, false);
		        if (tnMatches.Length == 0)
		        {
		            _nodeCurrentOsciRoot = AddNodeSorted(_nodeCurrentOsciRoot.Nodes, strPartFolder, string.Empty, true);

		            _nodeCurrentOsciRoot.ImageIndex = (int)HwIcons.Folder;
		            _nodeCurrentOsciRoot.SelectedImageIndex = (int)HwIcons.Folder;
		            _nodeCurrentOsciRoot.Name = strPartFolder;
		            _nodeCurrentOsciRoot.ContextMenuStrip = _contextMenuStripAddFile;
                    _nodeCurrentOsciRoot.Parent.Expand();
                }
		        else
		        {
		            _nodeCurrentOsciRoot = tnMatches[0];
		        }
		    }

            if (backslashIndex == -1)
			{
				return;
			}

			// The node text is the file name after the last backslash; the full path goes into the
			// tooltip and the tag.
			string strText = strOsciFile.Substring(backslashIndex + 1);

			TreeNode osciNode = AddNodeSorted(_nodeCurrentOsciRoot.Nodes, strText, strOsciFile, false);
			osciNode.ContextMenuStrip = _contextMenuFile;

			// Extended files get the OscilloscopeEx icon; the tag is the same for both kinds.
			if (bIsExtendedOsci)
			{
				osciNode.ImageIndex = (int)HwIcons.OscilloscopeEx;
				osciNode.SelectedImageIndex = (int)HwIcons.OscilloscopeEx;
			}
			else
			{
				osciNode.ImageIndex = (int)HwIcons.Oscilloscope;
				osciNode.SelectedImageIndex = (int)HwIcons.Oscilloscope;
			}

			// MDIWindowID "Osci" makes OpenMDIWindow hand the file to OpenMDIWindowInJetSym.
			NodeTag nodeTag = new NodeTag
			{
				ID = "Osci",
				Name = strOsciFile,
				MDIWindowID = "Osci"
			};
			osciNode.Tag = nodeTag;

            osciNode.Parent.Expand();
        }

		//**********************************************************************************
		public TreeNode FindOsciNode(TreeNode rootNode, string strFolder, string strOsciFile, bool bIsFolder)
		{
		    // A file without a folder is searched directly under the root.
		    if (string.IsNullOrEmpty(strFolder) && bIsFolder)
		    {
		        return null;
		    }

		    // rootNode is the project node; the search starts at its Osci branch.
		    TreeNode[] osciNodes = rootNode.Nodes.Find("Osci", false);
		    if (osciNodes.Length == 0)
		    {
		        return null;
		    }

		    TreeNode tn = osciNodes[0];
		    TreeNode folderTreeNode = tn;
		    // Folder walk as in FindSetupNode: each segment moves one level down by
		    // case-insensitive Text, and an unmatched segment stays at the current level.
		    foreach (string strPartFolder in (strFolder ?? string.Empty).Split(new[] { "." }, StringSplitOptions.None).Where(strPartFolder => strPartFolder != "Oscilloscope"))
		    {
		        string folder = strPartFolder;
		        foreach (TreeNode tnFolder in folderTreeNode.Nodes.Cast<TreeNode>().Where(node => string.Compare(node.Text, folder, StringComparison.OrdinalIgnoreCase) == 0))
		        {
		            folderTreeNode = tnFolder;
		            break;
		        }
		    }

		    foreach (TreeNode tnActualNode in folderTreeNode.Nodes)
		    {
		        if (tnActualNode.Tag != null)
		        {
		            NodeTag nodeTag = tnActualNode.Tag as NodeTag;
		            if (nodeTag == null || string.Compare(nodeTag.Name, strOsciFile, StringComparison.OrdinalIgnoreCase) != 0)
		            {
		                continue;
		            }

		            return tnActualNode;
		        }
                if (bIsFolder)
                {
                    // Folder search compares the last dotted segment of strOsciFile with the node
                    // text exactly.
                    int dotIndex = strOsciFile.LastIndexOf('.');
                    if (strOsciFile.Substring(dotIndex + 1) == tnActualNode.Text)
                    {
                        return tnActualNode;
                    }
                }
		    }
		    return null;
		}

        #endregion

        //********************
        #region Axis/Axis Groups

        //**********************************************************************************
        public TreeNode AddModuleNode(string strModule, TreeNode rootNode, string strMDIWindowID)
        {
            // A child with the same Text (exact, case-sensitive) is returned unchanged, so
            // repeated reports of a module add no duplicate and keep the existing tag.
            for (int i = 0; i < rootNode.Nodes.Count; i++)
            {
                TreeNode tn = rootNode.Nodes[i];
                if (strModule != null && tn.Text.Equals(strModule))
                {
                    return tn;
                }
            }

            TreeNode moduleNode = rootNode.Nodes.Add(strModule);

            // The window kind string chooses the icon: axis kinds recognised by IsAxisWindow get
            // the axis icon and all others the axis-group icon.
            if (HardwareManagerMDIView.IsAxisWindow(strMDIWindowID))
            {
                moduleNode.ImageIndex = (int)HwIcons.Axis;
                moduleNode.SelectedImageIndex = (int)HwIcons.Axis;
            }
            else
            {
                moduleNode.ImageIndex = (int)HwIcons.AxisGroup;
                moduleNode.SelectedImageIndex = (int)HwIcons.AxisGroup;
            }

            // Name holds the module name that FindHardwareNode and FindPrjConfig's callers use;
            // MDIWindowID decides which window OpenMDIWindow creates.
            NodeTag nodeTag = new NodeTag
            {
                ID = "Module",
                Name = strModule,
                Fixed = false,
                MDIWindowID = strMDIWindowID
            };
            moduleNode.Tag = nodeTag;
            return moduleNode;
        }

        #endregion

        //**********************************************************************************
        public void SetActiveProjectAndConfiguration(string strPrj, string strConfig, int nPrjPosInWorkspace)
		{
			// Without a handle nothing changes, including the stored active nodes.
			if (!HardwareManagerSetupTreeView.IsHandleCreated)
			{
				return;
			}

			if (_nodeActiveProject != null)
			{
				// reset current active prj
				_nodeActiveProject.NodeFont = null;
				// Clearing NodeFont restores the tree font; reassigning Text refreshes the label
				// so its width fits the regular font again.
				_nodeActiveProject.Text += string.Empty;
			}

			if (_nodeActiveConfiguration != null)
			{
				// reset current active config
				_nodeActiveConfiguration.NodeFont = null;
				_nodeActiveConfiguration.Text += string.Empty;
			}

            // Looks up the project by Name among top-level nodes; a project not found leaves no
            // node bold but still collapses the tree below.
            int nIndex = HardwareManagerSetupTreeView.Nodes.IndexOfKey(strPrj);
		    if (nIndex > -1)
		    {
                // A position other than -1 overrides the index found by name when the two differ.
                if (nPrjPosInWorkspace != -1 && nIndex != nPrjPosInWorkspace)
                {
                    // take info precedence as it's data privately stored in hwm
                    nIndex = nPrjPosInWorkspace;
                }

                //activate  project
                _nodeActiveProject = HardwareManagerSetupTreeView.Nodes[nIndex];
                // Each activation creates a new bold Font from the tree's font.
                var boldFont = new Font(HardwareManagerSetupTreeView.Font, FontStyle.Bold);
		        _nodeActiveProject.NodeFont = boldFont;
                _nodeActiveProject.Text += string.Empty;

			    if (_nodeActiveProject != null)
			    {
			        // The configuration is looked up among the active project's children by Name.
			        int nConfigIndex = _nodeActiveProject.Nodes.IndexOfKey(strConfig);
			        if (nConfigIndex > -1)
			        {
                        _nodeActiveConfiguration = _nodeActiveProject.Nodes[nConfigIndex];

                        // activate configuration
                        Font boldConfigFont = new Font(HardwareManagerSetupTreeView.Font, FontStyle.Bold);
                        _nodeActiveConfiguration.NodeFont = boldConfigFont;
                        _nodeActiveConfiguration.Text += string.Empty;
                    }
                }
		    }


            // Collapsing all and then expanding the active project leaves only that project open.
            HardwareManagerSetupTreeView.CollapseAll();

            _nodeActiveProject?.ExpandAll();
        }

		//**********************************************************************************
		public void OpenMDIWindow()
		{
			// Works for file nodes and Hardware module nodes; folder, branch and project nodes
			// have no tag and open nothing.
			TreeNode tn = HardwareManagerSetupTreeView.SelectedNode;
			if (tn == null || tn.Tag == null)
			{
				return;
			}

			NodeTag nodeTag = tn.Tag as NodeTag;
			if (nodeTag?.MDIWindowID == null)
			{
				return;
			}

			// setup and oscilloscope: open in jetsym
			if (nodeTag.MDIWindowID == "Setup" || nodeTag.MDIWindowID == "Osci")
			{
				OpenMDIWindowInJetSym(nodeTag.MDIWindowID, nodeTag.Name);
				return;
			}

			// The window label is the chain of node texts from the root joined by backslashes,
			// e.g. project text\configuration\Hardware text\module; some branches below replace
			// it.
			string strLabel = tn.Text;
			TreeNode parentNode;
			for (parentNode = tn.Parent; parentNode != null; parentNode = parentNode.Parent)
			{
				strLabel = parentNode.Text + "\\" + strLabel;
			}

		    IntPtr pIDispatch = IntPtr.Zero; 
		    string strID = string.Empty;

            // Axis windows get the bus node ID from the client and a COM IDispatch pointer for the
            // hardware node keyed by the module name.
            if (HardwareManagerMDIView.IsAxisWindow(nodeTag.MDIWindowID))
            {
                // is axis window: need to supply pidispatch interface of underlying axis object
                string strProject = string.Empty;
                string strConfig = string.Empty;

                if (FindPrjConfig(tn, ref strProject, ref strConfig))
                {
                    strID = _hwmSetupClient.GetHardwareManagerClient().GetBusNodeID(strProject, strConfig, nodeTag.Name);

                    HardwareConfiguration hwConfig = _hwmSetupClient.GetHardwareConfiguration(strProject, strConfig);
                    if (hwConfig != null)
                    {
                        // try axis
                        HardwareNode hwNode = hwConfig.FindHardwareNodeWithKey(nodeTag.Name);
                        if (hwNode != null)
                        {
                            pIDispatch = Marshal.GetIDispatchForObject(hwNode);
                        }

                        // try axis group
                        string axisWindowTitleSuffix = string.Empty;
                        HardwareNode hwNodeAxisGroup = _hwmSetupClient.GetHardwareManagerClient().FindMotionControlHardwareNode(strProject, strConfig, nodeTag.Name, ref axisWindowTitleSuffix);

                        // The motion-control lookup returns a title suffix; it replaces the label
                        // only when it finds the same node as the axis lookup and the suffix is
                        // not empty.
                        if (hwNodeAxisGroup != null && hwNodeAxisGroup == hwNode)
                        {
                            // the axis belongs to a motion control: use the window title supplied for it
                            if (!string.IsNullOrEmpty(axisWindowTitleSuffix))
                            {
                                strLabel = axisWindowTitleSuffix;
                            }
                        }
                    }
                }
            }

		    else if (nodeTag.MDIWindowID == "MotionControl")
            {
                // motion control: the window title is supplied with the underlying hardware node
                string strProject = string.Empty;
                string strConfig = string.Empty;

                if (FindPrjConfig(tn, ref strProject, ref strConfig))
                {
                    HardwareConfiguration hwConfig = _hwmSetupClient.GetHardwareConfiguration(strProject, strConfig);
                    if (hwConfig != null)
                    {
                        // strLabel is passed by reference, so the client can set the window title
                        // for the motion control directly.
                        HardwareNode hwNode = _hwmSetupClient.GetHardwareManagerClient().FindMotionControlHardwareNode(strProject, strConfig, nodeTag.Name, ref strLabel);
                        if (hwNode != null)
                        {
                            pIDispatch = Marshal.GetIDispatchForObject(hwNode);
                        }
                    }
                }
            }

            // Window kinds other than axis and MotionControl reach here with a zero IDispatch and
            // an empty ID.
            _hwmSetupClient.GetHardwareManagerClient().CreateNewMDIWindow(strLabel, pIDispatch, nodeTag.MDIWindowID, nodeTag.Name, true, null, strID, false, false, false);
		}

		//**********************************************************************************
		public void OpenMDIWindowInJetSym(string strMDIWindowID, string strFileName)
		{
			// Setup and Osci files open through the client rather than as windows created here.
			_hwmSetupClient.OpenMDIWindowInJetSym(strMDIWindowID, strFileName);
		}

		//**********************************************************************************
		public void AddNewSetupFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			TreeNode prjNode = FindProjectNode(strPrj);
			if (prjNode == null)
			{
				return;
			}

			// Project and Setup branch must both exist or the file is ignored.
			TreeNode[] setupNodes = prjNode.Nodes.Find("Setup", false);
			if (setupNodes.Length == 0)
			{
				return;
			}

			// Without a folder the file goes straight under the Setup branch; with one, the walk
			// in AddSetupNode starts from the registered root.
			if (string.IsNullOrEmpty(strFolder))
			{
				_nodeCurrentSetupRoot = setupNodes[0];
			}
			else
			{
				_nodesSetupRoot.TryGetValue(strPrj, out _nodeCurrentSetupRoot);
			}

			AddSetupNode(strFilePath, strFolder, strPrj);
		}

		//**********************************************************************************
		public void DeleteSetupFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			TreeNode prjNode = FindProjectNode(strPrj);
			if (prjNode == null)
			{
				return;
			}

			// FindSetupNode returns either a tagged file or, for folder requests, a folder node.
			TreeNode tnDeleteNode = FindSetupNode(prjNode, strFolder, strFilePath, bIsFolder);
		    if (tnDeleteNode != null)
		    {
		        // TreeNodeCollection.Remove detaches the node from whichever parent holds it, so
		        // this root collection also removes nested nodes.
		        HardwareManagerSetupTreeView.Nodes.Remove(tnDeleteNode);
		    }
		}

		//**********************************************************************************
		public void AddNewOsciFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder, bool bIsExtendedOsci)
		{
			TreeNode prjNode = FindProjectNode(strPrj);
			if (prjNode == null)
			{
				return;
			}

			TreeNode[] osciNodes = prjNode.Nodes.Find("Osci", false);
			if (osciNodes.Length == 0)
			{
				return;
			}

			if (string.IsNullOrEmpty(strFolder))
			{
				// Same start rules as AddNewSetupFile, though AddOsciNode reloads its cursor from
				// the map anyway.
				_nodeCurrentOsciRoot = osciNodes[0];
			}
			else
			{
				_nodesOsciRoot.TryGetValue(strPrj, out _nodeCurrentOsciRoot);
			}

			AddOsciNode(strFilePath, strFolder, bIsExtendedOsci, strPrj);
		}

		//**********************************************************************************
		public void DeleteOsciFile(string strFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			TreeNode prjNode = FindProjectNode(strPrj);
			if (prjNode == null)
			{
				return;
			}

			TreeNode tnDeleteNode = FindOsciNode(prjNode, strFolder, strFilePath, bIsFolder);
            if (tnDeleteNode != null)
            {
                // Removal from the root collection also detaches nested nodes.
                HardwareManagerSetupTreeView.Nodes.Remove(tnDeleteNode);
            }
        }

		//**********************************************************************************
		public void RenameFile(string strOldFilePath, string strNewFilePath, string strFolder, string strPrj, bool bIsFolder)
		{
			TreeNode prjNode = FindProjectNode(strPrj);
			if (prjNode == null)
			{
				return;
			}
			// The old path is looked up in the Osci branch first and then in the Setup branch.
			TreeNode tnRenameNode = FindOsciNode(prjNode, strFolder, strOldFilePath, bIsFolder) ?? FindSetupNode(prjNode, strFolder, strOldFilePath, bIsFolder);
		    if (tnRenameNode?.Tag != null)
		    {
		        NodeTag nodeTag = tnRenameNode.Tag as NodeTag;
		        if (nodeTag != null)
		        {
		            // The tag is updated first so later lookups by path find the node even when
		            // the text is unchanged.
		            nodeTag.Name = strNewFilePath;

		            // set new displayed text
		            int nPos = strNewFilePath.LastIndexOf('\\');
		            if (nPos > -1)
		            {
		                // A new path without a backslash keeps the old displayed text.
		                tnRenameNode.Text = strNewFilePath.Substring(nPos + 1);
		            }
		        }
		    }
		}

		#endregion

        //********************
		#region Add/Delete Axis or Axis Group

        //----------------
		#region Callbacks (on modification of hardware configuration)

		//**********************************************************************************
		public void AddAxisConfigurationCallback(string strPrj, string strConfig, IAxis axisData, IAxisGroup axisGroupData)
		{
			// Called when the hardware configuration gains an axis or axis group; either argument
			// may be null and both are handled in one call.
			TreeNode tnPrj = FindProjectNode(strPrj);
			if (tnPrj != null)
			{
				TreeNode tnConfig = FindConfigNode(tnPrj, strConfig);
				if (tnConfig != null)
				{
					if (axisData != null)
					{
						TreeNode[] hardwareNodes = tnConfig.Nodes.Find("Hardware", false);
						if (hardwareNodes.Length != 0)
						{
							string type = "Axis";
						    // Only the AxisData implementation exposes the shadow/external flags
						    // here; other IAxis objects default to "Axis".
						    if (axisData is AxisData axis)
						    {
						        if (axis.Info.IsShadowAxis)
						        {
						            type = "ShadowAxis";
						        }
						        else if (axis.Info.IsExternalAxis)
						        {
						            type = "ExternalAxis";
						        }
						    }
						    AddModuleNode(axisData.Name, hardwareNodes[0], type);
						}
					}

					if (axisGroupData != null)
					{
						TreeNode[] hardwareNodes = tnConfig.Nodes.Find("Hardware", false);
						if (hardwareNodes.Length != 0)
						{
							AddModuleNode(axisGroupData.Name, hardwareNodes[0], "MotionControl");
						}
					}
				}
			}
			else
			{
				// With no project node yet, only the axis group is kept for LoadSetupData to
				// replay; the axis and any earlier pending group are dropped.
				_axisGroupAddLater = axisGroupData as AxisGroupData;

                _strPrjAddLater = strPrj;
				_strConfigAddLater = strConfig;
			}
		}

		//**********************************************************************************
		public void DeleteAxisConfigurationCallback(string strPrj, string strConfig, string strAxisName, string strAxisGroupName)
		{
			TreeNode tnPrj = FindProjectNode(strPrj);
			if (tnPrj == null)
			{
				return;
			}

			TreeNode tnConfig = FindConfigNode(tnPrj, strConfig);
			if (tnConfig == null)
			{
				return;
			}

			if (strAxisName != null)
			{
				// Module nodes are found by NodeTag.Name under the configuration's Hardware node.
				TreeNode tn = FindHardwareNode(tnConfig, strAxisName);
                if (tn != null)
                {
                    // Removal from the root collection also detaches the nested module node.
                    HardwareManagerSetupTreeView.Nodes.Remove(tn);
                }
            }

			if (strAxisGroupName != null)
			{
				TreeNode tn = FindHardwareNode(tnConfig, strAxisGroupName);
                if (tn != null)
                {
                    HardwareManagerSetupTreeView.Nodes.Remove(tn);
                }
            }
		}

		//**********************************************************************************
		public void ChangeAxisNameCallback(string strPrj, string strConfig, string strOldName, string strNewName)
		{
		    TreeNode prjNode = FindProjectNode(strPrj);
		    if (prjNode == null)
		    {
		        return;
		    }

		    TreeNode configNode = FindConfigNode(prjNode, strConfig);
		    if (configNode == null)
            {
                return;
            }

		    // The module is found by its old name in NodeTag.Name; both Text and the tag get the
		    // new name so later lookups and the label agree.
		    TreeNode hardwareNode = FindHardwareNode(configNode, strOldName);
			if (hardwareNode == null)
			{
				return;
			}
			hardwareNode.Text = strNewName;
			if (hardwareNode.Tag == null)
			{
				return;
			}

			NodeTag nodeTag = hardwareNode.Tag as NodeTag;
			if (nodeTag != null)
			{
				nodeTag.Name = strNewName;
			}
		}
		#endregion

		#endregion

		//********************
		#region Window Methods
		//********************

		//**********************************************************************************
		protected override void WndProc(ref Message m)
		{
			// Only messages addressed to this form's own window are inspected; every message,
			// handled or not, still goes on to base.WndProc.
			if (IsHandleCreated)
			{
				if (m.HWnd.Equals(Handle))
				{
					switch (m.Msg)
					{
						case WM_PAINT:
							{
								// Invalidating with children repaints the tree view too whenever
								// the form itself paints.
								Invalidate(true);
								break;
							}

						case WM_CONTEXTMENU:
							{
								// HandleContextMenu returns early when the click was on a node,
								// leaving the node's own menu to show.
								HandleContextMenu(m);
								break;
							}

						case WM_PARENTNOTIFY:
							{
								// A mouse button pressed in any child window closes the host's
								// popup menu.
								if (m.WParam.ToInt64() == WM_LBUTTONDOWN || m.WParam.ToInt64() == WM_RBUTTONDOWN)
								{
									_hwmSetupClient.GetHardwareManagerClient().CloseMFCPopupMenu(true);
								}

								break;
							}
					}
				}
			}
			base.WndProc(ref m);
		}
        #endregion
        //********************
        #region Keyboard Handling

        //**********************************************************************************
        protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees tree keys first; keys that
			// KeyHelper.HandleKeyDown accepts are forwarded to the client as code and modifier
			// flags and marked handled.
			if (KeyHelper.HandleKeyDown(e))
			{
				_hwmSetupClient.HandleKeyDown(Convert.ToInt32(e.KeyCode), e.Alt, e.Shift, e.Control);
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

        #endregion

        //********************
        #region Projects

        //**********************************************************************************
        public void RemovePrjConfig(string strPrjName, string strConfigName)
        {
            // An empty project name does nothing; an empty configuration name means the whole
            // project is removed.
            if (string.IsNullOrEmpty(strPrjName))
            {
                return;
            }

            TreeNode tnFoundPrjNode = FindProjectNode(strPrjName);
            if (tnFoundPrjNode == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(strConfigName))
            {
                TreeNode tnConfig = FindConfigNode(tnFoundPrjNode, strConfigName);
                if (tnConfig != null)
                {
                    HardwareManagerSetupTreeView.Nodes.Remove(tnConfig);
                }
            }
            else
            {
                HardwareManagerSetupTreeView.Nodes.Remove(tnFoundPrjNode);
                // Removing a whole project also drops its symbols, using the given configuration
                // name, which is empty or null in this branch.
                if (ServiceProvider.Get<ISymbolService>() is SymbolService symbolService)
                {
                    symbolService.RemoveSymbols(new ProjectConfig(strPrjName, strConfigName));
                }
            }
        }

		//**********************************************************************************
		public void CheckConfigurations(string strPrjName, string[] arrConfigurations)
		{
			TreeNode tnFoundPrjNode = FindProjectNode(strPrjName);
			if (tnFoundPrjNode == null)
			{
				return;
			}

			// try to add new found configs
			foreach (string strConfig in arrConfigurations)
			{
				// Configurations missing from the tree are added; those already present are left
				// untouched.
				TreeNode tnFoundConfig = FindConfigNode(tnFoundPrjNode, strConfig);

				if (tnFoundConfig == null)
				{
					// Count - 2 inserts ahead of the last two children, the Setup and Osci
					// branches. Example: [Cfg1, Setup, Osci] has Count 3, so the new node goes at
					// index 1 giving [Cfg1, New, Setup, Osci].
					TreeNode newConfigNode = AddConfigNode(strConfig, tnFoundPrjNode, tnFoundPrjNode.Nodes.Count - 2);

					TreeNode hardwareNode = AddHardwareNode(newConfigNode);

					// A configuration with no hardware data returned yet keeps an empty Hardware node.
					HardwareConfiguration hwConfig = _hwmSetupClient.GetHardwareConfiguration(strPrjName, strConfig);
					if (hwConfig == null)
					{
						continue;
					}

					// axis configuration
					foreach (IAxis axis in hwConfig.GetAxisList())
					{
						string type;
						if (axis.Info.IsShadowAxis)
						{
							type = "ShadowAxis";
						}
						else if (axis.Info.IsExternalAxis)
						{
							type = "ExternalAxis";
						}
						else
						{
							type = "Axis";
						}
						AddModuleNode(axis.Name, hardwareNode, type);
					}

					// axis groups
					foreach (IAxisGroup axisGroup in hwConfig.GetAxisGroupList())
					{
						AddModuleNode(axisGroup.Name, hardwareNode, "MotionControl");
					}
				}
			}

			// remove again if there are old configs
			for (int i = 0; i < tnFoundPrjNode.Nodes.Count - 2; i++) // overhead: setup + osci
			{
				TreeNode childNode = tnFoundPrjNode.Nodes[i];

				if (arrConfigurations.All(strConfig => strConfig != childNode.Text))
				{
					tnFoundPrjNode.Nodes.Remove(childNode);
					i--;
				}
			}
		}
		#endregion

		#endregion

		//********************
		#region Mouse

		//********************
		#region Mouse Click

		//**********************************************************************************
		private void HardwareManagerSetupTreeViewMouseClick(object sender, MouseEventArgs e)
		{
			switch (e.Button)
			{
				case System.Windows.Forms.MouseButtons.Left:
					_hwmSetupClient.GetHardwareManagerClient().CloseMFCPopupMenu(true);
					break;

				case System.Windows.Forms.MouseButtons.Right:
					// Selecting the node under a right click makes the context-menu handlers,
					// which read SelectedNode, act on that node.
					TreeNode tnSelected = HardwareManagerSetupTreeView.GetNodeAt(e.X, e.Y);
					if (tnSelected != null)
					{
						HardwareManagerSetupTreeView.SelectedNode = tnSelected;
					}
					break;
			}
		}
		#endregion
		//********************
		#endregion
		//********************

		#region Activation

		//***************************************************************************
		//******************
		public void ActivateView(bool bActivate)
		{
			if (bActivate)
			{
				// Invalidating with children repaints the tree as well as the form.
				Invalidate(true);
			}
		}

		//**********************************************************************************
		public void SetFocus()
		{
			HardwareManagerSetupTreeView.Focus();
		}

        #endregion

        //********************
        #region Setup View Context Menu

        //**********************************************************************************
        public void SetAsActiveProject(object sender, EventArgs e)
        {
            // active project
            TreeNode tnSelected = HardwareManagerSetupTreeView.SelectedNode;
            if (tnSelected == null)
            {
                return;
            }
            string strPrjName = tnSelected.Name;
            // The node's index among top-level nodes is passed with the name, and
            // SetActiveProjectAndConfiguration gives that position precedence.
            _hwmSetupClient.GetHardwareManagerClient().SetActiveProject(strPrjName, tnSelected.Index);
        }

        //**********************************************************************************
        public void SetAsActiveConfiguration(object sender, EventArgs e)
        {
            // active config
            TreeNode tnSelected = HardwareManagerSetupTreeView.SelectedNode;
            if (tnSelected == null)
            {
                return;
            }

            // Configuration nodes sit directly under their project, so the parent gives the
            // project name and index.
            string strConfigName = tnSelected.Name;
            if (tnSelected.Parent == null)
            {
                return;
            }

            TreeNode tnParentNode = tnSelected.Parent;
            string strPrjName = tnParentNode.Name;
            _hwmSetupClient.GetHardwareManagerClient().SetActiveConfiguration(strPrjName, strConfigName, tnParentNode.Index);
        }

        #endregion

        //********************
        #region Invalidation

        //**********************************************************************************
        public void InvalidateView(IntPtr wParam)
		{
			// A value of 1 repaints everything; any other value is used as a region handle
			// limiting the repaint to that region, without children.
			if (wParam.ToInt64() == 1)
			{
				Invalidate(true);
			}
			else
			{
				Region rgn = Region.FromHrgn(wParam);
				Invalidate(rgn, false);
			}
		}

        #endregion

        //********************
        #region Nodes

        //**********************************************************************************
        public void VisitTreeNodes(TreeNodeCollection tnColl)
        {
            // Selects every visible node in depth-first order, recursing only into visible nodes;
            // the last visible node visited stays selected.
            foreach (TreeNode tn in tnColl.Cast<TreeNode>().Where(treenode => treenode.IsVisible))
            {
                HardwareManagerSetupTreeView.SelectedNode = tn;
                if (tn.Nodes.Count > 0)
                {
                    VisitTreeNodes(tn.Nodes);
                }
            }
        }

        #endregion

        //********************
        #region Files

        //**********************************************************************************
        public void DeleteFile()
		{
			TreeNode tnSelected = HardwareManagerSetupTreeView.SelectedNode;
		    // Only tagged file nodes can be deleted; folders, branches and modules return here.
		    if (tnSelected?.Tag == null)
		    {
		        return;
		    }

		    NodeTag nodeTag = tnSelected.Tag as NodeTag;
		    if (nodeTag == null)
		    {
		        return;
		    }

		    // find the scope node; its parent is the project
		    string strScope = string.Empty;
		    // The scope gives the branch kind and the folder path, as in AddFileLabelClick.
		    TreeNode tnScope = GetScope(tnSelected, ref strScope);
		    if (tnScope == null) return;

            bool bIsWatchlist = tnScope.Name == "Setup";
            bool bIsOscilloscope = tnScope.Name == "Osci";
            if (!bIsWatchlist && !bIsOscilloscope)
            {
                return;
            }

            string strProject = tnScope.Parent.Name;
            // The client performs the deletion; the node leaves the tree when it calls
            // DeleteSetupOrOsciFile's counterpart here, DeleteSetupFile or DeleteOsciFile.
            _hwmSetupClient.DeleteSetupOrOsciFile(strProject, strScope, nodeTag.Name);
        }

		//**********************************************************************************
		public void CloseContextMenuStrip()
		{
			// Closes the menu attached to the selected node, whether or not it is showing.
			if (HardwareManagerSetupTreeView.SelectedNode != null && HardwareManagerSetupTreeView.SelectedNode.ContextMenuStrip != null)
			{
				HardwareManagerSetupTreeView.SelectedNode.ContextMenuStrip.Close();
			}

			if (DockingContextMenuStrip.Visible)
			{
				DockingContextMenuStrip.Close();
			}
		}

		#endregion

		//********************
		#region Find Config and IDispatch

		//*********************
		public bool FindPrjConfig(TreeNode axisNode, ref string strPrjName, ref string strConfigName)
		{
		    // Succeeds only for Hardware module nodes, three levels below the project: module,
		    // Hardware, configuration, project.
		    if (axisNode?.Tag == null)
		    {
		        return false;
		    }

		    NodeTag nodeTag = axisNode.Tag as NodeTag;
		    if (nodeTag == null)
		    {
		        return false;
		    }

		    if (!HardwareManagerMDIView.IsAxisWindow(nodeTag.MDIWindowID) && nodeTag.MDIWindowID != "MotionControl")
		    {
		        return false;
		    }

		    if (axisNode.Parent?.Parent?.Parent == null)
		    {
		        return false;
		    }

		    // The configuration Name is the shown string, including any unavailable prefix.
		    strConfigName = axisNode.Parent.Parent.Name;
		    strPrjName = axisNode.Parent.Parent.Parent.Name;

            return true;
		}

        #endregion

        //********************
        #region Context Menu

        //**********************************************************************************
        public void HandleContextMenu(Message msg)
		{
			// lParam packs screen coordinates as two 16-bit values; casting each to short keeps
			// negatives on multi-monitor setups. Example: 0xFFF60032 gives x = 50 and y = -10.
			int lParam = (int)msg.LParam.ToInt64();
			short x = (short)(lParam & 0xFFFF);
			short y = (short)((lParam >> 0x10) & 0xFFFF);

			Point ptSelected = new Point(x, y);
			ptSelected = HardwareManagerSetupTreeView.PointToClient(ptSelected);

			// Clicks on a node leave the node's own strip to the tree; the docking menu shows only
			// for empty space.
			if (HardwareManagerSetupTreeView.GetNodeAt(ptSelected) != null)
			{
				return;
			}

			if (!_bContextFontSet)
			{
                string strName = string.Empty;
                float emSize = 0f;
                // The client supplies the font name and size, applied once to the docking menu.
                _hwmSetupClient.GetRegularGlobalFont(ref strName, ref emSize);
                DockingContextMenuStrip.Font = new Font(strName, emSize);
				_bContextFontSet = true;
			}

			// status determination
            floatingToolStripMenuItem.Enabled = true;
            dockingToolStripMenuItem.Enabled = true;
            autoHideToolStripMenuItem.Enabled = true;
            hideToolStripMenuItem.Enabled = true;

            floatingToolStripMenuItem.Checked = false;
            dockingToolStripMenuItem.Checked = false;
            tabbedDocumentToolStripMenuItem.Checked = false;
            autoHideToolStripMenuItem.Checked = false;
            // The pane state is an int from the client, 0 to 3 here; any other value leaves every
            // item unchecked.
            switch (_hwmSetupClient.GetWorkspacePaneState())
            {
                case 0: // DockState.Float
                    floatingToolStripMenuItem.Checked = true;
                    break;
                case 1: // DockState.DockBottom
                    dockingToolStripMenuItem.Checked = true;
                    break;
                case 2: // DockState.Document
                    tabbedDocumentToolStripMenuItem.Checked = true;
                    break;
                case 3: // DockState.AutoHide
                    autoHideToolStripMenuItem.Checked = true;
                    floatingToolStripMenuItem.Enabled = false;
                    dockingToolStripMenuItem.Enabled = false;
                    hideToolStripMenuItem.Enabled = false;
                    break;
            }

		    // The overload with two ints takes screen coordinates, which the message supplied.
		    DockingContextMenuStrip.Show(x, y);
		}

		//**********************************************************************************
		private void DockingMenuItemClick(object sender, EventArgs e)
		{
		    // Items are told apart by the designer Name, so renaming one in the designer stops its
		    // click from doing anything.
		    if (!(sender is ToolStripMenuItem toolStripMenuItem))
		    {
		        return;
		    }

		    int state = -1;
            switch (toolStripMenuItem.Name)
            {
                case "floatingToolStripMenuItem":
                    state = 0; // DockState.Float;
                    break;
                case "dockingToolStripMenuItem":
                    state = 1; // DockState.DockBottom;
                    break;
                case "tabbedDocumentToolStripMenuItem":
                    state = 2; // DockState.Document;
                    break;
                case "autoHideToolStripMenuItem":
                    state = 3; // DockState.AutoHide;
                    break;
                case "hideToolStripMenuItem":
                    state = 4; // DockState.Hidden;
                    break;
            }

		    // Unknown names leave state at -1 and send nothing to the client.
		    if (state != -1)
		    {
		        _hwmSetupClient.SetWorkspacePaneState(state);
		    }
        }

        #endregion

        //********************
        #region Unavailable Configurations

        //**********************************************************************************
        public void AddUnavailableProjectEntry(string strPrjName)
        {
            // The entry gets only Text: no Name key, context menu or tag, and it takes the tree's
            // default project icon.
            HardwareManagerSetupTreeView.Nodes.Add(strPrjName);
        }

		//**********************************************************************************
		public void DeleteProjectEntry(string strPrjName)
		{
            // Removes the first top-level node whose Name equals the project name.
            TreeNode tnFoundPrj = FindProjectNode(strPrjName);   // project nodes are named by the project (AddProjectNode)
            if (tnFoundPrj == null)
			{
			    return;
			}

            HardwareManagerSetupTreeView.Nodes.Remove(tnFoundPrj);
		}
		#endregion

		#endregion
	}
}
