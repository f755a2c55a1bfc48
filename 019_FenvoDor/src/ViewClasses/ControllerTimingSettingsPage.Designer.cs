namespace FenvoDor.ViewClasses
{
    partial class ControllerTimingSettingsPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControllerTimingSettingsPage));
            this.labelMulticastNumber = new FenvoDor.MyLabel();
            this.comboBoxMulticastNumber = new FenvoDor.MyComboBox();
            this.warningPanel = new System.Windows.Forms.Panel();
            this.warningDetails = new System.Windows.Forms.Label();
            this.warningMessage = new FenvoDor.MyLabel();
            this.warningIcon = new System.Windows.Forms.PictureBox();
            this.labelMs = new FenvoDor.MyLabel();
            this.buttonDownload = new FenvoDor.MyButton();
            this.comboBoxCyclicTime = new FenvoDor.MyComboBox();
            this.labelCyclicTime = new FenvoDor.MyLabel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.comboBoxMulticastMotion1 = new FenvoDor.MyComboBox();
            this.lblMulticastMotion1 = new FenvoDor.MyLabel();
            this.comboBoxMulticastMotion2 = new FenvoDor.MyComboBox();
            this.lblMulticastMotion2 = new FenvoDor.MyLabel();
            this.cbSyncTimeMaster = new System.Windows.Forms.CheckBox();
            this.lblBootDelayMulticast = new FenvoDor.MyLabel();
            this.txtBootDelayMulticast = new System.Windows.Forms.TextBox();
            this.lblUnitBootDelayMulticast = new FenvoDor.MyLabel();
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
            this.warningPanel.Controls.Add(this.warningDetails);
            this.warningPanel.Controls.Add(this.warningMessage);
            this.warningPanel.Controls.Add(this.warningIcon);
            this.warningPanel.Name = "warningPanel";
            // 
            // warningDetails
            // 
            resources.ApplyResources(this.warningDetails, "warningDetails");
            this.warningDetails.Name = "warningDetails";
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
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblHeader.Name = "lblHeader";
            // 
            // comboBoxMulticastMotion1
            // 
            this.comboBoxMulticastMotion1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMulticastMotion1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMulticastMotion1, "comboBoxMulticastMotion1");
            this.comboBoxMulticastMotion1.Name = "comboBoxMulticastMotion1";
            // 
            // lblMulticastMotion1
            // 
            resources.ApplyResources(this.lblMulticastMotion1, "lblMulticastMotion1");
            this.lblMulticastMotion1.Name = "lblMulticastMotion1";
            // 
            // comboBoxMulticastMotion2
            // 
            this.comboBoxMulticastMotion2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMulticastMotion2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMulticastMotion2, "comboBoxMulticastMotion2");
            this.comboBoxMulticastMotion2.Name = "comboBoxMulticastMotion2";
            // 
            // lblMulticastMotion2
            // 
            resources.ApplyResources(this.lblMulticastMotion2, "lblMulticastMotion2");
            this.lblMulticastMotion2.Name = "lblMulticastMotion2";
            // 
            // cbSyncTimeMaster
            // 
            resources.ApplyResources(this.cbSyncTimeMaster, "cbSyncTimeMaster");
            this.cbSyncTimeMaster.Name = "cbSyncTimeMaster";
            this.cbSyncTimeMaster.UseVisualStyleBackColor = true;
            // 
            // lblBootDelayMulticast
            // 
            resources.ApplyResources(this.lblBootDelayMulticast, "lblBootDelayMulticast");
            this.lblBootDelayMulticast.Name = "lblBootDelayMulticast";
            // 
            // txtBootDelayMulticast
            // 
            resources.ApplyResources(this.txtBootDelayMulticast, "txtBootDelayMulticast");
            this.txtBootDelayMulticast.Name = "txtBootDelayMulticast";
            // 
            // lblUnitBootDelayMulticast
            // 
            resources.ApplyResources(this.lblUnitBootDelayMulticast, "lblUnitBootDelayMulticast");
            this.lblUnitBootDelayMulticast.Name = "lblUnitBootDelayMulticast";
            // 
            // ControllerTimingSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblUnitBootDelayMulticast);
            this.Controls.Add(this.txtBootDelayMulticast);
            this.Controls.Add(this.lblBootDelayMulticast);
            this.Controls.Add(this.cbSyncTimeMaster);
            this.Controls.Add(this.comboBoxMulticastMotion2);
            this.Controls.Add(this.lblMulticastMotion2);
            this.Controls.Add(this.comboBoxMulticastMotion1);
            this.Controls.Add(this.lblMulticastMotion1);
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
            this.Name = "ControllerTimingSettingsPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.warningPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warningIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyLabel labelCyclicTime;
        private MyComboBox comboBoxCyclicTime;
        private MyButton buttonDownload;
        private MyLabel labelMs;
        private MyLabel labelMulticastNumber;
        private MyComboBox comboBoxMulticastNumber;
        private System.Windows.Forms.Panel warningPanel;
        private System.Windows.Forms.PictureBox warningIcon;
        private MyLabel warningMessage;
        private System.Windows.Forms.Label lblHeader;
        private MyComboBox comboBoxMulticastMotion1;
        private MyLabel lblMulticastMotion1;
        private MyComboBox comboBoxMulticastMotion2;
        private MyLabel lblMulticastMotion2;
        private System.Windows.Forms.CheckBox cbSyncTimeMaster;
        private MyLabel lblBootDelayMulticast;
        private System.Windows.Forms.TextBox txtBootDelayMulticast;
        private MyLabel lblUnitBootDelayMulticast;
        private System.Windows.Forms.Label warningDetails;
    }
}
