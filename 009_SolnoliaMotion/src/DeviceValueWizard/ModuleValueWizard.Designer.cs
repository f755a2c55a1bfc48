namespace Solnolia.Motion.DeviceValueWizard
{
    partial class ModuleValueWizard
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleValueWizard));
            this.lblModul = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblValueGroup = new System.Windows.Forms.Label();
            this.lblRegisterNo = new System.Windows.Forms.Label();
            this.lblValueAddress = new System.Windows.Forms.Label();
            this.comboBoxDevice = new System.Windows.Forms.ComboBox();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.comboBoxDataItem = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblValueType = new System.Windows.Forms.Label();
            this.comboBoxAccessType = new System.Windows.Forms.ComboBox();
            this.lblSubIndex = new System.Windows.Forms.Label();
            this.lblValueSubIndex = new System.Windows.Forms.Label();
            this.tbValueSubIndex = new System.Windows.Forms.TextBox();
            this.tbValueAddress = new System.Windows.Forms.TextBox();
            this.lblIndex = new System.Windows.Forms.Label();
            this.lblDriveProperty = new System.Windows.Forms.Label();
            this.lblSignal = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblModul
            // 
            resources.ApplyResources(this.lblModul, "lblModul");
            this.lblModul.Name = "lblModul";
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // 
            // lblValueGroup
            // 
            resources.ApplyResources(this.lblValueGroup, "lblValueGroup");
            this.lblValueGroup.Name = "lblValueGroup";
            // 
            // lblRegisterNo
            // 
            resources.ApplyResources(this.lblRegisterNo, "lblRegisterNo");
            this.lblRegisterNo.Name = "lblRegisterNo";
            // 
            // lblValueAddress
            // 
            resources.ApplyResources(this.lblValueAddress, "lblValueAddress");
            this.lblValueAddress.Name = "lblValueAddress";
            // 
            // comboBoxDevice
            // 
            this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDevice, "comboBoxDevice");
            this.comboBoxDevice.Name = "comboBoxDevice";
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGroup, "comboBoxGroup");
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Sorted = true;
            // 
            // comboBoxDataItem
            // 
            this.comboBoxDataItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataItem.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDataItem, "comboBoxDataItem");
            this.comboBoxDataItem.Name = "comboBoxDataItem";
            this.comboBoxDataItem.Sorted = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblValueType
            // 
            resources.ApplyResources(this.lblValueType, "lblValueType");
            this.lblValueType.Name = "lblValueType";
            // 
            // comboBoxAccessType
            // 
            this.comboBoxAccessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccessType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAccessType, "comboBoxAccessType");
            this.comboBoxAccessType.Name = "comboBoxAccessType";
            this.comboBoxAccessType.Sorted = true;
            // 
            // lblSubIndex
            // 
            resources.ApplyResources(this.lblSubIndex, "lblSubIndex");
            this.lblSubIndex.Name = "lblSubIndex";
            // 
            // lblValueSubIndex
            // 
            resources.ApplyResources(this.lblValueSubIndex, "lblValueSubIndex");
            this.lblValueSubIndex.Name = "lblValueSubIndex";
            // 
            // tbValueSubIndex
            // 
            resources.ApplyResources(this.tbValueSubIndex, "tbValueSubIndex");
            this.tbValueSubIndex.Name = "tbValueSubIndex";
            // 
            // tbValueAddress
            // 
            resources.ApplyResources(this.tbValueAddress, "tbValueAddress");
            this.tbValueAddress.Name = "tbValueAddress";
            // 
            // lblIndex
            // 
            resources.ApplyResources(this.lblIndex, "lblIndex");
            this.lblIndex.Name = "lblIndex";
            // 
            // lblDriveProperty
            // 
            resources.ApplyResources(this.lblDriveProperty, "lblDriveProperty");
            this.lblDriveProperty.Name = "lblDriveProperty";
            // 
            // lblSignal
            // 
            resources.ApplyResources(this.lblSignal, "lblSignal");
            this.lblSignal.Name = "lblSignal";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Name = "comboBoxType";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // ModuleValueWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.lblSignal);
            this.Controls.Add(this.lblDriveProperty);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.tbValueAddress);
            this.Controls.Add(this.tbValueSubIndex);
            this.Controls.Add(this.lblValueSubIndex);
            this.Controls.Add(this.lblSubIndex);
            this.Controls.Add(this.comboBoxAccessType);
            this.Controls.Add(this.lblValueType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboBoxDataItem);
            this.Controls.Add(this.comboBoxGroup);
            this.Controls.Add(this.comboBoxDevice);
            this.Controls.Add(this.lblValueAddress);
            this.Controls.Add(this.lblRegisterNo);
            this.Controls.Add(this.lblValueGroup);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblModul);
            this.Name = "ModuleValueWizard";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblModul;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblValueGroup;
        private System.Windows.Forms.Label lblRegisterNo;
        private System.Windows.Forms.Label lblValueAddress;
        private System.Windows.Forms.ComboBox comboBoxDevice;
        private System.Windows.Forms.ComboBox comboBoxGroup;
        private System.Windows.Forms.ComboBox comboBoxDataItem;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblValueType;
        private System.Windows.Forms.ComboBox comboBoxAccessType;
        private System.Windows.Forms.Label lblSubIndex;
        private System.Windows.Forms.Label lblValueSubIndex;
        private System.Windows.Forms.TextBox tbValueSubIndex;
        private System.Windows.Forms.TextBox tbValueAddress;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblDriveProperty;
        private System.Windows.Forms.Label lblSignal;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelType;
    }
}
