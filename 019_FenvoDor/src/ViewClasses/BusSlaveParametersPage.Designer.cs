using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    partial class BusSlaveParametersPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusSlaveParametersPage));
            this.groupBoxAddress = new System.Windows.Forms.Panel();
            this.lblAddress = new System.Windows.Forms.Label();
            this.tbDeviceID = new JetControls.MyTextBox();
            this.lblDeviceID = new System.Windows.Forms.Label();
            this.cbSlaveNumber = new JetControls.MyComboBox();
            this.lblSlaveNumber = new JetControls.MyLabel();
            this.groupBoxAxis = new System.Windows.Forms.Panel();
            this.bntChangeName = new System.Windows.Forms.Button();
            this.lblAxis = new System.Windows.Forms.Label();
            this.UpdateOSButton = new JetControls.MyButton();
            this.tbName = new JetControls.MyTextBox();
            this.lblName = new JetControls.MyLabel();
            this.labelVersion = new JetControls.MyLabel();
            this.comboBoxVersion = new JetControls.MyComboBox();
            this.cbSimulation = new JetControls.MyCheckBox();
            this.labelSimulation = new System.Windows.Forms.Label();
            this.rbSlaveConnected = new System.Windows.Forms.RadioButton();
            this.rbSlaveNotConnected = new System.Windows.Forms.RadioButton();
            this.groupBoxSimulation = new System.Windows.Forms.Panel();
            this.groupBoxAddress.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.groupBoxSimulation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.Controls.Add(this.lblAddress);
            this.groupBoxAddress.Controls.Add(this.tbDeviceID);
            this.groupBoxAddress.Controls.Add(this.lblDeviceID);
            this.groupBoxAddress.Controls.Add(this.cbSlaveNumber);
            this.groupBoxAddress.Controls.Add(this.lblSlaveNumber);
            resources.ApplyResources(this.groupBoxAddress, "groupBoxAddress");
            this.groupBoxAddress.Name = "groupBoxAddress";
            // 
            // lblAddress
            // 
            this.lblAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblAddress.Name = "lblAddress";
            // 
            // tbDeviceID
            // 
            resources.ApplyResources(this.tbDeviceID, "tbDeviceID");
            this.tbDeviceID.Name = "tbDeviceID";
            this.tbDeviceID.ReadOnly = true;
            // 
            // lblDeviceID
            // 
            resources.ApplyResources(this.lblDeviceID, "lblDeviceID");
            this.lblDeviceID.Name = "lblDeviceID";
            // 
            // cbSlaveNumber
            // 
            this.cbSlaveNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlaveNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cbSlaveNumber, "cbSlaveNumber");
            this.cbSlaveNumber.Name = "cbSlaveNumber";
            // 
            // lblSlaveNumber
            // 
            resources.ApplyResources(this.lblSlaveNumber, "lblSlaveNumber");
            this.lblSlaveNumber.Name = "lblSlaveNumber";
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Controls.Add(this.bntChangeName);
            this.groupBoxAxis.Controls.Add(this.lblAxis);
            this.groupBoxAxis.Controls.Add(this.UpdateOSButton);
            this.groupBoxAxis.Controls.Add(this.tbName);
            this.groupBoxAxis.Controls.Add(this.lblName);
            this.groupBoxAxis.Controls.Add(this.labelVersion);
            this.groupBoxAxis.Controls.Add(this.comboBoxVersion);
            resources.ApplyResources(this.groupBoxAxis, "groupBoxAxis");
            this.groupBoxAxis.Name = "groupBoxAxis";
            // 
            // bntChangeName
            // 
            resources.ApplyResources(this.bntChangeName, "bntChangeName");
            this.bntChangeName.Name = "bntChangeName";
            this.bntChangeName.UseVisualStyleBackColor = true;
            this.bntChangeName.Click += new System.EventHandler(this.BtnChangeNameClick);
            // 
            // lblAxis
            // 
            this.lblAxis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblAxis, "lblAxis");
            this.lblAxis.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblAxis.Name = "lblAxis";
            // 
            // UpdateOSButton
            // 
            resources.ApplyResources(this.UpdateOSButton, "UpdateOSButton");
            this.UpdateOSButton.Name = "UpdateOSButton";
            this.UpdateOSButton.UseVisualStyleBackColor = true;
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // comboBoxVersion
            // 
            this.comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersion.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVersion, "comboBoxVersion");
            this.comboBoxVersion.Name = "comboBoxVersion";
            //             
            // cbSimulation
            // 
            resources.ApplyResources(this.cbSimulation, "cbSimulation");
            this.cbSimulation.Name = "cbSimulation";
            this.cbSimulation.UseVisualStyleBackColor = true;
            // 
            // labelSimulation
            // 
            this.labelSimulation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.labelSimulation, "labelSimulation");
            this.labelSimulation.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelSimulation.Name = "labelSimulation";
            // 
            // rbSlaveConnected
            // 
            resources.ApplyResources(this.rbSlaveConnected, "rbSlaveConnected");
            this.rbSlaveConnected.Name = "rbSlaveConnected";
            this.rbSlaveConnected.TabStop = true;
            this.rbSlaveConnected.UseVisualStyleBackColor = true;
            // 
            // rbSlaveNotConnected
            // 
            resources.ApplyResources(this.rbSlaveNotConnected, "rbSlaveNotConnected");
            this.rbSlaveNotConnected.Name = "rbSlaveNotConnected";
            this.rbSlaveNotConnected.TabStop = true;
            this.rbSlaveNotConnected.UseVisualStyleBackColor = true;
            // 
            // groupBoxSimulation
            // 
            this.groupBoxSimulation.Controls.Add(this.labelSimulation);
            this.groupBoxSimulation.Controls.Add(this.rbSlaveNotConnected);
            this.groupBoxSimulation.Controls.Add(this.cbSimulation);
            this.groupBoxSimulation.Controls.Add(this.rbSlaveConnected);
            resources.ApplyResources(this.groupBoxSimulation, "groupBoxSimulation");
            this.groupBoxSimulation.Name = "groupBoxSimulation";
            // 
            // BusSlaveParametersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxSimulation);
            this.Controls.Add(this.groupBoxAddress);
            this.Controls.Add(this.groupBoxAxis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BusSlaveParametersPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxAddress.ResumeLayout(false);
            this.groupBoxAddress.PerformLayout();
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.groupBoxSimulation.ResumeLayout(false);
            this.groupBoxSimulation.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private JetControls.MyLabel lblName;
        private JetControls.MyTextBox tbName;
        private JetControls.MyLabel labelVersion;
        private JetControls.MyComboBox comboBoxVersion;

        private System.Windows.Forms.Panel groupBoxAddress;
        private JetControls.MyComboBox cbSlaveNumber;
        private JetControls.MyLabel lblSlaveNumber;
        private JetControls.MyCheckBox cbSimulation;
        private System.Windows.Forms.Panel groupBoxAxis;
        private JetControls.MyButton UpdateOSButton;
        private JetControls.MyTextBox tbDeviceID;
        private System.Windows.Forms.Label lblDeviceID;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblAxis;
        private System.Windows.Forms.Button bntChangeName;
        private System.Windows.Forms.Label labelSimulation;
        private System.Windows.Forms.RadioButton rbSlaveConnected;
        private System.Windows.Forms.RadioButton rbSlaveNotConnected;
        private System.Windows.Forms.Panel groupBoxSimulation;
    }
}
