/*
 * Modal dialog that shows the hardware nodes of one project configuration as a tree and lets the
 * user pick one. The constructor loads the project's HardwareTree and the named configuration
 * through HardwareManagerClient and fills the tree; if either is missing the tree stays empty. OK,
 * Enter or a left double-click runs OKAction, which builds the display text of the chosen node,
 * asks the client for its module parameters and, when a module type comes back, publishes them
 * through the read-only properties and closes with DialogResult.OK. Cancel or Escape closes with
 * DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    public class SelectModuleDialog : Form
    {
        private readonly HardwareManagerClient _hwmClient;

        private string _strKeyNodeSelected;
        private string _strModuleType;
        /// <summary>
        /// Maps control names to help IDs; it is set only when the constructor finds both the
        /// project and the configuration, so after an early return it stays null.
        /// </summary>
        private readonly Dictionary<string, uint> _mapHelpIDs;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private NewControls.TreeViewWithPaint treeViewSelectModule;

        #region (Public) Properties

        /// <summary>
        /// Both stay null when the constructor's lookups fail; the tree is then empty, so OKAction
        /// has no node to confirm and never reads them.
        /// </summary>
        public HardwareConfiguration HwConfig { get; set; }
        public HardwareTree HwTree { get; set; }

        /// <summary>
        ///     Gets or sets the key node selected.
        /// </summary>
        public string KeyNodeSelected
        {
            get { return _strKeyNodeSelected; }
            set { _strKeyNodeSelected = value; }
        }

        /// <summary>
        ///     Gets or sets the module type.
        /// </summary>
        public string ModuleType
        {
            get { return _strModuleType; }
            set { _strModuleType = value; }
        }

        /// <summary>
        /// 	Gets the slot where the module is inserted
        /// </summary>
        public int Slot { get; private set; }

        /// <summary>
        /// 	Gets the sub module of a servo module
        /// </summary>
        public int SubModule { get; private set; }

        /// <summary>
        /// 	Gets the module id
        /// </summary>
        public int Module { get; private set; }

        /// <summary>
        /// 	Gets the IP address of the module
        /// </summary>
        public string IpAddress { get; private set; }

        /// <summary>
        /// 	Gets the controller id, when it is an axis
        /// </summary>
        public int ControllerId { get; private set; }

        /// <summary>
        /// 	Gets a boolean value indicating whether the module is a ethernet module or not
        /// </summary>
        public bool IsEthernet { get; private set; }

        /// <summary>
        /// 	Gets a boolean value indicating whether the module is a module on the BN/EC
        /// </summary>
        public bool IsOnBnEc { get; private set; }

        /// <summary>
        /// 	Gets a boolean value indicating whether the module is simulated or not
        /// </summary>
        public bool IsSimulated { get; private set; }
        #endregion

        #region (public) SelectModuleDialog
        public SelectModuleDialog(HardwareManagerClient hwmClient, string strProject, string strConfig)
        {
            _hwmClient = hwmClient;
            HwConfig = null;
            HwTree = null;
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the controls exist only from
            // then on.
            buttonOK.Click += ButtonOKClick;
            buttonCancel.Click += ButtonCancelClick;
            StartPosition = FormStartPosition.CenterParent;
            treeViewSelectModule.MouseDoubleClick += OnTreeViewDoubleClicked;

            // Icons get indexes 0, 1 and 2 in the order they are added, so changing the order
            // changes which index each icon has.
            ImageList imagelist = new ImageList();
            imagelist.ColorDepth = ColorDepth.Depth24Bit;
            imagelist.Images.Add(Resources.ControllerIcon);
            imagelist.Images.Add(Resources.ModuleIcon);
            imagelist.Images.Add(Resources.AxisIcon);
            treeViewSelectModule.ImageList = imagelist;

            TreeViewCore treeViewCore = new TreeViewCore(_hwmClient, treeViewSelectModule, false, false);
            HwTree = _hwmClient.GetHardwareTree(strProject);
            if (HwTree == null)
            {
                return;
            }

            HwConfig = HwTree.FindConfiguration(strConfig);
            if (HwConfig == null)
            {
                return;
            }

            // A null parent puts the configuration's nodes at the top level; ToList hands over a
            // new list, not the configuration's array.
            treeViewCore.AddHardwareTreeElement(null, HwConfig.ArrHardwareNodes.ToList(), null, HwConfig, false, true);

            // All levels are expanded so every node can be chosen without opening branches.
            treeViewSelectModule.ExpandAll();

            _mapHelpIDs = new Dictionary<string, uint>()
            {
                { "buttonOK", 196800 },
                { "buttonCancel", 196801 },
                { "treeViewSelectModule", 196802 }
            };
        }
        #endregion

        #region (public) OKAction
        public void OKAction()
        {
            TreeNode treeNode = treeViewSelectModule.SelectedNode;
            if (treeNode == null || treeNode.Tag == null)
            {
                return;
            }

            NodeTag tag = treeNode.Tag as NodeTag;
            if (tag == null)
            {
                return;
            }

            TreeViewCore treeViewCore = new TreeViewCore(_hwmClient, treeViewSelectModule, false, true);
            // The display text is the node's user name followed by its path in parentheses.
            _strKeyNodeSelected = treeViewCore.GetTreeNodeUserName(treeNode) + @" (" + treeViewCore.GetTreeNodePath(treeNode, true) + @")";

            if (treeNode.Parent != null)
            {
                NodeTag parentTag = treeNode.Parent.Tag as NodeTag;
                if (parentTag != null && parentTag.HardwareNode != null)
                {
                    // Below a node with ID "M113", each "SB-I" is given the parent's one-based
                    // position: a parent at Index 1 gives "SB-I[2]".
                    if (parentTag.HardwareNode.ID == "M113")
                    {
                        _strKeyNodeSelected = _strKeyNodeSelected.Replace("SB-I", $"SB-I[{treeNode.Parent.Index + 1}]");
                    }
                }
            }

            // Defaults that GetModuleParameters may overwrite through ref; an empty module type
            // afterwards means the node cannot be used.
            string strModuleType = "";
            int iSlot = -1;
            int iSubModule = -1;
            int iModule = -1;
            string strIPAddress = string.Empty;
            int iControllerId = -1;
            bool bEthernet = false;
            bool bOnBnEc = false;
            bool bSimulated = false;

            _hwmClient.GetModuleParameters(HwTree.ProjectName, HwConfig.Name, treeNode, ref strModuleType, ref iSlot, ref iSubModule, ref iModule, ref strIPAddress, ref iControllerId, ref bEthernet, ref bOnBnEc, ref bSimulated);

            if (!string.IsNullOrEmpty(strModuleType))
            {
                // Setting DialogResult on the modal form closes it after this handler, and the
                // properties set next are read by the caller after ShowDialog returns.
                DialogResult = DialogResult.OK;
                ModuleType = strModuleType;
                Slot = iSlot;
                SubModule = iSubModule;
                Module = iModule;
                IpAddress = strIPAddress;
                ControllerId = iControllerId;
                IsEthernet = bEthernet;
                IsOnBnEc = bOnBnEc;
                IsSimulated = bSimulated;
            }
            else
            {
                // DialogResult is left unset here, so the dialog stays open for another choice.
                MessageBox.Show(this, Resources.ModuleNotOsciCapable, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region (public) OnTreeViewDoubleClicked
        public void OnTreeViewDoubleClicked(object sender, MouseEventArgs e)
        {
            // Only a left double-click confirms; other buttons do nothing.
            if (e.Button == MouseButtons.Left)
            {
                OKAction();
            }
        }
        #endregion

        #region Button events

        private void ButtonOKClick(object sender, EventArgs e)
        {
            OKAction();
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            // The designer already gives buttonCancel DialogResult.Cancel, so this sets the same
            // result.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter click OK and so run OKAction, and CancelButton makes Escape
        /// close with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectModuleDialog));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.treeViewSelectModule = new NewControls.TreeViewWithPaint();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // treeViewSelectModule
            // 
            resources.ApplyResources(this.treeViewSelectModule, "treeViewSelectModule");
            this.treeViewSelectModule.Name = "treeViewSelectModule";
            // 
            // SelectModuleDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.treeViewSelectModule);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectModuleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
