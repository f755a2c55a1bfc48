/*
 * Edit page for a CANopen slave node that shows the product name, device name, node ID and
 * autostart flag. Every change sets _bModified and triggers validation. Validation marks a bad
 * field with the warning color and a tooltip. TransferData writes to the node only while
 * _bModified is set. The text boxes commit when they lose focus, or on Tab or Enter. The checkbox
 * commits as soon as it changes. After writing, the page refreshes the tree, marks the project
 * modified and tells the MDI client that the module data changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solnolia.Common.Hardware;
using Solnolia.Controls.Colors;

namespace FenvoDor.ViewClasses {
    public class CANopenSlaveParametersPage : Form {

        #region Private Static Fields

        private static readonly Color warnColor = JetColors.DisconnectedBackground;

        #endregion

        #region Private Fields

        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private HardwareNode _hwNode;

        private readonly ToolTip _toolTipDeviceName = new ToolTip { AutoPopDelay = 524287 };
        private readonly ToolTip _toolTipCANNumber = new ToolTip { AutoPopDelay = 524287 };
        private readonly ToolTip _toolTipNodeID = new ToolTip { AutoPopDelay = 524287 };

        /// <summary>
        /// Set by any edit and cleared after a successful write-back. TransferData does nothing
        /// while it is false.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Captured after InitializeComponent so that a warning color can be reset to the box's
        /// normal color.
        /// </summary>
        private readonly Color _oldBackColor;

        #endregion

        #region Private Controls

        private System.ComponentModel.IContainer components;
        private MyLabel labelDevice;
        private MyLabel labelProduct;
        private MyTextBox textBoxProduct;
        private MyLabel labelDeviceName;
        private MyTextBox textBoxDeviceName;
        private MyLabel labelNodeID;
        private MyNumericTextBox textBoxNodeID;
        private MyLabel labelAutostart;
        private MyCheckBox checkBoxAutostart;

        #endregion

        #region Constructor

        public CANopenSlaveParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode) {
            this.InitializeComponent();
            this._mdiView = mdiView;
            this._hwmdiClient = hwmdiClient;
            _hwNode = hwNode;

            _oldBackColor = textBoxDeviceName.BackColor;

            // The fields are filled before the handlers are attached, so loading the node's values
            // neither marks the page modified nor runs validation.
            FillData();

            textBoxDeviceName.TextChanged += this.DataModified;
            textBoxDeviceName.TextChanged += CheckDeviceName;
            textBoxDeviceName.LostFocus += this.TransferData;
            textBoxDeviceName.GotFocus += FormGotFocus;
            textBoxDeviceName.KeyDown += TextBoxDeviceNameKeyDown;
            textBoxDeviceName.MaxLength = 32;

            textBoxProduct.ReadOnly = true;

            textBoxNodeID.TextChanged += this.DataModified;
            textBoxNodeID.TextChanged += CheckNodeID;
            textBoxNodeID.LostFocus += this.TransferData;
            textBoxNodeID.GotFocus += FormGotFocus;

            checkBoxAutostart.CheckedChanged += this.DataModified;
            // DataModified is attached before TransferData, so the flag is already set when the
            // checkbox's immediate write-back runs.
            checkBoxAutostart.CheckedChanged += this.TransferData;
            checkBoxAutostart.GotFocus += FormGotFocus;
        }

        #endregion

        #region Check Data

        private void CheckNodeID(object sender, EventArgs e) {
            // The box is first reset to normal and then marked again only if the current value
            // fails the check.
            SetTextBoxState(textBoxNodeID, _toolTipNodeID, _oldBackColor, null);

            try {
                var value = textBoxNodeID.Value;
                // Valid node IDs are 1 to 127 inclusive. Both 0 and 128 get the warning color.
                if (value < 1 || value > 127) {
                    SetTextBoxState(textBoxNodeID, _toolTipNodeID, warnColor, Properties.Resources.NodeIDOutOfRange);
                }
            } catch (InvalidIdentifierException) {
                SetTextBoxState(textBoxNodeID, _toolTipNodeID, warnColor, Properties.Resources.NodeIDOutOfRange);
            } catch (Exception ex) {
                // Any other error puts its own message into the tooltip.
                SetTextBoxState(textBoxNodeID, _toolTipNodeID, warnColor, ex.Message);
            }
        }

        private void CheckDeviceName(object sender, EventArgs e) {
            SetTextBoxState(textBoxDeviceName, _toolTipDeviceName, _oldBackColor, null);

            try {
                var hwConfiguration = GetHardwareCofiguration();
                var oldName = _hwNode.UserName;
                var newName = textBoxDeviceName.Text;

                // If no hardware configuration is found, the rename check is skipped and the name
                // counts as valid.
                if (hwConfiguration != null && !hwConfiguration.CanRename(oldName, newName)) {
                    SetTextBoxState(textBoxDeviceName, _toolTipDeviceName, warnColor, Properties.Resources.NameNotValid);
                }
            } catch (InvalidIdentifierException) {
                SetTextBoxState(textBoxDeviceName, _toolTipDeviceName, warnColor, Properties.Resources.NameNotValid);
            } catch (Exception ex) {
                SetTextBoxState(textBoxDeviceName, _toolTipDeviceName, warnColor, ex.Message);
            }
        }

        private void SetTextBoxState(TextBox textBox, ToolTip tooltipMember, Color color, string tooltip) {
            // The flag is cleared during the color and tooltip update and restored afterwards, so
            // this call leaves _bModified as it found it.
            var modified = _bModified;
            _bModified = false;

            textBox.BackColor = color;
            tooltipMember.SetToolTip(textBox, tooltip);

            _bModified = modified;
        }

        private HardwareConfiguration GetHardwareCofiguration() {
            string project, config;
            _mdiView.GetProjectConfig(out project, out config);
            return _hwmdiClient.HWMClient.GetHardwareConfiguration(project, config);
        }
        #endregion

        #region Events
        protected override bool ProcessTabKey(bool forward) {
            // Pending edits are committed before Tab moves focus, so tabbing between boxes saves
            // the same way losing focus does.
            LeaveCurrentControl();
            return base.ProcessTabKey(forward);
        }
        private void TextBoxDeviceNameKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) LeaveCurrentControl();
        }
        private void FormGotFocus(object sender, EventArgs e) {
            // Each focus entry closes any open popup menu and revalidates both fields.
            _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true);
            CheckDeviceName(null, null);
            CheckNodeID(null, null);
        }

        #endregion

        #region Public Methods
        public void FillData() {
            // With no node, the controls keep whatever they showed before.
            if (_hwNode == null) return;


            textBoxProduct.Text = _hwNode.Name;
            textBoxDeviceName.Text = _hwNode.UserName;
            textBoxNodeID.Text = _hwNode.CANopenSlaveConfig.NodeID.ToString();
            checkBoxAutostart.Checked = _hwNode.CANopenSlaveConfig.Autostart;
        }
        private void DataModified(object sender, EventArgs e) {
            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e) {
            if (!_bModified) return;

            // Without a node, the typed text is also reported as the old name.
            var oldName = textBoxDeviceName.Text;

            if (_hwNode != null) {
                // The warning color is how this method detects an invalid name. The text is put
                // back to the node's name and nothing is written. Resetting the text fires
                // TextChanged, which sets _bModified again.
                if (textBoxDeviceName.BackColor == warnColor) {
                    textBoxDeviceName.Text = _hwNode.UserName;
                    textBoxDeviceName.BackColor = _oldBackColor;
                    return;
                }

                // Write back data to hardware node
                oldName = _hwNode.UserName;
                _hwNode.UserName = textBoxDeviceName.Text;

                int nodeId;
                // The node ID is written only when it parses as an integer. The 1 to 127 check
                // does not block this write.
                if (int.TryParse(textBoxNodeID.Text, out nodeId)) {
                    _hwNode.CANopenSlaveConfig.NodeID = nodeId;
                }

                _hwNode.CANopenSlaveConfig.Autostart = checkBoxAutostart.Checked;

                string project, config;
                _mdiView.GetProjectConfig(out project, out config);
                // After writing to the node, the tree name and the error state are refreshed and
                // the project is marked modified.
                _hwmdiClient.HWMClient.RefreshHightlightedUserName(project, config, _hwNode);
                _hwmdiClient.HWMClient.SetTreeNodeErrorState(project, config);
                _hwmdiClient.HWMClient.SetProjectModified(project, true, true);
            }

            // The change notice is sent even without a node, in which case Name and OldName stay
            // unset.
            var moduleData = new ModuleData();

            if (_hwNode != null) {
                moduleData.Name = _hwNode.UserName;
                moduleData.OldName = oldName;
            }

            _hwmdiClient.ChangedModuleData(moduleData);

            // The flag is cleared so that the next focus loss does not write the same values
            // again.
            _bModified = false;
        }

        private void ForceTransferData() {
            TransferData(null, null);
        }

        public void LeaveCurrentControl() {
            // The owner can call this to commit pending edits. It does nothing when nothing has
            // changed.
            if (!_bModified) return;
            ForceTransferData();
        }

        public void SetHwNode(HardwareNode hwNode) {
            // Only the reference is replaced. The controls still show the old node until FillData
            // runs.
            _hwNode = hwNode;
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CANopenSlaveParametersPage));
            this.labelDevice = new MyLabel();
            this.labelProduct = new MyLabel();
            this.textBoxProduct = new MyTextBox();
            this.labelDeviceName = new MyLabel();
            this.textBoxDeviceName = new MyTextBox();
            this.labelNodeID = new MyLabel();
            this.textBoxNodeID = new MyNumericTextBox();
            this.labelAutostart = new MyLabel();
            this.checkBoxAutostart = new MyCheckBox();
            this.SuspendLayout();
            //
            // labelDevice
            //
            this.labelDevice.BackColor = Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.labelDevice, "labelDevice");
            this.labelDevice.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelDevice.Name = "labelDevice";
            //
            // labelProduct
            //
            resources.ApplyResources(this.labelProduct, "labelProduct");
            this.labelProduct.Name = "labelProduct";
            //
            // textBoxProduct
            //
            resources.ApplyResources(this.textBoxProduct, "textBoxProduct");
            this.textBoxProduct.Name = "textBoxProduct";
            //
            // labelDeviceName
            //
            resources.ApplyResources(this.labelDeviceName, "labelDeviceName");
            this.labelDeviceName.Name = "labelDeviceName";
            //
            // textBoxDeviceName
            //
            resources.ApplyResources(textBoxDeviceName, "textBoxDeviceName");
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            //
            // labelNodeID
            //
            resources.ApplyResources(this.labelNodeID, "labelNodeID");
            this.labelNodeID.Name = "labelNodeID";
            //
            // textBoxNodeID
            //
            resources.ApplyResources(this.textBoxNodeID, "textBoxNodeID");
            this.textBoxNodeID.Name = "textBoxNodeID";
            this.textBoxNodeID.Value = 0;
            //
            // labelAutostart
            //
            resources.ApplyResources(this.labelAutostart, "labelAutostart");
            this.labelAutostart.Name = "labelAutostart";
            //
            // checkBoxAutostart
            //
            resources.ApplyResources(this.checkBoxAutostart, "checkBoxAutostart");
            this.checkBoxAutostart.Name = "checkBoxAutostart";
            this.checkBoxAutostart.UseVisualStyleBackColor = true;
            //
            // CANopenSlaveParametersPage
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxAutostart);
            this.Controls.Add(this.labelAutostart);
            this.Controls.Add(this.textBoxNodeID);
            this.Controls.Add(this.labelNodeID);
            this.Controls.Add(this.textBoxDeviceName);
            this.Controls.Add(this.labelDeviceName);
            this.Controls.Add(this.textBoxProduct);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.labelDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CANopenSlaveParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
