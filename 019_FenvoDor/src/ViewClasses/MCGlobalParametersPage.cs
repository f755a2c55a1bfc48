/*
 * Borderless page for one axis group that edits a controller's global motion parameters: cycle
 * time and multicast number. The constructor reads the allowed values and defaults for this
 * controller from the motion XML file, fills the two drop-down lists, and selects the group's
 * current values or the XML defaults. A text change on either list sets _bModified; a selection
 * change that follows then saves the project's axis group data, notifies the client and clears the
 * flag. RefreshAxisGroupData copies the selections back into the axis group object. The download
 * paths open the compare-and-download dialog or build the configuration files and show a download
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using FenvoDor.Interfaces;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;
using Solnolia.Common;
using System.Windows.Forms;
using System.Diagnostics;
using ProjectContext = Solnolia.Common.Workspace.ProjectContext;
using IHardwareConfiguration = Solnolia.Common.Hardware.IHardwareConfiguration;
using Solnolia.Motion.Setup.Controls.MC;

namespace FenvoDor.ViewClasses
{
    public class MCGlobalParametersPage : Form
    {
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;

        private readonly AxisGroupData _axisGroupData;
        /// <summary>
        /// Set by DataModified and cleared by TransferData; it prevents a save unless the text
        /// actually changed.
        /// </summary>
        private bool _bModified;
        private readonly ControllerData _controllerData;

        /// <summary>
        /// Parsed from the comma-separated Values attribute in the motion XML.
        /// </summary>
        private string[] _arrCycletimeValues;
        private string _strCycletimeDefault;
        private string[] _arrMulticastNumbers;
        private string _strMulticastNumberDefault;

        private IContainer components;
        private MyLabel labelCyclicTime;
        private MyComboBox comboBoxCyclicTime;
        private MyButton buttonDownload;
        private MyLabel labelMs;
        private MyLabel labelMulticastNumber;
        private MyComboBox comboBoxMulticastNumber;
        private Panel warningPanel;
        private PictureBox warningIcon;
        private MyLabel warningMessage;
        private Label lblHeader;

        public MCGlobalParametersPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, AxisGroupData axisGroupData, IControllerData controllerData)
        {
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;
            _axisGroupData = axisGroupData;
            _bModified = false;
            // The as-cast gives null for any other IControllerData implementation; in that case
            // the XML is not read and both lists stay empty.
            _controllerData = controllerData as ControllerData;
            InitializeComponent();
            // The lists must be filled before SetAxisGroupData selects an entry. The handlers are
            // attached afterwards, so this first selection does not trigger a save.
            SetAxisGroupConfigurationData();
            SetAxisGroupData();

            comboBoxCyclicTime.TextChanged += DataModified;
            comboBoxCyclicTime.SelectedIndexChanged += TransferData;
            comboBoxMulticastNumber.TextChanged += DataModified;
            comboBoxMulticastNumber.SelectedIndexChanged += TransferData;
            buttonDownload.Click += ButtonDownloadClick;
            // Focusing any of these controls closes the host's MFC popup menu.
            comboBoxCyclicTime.GotFocus += FormGotFocus;
            buttonDownload.GotFocus += FormGotFocus;
            comboBoxMulticastNumber.GotFocus += FormGotFocus;

            warningIcon.Image = Solnolia.Controls.Properties.Resources.WarningIcon.ToBitmap();
            warningIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            warningMessage.Text = FenvoDor.Properties.Resources.HardwareConfigIssuesDetected;
            // The warning stays hidden until EnableDisableDownloadButton(false) is called.
            warningPanel.Visible = false;
        }

        #region GUI Events

        private void FormGotFocus(object sender, EventArgs e)
        {
            // The null-conditional operators make this a no-op when no client is present.
            _hwmdiClient?.HWMClient?.CloseMFCPopupMenu(true);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Builds an XPath from the controller ID; for ID 2 it is
        /// //Controllers/Controller[Index='2']/Globals/Global. Any exception, such as a missing
        /// file or malformed XML, is shown in a message box and traced, and the lists keep whatever
        /// entries were added before the failure.
        /// </summary>
        public void SetAxisGroupConfigurationData()
        {
            try
            {
                if (_controllerData != null)
                {
                    string strMotionXmlPath = _hwmdiClient.HWMClient.GetMotionXMLPath();
                    var doc = new XPathDocument(strMotionXmlPath);
                    var nav = doc.CreateNavigator();

                    // get Global node
                    string strNodePath = "//Controllers/Controller[Index='" + _controllerData.ControllerID + "']/Globals/Global";
                    var nodeGlobal = nav.SelectSingleNode(strNodePath);
                    if (nodeGlobal != null)
                    {
                        // get Cycletime node
                        var nodeSubNode = nodeGlobal.SelectSingleNode("Cycletime");
                        if (nodeSubNode != null)
                        {
                            // GetAttribute returns an empty string when the attribute is missing;
                            // Split then gives one empty entry.
                            _strCycletimeDefault = nodeSubNode.GetAttribute("Default", String.Empty);

                            string strIsEnabled = nodeSubNode.GetAttribute("Enabled", String.Empty);

                            string strValues = nodeSubNode.GetAttribute("Values", String.Empty);

                            // For example, "1,2,4" gives three list entries.
                            _arrCycletimeValues = strValues.Split(',');

                            // Enabled="No" offers only the default and locks the list; any other
                            // value, including a missing attribute, offers every value.
                            if (strIsEnabled == "No")
                            {
                                comboBoxCyclicTime.Items.Add(_strCycletimeDefault);
                                comboBoxCyclicTime.Enabled = false;
                            }
                            else
                            {
                                comboBoxCyclicTime.Items.AddRange(_arrCycletimeValues);
                            }
                        }

                        var nodeMulticastNumbers = nodeGlobal.SelectSingleNode("Multicastnumber");
                        if (nodeMulticastNumbers != null)
                        {
                            string isVisible = nodeMulticastNumbers.GetAttribute("Visible", String.Empty);
                            _strMulticastNumberDefault = nodeMulticastNumbers.GetAttribute("Default", String.Empty);
                            string strValues = nodeMulticastNumbers.GetAttribute("Values", String.Empty);
                            _arrMulticastNumbers = strValues.Split(',');

                            // Visible="No" hides the multicast controls and moves the download
                            // button into the label's place, so the layout has no gap.
                            if (isVisible == "No")
                            {
                                labelMulticastNumber.Enabled = false;
                                labelMulticastNumber.Visible = false;
                                comboBoxMulticastNumber.Enabled = false;
                                comboBoxMulticastNumber.Visible = false;
                                buttonDownload.Location = labelMulticastNumber.Location;
                            }
                            else
                            {
                                comboBoxMulticastNumber.Items.AddRange(_arrMulticastNumbers);
                            }
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _hwmdiClient.HWMClient.AppName);
                Trace.WriteLine(ex.ToString());
            }
        }

        private void DataModified(object sender, EventArgs e)
        {
            _bModified = true;
        }

        private void TransferData(object sender, EventArgs e)
        {
            // Does nothing unless a text change has been recorded since the last save.
            if (!_bModified) return;
            _mdiView.GetProjectConfig(out var projectName, out var projectConfigName);
            _hwmdiClient.SaveAxisGroupData(projectName, projectConfigName);
            // Tells the client that this axis group's data has changed.
            _hwmdiClient.ChangedAxisGroupData(_axisGroupData, null, true);
            _bModified = false;
        }

        private void ButtonDownloadClick(object sender, EventArgs e)
        {
            // The button is disabled while the dialog runs, so a second click cannot start another
            // one; the finally block re-enables it even if the dialog throws.
            buttonDownload.Enabled = false;
            try
            {
                _mdiView.GetProjectConfig(out var projectName, out var projectConfigName);
                _hwmdiClient.HWMClient.ShowCompareAndDownloadDialog(projectName, projectConfigName);                
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, _hwmdiClient.HWMClient.AppName);
            }
            finally
            {
                buttonDownload.Enabled = true;
            }
        }

        public void SetAxisGroupData()
        {
            // -1 means no value has been stored, so the XML default is used instead. The value is
            // matched as text against the list entries, e.g. a cycle time of 4 becomes "4".
            comboBoxCyclicTime.SelectedItem = _axisGroupData.CyclicTime != -1 ? _axisGroupData.CyclicTime.ToString(CultureInfo.InvariantCulture) : _strCycletimeDefault;
            comboBoxMulticastNumber.SelectedItem = _axisGroupData.MulticastNumber != -1 ? _axisGroupData.MulticastNumber.ToString(CultureInfo.InvariantCulture) : _strMulticastNumberDefault;
        }

        public void RefreshAxisGroupData()
        {
            // Without a cycle time selection nothing is written. The multicast list is converted
            // regardless, and Convert.ToInt32(null) gives 0 when that list has no selection.
            if (comboBoxCyclicTime.SelectedItem == null) return;
            _axisGroupData.CyclicTime = Convert.ToInt32(comboBoxCyclicTime.SelectedItem);
            _axisGroupData.MulticastNumber = Convert.ToInt32(comboBoxMulticastNumber.SelectedItem);                        
        }

        public IAxisGroupData GetAxisGroupData()
        {
            return _axisGroupData;
        }
        public void EnableDisableDownloadButton(bool bEnable)
        {
            // Enabling the button hides the warning and disabling it shows the warning, so the two
            // are always in opposite states.
            buttonDownload.Enabled = bEnable;
            warningPanel.Visible = !bEnable;
        }

        public void GenerateMCSetup(ProjectContext projectContext)
        {
            // Only the exact, case-sensitive registry value "yes" selects the new dialog; anything
            // else, including the "no" fallback, uses the file-based path.
            var useNewDownloadDlg = RegistryHelper.GetValue("Motion\\Eval", "NewDownloadDialog", "no");
            if (useNewDownloadDlg.Equals("yes"))
            {
                _hwmdiClient.HWMClient.ShowCompareAndDownloadDialog(projectContext.ProjectName, projectContext.ProjectConfigName);
            }
            else
            {
                DirectoryInfo configFolder = projectContext.ProjectConfigOutputDir;
                IHardwareConfiguration hwConfig = projectContext.HardwareConfig;
                // ToList enumerates the written files once, so the same list is passed to the
                // dialog and then used for the backups.
                var files = ConfigBuilder.Write(configFolder, hwConfig, hwConfig.Controller, ConfigBuilder.MC_CONFIGS, null).ToList();
                DialogResult result = DownloadConfigDialog.Show(this, hwConfig.Controller, files);
                if (result == DialogResult.OK)
                {
                    foreach (DownloadFileInfo file in files)
                    {
                        // Only files whose names start with "MC" (case-sensitive) are backed up,
                        // and only after the user confirms with OK. A failed backup is only
                        // traced.
                        if (file.LocalFile.Name.StartsWith("MC"))
                        {
                            if (!ConfigBuilder.TryCreateBackupFile(file.LocalFile))
                            {
                                Trace.TraceWarning("Failed to create backup file of " + file.LocalFile.Name);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both lists use DropDownList style, so only listed values can be chosen;
        /// the form has no border and no control box.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MCGlobalParametersPage));
            this.labelMulticastNumber = new MyLabel();
            this.comboBoxMulticastNumber = new MyComboBox();
            this.warningPanel = new System.Windows.Forms.Panel();
            this.warningMessage = new MyLabel();
            this.warningIcon = new System.Windows.Forms.PictureBox();
            this.labelMs = new MyLabel();
            this.buttonDownload = new MyButton();
            this.comboBoxCyclicTime = new MyComboBox();
            this.labelCyclicTime = new MyLabel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.warningPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMulticastNumber
            // 
            resources.ApplyResources(this.labelMulticastNumber, "labelMulticastNumber");
            this.labelMulticastNumber.Name = "labelMulticastNumber";
            // 
            // comboBoxMulticastNumber
            // 
            this.comboBoxMulticastNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMulticastNumber.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMulticastNumber, "comboBoxMulticastNumber");
            this.comboBoxMulticastNumber.Name = "comboBoxMulticastNumber";
            // 
            // warningPanel
            // 
            resources.ApplyResources(this.warningPanel, "warningPanel");
            this.warningPanel.Controls.Add(this.warningMessage);
            this.warningPanel.Controls.Add(this.warningIcon);
            this.warningPanel.Name = "warningPanel";
            // 
            // warningMessage
            // 
            resources.ApplyResources(this.warningMessage, "warningMessage");
            this.warningMessage.Name = "warningMessage";
            // 
            // warningIcon
            // 
            resources.ApplyResources(this.warningIcon, "warningIcon");
            this.warningIcon.Name = "warningIcon";
            this.warningIcon.TabStop = false;
            // 
            // labelMs
            // 
            resources.ApplyResources(this.labelMs, "labelMs");
            this.labelMs.Name = "labelMs";
            // 
            // buttonDownload
            // 
            resources.ApplyResources(this.buttonDownload, "buttonDownload");
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.UseVisualStyleBackColor = true;
            // 
            // comboBoxCyclicTime
            // 
            this.comboBoxCyclicTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCyclicTime.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCyclicTime, "comboBoxCyclicTime");
            this.comboBoxCyclicTime.Name = "comboBoxCyclicTime";
            // 
            // labelCyclicTime
            // 
            resources.ApplyResources(this.labelCyclicTime, "labelCyclicTime");
            this.labelCyclicTime.Name = "labelCyclicTime";
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblHeader.Name = "lblHeader";
            // 
            // MCGlobalParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.warningPanel);
            this.Controls.Add(this.comboBoxMulticastNumber);
            this.Controls.Add(this.labelMulticastNumber);
            this.Controls.Add(this.labelMs);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.comboBoxCyclicTime);
            this.Controls.Add(this.labelCyclicTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MCGlobalParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.warningPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warningIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
