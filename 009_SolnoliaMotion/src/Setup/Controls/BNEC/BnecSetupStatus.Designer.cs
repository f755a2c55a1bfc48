using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.BNEC
{
    partial class BnecSetupStatus
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenriLixGenericControl itemHardwareVersion;

        private ZenriLixGenericControl itemDeviceName;

        private ZenriLixLabel lblProductInfo;

        private ZenriLixGenericControl itemSerialNo;

        private ZenriLixGenericControl itemVendorId;

        private ZenriLixLabel lblProductDetails;

        private ZenriLixGenericControl itemSoftwareVersion;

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

        #region Component Designer generated code

        private BnecModuleList bnecModuleList1;

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton jetCommandButtonApply;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetCommandButtonApply = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.bnecModuleList1 = new Solnolia.Motion.Setup.Controls.BNEC.BnecModuleList();
            this.lblProductDetails = new ZenriLixLabel();
            this.itemVendorId = new ZenriLixGenericControl();
            this.itemSerialNo = new ZenriLixGenericControl();
            this.itemSoftwareVersion = new ZenriLixGenericControl();
            this.itemHardwareVersion = new ZenriLixGenericControl();
            this.itemDeviceName = new ZenriLixGenericControl();
            this.lblProductInfo = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // jetCommandButtonApply
            // 
            this.jetCommandButtonApply.AcceleratorKey = System.Windows.Forms.Keys.None;
            this.jetCommandButtonApply.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.jetCommandButtonApply.Text = "&Apply Configuration";
            this.jetCommandButtonApply.Image = null;
            this.jetCommandButtonApply.JetID = "BNECApplyConfiguration";
            this.jetCommandButtonApply.Location = new System.Drawing.Point(581, 182);
            this.jetCommandButtonApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.jetCommandButtonApply.Name = "jetCommandButtonApply";
            this.jetCommandButtonApply.Size = new System.Drawing.Size(149, 25);
            this.jetCommandButtonApply.TabIndex = 95;
            // 
            // bnecModuleList1
            // 
            this.bnecModuleList1.Location = new System.Drawing.Point(380, 64);
            this.bnecModuleList1.Name = "bnecModuleList1";
            this.bnecModuleList1.Size = new System.Drawing.Size(350, 113);
            this.bnecModuleList1.TabIndex = 94;
            // 
            // lblProductDetails
            // 
            this.lblProductDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblProductDetails.DefaultText = "";
            this.lblProductDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductDetails.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblProductDetails.LabelNo = 12004;
            this.lblProductDetails.Location = new System.Drawing.Point(380, 12);
            this.lblProductDetails.Name = "lblProductDetails";
            this.lblProductDetails.Size = new System.Drawing.Size(350, 16);
            this.lblProductDetails.TabIndex = 93;
            // 
            // itemVendorId
            // 
            this.itemVendorId.JetID = "COF05000";
            this.itemVendorId.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.itemVendorId.Location = new System.Drawing.Point(380, 38);
            this.itemVendorId.Name = "itemVendorId";
            this.itemVendorId.NameWidth = 230;
            this.itemVendorId.Size = new System.Drawing.Size(350, 20);
            this.itemVendorId.TabIndex = 92;
            this.itemVendorId.UnitWidth = 0;
            this.itemVendorId.ValueWidth = 120;
            // 
            // itemSerialNo
            // 
            this.itemSerialNo.JetID = "CO101804";
            this.itemSerialNo.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.itemSerialNo.Location = new System.Drawing.Point(12, 64);
            this.itemSerialNo.Name = "itemSerialNo";
            this.itemSerialNo.NameWidth = 230;
            this.itemSerialNo.Size = new System.Drawing.Size(350, 20);
            this.itemSerialNo.TabIndex = 91;
            this.itemSerialNo.UnitWidth = 0;
            this.itemSerialNo.ValueWidth = 120;
            // 
            // itemSoftwareVersion
            // 
            this.itemSoftwareVersion.JetID = "CO100A00";
            this.itemSoftwareVersion.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.itemSoftwareVersion.Location = new System.Drawing.Point(12, 90);
            this.itemSoftwareVersion.Name = "itemSoftwareVersion";
            this.itemSoftwareVersion.NameWidth = 230;
            this.itemSoftwareVersion.Size = new System.Drawing.Size(350, 20);
            this.itemSoftwareVersion.TabIndex = 90;
            this.itemSoftwareVersion.UnitWidth = 0;
            this.itemSoftwareVersion.ValueWidth = 120;
            // 
            // itemHardwareVersion
            // 
            this.itemHardwareVersion.JetID = "CO100900";
            this.itemHardwareVersion.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.itemHardwareVersion.Location = new System.Drawing.Point(12, 116);
            this.itemHardwareVersion.Name = "itemHardwareVersion";
            this.itemHardwareVersion.NameWidth = 230;
            this.itemHardwareVersion.Size = new System.Drawing.Size(350, 20);
            this.itemHardwareVersion.TabIndex = 58;
            this.itemHardwareVersion.UnitWidth = 0;
            this.itemHardwareVersion.ValueWidth = 120;
            // 
            // itemDeviceName
            // 
            this.itemDeviceName.JetID = "CO100800";
            this.itemDeviceName.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.itemDeviceName.Location = new System.Drawing.Point(12, 38);
            this.itemDeviceName.Name = "itemDeviceName";
            this.itemDeviceName.NameWidth = 230;
            this.itemDeviceName.Size = new System.Drawing.Size(350, 20);
            this.itemDeviceName.TabIndex = 57;
            this.itemDeviceName.UnitWidth = 0;
            this.itemDeviceName.ValueWidth = 120;
            // 
            // lblProductInfo
            // 
            this.lblProductInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblProductInfo.DefaultText = "";
            this.lblProductInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductInfo.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblProductInfo.LabelNo = 99001;
            this.lblProductInfo.Location = new System.Drawing.Point(12, 12);
            this.lblProductInfo.Name = "lblProductInfo";
            this.lblProductInfo.Size = new System.Drawing.Size(350, 16);
            this.lblProductInfo.TabIndex = 56;
            // 
            // BnecSetupStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetCommandButtonApply);
            this.Controls.Add(this.bnecModuleList1);
            this.Controls.Add(this.lblProductDetails);
            this.Controls.Add(this.itemVendorId);
            this.Controls.Add(this.itemSerialNo);
            this.Controls.Add(this.itemSoftwareVersion);
            this.Controls.Add(this.itemHardwareVersion);
            this.Controls.Add(this.itemDeviceName);
            this.Controls.Add(this.lblProductInfo);
            this.Name = "BnecSetupStatus";
            this.Size = new System.Drawing.Size(749, 437);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
