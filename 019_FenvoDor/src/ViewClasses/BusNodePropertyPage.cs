/*
 * Property page for one hardware bus node, where the user edits its ID and name. Every text change
 * sets a shared modified flag. Name edits are checked live against the hardware configuration, and
 * a warning color and tooltip mark a name that cannot be used. Losing focus commits the edits: the
 * ID is validated and zero-padded, the node is updated, and the configuration and client are told
 * so that dependent pub/sub variables and the project state follow. GNN changes made elsewhere
 * come back through the configuration's change event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    public class BusNodePropertyPage : Form
    {
	    /// <summary>
	    /// Besides coloring the name box, this color marks the name as invalid: both transfer
	    /// methods compare BackColor against it and keep the node's existing name when it matches.
	    /// </summary>
	    private static readonly Color warnColor = Solnolia.Controls.Colors.JetColors.DisconnectedBackground;
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly HardwareConfiguration _hwConfig;
        private readonly HardwareNode _hwNode;
        /// <summary>
        /// Set by any text change and cleared after a commit or revert; TransferData and
        /// LeaveCurrentControl do nothing while it is false.
        /// </summary>
        private bool _bModified;
        private readonly Color _oldBackColor;
        private readonly ToolTip _toolTip = new ToolTip {AutoPopDelay = 524287};

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private Panel groupBoxBusNode;
        private MyLabel labelName;
        private MyLabel labelID;
        private MyTextBox textBoxName;
        private MyTextBox textBoxID;
        private MyButton scanButton;
        private Label lblHeaderUpdateRestart;
        

        public BusNodePropertyPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
        {
            InitializeComponent();
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNode = hwNode;
            _hwConfig = MDIViewHelper.GetHardwareConfiguration(_hwmdiClient, _mdiView);
            _bModified = false;
            _oldBackColor = textBoxName.BackColor;
            // Values are filled before the handlers below are attached, so loading the node
            // neither marks the page modified nor triggers validation.
            SetValues();

            textBoxID.TextChanged += DataModified;
            textBoxName.TextChanged += DataModified;
            textBoxName.TextChanged += CheckUserName;
            // The ID goes through CheckID before any commit, while the name commits directly
            // because the warning color already shows whether it is valid.
            textBoxID.LostFocus += TransferIDChecked;
            textBoxName.LostFocus += TransferData;
            textBoxName.GotFocus += FormGotFocus;
            textBoxID.GotFocus += FormGotFocus;
            textBoxName.MaxLength = 32;
            _hwConfig.HardwareConfigChanged += OnHardwareConfigChanged;

            // Detaching here stops the configuration from raising events into a disposed page.
            Disposed += OnDisposed;
        }

        private void OnDisposed(object sender, EventArgs args)
        {
            _hwConfig.HardwareConfigChanged -= OnHardwareConfigChanged;
        }

        private void CheckUserName(object sender, EventArgs e)
        {
            // Clears any earlier warning first, so the box stays colored only when the current
            // text fails. A refused rename or an InvalidIdentifierException shows the generic
            // invalid-name text; any other exception shows its own message.
            SetNameTextBoxState(_oldBackColor, null);
            try
            {
                var oldName = _hwNode.BusNodeName;
                var name = textBoxName.Text;
                if (!_hwConfig.CanRename(oldName, name))
                {
                    SetNameTextBoxState(warnColor, Resources.NameNotValid);
                }
            }
            catch (InvalidIdentifierException)
            {
                SetNameTextBoxState(warnColor, Resources.NameNotValid);
            }
            catch (Exception ex)
            {
                SetNameTextBoxState(warnColor, ex.Message);
            }
        }

        private void SetNameTextBoxState(Color color, string tooltip)
        {
            // Saves and restores the modified flag around the update, so changing the color and
            // tooltip never alters whether the page counts as edited.
            var modified = _bModified;
            _bModified = false;
            textBoxName.BackColor = color;
            _toolTip.SetToolTip(textBoxName, tooltip);
            _bModified = modified;
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            // When either box gets focus, any open popup menu of the client is closed and the name
            // is revalidated.
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }

            CheckUserName(null, null);
        }

        public void SetValues()
        {
            if (_hwNode == null) return;
            if (_hwNode.BusNodeID != null)
            {
                textBoxID.Text = _hwNode.BusNodeID;
            }
            if (_hwNode.BusNodeName != null)
            {
                textBoxName.Text = _hwNode.BusNodeName;
            }
        }

        private void DataModified(object sender, EventArgs e)
        {
            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e)
        {
            if (!_bModified)
                return;

            if (_hwNode != null)
            {
                var oldID = string.Empty;
                var oldName = string.Empty;
                var bIDChanged = false;
                // This compares the raw text before TransferID pads it, so a node ID of "005" with
                // "5" typed counts as changed, and "005" is kept as oldID.
                if (_hwNode.BusNodeID != textBoxID.Text)
                {
                    bIDChanged = true;
                    oldID = _hwNode.BusNodeID;
                }
                var newName = textBoxName.BackColor == warnColor ? _hwNode.BusNodeName : textBoxName.Text;
                var bNameChanged = false;
                if (_hwNode.BusNodeName != newName)
                {
                    bNameChanged = true;
                    oldName = _hwNode.BusNodeName;
                    // The configuration learns the new name while the node still holds the old
                    // one; the node itself is updated after TransferID.
                    _hwConfig.NotifyNodeNameChangedExternal(_hwNode.UID, newName);
                }

                TransferID();

                _hwNode.BusNodeName = newName;
                // Writing the box fires TextChanged, which sets the modified flag and revalidates;
                // the reset at the end of the method clears the flag again.
                textBoxName.Text = newName;

                string strPrjName, strConfigName;
                _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
                if (bIDChanged)
                {
                    _hwmdiClient.HWMClient.RefreshHighlightedBusNodeID(strPrjName, strConfigName, _hwNode);

                    _hwmdiClient.HWMClient.AdjustPubSubVariablesID(strPrjName, strConfigName, _hwNode, oldID);
                }

                if (bNameChanged)
                {
                    _hwmdiClient.HWMClient.AdjustPubSubVariablesName(strPrjName, strConfigName, _hwNode, oldName);
                }

                if (bIDChanged || bNameChanged)
                    _hwmdiClient.HWMClient.SetProjectModified(strPrjName, true, true);
            }
            _bModified = false;
        }

        /// <summary>
        /// Does the same commit as TransferData, with these differences: it skips the modified
        /// check, which its caller does. It does not rewrite the name box. It also refreshes the
        /// tree error state on an ID change. It always marks the project modified, passing a
        /// different last argument.
        /// </summary>
        private void ForceTransferData()
        {
            if (_hwNode != null)
            {
                var oldID = string.Empty;
                var oldName = string.Empty;
                var bIDChanged = false;
                if (_hwNode.BusNodeID != textBoxID.Text)
                {
                    bIDChanged = true;
                    oldID = _hwNode.BusNodeID;
                }
                var newName = textBoxName.BackColor == warnColor ? _hwNode.BusNodeName : textBoxName.Text;
                var bNameChanged = false;
                if (_hwNode.BusNodeName != newName)
                {
                    bNameChanged = true;
                    oldName = _hwNode.BusNodeName;
                    _hwConfig.NotifyNodeNameChangedExternal(_hwNode.UID, newName);
                }

                TransferID();

                _hwNode.BusNodeName = newName;

                string strPrjName, strConfigName;
                _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
                if (bIDChanged)
                {
                    _hwmdiClient.HWMClient.RefreshHighlightedBusNodeID(strPrjName, strConfigName, _hwNode);
                    _hwmdiClient.HWMClient.AdjustPubSubVariablesID(strPrjName, strConfigName, _hwNode, oldID);
                    _hwmdiClient.HWMClient.SetTreeNodeErrorState(strPrjName, strConfigName);
                }

                if (bNameChanged)
                {
                    _hwmdiClient.HWMClient.AdjustPubSubVariablesName(strPrjName, strConfigName, _hwNode, oldName);
                }

                _hwmdiClient.HWMClient.SetProjectModified(strPrjName, true, false);
            }
            _bModified = false;
        }

        /// <summary>
        /// Called when the hardware configuration changed. Updates the ID text box when the GNN of the shown node changed.
        /// </summary>
        private void OnHardwareConfigChanged(Object sender, EventArgsHardwareConfigurationChanged eventArgs)
        {
            // Events that arrive before the window handle exists are dropped, because BeginInvoke
            // needs a handle to queue the update onto the UI thread.
            if (!IsHandleCreated)
                return;
            BeginInvoke(new Action(() =>
            {
                // Matches against the node returned by _mdiView.GetHwNode(), not _hwNode. Setting
                // the ID text also fires DataModified, so a GNN change made elsewhere marks the
                // page modified.
                var node = _mdiView.GetHwNode();
                if (node == null)
                    return;
                if (eventArgs.NodeUID != node.UID)
                    return;
                if (eventArgs.Property == "GNN")
                {
                    textBoxID.Text = eventArgs.Value.ToString();
                }       
            }));
        }

        /// <summary>
        /// Public commit used by the scan button and by callers leaving the page. A valid ID
        /// commits everything through ForceTransferData. An invalid one restores the node's ID and
        /// clears the flag afterwards, because the restoring text change sets it again.
        /// </summary>
        public void LeaveCurrentControl()
        {
            if (!_bModified)
                return;
            if (_hwConfig.CheckID(textBoxID.Text, _hwNode))
            {
                ForceTransferData();
            }
            else
            {
                textBoxID.Text = _hwNode.BusNodeID;
                _bModified = false;
            }
        }

        /// <summary>
        /// Handles the ID box losing focus: a valid ID continues to TransferData; otherwise the
        /// text reverts to the node's ID and the flag is cleared after the revert's own
        /// TextChanged.
        /// </summary>
        private void TransferIDChecked(object sender, EventArgs e)
        {
            if (_hwConfig.CheckID(textBoxID.Text, _hwNode))
            {
                TransferData(sender, e);
            }
            else
            {
                textBoxID.Text = _hwNode.BusNodeID;
                _bModified = false;
            }
        }

        private void TransferID()
        {
            // Non-numeric text leaves the node's ID untouched. Parsed values are padded to three
            // digits: "7" becomes "007" and "42" becomes "042", while "1234" stays "1234".
            if (!int.TryParse(textBoxID.Text, out int gnn))
                return;
            textBoxID.Text = gnn.ToString("000");
            _hwNode.BusNodeID = textBoxID.Text;
            _hwConfig.NotifyGNNChangedExternal(_hwNode.UID, gnn);
        }

        private void ScanButtonClick(object sender, EventArgs e)
        {
            var current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Pending edits are committed first so the scan uses the node's current ID.
            LeaveCurrentControl();

            var ctrlData = (ControllerData)_hwmdiClient.GetMainControllerData();
            if (ctrlData == null)
                return;

            if (_hwNode == null)
                return;

            var bResult = TestCommunication.DoScan(ctrlData.EthernetIPAddress, _hwNode.BusNodeID, out var newIp,
                out var msg);

            Cursor.Current = current;

            // When the shown project and configuration are not the active ones, a note is appended
            // to the scan message; the icon reflects whether DoScan succeeded.
            if (!_mdiView.IsActivePrjAndConfig())
                msg += "\n\n" + Resources.PleaseMindConfiguration;
            MessageBox.Show(this, msg, _hwmdiClient.HWMClient.AppName, MessageBoxButtons.OK,
                bResult ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        #region IDisposable implementation


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Code generated by "Windows Form Designer"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BusNodePropertyPage));
            groupBoxBusNode = new Panel();
            lblHeaderUpdateRestart = new Label();
            scanButton = new MyButton();
            labelName = new MyLabel();
            labelID = new MyLabel();
            textBoxName = new MyTextBox();
            textBoxID = new MyTextBox();
            groupBoxBusNode.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxBusNode
            // 
            groupBoxBusNode.Controls.Add(lblHeaderUpdateRestart);
            groupBoxBusNode.Controls.Add(scanButton);
            groupBoxBusNode.Controls.Add(labelName);
            groupBoxBusNode.Controls.Add(labelID);
            groupBoxBusNode.Controls.Add(textBoxName);
            groupBoxBusNode.Controls.Add(textBoxID);
            resources.ApplyResources(groupBoxBusNode, "groupBoxBusNode");
            groupBoxBusNode.Name = "groupBoxBusNode";
            // 
            // lblHeaderUpdateRestart
            // 
            lblHeaderUpdateRestart.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(lblHeaderUpdateRestart, "lblHeaderUpdateRestart");
            lblHeaderUpdateRestart.ForeColor = SystemColors.ControlLight;
            lblHeaderUpdateRestart.Name = "lblHeaderUpdateRestart";
            // 
            // scanButton
            // 
            resources.ApplyResources(scanButton, "scanButton");
            scanButton.Name = "scanButton";
            scanButton.UseVisualStyleBackColor = true;
            scanButton.Click += ScanButtonClick;
            // 
            // labelName
            // 
            resources.ApplyResources(labelName, "labelName");
            labelName.Name = "labelName";
            // 
            // labelID
            // 
            resources.ApplyResources(labelID, "labelID");
            labelID.Name = "labelID";
            // 
            // textBoxName
            // 
            resources.ApplyResources(textBoxName, "textBoxName");
            textBoxName.Name = "textBoxName";
            // 
            // textBoxID
            // 
            resources.ApplyResources(textBoxID, "textBoxID");
            textBoxID.Name = "textBoxID";
            // 
            // BusNodePropertyPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(groupBoxBusNode);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BusNodePropertyPage";
            ShowIcon = false;
            ShowInTaskbar = false;
            groupBoxBusNode.ResumeLayout(false);
            groupBoxBusNode.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
