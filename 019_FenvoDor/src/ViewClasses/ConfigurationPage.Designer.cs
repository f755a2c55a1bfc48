namespace FenvoDor.ViewClasses
{
    partial class ConfigurationPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationPage));
            this.InterfaceGroupBox = new System.Windows.Forms.Panel();
            this.RemoteMaintenanceCheckBox = new System.Windows.Forms.CheckBox();
            this.PortnumberUseDefaultsCheckbox = new MyCheckBox();
            this.PortnumberUseDefaultsLabel = new MyLabel();
            this.PortnumberPCOMComboBox = new MyComboBox();
            this.PortnumberPCOMLabel = new MyLabel();
            this.pictureBoxTimeout = new System.Windows.Forms.PictureBox();
            this.label1 = new MyLabel();
            this.ScanButton = new MyButton();
            this.CanInterfaceIdxTextBox = new MyTextBox();
            this.CanInterfaceIdxLabel = new MyLabel();
            this.MoreButton = new MyButton();
            this.CanDeviceIdxTextBox = new MyTextBox();
            this.InterfaceTypeCombobox = new MyComboBox();
            this.BaudrateTextBox = new MyNumericTextBox();
            this.BaudrateUDComboBox = new MyComboBox();
            this.labelInterfaceType = new MyLabel();
            this.IPAddressControl = new IPAddressControlLib.IPAddressControl();
            this.OldProtocolCheckBox = new MyCheckBox();
            this.COMPortTextBox = new MyNumericTextBox();
            this.BaudrateUDLabel = new MyLabel();
            this.COMPortLabel = new MyLabel();
            this.PortnumberComboBoxDropDown = new MyComboBox();
            this.PortnumberComboBox = new MyComboBox();
            this.PortnumberLabel = new MyLabel();
            this.BaudrateComboBox = new MyComboBox();
            this.BaudrateLabel = new MyLabel();
            this.MSLabel = new MyLabel();
            this.TimeoutTextBox = new MyNumericTextBox();
            this.TimeoutLabel = new MyLabel();
            this.IPAddressLabel = new MyLabel();
            this.TryTCPCheckBox = new MyCheckBox();
            this.ControllerGroupBox = new System.Windows.Forms.Panel();
            this.MCXVersion = new MyLabel();
            this.MCXVersionLabel = new MyLabel();
            this.VirtualSetupCheckBox = new System.Windows.Forms.CheckBox();
            this.lblHeaderUpdateRestart = new MyLabel();
            this.pictureBoxProduct = new System.Windows.Forms.PictureBox();
            this.labelCPUType = new MyLabel();
            this.labelCPU = new MyLabel();
            this.OnlineDetectionCheckBox = new MyCheckBox();
            this.ProductComboBox = new CustomComboBox();
            this.AutoflashCheckBox = new MyCheckBox();
            this.AutorunCheckBox = new MyCheckBox();
            this.TestButton = new MyButton();
            this.VersionComboBox = new MyComboBox();
            this.VersionLabel = new MyLabel();
            this.ProductLabel = new MyLabel();
            this.pnlStxMemoryUsage = new System.Windows.Forms.Panel();
            this.stxMemoryUsage = new MyLabel();
            this.elementHostMemoryUsage = new System.Windows.Forms.Integration.ElementHost();
            this.wpfMemoryUsageControl = new FenvoDor.ViewClasses.WPF.MemoryUsage.MemoryUsage();
            this.InterfaceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTimeout)).BeginInit();
            this.ControllerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).BeginInit();
            this.pnlStxMemoryUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // InterfaceGroupBox
            // 
            this.InterfaceGroupBox.Controls.Add(this.RemoteMaintenanceCheckBox);
            this.InterfaceGroupBox.Controls.Add(this.PortnumberUseDefaultsCheckbox);
            this.InterfaceGroupBox.Controls.Add(this.PortnumberUseDefaultsLabel);
            this.InterfaceGroupBox.Controls.Add(this.PortnumberPCOMComboBox);
            this.InterfaceGroupBox.Controls.Add(this.PortnumberPCOMLabel);
            this.InterfaceGroupBox.Controls.Add(this.pictureBoxTimeout);
            this.InterfaceGroupBox.Controls.Add(this.label1);
            this.InterfaceGroupBox.Controls.Add(this.ScanButton);
            this.InterfaceGroupBox.Controls.Add(this.CanInterfaceIdxTextBox);
            this.InterfaceGroupBox.Controls.Add(this.CanInterfaceIdxLabel);
            this.InterfaceGroupBox.Controls.Add(this.MoreButton);
            this.InterfaceGroupBox.Controls.Add(this.CanDeviceIdxTextBox);
            this.InterfaceGroupBox.Controls.Add(this.InterfaceTypeCombobox);
            this.InterfaceGroupBox.Controls.Add(this.BaudrateTextBox);
            this.InterfaceGroupBox.Controls.Add(this.BaudrateUDComboBox);
            this.InterfaceGroupBox.Controls.Add(this.labelInterfaceType);
            this.InterfaceGroupBox.Controls.Add(this.IPAddressControl);
            this.InterfaceGroupBox.Controls.Add(this.OldProtocolCheckBox);
            this.InterfaceGroupBox.Controls.Add(this.COMPortTextBox);
            this.InterfaceGroupBox.Controls.Add(this.BaudrateUDLabel);
            this.InterfaceGroupBox.Controls.Add(this.COMPortLabel);
            this.InterfaceGroupBox.Controls.Add(this.PortnumberComboBoxDropDown);
            this.InterfaceGroupBox.Controls.Add(this.PortnumberComboBox);
            this.InterfaceGroupBox.Controls.Add(this.PortnumberLabel);
            this.InterfaceGroupBox.Controls.Add(this.BaudrateComboBox);
            this.InterfaceGroupBox.Controls.Add(this.BaudrateLabel);
            this.InterfaceGroupBox.Controls.Add(this.MSLabel);
            this.InterfaceGroupBox.Controls.Add(this.TimeoutTextBox);
            this.InterfaceGroupBox.Controls.Add(this.TimeoutLabel);
            this.InterfaceGroupBox.Controls.Add(this.IPAddressLabel);
            this.InterfaceGroupBox.Controls.Add(this.TryTCPCheckBox);
            resources.ApplyResources(this.InterfaceGroupBox, "InterfaceGroupBox");
            this.InterfaceGroupBox.Name = "InterfaceGroupBox";
            // 
            // RemoteMaintenanceCheckBox
            // 
            resources.ApplyResources(this.RemoteMaintenanceCheckBox, "RemoteMaintenanceCheckBox");
            this.RemoteMaintenanceCheckBox.Name = "RemoteMaintenanceCheckBox";
            this.RemoteMaintenanceCheckBox.UseVisualStyleBackColor = true;
            // 
            // PortnumberUseDefaultsCheckbox
            // 
            resources.ApplyResources(this.PortnumberUseDefaultsCheckbox, "PortnumberUseDefaultsCheckbox");
            this.PortnumberUseDefaultsCheckbox.Name = "PortnumberUseDefaultsCheckbox";
            this.PortnumberUseDefaultsCheckbox.UseVisualStyleBackColor = true;
            // 
            // PortnumberUseDefaultsLabel
            // 
            resources.ApplyResources(this.PortnumberUseDefaultsLabel, "PortnumberUseDefaultsLabel");
            this.PortnumberUseDefaultsLabel.Name = "PortnumberUseDefaultsLabel";
            // 
            // PortnumberPCOMComboBox
            // 
            this.PortnumberPCOMComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.PortnumberPCOMComboBox, "PortnumberPCOMComboBox");
            this.PortnumberPCOMComboBox.Name = "PortnumberPCOMComboBox";
            // 
            // PortnumberPCOMLabel
            // 
            resources.ApplyResources(this.PortnumberPCOMLabel, "PortnumberPCOMLabel");
            this.PortnumberPCOMLabel.Name = "PortnumberPCOMLabel";
            // 
            // pictureBoxTimeout
            // 
            resources.ApplyResources(this.pictureBoxTimeout, "pictureBoxTimeout");
            this.pictureBoxTimeout.Name = "pictureBoxTimeout";
            this.pictureBoxTimeout.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Name = "label1";
            // 
            // ScanButton
            // 
            resources.ApplyResources(this.ScanButton, "ScanButton");
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.UseVisualStyleBackColor = true;
            this.ScanButton.Click += new System.EventHandler(this.ScanButtonClick);
            // 
            // CanInterfaceIdxTextBox
            // 
            resources.ApplyResources(this.CanInterfaceIdxTextBox, "CanInterfaceIdxTextBox");
            this.CanInterfaceIdxTextBox.Name = "CanInterfaceIdxTextBox";
            // 
            // CanInterfaceIdxLabel
            // 
            resources.ApplyResources(this.CanInterfaceIdxLabel, "CanInterfaceIdxLabel");
            this.CanInterfaceIdxLabel.Name = "CanInterfaceIdxLabel";
            // 
            // MoreButton
            // 
            resources.ApplyResources(this.MoreButton, "MoreButton");
            this.MoreButton.Name = "MoreButton";
            this.MoreButton.UseVisualStyleBackColor = true;
            this.MoreButton.Click += new System.EventHandler(this.MoreButtonClick);
            // 
            // CanDeviceIdxTextBox
            // 
            resources.ApplyResources(this.CanDeviceIdxTextBox, "CanDeviceIdxTextBox");
            this.CanDeviceIdxTextBox.Name = "CanDeviceIdxTextBox";
            // 
            // InterfaceTypeCombobox
            // 
            this.InterfaceTypeCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InterfaceTypeCombobox.FormattingEnabled = true;
            resources.ApplyResources(this.InterfaceTypeCombobox, "InterfaceTypeCombobox");
            this.InterfaceTypeCombobox.Name = "InterfaceTypeCombobox";
            // 
            // BaudrateTextBox
            // 
            resources.ApplyResources(this.BaudrateTextBox, "BaudrateTextBox");
            this.BaudrateTextBox.Name = "BaudrateTextBox";
            this.BaudrateTextBox.Value = 0;
            // 
            // BaudrateUDComboBox
            // 
            this.BaudrateUDComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudrateUDComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.BaudrateUDComboBox, "BaudrateUDComboBox");
            this.BaudrateUDComboBox.Name = "BaudrateUDComboBox";
            // 
            // labelInterfaceType
            // 
            resources.ApplyResources(this.labelInterfaceType, "labelInterfaceType");
            this.labelInterfaceType.Name = "labelInterfaceType";
            // 
            // IPAddressControl
            // 
            this.IPAddressControl.AllowInternalTab = false;
            this.IPAddressControl.AutoHeight = true;
            this.IPAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IPAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.IPAddressControl, "IPAddressControl");
            this.IPAddressControl.Name = "IPAddressControl";
            this.IPAddressControl.ReadOnly = false;
            // 
            // OldProtocolCheckBox
            // 
            resources.ApplyResources(this.OldProtocolCheckBox, "OldProtocolCheckBox");
            this.OldProtocolCheckBox.Name = "OldProtocolCheckBox";
            this.OldProtocolCheckBox.UseVisualStyleBackColor = true;
            // 
            // COMPortTextBox
            // 
            resources.ApplyResources(this.COMPortTextBox, "COMPortTextBox");
            this.COMPortTextBox.Name = "COMPortTextBox";
            this.COMPortTextBox.Value = 0;
            // 
            // BaudrateUDLabel
            // 
            resources.ApplyResources(this.BaudrateUDLabel, "BaudrateUDLabel");
            this.BaudrateUDLabel.Name = "BaudrateUDLabel";
            // 
            // COMPortLabel
            // 
            resources.ApplyResources(this.COMPortLabel, "COMPortLabel");
            this.COMPortLabel.Name = "COMPortLabel";
            // 
            // PortnumberComboBoxDropDown
            // 
            this.PortnumberComboBoxDropDown.FormattingEnabled = true;
            resources.ApplyResources(this.PortnumberComboBoxDropDown, "PortnumberComboBoxDropDown");
            this.PortnumberComboBoxDropDown.Name = "PortnumberComboBoxDropDown";
            // 
            // PortnumberComboBox
            // 
            this.PortnumberComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.PortnumberComboBox, "PortnumberComboBox");
            this.PortnumberComboBox.Name = "PortnumberComboBox";
            // 
            // PortnumberLabel
            // 
            resources.ApplyResources(this.PortnumberLabel, "PortnumberLabel");
            this.PortnumberLabel.Name = "PortnumberLabel";
            // 
            // BaudrateComboBox
            // 
            this.BaudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudrateComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.BaudrateComboBox, "BaudrateComboBox");
            this.BaudrateComboBox.Name = "BaudrateComboBox";
            // 
            // BaudrateLabel
            // 
            resources.ApplyResources(this.BaudrateLabel, "BaudrateLabel");
            this.BaudrateLabel.Name = "BaudrateLabel";
            // 
            // MSLabel
            // 
            resources.ApplyResources(this.MSLabel, "MSLabel");
            this.MSLabel.Name = "MSLabel";
            // 
            // TimeoutTextBox
            // 
            resources.ApplyResources(this.TimeoutTextBox, "TimeoutTextBox");
            this.TimeoutTextBox.Name = "TimeoutTextBox";
            this.TimeoutTextBox.Value = 0;
            // 
            // TimeoutLabel
            // 
            resources.ApplyResources(this.TimeoutLabel, "TimeoutLabel");
            this.TimeoutLabel.Name = "TimeoutLabel";
            // 
            // IPAddressLabel
            // 
            resources.ApplyResources(this.IPAddressLabel, "IPAddressLabel");
            this.IPAddressLabel.Name = "IPAddressLabel";
            // 
            // TryTCPCheckBox
            // 
            resources.ApplyResources(this.TryTCPCheckBox, "TryTCPCheckBox");
            this.TryTCPCheckBox.Name = "TryTCPCheckBox";
            this.TryTCPCheckBox.UseVisualStyleBackColor = true;
            // 
            // ControllerGroupBox
            // 
            this.ControllerGroupBox.Controls.Add(this.MCXVersion);
            this.ControllerGroupBox.Controls.Add(this.MCXVersionLabel);
            this.ControllerGroupBox.Controls.Add(this.VirtualSetupCheckBox);
            this.ControllerGroupBox.Controls.Add(this.lblHeaderUpdateRestart);
            this.ControllerGroupBox.Controls.Add(this.pictureBoxProduct);
            this.ControllerGroupBox.Controls.Add(this.labelCPUType);
            this.ControllerGroupBox.Controls.Add(this.labelCPU);
            this.ControllerGroupBox.Controls.Add(this.OnlineDetectionCheckBox);
            this.ControllerGroupBox.Controls.Add(this.ProductComboBox);
            this.ControllerGroupBox.Controls.Add(this.AutoflashCheckBox);
            this.ControllerGroupBox.Controls.Add(this.AutorunCheckBox);
            this.ControllerGroupBox.Controls.Add(this.TestButton);
            this.ControllerGroupBox.Controls.Add(this.VersionComboBox);
            this.ControllerGroupBox.Controls.Add(this.VersionLabel);
            this.ControllerGroupBox.Controls.Add(this.ProductLabel);
            resources.ApplyResources(this.ControllerGroupBox, "ControllerGroupBox");
            this.ControllerGroupBox.Name = "ControllerGroupBox";
            // 
            // MCXVersion
            // 
            resources.ApplyResources(this.MCXVersion, "MCXVersion");
            this.MCXVersion.Name = "MCXVersion";
            // 
            // MCXVersionLabel
            // 
            resources.ApplyResources(this.MCXVersionLabel, "MCXVersionLabel");
            this.MCXVersionLabel.Name = "MCXVersionLabel";
            // 
            // VirtualSetupCheckBox
            // 
            resources.ApplyResources(this.VirtualSetupCheckBox, "VirtualSetupCheckBox");
            this.VirtualSetupCheckBox.Name = "VirtualSetupCheckBox";
            this.VirtualSetupCheckBox.UseVisualStyleBackColor = true;
            // 
            // lblHeaderUpdateRestart
            // 
            this.lblHeaderUpdateRestart.BackColor = System.Drawing.Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.lblHeaderUpdateRestart, "lblHeaderUpdateRestart");
            this.lblHeaderUpdateRestart.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblHeaderUpdateRestart.Name = "lblHeaderUpdateRestart";
            // 
            // pictureBoxProduct
            // 
            resources.ApplyResources(this.pictureBoxProduct, "pictureBoxProduct");
            this.pictureBoxProduct.Name = "pictureBoxProduct";
            this.pictureBoxProduct.TabStop = false;
            // 
            // labelCPUType
            // 
            resources.ApplyResources(this.labelCPUType, "labelCPUType");
            this.labelCPUType.Name = "labelCPUType";
            // 
            // labelCPU
            // 
            resources.ApplyResources(this.labelCPU, "labelCPU");
            this.labelCPU.Name = "labelCPU";
            // 
            // OnlineDetectionCheckBox
            // 
            resources.ApplyResources(this.OnlineDetectionCheckBox, "OnlineDetectionCheckBox");
            this.OnlineDetectionCheckBox.Name = "OnlineDetectionCheckBox";
            this.OnlineDetectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // ProductComboBox
            // 
            this.ProductComboBox.AllowResizeDropDown = true;
            this.ProductComboBox.ControlSize = new System.Drawing.Size(1, 1);
            this.ProductComboBox.DropDownControl = null;
            this.ProductComboBox.DropSize = new System.Drawing.Size(121, 106);
            this.ProductComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ProductComboBox, "ProductComboBox");
            this.ProductComboBox.Name = "ProductComboBox";
            // 
            // AutoflashCheckBox
            // 
            resources.ApplyResources(this.AutoflashCheckBox, "AutoflashCheckBox");
            this.AutoflashCheckBox.Name = "AutoflashCheckBox";
            this.AutoflashCheckBox.UseVisualStyleBackColor = true;
            // 
            // AutorunCheckBox
            // 
            resources.ApplyResources(this.AutorunCheckBox, "AutorunCheckBox");
            this.AutorunCheckBox.Name = "AutorunCheckBox";
            this.AutorunCheckBox.UseVisualStyleBackColor = true;
            // 
            // TestButton
            // 
            resources.ApplyResources(this.TestButton, "TestButton");
            this.TestButton.Name = "TestButton";
            this.TestButton.UseVisualStyleBackColor = true;
            this.TestButton.Click += new System.EventHandler(this.TestButtonClick);
            // 
            // VersionComboBox
            // 
            this.VersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VersionComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.VersionComboBox, "VersionComboBox");
            this.VersionComboBox.Name = "VersionComboBox";
            // 
            // VersionLabel
            // 
            resources.ApplyResources(this.VersionLabel, "VersionLabel");
            this.VersionLabel.Name = "VersionLabel";
            // 
            // ProductLabel
            // 
            resources.ApplyResources(this.ProductLabel, "ProductLabel");
            this.ProductLabel.Name = "ProductLabel";
            // 
            // pnlStxMemoryUsage
            // 
            this.pnlStxMemoryUsage.Controls.Add(this.stxMemoryUsage);
            this.pnlStxMemoryUsage.Controls.Add(this.elementHostMemoryUsage);
            resources.ApplyResources(this.pnlStxMemoryUsage, "pnlStxMemoryUsage");
            this.pnlStxMemoryUsage.Name = "pnlStxMemoryUsage";
            // 
            // stxMemoryUsage
            // 
            this.stxMemoryUsage.BackColor = System.Drawing.Color.FromArgb(0, 85, 142);
            resources.ApplyResources(this.stxMemoryUsage, "stxMemoryUsage");
            this.stxMemoryUsage.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.stxMemoryUsage.Name = "stxMemoryUsage";
            // 
            // elementHostMemoryUsage
            // 
            resources.ApplyResources(this.elementHostMemoryUsage, "elementHostMemoryUsage");
            this.elementHostMemoryUsage.Name = "elementHostMemoryUsage";
            this.elementHostMemoryUsage.Child = this.wpfMemoryUsageControl;
            // 
            // ConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ControlBox = false;
            this.Controls.Add(this.pnlStxMemoryUsage);
            this.Controls.Add(this.InterfaceGroupBox);
            this.Controls.Add(this.ControllerGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.InterfaceGroupBox.ResumeLayout(false);
            this.InterfaceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTimeout)).EndInit();
            this.ControllerGroupBox.ResumeLayout(false);
            this.ControllerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProduct)).EndInit();
            this.pnlStxMemoryUsage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel InterfaceGroupBox;
        private MyCheckBox TryTCPCheckBox;
        private MyLabel TimeoutLabel;
        private MyLabel IPAddressLabel;
        private MyComboBox BaudrateComboBox;
        private MyLabel BaudrateLabel;
        private MyLabel MSLabel;
        private MyNumericTextBox TimeoutTextBox;
        private MyComboBox PortnumberComboBox;
        private MyLabel PortnumberLabel;
        private MyLabel COMPortLabel;
        private MyComboBox BaudrateUDComboBox;
        private MyLabel BaudrateUDLabel;
        private MyNumericTextBox COMPortTextBox;
        private MyCheckBox OldProtocolCheckBox;
        private IPAddressControlLib.IPAddressControl IPAddressControl;
        private MyComboBox PortnumberComboBoxDropDown;
        private MyComboBox InterfaceTypeCombobox;
        private MyLabel labelInterfaceType;
        private MyNumericTextBox BaudrateTextBox;
        private MyTextBox CanDeviceIdxTextBox;
        private MyButton MoreButton;
        private MyLabel CanInterfaceIdxLabel;
        private MyButton ScanButton;
        private MyTextBox CanInterfaceIdxTextBox;
        private System.Windows.Forms.Panel ControllerGroupBox;
        private System.Windows.Forms.PictureBox pictureBoxProduct;
        private MyLabel labelCPUType;
        private MyLabel labelCPU;
        private MyCheckBox OnlineDetectionCheckBox;
        private CustomComboBox ProductComboBox;
        private MyCheckBox AutoflashCheckBox;
        private MyCheckBox AutorunCheckBox;
        private MyButton TestButton;
        private MyComboBox VersionComboBox;
        private MyLabel VersionLabel;
        private MyLabel ProductLabel;
        private MyLabel lblHeaderUpdateRestart;
        private MyLabel label1;
        private System.Windows.Forms.Integration.ElementHost elementHostMemoryUsage;
        private FenvoDor.ViewClasses.WPF.MemoryUsage.MemoryUsage wpfMemoryUsageControl;
        private MyLabel stxMemoryUsage;
        private System.Windows.Forms.Panel pnlStxMemoryUsage;
        private System.Windows.Forms.PictureBox pictureBoxTimeout;
        private MyComboBox PortnumberPCOMComboBox;
        private MyLabel PortnumberPCOMLabel;
        private MyLabel PortnumberUseDefaultsLabel;
        private MyCheckBox PortnumberUseDefaultsCheckbox;
        private System.Windows.Forms.CheckBox VirtualSetupCheckBox;
        private System.Windows.Forms.CheckBox RemoteMaintenanceCheckBox;
        private MyLabel MCXVersionLabel;
        private MyLabel MCXVersion;
    }
}
