/*
 * Edits the user name of one hardware node. The constructor fills the text box from the node and
 * only then wires its handlers. Each text change sets _bModified and validates the name against
 * the hardware configuration, marking a rejected name with warnColor and a tooltip. Losing focus,
 * Tab or Return writes a pending name to the node, marks the project modified and reports old and
 * new name to the client. A box still painted warnColor blocks that write and restores the node's
 * name instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Form to show the user name of the (logical) module
    /// </summary>
    public partial class ModuleConfigurationPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private HardwareNode _hwNode;
        /// <summary>
        /// Set by every TextChanged; cleared after a successful transfer. It gates TransferData and
        /// LeaveCurrentControl.
        /// </summary>
        private bool _bModified;
        /// <summary>
        /// Normal background captured before any validation, used to clear a warning and to restore
        /// the box after a rejected transfer.
        /// </summary>
        private readonly Color _oldBackColor;
        private readonly ToolTip _toolTip = new ToolTip { AutoPopDelay = 524287 };
        /// <summary>
        /// Doubles as the invalid-name marker: TransferData compares the box's BackColor to this
        /// value instead of revalidating.
        /// </summary>
        private static readonly Color warnColor = Solnolia.Controls.Colors.JetColors.DisconnectedBackground;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModuleConfigurationPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
        {
            InitializeComponent();

            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNode = hwNode;

            _oldBackColor = textBoxUserName.BackColor;

            FillData();

            // only after FillData!
            textBoxUserName.TextChanged += DataModified;
            // Runs after DataModified on each change, so a keystroke both flags the page and
            // revalidates the name.
            textBoxUserName.TextChanged += CheckUserName;
            textBoxUserName.LostFocus += TransferData;
            textBoxUserName.GotFocus += FormGotFocus;
            textBoxUserName.KeyDown += TextBoxUserNameKeyDown;

            textBoxUserName.MaxLength = 32;

            // The module ident row starts hidden; only a call with true shows and fills it.
            EnableModuleIdent(false);
        }

        public void EnableModuleIdent(bool bEnable)
        {
            labelModuleIdent.Visible = bEnable;
            textBoxModuleIdent.Visible = bEnable;
            // Read-only in both cases, so the ident is display only.
            textBoxModuleIdent.ReadOnly = true;

            if (bEnable)
            {
                // The ident is formatted as uppercase hexadecimal, e.g. a ModuleIdent of 255 shows
                // as "#xFF".
                textBoxModuleIdent.Text = string.Format("#x{0:X}", _hwNode.EtherCATConfig.ModuleIdent);
                labelModuleIdent.Text = "ModuleIdent:" + Environment.NewLine + "(ModuleCode)";
            }
        }

        /// <summary>
        /// Checks if user names exists
        /// </summary>
        private void CheckUserName(object sender, EventArgs e)
        {
            // Resetting first lets a now-valid name clear an earlier warning.
            SetNameTextBoxState(_oldBackColor, null);
            try
            {
                var hwConfig = GetHardwareCofiguration();
                var oldUserName = _hwNode.UserName;
                var newUserName = textBoxUserName.Text;
                // Without a configuration the name is not checked and is accepted as valid.
                if (hwConfig != null && !hwConfig.CanRename(oldUserName, newUserName))
                {
                    SetNameTextBoxState(warnColor, Properties.Resources.NameNotValid);
                }
            }
            catch (InvalidIdentifierException)
            {
                SetNameTextBoxState(warnColor, Properties.Resources.NameNotValid);
            }
            catch (Exception ex)
            {
                // Any other failure is shown as its own message in the tooltip.
                SetNameTextBoxState(warnColor, ex.Message);
            }
        }

        private void SetNameTextBoxState(Color color, string tooltip)
        {
            // Saves and restores the flag so styling the box leaves _bModified as it was on entry.
            var oldBModified = _bModified;
            _bModified = false;
            textBoxUserName.BackColor = color;
            _toolTip.SetToolTip(textBoxUserName, tooltip);
            _bModified = oldBModified;
        }

        private HardwareConfiguration GetHardwareCofiguration()
        {
            // The project and configuration are looked up from the view on each call.
            _mdiView.GetProjectConfig(out var projName, out var configName);
            return _hwmdiClient.HWMClient.GetHardwareConfiguration(projName, configName);
        }

        protected override bool ProcessTabKey(bool forward)
        {
            // Commits a pending name before focus moves on.
            LeaveCurrentControl();
            return base.ProcessTabKey(forward);
        }

        private void TextBoxUserNameKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return commits without moving focus.
                LeaveCurrentControl();
            }
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            // Null-conditional calls keep this safe while client parts are absent.
            _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true);

            // if we move focus to other controls (like topology tab with connector labeling) 
            // we should recheck the user name
            CheckUserName(null, null);
        }

        public void FillData()
        {
            // With no node the text box keeps whatever it showed.
            if (_hwNode == null)
            {
                return;
            }

            // Page is empty if no module is selected

            // main
            textBoxUserName.Text = _hwNode.UserName;
        }

        /// <summary>
        /// When one of the data fields has been modified set this flag
        /// </summary>
        private void DataModified(object sender, EventArgs e)
        {
            _bModified = true;
        }

        /// <summary>
        /// Transfer the data to memory on leaving the view
        /// i.e. on loosing focus
        /// </summary>
        private void TransferData(object sender, EventArgs e)
        {
            if (!_bModified)
            {
                return;
            }

            // changed for undo
            var name = textBoxUserName.Text;
            if (_hwNode != null)
            {
                // OldUserName is overwritten before the warning check, so it changes even when the
                // rename is then rejected.
                _hwNode.OldUserName = _hwNode.UserName;
            }
            // End: changed for undo 

            if (_hwNode != null)
            {
                // if there is a warning prevent changing the data model
                if (textBoxUserName.BackColor == warnColor)
                {
                    // Assigning Text raises TextChanged again, so DataModified and CheckUserName
                    // run on the restored name.
                    textBoxUserName.Text = _hwNode.UserName;
                    textBoxUserName.BackColor = _oldBackColor;
                    return;
                }

                // name now holds the previous name: node "Axis1", typed "Axis2" gives Name "Axis2"
                // and OldName "Axis1".
                name = _hwNode.UserName;
                _hwNode.UserName = textBoxUserName.Text;
                _mdiView.GetProjectConfig(out var projectName, out var configName);
                _hwmdiClient.HWMClient.RefreshHightlightedUserName(projectName, configName, _hwNode);
                _hwmdiClient.HWMClient.SetProjectModified(projectName, true, true);
            }

            var moduleData = new ModuleData();
            if (_hwNode != null)
            {
                moduleData.Name = _hwNode.UserName;
                moduleData.OldName = name;
            }
            // Reported even when no node is set, then with an empty ModuleData.
            _hwmdiClient.ChangedModuleData(moduleData);

            _bModified = false;
        }

        /// <summary>
        /// Same steps as TransferData but without checking _bModified; LeaveCurrentControl supplies
        /// that check.
        /// </summary>
        private void ForceTransferData()
        {
            // changed for undo
            var name = textBoxUserName.Text;
            if (_hwNode != null)
            {
                _hwNode.OldUserName = _hwNode.UserName;
            }
            // End: changed for undo 

            if (_hwNode != null)
            {
                // if there is a warning prevent changing the data model
                if (textBoxUserName.BackColor == warnColor)
                {
                    textBoxUserName.Text = _hwNode.UserName;
                    textBoxUserName.BackColor = _oldBackColor;
                    return;
                }

                name = _hwNode.UserName;
                _hwNode.UserName = textBoxUserName.Text;
                _mdiView.GetProjectConfig(out var projectName, out var configName);
                _hwmdiClient.HWMClient.RefreshHightlightedUserName(projectName, configName, _hwNode);
                _hwmdiClient.HWMClient.SetProjectModified(projectName, true, true);
            }

            var moduleData = new ModuleData();
            if (_hwNode != null)
            {
                moduleData.Name = _hwNode.UserName;
                moduleData.OldName = name;
            }
            _hwmdiClient.ChangedModuleData(moduleData);

            _bModified = false;
        }

        public void LeaveCurrentControl()
        {
            if (!_bModified)
            {
                return;
            }

            ForceTransferData();
        }

        public void SetHwNode(HardwareNode hwNode)
        {
            // Only swaps the node; the text box keeps the old name until FillData runs.
            _hwNode = hwNode;
        }
    }
}
