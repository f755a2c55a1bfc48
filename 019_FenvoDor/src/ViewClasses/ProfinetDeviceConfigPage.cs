/*
 * Edits the PROFINET station name and the configuration-by-controller flag of one hardware node in
 * a borderless form. The constructor loads both values from the node's configuration and only then
 * hooks the change handlers, which set a shared modified flag. When the name box loses focus, the
 * name is checked for uniqueness against the project's hardware configuration, and a rejected name
 * is reverted. Clicking the checkbox shows or hides the name controls. The uniqueness path, the
 * checkbox path and LeaveCurrentControl each write both values back to the node and mark the
 * project modified, but only while the flag is set.
 */
using System;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    public partial class ProfinetDeviceConfigPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly HardwareNode _hwNode;
        /// <summary>
        /// Any edit to the text box or checkbox sets this flag. TransferData writes back only while
        /// it is true and then clears it, and a rejected name also clears it.
        /// </summary>
        bool _bModified;
        private readonly ProfinetDeviceConfiguration _profinetDeviceConfig;
        private System.Windows.Forms.Label labelStationName;
        private System.Windows.Forms.TextBox textBoxStationName;
        private System.Windows.Forms.Label labelValidCharacters;
        private System.Windows.Forms.CheckBox checkBoxConfigurationByController;
        private System.Windows.Forms.Label lblHeader;

        public ProfinetDeviceConfigPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, HardwareNode hwNode)
        {

            InitializeComponent();
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _hwNode = hwNode;

            _bModified = false;
            _profinetDeviceConfig = hwNode.ProfinetDeviceConfig;

            // This runs before the handlers below are attached, so filling the controls with the
            // stored values does not set _bModified.
            SetValues();

            textBoxStationName.TextChanged += new System.EventHandler(DataModified);
            checkBoxConfigurationByController.CheckStateChanged += new System.EventHandler(DataModified);

            textBoxStationName.LostFocus += new System.EventHandler(CheckStationName);
            checkBoxConfigurationByController.Click += new System.EventHandler(CheckConfigurationByController);

            textBoxStationName.GotFocus += new System.EventHandler(FormGotFocus);
            checkBoxConfigurationByController.GotFocus += new System.EventHandler(FormGotFocus);
        }

        public void SetValues()
        {
            // With no node or no PROFINET configuration, the controls keep their designer
            // defaults.
            if (_hwNode == null || _profinetDeviceConfig == null)
            {
                return;
            }
            textBoxStationName.Text = _profinetDeviceConfig.NameOfStation;
            checkBoxConfigurationByController.Checked = _profinetDeviceConfig.ConfiguationByController;
            // This makes the visibility of the name controls match the stored flag.
            EnableConfigurationByController();
        }

        private void DataModified(object sender, EventArgs e)
        {
            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e)
        {
            // If nothing was edited since the last write, nothing is stored and the project is not
            // marked modified.
            if (!_bModified)
            {
                return;
            }
            if (_hwNode != null && _hwNode.ProfinetDeviceConfig != null)
            {
                _hwNode.ProfinetDeviceConfig.NameOfStation = textBoxStationName.Text;
                _hwNode.ProfinetDeviceConfig.ConfiguationByController = checkBoxConfigurationByController.Checked;
                _mdiView.GetProjectConfig(out string strProjectName, out string strConfigName);
                _hwmdiClient.HWMClient.SetProjectModified(strProjectName, true, true);
            }
            _bModified = false;
        }

        private void ForceTransferData()
        {
            // The flag is set first so that TransferData does not return early.
            _bModified = true;
            TransferData(this, new EventArgs());
        }

        public void LeaveCurrentControl()
        {
            // Pending edits are flushed on request; with nothing pending this does nothing.
            if (!_bModified)
            {
                return;
            }
            ForceTransferData();
        }

        private void FormGotFocus(object sender, EventArgs e)
        {
            //Close active MFC popup menu
            if (_hwmdiClient != null && _hwmdiClient.HWMClient != null)
            {
                _hwmdiClient.HWMClient.CloseMFCPopupMenu(true);
            }
        }

        /// <summary>
        /// Check uniqueness of the Profinet station name
        /// </summary>
        private void CheckStationName(object sender, EventArgs e)
        {
            // Only a unique name is written back, because otherwise the box has already been
            // reset.
            if (CheckStationName())
            {
                TransferData(sender, e);
            }
        }

        /// <summary>
        /// Check the Profinet device name  
        /// </summary>
        private bool CheckStationName()
        {
            bool bOk = false;
            _mdiView.GetProjectConfig(out string strProjectName, out string strConfigName);
            HardwareConfiguration hwConfig = _hwmdiClient.HWMClient.GetHardwareConfiguration(strProjectName, strConfigName);
            // If no hardware configuration is found, bOk stays false, so the name is rejected and
            // reverted.
            if (hwConfig != null)
            {
                bOk = hwConfig.IsUniqueProfinetName(textBoxStationName.Text);
            }
            if (!bOk)
            {
                //Reset to old value
                textBoxStationName.Text = _hwNode.ProfinetDeviceConfig?.NameOfStation;
                // Resetting the text raised TextChanged and set the flag again; clearing it here
                // keeps the reverted text from being treated as a new edit.
                _bModified = false;
                return false;
            }
            return true;            
        }

        /// <summary>
        /// Enable/disble configuration by controller
        /// </summary>
        private void EnableConfigurationByController()
        {
            // A ticked box hides the station-name label, text box and hint, and an unticked box
            // shows them.
            bool bIsVisible = !checkBoxConfigurationByController.Checked;
            labelStationName.Visible = bIsVisible;
            textBoxStationName.Visible = bIsVisible;
            labelValidCharacters.Visible = bIsVisible;
        }

        private void CheckConfigurationByController(object sender, EventArgs e)
        {
            // By the time Click is raised, the checkbox has already toggled and CheckStateChanged
            // has set the modified flag, so TransferData stores the new state.
            EnableConfigurationByController();
            TransferData(sender, e);
        }
    }
}
