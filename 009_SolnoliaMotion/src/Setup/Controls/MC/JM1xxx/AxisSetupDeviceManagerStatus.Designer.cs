using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupDeviceManagerStatus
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixGenericControl23 = new ZenriLixGenericControl();
            this.zenriLixGenericControl24 = new ZenriLixGenericControl();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl23
            // 
            this.zenriLixGenericControl23.JetID = "DM000006";
            this.zenriLixGenericControl23.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl23.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl23.Name = "zenriLixGenericControl23";
            this.zenriLixGenericControl23.NameWidth = 170;
            this.zenriLixGenericControl23.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl23.TabIndex = 124;
            this.zenriLixGenericControl23.UnitWidth = 50;
            // 
            // zenriLixGenericControl24
            // 
            this.zenriLixGenericControl24.JetID = "DM000005";
            this.zenriLixGenericControl24.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl24.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl24.Name = "zenriLixGenericControl24";
            this.zenriLixGenericControl24.NameWidth = 170;
            this.zenriLixGenericControl24.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl24.TabIndex = 123;
            this.zenriLixGenericControl24.UnitWidth = 50;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "*** Device Manager Statistics (Read)";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 122;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "DM000102";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 180;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 58;
            this.zenriLixGenericControl12.UnitWidth = 0;
            this.zenriLixGenericControl12.ValueWidth = 170;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "DM000103";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 180;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 57;
            this.zenriLixGenericControl13.UnitWidth = 0;
            this.zenriLixGenericControl13.ValueWidth = 170;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "*** Device Manager Status";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "VIRT.DevMgr.VersionString";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 128;
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 170;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DM000008";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(386, 146);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 170;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 131;
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM000007";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(386, 120);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 170;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 130;
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "*** Device Manager Statistics (Write)";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 94);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 129;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DM000010";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 229);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 170;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 135;
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "DM000009";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(386, 203);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 170;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 134;
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "*** Device Manager Statistics (Call)";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 177);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 133;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DM000104";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 116);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 136;
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 170;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "VIRT.BusSystems.VersionString";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(12, 203);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 140;
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 170;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DM060002";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.Horizontal;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 229);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 139;
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 170;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "*** Bus Systems Status";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 177);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 138;
            // 
            // AxisSetupDeviceManagerStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl23);
            this.Controls.Add(this.zenriLixGenericControl24);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixLabel3);
            this.Name = "AxisSetupDeviceManagerStatus";
            this.Size = new System.Drawing.Size(749, 278);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl23;
        private ZenriLixGenericControl zenriLixGenericControl24;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixLabel zenriLixLabel4;
    }
}
